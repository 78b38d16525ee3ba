/*
 * Runs the audio zones of one scene. When a 2D collider enters a trigger object carrying this
 * script, the object's name picks a group of three buttons, or the single narration button. That
 * group is shown with a radial canvas, its narration starts on the camera's AudioSource and two
 * localized texts are set. A button press goes through PlayGreetingsSnd, which swaps the clip,
 * text, highlight and an animator flag, then stores the button name in a static field. Update
 * fills a progress bar from playback and switches character talking flags from that stored name.
 * Leaving a zone hides the buttons, stops audio and blanks the texts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The trigger handlers choose their branch from gameObject.name: AudioTrigger0 for the narration
/// zone, or AudioTrigger14 to AudioTrigger23 for groups one to ten. Copies on differently named
/// objects share the camera AudioSource, the static currentAudioBtn and the static Localize key.
/// Each copy's Awake assigns grtMgrInstance, so with several copies it ends up pointing at
/// whichever Awake ran last.
/// </summary>
public class GreetingsManager4 : MonoBehaviour
{
    // audio buttons are children of audio empty object. 30 Buttons are there in total-level -> 10, subLevel -> 3 for each level
    public GameObject audioButtons;
    // camera
    public GameObject mainCamera;
    /// <summary>
    /// Parent whose first ten children, taken in order, become ch14 to ch23 in Awake. GetChild
    /// throws when it has fewer than ten. Reordering the children changes which character each
    /// talking flag drives, because the link is only the child index.
    /// </summary>
    public GameObject characters;
    // radial menu
    public GameObject canvasRadial;
    // narration time bar
    public Image imgBar;
    /// <summary>
    /// Fraction of the current clip already played, between 0 and 1. Update recomputes it each
    /// frame while audio plays and copies it straight into imgBar.fillAmount. For example, 3 s into
    /// a 12 s clip gives 0.25.
    /// </summary>
    private float currValue; // narration bar
    // text based sclaing
    public Text locText;
    /// <summary>
    /// Second hint text, kept inactive from Awake until SwitchLangText shows it. Wherever locText
    /// is given a key, this text gets the same key with a trailing b, for example scn14_4b beside
    /// scn14_4.
    /// </summary>
    public Text locTextYor;
    /// <summary>
    /// Both Localize components are read from the two Text objects in Awake. Every text change in
    /// this class sets the static Localize.localizationKey and then calls UpdateLocale with no
    /// argument. Each call therefore has to follow directly after the key it is meant to show.
    /// </summary>
    private Localize locScript, locScriptYor;
    private GameObject panel;
    /// <summary>
    /// One field per character child. After Awake only their Animator components are used, through
    /// chAnim14 to chAnim23.
    /// </summary>
    private GameObject ch14, ch15, ch16, ch17, ch18, ch19, ch20, ch21, ch22, ch23;
    /// <summary>
    /// Animators whose isCharTalk14 to isCharTalk23 flags are set by DetAnimation1 and
    /// DetAnimation2. The number in each field name matches the number in the flag it drives, for
    /// example chAnim17 with isCharTalk17.
    /// </summary>
    private Animator chAnim14, chAnim15, chAnim16, chAnim17, chAnim18, chAnim19, chAnim20, chAnim21, chAnim22, chAnim23;
    // Shared by every zone's copy, so each copy's Update animates the button last pressed.
    private static string currentAudioBtn;
    // 30 audio buttons
    private GameObject audioBtn1, audioBtn2, audioBtn3, audioBtn4, audioBtn5, audioBtn6, audioBtn7, audioBtn8, audioBtn9, audioBtn10, audioBtn11, audioBtn12, audioBtn13, audioBtn14, audioBtn15, audioBtn16, audioBtn17, audioBtn18, audioBtn19, audioBtn20, audioBtn21, audioBtn22, audioBtn23, audioBtn24, audioBtn25, audioBtn26, audioBtn27, audioBtn28, audioBtn29, audioBtn30;
    // one narrator button
    private GameObject narBtn;
    // renderers -> changing alpha of 3 buttons
    private SpriteRenderer audioBtnRend1, audioBtnRend2, audioBtnRend3, audioBtnRend4, audioBtnRend5, audioBtnRend6, audioBtnRend7, audioBtnRend8, audioBtnRend9, audioBtnRend10, audioBtnRend11, audioBtnRend12, audioBtnRend13, audioBtnRend14, audioBtnRend15, audioBtnRend16, audioBtnRend17, audioBtnRend18, audioBtnRend19, audioBtnRend20, audioBtnRend21, audioBtnRend22, audioBtnRend23, audioBtnRend24, audioBtnRend25, audioBtnRend26, audioBtnRend27, audioBtnRend28, audioBtnRend29, audioBtnRend30;
    // one narrator button renderer
    private SpriteRenderer narBtnRend;
    // colliders
    private BoxCollider2D audioBtnCol1, audioBtnCol2, audioBtnCol3, audioBtnCol4, audioBtnCol5, audioBtnCol6, audioBtnCol7, audioBtnCol8, audioBtnCol9, audioBtnCol10, audioBtnCol11, audioBtnCol12, audioBtnCol13, audioBtnCol14, audioBtnCol15, audioBtnCol16, audioBtnCol17, audioBtnCol18, audioBtnCol19, audioBtnCol20, audioBtnCol21, audioBtnCol22, audioBtnCol23, audioBtnCol24, audioBtnCol25, audioBtnCol26, audioBtnCol27, audioBtnCol28, audioBtnCol29, audioBtnCol30;
    /// <summary>
    /// Collider of the narration button, which is child 30 of audioButtons. It is toggled together
    /// with narBtnRend, so the button can only be hit by physics queries while it is visible.
    /// </summary>
    private BoxCollider2D narBtnCol;
    // audio
    private AudioSource audioSrc;
    // clips
    private AudioClip nar0, nar14, ade14, res14, nar15, ade15, res15, nar16, ade16, res16, nar17, ade17, res17, nar18, ade18, res18, nar19, ade19, res19, nar20, ade20, res20, nar21, ade21, res21, nar22, ade22, res22, nar23, ade23, res23;
    // reference from other scripts
    public static GreetingsManager4 grtMgrInstance; // creating a ref to this script

    // alpha
    private Color tempEnabled, tempDisabled;
    // language switch
    private bool langSwitch;
    // background transparency
    public Button BgTrans;

    // initializations
    private void Awake()
    {
        // ref
        grtMgrInstance = this;
        // narraton bar colour change
        imgBar.color = new Color(0, 255, 0);
        // locscripts
        locScript = locText.gameObject.GetComponent<Localize>();
        // The static key is set first because UpdateLocale on locScript is called right after it
        // and takes no key of its own. The blank key is the resting state that OnTriggerExit2D
        // also returns to.
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();
        // The key is set again before the second text even though it is unchanged. Keeping one
        // set-then-update pair per text means either pair can be edited or moved without depending
        // on the other.
        locScriptYor = locTextYor.gameObject.GetComponent<Localize>();
        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();
        // disabling
        locTextYor.gameObject.SetActive(false);
        // The background element stays hidden until a zone is entered. OnTriggerEnter2D shows it
        // and OnTriggerExit2D hides it again, so it is visible exactly while a collider is inside
        // some zone.
        BgTrans.gameObject.SetActive(false);
        // character game objects
        ch14 = characters.transform.GetChild(0).gameObject;
        // Children are taken by index 0 to 9 and numbered 14 to 23, so child i becomes ch(14 + i).
        // For example, child 4 is ch18, which is the character AudioTrigger18's third button,
        // AudioButton15, makes talk.
        ch15 = characters.transform.GetChild(1).gameObject;
        ch16 = characters.transform.GetChild(2).gameObject;
        ch17 = characters.transform.GetChild(3).gameObject;
        ch18 = characters.transform.GetChild(4).gameObject;
        ch19 = characters.transform.GetChild(5).gameObject;
        ch20 = characters.transform.GetChild(6).gameObject;
        ch21 = characters.transform.GetChild(7).gameObject;
        ch22 = characters.transform.GetChild(8).gameObject;
        ch23 = characters.transform.GetChild(9).gameObject;
        // character animator
        chAnim14 = ch14.GetComponent<Animator>();
        // Animators are looked up once here, so each character child must carry an Animator.
        // Without one the field stays null, and the first SetBool that Update makes on it throws.
        chAnim15 = ch15.GetComponent<Animator>();
        chAnim16 = ch16.GetComponent<Animator>();
        chAnim17 = ch17.GetComponent<Animator>();
        chAnim18 = ch18.GetComponent<Animator>();
        chAnim19 = ch19.GetComponent<Animator>();
        chAnim20 = ch20.GetComponent<Animator>();
        chAnim21 = ch21.GetComponent<Animator>();
        chAnim22 = ch22.GetComponent<Animator>();
        chAnim23 = ch23.GetComponent<Animator>();
        // audioclips
        nar0 = Resources.Load<AudioClip>("Audio/scn14_nar_0");
        // Clips are loaded by path from a Resources folder, and Resources.Load returns null for a
        // path it cannot find. A missing asset therefore only shows up when that clip is assigned
        // and played. Each zone from 14 to 23 gets a narration clip, a second clip and a response
        // clip, loaded in that order.
        nar14 = Resources.Load<AudioClip>("Audio/scn14_nar_1");
        ade14 = Resources.Load<AudioClip>("Audio/scn14_ade_1");
        // Several response fields load the same path. res14, res15, res19, res21 and res23 all use
        // this one, and res18 and res22 share another. Editing one of these lines changes only
        // that field, not the others that load the same asset.
        res14 = Resources.Load<AudioClip>("Audio/res_o_m");
        nar15 = Resources.Load<AudioClip>("Audio/scn14_nar_2");
        ade15 = Resources.Load<AudioClip>("Audio/scn14_ade_2");
        res15 = Resources.Load<AudioClip>("Audio/res_o_m");
        nar16 = Resources.Load<AudioClip>("Audio/scn14_nar_3");
        ade16 = Resources.Load<AudioClip>("Audio/scn14_ade_3");
        // res16 and res17 are the only response clips with paths used nowhere else in this method.
        // AudioButton9 and AudioButton12 are therefore the only third buttons whose clip no other
        // button plays.
        res16 = Resources.Load<AudioClip>("Audio/res_ase_m");
        nar17 = Resources.Load<AudioClip>("Audio/scn14_nar_4");
        ade17 = Resources.Load<AudioClip>("Audio/scn14_ade_4");
        res17 = Resources.Load<AudioClip>("Audio/res_ase_f");
        nar18 = Resources.Load<AudioClip>("Audio/scn14_nar_5");
        ade18 = Resources.Load<AudioClip>("Audio/scn14_ade_5");
        res18 = Resources.Load<AudioClip>("Audio/res_o_b");
        nar19 = Resources.Load<AudioClip>("Audio/scn14_nar_6");
        ade19 = Resources.Load<AudioClip>("Audio/scn14_ade_6");
        res19 = Resources.Load<AudioClip>("Audio/res_o_m");
        nar20 = Resources.Load<AudioClip>("Audio/scn14_nar_7");
        ade20 = Resources.Load<AudioClip>("Audio/scn14_ade_7");
        res20 = Resources.Load<AudioClip>("Audio/res_o");
        nar21 = Resources.Load<AudioClip>("Audio/scn14_nar_8");
        ade21 = Resources.Load<AudioClip>("Audio/scn14_ade_8");
        res21 = Resources.Load<AudioClip>("Audio/res_o_m");
        nar22 = Resources.Load<AudioClip>("Audio/scn14_nar_9");
        ade22 = Resources.Load<AudioClip>("Audio/scn14_ade_9");
        res22 = Resources.Load<AudioClip>("Audio/res_o_b");
        // Narration clip of the tenth zone. Update decides which animation method to run by
        // comparing clip names against scn14_nar_0 to scn14_nar_10. A narration asset renamed here
        // must also be renamed in that test, or its clip will be treated as a response clip.
        nar23 = Resources.Load<AudioClip>("Audio/scn14_nar_10");
        ade23 = Resources.Load<AudioClip>("Audio/scn14_ade_10");
        res23 = Resources.Load<AudioClip>("Audio/res_o_m");
        // game objects
        audioBtn1 = audioButtons.transform.GetChild(0).gameObject;
        // Children 0 to 29 of audioButtons become audioBtn1 to audioBtn30, each at its index plus
        // one. They are grouped in threes, so child 3 (audioBtn4) is the first button of group two
        // and child 29 (audioBtn30) the last of group ten.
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
        audioBtn19 = audioButtons.transform.GetChild(18).gameObject;
        audioBtn20 = audioButtons.transform.GetChild(19).gameObject;
        audioBtn21 = audioButtons.transform.GetChild(20).gameObject;
        audioBtn22 = audioButtons.transform.GetChild(21).gameObject;
        audioBtn23 = audioButtons.transform.GetChild(22).gameObject;
        audioBtn24 = audioButtons.transform.GetChild(23).gameObject;
        audioBtn25 = audioButtons.transform.GetChild(24).gameObject;
        audioBtn26 = audioButtons.transform.GetChild(25).gameObject;
        audioBtn27 = audioButtons.transform.GetChild(26).gameObject;
        audioBtn28 = audioButtons.transform.GetChild(27).gameObject;
        audioBtn29 = audioButtons.transform.GetChild(28).gameObject;
        audioBtn30 = audioButtons.transform.GetChild(29).gameObject;
        // narration button
        narBtn = audioButtons.transform.GetChild(30).gameObject;
        // audio source
        audioSrc = mainCamera.GetComponent<AudioSource>();
        // audio button renderers
        audioBtnRend1 = audioBtn1.GetComponent<SpriteRenderer>();
        // Renderers are read once. Enabling and disabling them is how the sub-level methods show
        // and hide buttons, and their colour alpha is how DefineButtonAlpha marks the active
        // button in a group.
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
        audioBtnRend19 = audioBtn19.GetComponent<SpriteRenderer>();
        audioBtnRend20 = audioBtn20.GetComponent<SpriteRenderer>();
        audioBtnRend21 = audioBtn21.GetComponent<SpriteRenderer>();
        audioBtnRend22 = audioBtn22.GetComponent<SpriteRenderer>();
        audioBtnRend23 = audioBtn23.GetComponent<SpriteRenderer>();
        audioBtnRend24 = audioBtn24.GetComponent<SpriteRenderer>();
        audioBtnRend25 = audioBtn25.GetComponent<SpriteRenderer>();
        audioBtnRend26 = audioBtn26.GetComponent<SpriteRenderer>();
        audioBtnRend27 = audioBtn27.GetComponent<SpriteRenderer>();
        audioBtnRend28 = audioBtn28.GetComponent<SpriteRenderer>();
        audioBtnRend29 = audioBtn29.GetComponent<SpriteRenderer>();
        audioBtnRend30 = audioBtn30.GetComponent<SpriteRenderer>();
        // narration button renderer
        narBtnRend = narBtn.GetComponent<SpriteRenderer>();
        // colliders
        audioBtnCol1 = audioBtn1.GetComponent<BoxCollider2D>();
        // Colliders are toggled together with the renderers, so a hidden button cannot be hit. A
        // button child without a BoxCollider2D leaves its field null, and the matching Enable or
        // Disable call then throws, the first time being later in this same Awake.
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
        audioBtnCol19 = audioBtn19.GetComponent<BoxCollider2D>();
        audioBtnCol20 = audioBtn20.GetComponent<BoxCollider2D>();
        audioBtnCol21 = audioBtn21.GetComponent<BoxCollider2D>();
        audioBtnCol22 = audioBtn22.GetComponent<BoxCollider2D>();
        audioBtnCol23 = audioBtn23.GetComponent<BoxCollider2D>();
        audioBtnCol24 = audioBtn24.GetComponent<BoxCollider2D>();
        audioBtnCol25 = audioBtn25.GetComponent<BoxCollider2D>();
        audioBtnCol26 = audioBtn26.GetComponent<BoxCollider2D>();
        audioBtnCol27 = audioBtn27.GetComponent<BoxCollider2D>();
        audioBtnCol28 = audioBtn28.GetComponent<BoxCollider2D>();
        audioBtnCol29 = audioBtn29.GetComponent<BoxCollider2D>();
        audioBtnCol30 = audioBtn30.GetComponent<BoxCollider2D>();
        // The narration collider comes from child 30, the 31st child. audioButtons therefore needs
        // at least 31 children for Awake to get this far.
        narBtnCol = narBtn.GetComponent<BoxCollider2D>();
        // disabling Subs
        DisableSubLevel0();
        // Every group starts hidden and cannot be hit. Each Disable method also deactivates
        // canvasRadial, so the radial canvas is already off before the explicit call at the end of
        // Awake.
        DisableSubLevel1();
        DisableSubLevel2();
        DisableSubLevel3();
        DisableSubLevel4();
        DisableSubLevel5();
        DisableSubLevel6();
        DisableSubLevel7();
        DisableSubLevel8();
        DisableSubLevel9();
        // DisableSubLevel10 covers buttons 28 to 30. Together the eleven calls reach the narration
        // button and all thirty audio buttons.
        DisableSubLevel10();
        // alpha
        tempEnabled = audioBtnRend1.color;
        // Color is a struct, so both presets are independent copies of button 1's colour. Every
        // button later takes button 1's RGB whenever a trigger or DefineButtonAlpha recolours it.
        // For example, if button 1 is (1, 0.8, 0.2, 1), enabled is (1, 0.8, 0.2, 1) and disabled
        // (1, 0.8, 0.2, 0.5). This must run after audioBtnRend1 is assigned above.
        tempEnabled.a = 1f;
        tempDisabled = audioBtnRend1.color;
        // Half alpha marks the two buttons of a group that are not the current one, while full
        // alpha marks the current one.
        tempDisabled.a = 0.5f;
        // disable radial menus
        canvasRadial.SetActive(false);
    }

    //  text scaling
    void Start()
    {
        // Start runs after every Awake in the scene has finished, so both texts get the blank key
        // once more before the first frame. This holds whatever other scripts did to the shared
        // static key during their own Awake.
        Localize.localizationKey = "scnBlank";
        locScript.UpdateLocale();
        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();
    }

    // trigger for audio
    private void OnTriggerEnter2D(Collider2D col)
    {
        // scene1 standers
        if (gameObject.name == "AudioTrigger14")
        {
            // Radial enable
            EnableSubLevel1();
            // button1 enabled color
            audioBtnRend1.color = tempEnabled;
            // button2 and 3 disabled color
            audioBtnRend2.color = tempDisabled;
            // On entry to zone 14 the first button is shown at full alpha and buttons 2 and 3 at
            // half. PlayGreetingsSnd ties the first button to the same narration clip nar14 that
            // starts here, so the highlighted button matches what is heard.
            audioBtnRend3.color = tempDisabled;
            // positioning radial
            canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);
            // play nar1
            if (audioSrc.isPlaying == false)
            {
                // Narration starts only when the shared camera source is idle. If a clip from any
                // zone is still playing, it keeps playing untouched, and only the buttons, alpha,
                // radial position and texts change.
                audioSrc.clip = nar14;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_1";
            // The key is set just before each UpdateLocale call. The second text gets the same key
            // with a b suffix, here scn14_1 and scn14_1b, matching what AudioButton1 sets in
            // PlayGreetingsSnd.
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_1b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger15")
        {
            // radial enable
            EnableSubLevel2();
            // button 1st color change -> enabled
            audioBtnRend4.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend5.color = tempDisabled;
            // Each zone follows one pattern: AudioTrigger(13 + n) enables sub-level n, whose
            // buttons are 3n−2 to 3n. Here n is 2, which gives buttons 4 to 6 with 4 highlighted,
            // clip nar15 and keys scn14_4 and scn14_4b.
            audioBtnRend6.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                // nar15 is also what AudioButton4 plays in PlayGreetingsSnd. The automatic start
                // on entry and a press on the group's first button therefore give the same clip
                // and the same text.
                audioSrc.clip = nar15;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_4";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_4b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger16")
        {
            // radial enable
            EnableSubLevel3();
            // button 1st color change -> enabled
            audioBtnRend7.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend8.color = tempDisabled;
            // Zone 16 is n = 3, covering buttons 7 to 9. The radial is then placed at button 7's x
            // position while keeping its own y, so the canvas only slides sideways between groups.
            audioBtnRend9.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar16;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_7";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_7b";
            // The text key number always equals the first button's number, 3n−2. For zone 16 that
            // is scn14_7, and for zone 21 (n = 8) it is scn14_22.
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger17")
        {
            // radial enable
            EnableSubLevel4();
            // button 1st color change -> enabled
            audioBtnRend10.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend11.color = tempDisabled;
            // Zone 17 is n = 4, covering buttons 10 to 12. Button 10 is highlighted, and buttons
            // 11 and 12 are dimmed until a press reaches DefineButtonAlpha.
            audioBtnRend12.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn10.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar17;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_10";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_10b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger18")
        {
            // radial enable
            EnableSubLevel5();
            // button 1st color change -> enabled
            audioBtnRend13.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend14.color = tempDisabled;
            // Zone 18 is n = 5, covering buttons 13 to 15, with narration nar18 and keys scn14_13
            // and scn14_13b.
            audioBtnRend15.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn13.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar18;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_13";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_13b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger19")
        {
            // radial enable
            EnableSubLevel6();
            // button 1st color change -> enabled
            audioBtnRend16.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend17.color = tempDisabled;
            // Zone 19 is n = 6, covering buttons 16 to 18. Its third button, 18, plays res19,
            // which loads the same asset as res14.
            audioBtnRend18.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn16.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar19;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_16";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_16b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger20")
        {
            // radial enable
            EnableSubLevel7();
            // button 1st color change -> enabled
            audioBtnRend19.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend20.color = tempDisabled;
            // Zone 20 is n = 7, covering buttons 19 to 21, with narration nar20.
            audioBtnRend21.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn19.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar20;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_19";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_19b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger21")
        {
            // radial enable
            EnableSubLevel8();
            // button 1st color change -> enabled
            audioBtnRend22.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend23.color = tempDisabled;
            // Zone 21 is n = 8, covering buttons 22 to 24. This is the group whose buttons drive
            // isProstrating rather than isGreeting in PlayGreetingsSnd.
            audioBtnRend24.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn22.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar21;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_22";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_22b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger22")
        {
            // radial enable
            EnableSubLevel9();
            // button 1st color change -> enabled
            audioBtnRend25.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend26.color = tempDisabled;
            // Zone 22 is n = 9, covering buttons 25 to 27, with narration nar22 and keys scn14_25
            // and scn14_25b.
            audioBtnRend27.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn25.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar22;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_25";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_25b";
            locScriptYor.UpdateLocale();
        }
        else if (gameObject.name == "AudioTrigger23")
        {
            // radial enable
            EnableSubLevel10();
            // button 1st color change -> enabled
            audioBtnRend28.color = tempEnabled;
            // button 2nd and 3rd color change -> disabled
            audioBtnRend29.color = tempDisabled;
            // Zone 23 is n = 10, the last group, covering buttons 28 to 30 and the final children
            // of audioButtons before the narration button.
            audioBtnRend30.color = tempDisabled;
            // positioning
            canvasRadial.transform.position = new Vector2(audioBtn28.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                audioSrc.clip = nar23;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_28";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_28b";
            locScriptYor.UpdateLocale();
        }
        // NARRATION AUDIOTRIGGER - 0
        else if (gameObject.name == "AudioTrigger0")
        {
            // radial menu enable
            EnableSubLevel0();
            // positioning
            canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);
            // play nar
            if (audioSrc.isPlaying == false)
            {
                // The narration zone has a single button at child 30, so no group alpha is set
                // before nar0 starts. Its radial is aligned to narBtn and its keys are scn14_0 and
                // scn14_0b.
                audioSrc.clip = nar0;
                audioSrc.Play();
            }
            // locscript
            Localize.localizationKey = "scn14_0";
            locScript.UpdateLocale();
            Localize.localizationKey = "scn14_0b";
            locScriptYor.UpdateLocale();
        }
        // hint text and background transparency
        BgTrans.gameObject.SetActive(true);
        // changing audio btn alpha based on audio clip
        DefineButtonAlpha(audioSrc.clip.name);
    }

    /// <summary>
    /// Called every physics step while a collider stays inside. It only re-enables this zone's
    /// buttons and the radial canvas and never touches audio, alpha or text. If anything hid them
    /// while the collider is still inside, they return on the next step; setting flags that are
    /// already enabled changes nothing.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        // enable radial
        // scene1 standers
        if (gameObject.name == "AudioTrigger14")
        {
            // radial enable
            EnableSubLevel1();
        }
        else if (gameObject.name == "AudioTrigger15")
        {
            // radial enable
            EnableSubLevel2();
        }
        else if (gameObject.name == "AudioTrigger16")
        {
            // radial enable
            EnableSubLevel3();
        }
        else if (gameObject.name == "AudioTrigger17")
        {
            // radial enable
            EnableSubLevel4();
        }
        else if (gameObject.name == "AudioTrigger18")
        {
            // radial enable
            EnableSubLevel5();
        }
        else if (gameObject.name == "AudioTrigger19")
        {
            // radial enable
            EnableSubLevel6();
        }
        else if (gameObject.name == "AudioTrigger20")
        {
            // radial enable
            EnableSubLevel7();
        }
        else if (gameObject.name == "AudioTrigger21")
        {
            // radial enable
            EnableSubLevel8();
        }
        else if (gameObject.name == "AudioTrigger22")
        {
            // radial enable
            EnableSubLevel9();
        }
        else if (gameObject.name == "AudioTrigger23")
        {
            // radial enable
            EnableSubLevel10();
        }
        // NARRATION AUDIO TRIGGER - 0
        else if (gameObject.name == "AudioTrigger0")
        {
            // radial menu enable
            EnableSubLevel0();
        }
    }

    /// <summary>
    /// The incoming collider is not checked, so any collider leaving causes this exit handling,
    /// just as any collider entering triggers OnTriggerEnter2D.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
    {
        // disable radial
        // scene1 standers
        if (gameObject.name == "AudioTrigger14")
        {
            // disable radial
            DisableSubLevel1();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                // The stop applies to the shared camera source whatever clip it holds. Leaving a
                // zone therefore also silences a clip started by a button press or by another
                // zone.
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger15")
        {
            // disable radial
            DisableSubLevel2();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger16")
        {
            // disable radial
            DisableSubLevel3();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger17")
        {
            // disable radial
            DisableSubLevel4();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger18")
        {
            // disable radial
            DisableSubLevel5();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger19")
        {
            // disable radial
            DisableSubLevel6();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger20")
        {
            // disable radial
            DisableSubLevel7();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger21")
        {
            // disable radial
            DisableSubLevel8();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger22")
        {
            // disable radial
            DisableSubLevel9();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        else if (gameObject.name == "AudioTrigger23")
        {
            // disable radial
            DisableSubLevel10();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                audioSrc.Stop();
            }
        }
        // NARRATION AUDIO TRIGGER - 0
        else if (gameObject.name == "AudioTrigger0")
        {
            // disable radial
            DisableSubLevel0();
            // stop playing
            if (audioSrc.isPlaying == true)
            {
                // Same stop for the narration zone. Once stopped, Update sees isPlaying false,
                // empties the bar and runs DetAnimation2, which ends any talking flag tied to the
                // last button.
                audioSrc.Stop();
            }
        }

        // hint text => changing back their content to blank
        Localize.localizationKey = "scnBlank";
        // Both texts return to the blank key that Awake and Start set, so the hint is empty
        // between zones. This blanking and the BgTrans hide run for every exit, including objects
        // whose name matches none of the branches above.
        locScript.UpdateLocale();
        Localize.localizationKey = "scnBlank";
        locScriptYor.UpdateLocale();
        // hint text and background transparency
        BgTrans.gameObject.SetActive(false);
    }

    // play clip based on button name
    public void PlayGreetingsSnd(string btnName)
    {
        // Button names follow the group pattern. In group n, the first button 3n−2 plays narration
        // nar(13+n) and clears isGreeting; the second plays ade(13+n) and the third res(13+n),
        // both setting isGreeting. Text keys are scn14_ followed by the button number, plus the b
        // form. A name matching no case changes no clip, text or flag, but still becomes
        // currentAudioBtn after the switch.
        switch (btnName)
        {
            // confirmation prompt -> greetings clicked
            case "AudioButton1":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    // Stop followed by Play starts the chosen clip from its beginning. This holds
                    // even when the same button is pressed again while its clip is still playing.
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar14;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_1";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_1b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn1.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Second button of group one plays ade14 with keys scn14_2 and scn14_2b. It sets
            // isGreeting true on the Animator of AdeMove.adeInstance, where it stays until a first
            // button of any group except group eight clears it.
            case "AudioButton2":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade14;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_2";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_2b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn2.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Third button of group one plays res14. That clip's name is not a narration name, so
            // while it plays Update routes AudioButton3 to DetAnimation1, which sets isCharTalk14
            // on chAnim14.
            case "AudioButton3":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res14;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_3";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_3b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn3.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group two starts here. It has the same three-step layout as group one, shifted by
            // three button numbers and one clip number: button 4 plays nar15, button 5 ade15 and
            // button 6 res15.
            case "AudioButton4":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar15;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_4";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_4b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn4.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton5":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade15;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_5";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_5b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn5.transform.position.x, canvasRadial.transform.position.y);
                break;
            // res15 loads the same asset as res14, so buttons 3 and 6 play the same clip asset.
            // They still drive different characters because DetAnimation1 matches on the button
            // name: AudioButton6 makes chAnim15 talk.
            case "AudioButton6":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res15;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_6";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_6b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn6.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group three, buttons 7 to 9. Button 7 replays the zone's entry narration nar16 and
            // clears isGreeting.
            case "AudioButton7":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar16;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_7";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_7b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn7.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton8":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade16;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_8";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_8b";
                locScriptYor.UpdateLocale();
                // ali animaton -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn8.transform.position.x, canvasRadial.transform.position.y);
                break;
            // AudioButton9 plays res16 and, through DetAnimation1, makes chAnim16 talk for as long
            // as the clip plays.
            case "AudioButton9":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res16;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_9";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_9b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn9.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group four, buttons 10 to 12. Button 10 replays nar17, the same clip AudioTrigger17
            // starts on entry.
            case "AudioButton10":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar17;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_10";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_10b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn10.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton11":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade17;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_11";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_11b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn11.transform.position.x, canvasRadial.transform.position.y);
                break;
            // AudioButton12 plays res17 and drives chAnim17. Group number n = 4 maps to character
            // 13 + 4 = 17.
            case "AudioButton12":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res17;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_12";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_12b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn12.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group five begins with AudioButton13, whose key scn14_13 is also what AudioTrigger18
            // sets on entry.
            case "AudioButton13":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar18;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_13";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_13b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn13.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton14":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade18;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_14";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_14b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn14.transform.position.x, canvasRadial.transform.position.y);
                break;
            // AudioButton15 plays res18, which shares its asset with res22 (button 27). The
            // talking flag still follows the button name, here isCharTalk18.
            case "AudioButton15":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res18;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_15";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_15b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn15.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group six, buttons 16 to 18, with clips nar19, ade19 and res19.
            case "AudioButton16":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar19;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_16";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_16b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn16.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton17":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade19;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_17";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_17b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn17.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton18":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res19;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_18";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_18b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn18.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group seven, buttons 19 to 21. Pressing 19 clears isGreeting left on by an earlier
            // second or third button.
            case "AudioButton19":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar20;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_19";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_19b";
                locScriptYor.UpdateLocale();
                // ali animaton -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn19.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton20":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade20;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_20";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_20b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn20.transform.position.x, canvasRadial.transform.position.y);
                break;
            // AudioButton21 plays res20, the only response path loaded by a single field, and
            // drives chAnim20.
            case "AudioButton21":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res20;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_21";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_21b";
                locScriptYor.UpdateLocale();
                // ali animaton -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn21.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group eight uses isProstrating instead of isGreeting: this button clears it, while
            // buttons 23 and 24 set it. isGreeting keeps whatever value earlier buttons left,
            // since nothing in this group writes it.
            case "AudioButton22":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar21;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_22";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_22b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop prostrating
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isProstrating", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn22.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton23":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade21;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_23";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_23b";
                locScriptYor.UpdateLocale();
                // ali animation -> prostrating
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isProstrating", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn23.transform.position.x, canvasRadial.transform.position.y);
                break;
            // AudioButton24 plays res21 and drives chAnim21 through DetAnimation1, while
            // isProstrating is set true on the same Animator that buttons 1 to 21 use for
            // isGreeting.
            case "AudioButton24":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res21;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_24";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_24b";
                locScriptYor.UpdateLocale();
                // ali animaton -> prostrating
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isProstrating", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn24.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group nine returns to isGreeting. AudioButton25 clears isGreeting but leaves
            // isProstrating as group eight last set it.
            case "AudioButton25":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar22;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_25";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_25b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn25.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton26":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade22;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_26";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_26b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn26.transform.position.x, canvasRadial.transform.position.y);
                break;
            // AudioButton27 plays res22, the same asset as res18, and drives chAnim22.
            case "AudioButton27":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res22;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_27";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_27b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn27.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Group ten, buttons 28 to 30, the last group of the switch.
            case "AudioButton28":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar23;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_28";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_28b";
                locScriptYor.UpdateLocale();
                // ali animation -> stop greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", false);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn28.transform.position.x, canvasRadial.transform.position.y);
                break;
            case "AudioButton29":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = ade23;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_29";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_29b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn29.transform.position.x, canvasRadial.transform.position.y);
                break;
            // Last third button. It plays res23 and drives chAnim23, the tenth character child.
            case "AudioButton30":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = res23;
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_30";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_30b";
                locScriptYor.UpdateLocale();
                // ali animation -> greeting
                AdeMove.adeInstance.GetComponent<Animator>().SetBool("isGreeting", true);
                // positioning
                canvasRadial.transform.position = new Vector2(audioBtn30.transform.position.x, canvasRadial.transform.position.y);
                break;
            // narration clicked
            case "NarButton14":
                // stop audio
                if (audioSrc.isPlaying == true)
                {
                    audioSrc.Stop();
                }
                // play clip
                audioSrc.clip = nar0;
                // The narration button changes no Animator flag, so isGreeting and isProstrating
                // keep whatever earlier buttons set.
                audioSrc.Play();
                // locscript
                Localize.localizationKey = "scn14_0";
                locScript.UpdateLocale();
                Localize.localizationKey = "scn14_0b";
                locScriptYor.UpdateLocale();
                // positioning
                canvasRadial.transform.position = new Vector2(narBtn.transform.position.x, canvasRadial.transform.position.y);
                // NarButton14 is stored as currentAudioBtn too. Both animation methods match none
                // of their branches for it, so while nar0 plays no talking flag is changed, and
                // DefineButtonAlpha leaves every colour as it was.
                break;
        }
        // to get name of the button pressed
        currentAudioBtn = btnName;
        // changing audio btn alpha based on audio clip
        DefineButtonAlpha(btnName);
    }

    // enable narration button
    private void EnableSubLevel0()
    {
        // enable renderer and collider
        narBtnRend.enabled = true;
        // The narration group has one button, so only its renderer and collider are toggled, and
        // the radial canvas is turned on with it.
        narBtnCol.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    // disable narration button
    private void DisableSubLevel0()
    {
        // disable renderer and collider
        narBtnRend.enabled = false;
        // Turning the radial off here also hides it for any group still enabled, because every
        // Disable method deactivates the same canvasRadial field.
        narBtnCol.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Shows buttons 1 to 3 and makes them hittable. It is called on entry and again every physics
    /// step by OnTriggerStay2D, so it only sets enabled flags and the canvas state, and repeating
    /// it has no further effect.
    /// </summary>
    private void EnableSubLevel1()
    {
        // enable renderer
        audioBtnRend1.enabled = true;
        audioBtnRend2.enabled = true;
        audioBtnRend3.enabled = true;
        // enable collider
        audioBtnCol1.enabled = true;
        audioBtnCol2.enabled = true;
        audioBtnCol3.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    // disabling trigger objects 
    private void DisableSubLevel1()
    {
        // disable renderer
        audioBtnRend1.enabled = false;
        // Disable methods run in Awake for every group before any zone is entered. They only clear
        // flags, so calling them on buttons that were never shown is harmless.
        audioBtnRend2.enabled = false;
        audioBtnRend3.enabled = false;
        // disable collider
        audioBtnCol1.enabled = false;
        audioBtnCol2.enabled = false;
        audioBtnCol3.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group two, buttons 4 to 6, enabled by AudioTrigger15. Every Enable method pairs renderer and
    /// collider, so a button is never visible without being hittable, or the reverse.
    /// </summary>
    private void EnableSubLevel2()
    {
        // enable renderer
        audioBtnRend4.enabled = true;
        audioBtnRend5.enabled = true;
        audioBtnRend6.enabled = true;
        // enable collider
        audioBtnCol4.enabled = true;
        audioBtnCol5.enabled = true;
        audioBtnCol6.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    /// <summary>
    /// Every Disable method also deactivates canvasRadial. Disabling any one group therefore hides
    /// the radial canvas even if another group's buttons are still enabled.
    /// </summary>
    private void DisableSubLevel2()
    {
        // disable renderer
        audioBtnRend4.enabled = false;
        audioBtnRend5.enabled = false;
        audioBtnRend6.enabled = false;
        // disable collider
        audioBtnCol4.enabled = false;
        audioBtnCol5.enabled = false;
        audioBtnCol6.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group three, buttons 7 to 9, enabled by AudioTrigger16.
    /// </summary>
    private void EnableSubLevel3()
    {
        // enable renderer
        audioBtnRend7.enabled = true;
        audioBtnRend8.enabled = true;
        audioBtnRend9.enabled = true;
        // enable collider
        audioBtnCol7.enabled = true;
        audioBtnCol8.enabled = true;
        audioBtnCol9.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    /// <summary>
    /// Hides buttons 7 to 9 on exit from AudioTrigger16 and during Awake.
    /// </summary>
    private void DisableSubLevel3()
    {
        // disable renderer
        audioBtnRend7.enabled = false;
        audioBtnRend8.enabled = false;
        audioBtnRend9.enabled = false;
        // disable collider
        audioBtnCol7.enabled = false;
        audioBtnCol8.enabled = false;
        audioBtnCol9.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group four, buttons 10 to 12, enabled by AudioTrigger17.
    /// </summary>
    private void EnableSubLevel4()
    {
        // enable renderer
        audioBtnRend10.enabled = true;
        audioBtnRend11.enabled = true;
        audioBtnRend12.enabled = true;
        // enable collider
        audioBtnCol10.enabled = true;
        audioBtnCol11.enabled = true;
        audioBtnCol12.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    private void DisableSubLevel4()
    {
        // disable renderer
        audioBtnRend10.enabled = false;
        audioBtnRend11.enabled = false;
        audioBtnRend12.enabled = false;
        // disable collider
        audioBtnCol10.enabled = false;
        audioBtnCol11.enabled = false;
        audioBtnCol12.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group five, buttons 13 to 15, enabled by AudioTrigger18.
    /// </summary>
    private void EnableSubLevel5()
    {
        // enable renderer
        audioBtnRend13.enabled = true;
        audioBtnRend14.enabled = true;
        audioBtnRend15.enabled = true;
        // enable collider
        audioBtnCol13.enabled = true;
        audioBtnCol14.enabled = true;
        audioBtnCol15.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    private void DisableSubLevel5()
    {
        // disable renderer
        audioBtnRend13.enabled = false;
        audioBtnRend14.enabled = false;
        audioBtnRend15.enabled = false;
        // disable collider
        audioBtnCol13.enabled = false;
        audioBtnCol14.enabled = false;
        audioBtnCol15.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group six, buttons 16 to 18, enabled by AudioTrigger19.
    /// </summary>
    private void EnableSubLevel6()
    {
        // enable renderer
        audioBtnRend16.enabled = true;
        audioBtnRend17.enabled = true;
        audioBtnRend18.enabled = true;
        // enable collider
        audioBtnCol16.enabled = true;
        audioBtnCol17.enabled = true;
        audioBtnCol18.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    private void DisableSubLevel6()
    {
        // disable renderer
        audioBtnRend16.enabled = false;
        audioBtnRend17.enabled = false;
        audioBtnRend18.enabled = false;
        // disable collider
        audioBtnCol16.enabled = false;
        audioBtnCol17.enabled = false;
        audioBtnCol18.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group seven, buttons 19 to 21, enabled by AudioTrigger20.
    /// </summary>
    private void EnableSubLevel7()
    {
        // enable renderer
        audioBtnRend19.enabled = true;
        audioBtnRend20.enabled = true;
        audioBtnRend21.enabled = true;
        // enable collider
        audioBtnCol19.enabled = true;
        audioBtnCol20.enabled = true;
        audioBtnCol21.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    private void DisableSubLevel7()
    {
        // disable renderer
        audioBtnRend19.enabled = false;
        audioBtnRend20.enabled = false;
        audioBtnRend21.enabled = false;
        // disable collider
        audioBtnCol19.enabled = false;
        audioBtnCol20.enabled = false;
        audioBtnCol21.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group eight, buttons 22 to 24, enabled by AudioTrigger21.
    /// </summary>
    private void EnableSubLevel8()
    {
        // enable renderer
        audioBtnRend22.enabled = true;
        audioBtnRend23.enabled = true;
        audioBtnRend24.enabled = true;
        // enable collider
        audioBtnCol22.enabled = true;
        audioBtnCol23.enabled = true;
        audioBtnCol24.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    private void DisableSubLevel8()
    {
        // disable renderer
        audioBtnRend22.enabled = false;
        audioBtnRend23.enabled = false;
        audioBtnRend24.enabled = false;
        // disable collider
        audioBtnCol22.enabled = false;
        audioBtnCol23.enabled = false;
        audioBtnCol24.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group nine, buttons 25 to 27, enabled by AudioTrigger22.
    /// </summary>
    private void EnableSubLevel9()
    {
        // enable renderer
        audioBtnRend25.enabled = true;
        audioBtnRend26.enabled = true;
        audioBtnRend27.enabled = true;
        // enable collider
        audioBtnCol25.enabled = true;
        audioBtnCol26.enabled = true;
        audioBtnCol27.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    private void DisableSubLevel9()
    {
        // disable renderer
        audioBtnRend25.enabled = false;
        audioBtnRend26.enabled = false;
        audioBtnRend27.enabled = false;
        // disable collider
        audioBtnCol25.enabled = false;
        audioBtnCol26.enabled = false;
        audioBtnCol27.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    /// <summary>
    /// Group ten, buttons 28 to 30, enabled by AudioTrigger23.
    /// </summary>
    private void EnableSubLevel10()
    {
        // enable renderer
        audioBtnRend28.enabled = true;
        audioBtnRend29.enabled = true;
        audioBtnRend30.enabled = true;
        // enable collider
        audioBtnCol28.enabled = true;
        audioBtnCol29.enabled = true;
        audioBtnCol30.enabled = true;
        // enable radial
        canvasRadial.SetActive(true);
    }

    /// <summary>
    /// Hides the last group. It is the final Disable call in Awake, run just before the alpha
    /// presets are built.
    /// </summary>
    private void DisableSubLevel10()
    {
        // disable renderer
        audioBtnRend28.enabled = false;
        audioBtnRend29.enabled = false;
        audioBtnRend30.enabled = false;
        // disable collider
        audioBtnCol28.enabled = false;
        audioBtnCol29.enabled = false;
        audioBtnCol30.enabled = false;
        // disable radial
        canvasRadial.SetActive(false);
    }

    // change audio buttons' alpha when audio is playing
    private void DefineButtonAlpha(string btnName)
    {
        // Only colour is changed, so a button keeps its alpha while hidden and shows it again when
        // its group is re-enabled. In the pressed button's group, exactly that button gets full
        // alpha and its two neighbours half, and other groups keep their colours. Names outside
        // AudioButton1 to AudioButton30, such as NarButton14, match no case and change nothing.
        switch (btnName)
        {
            // scene 1
            // ZERO
            case "AudioButton1":
                // enable current
                audioBtnRend1.color = tempEnabled;
                // disable rest
                audioBtnRend2.color = tempDisabled;
                audioBtnRend3.color = tempDisabled;
                break;
            // Pressing the second button of a group dims the first and third. For example,
            // AudioButton2 leaves buttons 1 and 3 at alpha 0.5 and button 2 at 1.
            case "AudioButton2":
                audioBtnRend1.color = tempDisabled;
                audioBtnRend2.color = tempEnabled;
                audioBtnRend3.color = tempDisabled;
                break;
            // Pressing the third button dims the first two. The third button's response clip is
            // also what starts a character talking in Update.
            case "AudioButton3":
                audioBtnRend1.color = tempDisabled;
                audioBtnRend2.color = tempDisabled;
                audioBtnRend3.color = tempEnabled;
                break;

            // FIRST
            case "AudioButton4":
                // enable current
                audioBtnRend4.color = tempEnabled;
                // disable rest
                audioBtnRend5.color = tempDisabled;
                audioBtnRend6.color = tempDisabled;
                break;
            // In group two the same layout repeats: the pressed button gets tempEnabled and the
            // other two get tempDisabled.
            case "AudioButton5":
                audioBtnRend4.color = tempDisabled;
                audioBtnRend5.color = tempEnabled;
                audioBtnRend6.color = tempDisabled;
                break;
            // The third button of group two is highlighted; its clip res15 drives chAnim15.
            case "AudioButton6":
                audioBtnRend4.color = tempDisabled;
                audioBtnRend5.color = tempDisabled;
                audioBtnRend6.color = tempEnabled;
                break;

            // SECOND
            case "AudioButton7":
                // enable current
                audioBtnRend7.color = tempEnabled;
                // disable rest
                audioBtnRend8.color = tempDisabled;
                audioBtnRend9.color = tempDisabled;
                break;
            // Button 8 is highlighted and buttons 7 and 9 are dimmed.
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

            // THIRD
            case "AudioButton10":
                // enable current
                audioBtnRend10.color = tempEnabled;
                // disable rest
                audioBtnRend11.color = tempDisabled;
                audioBtnRend12.color = tempDisabled;
                break;
            // Button 11 is highlighted within buttons 10 to 12.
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

            // FOURTH
            case "AudioButton13":
                // enable current
                audioBtnRend13.color = tempEnabled;
                // disable rest
                audioBtnRend14.color = tempDisabled;
                audioBtnRend15.color = tempDisabled;
                break;
            // Button 14 is highlighted within buttons 13 to 15.
            case "AudioButton14":
                audioBtnRend13.color = tempDisabled;
                audioBtnRend14.color = tempEnabled;
                audioBtnRend15.color = tempDisabled;
                break;
            case "AudioButton15":
                audioBtnRend13.color = tempDisabled;
                audioBtnRend14.color = tempDisabled;
                audioBtnRend15.color = tempEnabled;
                break;

            // FIFTH
            case "AudioButton16":
                // enable current
                audioBtnRend16.color = tempEnabled;
                // disable rest
                audioBtnRend17.color = tempDisabled;
                audioBtnRend18.color = tempDisabled;
                break;
            // Button 17 is highlighted within buttons 16 to 18.
            case "AudioButton17":
                audioBtnRend16.color = tempDisabled;
                audioBtnRend17.color = tempEnabled;
                audioBtnRend18.color = tempDisabled;
                break;
            case "AudioButton18":
                audioBtnRend16.color = tempDisabled;
                audioBtnRend17.color = tempDisabled;
                audioBtnRend18.color = tempEnabled;
                break;

            // SIXTH
            case "AudioButton19":
                // enable current
                audioBtnRend19.color = tempEnabled;
                // disable rest
                audioBtnRend20.color = tempDisabled;
                audioBtnRend21.color = tempDisabled;
                break;
            // Button 20 is highlighted within buttons 19 to 21.
            case "AudioButton20":
                audioBtnRend19.color = tempDisabled;
                audioBtnRend20.color = tempEnabled;
                audioBtnRend21.color = tempDisabled;
                break;
            case "AudioButton21":
                audioBtnRend19.color = tempDisabled;
                audioBtnRend20.color = tempDisabled;
                audioBtnRend21.color = tempEnabled;
                break;

            // SEVENTH
            case "AudioButton22":
                // enable current
                audioBtnRend22.color = tempEnabled;
                // disable rest
                audioBtnRend23.color = tempDisabled;
                audioBtnRend24.color = tempDisabled;
                break;
            // Button 23 is highlighted within buttons 22 to 24.
            case "AudioButton23":
                audioBtnRend22.color = tempDisabled;
                audioBtnRend23.color = tempEnabled;
                audioBtnRend24.color = tempDisabled;
                break;
            case "AudioButton24":
                audioBtnRend22.color = tempDisabled;
                audioBtnRend23.color = tempDisabled;
                audioBtnRend24.color = tempEnabled;
                break;

            // EIGHT
            case "AudioButton25":
                // enable current
                audioBtnRend25.color = tempEnabled;
                // disable rest
                audioBtnRend26.color = tempDisabled;
                audioBtnRend27.color = tempDisabled;
                break;
            // Button 26 is highlighted within buttons 25 to 27.
            case "AudioButton26":
                audioBtnRend25.color = tempDisabled;
                audioBtnRend26.color = tempEnabled;
                audioBtnRend27.color = tempDisabled;
                break;
            case "AudioButton27":
                audioBtnRend25.color = tempDisabled;
                audioBtnRend26.color = tempDisabled;
                audioBtnRend27.color = tempEnabled;
                break;

            // NINTH
            case "AudioButton28":
                // enable current
                audioBtnRend28.color = tempEnabled;
                // disable rest
                audioBtnRend29.color = tempDisabled;
                audioBtnRend30.color = tempDisabled;
                break;
            // Button 29 is highlighted within buttons 28 to 30.
            case "AudioButton29":
                audioBtnRend28.color = tempDisabled;
                audioBtnRend29.color = tempEnabled;
                audioBtnRend30.color = tempDisabled;
                break;
            // The last case covers button 30. Nothing handles the narration button, whose colour
            // this method never changes.
            case "AudioButton30":
                audioBtnRend28.color = tempDisabled;
                audioBtnRend29.color = tempDisabled;
                audioBtnRend30.color = tempEnabled;
                break;
        }
    }

    // narration bar update
    private void Update()
    {
        // when clip plays
        if (audioSrc.isPlaying == true)
        {
            // The fill is position over length, so the bar suits clips of any length: 4.5 s into
            // an 18 s clip gives 0.25, and the bar is only full at the end. Clip names scn14_nar_0
            // to scn14_nar_10 go to DetAnimation2, and any other clip goes to DetAnimation1. Every
            // copy reads the same camera source and the same static currentAudioBtn, so all copies
            // make the same animation calls each frame.
            currValue = (audioSrc.time / audioSrc.clip.length) * 1; // f -> clip.length used since narration would have different lengths
            // filling
            imgBar.fillAmount = currValue;
            //animation function1
            if (audioSrc.clip.name != "scn14_nar_0" && audioSrc.clip.name != "scn14_nar_1" && audioSrc.clip.name != "scn14_nar_2" && audioSrc.clip.name != "scn14_nar_3" && audioSrc.clip.name != "scn14_nar_4" && audioSrc.clip.name != "scn14_nar_5" && audioSrc.clip.name != "scn14_nar_6" && audioSrc.clip.name != "scn14_nar_7" && audioSrc.clip.name != "scn14_nar_8" && audioSrc.clip.name != "scn14_nar_9" && audioSrc.clip.name != "scn14_nar_10")
            {
                // dependant animations
                DetAnimation1(currentAudioBtn);
            }
            else
            {
                // animation function2
                // dependant animations
                DetAnimation2(currentAudioBtn);
            }
        }
        else
        // when clip not playing
        {
            // narration bar filling
            imgBar.fillAmount = 0;
            // dependant animation
            DetAnimation2(currentAudioBtn);
        }
    }

    // dependent animations
    private void DetAnimation1(string currBtn)
    {
        // disable / enable speaking animation based on current button clicked
        // ALI
        if (currBtn == "AudioButton3")
        {
            // Each character's flag is written on every call: true only when the current button is
            // that character's third button, false otherwise. For example, AudioButton9 makes
            // chAnim16 talk and sets the other nine flags false.
            chAnim14.SetBool("isCharTalk14", true);
        }
        else
        {
            chAnim14.SetBool("isCharTalk14", false);
        }
        // RJ
        if (currBtn == "AudioButton6")
        {
            // AudioButton6 is group two's third button; group n drives chAnim(13 + n), so here
            // chAnim15.
            chAnim15.SetBool("isCharTalk15", true);
        }
        else
        {
            chAnim15.SetBool("isCharTalk15", false);
        }
        // SHR
        if (currBtn == "AudioButton9")
        {
            chAnim16.SetBool("isCharTalk16", true);
        }
        else
        {
            chAnim16.SetBool("isCharTalk16", false);
        }
        // CHR
        if (currBtn == "AudioButton12")
        {
            // AudioButton12 is group four's third button, so the flag here is isCharTalk17.
            chAnim17.SetBool("isCharTalk17", true);
        }
        else
        {
            chAnim17.SetBool("isCharTalk17", false);
        }
        // NN
        if (currBtn == "AudioButton15")
        {
            chAnim18.SetBool("isCharTalk18", true);
        }
        else
        {
            chAnim18.SetBool("isCharTalk18", false);
        }
        // PC
        if (currBtn == "AudioButton18")
        {
            // AudioButton18, third button of group six, drives chAnim19.
            chAnim19.SetBool("isCharTalk19", true);
        }
        else
        {
            chAnim19.SetBool("isCharTalk19", false);
        }
        // KD
        if (currBtn == "AudioButton21")
        {
            chAnim20.SetBool("isCharTalk20", true);
        }
        else
        {
            chAnim20.SetBool("isCharTalk20", false);
        }
        // MP
        if (currBtn == "AudioButton24")
        {
            // AudioButton24, third button of group eight, drives chAnim21.
            chAnim21.SetBool("isCharTalk21", true);
        }
        else
        {
            chAnim21.SetBool("isCharTalk21", false);
        }
        // SIK
        if (currBtn == "AudioButton27")
        {
            chAnim22.SetBool("isCharTalk22", true);
        }
        else
        {
            chAnim22.SetBool("isCharTalk22", false);
        }
        // HND
        if (currBtn == "AudioButton30")
        {
            // AudioButton30, third button of group ten, drives chAnim23, the last character child.
            chAnim23.SetBool("isCharTalk23", true);
        }
        else
        {
            chAnim23.SetBool("isCharTalk23", false);
        }

        // disable animation for all
        if (currBtn == "AudioButton1" || currBtn == "AudioButton4" || currBtn == "AudioButton7" || currBtn == "AudioButton10" || currBtn == "AudioButton13" || currBtn == "AudioButton16" || currBtn == "AudioButton19"  || currBtn == "AudioButton22" || currBtn == "AudioButton25" || currBtn == "AudioButton28")
        {
            // animation off
            chAnim14.SetBool("isCharTalk14", false);
            // For a first button of any group, all ten flags are written false here as well.
            // Second buttons, the narration button and unknown names are handled by the branches
            // above alone, which also leave every flag false.
            chAnim15.SetBool("isCharTalk15", false);
            chAnim16.SetBool("isCharTalk16", false);
            chAnim17.SetBool("isCharTalk17", false);
            chAnim18.SetBool("isCharTalk18", false);
            chAnim19.SetBool("isCharTalk19", false);
            chAnim20.SetBool("isCharTalk20", false);
            chAnim21.SetBool("isCharTalk21", false);
            chAnim22.SetBool("isCharTalk22", false);
            chAnim23.SetBool("isCharTalk23", false);
        }
    }

    // function2 for animation dependant
    private void DetAnimation2(string currBtn)
    {
        // ALI
        if (currBtn == "AudioButton3")
        {
            // An else-if chain switches off only the current third button's character, so at most
            // one flag changes here and the others keep their values. Update calls this every
            // frame while nothing plays, so a response clip's talking stops on the first frame
            // after it ends.
            chAnim14.SetBool("isCharTalk14", false);
        }
        // RJ
        else if (currBtn == "AudioButton6")
        {
            chAnim15.SetBool("isCharTalk15", false);
        }
        // SHR
        else if (currBtn == "AudioButton9")
        {
            chAnim16.SetBool("isCharTalk16", false);
        }
        // CHR
        else if (currBtn == "AudioButton12")
        {
            // AudioButton12 switches off isCharTalk17, matching the flag DetAnimation1 turned on
            // for that button.
            chAnim17.SetBool("isCharTalk17", false);
        }
        // NN
        else if (currBtn == "AudioButton15")
        {
            chAnim18.SetBool("isCharTalk18", false);
        }
        // PC
        else if (currBtn == "AudioButton18")
        {
            chAnim19.SetBool("isCharTalk19", false);
        }
        // KD
        else if (currBtn == "AudioButton21")
        {
            chAnim20.SetBool("isCharTalk20", false);
        }
        // MP
        else if (currBtn == "AudioButton24")
        {
            chAnim21.SetBool("isCharTalk21", false);
        }
        // SIK
        else if (currBtn == "AudioButton27")
        {
            chAnim22.SetBool("isCharTalk22", false);
        }
        // HND
        else if (currBtn == "AudioButton30")
        {
            // The last branch. Second buttons and NarButton14 match none of these branches, so
            // while their clips end nothing changes here.
            chAnim23.SetBool("isCharTalk23", false);
        }

        // disable animation for all
        if (currBtn == "AudioButton1" || currBtn == "AudioButton4" || currBtn == "AudioButton7" || currBtn == "AudioButton10" || currBtn == "AudioButton13" || currBtn == "AudioButton16" || currBtn == "AudioButton19" || currBtn == "AudioButton22" || currBtn == "AudioButton25" || currBtn == "AudioButton28")
        {
            // animation off
            chAnim14.SetBool("isCharTalk14", false);
            // A first button's narration switches all ten flags off. Pressing a first button while
            // a character is talking therefore stops that animation on the next frame, as its
            // narration clip routes Update here.
            chAnim15.SetBool("isCharTalk15", false);
            chAnim16.SetBool("isCharTalk16", false);
            chAnim17.SetBool("isCharTalk17", false);
            chAnim18.SetBool("isCharTalk18", false);
            chAnim19.SetBool("isCharTalk19", false);
            chAnim20.SetBool("isCharTalk20", false);
            chAnim21.SetBool("isCharTalk21", false);
            chAnim22.SetBool("isCharTalk22", false);
            chAnim23.SetBool("isCharTalk23", false);
        }
    }

    // language switch
    public void SwitchLangText()
    {
        // langSwitch starts false, which matches Awake's state with locText shown and locTextYor
        // hidden. Each call swaps which text is active, so calls alternate between the two texts.
        if (!langSwitch)
        {
            locText.gameObject.SetActive(false);
            locTextYor.gameObject.SetActive(true);
        }
        else
        {
            locText.gameObject.SetActive(true);
            locTextYor.gameObject.SetActive(false);
        }
        // The flag flips after the swap, so it records which text is now shown: true means
        // locTextYor is active and locText is hidden.
        langSwitch = !langSwitch;
    }
}
