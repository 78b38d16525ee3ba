using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the line of the button that ClickManager7 reports for Scene17 and shows its subtitles.
/// </summary>
public class GreetingsManager7 : MonoBehaviour {
	public GameObject mainCamera;
	/// <summary>
	/// The scene's lines in button order: the narration (NarButton17) first, then AudioButton1 to
	/// AudioButton3.
	/// </summary>
	public AudioClip[] lines;
	public Text locText, locTextYor;
	Localize locScript, locScriptYor;
	AudioSource audioSrc;
	public static GreetingsManager7 grtMgrInstance;

	void Awake () {
		grtMgrInstance = this;
		locScript = locText.gameObject.GetComponent<Localize> ();
		locScriptYor = locTextYor.gameObject.GetComponent<Localize> ();
		audioSrc = mainCamera.GetComponent<AudioSource> ();
	}

	/// <summary>
	/// A name without a line plays nothing.
	/// </summary>
	public void PlayGreetingsSnd (string btnName) {
		switch (btnName) {
		case "NarButton17":
			PlayLine (0);
			break;
		case "AudioButton1":
			PlayLine (1);
			break;
		case "AudioButton2":
			PlayLine (2);
			break;
		case "AudioButton3":
			PlayLine (3);
			break;
		}
	}

	void PlayLine (int line) {
		audioSrc.Stop ();
		audioSrc.clip = lines [line];
		audioSrc.Play ();
		Localize.localizationKey = "scn17_" + line;
		locScript.UpdateLocale ();
		Localize.localizationKey = "scn17_" + line + "b";
		locScriptYor.UpdateLocale ();
	}
}
