/*
 * Drives a walk-in audio scene in which each copy sits on a trigger zone and reacts according to
 * its own GameObject name, AudioTrigger0 to AudioTrigger3. When any collider enters, the zone
 * shows one group of sprite buttons, starts that zone's narration on the main camera's AudioSource
 * and fills two localized text fields. A button press reaches PlayGreetingsSnd, which restarts the
 * source with that button's clip, moves the radial canvas and the tip icon, and dims the other
 * buttons in the group. Every frame, Update turns playback into a progress bar fill and sets three
 * characters' talk flags from the static last-pressed button name. Leaving the zone hides the
 * group, stops the audio and blanks both texts, and Awake must run first because every handler
 * uses the objects it looks up.
 */
using UnityEngine;
using UnityEngine.UI;

// For _YOR-WEA

public class GreetingsManager : MonoBehaviour
{
    // OBJECT REFERENCES
    public GameObject audioButtons;
    /// <summary>
    /// Only its AudioSource is used, and that one source plays every clip, so starting any clip
    /// cuts off the one before it.
    /// </summary>
    public GameObject mainCamera;
    /// <summary>
    /// Its first three children are taken in order as the three characters whose Animators receive
    /// the talk flags.
    /// </summary>
    public GameObject characters;
    private GameObject panel;
    /// <summary>
    /// The tip icon is moved to the next button to press in a group and is hidden after a group's
    /// last button.
    /// </summary>
    private GameObject icontip1;
    private GameObject presstip;
    private GameObject ch1, ch2, ch3;
    public GameObject canvasRadial;
    private Animator chAnim1, chAnim2, chAnim3;
    /// <summary>
    /// Filled each frame with the played fraction of the current clip, and emptied while nothing
    /// plays.
    /// </summary>
    public Image imgBar;
    private float currValue;
    /// <summary>
    /// Both texts are updated together on every change, and SwitchLangText only chooses which of
    /// the two is visible.
    /// </summary>
    public Text locText;
    public Text locTextYor;
    private Localize locScript, locScriptYor;


    // button properties
    // Shared by every zone's copy, so each copy's Update animates the button last pressed.
    private static string currentAudioBtn;
    /// <summary>
    /// Children 0 to 8 of audioButtons form three groups of three (1 to 3, 4 to 6, 7 to 9), and
    /// child 9 is the narration button.
    /// </summary>
    private GameObject audioBtn1, audioBtn2, audioBtn3, audioBtn4, audioBtn5, audioBtn6, audioBtn7, audioBtn8, audioBtn9, narBtn; 
    /// <summary>
    /// Renderer and collider of the same button are always switched on and off together by the
    /// SubLevel methods.
    /// </summary>
    private SpriteRenderer audioBtnRend1, audioBtnRend2, audioBtnRend3, audioBtnRend4, audioBtnRend5, audioBtnRend6, audioBtnRend7, 
        audioBtnRend8, audioBtnRend9, narBtnRend;
    private BoxCollider2D audioBtnCol1, audioBtnCol2, audioBtnCol3, audioBtnCol4, audioBtnCol5, audioBtnCol6, audioBtnCol7, 
        audioBtnCol8, audioBtnCol9, narBtnCol;

    // audio properties
    private AudioSource audioSrc;
    /// <summary>
    /// Per group: the narration clip, then the second and the third voice clip, with nar0 serving
    /// the narration button alone.
    /// </summary>
    private AudioClip nar0, nar1, ade1, res1, nar2, ade2, res2, nar3, ade3, res3;

    // Singleton instance
    public static GreetingsManager grtMgrInstance;

    // color references
    private Color tempEnabled, tempDisabled;

    // for _YOR-WEA
    private bool langSwitch;

    // fake transparent button
    public Button BgTrans;


	/// <summary>
	/// Looks everything up by child index, name or resource path, so audioButtons must hold at
	/// least ten children in order and characters at least three. It also sets the static instance,
	/// which each zone's copy overwrites, so the last copy to wake is the one stored.
	/// </summary>
	private void Awake ()
    {
        // Set the singleton instance
        grtMgrInstance = this;
        imgBar.color = new Color(0, 255, 0);
        // GameObject.Find returns only active objects, so IconTip1 and PressTipGameObject must be
        // active in the scene when Awake runs.
        icontip1 = GameObject.Find("IconTip1");
        presstip = GameObject.Find("PressTipGameObject");

        // locale assign
        locScript = locText.gameObject.GetComponent<Localize>();
        // localizationKey is a static on Localize, shared by both text components, so each key is
        // set immediately before the UpdateLocale call that is meant to use it.
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();

        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();

        // for _YOR-WEA
        locTextYor.gameObject.SetActive(false);

        // The transparent button stays hidden until a zone is entered.
        BgTrans.gameObject.SetActive(false);

        // get character objects
        ch1 = characters.transform.GetChild(0).gameObject;
        ch2 = characters.transform.GetChild(1).gameObject;
        ch3 = characters.transform.GetChild(2).gameObject;
        chAnim1 = ch1.GetComponent<Animator>();
        chAnim2 = ch2.GetComponent<Animator>();
        chAnim3 = ch3.GetComponent<Animator>();

        // get audio properties
        nar0 = Resources.Load("Audio/scn11_nar_0") as AudioClip;
        nar1 = Resources.Load("Audio/scn11_nar_1") as AudioClip;
        ade1 = Resources.Load("Audio/scn11_ade_1") as AudioClip;
        res1 = Resources.Load("Audio/scn11_res_1") as AudioClip;
        nar2 = Resources.Load("Audio/scn11_nar_2") as AudioClip;
        ade2 = Resources.Load("Audio/scn11_ade_2") as AudioClip;
        res2 = Resources.Load("Audio/scn11_res_2") as AudioClip;
        nar3 = Resources.Load("Audio/scn11_nar_3") as AudioClip;
        ade3 = Resources.Load("Audio/scn11_ade_3") as AudioClip;
        // Unlike the others, this clip loads from Audio/res_o; its asset name is not one of the
        // four narration names Update checks, so it counts as a voice clip there.
        res3 = Resources.Load("Audio/res_o") as AudioClip;

        // get button objects
        audioBtn1 = audioButtons.transform.GetChild(0).gameObject;
        audioBtn2 = audioButtons.transform.GetChild(1).gameObject;
        audioBtn3 = audioButtons.transform.GetChild(2).gameObject;
        audioBtn4 = audioButtons.transform.GetChild(3).gameObject;
        audioBtn5 = audioButtons.transform.GetChild(4).gameObject;
        audioBtn6 = audioButtons.transform.GetChild(5).gameObject;
        audioBtn7 = audioButtons.transform.GetChild(6).gameObject;
        audioBtn8 = audioButtons.transform.GetChild(7).gameObject;
        audioBtn9 = audioButtons.transform.GetChild(8).gameObject;
        narBtn = audioButtons.transform.GetChild(9).gameObject;

        // get speaker properties;
        audioSrc = mainCamera.GetComponent<AudioSource>();

        // get renderer properties
        audioBtnRend1 = audioBtn1.GetComponent<SpriteRenderer>();
        audioBtnRend2 = audioBtn2.GetComponent<SpriteRenderer>();
        audioBtnRend3 = audioBtn3.GetComponent<SpriteRenderer>();
        audioBtnRend4 = audioBtn4.GetComponent<SpriteRenderer>();
        audioBtnRend5 = audioBtn5.GetComponent<SpriteRenderer>();
        audioBtnRend6 = audioBtn6.GetComponent<SpriteRenderer>();
        audioBtnRend7 = audioBtn7.GetComponent<SpriteRenderer>();
        audioBtnRend8 = audioBtn8.GetComponent<SpriteRenderer>();
        audioBtnRend9 = audioBtn9.GetComponent<SpriteRenderer>();
        narBtnRend = narBtn.GetComponent<SpriteRenderer>();

        // get collider properties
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

        // Disable all buttons
        DisableSubLevel0();
        DisableSubLevel1();
        DisableSubLevel2();
        DisableSubLevel3();

        // color not clicked
        tempEnabled = audioBtnRend1.color;
        tempEnabled.a = 1.0f;

        // color when clicked
        tempDisabled = audioBtnRend1.color;
        tempDisabled.a = 0.5f;

        canvasRadial.SetActive(false);
    }

    private void Start()
    {
        // locale assign
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();

        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();
        // The tip stays hidden until ShowTip is called from a zone entry or a button press.
        icontip1.SetActive(false);

        // Shows the press tip only when the saved X is less than the first character's X; a saved
        // 2.0 against a character at 5.0 shows it, while 5.0 or more hides it.
        if (UserDataGameControl.userDataInstance.savedPlayerPosX1 < ch1.transform.position.x)
            presstip.SetActive(true);
        else
            presstip.SetActive(false);

        // Logs the two X values compared above to the console.
        print("Ax: " + UserDataGameControl.userDataInstance.savedPlayerPosX1 + " Cx: " + ch1.transform.position.x);
    }

    // Audio trigger detection
    private void OnTriggerEnter2D(Collider2D col)
    {
        // The branch depends on this object's own name, not on col, so any collider entering the
        // zone starts it.
        if (gameObject.name == "AudioTrigger1")
        {
            EnableSubLevel1();

            // buttons
            canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);
            // The radial canvas marks the first button, and the tip points to the second as the
            // next one to press.
            icontip1.transform.position = new Vector2(audioBtn2.transform.position.x, icontip1.transform.position.y);
            audioBtnRend1.color = tempEnabled;
            audioBtnRend2.color = tempDisabled;
            audioBtnRend3.color = tempDisabled;

            // audio
            if (audioSrc.isPlaying == false)
            {
                // Reached only when the shared source is idle, so entering while another clip
                // plays leaves that clip running even though the text switches.
                audioSrc.clip = nar1;
                audioSrc.Play();
            }

            Localize.localizationKey = "scn11_1";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn11_1b";
            locScriptYor.UpdateLocale();
            // Only the first zone hides the press tip shown by Start.
            presstip.SetActive(false);
            ShowTip();
        }

        if (gameObject.name == "AudioTrigger2")
        {
            EnableSubLevel2();

            // buttons
            audioBtnRend4.color = tempEnabled;
            audioBtnRend5.color = tempDisabled;
            audioBtnRend6.color = tempDisabled;
            canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);
            icontip1.transform.position = new Vector2(audioBtn5.transform.position.x, icontip1.transform.position.y);

            // audio
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar2;
                audioSrc.Play();
            }

            Localize.localizationKey = "scn11_4";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn11_4b";
            locScriptYor.UpdateLocale();
            ShowTip();
        }

        if (gameObject.name == "AudioTrigger3")
        {
            EnableSubLevel3();

            // buttons
            audioBtnRend7.color = tempEnabled;
            audioBtnRend8.color = tempDisabled;
            audioBtnRend9.color = tempDisabled;
            canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);
            icontip1.transform.position = new Vector2(audioBtn8.transform.position.x, icontip1.transform.position.y);

            // audio
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar3;
                audioSrc.Play();
            }

            Localize.localizationKey = "scn11_7";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn11_7b";
            locScriptYor.UpdateLocale();
            ShowTip();
        }

        // The narration zone sets no button alpha and does not call ShowTip, so the tip is moved
        // onto the narration button but stays hidden.
        if (gameObject.name == "AudioTrigger0")
        {
            EnableSubLevel0();

            // buttons
            canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);
            icontip1.transform.position = new Vector2(narBtn.transform.position.x, icontip1.transform.position.y);

            // audio
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar0;
                audioSrc.Play();
            }

            Localize.localizationKey = "scn11_0";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn11_0b";
            locScriptYor.UpdateLocale();
        }

        // Runs for every name, even one matching none of the four, so the transparent button
        // appears on any entry.
        BgTrans.gameObject.SetActive(true);
    }

    /// <summary>
    /// Any DisableSubLevel switches off the shared canvasRadial, so re-enabling the zone's group
    /// every physics step while a collider stays inside brings the canvas and buttons back.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        if (gameObject.name == "AudioTrigger1")
            EnableSubLevel1();
        else if (gameObject.name == "AudioTrigger2")
            EnableSubLevel2();
        else if (gameObject.name == "AudioTrigger3")
            EnableSubLevel3();
        else if (gameObject.name == "AudioTrigger0")
            EnableSubLevel0();
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (gameObject.name == "AudioTrigger1")
        {
            DisableSubLevel1();
            // Stops whatever the source is playing, including a clip started from another zone's
            // buttons.
            if (audioSrc.isPlaying)
                audioSrc.Stop();
        }

        else if (gameObject.name == "AudioTrigger2")
        {
            DisableSubLevel2();
            if (audioSrc.isPlaying)
                audioSrc.Stop();
        }

        else if (gameObject.name == "AudioTrigger3")
        {
            DisableSubLevel3();
            if (audioSrc.isPlaying)
                audioSrc.Stop();
        }

        else if (gameObject.name == "AudioTrigger0")
        {
            DisableSubLevel0();
            if (audioSrc.isPlaying)
                audioSrc.Stop();
        }
        // These steps run whichever zone is left, and both texts go back to the blank key.
        icontip1.SetActive(false);
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();
        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();
        BgTrans.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each case stops the source first, so a press always restarts from the clip's beginning, then
    /// sets both text keys and moves the radial canvas to the pressed button. The isGreeting flag
    /// on AdeMove's Animator is false for the first button of a group, true for the other two and
    /// untouched by NarButton11. An unmatched name changes nothing in the switch but still becomes
    /// currentAudioBtn.
    /// </summary>
    public void PlayGreetingsSnd(string btnName)
    {
        switch (btnName)
        {
            case "AudioButton1":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = nar1;
                audioSrc.Play();
                Localize.localizationKey = "scn11_1";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_1b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);
                // The tip moves to the next button in the same group.
                icontip1.transform.position = new Vector2(audioBtn2.transform.position.x, icontip1.transform.position.y);
                ShowTip();
                break;

            case "AudioButton2":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = ade1;
                audioSrc.Play();
                Localize.localizationKey = "scn11_2";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_2b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn2.transform.position.x, canvasRadial.transform.position.y);
                icontip1.transform.position = new Vector2(audioBtn3.transform.position.x, icontip1.transform.position.y);
                ShowTip();
                break;

            case "AudioButton3":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = res1;
                audioSrc.Play();
                Localize.localizationKey = "scn11_3";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_3b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn3.transform.position.x, canvasRadial.transform.position.y);
                // This is the last button of group one, so there is no next button and the tip is
                // hidden instead of moved.
                icontip1.SetActive(false);
                break;

            case "AudioButton4":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = nar2;
                audioSrc.Play();
                Localize.localizationKey = "scn11_4";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_4b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);
                icontip1.transform.position = new Vector2(audioBtn5.transform.position.x, icontip1.transform.position.y);
                ShowTip();
                break;

            case "AudioButton5":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = ade2;
                audioSrc.Play();
                Localize.localizationKey = "scn11_5";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_5b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn5.transform.position.x, canvasRadial.transform.position.y);
                icontip1.transform.position = new Vector2(audioBtn6.transform.position.x, icontip1.transform.position.y);
                ShowTip();
                break;

            case "AudioButton6":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = res2;
                audioSrc.Play();
                Localize.localizationKey = "scn11_6";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_6b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn6.transform.position.x, canvasRadial.transform.position.y);
                icontip1.SetActive(false);
                break;

            case "AudioButton7":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = nar3;
                audioSrc.Play();
                Localize.localizationKey = "scn11_7";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_7b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);
                icontip1.transform.position = new Vector2(audioBtn8.transform.position.x, icontip1.transform.position.y);
                ShowTip();
                break;

            case "AudioButton8":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = ade3;
                audioSrc.Play();
                Localize.localizationKey = "scn11_8";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_8b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn8.transform.position.x, canvasRadial.transform.position.y);
                icontip1.transform.position = new Vector2(audioBtn9.transform.position.x, icontip1.transform.position.y);
                ShowTip();
                break;

            case "AudioButton9":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = res3;
                audioSrc.Play();
                Localize.localizationKey = "scn11_9";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_9b";
                locScriptYor.UpdateLocale();
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // button
                canvasRadial.transform.position = new Vector2(audioBtn9.transform.position.x, canvasRadial.transform.position.y);
                icontip1.SetActive(false);
                break;

            // The narration button leaves isGreeting unchanged and has no entry in
            // DefineButtonAlpha, so the button alphas keep their previous state.
            case "NarButton11":
                if (audioSrc.isPlaying)
                    audioSrc.Stop();
                audioSrc.clip = nar0;
                audioSrc.Play();
                Localize.localizationKey = "scn11_0";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn11_0b";
                locScriptYor.UpdateLocale();

                // button
                canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);
                icontip1.SetActive(false);
                break;
        }

        // Stored in the static field, so Update on every zone's copy drives the character
        // animations for this button.
        currentAudioBtn = btnName;
        DefineButtonAlpha(btnName);
    }

    // Enable narration button
    private void EnableSubLevel0()
    {
       // A button whose renderer is off also has its collider off, so it is neither drawn nor hit.
       narBtnRend.enabled = true;
        narBtnCol.enabled = true;
        // canvasRadial is shared by all groups, so enabling any group shows it.
        canvasRadial.SetActive(true);
    }

     // Enable first group of buttons
    private void EnableSubLevel1()
    {
        audioBtnRend1.enabled = true;
        audioBtnRend2.enabled = true;
        audioBtnRend3.enabled = true;
        audioBtnCol1.enabled = true;
        audioBtnCol2.enabled = true;
        audioBtnCol3.enabled = true;
        canvasRadial.SetActive(true);
    }

    // Enable second group of buttons
    private void EnableSubLevel2()
    {
        audioBtnRend4.enabled = true;
        audioBtnRend5.enabled = true;
        audioBtnRend6.enabled = true;
        audioBtnCol4.enabled = true;
        audioBtnCol5.enabled = true;
        audioBtnCol6.enabled = true;
        canvasRadial.SetActive(true);
    }

    // Enable third group of buttons
    private void EnableSubLevel3()
    {
        audioBtnRend7.enabled = true;
        audioBtnRend8.enabled = true;
        audioBtnRend9.enabled = true;
        audioBtnCol7.enabled = true;
        audioBtnCol8.enabled = true;
        audioBtnCol9.enabled = true;
        canvasRadial.SetActive(true);
    }

    // Disable narration button
    private void DisableSubLevel0()
    {
        // Turning canvasRadial off here also hides it for any group still shown, and
        // OnTriggerStay2D turns it back on while a zone stays occupied.
        narBtnRend.enabled = false;
        narBtnCol.enabled = false;
        canvasRadial.SetActive(false);
    }

    // Disable first group of buttons
    private void DisableSubLevel1()
    {
        audioBtnRend1.enabled = false;
        audioBtnRend2.enabled = false;
        audioBtnRend3.enabled = false;
        audioBtnCol1.enabled = false;
        audioBtnCol2.enabled = false;
        audioBtnCol3.enabled = false;
        canvasRadial.SetActive(false);
    }

    // Disable second group of buttons
    private void DisableSubLevel2()
    {
        audioBtnRend4.enabled = false;
        audioBtnRend5.enabled = false;
        audioBtnRend6.enabled = false;
        audioBtnCol4.enabled = false;
        audioBtnCol5.enabled = false;
        audioBtnCol6.enabled = false;
        canvasRadial.SetActive(false);
    }

    // Disable third group of buttons
    private void DisableSubLevel3()
    {
        audioBtnRend7.enabled = false;
        audioBtnRend8.enabled = false;
        audioBtnRend9.enabled = false;
        audioBtnCol7.enabled = false;
        audioBtnCol8.enabled = false;
        audioBtnCol9.enabled = false;
        canvasRadial.SetActive(false);
    }

    // Changes alpha of current button, designed for 3 buttons per edition
    private void DefineButtonAlpha(string btnName)
    {
        // Only the pressed button's group changes: AudioButton5 gives buttons 4 and 6 alpha 0.5
        // and button 5 alpha 1, leaving groups one and three as they were. Unmatched names,
        // NarButton11 included, change nothing.
        switch(btnName)
        {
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

    private void Update()
    {
        // Runs on every copy each frame, so the bar and the talk flags follow the source even when
        // its zone is not occupied.
        if (audioSrc.isPlaying)
        {

            // audio progression
            currValue = (audioSrc.time / audioSrc.clip.length) * 1;
            // The fill is the played fraction: 3 s into a 12 s clip gives 3 / 12 = 0.25, so the
            // bar goes from 0 to 1 over the length of the clip.
            imgBar.fillAmount = currValue;

            // Clip names are the loaded asset names, so the four narration clips go to
            // DetAnimation2, which only clears flags, and every other clip goes to DetAnimation1,
            // which can set one.
            if (audioSrc.clip.name != "scn11_nar_0" && audioSrc.clip.name != "scn11_nar_1" 
                && audioSrc.clip.name != "scn11_nar_2" && audioSrc.clip.name != "scn11_nar_3")
                DetAnimation1(currentAudioBtn);
            else
                DetAnimation2(currentAudioBtn);
        }
        else
        {
            // With the source idle the bar empties, and the talk flag of the last pressed button's
            // character is cleared.
            imgBar.fillAmount = 0;
            DetAnimation2(currentAudioBtn);
        }   
    }

    // set animation per second for characters if their voice is playing
    private void DetAnimation1(string currBtn)
    {
        // 3rd character first button
        if (currBtn == "AudioButton3")
            chAnim1.SetBool("isCharTalk1", true);
        else
            chAnim1.SetBool("isCharTalk1", false);
        
        // 3rd character second button
        if (currBtn == "AudioButton6")
            chAnim2.SetBool("isCharTalk2", true);
        else
            chAnim2.SetBool("isCharTalk2", false);
        
        // 3rd character third button
        if (currBtn == "AudioButton9")
            chAnim3.SetBool("isCharTalk3", true);
        else
            chAnim3.SetBool("isCharTalk3", false);
        
        // Adelina first button
        // Adelina second button
        // Adelina third button
        if (currBtn == "AudioButton1" || currBtn == "AudioButton4" || currBtn == "AudioButton7")
        {
            // Each character's flag is true only for its own button: 3 for the first, 6 for the
            // second and 9 for the third. With button 5 all three end false, and for 1, 4 and 7
            // all three are set false here as well.
            chAnim1.SetBool("isCharTalk1", false);
            chAnim2.SetBool("isCharTalk2", false);
            chAnim3.SetBool("isCharTalk3", false);
        }
    }

    // set animation per second for characters if their voice is not playing
    private void DetAnimation2(string currBtn)
    {
        // 3rd character first button
        if (currBtn == "AudioButton3")
            chAnim1.SetBool("isCharTalk1", false);

        // 3rd character second button
        else if (currBtn == "AudioButton6")
            chAnim2.SetBool("isCharTalk2", false);

        // 3rd character third button
        else if (currBtn == "AudioButton9")
            chAnim3.SetBool("isCharTalk3", false);

        // Adelina first button
        // Adelina second button
        // Adelina third button
        if (currBtn == "AudioButton1" || currBtn == "AudioButton4" || currBtn == "AudioButton7")
        {
            // Unlike DetAnimation1, only the character tied to the last pressed button is cleared.
            // Before any press currentAudioBtn is null, and then no flag changes.
            chAnim1.SetBool("isCharTalk1", false);
            chAnim2.SetBool("isCharTalk2", false);
            chAnim3.SetBool("isCharTalk3", false);
        }
    }

    private void ShowTip()
    {
        // Only shows the tip; where it sits was set by the caller beforehand.
        icontip1.SetActive(true);
    }

    // for _YOR-WEA
    public void SwitchLangText()
    {
        // langSwitch starts false and Awake hides locTextYor, so the first call shows locTextYor
        // and hides locText, and the next call swaps them back.
        if (langSwitch == false)
        {
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else
        {
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        // Flipped after the swap, so the flag records which text the next call will hide.
        langSwitch = !langSwitch;
    }
}
