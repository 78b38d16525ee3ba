using UnityEngine;
using UnityEngine.UI;

public class MusicSettings : MonoBehaviour {

	public Sprite musOn;
	public Sprite musOff;
	public static MusicSettings instanceMusSet;
	public Button musBtn;

	/// <summary>
	/// BgSnd.SoundBtnImg shows the music state through this instance.
	/// </summary>
	void Awake() {
		instanceMusSet = this;
	}

	/// <summary>
	/// The kept BgSnd woke in an earlier scene, so it shows the saved music state once this scene has started.
	/// </summary>
	void Start() {
		BgSnd.instance.SoundBtnImg ();
	}

	public void MusOn() {
		musBtn.image.sprite = musOn;
	}

	public void MusOff() {
		musBtn.image.sprite = musOff;
	}
}
