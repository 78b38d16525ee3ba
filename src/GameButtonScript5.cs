/*
 * Runs a listening quiz panel with three prompts, chosen by GameTrigger5.triggerName; each prompt
 * plays a question clip with a caption, and the player taps one of three answer buttons to hear
 * its clip before confirming with the check button. Awake loads the clips, copies the saved match
 * and miss totals into ScoreScript, and shuffles the answer buttons' screen positions using two
 * static lists that persist between panel openings. ButtonPressed stores the choice in checkText
 * and passes it to PlaySound, while Update keeps the check button locked until an answer is chosen
 * and its clip has ended. CheckAnswer scores the choice, and Reset runs one second later to
 * destroy the current GameTrigger5 trigger. SwitchLangText swaps the question caption between two
 * localized text objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameButtonScript5 : MonoBehaviour {

    /// <summary>
    /// Only Update enables this, and only while checkText holds an answer choice other than "0" and
    /// no clip is playing.
    /// </summary>
    public Button checkButton;
    /// <summary>
    /// The question button: its AudioSource plays every clip, and imgBar returns under its x
    /// position after a reset; RandomiseOptions never moves it.
    /// </summary>
    public Button button0;
    /// <summary>
    /// CheckAnswer scores this button's choice as the match, wherever the shuffle has placed it.
    /// </summary>
    public Button button1;
    public Button button2;
    public Button button3;
    /// <summary>
    /// Holds the pending choice as "0" to "3", or is empty when nothing is pending; Update,
    /// CheckAnswer and PlaySound all read it as the panel's state.
    /// </summary>
    public Text checkText;
    /// <summary>
    /// Shows this panel's matchScore, not the ScoreScript running total.
    /// </summary>
    public Text matchText;
    public Text missText;


    //Sounds
    AudioClip snd1, snd2,snd3, snd4, snd5, snd6, snd7, snd8, snd9, sndQ1, sndQ2, sndQ3, sndMiss, sndMatch;
    /// <summary>
    /// Question, answer and feedback clips all share this one source, so starting any clip cuts off
    /// the one before it.
    /// </summary>
    AudioSource audioSrc;

    /// <summary>
    /// These count for this panel only; ScoreScript.genMatch and genMiss carry the running totals.
    /// </summary>
    int matchScore, missScore;

    /// <summary>
    /// Write index into newPosArrayList during RandomiseOptions; it starts at 0 there, so
    /// newPosArrayList[i] is the entry just added only when that list starts empty.
    /// </summary>
    int i;

    //Array for performing random buttons
    private static ArrayList origPosArrayList = new ArrayList(), newPosArrayList = new ArrayList();

    //Button positions.
    public static Vector3 origPosTile1;
    public static Vector3 origPosTile2;
    public static Vector3 origPosTile3;

    public GameObject MainCam;

    //Score Bar
    public Image imgBar;
    /// <summary>
    /// Playback fraction from 0 to 1 that feeds the bar's fill.
    /// </summary>
    private float currValue;

    //Instance pf the class
    public static GameButtonScript5 bsInstance;

    //Buttons assets
    public Sprite musOn;
    public Sprite musOff;

    //Language conversion
    public Text locText;
    public Text locTextYor;
    Localize locScript;
    Localize locScriptYor;
    /// <summary>
    /// False while locText shows the caption and true while locTextYor does; SwitchLangText flips
    /// it, and PlaySound and DetTransLang set it back to false.
    /// </summary>
    bool langSwitch = false;
    /// <summary>
    /// Visible only after a question prompt plays; answer clips hide it again.
    /// </summary>
    public Button btnLang;

    private void Awake()
    {
        // A later instance that runs Awake replaces this static handle.
        bsInstance = this;

        imgBar.color = new Color(0, 255, 0);//Green

        //Ensure that the submit button is disabled initially
        checkButton.interactable = false;

        //Get the audiosource component from the first button
        audioSrc = button0.GetComponent<AudioSource>();
        // Both captions start blank, and the alternate caption and the language button stay hidden
        // until a question plays.
        locScript = locText.gameObject.GetComponent<Localize>();
        locText.text = string.Empty;

        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        locTextYor.text = string.Empty;
        locTextYor.gameObject.SetActive(false);

        btnLang.gameObject.SetActive(false);

        //Just ensure that we have the same the name in code and here.
        ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
        ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;

        //SOUNDS LIBRARY
        snd1 = (AudioClip)Resources.Load("Audio/scn15_ade_1");
        snd2 = (AudioClip)Resources.Load("Audio/scn13_ade_1");
        snd3 = (AudioClip)Resources.Load("Audio/scn14_ade_1");
        snd4 = (AudioClip)Resources.Load("Audio/scn15_ade_2");
        snd5 = (AudioClip)Resources.Load("Audio/scn14_ade_7");
        snd6 = (AudioClip)Resources.Load("Audio/scn12_ade_3");
        snd7 = (AudioClip)Resources.Load("Audio/scn15_ade_3");
        snd8 = (AudioClip)Resources.Load("Audio/scn11_ade_2");
        snd9 = (AudioClip)Resources.Load("Audio/scn14_ade_3");


        // para la pregunta
        sndQ1 = (AudioClip)Resources.Load("Audio/scn15_nar_1");
        sndQ2 = (AudioClip)Resources.Load("Audio/scn15_nar_2");
        sndQ3 = (AudioClip)Resources.Load("Audio/scn15_nar_3");


        //Audio for Success and failure
        sndMiss = (AudioClip)Resources.Load("Audio/MissSound");
        sndMatch = (AudioClip)Resources.Load("Audio/MatchSound");

        //Activate Buttons position randomizer upon opening of this panel

        //Check if it already has items in it.
        if (newPosArrayList.Count > 1)
        {
            //It has items inside
            //clear all items.
            ResetArray();
        }
        else
        {
            //It has no items
            RandomiseOptions();
        }

        // The camera's AudioSource starts only when the saved match and miss counts add up to 23,
        // or when TextScript's status text reads "TriggerGR4".
        if (UserDataGameControl.userDataInstance.playerMatchScore + UserDataGameControl.userDataInstance.playerMissScore == 23 || TextScript.instance.textStat.text == "TriggerGR4")
        {
            MainCam.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Shuffles buttons 1 to 3 among their current positions, which requires origPosArrayList to
    /// start empty and newPosArrayList to be emptied first; Awake calls ResetArray for that when a
    /// previous shuffle left entries.
    /// </summary>
    public void RandomiseOptions()
    {
        i = 0;//Reset

        // Get positions of the buttons first
        origPosTile1 = button1.transform.position;
        origPosTile2 = button2.transform.position;
        origPosTile3 = button3.transform.position;


        //Dump the positions in our position list - orig
        origPosArrayList.Add(origPosTile1);
        origPosArrayList.Add(origPosTile2);
        origPosArrayList.Add(origPosTile3);

        //Loop the array positions are eliminated by one at every element
        //by using negative numbers for loop we are able to choose from the initial array.
        for (int a = -2; a < origPosArrayList.Count; a++)
        {
            //For every loop, We add a random number of the origPosArrayList, the next loop skips the first random number.
            newPosArrayList.Add(origPosArrayList[Random.Range(0, origPosArrayList.Count)]);

            //Check if this position already exist in the origPosArray.
            if (origPosArrayList.Contains(newPosArrayList[i]))
            {
                //It exists.. So remove the position.
                origPosArrayList.Remove(newPosArrayList[i]);
            }
            // The loop runs three times because its bound shrinks: with 3 positions, a=-2 picks
            // one of 3 and leaves 2, a=-1 picks one of 2 and leaves 1, a=0 takes the last and
            // leaves 0, and then 1<0 ends it, leaving a permutation in newPosArrayList.
            i++;
        }

        //Store the new positons inside the original array positions
        origPosTile1 = (Vector3)newPosArrayList[0];
        origPosTile2 = (Vector3)newPosArrayList[1];
        origPosTile3 = (Vector3)newPosArrayList[2];

        //Now assigned the new positions
        button1.transform.position = origPosTile1;
        // Button1 takes the first drawn position, button2 the second and button3 the third; for
        // example, a draw of button3's, button1's and button2's old spots moves button1 to where
        // button3 was.
        button2.transform.position = origPosTile2;
        button3.transform.position = origPosTile3;

        // After a normal shuffle these log 3 and 0.
        print("newPosArrayList: " + newPosArrayList.Count);
        print("origPosArrayList: " + origPosArrayList.Count);

    }

    /// <summary>
    /// Removes the three entries of the previous shuffle and reshuffles; removal runs from index 2
    /// down, because after removing index 0 first, RemoveAt(2) would fall outside a two-item list.
    /// </summary>
    public void ResetArray()
    {

        //Remove everything from the newPosition. (From End to start)

        for (int a = 2; a >= 0; a--)
        {
            newPosArrayList.RemoveAt(a);
        }

        RandomiseOptions();

        print("newPosArrayList2: " + newPosArrayList.Count);
        print("origPosArrayList2: " + origPosArrayList.Count);
    }

    /// <summary>
    /// Identifies the tapped control by the name of the EventSystem's selected GameObject, so the
    /// scene names must match these strings; each case stores the choice and slides imgBar under
    /// that button, keeping its y. Any other name leaves checkText unchanged, so the previous
    /// choice's clip plays again.
    /// </summary>
    public void ButtonPressed()
    {
        switch (EventSystem.current.currentSelectedGameObject.name)
        {
            case "ButtonQue":
                checkText.text = "0";
                imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
                // Going back to the question restores the main caption if the alternate one was
                // showing.
                DetTransLang();
                break;

            case "Button1":
                checkText.text = "1";
                imgBar.transform.position = new Vector2(button1.transform.position.x, imgBar.transform.position.y);
                // Answer clips have no caption, so the alternate question text is hidden.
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


        // PlaySound also sets the button sprites from this value, so it runs after checkText is
        // set.
        PlaySound(checkText.text);


    }


    /// <summary>
    /// Returns the caption toggle to its starting side, so the next SwitchLangText call shows
    /// locTextYor.
    /// </summary>
    private void DetTransLang()
    {
        if(langSwitch)
        {
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        langSwitch = false;
    }

    /// <summary>
    /// Only "1" counts as a match; "2" and "3" count as misses. Both counters go up by one, so, for
    /// example, a second correct answer shows "2" in matchText, while genMatch becomes the saved
    /// total plus 2.
    /// </summary>
    public void CheckAnswer()
    {
        // Check if it matches the matched Score
        if (checkText.text == "1")
        {
            //Add a correct sound here :
            audioSrc.clip = sndMatch;

            //Since it match. add one to the counter.
            matchScore += 1;

            //add one to the main counter as well.
            ScoreScript.genMatch += 1;


            //Update the UI score
            matchText.text = matchScore + "";
        }
        else
        {
            //Add a Wrong sound here
            audioSrc.clip = sndMiss;

            //Since its a miss, add to it as well.
            missScore += 1;

            //add one to the main counter as well.
            ScoreScript.genMiss += 1;


            //Update the UI score
            missText.text = missScore + "";
        }


        //Play it - Play, if it stops.
        if (audioSrc.isPlaying)
        {
            // Stopping first lets the feedback clip replace any option clip that is still
            // sounding.
            audioSrc.Stop();
        }
        audioSrc.Play();

        // The choice is spent: with it cleared now, the check button stays off until the next
        // answer, even when the feedback sound ends before Reset runs.
        checkText.text = string.Empty;

        //Reset back at 1 sec
        Invoke("Reset", 1);


        // ShowScore runs after the ScoreScript counters change, so it sees this answer.
        ScoreScript.instance.ShowScore();

    }

    /// <summary>
    /// Invoke finds this method by name one second after CheckAnswer, so renaming it silently drops
    /// the call.
    /// </summary>
    private void Reset()
    {
        checkText.text = string.Empty;

        imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);

        GameTrigger5.instance.DestroyTrigger();
    }

    /// <summary>
    /// Picks a clip by choice ("0" to "3") and triggerName ("Trigger1" to "Trigger3"): "0" plays
    /// that trigger's question with its caption and clears isGreeting, while "1" to "3" play an
    /// answer clip, clear the caption, hide the language button and set isGreeting. If nothing
    /// matches, the current clip is replayed.
    /// </summary>
    public void PlaySound(string text)
    {
        if (text == "0" && GameTrigger5.triggerName == "Trigger1")
        {
            audioSrc.clip = sndQ1;

            // localization
            Localize.localizationKey = "scn15_1";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            // A new question always starts with the main caption showing.
            langSwitch = false;

            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger5.triggerName == "Trigger1")
        {
            audioSrc.clip = snd1;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "2" && GameTrigger5.triggerName == "Trigger1")
        {
            audioSrc.clip = snd2;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "3" && GameTrigger5.triggerName == "Trigger1")
        {
            audioSrc.clip = snd3;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "0" && GameTrigger5.triggerName == "Trigger2")
        {
            audioSrc.clip = sndQ2;

            // localization
            Localize.localizationKey = "scn15_4";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;

            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger5.triggerName == "Trigger2")
        {
            audioSrc.clip = snd4;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "2" && GameTrigger5.triggerName == "Trigger2")
        {
            audioSrc.clip = snd5;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "3" && GameTrigger5.triggerName == "Trigger2")
        {
            audioSrc.clip = snd6;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "0" && GameTrigger5.triggerName == "Trigger3")
        {
            audioSrc.clip = sndQ3;

            // localization
            Localize.localizationKey = "scn15_7";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;

            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger5.triggerName == "Trigger3")
        {
            audioSrc.clip = snd7;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "2" && GameTrigger5.triggerName == "Trigger3")
        {
            audioSrc.clip = snd8;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }
        else if (text == "3" && GameTrigger5.triggerName == "Trigger3")
        {
            audioSrc.clip = snd9;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);

        }

        //Assign image sprite buttons
        DefineButtonState(text);

        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();
    }

    /// <summary>
    /// Gives the chosen answer button musOn and the other two musOff; "0" turns all three off, and
    /// any other value leaves the sprites as they were.
    /// </summary>
    void DefineButtonState(string txt)
    {
        switch(txt)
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


    /// <summary>
    /// Runs every frame and locks the check button while any clip plays, so the player must hear a
    /// chosen option to its end before confirming, and the question choice "0" can never be
    /// confirmed.
    /// </summary>
    private void Update()
    {
        if(checkText.text != string.Empty && checkText.text != "0" && !audioSrc.isPlaying)
        {
            checkButton.interactable = true;
        }
        else
        {
            checkButton.interactable = false;
        }


        //The bar only moves when the sound plays
        if (audioSrc.isPlaying)
        {
            // For example, 1.5 s into a 3 s clip gives a fill of 0.5; the fill drops back to 0
            // once nothing plays.
            currValue = (audioSrc.time / audioSrc.clip.length) * 1;
            imgBar.fillAmount = currValue;
        }
        else
        {
            imgBar.fillAmount = 0;
        }
    }


        /// <summary>
        /// Switches the question caption between locText and locTextYor, using the trigger's key
        /// with a "b" suffix for locTextYor; a branch acts only while the current clip is that
        /// trigger's question clip and triggerName matches.
        /// </summary>
        public void SwitchLangText()
    {
        if (!langSwitch && audioSrc.clip == sndQ1 && GameTrigger5.triggerName == "Trigger1")
        {
            Localize.localizationKey = "scn15_1b";
            locScriptYor.UpdateLocale();
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else if (langSwitch && audioSrc.clip == sndQ1 && GameTrigger5.triggerName == "Trigger1")
        {
            Localize.localizationKey = "scn15_1";
            locScript.UpdateLocale();
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        // triger 2
        if (!langSwitch && audioSrc.clip == sndQ2 && GameTrigger5.triggerName == "Trigger2")
        {
            Localize.localizationKey = "scn15_4b";
            locScriptYor.UpdateLocale();
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else if (langSwitch && audioSrc.clip == sndQ2 && GameTrigger5.triggerName == "Trigger2")
        {
            Localize.localizationKey = "scn15_4";
            locScript.UpdateLocale();
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        // triger 3
        if (!langSwitch && audioSrc.clip == sndQ3 && GameTrigger5.triggerName == "Trigger3")
        {
            Localize.localizationKey = "scn15_7b";
            locScriptYor.UpdateLocale();
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else if (langSwitch && audioSrc.clip == sndQ3 && GameTrigger5.triggerName == "Trigger3")
        {
            Localize.localizationKey = "scn15_7";
            locScript.UpdateLocale();
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        // The flag flips on every call, even when no branch above ran.
        langSwitch = !langSwitch;
    }

}
