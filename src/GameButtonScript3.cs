/*
 * Runs one round of a three-option listening quiz in a Unity scene. A question button (button0)
 * plays a narration clip picked by GameTrigger3.triggerName, and button1–button3 play answer
 * clips; button1 always holds the correct answer, while Awake shuffles where the three sit on
 * screen. ButtonPressed stores the choice in checkText, moves the imgBar marker under the pressed
 * button and passes the choice to PlaySound, which sets the clip, caption and animator flag.
 * Update turns checkButton on only once an answer clip has finished, and uses imgBar as a playback
 * progress bar. CheckAnswer scores the choice, and Reset runs one second later to return the
 * marker and call GameTrigger3.instance.DestroyTrigger; SwitchLangText swaps the question caption
 * between locText and locTextYor.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameButtonScript3 : MonoBehaviour
{

    public Button checkButton;
    public Button button0, button1, button2, button3;
    public Text checkText;
    public Text matchText;
    public Text missText;
    /// <summary>
    /// Filled in Awake. snd1–snd18 are the answer clips, three per trigger in button order
    /// (Trigger1 uses snd1–snd3, Trigger2 uses snd4–snd6, and so on). Some of these fields load the
    /// same resource path, such as snd4 and snd12.
    /// </summary>
    AudioClip snd1, snd2, snd3, snd4, snd5, snd6, snd7, snd8, snd9, snd10, snd11, snd12, snd13, snd14, snd15, snd16, snd17, snd18;
    /// <summary>
    /// sndQ1–sndQ6 are the question narrations, one per trigger. SwitchLangText compares
    /// audioSrc.clip against them to tell which question is loaded.
    /// </summary>
    AudioClip sndQ1, sndQ2, sndQ3, sndQ4, sndQ5, sndQ6, sndMiss, sndMatch;
    /// <summary>
    /// One AudioSource, taken from button0, plays every clip, so starting any clip cuts off the one
    /// before it. Update reads its time and isPlaying every frame.
    /// </summary>
    AudioSource audioSrc;
    /// <summary>
    /// Per-instance counts shown in matchText and missText. They start at zero whenever this
    /// component is created, unlike the static ScoreScript totals.
    /// </summary>
    int matchScore = 0;
    int missScore = 0;
    /// <summary>
    /// Write index into newPosArrayList, used only inside RandomiseOptions and reset to 0 at its
    /// start.
    /// </summary>
    int i;
    /// <summary>
    /// Static, so both lists outlive this component when it is destroyed and created again. Awake
    /// checks the count of newPosArrayList to tell a first run from a later one.
    /// </summary>
    static ArrayList origPosArrayList = new ArrayList();
    static ArrayList newPosArrayList = new ArrayList();
    public static Vector3 origPosTile1, origPosTile2, origPosTile3;
    public GameObject MainCam;
    public Image imgBar;
    /// <summary>
    /// Fraction of the current clip played so far, from 0 to 1.
    /// </summary>
    float currValue;
    public static GameButtonScript3 bsInstance;
    public Sprite musOn, musOff;
    public Text locText;
    public Text locTextYor;
    Localize locScript;
    Localize locScriptYor;
    /// <summary>
    /// False while locText is the visible question caption, true while locTextYor is. PlaySound
    /// resets it to false on every question press.
    /// </summary>
    bool langSwitch = false;
    public Button btnLang;

    void Awake()
    {
        bsInstance = this;
        imgBar.color = new Color(0, 255, 0);
        // Update recomputes this every frame, so this only covers the time before the first
        // Update.
        checkButton.interactable = false;
        audioSrc = button0.GetComponent<AudioSource>();
        locScript = locText.gameObject.GetComponent<Localize>();
        locText.text = string.Empty;
        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        locTextYor.text = string.Empty;
        locTextYor.gameObject.SetActive(false);
        btnLang.gameObject.SetActive(false);
        // Seeds the static running totals from the stored player scores, so CheckAnswer's
        // increments carry on from them.
        ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
        ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;
        snd1 = Resources.Load("Audio/scn13_ade_1") as AudioClip;
        snd2 = Resources.Load("Audio/scn11_ade_1") as AudioClip;
        snd3 = Resources.Load("Audio/scn11_ade_3") as AudioClip;
        snd4 = Resources.Load("Audio/scn13_ade_2") as AudioClip;
        snd5 = Resources.Load("Audio/scn13_ade_6") as AudioClip;
        snd6 = Resources.Load("Audio/scn14_ade_4") as AudioClip;
        snd7 = Resources.Load("Audio/scn13_ade_3") as AudioClip;
        snd8 = Resources.Load("Audio/scn14_ade_5") as AudioClip;
        snd9 = Resources.Load("Audio/scn14_ade_10") as AudioClip;
        snd10 = Resources.Load("Audio/scn13_ade_4") as AudioClip;
        snd11 = Resources.Load("Audio/scn12_ade_4") as AudioClip;
        snd12 = Resources.Load("Audio/scn13_ade_2") as AudioClip;
        snd13 = Resources.Load("Audio/scn13_ade_5") as AudioClip;
        snd14 = Resources.Load("Audio/scn11_ade_2") as AudioClip;
        snd15 = Resources.Load("Audio/scn14_ade_3") as AudioClip;
        snd16 = Resources.Load("Audio/scn13_ade_6") as AudioClip;
        snd17 = Resources.Load("Audio/scn15_ade_3") as AudioClip;
        snd18 = Resources.Load("Audio/scn13_ade_4") as AudioClip;
        sndQ1 = Resources.Load("Audio/scn13_nar_1") as AudioClip;
        sndQ2 = Resources.Load("Audio/scn13_nar_2") as AudioClip;
        sndQ3 = Resources.Load("Audio/scn13_nar_3") as AudioClip;
        sndQ4 = Resources.Load("Audio/scn13_nar_4") as AudioClip;
        sndQ5 = Resources.Load("Audio/scn13_nar_5") as AudioClip;
        sndQ6 = Resources.Load("Audio/scn13_nar_6") as AudioClip;
        sndMiss = Resources.Load("Audio/MissSound") as AudioClip;
        sndMatch = Resources.Load("Audio/MatchSound") as AudioClip;
        // On a first run the list is empty and the shuffle starts directly. On later runs it still
        // holds the previous three picks, which ResetArray must remove before shuffling again.
        if (newPosArrayList.Count > 1)
        {
            ResetArray();
        }
        else
        {
            RandomiseOptions();
        }
        // The int sum is compared with 7f after conversion to float, so exactly seven stored
        // answers, or the TextScript status text, starts the main camera's audio.
        if (UserDataGameControl.userDataInstance.playerMatchScore +
            UserDataGameControl.userDataInstance.playerMissScore == 7f
            || TextScript.instance.textStat.text == "TriggerGR2")
        {
            MainCam.GetComponent<AudioSource>().Play();
        }
    }

    public void RandomiseOptions()
    {
        i = 0;
        origPosTile1 = button1.transform.position;
        origPosTile2 = button2.transform.position;
        origPosTile3 = button3.transform.position;
        // The pool holds the three answer-button positions. It relies on the list being empty at
        // entry, which the loop below leaves it after each run.
        origPosArrayList.Add(origPosTile1);
        origPosArrayList.Add(origPosTile2);
        origPosArrayList.Add(origPosTile3);
        // The bound shrinks as picks are removed, so starting at -2 gives exactly three passes
        // when the pool starts with three. Trace: n=-2 with count 3, then n=-1 with count 2, then
        // n=0 with count 1; n=1 against count 0 stops. The result is a random permutation, and the
        // pool ends empty.
        for (int n = -2; n < origPosArrayList.Count; n++)
        {
            newPosArrayList.Add(origPosArrayList[Random.Range(0, origPosArrayList.Count)]);
            // newPosArrayList[i] is the element just added, because the list was empty at entry.
            // Removing it from the pool keeps it from being picked twice. Remove deletes the first
            // element equal to the boxed Vector3.
            if (origPosArrayList.Contains(newPosArrayList[i]))
            {
                origPosArrayList.Remove(newPosArrayList[i]);
            }
            i++;
        }
        // Whatever position each button lands on, button1 keeps the correct answer, because
        // CheckAnswer scores the text "1", not a position.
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
        // Removes from index 2 down to 0 so that earlier indices do not shift. Expects the list to
        // hold exactly the three entries from the last shuffle, leaving it empty for
        // RandomiseOptions.
        for (int n = 2; n >= 0; n--)
        {
            newPosArrayList.RemoveAt(n);
        }
        RandomiseOptions();
        print("newPosArrayList2: " + newPosArrayList.Count);
        print("origPosArrayList2: " + origPosArrayList.Count);
    }

    public void ButtonPressed()
    {
        // The choice is recognised by the name of the selected GameObject. An unmatched name
        // leaves checkText unchanged, and PlaySound then replays the previous choice.
        switch (EventSystem.current.currentSelectedGameObject.name)
        {
            case "ButtonQue":
                checkText.text = "0";
                // The marker moves to the pressed button's x and keeps its own y. Because the
                // positions are shuffled, this follows the button's current place on screen.
                imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
                // Runs before PlaySound, which then shows locText again and sets langSwitch to
                // false.
                DetTransLang();
                break;

            case "Button1":
                checkText.text = "1";
                imgBar.transform.position = new Vector2(button1.transform.position.x, imgBar.transform.position.y);
                // An answer press hides the alternate caption. PlaySound clears locText in the
                // same press.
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
      // If the alternate caption was showing, this brings back the main one. Either way the flag
      // ends false, so the next SwitchLangText shows the alternate again.
      if (langSwitch)
      {
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      langSwitch = false;
    }

    public void CheckAnswer()
    {
        // "1" is correct because button1 always plays the right answer. Any other held value
        // counts as a miss.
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
        // Stopping first makes a repeated press restart the feedback clip from the start.
        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();

        // The choice is spent: with it cleared now, the check button stays off until the next
        // answer, even when the feedback sound ends before Reset runs.
        checkText.text = string.Empty;
        // The feedback sound plays during this one-second delay before Reset returns the marker
        // and ends the trigger.
        Invoke("Reset", 1f);
        // Runs right away, so ScoreScript can show the updated totals before Reset fires.
        ScoreScript.instance.ShowScore();
    }

    void Reset()
    {
        // Clears again in case a choice was made during the one-second delay.
        checkText.text = string.Empty;
        imgBar.transform.position = new Vector2(button0.transform.position.x, imgBar.transform.position.y);
        GameTrigger3.instance.DestroyTrigger();
    }

    /// <summary>
    /// The branches form a table of 6 triggers × 4 buttons. "0" loads the question narration and
    /// its caption and shows btnLang. "1"–"3" load that trigger's answer clip, blank the caption
    /// and hide btnLang. If no branch matches, the previous clip stays on audioSrc and is replayed
    /// below.
    /// </summary>
    public void PlaySound(string text)
    {
        if (text == "0" && GameTrigger3.triggerName == "Trigger1")
        {
            audioSrc.clip = sndQ1;
            // Localize.localizationKey is shared and static, so each branch sets it immediately
            // before calling UpdateLocale on the chosen component.
            Localize.localizationKey = "scn13_1";
            locScript.UpdateLocale();
            locText.gameObject.SetActive(true);
            btnLang.gameObject.SetActive(true);
            langSwitch = false;
            // The animator flag is false while the question plays and true once an answer plays.
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger3.triggerName == "Trigger1")
        {
            audioSrc.clip = snd1;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger3.triggerName == "Trigger1")
        {
            audioSrc.clip = snd2;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger3.triggerName == "Trigger1")
        {
            audioSrc.clip = snd3;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "0" && GameTrigger3.triggerName == "Trigger2")
        {
            audioSrc.clip = sndQ2;
            Localize.localizationKey = "scn13_4";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger3.triggerName == "Trigger2")
        {
            audioSrc.clip = snd4;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger3.triggerName == "Trigger2")
        {
            audioSrc.clip = snd5;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger3.triggerName == "Trigger2")
        {
            audioSrc.clip = snd6;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "0" && GameTrigger3.triggerName == "Trigger3")
        {
            audioSrc.clip = sndQ3;
            Localize.localizationKey = "scn13_7";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger3.triggerName == "Trigger3")
        {
            audioSrc.clip = snd7;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger3.triggerName == "Trigger3")
        {
            audioSrc.clip = snd8;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger3.triggerName == "Trigger3")
        {
            audioSrc.clip = snd9;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "0" && GameTrigger3.triggerName == "Trigger4")
        {
            audioSrc.clip = sndQ4;
            Localize.localizationKey = "scn13_10";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger3.triggerName == "Trigger4")
        {
            audioSrc.clip = snd10;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger3.triggerName == "Trigger4")
        {
            audioSrc.clip = snd11;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger3.triggerName == "Trigger4")
        {
            audioSrc.clip = snd12;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "0" && GameTrigger3.triggerName == "Trigger5")
        {
            audioSrc.clip = sndQ5;
            Localize.localizationKey = "scn13_13";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            // Trigger5 drives "isProstrating" instead of "isGreeting", for both the question and
            // its answers.
            Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", false);
        }
        else if (text == "1" && GameTrigger3.triggerName == "Trigger5")
        {
            audioSrc.clip = snd13;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", true);
        }
        else if (text == "2" && GameTrigger3.triggerName == "Trigger5")
        {
            audioSrc.clip = snd14;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", true);
        }
        else if (text == "3" && GameTrigger3.triggerName == "Trigger5")
        {
            audioSrc.clip = snd15;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", true);
        }
        else if (text == "0" && GameTrigger3.triggerName == "Trigger6")
        {
            audioSrc.clip = sndQ6;
            Localize.localizationKey = "scn13_16";
            locScript.UpdateLocale();
            btnLang.gameObject.SetActive(true);
            locText.gameObject.SetActive(true);
            langSwitch = false;
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        }
        else if (text == "1" && GameTrigger3.triggerName == "Trigger6")
        {
            audioSrc.clip = snd16;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "2" && GameTrigger3.triggerName == "Trigger6")
        {
            audioSrc.clip = snd17;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        else if (text == "3" && GameTrigger3.triggerName == "Trigger6")
        {
            audioSrc.clip = snd18;
            locText.text = string.Empty;
            btnLang.gameObject.SetActive(false);
            Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", true);
        }
        // Sets the button sprites before playback, so the pressed answer shows musOn while its
        // clip plays.
        DefineButtonState(text);
        // Stopping first restarts playback when the same button is pressed again.
        if (audioSrc.isPlaying)
        {
            audioSrc.Stop();
        }
        audioSrc.Play();
    }

    void DefineButtonState(string txt)
    {
        // "0" turns off all three answer icons. "1"–"3" turn on only the pressed one. Any other
        // text leaves the sprites unchanged.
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
        // The button turns on only while an answer choice ("1"–"3") is held and nothing is
        // playing. This means the player must hear the whole answer clip before checking. The
        // feedback clip and the cleared text keep it off after CheckAnswer.
        if (checkText.text != string.Empty && checkText.text != "0" && !audioSrc.isPlaying)
        {
            checkButton.interactable = true;
        }
        else { checkButton.interactable = false; }

        if (audioSrc.isPlaying)
        {
            // Progress is the playback time over the clip length. For example, 1.5 s into a 3 s
            // clip gives a fill of 0.5.
            currValue = audioSrc.time / audioSrc.clip.length * 1;
            imgBar.fillAmount = currValue;
        }
        else { imgBar.fillAmount = 0; }
    }

    /// <summary>
    /// Each trigger has one if/else-if pair, and only the pair whose trigger name and question clip
    /// both match can act. Once an answer clip has replaced the question clip, nothing changes here
    /// except the flag.
    /// </summary>
    public void SwitchLangText()
    {
      // With langSwitch false, the "b" key is loaded into locTextYor and that caption is shown
      // instead of locText.
      if (!langSwitch && audioSrc.clip == sndQ1 && GameTrigger3.triggerName == "Trigger1")
      {
        Localize.localizationKey = "scn13_1b";
        locScriptYor.UpdateLocale();
        locText.gameObject.SetActive(false);
        locTextYor.gameObject.SetActive(true);
      }
      else if (langSwitch && audioSrc.clip == sndQ1 && GameTrigger3.triggerName == "Trigger1")
      {
        Localize.localizationKey = "scn13_1";
        locScript.UpdateLocale();
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      if (!langSwitch && audioSrc.clip == sndQ2 && GameTrigger3.triggerName == "Trigger2")
      {
        Localize.localizationKey = "scn13_4b";
        locScriptYor.UpdateLocale();
        locText.gameObject.SetActive(false);
        locTextYor.gameObject.SetActive(true);
      }
      else if (langSwitch && audioSrc.clip == sndQ2 && GameTrigger3.triggerName == "Trigger2")
      {
        Localize.localizationKey = "scn13_4";
        locScript.UpdateLocale();
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      if (!langSwitch && audioSrc.clip == sndQ3 && GameTrigger3.triggerName == "Trigger3")
      {
        Localize.localizationKey = "scn13_7b";
        locScriptYor.UpdateLocale();
        locText.gameObject.SetActive(false);
        locTextYor.gameObject.SetActive(true);
      }
      else if (langSwitch && audioSrc.clip == sndQ3 && GameTrigger3.triggerName == "Trigger3")
      {
        Localize.localizationKey = "scn13_7";
        locScript.UpdateLocale();
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      if (!langSwitch && audioSrc.clip == sndQ4 && GameTrigger3.triggerName == "Trigger4")
      {
        Localize.localizationKey = "scn13_10b";
        locScriptYor.UpdateLocale();
        locText.gameObject.SetActive(false);
        locTextYor.gameObject.SetActive(true);
      }
      else if (langSwitch && audioSrc.clip == sndQ4 && GameTrigger3.triggerName == "Trigger4")
      {
        Localize.localizationKey = "scn13_10";
        locScript.UpdateLocale();
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      if (!langSwitch && audioSrc.clip == sndQ5 && GameTrigger3.triggerName == "Trigger5")
      {
        Localize.localizationKey = "scn13_13b";
        locScriptYor.UpdateLocale();
        locText.gameObject.SetActive(false);
        locTextYor.gameObject.SetActive(true);
      }
      else if (langSwitch && audioSrc.clip == sndQ5 && GameTrigger3.triggerName == "Trigger5")
      {
        Localize.localizationKey = "scn13_13";
        locScript.UpdateLocale();
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      if (!langSwitch && audioSrc.clip == sndQ6 && GameTrigger3.triggerName == "Trigger6")
      {
        Localize.localizationKey = "scn13_16b";
        locScriptYor.UpdateLocale();
        locText.gameObject.SetActive(false);
        locTextYor.gameObject.SetActive(true);
      }
      else if (langSwitch && audioSrc.clip == sndQ6 && GameTrigger3.triggerName == "Trigger6")
      {
        Localize.localizationKey = "scn13_16";
        locScript.UpdateLocale();
        locText.gameObject.SetActive(true);
        locTextYor.gameObject.SetActive(false);
      }
      // The flag flips on every call, even when no branch ran. PlaySound and DetTransLang set it
      // back to false on each question press.
      langSwitch = !langSwitch;
    }

}
