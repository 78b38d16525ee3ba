using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class GameButtonScript2 : MonoBehaviour 
{

	public Button checkButton;
	public Button button0;
	public Button button1;
	public Button button2;
	public Button button3;

	public Text checkText;
	public Text matchText;
	public Text missText;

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

	AudioClip sndQ1;
	AudioClip sndQ2;
	AudioClip sndQ3;
	AudioClip sndQ4;

	AudioClip sndMiss;
	AudioClip sndMatch;

	AudioSource audioSrc;
	int matchScore;
	int missScore;

	int i;

	// new array
	static ArrayList origPosArrayList = new ArrayList();
	static ArrayList newPosArrayList = new ArrayList();

	public static Vector3 origPosTile1;
	public static Vector3 origPosTile2;
	public static Vector3 origPosTile3;

	public GameObject MainCam;
	public Image imgBar; // image object to display timer
	float currValue; //currenttime point

	// script instance
	public static GameButtonScript2 bsInstance;

	public Sprite musOn, musOff; // sprites for the playing and idle button states

	public Text locText;
	public Text locTextYor;
	Localize locScript;
	Localize locScriptYor;
	bool langSwitch;
	public Button btnLang;

	void Awake () 
	{
		bsInstance = this;

		// changes the colour of the bar to green
		imgBar.color = new Color (0.0f, 255.0f, 0.0f);

		checkButton.interactable = false; // deactivates the 'Check Button'

		// All question, answer and feedback clips share this one source, so starting any clip cuts
		// off the one before it.
		audioSrc = button0.GetComponent<AudioSource> ();

		locScript = locText.gameObject.GetComponent<Localize> ();
		locText.text = string.Empty;

		locScriptYor = locTextYor.gameObject.GetComponent<Localize> ();
		locTextYor.text = string.Empty;

		// The alternate-language text and its toggle stay hidden until a question clip has been
		// played.
		locTextYor.gameObject.SetActive (false);
		btnLang.gameObject.SetActive (false);

		// Match/Missed Score
		ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
		ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;

		snd1 = Resources.Load("Audio/scn12_ade_1") as AudioClip;
		snd2 = Resources.Load("Audio/scn15_ade_1") as AudioClip;
		snd3 = Resources.Load ("Audio/scn14_ade_1") as AudioClip;
		snd4 = Resources.Load ("Audio/scn12_ade_2") as AudioClip;
		snd5 = Resources.Load ("Audio/scn12_ade_3") as AudioClip;
		snd6 = Resources.Load ("Audio/scn15_ade_2") as AudioClip;
		snd7 = Resources.Load ("Audio/scn12_ade_3") as AudioClip;
		snd8 = Resources.Load ("Audio/scn14_ade_8") as AudioClip;
		snd9 = Resources.Load ("Audio/scn14_ade_5") as AudioClip;
		snd10 = Resources.Load ("Audio/scn12_ade_4") as AudioClip;
		snd11 = Resources.Load ("Audio/scn13_ade_2") as AudioClip;
		snd12 = Resources.Load ("Audio/scn15_ade_3") as AudioClip;

		sndQ1 = Resources.Load("Audio/scn12_nar_1") as AudioClip;
		sndQ2 = Resources.Load("Audio/scn12_nar_2") as AudioClip;
		sndQ3 = Resources.Load("Audio/scn12_nar_3") as AudioClip;
		sndQ4 = Resources.Load("Audio/scn12_nar_4") as AudioClip;

		sndMiss = Resources.Load("Audio/MissSound") as AudioClip;
		sndMatch = Resources.Load("Audio/MatchSound") as AudioClip;

		// The position lists are static and outlive the scene instance, so on a reload
		// newPosArrayList still holds the previous three entries and must be emptied before
		// reshuffling.
		if (newPosArrayList.Count > 1)
		{
			ResetArray ();
		}
		else
		{
			RandomiseOptions ();
		}

		// camera panning
		if (UserDataGameControl.userDataInstance.playerMatchScore + UserDataGameControl.userDataInstance.playerMissScore == 3 ||
			TextScript.instance.textStat.text == "TriggerGR1") 
		{
			MainCam.GetComponent<AudioSource> ().Play ();
		}
	}

	public void RandomiseOptions()
	{
		i = 0;

		origPosTile1 = button1.transform.position;
		origPosTile2 = button2.transform.position;
		origPosTile3 = button3.transform.position;

		origPosArrayList.Add (origPosTile1);
		origPosArrayList.Add (origPosTile2);
		origPosArrayList.Add (origPosTile3);

		// The loop runs from -2 to the shrinking Count, so it takes exactly three passes (j=-2,c3;
		// j=-1,c2; j=0,c1) and drains origPosArrayList to zero. Widening it past three tiles needs
		// a new bound, not just more Add calls.
		for (int j = -2; j < origPosArrayList.Count; j++) 
		{
			// Random.Range with int arguments excludes the upper bound, so the index always falls
			// within the current pool.
			newPosArrayList.Add (origPosArrayList [UnityEngine.Random.Range (0, origPosArrayList.Count)]);

			// Removing the picked position from the pool is what makes the result a permutation;
			// without it a tile position could be chosen twice and two tiles would overlap.
			if (origPosArrayList.Contains (newPosArrayList [i]))
			{
				origPosArrayList.Remove (newPosArrayList [i]);
			}

			i++;
		}

		// The shuffled positions are written back into the static fields so other scripts can read
		// the current tile layout through them.
		origPosTile1 = (Vector3)newPosArrayList [0];
		origPosTile2 = (Vector3)newPosArrayList [1];
		origPosTile3 = (Vector3)newPosArrayList [2];

		button1.transform.position = origPosTile1;
		button2.transform.position = origPosTile2;
		button3.transform.position = origPosTile3;

		print ("newPosArrayList: " + newPosArrayList.Count);
		print ("origPosArrayList: " + origPosArrayList.Count);
	}

	public void ResetArray()
	{
		// Assumes newPosArrayList holds exactly three entries; fewer would make RemoveAt throw,
		// and more would leave stale positions at indices 0 to 2 that RandomiseOptions then reads.
		for (int i = 2; i >= 0; i--) 
		{
			newPosArrayList.RemoveAt (i);
		}
		
		RandomiseOptions ();

		print ("newPosArrayList2: " + newPosArrayList.Count);
		print ("origPosArrayList2: " + origPosArrayList.Count);
	}

	// button pressed
	public void ButtonPressed()
	{
		// checks which button was pressed
		switch (EventSystem.current.currentSelectedGameObject.name) 
		{
		// if 'ButtonQue' was pressed, set the 'checkText' to equal '0'
		case "ButtonQue":
			checkText.text = "0"; // sets the 'checkText' variable into '0'
			// The progress bar is moved under whichever clip is playing, keeping its vertical
			// position and taking the x of the pressed tile.
			imgBar.transform.position = new Vector2 (button0.transform.position.x, imgBar.transform.position.y); // sets the position of the bar back to its original 'frame position'
			DetTransLang ();
			break;

		case "Button1":
			checkText.text = "1";
			imgBar.transform.position = new Vector2 (button1.transform.position.x, imgBar.transform.position.y); 
			locTextYor.gameObject.SetActive(false);
			break;

		case "Button2":
			checkText.text = "2";
			imgBar.transform.position = new Vector2 (button2.transform.position.x, imgBar.transform.position.y);
			locTextYor.gameObject.SetActive(false);
			break;

		case "Button3":
			checkText.text = "3";
			imgBar.transform.position = new Vector2 (button3.transform.position.x, imgBar.transform.position.y); 
			locTextYor.gameObject.SetActive(false);
			break;
		}

		// checkText keeps its previous value if the selected object's name matches no case, so
		// PlaySound then replays whatever was last chosen.
		PlaySound (checkText.text);

	}

	// restores the default language text
	void DetTransLang()
	{
		if(langSwitch) // if the 'langSwitch' is true, set the 'locText' display to its active state on screen and 'locTextYor' to inactive
		{
			locText.gameObject.SetActive (true); // set the 'locText' to its active state on screen
			locTextYor.gameObject.SetActive(false); // set the 'locTextYor' to its inactive state so that it is not visible
		}

		langSwitch = false; // reset the 'langSwitch' variable to its original state before exiting this function ...
	}

	// if else condition for checking button
	public void CheckAnswer()
	{
		// Only the tile named Button1 counts as correct; the layout shuffle moves the tiles on
		// screen but never changes which button holds the right answer.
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

		if (audioSrc.isPlaying) 
		{
			audioSrc.Stop ();
		}

		audioSrc.Play ();

		// The choice is spent: with it cleared now, the check button stays off until the next
		// answer, even when the feedback sound ends before Reset runs.
		checkText.text = string.Empty;

		// invoke function
		Invoke("Reset", 1f);

		ScoreScript.instance.ShowScore();

		print("Gen Match: " + ScoreScript.genMatch + ". | Gen Miss: " + ScoreScript.genMiss);
	}

	void Reset()
	{
		// resets the checking text back to empty once the delay has passed
		checkText.text = string.Empty;

		imgBar.transform.position = new Vector2 (button0.transform.position.x, imgBar.transform.position.y);

		GameTrigger2.instance.DestroyTrigger();
	}

	// function which holds if else loops that checks which text is its value equaling, and on that condition, plays its corresponding sound
	public void PlaySound(string text)
	{
		// plays the 'sndQ1' if 'ButtonQue' has been clicked upon -- if 'text' is equal to '0' and the 'triggerName' is equal to 'Trigger1' - play the 'sndQ1' sound
		if (text == "0" && GameTrigger2.triggerName == "Trigger1") 
		{
			audioSrc.clip = sndQ1;
			Localize.localizationKey = "scn12_1";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive (true);
			langSwitch = false;
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", false);
		} 
		// plays the 'snd1' if the 'Button1' is clicked -- if 'text' is equal to '1' and the 'triggerName' name is 'Trigger1' -- play the 'snd1' sound ...
		else if (text == "1" && GameTrigger2.triggerName == "Trigger1") 
		{
			audioSrc.clip = snd1;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
		} 
		// plays the 'snd2' ...
		else if (text == "2" && GameTrigger2.triggerName == "Trigger1") 
		{
			audioSrc.clip = snd2;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
		} 
		// plays the 'snd3' ...
		else if (text == "3" && GameTrigger2.triggerName == "Trigger1") 
		{
			audioSrc.clip = snd3;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
		} 

		// --- ROUND TWO ---

		// plays the 'sndQ2' ...
		else if (text == "0" && GameTrigger2.triggerName == "Trigger2") 
		{
			audioSrc.clip = sndQ2;
			Localize.localizationKey = "scn12_4";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive (true);
			langSwitch = false;
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", false);
		} 
		// plays the 'snd4' ...
		else if (text == "1" && GameTrigger2.triggerName == "Trigger2") 
		{
			audioSrc.clip = snd4;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
		} 
		// plays the 'snd5' ...
		else if (text == "2" && GameTrigger2.triggerName == "Trigger2") 
		{
			audioSrc.clip = snd5;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
		} 
		// plays the 'snd6' ...
		else if (text == "3" && GameTrigger2.triggerName == "Trigger2") 
		{
			audioSrc.clip = snd6;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator> ().SetBool ("isGreeting", true);
		} 

		// --- ROUND THREE ---

		// plays the 'sndQ3' ...
		else if (text == "0" && GameTrigger2.triggerName == "Trigger3") 
		{
			audioSrc.clip = sndQ3;
			Localize.localizationKey = "scn12_7";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive (true);	
			langSwitch = false;
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", false);
		} 
		// plays the 'snd7' ... 
		else if (text == "1" && GameTrigger2.triggerName == "Trigger3") 
		{
			audioSrc.clip = snd7;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", true);
		} 
		// plays the 'snd8' ...
		else if (text == "2" && GameTrigger2.triggerName == "Trigger3") 
		{
			audioSrc.clip = snd8;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", true);
		} 
		// plays the 'snd9' ... 
		else if (text == "3" && GameTrigger2.triggerName == "Trigger3") 
		{
			audioSrc.clip = snd9;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", true);
		}

		// --- ROUND FOUR ---

		// plays the 'sndQ4' ...
		else if (text == "0" && GameTrigger2.triggerName == "Trigger4") 
		{
			audioSrc.clip = sndQ4;
			Localize.localizationKey = "scn12_10";
			locScript.UpdateLocale ();
			btnLang.gameObject.SetActive(true);
			locText.gameObject.SetActive (true);
			langSwitch = false;
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", false);
		} 
		// plays the 'snd10' ... 
		else if (text == "1" && GameTrigger2.triggerName == "Trigger4") 
		{
			audioSrc.clip = snd10;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", true);
		} 
		// plays the 'snd11' ...
		else if (text == "2" && GameTrigger2.triggerName == "Trigger4") 
		{
			audioSrc.clip = snd11;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", true);
		} 
		// plays the 'snd12' ...
		else if (text == "3" && GameTrigger2.triggerName == "Trigger4") 
		{
			audioSrc.clip = snd12;
			locText.text = string.Empty;
			btnLang.gameObject.SetActive(false);
			Player.gameInstance.GetComponent<Animator>().SetBool ("isGreeting", true);
		}

		// Sprite state is set before playback so the playing tile shows musOn for the whole clip.
		DefineButtonState (text);

		// Stopping first restarts the newly assigned clip from the beginning instead of leaving
		// the old one mid-play.
		if (audioSrc.isPlaying) 
		{
			audioSrc.Stop ();
		}

		audioSrc.Play ();
	}

	// defines use of image icon in the 'musOn' and 'musOff' sprite object
	void DefineButtonState(string txt)
	{ 
		// checks which button is currently being pressed and sets the 'musOn' sprite on it and the 'musOff' sprite on the rest ...
		switch (txt) 
		{
		// if 'ButtonQue' is selected, set all buttons to 'musOff' ...
		case "0":
			button1.image.sprite = musOff;
			button2.image.sprite = musOff;
			button3.image.sprite = musOff;
			break;
		
		// 'Button1'
		case "1":
			button1.image.sprite = musOn;
			button2.image.sprite = musOff;
			button3.image.sprite = musOff;
			break;
		
		// 'Button2'
		case "2":
			button1.image.sprite = musOff;
			button2.image.sprite = musOn;
			button3.image.sprite = musOff;
			break;
		
		// 'Button3'
		case "3":
			button1.image.sprite = musOff;
			button2.image.sprite = musOff;
			button3.image.sprite = musOn;
			break;
		}
	}

	// Update function
	void Update () 
	{
		// if checkText does not equal string.Empty, or string 0, and no sound is playing, enable 'checkButton'
		if (checkText.text != string.Empty && checkText.text != "0" && !audioSrc.isPlaying)
			checkButton.interactable = true;
		else 
		{
			checkButton.interactable = false; // else set it to false (disabled)
		}

		if (audioSrc.isPlaying) 
		{
			// will calculate the actual time
			currValue = audioSrc.time / audioSrc.clip.length * 1f;
			// assign that, to the image fillAmount
			imgBar.fillAmount = currValue;
		} 
		else 
		{
			imgBar.fillAmount = 0;
		}
	}

	// for switching the localised text ...
	public void SwitchLangText()
	{
			// Each pair of branches reads langSwitch before it is flipped at the end, so at most
			// one branch of a pair runs per call.
			if(!langSwitch && audioSrc.clip == sndQ1 && GameTrigger2.triggerName == "Trigger1") // if the 'sndQ1' is the current clip in the first trigger, show the alternate language text ...
			{
				Localize.localizationKey = "scn12_1b";
				locScriptYor.UpdateLocale ();
				locText.gameObject.SetActive(false);
				locTextYor.gameObject.SetActive(true);
			}

			else if (langSwitch && audioSrc.clip == sndQ1 && GameTrigger2.triggerName == "Trigger1") // if the alternate text is shown for 'sndQ1', switch back to the default text ...
			{
				Localize.localizationKey = "scn12_1";
				locScript.UpdateLocale ();
				locText.gameObject.SetActive(true);
				locTextYor.gameObject.SetActive(false);
			}
				
			if (!langSwitch && audioSrc.clip == sndQ2 && GameTrigger2.triggerName == "Trigger2") // if the 'sndQ2' is the current clip in the second trigger ...
			{
				Localize.localizationKey = "scn12_4b";
				locScriptYor.UpdateLocale ();
				locText.gameObject.SetActive(false);
				locTextYor.gameObject.SetActive(true);
			}

			else if (langSwitch && audioSrc.clip == sndQ2 && GameTrigger2.triggerName == "Trigger2") // if the alternate text is shown for 'sndQ2' ...
			{
				Localize.localizationKey = "scn12_4";
				locScript.UpdateLocale ();
				locText.gameObject.SetActive(true);
				locTextYor.gameObject.SetActive(false);
			}	

			if (!langSwitch && audioSrc.clip == sndQ3 && GameTrigger2.triggerName == "Trigger3") // if the 'sndQ3' is the current clip ...
			{
				Localize.localizationKey = "scn12_7b";
				locScriptYor.UpdateLocale ();
				locText.gameObject.SetActive(false);
				locTextYor.gameObject.SetActive(true);
			}

			else if (langSwitch && audioSrc.clip == sndQ3 && GameTrigger2.triggerName == "Trigger3") // if the alternate text is shown for 'sndQ3' ...
			{
				Localize.localizationKey = "scn12_7";
				locScript.UpdateLocale ();
				locText.gameObject.SetActive(true);
				locTextYor.gameObject.SetActive(false);
			}	

			if (!langSwitch && audioSrc.clip == sndQ4 && GameTrigger2.triggerName == "Trigger4") // if the 'sndQ4' is the current clip ...
			{
				Localize.localizationKey = "scn12_10b";
				locScriptYor.UpdateLocale ();
				locText.gameObject.SetActive(false);
				locTextYor.gameObject.SetActive(true);
			}

			else if (langSwitch  && audioSrc.clip == sndQ4 && GameTrigger2.triggerName == "Trigger4") // if the alternate text is shown for 'sndQ4' ...
			{
				Localize.localizationKey = "scn12_10";
				locScript.UpdateLocale ();
				locText.gameObject.SetActive(true);
				locTextYor.gameObject.SetActive(false);
			}	
			
		// The flag flips on every call, even when no branch matched, so it records which language
		// was requested last.
		langSwitch = !langSwitch; // set the 'langSwitch' variable to the opposite state it was before reaching this 'SwitchLangText()' function ...
	}
}
