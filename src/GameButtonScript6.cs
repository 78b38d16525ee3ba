using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Single-question variant of the quiz panel. Button1 is the right answer, the question plays as
/// soon as the panel wakes, and the canvas hides one second after submitting.
/// </summary>
public class GameButtonScript6 : MonoBehaviour {

    public Button checkButton;
    public Button button0;
    public Button button1;
    public Button button2;
    public Button button3;
    public Text checkText;
    public Text matchText;
    public Text missText;


    //Sounds
    AudioClip snd1, snd2, snd3, sndQ1, sndMiss, sndMatch;
    AudioSource audioSrc;

    int matchScore, missScore;

    int i;

    //Array for performing random buttons
    private static ArrayList origPosArrayList = new ArrayList(), newPosArrayList = new ArrayList();

    //Button positions.
    public static Vector3 origPosTile1;
    public static Vector3 origPosTile2;
    public static Vector3 origPosTile3;

    //Score Bar
    public Image imgBar;
    private float currValue;

    //Instance pf the class
    public static GameButtonScript6 bsInstance;

    //Buttons assets
    public Sprite musOn;
    public Sprite musOff;

    //Language conversion
    public Text locText;
    public Text locTextYor;
    Localize locScript;
    Localize locScriptYor;
    bool langSwitch = false;
    public Button btnLang;

    public GameObject canvas;

    private void Awake()
    {
        bsInstance = this;

        // The canvas is enabled here because Reset hides it after each answer.
        canvas.SetActive(true);

        imgBar.color = new Color(0, 255, 0);//Green

        //Ensure that the submit button is disabled initially
        checkButton.interactable = false;

        //Get the audiosource component from the first button
        audioSrc = button0.GetComponent<AudioSource>();
        locScript = locText.gameObject.GetComponent<Localize>();
        locText.text = string.Empty;

        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        locTextYor.text = string.Empty;

        //Load the game date real quick.
        UserDataGameControl.userDataInstance.LoadUserGameScore();

        //Just ensure that we have the same the name in code and here.
        ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
        ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;

        //SOUNDS LIBRARY
        snd1 = (AudioClip)Resources.Load("Audio/scn16_ade_1");
        snd2 = (AudioClip)Resources.Load("Audio/scn14_ade_9");
        snd3 = (AudioClip)Resources.Load("Audio/scn14_ade_2");

        // para la pregunta
        sndQ1 = (AudioClip)Resources.Load("Audio/scn16_nar_1");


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

        // The question clip and its subtitle start immediately, without waiting for a button
        // press. checkText is still empty at this point, so submit stays disabled.
        PlaySound("0");
    }

    /// <summary>
    /// Same shuffle as the other panel. With three distinct positions the loop runs three times,
    /// and origPosArrayList is left empty.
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
            i++;
        }

        //Store the new positons inside the original array positions
        origPosTile1 = (Vector3)newPosArrayList[0];
        origPosTile2 = (Vector3)newPosArrayList[1];
        origPosTile3 = (Vector3)newPosArrayList[2];

        //Now assigned the new positions
        button1.transform.position = origPosTile1;
        button2.transform.position = origPosTile2;
        button3.transform.position = origPosTile3;

        print("newPosArrayList: " + newPosArrayList.Count);
        print("origPosArrayList: " + origPosArrayList.Count);

    }

    /// <summary>
    /// Removes indexes 2, 1 and 0 from the static list that survives from the previous panel, then
    /// reshuffles. This assumes exactly three entries are left.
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
    /// Cases are matched by GameObject name; an unmatched name replays whatever checkText already
    /// holds.
    /// </summary>
    public void ButtonPressed()
    {
        switch (EventSystem.current.currentSelectedGameObject.name)
        {
            case "ButtonQue":
                checkText.text = "0";
                imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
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

    private void DetTransLang()
    {
        if (langSwitch)
        {
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        langSwitch = false;
    }

    /// <summary>
    /// A match is scored only when the last pressed slot is "1"; every other state adds a miss.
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
            audioSrc.Stop();
        }
        audioSrc.Play();

        // The choice is spent: with it cleared now, the check button stays off until the next
        // answer, even when the feedback sound ends before Reset runs.
        checkText.text = string.Empty;

        //Reset back at 1 sec
        Invoke("Reset", 1);


        ScoreScript.instance.ShowScore();

    }

    private void Reset()
    {
        checkText.text = string.Empty;

        imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);

        canvas.SetActive(false);
    }

    /// <summary>
    /// Choosing any answer clears both subtitle texts and hides the language button; only the
    /// question ("0") shows them again.
    /// </summary>
    public void PlaySound(string text)
    {
        if (text == "0")
        {
            audioSrc.clip = sndQ1;

            // localization
            Localize.localizationKey = "scn16_0";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
        }
        else if (text == "1")
        {
            audioSrc.clip = snd1;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
        }
        else if (text == "2")
        {
            audioSrc.clip = snd2;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
        }
        else if (text == "3")
        {
            audioSrc.clip = snd3;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
        }


        //Assign image sprite buttons
        DefineButtonState(text);

        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();
    }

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


    /// <summary>
    /// Submit is enabled only after an answer slot is selected and its clip is no longer playing.
    /// </summary>
    private void Update()
    {
        if (checkText.text != string.Empty && checkText.text != "0" && !audioSrc.isPlaying)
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
            // This is the played fraction of the clip, so 2 s into a 4 s clip gives a fill of 0.5.
            currValue = (audioSrc.time / audioSrc.clip.length) * 1;
            imgBar.fillAmount = currValue;
        }
        else
        {
            imgBar.fillAmount = 0;
        }
    }

    /// <summary>
    /// Alternates between the two subtitle keys for the single question. The static key is set
    /// before each UpdateLocale call reads it.
    /// </summary>
    public void SwitchLangText()
    {
        if (!langSwitch)
        {
            Localize.localizationKey = "scn16_0b";
            locScriptYor.UpdateLocale();
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else
        {
            Localize.localizationKey = "scn16_0";
            locScript.UpdateLocale();
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        langSwitch = !langSwitch;
    }


}
