/*
 * Runs one multiple-choice listening round: the question button plays a narrated question and
 * shows its localized text, three answer buttons play candidate clips, and the check button scores
 * the choice, where the clip on button1 always counts as the match. Awake loads every clip, seeds
 * the shared score totals and shuffles the screen positions of the three answer buttons, so the
 * correct one is not always in the same place. ButtonPressed records the choice as "0" to "3" in
 * checkText and hands it to PlaySound, which picks clip, subtitle and animator flag from that
 * choice and the static GameTrigger4.triggerName. Update enables the check button only after an
 * answer clip has finished and draws the clip's progress on imgBar. CheckAnswer scores, then Reset
 * runs a second later and asks GameTrigger4 to destroy the current trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class GameButtonScript4 : MonoBehaviour
{
	/// <summary>
	/// Never enabled directly by a click handler; Update recomputes its interactable flag every
	/// frame from checkText and the audio state.
	/// </summary>
	public Button checkButton;
	public Button button0;
	public Button button1;
	public Button button2;
	public Button button3;
	/// <summary>
	/// Holds the current selection as "0" (question), "1" to "3" (answers) or empty; Update,
	/// CheckAnswer and PlaySound all branch on this text.
	/// </summary>
	public Text checkText;
	public Text matchText;
	public Text missText;
	/// <summary>
	/// Answer clips, three per trigger: trigger n uses snd(3n-2), snd(3n-1) and snd(3n), so
	/// Trigger4 plays snd10 to snd12.
	/// </summary>
	AudioClip snd1;
	AudioClip snd2;
	AudioClip snd3;
	AudioClip snd4;
	AudioClip snd5;
	AudioClip snd6;
	AudioClip snd7;
	AudioClip snd8;
	AudioClip snd9;
	AudioClip snd10;
	AudioClip snd11;
	AudioClip snd12;
	AudioClip snd13;
	AudioClip snd14;
	AudioClip snd15;
	AudioClip snd16;
	AudioClip snd17;
	AudioClip snd18;
	AudioClip snd19;
	AudioClip snd20;
	AudioClip snd21;
	AudioClip snd22;
	AudioClip snd23;
	AudioClip snd24;
	AudioClip snd25;
	AudioClip snd26;
	AudioClip snd27;
	AudioClip snd28;
	AudioClip snd29;
	AudioClip snd30;
	/// <summary>
	/// Question narration, one per trigger: Trigger n plays sndQn.
	/// </summary>
	AudioClip sndQ1;
	AudioClip sndQ2;
	AudioClip sndQ3;
	AudioClip sndQ4;
	AudioClip sndQ5;
	AudioClip sndQ6;
	AudioClip sndQ7;
	AudioClip sndQ8;
	AudioClip sndQ9;
	AudioClip sndQ10;
	AudioClip sndMiss;
	AudioClip sndMatch;
	AudioSource audioSrc;
	/// <summary>
	/// Counts only for this component and feed matchText and missText; the shared totals in
	/// ScoreScript are incremented separately.
	/// </summary>
	int matchScore;
	int missScore;
	/// <summary>
	/// Write index into newPosArrayList while RandomiseOptions shuffles; reset to 0 at the start of
	/// each shuffle.
	/// </summary>
	int i;
	/// <summary>
	/// After a shuffle these hold the positions the three answer buttons were moved to, readable by
	/// other scripts through the static fields.
	/// </summary>
	public static Vector3 origPosTile1;
	public static Vector3 origPosTile2;
	public static Vector3 origPosTile3;
	public GameObject MainCam;
	public Image imgBar;
	float currValue;

	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened instance.
	/// </summary>
	public static GameButtonScript4	bsInstance;

	/// <summary>
	/// Static, so both lists outlive a scene reload; origPosArrayList is emptied by each shuffle,
	/// while newPosArrayList keeps the last permutation until ResetArray clears it.
	/// </summary>
	static ArrayList origPosArrayList = new ArrayList();
	static ArrayList newPosArrayList = new ArrayList();

	public Sprite musOn;
	public Sprite musOff;

	public Text locText;
	public Text locTextYor;

	Localize locScript; //locText
	Localize locScriptYor; //locTextYor

	/// <summary>
	/// False while the main subtitle is shown, true while the alternate "b" text is shown; flipped
	/// by SwitchLangText and reset to false by each question branch of PlaySound and by
	/// DetTransLang.
	/// </summary>
	bool langSwitch;
	public Button btnLang;

	// Use this for initialization
	void Awake ()
	{
		bsInstance = this;
		imgBar.color = new Color(0.0f, 255.0f, 0.0f);
		checkButton.interactable = false;
		// One AudioSource plays every question, answer and feedback clip, so starting any clip
		// cuts off the one before; Update reads its state for the check button and the progress
		// bar.
		audioSrc = button0.GetComponent<AudioSource>();
		locScript = locText.gameObject.GetComponent<Localize>();
		// Both subtitle lines start blank, and the alternate line and language button stay hidden
		// until a question is played.
		locText.text = string.Empty;
		locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
		locTextYor.text = string.Empty;
		locTextYor.gameObject.SetActive(false);
		btnLang.gameObject.SetActive(false);
		
		// Carries the saved totals into the static counters that CheckAnswer increments and
		// ScoreScript displays.
		ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
		ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;

		// Several fields load the same asset path; each load returns null through the as cast if
		// the resource is missing, and PlaySound would then assign a null clip.
		snd1 = Resources.Load("Audio/scn14_ade_1") as AudioClip;
		snd2 = Resources.Load("Audio/scn14_ade_8") as AudioClip;
		snd3 = Resources.Load("Audio/scn15_ade_1") as AudioClip;
		snd4 = Resources.Load("Audio/scn14_ade_2") as AudioClip;
		snd5 = Resources.Load("Audio/scn14_ade_9") as AudioClip;
		snd6 = Resources.Load("Audio/scn16_ade_1") as AudioClip;
		snd7 = Resources.Load("Audio/scn14_ade_3") as AudioClip;
		snd8 = Resources.Load("Audio/scn16_ade_1") as AudioClip;
		snd9 = Resources.Load("Audio/scn13_ade_3") as AudioClip;
		snd10 = Resources.Load("Audio/scn14_ade_4") as AudioClip;
		snd11 = Resources.Load("Audio/scn13_ade_2") as AudioClip;
		snd12 = Resources.Load("Audio/scn12_ade_4") as AudioClip;
		snd13 = Resources.Load("Audio/scn14_ade_5") as AudioClip;
		snd14 = Resources.Load("Audio/scn14_ade_9") as AudioClip;
		snd15 = Resources.Load("Audio/scn13_ade_6") as AudioClip;
		snd16 = Resources.Load("Audio/scn14_ade_6") as AudioClip;
		snd17 = Resources.Load("Audio/scn14_ade_7") as AudioClip;
		snd18 = Resources.Load("Audio/scn15_ade_3") as AudioClip;
		snd19 = Resources.Load("Audio/scn14_ade_7") as AudioClip;
		snd20 = Resources.Load("Audio/scn14_ade_6") as AudioClip;
		snd21 = Resources.Load("Audio/scn14_ade_3") as AudioClip;
		snd22 = Resources.Load("Audio/scn14_ade_8") as AudioClip;
		snd23 = Resources.Load("Audio/scn15_ade_2") as AudioClip;
		snd24 = Resources.Load("Audio/scn12_ade_1") as AudioClip;
		snd25 = Resources.Load("Audio/scn14_ade_9") as AudioClip;
		snd26 = Resources.Load("Audio/scn14_ade_4") as AudioClip;
		snd27 = Resources.Load("Audio/scn14_ade_2") as AudioClip;
		snd28 = Resources.Load("Audio/scn14_ade_10") as AudioClip;
		snd29 = Resources.Load("Audio/scn16_ade_1") as AudioClip;
		snd30 = Resources.Load("Audio/scn13_ade_1") as AudioClip;
		
		sndQ1 = Resources.Load("Audio/scn14_nar_1") as AudioClip;
		sndQ2 = Resources.Load("Audio/scn14_nar_2") as AudioClip;
		sndQ3 = Resources.Load("Audio/scn14_nar_3") as AudioClip;
		sndQ4 = Resources.Load("Audio/scn14_nar_4") as AudioClip;
		sndQ5 = Resources.Load("Audio/scn14_nar_5") as AudioClip;
		sndQ6 = Resources.Load("Audio/scn14_nar_6") as AudioClip;
		sndQ7 = Resources.Load("Audio/scn14_nar_7") as AudioClip;
		sndQ8 = Resources.Load("Audio/scn14_nar_8") as AudioClip;
		sndQ9 = Resources.Load("Audio/scn14_nar_9") as AudioClip;
		sndQ10 = Resources.Load("Audio/scn14_nar_10") as AudioClip;
		sndMiss = Resources.Load("Audio/MissSound") as AudioClip;
		sndMatch = Resources.Load("Audio/MatchSound") as AudioClip;
		
		// A non-empty list means an earlier load of this scene already shuffled, so its three old
		// entries must be removed before shuffling again; otherwise the first shuffle starts on an
		// empty list.
		if (newPosArrayList.Count > 1)
		{
			ResetArray();
		}
		else
		{		
			RandomiseOptions();
		}	

		// The camera's AudioSource plays only when the saved match and miss scores add up to 13,
		// or when the text status reads "TriggerGR3".
		if (UserDataGameControl.userDataInstance.playerMatchScore + UserDataGameControl.userDataInstance.playerMissScore == 13 || TextScript.instance.textStat.text == "TriggerGR3")
		{
			MainCam.GetComponent<AudioSource>().Play();
		}

	}

	public void RandomiseOptions()
	{
		// Positions are read fresh from the buttons as laid out in the scene, then drawn one by
		// one without replacement.
		i = 0;
		origPosTile1 = button1.transform.position;
		origPosTile2 = button2.transform.position;
		origPosTile3 = button3.transform.position; 

		origPosArrayList.Add(origPosTile1);
		origPosArrayList.Add(origPosTile2);
		origPosArrayList.Add(origPosTile3);		

		// The count shrinks by one per pass, so the start at -2 gives exactly three passes: k=-2
		// with 3 left, k=-1 with 2 left, k=0 with 1 left, then k=1 fails against 0, leaving three
		// picks in newPosArrayList and origPosArrayList empty.
		for (int k = -2; k<origPosArrayList.Count; k++) //-2
		{			
			newPosArrayList.Add(origPosArrayList[Random.Range(0,origPosArrayList.Count)]);			
			
			// Remove compares boxed Vector3 values by equality, so if two buttons shared a
			// position only one matching entry is removed per pass.
			if (origPosArrayList.Contains(newPosArrayList[i]))
			{
				origPosArrayList.Remove(newPosArrayList[i]);
			}

			i++;			
		}
			
		// The casts assume newPosArrayList holds exactly the three entries from this shuffle,
		// starting at index 0; that is why Awake empties it first through ResetArray.
		origPosTile1 = (Vector3)newPosArrayList[0];
		origPosTile2 = (Vector3)newPosArrayList[1];
		origPosTile3 = (Vector3)newPosArrayList[2];
			
		button1.transform.position = origPosTile1;
		button2.transform.position = origPosTile2;
		button3.transform.position = origPosTile3;

		


		print("newPosArrayList: " + newPosArrayList.Count);
		print("origPosArrayList: " + origPosArrayList.Count);

	}

	public void ResetArray()
	{
		// Removes the three entries from the last highest index first, so the indices still to be
		// removed stay valid; fewer than three entries would make RemoveAt throw.
		for (int k = 2; k>=0; k--)
		{			
			newPosArrayList.RemoveAt(k);			
		}
		
		RandomiseOptions();
		print("newPosArrayList2: " + newPosArrayList.Count);
		print("origPosArrayList2: " + origPosArrayList.Count);
	}
	
	public void ButtonPressed()
	{
		// The choice is identified by the name of the clicked GameObject, so renaming a button in
		// the scene silently stops its case from matching and leaves checkText unchanged, which
		// replays the previous selection.
		switch (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name)
		{
		case "ButtonQue":
			checkText.text = "0";
			// Only x changes: the bar slides under the pressed button and keeps its own height.
			imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
			DetTransLang ();
			break;
		case "Button1":
			checkText.text = "1";
			imgBar.transform.position = new Vector2(button1.transform.position.x, imgBar.transform.position.y);
			// Picking an answer hides the alternate subtitle line; PlaySound then blanks the main
			// one.
			locTextYor.gameObject.SetActive(false);
			break;
		case "Button2":
			checkText.text = "2";
			imgBar.transform.position = new Vector2(button2.transform.position.x, imgBar.transform.position.y);
			locTextYor.gameObject.SetActive(false);
			break;
		case "Button3":
			checkText.text = "3";
			imgBar.transform.position = new Vector2(button3.transform.position.x, imgBar.transform.position.y);
			locTextYor.gameObject.SetActive(false);
			break;
		}
		
		// PlaySound receives the value just written, so checkText and the clip played always
		// agree.
		PlaySound(checkText.text);	
	}

	/// <summary>
	/// When the question is replayed while the alternate text is showing, the main subtitle is
	/// restored and langSwitch reset, so the next SwitchLangText again moves to the alternate text.
	/// </summary>
	void DetTransLang()
	{
		//transliteration
		if (langSwitch == true)
		{
			locText.gameObject.SetActive(true);
			locTextYor.gameObject.SetActive(false);
		}

		langSwitch = false;
	}

	public void CheckAnswer()
	{
		// Only "1" scores a match; because button1 always writes "1", its clip is the right answer
		// wherever the shuffle placed it.
		if (checkText.text == "1")
		{
			audioSrc.clip = sndMatch;
			matchScore++;
			ScoreScript.genMatch++;
			matchText.text = matchScore + string.Empty;
		}
		else
		{
			audioSrc.clip = sndMiss;
			missScore++;
			ScoreScript.genMiss++;
			missText.text = missScore + string.Empty;
		}

		// Stop before Play restarts the feedback sound from the start even if a clip is still
		// playing.
		if (audioSrc.isPlaying == true)
		{
			audioSrc.Stop();
		}
		
		audioSrc.Play();		

		// The choice is spent: with it cleared now, the check button stays off until the next
		// answer, even when the feedback sound ends before Reset runs.
		checkText.text = string.Empty;

		// Invoke finds Reset by name through reflection, so renaming that method breaks the
		// delayed reset without a compile error.
		Invoke("Reset", 1.0f);

		// Called after the static totals were incremented, so the shown score includes this
		// answer.
		ScoreScript.instance.ShowScore();		

	}

	void Reset()
	{
		checkText.text = string.Empty;
		// Returns the bar under the question button, where Awake's layout and the question press
		// also put it.
		imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);

		// Ends the current round through GameTrigger4, one second after CheckAnswer.
		GameTrigger4.instance.DestroyTrigger();
	}

	/// <summary>
	/// Selects clip and subtitle from both the choice and GameTrigger4.triggerName; if no branch
	/// matches, for instance with an unknown trigger name, the clip already on audioSrc is
	/// replayed.
	/// </summary>
	public void PlaySound(string text)
	{
		//play sound
		if (text == "0" && GameTrigger4.triggerName == "Trigger1")
		{
			audioSrc.clip = sndQ1;

			// localizationKey is static and shared by both Localize components, so it must be
			// written immediately before the matching UpdateLocale call.
			Localize.localizationKey = "scn14_1";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;

			// The question clears the player animation flag that the answer branches set to true.
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);

		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger1")
		{
			// Each answer branch blanks the subtitle and hides the language button, because
			// SwitchLangText only acts while a question clip is loaded.
			audioSrc.clip = snd1;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger1")
		{
			audioSrc.clip = snd2;	
			locText.text = string.Empty;	
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger1")
		{
			audioSrc.clip = snd3;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}			
		else if (text == "0" && GameTrigger4.triggerName == "Trigger2")
		{
			audioSrc.clip = sndQ2;			
			
			Localize.localizationKey = "scn14_4";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger2")
		{
			audioSrc.clip = snd4;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger2")
		{
			audioSrc.clip = snd5;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger2")
		{
			audioSrc.clip = snd6;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}	
		else if (text == "0" && GameTrigger4.triggerName == "Trigger3")
		{
			audioSrc.clip = sndQ3;
			
			Localize.localizationKey = "scn14_7";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger3")
		{
			audioSrc.clip = snd7;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger3")
		{
			audioSrc.clip = snd8;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger3")
		{
			audioSrc.clip = snd9;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}			
		else if (text == "0" && GameTrigger4.triggerName == "Trigger4")
		{
			audioSrc.clip = sndQ4;
			
			Localize.localizationKey = "scn14_10";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger4")
		{
			audioSrc.clip = snd10;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger4")
		{
			audioSrc.clip = snd11;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger4")
		{
			audioSrc.clip = snd12;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}	
		else if (text == "0" && GameTrigger4.triggerName == "Trigger5")
		{
			audioSrc.clip = sndQ5;			
			
			Localize.localizationKey = "scn14_13";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger5")
		{
			audioSrc.clip = snd13;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger5")
		{
			audioSrc.clip = snd14;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger5")
		{
			audioSrc.clip = snd15;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);			
		}	
		else if (text == "0" && GameTrigger4.triggerName == "Trigger6")
		{
			audioSrc.clip = sndQ6;			
			
			Localize.localizationKey = "scn14_16";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger6")
		{
			audioSrc.clip = snd16;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger6")
		{
			audioSrc.clip = snd17;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger6")
		{
			audioSrc.clip = snd18;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);			
		}	
		else if (text == "0" && GameTrigger4.triggerName == "Trigger7")
		{
			audioSrc.clip = sndQ7;			
			
			Localize.localizationKey = "scn14_19";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger7")
		{
			audioSrc.clip = snd19;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger7")
		{
			audioSrc.clip = snd20;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger7")
		{
			audioSrc.clip = snd21;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);			
		}			
		else if (text == "0" && GameTrigger4.triggerName == "Trigger8")
		{
			audioSrc.clip = sndQ8;
			
			Localize.localizationKey = "scn14_22";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			// Trigger8 drives "isProstrating" instead of "isGreeting", so the greeting flag keeps
			// whatever value it had when this trigger started.
			Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger8")
		{
			audioSrc.clip = snd22;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger8")
		{
			audioSrc.clip = snd23;			
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", true);
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger8")
		{
			audioSrc.clip = snd24;			
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", true);
		}	
		else if (text == "0" && GameTrigger4.triggerName == "Trigger9")
		{
			audioSrc.clip = sndQ9;			
			
			Localize.localizationKey = "scn14_25";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger9")
		{
			audioSrc.clip = snd25;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger9")
		{
			audioSrc.clip = snd26;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger9")
		{
			audioSrc.clip = snd27;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "0" && GameTrigger4.triggerName == "Trigger10")
		{
			audioSrc.clip = sndQ10;			
			
			Localize.localizationKey = "scn14_28";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive(true);
			langSwitch = false;
			
			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
			
		}
		else if (text == "1" && GameTrigger4.triggerName == "Trigger10")
		{
			audioSrc.clip = snd28;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "2" && GameTrigger4.triggerName == "Trigger10")
		{
			audioSrc.clip = snd29;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}
		else if (text == "3" && GameTrigger4.triggerName == "Trigger10")
		{
			audioSrc.clip = snd30;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);

			Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
			
		}	
		
		
		// Sprites are updated before playback so the highlighted button matches the clip about to
		// start.
		DefineButtonState(text);
		
		// Stop first so pressing the same button again restarts its clip from the start.
		if (audioSrc.isPlaying == true)
		{
			audioSrc.Stop();
		}
		
		audioSrc.Play();		
	}

	/// <summary>
	/// Highlights the chosen answer with musOn and dims the other two; "0" dims all three, and any
	/// other value leaves the sprites as they were.
	/// </summary>
	void DefineButtonState(string txt)
	{
		switch (txt)
		{
		case "0":
			button1.image.sprite = musOff;
			button2.image.sprite = musOff;
			button3.image.sprite = musOff;
			break;
		case "1":
			button1.image.sprite = musOn;
			button2.image.sprite = musOff;
			button3.image.sprite = musOff;
			break;
		case "2":
			button1.image.sprite = musOff;
			button2.image.sprite = musOn;
			button3.image.sprite = musOff;
			break;
		case "3":
			button1.image.sprite = musOff;
			button2.image.sprite = musOff;
			button3.image.sprite = musOn;
			break;
		}
	}
	
	void Update ()
	{
		// The check button needs an answer choice ("1" to "3") and silence; while an answer clip
		// plays it stays disabled, so the player hears each chosen clip to its end before
		// checking.
		if (checkText.text != string.Empty && checkText.text != "0" && audioSrc.isPlaying == false)
		{
			checkButton.interactable = true;
		}
		else
		{
			checkButton.interactable = false;
		}
		
		if (audioSrc.isPlaying == true)
		{
			// Fraction of the clip already played, from 0 to 1: at 1.5 s into a 3 s clip,
			// fillAmount becomes 0.5.
			currValue = audioSrc.time / audioSrc.clip.length * 1f; //(shows the audio's progress)
			imgBar.fillAmount = currValue;//(shows the audio's progress)
		}
		else
		{
			// With nothing playing the bar is empty, including between the end of a clip and the
			// next press.
			imgBar.fillAmount = 0f;//(shows the audio's progress)
		}
	}

	/// <summary>
	/// Alternates the subtitle between the main key on locText and its "b" variant on locTextYor.
	/// The swap happens only while the current trigger's question clip is on audioSrc; after an
	/// answer clip, nothing is shown but langSwitch still flips.
	/// </summary>
	public void SwitchLangText()
	{
		//scn14_1b			
		if (langSwitch == false && audioSrc.clip == sndQ1 && GameTrigger4.triggerName == "Trigger1")
		{
			// The "b" key is loaded through locScriptYor, so the text lands on the alternate line,
			// which is then the only one shown.
			Localize.localizationKey = "scn14_1b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ1 && GameTrigger4.triggerName == "Trigger1")
		{
			// Reapplies the main key before showing locText, since localizationKey may have been
			// overwritten by the "b" key.
			Localize.localizationKey = "scn14_1";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_4b
		if (langSwitch == false && audioSrc.clip == sndQ2 && GameTrigger4.triggerName == "Trigger2")
		{
			Localize.localizationKey = "scn14_4b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ2 && GameTrigger4.triggerName == "Trigger2")
		{
			Localize.localizationKey = "scn14_4";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_7b
		if (langSwitch == false && audioSrc.clip == sndQ3 && GameTrigger4.triggerName == "Trigger3")
		{
			Localize.localizationKey = "scn14_7b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ3 && GameTrigger4.triggerName == "Trigger3")
		{
			Localize.localizationKey = "scn14_7";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_10b
		if (langSwitch == false && audioSrc.clip == sndQ4 && GameTrigger4.triggerName == "Trigger4")
		{
			Localize.localizationKey = "scn14_10b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ4 && GameTrigger4.triggerName == "Trigger4")
		{
			Localize.localizationKey = "scn14_10";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_13b
		if (langSwitch == false && audioSrc.clip == sndQ5 && GameTrigger4.triggerName == "Trigger5")
		{
			Localize.localizationKey = "scn14_13b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ5 && GameTrigger4.triggerName == "Trigger5")
		{
			Localize.localizationKey = "scn14_13";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_16b
		if (langSwitch == false && audioSrc.clip == sndQ6 && GameTrigger4.triggerName == "Trigger6")
		{
			Localize.localizationKey = "scn14_16b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ6 && GameTrigger4.triggerName == "Trigger6")
		{
			Localize.localizationKey = "scn14_16";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_19b
		if (langSwitch == false && audioSrc.clip == sndQ7 && GameTrigger4.triggerName == "Trigger7")
		{
			Localize.localizationKey = "scn14_19b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ7 && GameTrigger4.triggerName == "Trigger7")
		{
			Localize.localizationKey = "scn14_19";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_22b
		if (langSwitch == false && audioSrc.clip == sndQ8 && GameTrigger4.triggerName == "Trigger8")
		{
			Localize.localizationKey = "scn14_22b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ8 && GameTrigger4.triggerName == "Trigger8")
		{
			Localize.localizationKey = "scn14_22";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		//scn14_25b
		if (langSwitch == false && audioSrc.clip == sndQ9 && GameTrigger4.triggerName == "Trigger9")
		{
			Localize.localizationKey = "scn14_25b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ9 && GameTrigger4.triggerName == "Trigger9")
		{
			Localize.localizationKey = "scn14_25";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}
		
		//scn14_28b
		if (langSwitch == false && audioSrc.clip == sndQ10 && GameTrigger4.triggerName == "Trigger10")
		{
			Localize.localizationKey = "scn14_28b";
			locScriptYor.UpdateLocale ();
			locText.gameObject.SetActive (false);
			locTextYor.gameObject.SetActive(true);
		}
		else if (langSwitch == true && audioSrc.clip == sndQ10 && GameTrigger4.triggerName == "Trigger10")
		{
			Localize.localizationKey = "scn14_28";
			locScript.UpdateLocale ();
			locText.gameObject.SetActive (true);
			locTextYor.gameObject.SetActive(false);
		}

		// Flipped on every call, including when no pair matched, so the next call goes the other
		// way.
		langSwitch = !langSwitch;
	}

}
