/*
 * Runs one listening-quiz screen. The player taps a question button or one of three answer buttons
 * to hear a clip, and the three answer buttons sit at a shuffled arrangement of their own starting
 * positions. Awake loads the saved totals and clips, shuffles the buttons and plays the question.
 * ButtonPressed stores the choice in checkText and passes it to PlaySound, which sets the clip,
 * caption and button sprites. Update enables the check button once the chosen option has finished
 * playing and fills the bar with playback progress. CheckAnswer counts button1 as the match and
 * calls Reset a second later to hide the canvas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GameButtonScript7 : MonoBehaviour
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
    AudioClip sndQ1;
    AudioClip sndMiss;
    AudioClip sndMatch;
    AudioSource audioSrc;
    /// <summary>
    /// matchScore and missScore count this screen only; ScoreScript.genMatch and genMiss carry the
    /// running totals.
    /// </summary>
    int matchScore = 0;
    int missScore = 0;
    /// <summary>
    /// Both lists are static, so they survive scene reloads and are shared by every instance; Awake
    /// uses this to tell a first load (empty list) from a return visit (three leftover shuffled
    /// positions).
    /// </summary>
    static ArrayList origPosArrayList = new ArrayList();
    static ArrayList newPosArrayList = new ArrayList();
    /// <summary>
    /// Write index into newPosArrayList during a shuffle; it points at the newly added entry only
    /// when that list starts empty.
    /// </summary>
    int i;
    public static Vector3 origPosTile1;
    public static Vector3 origPosTile2;
    public static Vector3 origPosTile3;
    public Image imgBar;
	float currValue;
    public static GameButtonScript7 bsInstance;
    public Sprite musOn;
    public Sprite musOff;
    public Text locText;
    public Text locTextYor;
    Localize locScript;
    Localize locScriptYor;
    /// <summary>
    /// True while the second-language caption (locTextYor) is the one showing.
    /// </summary>
    bool langSwitch = false;
    public Button btnLang;
    public GameObject canvas;
    

    void Awake()
    {
        bsInstance = this;
        canvas.SetActive(true);
        imgBar.color = new Color(0.0f, 255f, 0.0f);
        checkButton.interactable = false;
        audioSrc = button0.GetComponent<AudioSource>();
        locScript = locText.gameObject.GetComponent<Localize>();
        locText.text = string.Empty;
        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        locTextYor.text = string.Empty;
        // Saved totals are loaded before being copied into ScoreScript, so CheckAnswer's
        // increments continue from them.
        UserDataGameControl.userDataInstance.LoadUserGameScore();
        ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
        ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;
        snd1 = Resources.Load("Audio/scn17_ade_1") as AudioClip;
        snd2 = Resources.Load("Audio/scn15_ade_3") as AudioClip;
        snd3 = Resources.Load("Audio/scn14_ade_3") as AudioClip;
        sndQ1 = Resources.Load("Audio/scn17_nar_1") as AudioClip;
        sndMiss = Resources.Load("Audio/MissSound") as AudioClip;
        sndMatch = Resources.Load("Audio/MatchSound") as AudioClip;

        // A previous visit leaves three entries in the static list, and RandomiseOptions needs it
        // empty, so ResetArray clears it before reshuffling.
        if (newPosArrayList.Count > 1)
        {
            ResetArray();
        }
        else
        {
            RandomiseOptions();
        }
        PlaySound("0");
    }

    public void RandomiseOptions()
    {
        i = 0;
        // The buttons' current positions form the pool the shuffle draws from.
        origPosTile1 = button1.transform.position;
        origPosTile2 = button2.transform.position;
        origPosTile3 = button3.transform.position;
        origPosArrayList.Add(origPosTile1);
        origPosArrayList.Add(origPosTile2);
        origPosArrayList.Add(origPosTile3);

        // The pool shrinks by one each pass while n grows, so starting at -2 gives exactly three
        // draws: n=-2 with 3 left, n=-1 with 2 left, n=0 with 1 left, then n=1 is not below 0 and
        // the loop ends.
        for (int n = -2; n < origPosArrayList.Count; n++)
        {
            newPosArrayList.Add(origPosArrayList[UnityEngine.Random.Range(0, origPosArrayList.Count)]);
            // The drawn position came from the pool, so it is removed to stop a second draw of it;
            // Remove takes out the first equal Vector3.
            if (origPosArrayList.Contains(newPosArrayList[i]))
            {
                origPosArrayList.Remove(newPosArrayList[i]);
            }
            i++;
        }
        // The result is a permutation of the three original positions, stored in the public
        // statics and applied to button1 to button3 in order, so the matching answer (button1)
        // lands in a random slot.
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
        // Removes indices 2, 1 and 0, last first, so earlier indices stay valid; with fewer than
        // three entries RemoveAt throws.
        for (int a = 2; a >= 0; a--)
        {
            newPosArrayList.RemoveAt(a);
        }
        RandomiseOptions();
        print("newPosArrayList2: " + newPosArrayList.Count);
        print("origPosArrayList2: " + origPosArrayList.Count);
    }

    public void ButtonPressed()
    {
        // The pressed button is identified by its GameObject name, so renaming a button in the
        // scene makes it match no case.
        string msg = EventSystem.current.currentSelectedGameObject.name;
        // An unmatched name leaves checkText as it was, and PlaySound then replays the clip for
        // that earlier value.
        switch (msg)
        {
            case "ButtonQue":
                checkText.text = "0";
                // The bar moves only horizontally to sit under the pressed button, keeping its own
                // y.
                imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
                // Replaying the question returns the caption to the first language before
                // PlaySound("0") refreshes it.
                DetTransLang();
                break;
            case "Button1":
                checkText.text = "1";
                imgBar.transform.position = new Vector2(button1.transform.position.x, imgBar.transform.position.y);
                break;
            case "Button2":
                checkText.text = "2";
                imgBar.transform.position = new Vector2(button2.transform.position.x, imgBar.transform.position.y);
                break;
            case "Button3":
                checkText.text = "3";
                imgBar.transform.position = new Vector2(button3.transform.position.x, imgBar.transform.position.y);
                break;
        }
        PlaySound(checkText.text);
    }

    void DetTransLang()
    {
        if (langSwitch)
        {
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }
        langSwitch = false;
    }
    public void CheckAnswer()
    {
        // Only option 1 scores a match; 2 and 3 count as misses.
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
        // Stopping first makes the feedback restart from its beginning if a clip is still playing.
        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();

        // The choice is spent: with it cleared now, the check button stays off until the next
        // answer, even when the feedback sound ends before Reset runs.
        checkText.text = string.Empty;
        // Invoke finds Reset by this string, so renaming the method means changing the string too.
        Invoke("Reset", 1f);
        ScoreScript.instance.ShowScore();
    }

    void Reset()
    {
        checkText.text = string.Empty;
        // The bar returns under the question button and the canvas is hidden, which ends the
        // round.
        imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
        canvas.SetActive(false);
    }

    public void PlaySound(string text)
    {
        // "0" plays the question and shows its caption; "1" to "3" play an option, clear both
        // captions and hide the language button.
        if (text == "0")
        {
            audioSrc.clip = sndQ1;
            // The key is a static shared by every Localize, so it is set right before the
            // UpdateLocale call it belongs with.
            Localize.localizationKey = "scn17_0";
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
        }else if (text == "3")
        {
            audioSrc.clip = snd3;
            locText.text = string.Empty;
            locTextYor.text = string.Empty;
            btnLang.gameObject.SetActive(false);
        }
        // Sprites are set before playback restarts; a string other than "0" to "3" leaves the clip
        // and sprites as they were.
        DefineButtonState(text);
        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();
    }

    void DefineButtonState(string txt)
    {
        // At most one answer button shows musOn, the one whose clip was chosen; "0" sets all three
        // to musOff.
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

    void Update()
    {
        // The check button stays off while any clip plays, so the chosen option must finish before
        // it can be submitted; "0" (the question) and an empty choice never enable it.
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
            // Playback fraction from 0 to 1; for example, 1.5 s into a 3 s clip gives a fillAmount
            // of 0.5.
            currValue = audioSrc.time / audioSrc.clip.length * 1;
            imgBar.fillAmount = currValue;
        }
        else{
            imgBar.fillAmount = 0f;
        }
    }

    public void SwitchLangText()
    {
        // Toggles between the first caption (key scn17_0 on locText) and the second (scn17_0b on
        // locTextYor), with exactly one of the two text objects showing.
        if(!langSwitch){
            Localize.localizationKey = "scn17_0b";
            locScriptYor.UpdateLocale();
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else{
            Localize.localizationKey = "scn17_0";
            locScript.UpdateLocale();
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }
        langSwitch = !langSwitch;
    }

}
