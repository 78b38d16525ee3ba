/*
 * Runs an audio tour scene in which a collider entering named trigger zones reveals groups of
 * clickable audio buttons, plays narration and reply clips through the main camera's AudioSource,
 * and shows subtitles in two languages through Localize components. Each zone holds its own copy
 * of this component, and its GameObject name (AudioTrigger0, 24, 25 or 26) picks which button
 * group it serves. Awake caches buttons, characters and clips by child index and hides every
 * group; the trigger callbacks then show and hide groups, and PlayGreetingsSnd takes a button name
 * to switch the clip, subtitles, highlight and radial marker. Update turns playback position into
 * a progress bar fill and sets the characters' talk flags. Subtitles work by writing the static
 * Localize.localizationKey and then calling UpdateLocale, so each key must be assigned right
 * before its call.
 */
using UnityEngine;
using UnityEngine.UI;

public class GreetingsManager5 : MonoBehaviour {
	public GameObject audioButtons, mainCamera, characters, canvasRadial;
	public Image imgBar;
	/// <summary>
	/// Fraction of the current clip already played, from 0 to 1, written only by Update.
	/// </summary>
	float currValue;
	public Text locText, locTextYor;
	Localize locScript, locScriptYor;
	GameObject panel;
	GameObject ch24, ch25, ch26;
	Animator chAnim24, chAnim25, chAnim26;
	// Shared by every zone's copy, so each copy's Update animates the button last pressed.
	static string currentAudioBtn;
	GameObject audioBtn1, audioBtn2, audioBtn3, audioBtn4, audioBtn5, audioBtn6, 
		audioBtn7, audioBtn8, audioBtn9, narBtn;
	SpriteRenderer audioBtnRend1, audioBtnRend2, audioBtnRend3, audioBtnRend4, audioBtnRend5, audioBtnRend6, 
		audioBtnRend7, audioBtnRend8, audioBtnRend9, narBtnRend;
	BoxCollider2D audioBtnCol1, audioBtnCol2, audioBtnCol3, audioBtnCol4, audioBtnCol5, audioBtnCol6, 
		audioBtnCol7, audioBtnCol8, audioBtnCol9, narBtnCol;
	AudioSource audioSrc;
	AudioClip nar0, nar24, ade24, res24, nar25, ade25, res25, nar26, ade26, res26;
	/// <summary>
	/// Set to this in Awake; with several copies in the scene it holds whichever copy ran Awake
	/// last.
	/// </summary>
	public static GreetingsManager5 grtMgrInstance;
	Color tempEnabled, tempDisabled;
	/// <summary>
	/// False while the main-language text is shown; flipped by SwitchLangText.
	/// </summary>
	bool langSwitch;
	public Button BgTrans;

	void Awake () {
		grtMgrInstance = this;
		// Color components are floats clamped to 0..1, so 255 gives the same full green as 1.
		imgBar.color = new Color (0, 255, 0);
		locScript = locText.gameObject.GetComponent<Localize> ();
		// The key is static and read by UpdateLocale, so it is set again before each of the two
		// subtitle fields is refreshed; both start on the scnBlank entry.
		Localize.localizationKey = "scnBlank";
		locScript.UpdateLocale ();
		locScriptYor = locTextYor.gameObject.GetComponent<Localize> ();
		Localize.localizationKey = "scnBlank";
		locScriptYor.UpdateLocale ();
		// The secondary-language text starts hidden and is only shown through SwitchLangText.
		locTextYor.gameObject.SetActive (false);
		BgTrans.gameObject.SetActive (false);
		// Child order under characters matters: children 0, 1 and 2 become the characters for
		// zones 24, 25 and 26, and GetChild throws if there are fewer than three.
		ch24 = characters.transform.GetChild (0).gameObject;
		ch25 = characters.transform.GetChild (1).gameObject;
		ch26 = characters.transform.GetChild (2).gameObject;
		chAnim24 = ch24.GetComponent<Animator> ();
		chAnim25 = ch25.GetComponent<Animator> ();
		chAnim26 = ch26.GetComponent<Animator> ();
		// Clip suffixes 1 to 3 belong to zones 24 to 26, and suffix 0 to the narration zone.
		// Resources.Load returns null for a missing path, which leaves that clip field null.
		nar0 = Resources.Load ("Audio/scn15_nar_0") as AudioClip;
		nar24 = Resources.Load ("Audio/scn15_nar_1") as AudioClip;
		ade24 = Resources.Load ("Audio/scn15_ade_1") as AudioClip;
		res24 = Resources.Load ("Audio/res_o_m") as AudioClip;
		nar25 = Resources.Load ("Audio/scn15_nar_2") as AudioClip;
		ade25 = Resources.Load ("Audio/scn15_ade_2") as AudioClip;
		res25 = Resources.Load ("Audio/res_o") as AudioClip;
		nar26 = Resources.Load ("Audio/scn15_nar_3") as AudioClip;
		ade26 = Resources.Load ("Audio/scn15_ade_3") as AudioClip;
		res26 = Resources.Load ("Audio/scn15_res_3") as AudioClip;
		// Children 0 to 8 of audioButtons become AudioButton1 to 9 in three groups of three, one
		// group per zone, and child 9 is the narration button, so the hierarchy must keep this
		// order.
		audioBtn1 = audioButtons.transform.GetChild (0).gameObject;
		audioBtn2 = audioButtons.transform.GetChild (1).gameObject;
		audioBtn3 = audioButtons.transform.GetChild (2).gameObject;
		audioBtn4 = audioButtons.transform.GetChild (3).gameObject;
		audioBtn5 = audioButtons.transform.GetChild (4).gameObject;
		audioBtn6 = audioButtons.transform.GetChild (5).gameObject;
		audioBtn7 = audioButtons.transform.GetChild (6).gameObject;
		audioBtn8 = audioButtons.transform.GetChild (7).gameObject;
		audioBtn9 = audioButtons.transform.GetChild (8).gameObject;
		narBtn = audioButtons.transform.GetChild (9).gameObject;
		audioSrc = mainCamera.GetComponent<AudioSource> ();
		audioBtnRend1 = audioBtn1.GetComponent<SpriteRenderer> ();
		audioBtnRend2 = audioBtn2.GetComponent<SpriteRenderer> ();
		audioBtnRend3 = audioBtn3.GetComponent<SpriteRenderer> ();
		audioBtnRend4 = audioBtn4.GetComponent<SpriteRenderer> ();
		audioBtnRend5 = audioBtn5.GetComponent<SpriteRenderer> ();
		audioBtnRend6 = audioBtn6.GetComponent<SpriteRenderer> ();
		audioBtnRend7 = audioBtn7.GetComponent<SpriteRenderer> ();
		audioBtnRend8 = audioBtn8.GetComponent<SpriteRenderer> ();
		audioBtnRend9 = audioBtn9.GetComponent<SpriteRenderer> ();
		narBtnRend = narBtn.GetComponent<SpriteRenderer>();
		audioBtnCol1 = audioBtn1.GetComponent<BoxCollider2D>();
		audioBtnCol2 = audioBtn2.GetComponent<BoxCollider2D>();
		audioBtnCol3 = audioBtn3.GetComponent<BoxCollider2D>();
		audioBtnCol4 = audioBtn4.GetComponent<BoxCollider2D>();
		audioBtnCol5 = audioBtn5.GetComponent<BoxCollider2D>();
		audioBtnCol6 = audioBtn6.GetComponent<BoxCollider2D>();
		audioBtnCol7 = audioBtn7.GetComponent<BoxCollider2D>();
		audioBtnCol8 = audioBtn8.GetComponent<BoxCollider2D>();
		audioBtnCol9 = audioBtn9.GetComponent<BoxCollider2D>();
		narBtnCol = narBtn.GetComponent<BoxCollider2D>();
		// Every group starts hidden and unclickable, and each Disable call also deactivates
		// canvasRadial.
		DisableSubLevel0 ();
		DisableSubLevel1 ();
		DisableSubLevel2 ();
		DisableSubLevel3 ();
		// Both highlight colors take the first button's RGB with only alpha changed (1 for
		// selected, 0.5 for dimmed), so all nine buttons share one tint.
		tempEnabled = audioBtnRend1.color;
		tempEnabled.a = 1;
		tempDisabled = audioBtnRend1.color;
		tempDisabled.a = 0.5f;
		canvasRadial.SetActive (false);
	}

	/// <summary>
	/// Resets both subtitle fields to the blank entry again once the Awake calls have run.
	/// </summary>
	void Start () {
		Localize.localizationKey = "scnBlank";
		locScript.UpdateLocale ();
		Localize.localizationKey = "scnBlank";
		locScriptYor.UpdateLocale ();
	}

	/// <summary>
	/// The entering collider is not checked, so any 2D collider reaching the zone triggers this. A
	/// zone's own clip starts only if nothing is playing, so entering while another clip plays
	/// keeps that audio but still swaps the subtitles.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col) {
		if (gameObject.name == "AudioTrigger24") {
			EnableSubLevel1 ();
			audioBtnRend1.color = tempEnabled;
			audioBtnRend2.color = tempDisabled;
			audioBtnRend3.color = tempDisabled;
			// Only x moves, to sit over the group's first button; the radial canvas keeps its
			// height.
			canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);
			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar24;
				audioSrc.Play ();
			} 
			// Each subtitle pair sends the plain key to the main text and the key ending in b to
			// the secondary text.
			Localize.localizationKey = "scn15_1";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_1b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger25") {
			EnableSubLevel2 ();
			audioBtnRend4.color = tempEnabled;
			audioBtnRend5.color = tempDisabled;
			audioBtnRend6.color = tempDisabled;
			canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);
			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar25;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn15_4";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_4b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger26") {
			EnableSubLevel3 ();
			audioBtnRend7.color = tempEnabled;
			audioBtnRend8.color = tempDisabled;
			audioBtnRend9.color = tempDisabled;
			canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);
			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar26;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn15_7";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_7b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger0") {
			EnableSubLevel0 ();
			canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);
			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar0;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn15_0";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_0b";
			locScriptYor.UpdateLocale ();
		}
		// This line and the next run for any zone name, including one that matches no branch;
		// audioSrc.clip must already be assigned for clip.name not to throw.
		BgTrans.gameObject.SetActive (true);
		// Clip names such as scn15_nar_1 match no case in DefineButtonAlpha, so this call leaves
		// the colors as set in the branch above.
		DefineButtonAlpha (audioSrc.clip.name);
	}

	/// <summary>
	/// Runs every physics step while a collider stays inside, so if canvasRadial or this group was
	/// turned off in the meantime, it is turned back on at the next step.
	/// </summary>
	void OnTriggerStay2D (Collider2D col) {
		if (gameObject.name == "AudioTrigger24") {
			EnableSubLevel1 ();
		} else if (gameObject.name == "AudioTrigger25") {
			EnableSubLevel2 ();
		} else if (gameObject.name == "AudioTrigger26") {
			EnableSubLevel3 ();
		} else if (gameObject.name == "AudioTrigger0") {
			EnableSubLevel0 ();
		}
	}

	/// <summary>
	/// Stops whatever the camera's single AudioSource is playing, not only this zone's clip. The
	/// subtitle reset and hiding BgTrans below run for every exit, even when the name matches no
	/// branch.
	/// </summary>
	void OnTriggerExit2D (Collider2D col) {
		if (gameObject.name == "AudioTrigger24") {
			DisableSubLevel1 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		} else if (gameObject.name == "AudioTrigger25") {
			DisableSubLevel2 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		} else if (gameObject.name == "AudioTrigger26") {
			DisableSubLevel3 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		} else if (gameObject.name == "AudioTrigger0") {
			DisableSubLevel0 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		}
		Localize.localizationKey = "scnBlank";
		locScript.UpdateLocale ();
		Localize.localizationKey = "scnBlank";
		locScriptYor.UpdateLocale ();
		BgTrans.gameObject.SetActive (false);
	}

	/// <summary>
	/// Each case stops and then restarts playback, so pressing the button already playing restarts
	/// its clip from zero. An unknown name changes no audio or subtitles but is still stored as the
	/// current button below.
	/// </summary>
	public void PlayGreetingsSnd (string btnName) {
		switch (btnName) {
		case "AudioButton1":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar24;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_1";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_1b";
			locScriptYor.UpdateLocale ();
			// Narration buttons (1, 4, 7) clear isGreeting on the Animator found on
			// AdeMove.adeInstance, while reply buttons (2, 3, 5, 6, 8, 9) set it; NarButton15
			// leaves it unchanged.
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn1.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton2":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade24;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_2";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_2b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn2.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton3":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res24;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_3";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_3b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn3.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton4":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar25;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_4";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_4b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn4.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton5":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade25;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_5";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_5b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn5.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton6":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res25;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_6";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_6b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn6.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton7":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar26;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_7";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_7b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn7.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton8":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade26;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_8";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_8b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn8.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton9":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res26;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_9";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_9b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent <Animator>().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn9.transform.position.x, canvasRadial.transform.position.y);
			break;
		// The narration button has no case in DefineButtonAlpha, so pressing it leaves every
		// group's highlight as it was.
		case "NarButton15":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar0;
			audioSrc.Play ();
			Localize.localizationKey = "scn15_0";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn15_0b";
			locScriptYor.UpdateLocale ();
			canvasRadial.transform.position = new Vector2 (narBtn.transform.position.x, canvasRadial.transform.position.y);
			break;
		}
		// Stored before the highlight update so that Update's talk flags follow this press from
		// the next frame on.
		currentAudioBtn = btnName;
		DefineButtonAlpha (btnName);
	}

	/// <summary>
	/// Each Enable/Disable pair switches a group's renderers (visibility) and colliders
	/// (clickability) together, plus the shared radial canvas.
	/// </summary>
	void EnableSubLevel0 () {
		narBtnRend.enabled = true;
		narBtnCol.enabled = true;
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel0 () {
		narBtnRend.enabled = false;
		narBtnCol.enabled = false;
		canvasRadial.SetActive (false);
	}

	void EnableSubLevel1 () {
		audioBtnRend1.enabled = true;
		audioBtnRend2.enabled = true;
		audioBtnRend3.enabled = true;
		audioBtnCol1.enabled = true;
		audioBtnCol2.enabled = true;
		audioBtnCol3.enabled = true;
		canvasRadial.SetActive (true);
	}

	/// <summary>
	/// Because canvasRadial is shared by all groups, disabling any one group hides it even if
	/// another group is still shown.
	/// </summary>
	void DisableSubLevel1 () {
		audioBtnRend1.enabled = false;
		audioBtnRend2.enabled = false;
		audioBtnRend3.enabled = false;
		audioBtnCol1.enabled = false;
		audioBtnCol2.enabled = false;
		audioBtnCol3.enabled = false;
		canvasRadial.SetActive (false);
	}

	void EnableSubLevel2 () {
		audioBtnRend4.enabled = true;
		audioBtnRend5.enabled = true;
		audioBtnRend6.enabled = true;
		audioBtnCol4.enabled = true;
		audioBtnCol5.enabled = true;
		audioBtnCol6.enabled = true;
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel2 () {
		audioBtnRend4.enabled = false;
		audioBtnRend5.enabled = false;
		audioBtnRend6.enabled = false;
		audioBtnCol4.enabled = false;
		audioBtnCol5.enabled = false;
		audioBtnCol6.enabled = false;
		canvasRadial.SetActive (false);
	}

	void EnableSubLevel3 () {
		audioBtnRend7.enabled = true;
		audioBtnRend8.enabled = true;
		audioBtnRend9.enabled = true;
		audioBtnCol7.enabled = true;
		audioBtnCol8.enabled = true;
		audioBtnCol9.enabled = true;
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel3 () {
		audioBtnRend7.enabled = false;
		audioBtnRend8.enabled = false;
		audioBtnRend9.enabled = false;
		audioBtnCol7.enabled = false;
		audioBtnCol8.enabled = false;
		audioBtnCol9.enabled = false;
		canvasRadial.SetActive (false);
	}

	/// <summary>
	/// Selects one button of its group at alpha 1 and dims the other two to 0.5, leaving the other
	/// groups alone; for example AudioButton5 makes button 5 opaque and buttons 4 and 6 half
	/// transparent. Names outside AudioButton1 to 9 change nothing.
	/// </summary>
	void DefineButtonAlpha (string btnName) {
		switch (btnName) {
		case "AudioButton1":
			audioBtnRend1.color = tempEnabled;
			audioBtnRend2.color = tempDisabled;
			audioBtnRend3.color = tempDisabled;
			break;
		case "AudioButton2":
			audioBtnRend1.color = tempDisabled;
			audioBtnRend2.color = tempEnabled;
			audioBtnRend3.color = tempDisabled;
			break;
		case "AudioButton3":
			audioBtnRend1.color = tempDisabled;
			audioBtnRend2.color = tempDisabled;
			audioBtnRend3.color = tempEnabled;
			break;
		case "AudioButton4":
			audioBtnRend4.color = tempEnabled;
			audioBtnRend5.color = tempDisabled;
			audioBtnRend6.color = tempDisabled;
			break;
		case "AudioButton5":
			audioBtnRend4.color = tempDisabled;
			audioBtnRend5.color = tempEnabled;
			audioBtnRend6.color = tempDisabled;
			break;
		case "AudioButton6":
			audioBtnRend4.color = tempDisabled;
			audioBtnRend5.color = tempDisabled;
			audioBtnRend6.color = tempEnabled;
			break;
		case "AudioButton7":
			audioBtnRend7.color = tempEnabled;
			audioBtnRend8.color = tempDisabled;
			audioBtnRend9.color = tempDisabled;
			break;
		case "AudioButton8":
			audioBtnRend7.color = tempDisabled;
			audioBtnRend8.color = tempEnabled;
			audioBtnRend9.color = tempDisabled;
			break;
		case "AudioButton9":
			audioBtnRend7.color = tempDisabled;
			audioBtnRend8.color = tempDisabled;
			audioBtnRend9.color = tempEnabled;
			break;
		}
	}

	/// <summary>
	/// Runs on every copy each frame, and all copies read the same static currentAudioBtn.
	/// </summary>
	void Update () {
		if (audioSrc.isPlaying == true) {
			// Example: 3 s into a 12 s clip gives 3 / 12 = 0.25, a quarter-filled bar; multiplying
			// by 1f does not change the value.
			currValue = audioSrc.time / audioSrc.clip.length * 1f;
			imgBar.fillAmount = currValue;
			// The four narration clips, told apart only by resource name, go to DetAnimation2 so
			// no character keeps talking; every other clip goes to DetAnimation1. Renaming those
			// clip files changes which path runs.
			if ((audioSrc.clip.name != "scn15_nar_0") && (audioSrc.clip.name != "scn15_nar_1") && (audioSrc.clip.name != "scn15_nar_2") && (audioSrc.clip.name != "scn15_nar_3")) {
				DetAnimation1 (currentAudioBtn);
			} else {
				DetAnimation2 (currentAudioBtn);
			}
		} else {
			// With nothing playing the bar empties and DetAnimation2 clears the flag for the
			// current button.
			imgBar.fillAmount = 0;
			DetAnimation2 (currentAudioBtn);
		}
	}

	/// <summary>
	/// Sets exactly one talk flag true, for the character whose reply button (3, 6 or 9) is
	/// current, and all others false. Example: AudioButton6 gives only isCharTalk25 true, while
	/// AudioButton2, 5 or 8 leave all three false. The final block for 1, 4 and 7 repeats values
	/// the three checks above already set.
	/// </summary>
	void DetAnimation1 (string currBtn) {
		if (currBtn == "AudioButton3") {
			chAnim24.SetBool ("isCharTalk24", true);
		} else {
			chAnim24.SetBool ("isCharTalk24", false);
		}
		if (currBtn == "AudioButton6") {
			chAnim25.SetBool ("isCharTalk25", true);
		} else {
			chAnim25.SetBool ("isCharTalk25", false);
		}
		if (currBtn == "AudioButton9") {
			chAnim26.SetBool ("isCharTalk26", true);
		} else {
			chAnim26.SetBool ("isCharTalk26", false);
		}
		if (currBtn == "AudioButton1" || currBtn == "AudioButton4" || currBtn == "AudioButton7") {
			chAnim24.SetBool ("isCharTalk24", false);
			chAnim25.SetBool ("isCharTalk25", false);
			chAnim26.SetBool ("isCharTalk26", false);
		}
	}

	/// <summary>
	/// Clears only the flag of the character tied to the current reply button, or every flag for a
	/// narration button (1, 4 or 7). Flags for other characters are left as they are.
	/// </summary>
	void DetAnimation2 (string currBtn) {
		if (currBtn == "AudioButton3") {
			chAnim24.SetBool ("isCharTalk24", false);
		} else if (currBtn == "AudioButton6") {
			chAnim25.SetBool ("isCharTalk25", false);
		} else if (currBtn == "AudioButton9") {
			chAnim26.SetBool ("isCharTalk26", false);
		}
		if (currBtn == "AudioButton1" || currBtn == "AudioButton4" || currBtn == "AudioButton7") {
			chAnim24.SetBool ("isCharTalk24", false);
			chAnim25.SetBool ("isCharTalk25", false);
			chAnim26.SetBool ("isCharTalk26", false);
		}
	}

	/// <summary>
	/// Only swaps which Text object is active. Both fields are refreshed on every subtitle change
	/// whether shown or not, so the newly shown one already holds the current line.
	/// </summary>
	public void SwitchLangText () {
		if (langSwitch == false) {
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive (true);
		} else {
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive (false);
		}
		langSwitch = !langSwitch;
	}
}
