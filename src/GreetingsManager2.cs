/*
 * Runs a scene's trigger zones and their radial audio buttons, with the same component placed on
 * objects named AudioTrigger0, 4, 5, 6 or 7. Entering a zone shows and arms that zone's buttons,
 * starts its first clip if the shared AudioSource is idle, and points both Localize texts at that
 * zone's keys; leaving reverses all of it. PlayGreetingsSnd is reached from outside through the
 * static grtMgrInstance. It restarts the camera's AudioSource with the pressed button's clip,
 * moves the radial canvas over that button and dims the button's siblings. Update then fills
 * imgBar with playback progress and sets the character talk flags from the static last-pressed
 * button name.
 */
using UnityEngine;
using UnityEngine.UI;

public class GreetingsManager2 : MonoBehaviour {
	public GameObject audioButtons, mainCamera, characters, canvasRadial;
	public Image imgBar;
	private float currValue;
	public Text locText, locTextYor;
	private Localize locScript, locScriptYor;
	private GameObject panel;
	/// <summary>
	/// Filled from children 0, 1 and 3 of characters; child 2 is never referenced, so no button
	/// makes it talk.
	/// </summary>
	private GameObject ch4, ch5, ch7;
	private Animator chAnim4, chAnim5, chAnim7;
	// Shared by every zone's copy, so each copy's Update animates the button last pressed.
	private static string currentAudioBtn;

	//radial prompt audio buttons
	private GameObject audioBtn1, audioBtn2, audioBtn3, audioBtn4, audioBtn5, audioBtn6,
						audioBtn7, audioBtn8, audioBtn9, audioBtn10, audioBtn11, audioBtn12, narBtn;
	private SpriteRenderer audioBtnRend1, audioBtnRend2, audioBtnRend3, audioBtnRend4,
						audioBtnRend5, audioBtnRend6, audioBtnRend7, audioBtnRend8, audioBtnRend9,
						audioBtnRend10, audioBtnRend11, audioBtnRend12, narBtnRend;
	private BoxCollider2D audioBtnCol1, audioBtnCol2, audioBtnCol3, audioBtnCol4, audioBtnCol5, audioBtnCol6,
						audioBtnCol7, audioBtnCol8, audioBtnCol9, audioBtnCol10, audioBtnCol11, audioBtnCol12, narBtnCol;
	private AudioSource audioSrc;
	private AudioClip nar0,
						nar4, ade4, res4,
						nar5, ade5, res5,
						nar6, ade6, res6,
						nar7, ade7, res7;

	//instance for external script access
	public static GreetingsManager2 grtMgrInstance;
	/// <summary>
	/// Both start as copies of button 1's sprite color, with alpha set to 1 and 0.5. Within a group
	/// of three, the selected button is drawn at full alpha and the other two at half.
	/// </summary>
	private Color tempEnabled, tempDisabled;
	/// <summary>
	/// When false, locText is visible and locTextYor is hidden, which matches the state Awake
	/// leaves. SwitchLangText flips it.
	/// </summary>
	private bool langSwitch;
	/// <summary>
	/// Shown on every zone entry and hidden on every exit and in Awake, so it is only up while a
	/// collider is inside a zone.
	/// </summary>
	public Button BgTrans;

	void Awake () {
		// Every copy of this component assigns itself here, so the instance whose Awake runs last
		// is the one external callers reach.
		grtMgrInstance = this;
		imgBar.color = new Color (0f, 255f, 0f);

		//localization settings
		locScript = locText.gameObject.GetComponent<Localize> ();
		// localizationKey is a static field shared by all Localize components. It has to be set
		// immediately before the UpdateLocale call meant to use it, which is why each text gets
		// its own set-then-update pair.
		Localize.localizationKey = "scnBlank";
		locScript.UpdateLocale ();
		locScriptYor = locTextYor.gameObject.GetComponent<Localize> ();
		Localize.localizationKey = "scnBlank";
		locScriptYor.UpdateLocale ();
		// The second text starts hidden, in line with langSwitch being false.
		locTextYor.gameObject.SetActive (false);
		//canvas blocker
		BgTrans.gameObject.SetActive (false);

		//references to character models
		ch4 = characters.transform.GetChild (0).gameObject;
		ch5 = characters.transform.GetChild (1).gameObject;
		ch7 = characters.transform.GetChild (3).gameObject;
		chAnim4 = ch4.GetComponent<Animator> ();
		chAnim5 = ch5.GetComponent<Animator> ();
		chAnim7 = ch7.GetComponent<Animator> ();

		//referece to audioclips (nara & resp)
		nar0 = Resources.Load<AudioClip> ("Audio/scn12_nar_0"); 

		nar4 = Resources.Load<AudioClip> ("Audio/scn12_nar_1");
		ade4 = Resources.Load<AudioClip> ("Audio/scn12_ade_1");
		// res4 and res6 load the same asset, so buttons 3 and 9 play the same sound.
		res4 = Resources.Load<AudioClip> ("Audio/res_o_m");

		nar5 = Resources.Load<AudioClip> ("Audio/scn12_nar_2");
		ade5 = Resources.Load<AudioClip> ("Audio/scn12_ade_2");
		res5 = Resources.Load<AudioClip> ("Audio/res_o");
					
		nar6 = Resources.Load<AudioClip> ("Audio/scn12_nar_3");
		ade6 = Resources.Load<AudioClip> ("Audio/scn12_ade_3");
		res6 = Resources.Load<AudioClip> ("Audio/res_o_m");

		nar7 = Resources.Load<AudioClip> ("Audio/scn12_nar_4");
		ade7 = Resources.Load<AudioClip> ("Audio/scn12_ade_4");
		res7 = Resources.Load<AudioClip> ("Audio/res_ase_m");

		//references to GameObject for "play greetings" audio buttons (background audio part 1)
		audioBtn1 = audioButtons.transform.GetChild (0).gameObject;
		audioBtn2 = audioButtons.transform.GetChild (1).gameObject;
		audioBtn3 = audioButtons.transform.GetChild (2).gameObject;
		audioBtn4 = audioButtons.transform.GetChild (3).gameObject;
		audioBtn5 = audioButtons.transform.GetChild (4).gameObject;
		audioBtn6 = audioButtons.transform.GetChild (5).gameObject;
		audioBtn7 = audioButtons.transform.GetChild (6).gameObject;
		audioBtn8 = audioButtons.transform.GetChild (7).gameObject;
		audioBtn9 = audioButtons.transform.GetChild (8).gameObject;
		audioBtn10 = audioButtons.transform.GetChild (9).gameObject;
		audioBtn11 = audioButtons.transform.GetChild (10).gameObject;
		audioBtn12 = audioButtons.transform.GetChild (11).gameObject;
		narBtn = audioButtons.transform.GetChild (12).gameObject;
		// A single AudioSource on the main camera serves every zone and button. Starting, stopping
		// or testing isPlaying in one zone affects what every other copy sees.
		audioSrc = mainCamera.GetComponent<AudioSource> ();

		//references for audio button renderer component
		audioBtnRend1 = audioBtn1.GetComponent<SpriteRenderer> ();
		audioBtnRend2 = audioBtn2.GetComponent<SpriteRenderer> ();
		audioBtnRend3 = audioBtn3.GetComponent<SpriteRenderer> ();
		audioBtnRend4 = audioBtn4.GetComponent<SpriteRenderer> ();
		audioBtnRend5 = audioBtn5.GetComponent<SpriteRenderer> ();
		audioBtnRend6 = audioBtn6.GetComponent<SpriteRenderer> ();
		audioBtnRend7 = audioBtn7.GetComponent<SpriteRenderer> ();
		audioBtnRend8 = audioBtn8.GetComponent<SpriteRenderer> ();
		audioBtnRend9 = audioBtn9.GetComponent<SpriteRenderer> ();
		audioBtnRend10 = audioBtn10.GetComponent<SpriteRenderer> ();
		audioBtnRend11 = audioBtn11.GetComponent<SpriteRenderer> ();
		audioBtnRend12 = audioBtn12.GetComponent<SpriteRenderer> ();
		narBtnRend = narBtn.GetComponent<SpriteRenderer> ();

		//references for audio button box collider 2d component
		audioBtnCol1 = audioBtn1.GetComponent<BoxCollider2D> ();
		audioBtnCol2 = audioBtn2.GetComponent<BoxCollider2D> ();
		audioBtnCol3 = audioBtn3.GetComponent<BoxCollider2D> ();
		audioBtnCol4 = audioBtn4.GetComponent<BoxCollider2D> ();
		audioBtnCol5 = audioBtn5.GetComponent<BoxCollider2D> ();
		audioBtnCol6 = audioBtn6.GetComponent<BoxCollider2D> ();
		audioBtnCol7 = audioBtn7.GetComponent<BoxCollider2D> ();
		audioBtnCol8 = audioBtn8.GetComponent<BoxCollider2D> ();
		audioBtnCol9 = audioBtn9.GetComponent<BoxCollider2D> ();
		audioBtnCol10 = audioBtn10.GetComponent<BoxCollider2D> ();
		audioBtnCol11 = audioBtn11.GetComponent<BoxCollider2D> ();
		audioBtnCol12 = audioBtn12.GetComponent<BoxCollider2D> ();
		narBtnCol = narBtn.GetComponent<BoxCollider2D> ();

		//disable audio buttons on awake
		DisableSubLevel0 ();
		DisableSubLevel1 ();
		DisableSubLevel2 ();
		DisableSubLevel3 ();
		DisableSubLevel4 ();
		// The alpha templates are read after the disables; turning off a renderer does not alter
		// its color.
		tempEnabled = audioBtnRend1.color;
		tempEnabled.a = 1.0f;
		tempDisabled = audioBtnRend1.color;
		tempDisabled.a = 0.5f;

		//set radial prompts inactive
		canvasRadial.SetActive (false);
	}

	/// <summary>
	/// Start runs after every Awake in the scene, so this resets both texts to the blank key once
	/// all copies have initialised.
	/// </summary>
	void Start() {
		Localize.localizationKey = "scnBlank";
		locScript.UpdateLocale ();
		Localize.localizationKey = "scnBlank";
		locScriptYor.UpdateLocale ();
	}

	//prepare audio button enable and eactivation
	void OnTriggerEnter2D(Collider2D col) {
		// The branch is chosen by this object's own name, not by the collider that entered, so any
		// 2D collider triggers it. A name matching no branch still reaches the BgTrans line below.
		if (gameObject.name == "AudioTrigger4") {
			EnableSubLevel1 ();
			audioBtnRend1.color = tempEnabled;
			audioBtnRend2.color = tempDisabled;
			audioBtnRend3.color = tempDisabled;
			// Only x follows the button; the canvas keeps its own y.
			canvasRadial.transform.position = new Vector2 (audioBtn1.transform.position.x, canvasRadial.transform.position.y);

			// If a clip from another zone or button is still playing, it keeps playing and this
			// zone's clip does not start. The texts still switch to this zone's keys.
			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar4;
				audioSrc.Play ();
			}
			// Each zone shows its group's first-button keys, which are the same ones
			// PlayGreetingsSnd uses for AudioButton1, 4, 7, 10 and NarButton12.
			Localize.localizationKey = "scn12_1";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_1b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger5") {
			EnableSubLevel2 ();
			audioBtnRend4.color = tempEnabled;
			audioBtnRend5.color = tempDisabled;
			audioBtnRend6.color = tempDisabled;
			canvasRadial.transform.position = new Vector2 (audioBtn4.transform.position.x, canvasRadial.transform.position.y);

			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar5;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn12_4";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_4b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger6") {
			EnableSubLevel3 ();
			audioBtnRend7.color = tempEnabled;
			audioBtnRend8.color = tempDisabled;
			audioBtnRend9.color = tempDisabled;
			canvasRadial.transform.position = new Vector2 (audioBtn7.transform.position.x, canvasRadial.transform.position.y);

			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar6;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn12_7";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_7b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger7") {
			EnableSubLevel4 ();
			audioBtnRend10.color = tempEnabled;
			audioBtnRend11.color = tempDisabled;
			audioBtnRend12.color = tempDisabled;
			canvasRadial.transform.position = new Vector2 (audioBtn10.transform.position.x, canvasRadial.transform.position.y);

			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar7;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn12_10";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_10b";
			locScriptYor.UpdateLocale ();
		} else if (gameObject.name == "AudioTrigger0") {
			EnableSubLevel0 ();
			canvasRadial.transform.position = new Vector2 (narBtn.transform.position.x, canvasRadial.transform.position.y);

			if (!audioSrc.isPlaying) {
				audioSrc.clip = nar0;
				audioSrc.Play ();
			}
			Localize.localizationKey = "scn12_0";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_0b";
			locScriptYor.UpdateLocale ();
		}
		BgTrans.gameObject.SetActive (true);
	}

	//prepare audio button enable and eactivation (iPad)
	void OnTriggerStay2D(Collider2D col) {
		// Runs on every physics step while a collider stays inside. It re-enables the zone's
		// renderers, colliders and canvasRadial, undoing any deactivation made elsewhere during
		// the stay. It does not touch audio or text.
		if (gameObject.name == "AudioTrigger4") {
			EnableSubLevel1 ();
		} else if (gameObject.name == "AudioTrigger5") {
			EnableSubLevel2 ();
		} else if (gameObject.name == "AudioTrigger6") {
			EnableSubLevel3 ();
		} else if (gameObject.name == "AudioTrigger7") {
			EnableSubLevel4 ();
		} else if (gameObject.name == "AudioTrigger0") {
			EnableSubLevel0 ();
		}
	}

	//prepare audio button enable and eactivation
	void OnTriggerExit2D(Collider2D col) {
		// Exit stops whatever is playing, even a clip started by a button or another zone. The
		// text reset and BgTrans hide below run for every object name.
		if (gameObject.name == "AudioTrigger4") {
			DisableSubLevel1 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		} else if (gameObject.name == "AudioTrigger5") {
			DisableSubLevel2 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		} else if (gameObject.name == "AudioTrigger6") {
			DisableSubLevel3 ();
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
		} else if (gameObject.name == "AudioTrigger7") {
			DisableSubLevel4 ();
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

	//play audio
	public void PlayGreetingsSnd(string btnName) {
		// An unmatched name runs no case, but it still becomes currentAudioBtn and is passed to
		// DefineButtonAlpha, which then changes nothing.
		switch (btnName) {
		case "AudioButton1":
			// The clip is stopped before being replaced, so pressing the same button again
			// restarts it from the beginning.
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar4;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_1";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_1b";
			locScriptYor.UpdateLocale ();

			// isGreeting is false for the first button of each group and true for the second and
			// third. NarButton12 leaves it unchanged.
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn1.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton2":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade4;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_2";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_2b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn2.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton3":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res4;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_3";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_3b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn3.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton4":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar5;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_4";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_4b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn4.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton5":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade5;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_5";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_5b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn5.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton6":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res5;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_6";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_6b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn6.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton7":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar6;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_7";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_7b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn7.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton8":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade6;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_8";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_8b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn8.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton9":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res6;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_9";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_9b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn9.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton10":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar7;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_10";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_10b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", false);
			canvasRadial.transform.position = new Vector2 (audioBtn10.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton11":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = ade7;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_11";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_11b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn11.transform.position.x, canvasRadial.transform.position.y);
			break;
		case "AudioButton12":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = res7;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_12";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_12b";
			locScriptYor.UpdateLocale ();
			AdeMove.adeInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
			canvasRadial.transform.position = new Vector2 (audioBtn12.transform.position.x, canvasRadial.transform.position.y);
			break;
		// This case is the only one that uses narBtn and zone 0's keys. It does not set
		// isGreeting, and DefineButtonAlpha has no case for it.
		case "NarButton12":
			if (audioSrc.isPlaying) {
				audioSrc.Stop ();
			}
			audioSrc.clip = nar0;
			audioSrc.Play ();
			Localize.localizationKey = "scn12_0";
			locScript.UpdateLocale ();
			Localize.localizationKey = "scn12_0b";
			locScriptYor.UpdateLocale ();
			canvasRadial.transform.position = new Vector2 (narBtn.transform.position.x, canvasRadial.transform.position.y);
			break;
		}
		// This is stored after the switch, so Update's animation choice follows this press from
		// the next frame on.
		currentAudioBtn = btnName;
		DefineButtonAlpha (btnName);
	}

	/// <summary>
	/// Used by zone AudioTrigger0. Each EnableSubLevelN / DisableSubLevelN pair toggles one group:
	/// 1 covers buttons 1–3 (AudioTrigger4), 2 covers 4–6, 3 covers 7–9 and 4 covers 10–12. Each
	/// call also toggles canvasRadial. Renderer and collider are switched together, so a hidden
	/// button cannot be clicked.
	/// </summary>
	void EnableSubLevel0() {
		//renderer
		narBtnRend.enabled = true;
		//colliders
		narBtnCol.enabled = true;

		//set radial prompts active
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel0() {
		//renderer
		narBtnRend.enabled = false;
		//colliders
		narBtnCol.enabled = false;

		//set radial prompts inactive
		canvasRadial.SetActive (false);
	}

	//enable audio buttons
	void EnableSubLevel1() {
		//renderer
		audioBtnRend1.enabled = true;
		audioBtnRend2.enabled = true;
		audioBtnRend3.enabled = true;

		//colliders
		audioBtnCol1.enabled = true;
		audioBtnCol2.enabled = true;
		audioBtnCol3.enabled = true;

		//set radial prompts active
		canvasRadial.SetActive (true);
	}

	//disable audio buttons
	void DisableSubLevel1() {
		//renderer
		audioBtnRend1.enabled = false;
		audioBtnRend2.enabled = false;
		audioBtnRend3.enabled = false;
		//colliders
		audioBtnCol1.enabled = false;
		audioBtnCol2.enabled = false;
		audioBtnCol3.enabled = false;

		//set radial prompts inactive
		canvasRadial.SetActive (false);
	}

	void EnableSubLevel2() {
		//renderer
		audioBtnRend4.enabled = true;
		audioBtnRend5.enabled = true;
		audioBtnRend6.enabled = true;

		//colliders
		audioBtnCol4.enabled = true;
		audioBtnCol5.enabled = true;
		audioBtnCol6.enabled = true;

		//set radial prompts active
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel2() {
		//renderer
		audioBtnRend4.enabled = false;
		audioBtnRend5.enabled = false;
		audioBtnRend6.enabled = false;

		//colliders
		audioBtnCol4.enabled = false;
		audioBtnCol5.enabled = false;
		audioBtnCol6.enabled = false;

		//set radial prompts inactive
		canvasRadial.SetActive (false);
	}

	void EnableSubLevel3() {
		//renderer
		audioBtnRend7.enabled = true;
		audioBtnRend8.enabled = true;
		audioBtnRend9.enabled = true;

		//colliders
		audioBtnCol7.enabled = true;
		audioBtnCol8.enabled = true;
		audioBtnCol9.enabled = true;

		//set radial prompts active
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel3() {
		//renderer
		audioBtnRend7.enabled = false;
		audioBtnRend8.enabled = false;
		audioBtnRend9.enabled = false;

		//colliders
		audioBtnCol7.enabled = false;
		audioBtnCol8.enabled = false;
		audioBtnCol9.enabled = false;

		//set radial prompts inactive
		canvasRadial.SetActive (false);
	}

	void EnableSubLevel4() {
		//renderer
		audioBtnRend10.enabled = true;
		audioBtnRend11.enabled = true;
		audioBtnRend12.enabled = true;

		//colliders
		audioBtnCol10.enabled = true;
		audioBtnCol11.enabled = true;
		audioBtnCol12.enabled = true;

		//set radial prompts active
		canvasRadial.SetActive (true);
	}

	void DisableSubLevel4() {
		//renderer
		audioBtnRend10.enabled = false;
		audioBtnRend11.enabled = false;
		audioBtnRend12.enabled = false;

		//colliders
		audioBtnCol10.enabled = false;
		audioBtnCol11.enabled = false;
		audioBtnCol12.enabled = false;

		//set radial prompts inactive
		canvasRadial.SetActive (false);
	}

	/// <summary>
	/// Each case gives full alpha to the pressed button and half alpha to the other two in its
	/// group, leaving other groups alone. For example, AudioButton5 sets 4 and 6 to 0.5 and 5 to 1.
	/// </summary>
	void DefineButtonAlpha(string btnName) {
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
		case "AudioButton10":
			audioBtnRend10.color = tempEnabled;
			audioBtnRend11.color = tempDisabled;
			audioBtnRend12.color = tempDisabled;
			break;
		case "AudioButton11":
			audioBtnRend10.color = tempDisabled;
			audioBtnRend11.color = tempEnabled;
			audioBtnRend12.color = tempDisabled;
			break;
		case "AudioButton12":
			audioBtnRend10.color = tempDisabled;
			audioBtnRend11.color = tempDisabled;
			audioBtnRend12.color = tempEnabled;
			break;
		}		
	}

	/// <summary>
	/// Runs every frame in every copy, and all copies read the same AudioSource and the same static
	/// button name.
	/// </summary>
	void Update() {
		if (audioSrc.isPlaying) {
			// fillAmount is the elapsed fraction of the clip; for example, 3 s into a 12 s clip
			// gives 3 / 12 = 0.25. When nothing is playing, the bar drops to 0.
			currValue = audioSrc.time / audioSrc.clip.length * 1;
			imgBar.fillAmount = currValue;

			// The choice is made by the playing clip's asset name. The five nar clips go to
			// DetAnimation2, and any other clip uses DetAnimation1 with the last pressed button.
			if (audioSrc.clip.name != "scn12_nar_0" &&
				audioSrc.clip.name != "scn12_nar_1" &&
				audioSrc.clip.name != "scn12_nar_2" &&
				audioSrc.clip.name != "scn12_nar_3" &&
				audioSrc.clip.name != "scn12_nar_4") {
				DetAnimation1 (currentAudioBtn);
			} else {
				DetAnimation2 (currentAudioBtn);
			}
		} else {
			imgBar.fillAmount = 0;
			DetAnimation2 (currentAudioBtn);
		}		
	}

	/// <summary>
	/// Each of the three talk flags is on only while its own button was the last one pressed: 3 for
	/// ch4, 6 for ch5 and 12 for ch7. Any other name, including a null one before the first press,
	/// leaves all three off.
	/// </summary>
	void DetAnimation1(string currBtn) {
		if (currBtn == "AudioButton3") {
			chAnim4.SetBool ("isCharTalk4", true);
		} else {
			chAnim4.SetBool ("isCharTalk4", false);
		}
		if (currBtn == "AudioButton6") {
			chAnim5.SetBool ("isCharTalk5", true);
		} else {
			chAnim5.SetBool ("isCharTalk5", false);
		}
		if (currBtn == "AudioButton12") {
			chAnim7.SetBool ("isCharTalk7", true);
		} else {
			chAnim7.SetBool ("isCharTalk7", false);
		}

		if (currBtn == "AudioButton1"
			|| currBtn == "AudioButton4"
			|| currBtn == "AudioButton7"
			|| currBtn == "AudioButton10"
		) {
			chAnim4.SetBool ("isCharTalk4", false);
			chAnim5.SetBool ("isCharTalk5", false);
			chAnim7.SetBool ("isCharTalk7", false);
		}
	}

	/// <summary>
	/// After playback, or during a nar clip, this clears only the flag tied to the current button.
	/// For the first button of each group it clears all three. Other names, such as AudioButton2 or
	/// null, change nothing.
	/// </summary>
	void DetAnimation2(string currBtn) {
		if (currBtn == "AudioButton3") {
			chAnim4.SetBool ("isCharTalk4", false);
		}
		else if (currBtn == "AudioButton6") {
			chAnim5.SetBool ("isCharTalk5", false);
		}
		else if (currBtn == "AudioButton12") {
			chAnim7.SetBool ("isCharTalk7", false);
		}

		if (currBtn == "AudioButton1"
			|| currBtn == "AudioButton4"
			|| currBtn == "AudioButton7"
			|| currBtn == "AudioButton10"
		) {
			chAnim4.SetBool ("isCharTalk4", false);
			chAnim5.SetBool ("isCharTalk5", false);
			chAnim7.SetBool ("isCharTalk7", false);
		}
	}

	/// <summary>
	/// The first call hides locText and shows locTextYor, and each later call swaps them back. Both
	/// texts keep updating their keys whichever one is visible.
	/// </summary>
	public void SwitchLangText() {
		if (!langSwitch) {			
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive (true);
		} else {			
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive (false);
		}
		langSwitch = !langSwitch;
	}
}
