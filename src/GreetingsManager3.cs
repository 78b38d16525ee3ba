using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// One copy of this component sits on each trigger object, and each copy picks its branch from its
/// own GameObject name. Every copy writes grtMgrInstance in Awake, so that field ends up holding
/// whichever copy ran Awake last.
/// </summary>
public class GreetingsManager3 : MonoBehaviour
{
    // parent game object of the audio buttons
    public GameObject audioButtons;

    // main camera game object
    public GameObject mainCamera;

    // characters game object
    public GameObject characters;

    // canvas radial gameobject
    public GameObject canvasRadial;

    // radial image bar preloader
    public Image imgBar; 

    // current audio progress value
    private float currValue;

	// localization (eng)
	public Text locText;

    // localization (yoruba)
    public Text locTextYor;

	/// <summary>
	/// This Localize component is read from the English Text object and updated on every key
	/// change.
	/// </summary>
	private Localize locScript;

    /// <summary>
    /// This Localize component is read from the Yoruba Text object. It is updated alongside the
    /// English one, even while hidden.
    /// </summary>
    private Localize locScriptYor;

    // side 1 panel for text (popup)
	private GameObject panel;

    // 6 characters
    private GameObject ch8;
    private GameObject ch9;
    private GameObject ch10;
    private GameObject ch11;
    private GameObject ch12;
    private GameObject ch13;

    // 6 character animators
    private Animator chAnim8;
    private Animator chAnim9;
    private Animator chAnim10;
    private Animator chAnim11;
    private Animator chAnim12;
    private Animator chAnim13;

    // current button selected
    // Shared by every zone's copy, so each copy's Update animates the button last pressed.
    private static string currentAudioBtn;
    private GameObject audioBtn1;
    private GameObject audioBtn2;
    private GameObject audioBtn3;
    private GameObject audioBtn4;
    private GameObject audioBtn5;
    private GameObject audioBtn6;
    private GameObject audioBtn7;
    private GameObject audioBtn8;
    private GameObject audioBtn9;
    private GameObject audioBtn10;
    private GameObject audioBtn11;
    private GameObject audioBtn12;
    private GameObject audioBtn13;
    private GameObject audioBtn14;
    private GameObject audioBtn15;
    private GameObject audioBtn16;
    private GameObject audioBtn17;
    private GameObject audioBtn18;
    private GameObject narBtn;

    private SpriteRenderer audioBtnRend1;
    private SpriteRenderer audioBtnRend2;
    private SpriteRenderer audioBtnRend3;
    private SpriteRenderer audioBtnRend4;
    private SpriteRenderer audioBtnRend5;
    private SpriteRenderer audioBtnRend6;
    private SpriteRenderer audioBtnRend7;
    private SpriteRenderer audioBtnRend8;
    private SpriteRenderer audioBtnRend9;
    private SpriteRenderer audioBtnRend10;
    private SpriteRenderer audioBtnRend11;
    private SpriteRenderer audioBtnRend12;
    private SpriteRenderer audioBtnRend13;
    private SpriteRenderer audioBtnRend14;
    private SpriteRenderer audioBtnRend15;
    private SpriteRenderer audioBtnRend16;
    private SpriteRenderer audioBtnRend17;
    private SpriteRenderer audioBtnRend18;
    private SpriteRenderer narBtnRend;

    private BoxCollider2D audioBtnCol1;
    private BoxCollider2D audioBtnCol2;
    private BoxCollider2D audioBtnCol3;
    private BoxCollider2D audioBtnCol4;
    private BoxCollider2D audioBtnCol5;
    private BoxCollider2D audioBtnCol6;
    private BoxCollider2D audioBtnCol7;
    private BoxCollider2D audioBtnCol8;
    private BoxCollider2D audioBtnCol9;
    private BoxCollider2D audioBtnCol10;
    private BoxCollider2D audioBtnCol11;
    private BoxCollider2D audioBtnCol12;
    private BoxCollider2D audioBtnCol13;
    private BoxCollider2D audioBtnCol14;
    private BoxCollider2D audioBtnCol15;
    private BoxCollider2D audioBtnCol16;
    private BoxCollider2D audioBtnCol17;
    private BoxCollider2D audioBtnCol18;
    private BoxCollider2D narBtnCol;

    private AudioSource audioSrc;

    private AudioClip nar0;
    private AudioClip nar8;
    private AudioClip ade8;
    private AudioClip res8;
    private AudioClip nar9;
    private AudioClip ade9;
    private AudioClip res9;
    private AudioClip nar10;
    private AudioClip ade10;
    private AudioClip res10;
    private AudioClip nar11;
    private AudioClip ade11;
    private AudioClip res11;
    private AudioClip nar12;
    private AudioClip ade12;
    private AudioClip res12;
    private AudioClip nar13;
    private AudioClip ade13;
    private AudioClip res13;

    // static instance of the greetings manager
    public static GreetingsManager3 grtMgrInstance;

    /// <summary>
    /// This is the full-alpha tint for the selected button in a group.
    /// </summary>
    private Color tempEnabled;
    
    /// <summary>
    /// This is the half-alpha tint for the unselected buttons in a group.
    /// </summary>
    private Color tempDisabled;

    // boolean to keep track of whether or not localization has changed
    private bool langSwitch;

	// transparent background image button
	public Button BgTrans;
	
    // Awake is called when the script instance is loaded
    private void Awake () 
    { 
        // store this greetings manager as the static instance
        grtMgrInstance = this;

        // set preloader bar color
        imgBar.color = new Color(0, 255, 0);

        // initialize localization scripts
        locScript = locText.gameObject.GetComponent<Localize>();
        // The English Text gets the raw key string here. Start then runs UpdateLocale on both
        // components, so the panel shows the localized blank entry before the first frame.
        locText.text = "scnBlank";

        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        // localizationKey is a static field shared by every Localize component. It must be set
        // right before each UpdateLocale call, because that call reads whatever key was written
        // last. This is why the key is written again before each of the two updates.
        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();

        // toggle set up (set eng to active by default)
        locTextYor.gameObject.SetActive(false);
        
        // deactivate the transparent background buttons
        BgTrans.gameObject.SetActive(false);

        // get gameobjects
        ch8 = characters.transform.GetChild(0).gameObject;
        // The characters parent needs at least six children. Their order fixes which Animator
        // receives which isCharTalk parameter.
        ch9 = characters.transform.GetChild(1).gameObject;
        ch10 = characters.transform.GetChild(2).gameObject;
        ch11 = characters.transform.GetChild(3).gameObject;
        ch12 = characters.transform.GetChild(4).gameObject;
        ch13 = characters.transform.GetChild(5).gameObject;

        // get character animators
        chAnim8 = ch8.GetComponent<Animator>();
        chAnim9 = ch9.GetComponent<Animator>();
        chAnim10 = ch10.GetComponent<Animator>();
        chAnim11 = ch11.GetComponent<Animator>();
        chAnim12 = ch12.GetComponent<Animator>();
        chAnim13 = ch13.GetComponent<Animator>();

        // get audio clips
        nar0 = Resources.Load ("Audio/scn13_nar_0") as AudioClip;
        nar8 = Resources.Load ("Audio/scn13_nar_1") as AudioClip;
        ade8 = Resources.Load ("Audio/scn13_ade_1") as AudioClip;
        res8 = Resources.Load ("Audio/scn13_res_1") as AudioClip;
        nar9 = Resources.Load ("Audio/scn13_nar_2") as AudioClip;
        ade9 = Resources.Load ("Audio/scn13_ade_2") as AudioClip;
        // Some reply clips are shared between characters, not numbered per scene. The names of
        // these Resources assets matter, because Update treats any clip whose name is not in its
        // narration list as a reply.
        res9 = Resources.Load ("Audio/res_ase_m") as AudioClip;
        nar10 = Resources.Load ("Audio/scn13_nar_3") as AudioClip;
        ade10 = Resources.Load ("Audio/scn13_ade_3") as AudioClip;
        res10 = Resources.Load ("Audio/res_ase_b") as AudioClip;
        nar11 = Resources.Load ("Audio/scn13_nar_4") as AudioClip;
        ade11 = Resources.Load ("Audio/scn13_ade_4") as AudioClip;
        res11 = Resources.Load ("Audio/scn13_res_4") as AudioClip;
        nar12 = Resources.Load ("Audio/scn13_nar_5") as AudioClip;
        ade12 = Resources.Load ("Audio/scn13_ade_5") as AudioClip;
        res12 = Resources.Load ("Audio/res_o_ase_m") as AudioClip;
        nar13 = Resources.Load ("Audio/scn13_nar_6") as AudioClip;
        ade13 = Resources.Load ("Audio/scn13_ade_6") as AudioClip;
        res13 = Resources.Load ("Audio/scn13_res_6") as AudioClip;

        // get gameobjects
        audioBtn1 = audioButtons.transform.GetChild(0).gameObject;
        // Buttons are matched by child index, not by name. The audioButtons parent needs at least
        // 19 children, with the 18 character buttons first in groups of three, one group per
        // character, and the narrator button at index 18. Reordering the hierarchy silently remaps
        // every button.
        audioBtn2 = audioButtons.transform.GetChild(1).gameObject;
        audioBtn3 = audioButtons.transform.GetChild(2).gameObject;
        audioBtn4 = audioButtons.transform.GetChild(3).gameObject;
        audioBtn5 = audioButtons.transform.GetChild(4).gameObject;
        audioBtn6 = audioButtons.transform.GetChild(5).gameObject;
        audioBtn7 = audioButtons.transform.GetChild(6).gameObject;
        audioBtn8 = audioButtons.transform.GetChild(7).gameObject;
        audioBtn9 = audioButtons.transform.GetChild(8).gameObject;
        audioBtn10 = audioButtons.transform.GetChild(9).gameObject;
        audioBtn11 = audioButtons.transform.GetChild(10).gameObject;
        audioBtn12 = audioButtons.transform.GetChild(11).gameObject;
        audioBtn13 = audioButtons.transform.GetChild(12).gameObject;
        audioBtn14 = audioButtons.transform.GetChild(13).gameObject;
        audioBtn15 = audioButtons.transform.GetChild(14).gameObject;
        audioBtn16 = audioButtons.transform.GetChild(15).gameObject;
        audioBtn17 = audioButtons.transform.GetChild(16).gameObject;
        audioBtn18 = audioButtons.transform.GetChild(17).gameObject;
        narBtn = audioButtons.transform.GetChild(18).gameObject;

        // get audio source
        audioSrc = mainCamera.GetComponent<AudioSource>();

        // set audio button sprites
        audioBtnRend1 = audioBtn1.GetComponent<SpriteRenderer>();
        audioBtnRend2 = audioBtn2.GetComponent<SpriteRenderer>();
        audioBtnRend3 = audioBtn3.GetComponent<SpriteRenderer>();
        audioBtnRend4 = audioBtn4.GetComponent<SpriteRenderer>();
        audioBtnRend5 = audioBtn5.GetComponent<SpriteRenderer>();
        audioBtnRend6 = audioBtn6.GetComponent<SpriteRenderer>();
        audioBtnRend7 = audioBtn7.GetComponent<SpriteRenderer>();
        audioBtnRend8 = audioBtn8.GetComponent<SpriteRenderer>();
        audioBtnRend9 = audioBtn9.GetComponent<SpriteRenderer>();
        audioBtnRend10 = audioBtn10.GetComponent<SpriteRenderer>();
        audioBtnRend11 = audioBtn11.GetComponent<SpriteRenderer>();
        audioBtnRend12 = audioBtn12.GetComponent<SpriteRenderer>();
        audioBtnRend13 = audioBtn13.GetComponent<SpriteRenderer>();
        audioBtnRend14 = audioBtn14.GetComponent<SpriteRenderer>();
        audioBtnRend15 = audioBtn15.GetComponent<SpriteRenderer>();
        audioBtnRend16 = audioBtn16.GetComponent<SpriteRenderer>();
        audioBtnRend17 = audioBtn17.GetComponent<SpriteRenderer>();
        audioBtnRend18 = audioBtn18.GetComponent<SpriteRenderer>();
        narBtnRend = narBtn.GetComponent<SpriteRenderer>();

        // set audio button colliders
        audioBtnCol1 = audioBtn1.GetComponent<BoxCollider2D>();
        audioBtnCol2 = audioBtn2.GetComponent<BoxCollider2D>();
        audioBtnCol3 = audioBtn3.GetComponent<BoxCollider2D>();
        audioBtnCol4 = audioBtn4.GetComponent<BoxCollider2D>();
        audioBtnCol5 = audioBtn5.GetComponent<BoxCollider2D>();
        audioBtnCol6 = audioBtn6.GetComponent<BoxCollider2D>();
        audioBtnCol7 = audioBtn7.GetComponent<BoxCollider2D>();
        audioBtnCol8 = audioBtn8.GetComponent<BoxCollider2D>();
        audioBtnCol9 = audioBtn9.GetComponent<BoxCollider2D>();
        audioBtnCol10 = audioBtn10.GetComponent<BoxCollider2D>();
        audioBtnCol11 = audioBtn11.GetComponent<BoxCollider2D>();
        audioBtnCol12 = audioBtn12.GetComponent<BoxCollider2D>();
        audioBtnCol13 = audioBtn13.GetComponent<BoxCollider2D>();
        audioBtnCol14 = audioBtn14.GetComponent<BoxCollider2D>();
        audioBtnCol15 = audioBtn15.GetComponent<BoxCollider2D>();
        audioBtnCol16 = audioBtn16.GetComponent<BoxCollider2D>();
        audioBtnCol17 = audioBtn17.GetComponent<BoxCollider2D>();
        audioBtnCol18 = audioBtn18.GetComponent<BoxCollider2D>();
        narBtnCol = narBtn.GetComponent<BoxCollider2D>();

        // disable all sublevels
        DisableSubLevel0();
        // All buttons and the radial canvas start hidden and unclickable. They only appear once
        // the player enters a trigger.
        DisableSubLevel1();
        DisableSubLevel2();
        DisableSubLevel3();
        DisableSubLevel4();
        DisableSubLevel5();
        DisableSubLevel6();

        // create colors for each of the state
        tempEnabled = audioBtnRend1.color;
        tempEnabled.a = 1f;

        tempDisabled = audioBtnRend1.color;
        tempDisabled.a = 0.5f;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }
    
    // Start is called before the first frame update
    private void Start () 
    {
        // initialze narration panel
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();

        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();
    }

    /// <summary>
    /// Entering a trigger shows that character's three buttons, highlights the first one, which is
    /// the narration, and moves the progress ring under it. It also shows the matching text in both
    /// languages.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        // narrate character audio clip depending on what collider is hit
        if (this.gameObject.name == "AudioTrigger8")
        {
            // enable audio buttons (character 8)
            EnableSubLevel1();
            // change alpha value according to specific button selected
            audioBtnRend1.color = tempEnabled;
            audioBtnRend2.color = tempDisabled;
            audioBtnRend3.color = tempDisabled;
            // set canvas radial under selected button
            // set canvas position
            canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar8;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_1";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_1b";
            locScriptYor.UpdateLocale();
        }
        else if (this.gameObject.name == "AudioTrigger9")
        {
            // enable audio buttons (character 9)
            EnableSubLevel2();
            // change alpha value according to specific button selected
            audioBtnRend4.color = tempEnabled;
            audioBtnRend5.color = tempDisabled;
            audioBtnRend6.color = tempDisabled;
            // set canvas position
            canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar9;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_4";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_4b";
            locScriptYor.UpdateLocale();
        }
        else if (this.gameObject.name == "AudioTrigger10")
        {
            // enable audio buttons (character 10)
            EnableSubLevel3();
            // change alpha value according to specific button selected
            audioBtnRend7.color = tempEnabled;
            audioBtnRend8.color = tempDisabled;
            audioBtnRend9.color = tempDisabled;
            // set canvas position
            canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar10;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_7";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_7b";
            locScriptYor.UpdateLocale();
        }
        else if (this.gameObject.name == "AudioTrigger11")
        {
            // enable audio buttons (character 11)
            EnableSubLevel4();
            // change alpha value according to specific button selected
            audioBtnRend10.color = tempEnabled;
            audioBtnRend11.color = tempDisabled;
            audioBtnRend12.color = tempDisabled;
            // set canvas position
            canvasRadial.transform.position = new Vector2(audioBtn10.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar11;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_10";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_10b";
            locScriptYor.UpdateLocale();
        }
        else if (this.gameObject.name == "AudioTrigger12")
        {
            // enable audio buttons (character 12)
            EnableSubLevel5();
            // change alpha value according to specific button selected
            audioBtnRend13.color = tempEnabled;
            audioBtnRend14.color = tempDisabled;
            audioBtnRend15.color = tempDisabled;
            // set canvas position
            canvasRadial.transform.position = new Vector2(audioBtn13.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar12;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_13";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_13b";
            locScriptYor.UpdateLocale();
        }
        else if (this.gameObject.name == "AudioTrigger13")
        {
            // enable audio buttons (character 13)
            EnableSubLevel6();
            // change alpha value according to specific button selected
            audioBtnRend16.color = tempEnabled;
            audioBtnRend17.color = tempDisabled;
            audioBtnRend18.color = tempDisabled;
            // set canvas position
            canvasRadial.transform.position = new Vector2(audioBtn16.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar13;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_16";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_16b";
            locScriptYor.UpdateLocale();
        }
        else if (this.gameObject.name == "AudioTrigger0")
        { 
            // enable audio buttons (chieftain)
            EnableSubLevel0();
            // set canvas position
            canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);

            // play narration only if no other audio is being played
            if(!audioSrc.isPlaying)
            {
                audioSrc.clip = nar0;
                audioSrc.Play();
            }

            // play specific character narration text
            Localize.localizationKey = "scn13_0";
            locScript.UpdateLocale();

            Localize.localizationKey = "scn13_0b";
            locScriptYor.UpdateLocale();

        }

        // activate background transparent button
        BgTrans.gameObject.SetActive(true);

        // modify alpha value of button selector
        DefineButtonAlpha(audioSrc.clip.name);
    }

    /// <summary>
    /// All DisableSubLevel methods share canvasRadial. Leaving one trigger while still overlapping
    /// another would hide the canvas, so staying inside re-enables this trigger's buttons and
    /// canvas on every physics step.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        // narrate character audio clip depending on what collider is hit
        if (this.gameObject.name == "AudioTrigger8")
        {
            // enable audio buttons (character 8)
            EnableSubLevel1();
            
        }
        else if (this.gameObject.name == "AudioTrigger9")
        {
            // enable audio buttons (character 9)
            EnableSubLevel2();
        }
        else if (this.gameObject.name == "AudioTrigger10")
        {
            // enable audio buttons (character 10)
            EnableSubLevel3();
        }
        else if (this.gameObject.name == "AudioTrigger11")
        {
            // enable audio buttons (character 11)
            EnableSubLevel4();
        }
        else if (this.gameObject.name == "AudioTrigger12")
        {
            // enable audio buttons (character 12)
            EnableSubLevel5();
        }
        else if (this.gameObject.name == "AudioTrigger13")
        {
            // enable audio buttons (character 13)
            EnableSubLevel6();
        }
        else if (this.gameObject.name == "AudioTrigger0")
        {
            // enable audio buttons (chieftain)
            EnableSubLevel0();
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        // narrate character audio clip depending on what collider is hit
        if (this.gameObject.name == "AudioTrigger8")
        {
            // disable audio buttons (character 8)
            DisableSubLevel1();

            // Audio stops when the player walks away. Update then sees isPlaying false, clears the
            // progress ring and stops any talking animation.
            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }
        else if (this.gameObject.name == "AudioTrigger9")
        {
            // disable audio buttons (character 9)
            DisableSubLevel2();

            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }
        else if (this.gameObject.name == "AudioTrigger10")
        {
            // disable audio buttons (character 10)
            DisableSubLevel3();

            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }
        else if (this.gameObject.name == "AudioTrigger11")
        {
            // disable audio buttons (character 11)
            DisableSubLevel4();
            
            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }
        else if (this.gameObject.name == "AudioTrigger12")
        {
            // disable audio buttons (character 12)
            DisableSubLevel5();
            
            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }
        else if (this.gameObject.name == "AudioTrigger13")
        {
            // disable audio buttons (character 13)
            DisableSubLevel6();

            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }
        else if (this.gameObject.name == "AudioTrigger0")
        {
            // disable audio buttons (chieftain)
            DisableSubLevel0();

            if(audioSrc.isPlaying)
            {
                // stop audio source clip
                audioSrc.Stop();
            }
        }

        // reset narration panel
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();

        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();

        // deactivate transparent background
        BgTrans.gameObject.SetActive(false);
    }

    // play narration on individual buttons
    public void PlayGreetingsSnd(string btnName)
    {
        // based on button name, narrate specific audio
        switch(btnName)
        {
            case "AudioButton1":
                // Any clip that is playing is stopped, so the new clip always starts from the
                // beginning.
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }

                // play narration accordingly
                audioSrc.clip = nar8;
                audioSrc.Play();

                Localize.localizationKey = "scn13_1";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_1b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton2":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }

                // play narration accordingly
                audioSrc.clip = ade8;
                audioSrc.Play();

                Localize.localizationKey = "scn13_2";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_2b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn2.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton3":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }

                // play narration accordingly
                audioSrc.clip = res8;
                audioSrc.Play();

                Localize.localizationKey = "scn13_3";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_3b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn3.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton4":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = nar9;
                audioSrc.Play();

                Localize.localizationKey = "scn13_4";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_4b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton5":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = ade9;
                audioSrc.Play();

                Localize.localizationKey = "scn13_5";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_5b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn5.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton6":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = res9;
                audioSrc.Play();

                Localize.localizationKey = "scn13_6";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_6b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn6.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton7":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = nar10;
                audioSrc.Play();

                Localize.localizationKey = "scn13_7";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_7b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton8":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = ade10;
                audioSrc.Play();

                Localize.localizationKey = "scn13_8";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_8b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn8.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton9":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = res10;
                audioSrc.Play();

                Localize.localizationKey = "scn13_9";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_9b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn9.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton10":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = nar11;
                audioSrc.Play();

                Localize.localizationKey = "scn13_10";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_10b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn10.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton11":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = ade11;
                audioSrc.Play();

                Localize.localizationKey = "scn13_11";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_11b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn11.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton12":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = res11;
                audioSrc.Play();

                Localize.localizationKey = "scn13_12";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_12b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn12.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton13":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = nar12;
                audioSrc.Play();

                Localize.localizationKey = "scn13_13";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_13b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isProstrating", false);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn13.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton14":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = ade12;
                audioSrc.Play();

                Localize.localizationKey = "scn13_14";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_14b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isProstrating", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn14.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton15":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = res12;
                audioSrc.Play();

                Localize.localizationKey = "scn13_15";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_15b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isProstrating", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn15.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton16":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = nar13;
                audioSrc.Play();

                Localize.localizationKey = "scn13_16";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_16b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn16.transform.position.x, canvasRadial.transform.position.y);

            break;

            case "AudioButton17":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = ade13;
                audioSrc.Play();

                Localize.localizationKey = "scn13_17";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_17b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn17.transform.position.x, canvasRadial.transform.position.y);

            break;
            
            case "AudioButton18":
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
            
                // play narration accordingly
                audioSrc.clip = res13;
                audioSrc.Play();

                Localize.localizationKey = "scn13_18";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_18b";
                locScriptYor.UpdateLocale();

                // change animation of character based on audio narration
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);

                // set canvas position
                canvasRadial.transform.position = new Vector2(audioBtn18.transform.position.x, canvasRadial.transform.position.y);

            break;

            // The narrator button sets no Animator bool, so the player character keeps its
            // previous pose.
            case "NarButton13":   
                if(audioSrc.isPlaying)
                {
                    // stop audio source clip
                    audioSrc.Stop();
                }
                
                // play narration accordingly
                audioSrc.clip = nar0;
                audioSrc.Play();

                Localize.localizationKey = "scn13_0";
                locScript.UpdateLocale();

                Localize.localizationKey = "scn13_0b";
                locScriptYor.UpdateLocale();

                // set canvas position
                canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);

            break;

        }

        // remember the button clicked so that Update can
        // drive the character animations from it
        currentAudioBtn = btnName;

        // modify alpha value of button selector
        DefineButtonAlpha(btnName);
    }

    // enable narration button and activate canvas
    private void EnableSubLevel0()
    {
    	// set boxcollider of buttons (character 0)
    	narBtnRend.enabled = true;
    	// The renderer and the collider are switched together, so a hidden button can never be
    	// clicked.
    	narBtnCol.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable narration button and deactivate canvas
    private void DisableSubLevel0()
    {
        // set boxcollider of buttons (character 0)
        narBtnRend.enabled = false;
        narBtnCol.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // enable audio buttons and activate canvas
    private void EnableSubLevel1()
    {
        // set boxcollider of buttons (character 8)
        audioBtnRend1.enabled = true;
        audioBtnRend2.enabled = true;
        audioBtnRend3.enabled = true;
        audioBtnCol1.enabled = true;
        audioBtnCol2.enabled = true;
        audioBtnCol3.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable audio buttons and deactivate canvas
    private void DisableSubLevel1()
    {
        // set boxcollider of buttons (character 8)
        audioBtnRend1.enabled = false;
        audioBtnRend2.enabled = false;
        audioBtnRend3.enabled = false;
        audioBtnCol1.enabled = false;
        audioBtnCol2.enabled = false;
        audioBtnCol3.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // enable audio buttons and activate canvas
    private void EnableSubLevel2()
    {
        // set boxcollider of buttons (character 9)
        audioBtnRend4.enabled = true;
        audioBtnRend5.enabled = true;
        audioBtnRend6.enabled = true;
        audioBtnCol4.enabled = true;
        audioBtnCol5.enabled = true;
        audioBtnCol6.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable audio buttons and deactivate canvas
    private void DisableSubLevel2()
    {
        // set boxcollider of buttons (character 9)
        audioBtnRend4.enabled = false;
        audioBtnRend5.enabled = false;
        audioBtnRend6.enabled = false;
        audioBtnCol4.enabled = false;
        audioBtnCol5.enabled = false;
        audioBtnCol6.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // enable audio buttons and activate canvas
    private void EnableSubLevel3()
    {
        // set boxcollider of buttons (character 10)
        audioBtnRend7.enabled = true;
        audioBtnRend8.enabled = true;
        audioBtnRend9.enabled = true;
        audioBtnCol7.enabled = true;
        audioBtnCol8.enabled = true;
        audioBtnCol9.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable audio buttons and deactivate canvas
    private void DisableSubLevel3()
    {
        // set boxcollider of buttons (character 10)
        audioBtnRend7.enabled = false;
        audioBtnRend8.enabled = false;
        audioBtnRend9.enabled = false;
        audioBtnCol7.enabled = false;
        audioBtnCol8.enabled = false;
        audioBtnCol9.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // enable audio buttons and activate canvas
    private void EnableSubLevel4()
    {
        // set boxcollider of buttons (character 11)
        audioBtnRend10.enabled = true;
        audioBtnRend11.enabled = true;
        audioBtnRend12.enabled = true;
        audioBtnCol10.enabled = true;
        audioBtnCol11.enabled = true;
        audioBtnCol12.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable audio buttons and deactivate canvas
    private void DisableSubLevel4()
    {
        // set boxcollider of buttons (character 11)
        audioBtnRend10.enabled = false;
        audioBtnRend11.enabled = false;
        audioBtnRend12.enabled = false;
        audioBtnCol10.enabled = false;
        audioBtnCol11.enabled = false;
        audioBtnCol12.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // enable audio buttons and activate canvas
    private void EnableSubLevel5()
    {
        // set boxcollider of buttons (character 12)
        audioBtnRend13.enabled = true;
        audioBtnRend14.enabled = true;
        audioBtnRend15.enabled = true;
        audioBtnCol13.enabled = true;
        audioBtnCol14.enabled = true;
        audioBtnCol15.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable audio buttons and deactivate canvas
    private void DisableSubLevel5()
    {
        // set boxcollider of buttons (character 12)
        audioBtnRend13.enabled = false;
        audioBtnRend14.enabled = false;
        audioBtnRend15.enabled = false;
        audioBtnCol13.enabled = false;
        audioBtnCol14.enabled = false;
        audioBtnCol15.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // enable audio buttons and activate canvas
    private void EnableSubLevel6()
    {
        // set boxcollider of buttons (character 13)
        audioBtnRend16.enabled = true;
        audioBtnRend17.enabled = true;
        audioBtnRend18.enabled = true;
        audioBtnCol16.enabled = true;
        audioBtnCol17.enabled = true;
        audioBtnCol18.enabled = true;

        // activate buttons canvas
        canvasRadial.SetActive(true);
    }

    // disable audio buttons and deactivate canvas
    private void DisableSubLevel6()
    {
        // set boxcollider of buttons (character 13)
        audioBtnRend16.enabled = false;
        audioBtnRend17.enabled = false;
        audioBtnRend18.enabled = false;
        audioBtnCol16.enabled = false;
        audioBtnCol17.enabled = false;
        audioBtnCol18.enabled = false;

        // deactivte the buttons canvas
        canvasRadial.SetActive(false);
    }

    // based on which button is pressed, set the transparent alpha value
    private void DefineButtonAlpha(string btnName)
    {
        // based on button selected, change transparency level
        switch(btnName)
        {
            case "AudioButton1":
                // change alpha value of button to full (audio playing)
                audioBtnRend1.color = tempEnabled;
                audioBtnRend2.color = tempDisabled;
                audioBtnRend3.color = tempDisabled;

                break;

            case "AudioButton2":
                // change alpha value of button to full (audio playing)
                audioBtnRend1.color = tempDisabled;
                audioBtnRend2.color = tempEnabled;
                audioBtnRend3.color = tempDisabled;

                break;

            case "AudioButton3":
                // change alpha value of button to full (audio playing)
                audioBtnRend1.color = tempDisabled;
                audioBtnRend2.color = tempDisabled;
                audioBtnRend3.color = tempEnabled;

                break;

            case "AudioButton4":
                // change alpha value of button to full (audio playing)
                audioBtnRend4.color = tempEnabled;
                audioBtnRend5.color = tempDisabled;
                audioBtnRend6.color = tempDisabled;

                break;

            case "AudioButton5":
                // change alpha value of button to full (audio playing)
                audioBtnRend4.color = tempDisabled;
                audioBtnRend5.color = tempEnabled;
                audioBtnRend6.color = tempDisabled;

                break;

            case "AudioButton6":
                // change alpha value of button to full (audio playing)
                audioBtnRend4.color = tempDisabled;
                audioBtnRend5.color = tempDisabled;
                audioBtnRend6.color = tempEnabled;

                break;

            case "AudioButton7":
                // change alpha value of button to full (audio playing)
                audioBtnRend7.color = tempEnabled;
                audioBtnRend8.color = tempDisabled;
                audioBtnRend9.color = tempDisabled;

                break;

            case "AudioButton8":
                // change alpha value of button to full (audio playing)
                audioBtnRend7.color = tempDisabled;
                audioBtnRend8.color = tempEnabled;
                audioBtnRend9.color = tempDisabled;

                break;

            case "AudioButton9":
                // change alpha value of button to full (audio playing)
                audioBtnRend7.color = tempDisabled;
                audioBtnRend8.color = tempDisabled;
                audioBtnRend9.color = tempEnabled;

                break;

            case "AudioButton10":
                // change alpha value of button to full (audio playing)
                audioBtnRend10.color = tempEnabled;
                audioBtnRend11.color = tempDisabled;
                audioBtnRend12.color = tempDisabled;

                break;

            case "AudioButton11":
                // change alpha value of button to full (audio playing)
                audioBtnRend10.color = tempDisabled;
                audioBtnRend11.color = tempEnabled;
                audioBtnRend12.color = tempDisabled;

                break;

            case "AudioButton12":
                // change alpha value of button to full (audio playing)
                audioBtnRend10.color = tempDisabled;
                audioBtnRend11.color = tempDisabled;
                audioBtnRend12.color = tempEnabled;

                break;

            case "AudioButton13":
                // change alpha value of button to full (audio playing)
                audioBtnRend13.color = tempEnabled;
                audioBtnRend14.color = tempDisabled;
                audioBtnRend15.color = tempDisabled;

                break;

            case "AudioButton14":
                // change alpha value of button to full (audio playing)
                audioBtnRend13.color = tempDisabled;
                audioBtnRend14.color = tempEnabled;
                audioBtnRend15.color = tempDisabled;

                break;

            case "AudioButton15":
                // change alpha value of button to full (audio playing)
                audioBtnRend13.color = tempDisabled;
                audioBtnRend14.color = tempDisabled;
                audioBtnRend15.color = tempEnabled;

                break;

            case "AudioButton16":
                // change alpha value of button to full (audio playing)
                audioBtnRend16.color = tempEnabled;
                audioBtnRend17.color = tempDisabled;
                audioBtnRend18.color = tempDisabled;

                break;

            case "AudioButton17":
                // change alpha value of button to full (audio playing)
                audioBtnRend16.color = tempDisabled;
                audioBtnRend17.color = tempEnabled;
                audioBtnRend18.color = tempDisabled;

                break;

            case "AudioButton18":
                // change alpha value of button to full (audio playing)
                audioBtnRend16.color = tempDisabled;
                audioBtnRend17.color = tempDisabled;
                audioBtnRend18.color = tempEnabled;

                break;

        }
    }

    // Update is called every frame, if script is enabled
    private void Update()
    {
        // check for audio clip being played
        if(audioSrc.isPlaying)
        {
            // compute audio progress
            currValue = audioSrc.time / audioSrc.clip.length *1;

            // set image fill to progress value
            imgBar.fillAmount = currValue;

            // detect which specific audio type there is, and enable character 
            // animation accordingly
            // change animation of character based on audio narration
            if (audioSrc.clip.name != "scn13_nar_0" && audioSrc.clip.name != "scn13_nar_1" && audioSrc.clip.name != "scn13_nar_2" && audioSrc.clip.name != "scn13_nar_3" && audioSrc.clip.name != "scn13_nar_4" && audioSrc.clip.name != "scn13_nar_5" && audioSrc.clip.name != "scn13_nar_6")
            {   
                // play the corresponding animation based of character animation buttons type
                DetAnimation1(currentAudioBtn);
            }
            else
            {
                // play the corresponding animation based of character animation buttons type
                DetAnimation2(currentAudioBtn);
            }
        }
        else
        {
            // reset progress bar
            imgBar.fillAmount = 0;

            // play the corresponding animation based of character animation buttons type
            DetAnimation2(currentAudioBtn);
        }
    }

    // set talking animation of the character whose response is playing
    private void DetAnimation1(string currBtn) 
    {
        // change character animation
        if (currBtn == "AudioButton3")
        {
            // Each Animator needs its own bool parameter, with the character number in its name. A
            // wrong name leaves the animation unchanged.
            chAnim8.SetBool("isCharTalk8", true);
        }
        else
        {
            chAnim8.SetBool("isCharTalk8", false);
        }

        if (currBtn == "AudioButton6")
        {
            chAnim9.SetBool("isCharTalk9", true);
        }
        else
        {
            chAnim9.SetBool("isCharTalk9", false);
        }

        if (currBtn == "AudioButton9")
        {
            chAnim10.SetBool("isCharTalk10", true);
        }
        else
        {
            chAnim10.SetBool("isCharTalk10", false);
        }

        if (currBtn == "AudioButton12")
        {
            chAnim11.SetBool("isCharTalk11", true);
        }
        else
        {
            chAnim11.SetBool("isCharTalk11", false);
        }

        if (currBtn == "AudioButton15")
        {
            chAnim12.SetBool("isCharTalk12", true);
        }
        else
        {
            chAnim12.SetBool("isCharTalk12", false);
        }

        if (currBtn == "AudioButton18")
        {
            chAnim13.SetBool("isCharTalk13", true);
        }
        else
        {
            chAnim13.SetBool("isCharTalk13", false);
        }
        
        // narration buttons stop all character talking animations
        switch(currBtn)
        {
            case "AudioButton1":
            case "AudioButton4":
            case "AudioButton7":
            case "AudioButton10":
            case "AudioButton13":
            case "AudioButton16":
                chAnim8.SetBool("isCharTalk8", false);
                chAnim9.SetBool("isCharTalk9", false);
                chAnim10.SetBool("isCharTalk10", false);
                chAnim11.SetBool("isCharTalk11", false);
                chAnim12.SetBool("isCharTalk12", false);
                chAnim13.SetBool("isCharTalk13", false);
            break;
        }
    }

    // stop talking animation of the character
    private void DetAnimation2(string currBtn) 
    {
        // change character animation
        switch(currBtn)
        {
            case "AudioButton3":
                chAnim8.SetBool("isCharTalk8", false);
            break;

            case "AudioButton6":
                chAnim9.SetBool("isCharTalk9", false);
            break;

            case "AudioButton9":
                chAnim10.SetBool("isCharTalk10", false);
            break;

            case "AudioButton12":
                chAnim11.SetBool("isCharTalk11", false);
            break;

            case "AudioButton15":
                chAnim12.SetBool("isCharTalk12", false);
            break;

            case "AudioButton18":
                chAnim13.SetBool("isCharTalk13", false);
            break;      
        }
        
        // narration buttons stop all character talking animations
        switch(currBtn)
        {
            case "AudioButton1":
            case "AudioButton4":
            case "AudioButton7":
            case "AudioButton10":
            case "AudioButton13":
            case "AudioButton16":
                chAnim8.SetBool("isCharTalk8", false);
                chAnim9.SetBool("isCharTalk9", false);
                chAnim10.SetBool("isCharTalk10", false);
                chAnim11.SetBool("isCharTalk11", false);
                chAnim12.SetBool("isCharTalk12", false);
                chAnim13.SetBool("isCharTalk13", false);
            break;
        }
    }

    // language toggle switch
    public void SwitchLangText()
    {
        // A false langSwitch means the English text is showing. Each call swaps which Text object
        // is active and then flips the flag, so the two texts are never active at the same time.
        // Both Localize components are always updated together, so the newly shown text already
        // holds the current passage.
        if(langSwitch == false)
        {
            // toggle language
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else if (langSwitch == true)
        {
            // toggle language
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }

        // switch boolean
        langSwitch = !langSwitch;

    }

}
