/*
 * Runs one listen-and-choose round. A question button plays a narrated prompt and three answer
 * tiles each play a clip, with clips and caption keys chosen by GameTrigger.triggerName.
 * ButtonPressed records the choice as "0" to "3" in checkText, and PlaySound plays and captions
 * it. Update enables the check button once an answer is chosen and its clip has ended, and
 * CheckAnswer scores it, counting only choice "1" as a match. Awake shuffles the three tile
 * positions on every load, and totals go both to local counters and to ScoreScript's static
 * totals.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class GameButtonScript : MonoBehaviour
{

    /// <summary>
    /// button0 is the question button; its AudioSource plays every clip, and its x position is
    /// where the progress bar rests.
    /// </summary>
    public Button checkButton, button0, button1, button2, button3;
    /// <summary>
    /// checkText holds the current choice as a string and is the state shared by ButtonPressed,
    /// PlaySound, Update and CheckAnswer; empty means no choice.
    /// </summary>
    public Text checkText, matchText, missText;
    AudioClip snd1, snd2, snd3, snd4, snd5, snd6, snd7, snd8, snd9, sndQ1, sndQ2, sndQ3;
    AudioClip sndMiss, sndMatch;
    /// <summary>
    /// Both lists are static, so they outlive this component across scene loads; Awake uses the
    /// leftover shuffled list to tell a reload from a first load.
    /// </summary>
    private static ArrayList origPosArrayList = new ArrayList();
    private static ArrayList newPosArrayList = new ArrayList();
    AudioSource audioSrc;
    /// <summary>
    /// Per-instance counts shown in matchText and missText; they start at zero on each load, unlike
    /// ScoreScript.genMatch and genMiss.
    /// </summary>
    int matchScore;
    int missScore;
    int i;
    public static Vector3 origPosTile1;
    public static Vector3 origPosTile2;
    public static Vector3 origPosTile3;
    public GameObject MainCam;
    public Image imgBar;
    float currValue;
    public static GameButtonScript bsInstance;
    public Sprite musOn, musOff;

    public Text locText,locTextYor;
    Localize locScript, locScriptYor;
    /// <summary>
    /// True while the alternate caption in locTextYor is the one shown; SwitchLangText flips it,
    /// and a new question prompt sets it back to false.
    /// </summary>
    bool langSwitch;
    public Button btnLang;
    void Awake()
    {
        bsInstance = this;
       
        imgBar.color = new Color(0, 255, 0);
        checkButton.interactable = false;
        // Prompts and answers all play through this one source, so starting any clip cuts off the
        // one before it.
        audioSrc = button0.GetComponent<AudioSource>();
        locScript = locText.gameObject.GetComponent<Localize>();
        // Captions and the language button stay hidden until the question button is pressed.
        locText.text = string.Empty;
        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        locTextYor.text = string.Empty;
         locTextYor.gameObject.SetActive(false);
    btnLang.gameObject.SetActive(false);
       

        // Seeds the global totals from stored user data so CheckAnswer adds onto the saved counts.
        ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
        ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;

        snd1 = (AudioClip)Resources.Load("Audio/scn11_ade_1");
        snd2 = (AudioClip)Resources.Load("Audio/scn12_ade_1");
        snd3 = (AudioClip)Resources.Load("Audio/scn13_ade_1");
        snd4 = (AudioClip)Resources.Load("Audio/scn11_ade_2");
        snd5 = (AudioClip)Resources.Load("Audio/scn15_ade_3");
        snd6 = (AudioClip)Resources.Load("Audio/scn11_ade_3");
        snd7 = (AudioClip)Resources.Load("Audio/scn11_ade_3");
        snd8 = (AudioClip)Resources.Load("Audio/scn14_ade_9");
        snd9 = (AudioClip)Resources.Load("Audio/scn14_ade_1");
        sndQ1 = (AudioClip)Resources.Load("Audio/scn11_nar_1");
        sndQ2 = (AudioClip)Resources.Load("Audio/scn11_nar_2");
        sndQ3 = (AudioClip)Resources.Load("Audio/scn11_nar_3");
        sndMiss = (AudioClip)Resources.Load("Audio/MissSound");
        sndMatch = (AudioClip)Resources.Load("Audio/MatchSound");

        // More than one entry means an earlier load already shuffled; ResetArray clears that list
        // before shuffling again, while a first load shuffles directly.
        if (newPosArrayList.Count > 1)
        {
            ResetArray();
        }
        else
        {
            RandomiseOptions();
        }

        // Background audio on the main camera plays unless the stored match and miss counts add up
        // to exactly 3.
        if (UserDataGameControl.userDataInstance.playerMatchScore + UserDataGameControl.userDataInstance.playerMissScore != 3)
        {
            MainCam.GetComponent<AudioSource>().Play();
        }

    }

    /// <summary>
    /// Moves the three answer tiles into a random permutation of their current positions, drawing
    /// positions one at a time from origPosArrayList and removing each pick so none repeats.
    /// </summary>
    public void RandomiseOptions()
    {
        i = 0;
        origPosTile1 = button1.transform.position;
        origPosTile2 = button2.transform.position;
        origPosTile3 = button3.transform.position;
        origPosArrayList.Add(origPosTile1);
        origPosArrayList.Add(origPosTile2);
        origPosArrayList.Add(origPosTile3);

        // Starting at -2 offsets the shrinking Count so exactly three draws happen: index -2 with
        // 3 left, -1 with 2 left, 0 with 1 left, then 1 < 0 ends the loop with origPosArrayList
        // empty again. i is the slot just added to newPosArrayList.
        for (int index = -2; index < origPosArrayList.Count; index++)
        {
            newPosArrayList.Add(origPosArrayList[Random.Range(0, origPosArrayList.Count)]);
            // The drawn value came from origPosArrayList, so removing it here is what keeps the
            // three picks distinct.
            if (origPosArrayList.Contains(newPosArrayList[i]))
            {
                origPosArrayList.Remove(newPosArrayList[i]);
            }
            i++;
        }

        origPosTile1 = (Vector3)newPosArrayList[0];
        origPosTile2 = (Vector3)newPosArrayList[1];
        origPosTile3 = (Vector3)newPosArrayList[2];
        button1.transform.position = origPosTile1;
        button2.transform.position = origPosTile2;
        button3.transform.position = origPosTile3;
    }

    public void ResetArray()
    {
        // Removes entries 2, 1 and 0 from the end backwards so each index is still valid when
        // removed, clearing the previous shuffle before a new one.
        for (int index = 2; index >= 0; index--)
        {
            {
                newPosArrayList.RemoveAt(index);
            }
        }
        RandomiseOptions();

    }

    /// <summary>
    /// Reads the clicked object's name from the event system: "ButtonQue" gives "0" and Button1 to
    /// Button3 give "1" to "3", and the progress bar moves under the pressed button. Any other name
    /// changes nothing, yet PlaySound still runs with the earlier checkText.
    /// </summary>
    public void ButtonPressed()
    {
        string buttonPress = EventSystem.current.currentSelectedGameObject.name;

        switch (buttonPress)
        {
            case "ButtonQue":
                checkText.text = "0";
                imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);

                // Pressing the question again restores the primary caption if the alternate one
                // was showing.
                DetTransLang();

                break;

            case "Button1":
                checkText.text = "1";
                imgBar.transform.position = new Vector2(button1.transform.position.x, imgBar.transform.position.y);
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

        PlaySound(checkText.text);
    }

    void DetTransLang()
    {
       if(langSwitch)
       {
           locText.gameObject.SetActive(true);
           locTextYor.gameObject.SetActive(false);
       }
       langSwitch = false;
    }


    /// <summary>
    /// Only choice "1" counts as a match; any other value counts as a miss. Both the local counter
    /// and ScoreScript's static total go up, and the match or miss sound replaces whatever was
    /// playing.
    /// </summary>
    public void CheckAnswer()
    {
        if (checkText.text == "1")
        {
            audioSrc.clip = sndMatch;
            matchScore += 1;
            ScoreScript.genMatch += 1;
            
            matchText.text = matchScore + string.Empty; 

        }
        else
        {
            audioSrc.clip = sndMiss;
            missScore += 1;
            ScoreScript.genMiss += 1;
            missText.text = missScore + string.Empty; 
        }
        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();

        // The choice is spent: with it cleared now, the check button stays off until the next
        // answer, even when the feedback sound ends before Reset runs.
        checkText.text = string.Empty;

        // Reset is called by name one second later through Invoke, so renaming the method stops
        // this call without a compile error.
        Invoke("Reset", 1f);

        ScoreScript.instance.ShowScore();


    }

    /// <summary>
    /// Returns the progress bar under the question button and asks GameTrigger to destroy its
    /// trigger.
    /// </summary>
    void Reset()
    {
        checkText.text = string.Empty;
        imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
        GameTrigger.instance.DestroyTrigger();


    }

    /// <summary>
    /// Picks the clip from the pair of choice and GameTrigger.triggerName for Trigger1 to Trigger3.
    /// Choice "0" plays the prompt, sets the static Localize key before UpdateLocale reads it,
    /// shows the caption and language button, and clears the greeting animation flag; choices "1"
    /// to "3" play an answer, clear both captions, hide the language button and set the flag. A
    /// pair that matches no branch keeps the previous clip and replays it.
    /// </summary>
    public void PlaySound(string text)
    {
        if (text == "0" && GameTrigger.triggerName == "Trigger1")
        {
            audioSrc.clip = sndQ1;

            Localize.localizationKey = "scn11_1";
            locScript.UpdateLocale();

            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);

            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger.triggerName == "Trigger1")
        {
            audioSrc.clip = snd1;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger.triggerName == "Trigger1")
        {
            audioSrc.clip = snd2;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger.triggerName == "Trigger1")
        {
            audioSrc.clip = snd3;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "0" && GameTrigger.triggerName == "Trigger2")
        {
            audioSrc.clip = sndQ2;
            Localize.localizationKey = "scn11_4";
            locScript.UpdateLocale();

            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);

        }
        else if (text == "1" && GameTrigger.triggerName == "Trigger2")
        {
            audioSrc.clip = snd4;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger.triggerName == "Trigger2")
        {
            audioSrc.clip = snd5;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger.triggerName == "Trigger2")
        {
            audioSrc.clip = snd6;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "0" && GameTrigger.triggerName == "Trigger3")
        {
            audioSrc.clip = sndQ3;
            Localize.localizationKey = "scn11_7";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger.triggerName == "Trigger3")
        {
            audioSrc.clip = snd7;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger.triggerName == "Trigger3")
        {
            audioSrc.clip = snd8;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger.triggerName == "Trigger3")
        {
            audioSrc.clip = snd9;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }

        DefineButtonState(text);


        // Stopping first makes a repeated press restart the clip from its beginning.
        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();

        
    }

    /// <summary>
    /// Shows musOn on the chosen tile and musOff on the other two; "0" turns all three off, and any
    /// other text leaves the sprites as they were.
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

    // Update is called once per frame
    void Update()
    {
        // The check button is usable only with a tile chosen ("1" to "3") and no clip playing, so
        // the whole answer is heard before checking.
        if (checkText.text != string.Empty && checkText.text != "0" && !audioSrc.isPlaying)
        {
            checkButton.interactable = true;
        }
        else
        {
            checkButton.interactable = false;
        }

        if (audioSrc.isPlaying)
        {
            // Fill follows playback: 1.5 seconds into a 3 second clip gives 0.5; with nothing
            // playing the bar is empty.
            currValue = audioSrc.time / audioSrc.clip.length * 1f;
            imgBar.fillAmount = currValue;

        }
        else
        {
            imgBar.fillAmount = 0f;
        }


    }


    /// <summary>
    /// Toggles the caption for the current question between the primary text and the alternate,
    /// whose key is the primary key with "b" appended. A branch runs only when the loaded clip is
    /// the prompt for the active trigger, but langSwitch flips on every call even when no branch
    /// ran.
    /// </summary>
    public void SwitchLangText()
    {
        if(langSwitch == false && audioSrc.clip == sndQ1 && GameTrigger.triggerName == "Trigger1")
        {
            // The static key must be set before UpdateLocale, which reads it.
            Localize.localizationKey = "scn11_1b";
            locScriptYor.UpdateLocale();

            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);

        }
       else if (langSwitch == true && audioSrc.clip == sndQ1 && GameTrigger.triggerName == "Trigger1")
        {
            Localize.localizationKey = "scn11_1";
            locScript.UpdateLocale();

            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);

        }

        if (langSwitch == false && audioSrc.clip == sndQ2 && GameTrigger.triggerName == "Trigger2")
        {
            Localize.localizationKey = "scn11_4b";
            locScriptYor.UpdateLocale();

            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);

        }
        else if (langSwitch == true && audioSrc.clip == sndQ2 && GameTrigger.triggerName == "Trigger2")
        {
            Localize.localizationKey = "scn11_4";
            locScript.UpdateLocale();

            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        if (langSwitch == false && audioSrc.clip == sndQ3 && GameTrigger.triggerName == "Trigger3")
        {
            Localize.localizationKey = "scn11_7b";
            locScriptYor.UpdateLocale();

            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);

        }
        else if (langSwitch == true && audioSrc.clip == sndQ3 && GameTrigger.triggerName == "Trigger3")
        {
            Localize.localizationKey = "scn11_7";
            locScript.UpdateLocale();

            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);

        }
        langSwitch = !langSwitch;
    }
}
