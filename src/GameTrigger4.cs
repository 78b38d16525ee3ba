/*
 * Opens a quiz canvas on any 2D collision with this object and retires that trigger when the round
 * is dismissed. The collision writes the object's name into the static triggerName and has
 * GameButtonScript4 play its question and reshuffle. DestroyTrigger finds the matching one of ten
 * children of triggerMgr by that name and shifts its box collider. It then hides the canvas, moves
 * the player 400 units right and clears the isGreeting and isProstrating animator flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameTrigger4 : MonoBehaviour
{
    public GameObject canvas;
    public GameObject triggerMgr;
    GameObject trigger1;
    GameObject trigger2;
    GameObject trigger3;
    GameObject trigger4;
    GameObject trigger5;
    GameObject trigger6;
    GameObject trigger7;
    GameObject trigger8;
    GameObject trigger9;
    GameObject trigger10;
    public static string triggerName;
    CanvasGroup canvasGroup;
    Button btn;
    AudioSource audioSrc;
    Color panelAlphaOn;
    Color panelAlphaOff;
    public static GameTrigger4 instance;
    

    void Awake()
    {
        // instance is static, so each Awake replaces it and it ends up as the last trigger to
        // wake.
        instance = this;
        canvasGroup = canvas.GetComponent<CanvasGroup>();
        canvas.SetActive(false);
        // The ten children are read by index, so the hierarchy must list Trigger1 to Trigger10 in
        // order for a name to reach its own collider; fewer than ten children makes GetChild
        // throw.
        trigger1 = triggerMgr.transform.GetChild(0).gameObject;
        trigger2 = triggerMgr.transform.GetChild(1).gameObject;
        trigger3 = triggerMgr.transform.GetChild(2).gameObject;
        trigger4 = triggerMgr.transform.GetChild(3).gameObject;
        trigger5 = triggerMgr.transform.GetChild(4).gameObject;
        trigger6 = triggerMgr.transform.GetChild(5).gameObject;
        trigger7 = triggerMgr.transform.GetChild(6).gameObject;
        trigger8 = triggerMgr.transform.GetChild(7).gameObject;
        trigger9 = triggerMgr.transform.GetChild(8).gameObject;
        trigger10 = triggerMgr.transform.GetChild(9).gameObject;
        audioSrc = this.GetComponent<AudioSource>();
    }

    /// <summary>
    /// The collision argument is not examined, so any 2D collision with this object starts a round.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        canvas.SetActive(true);
        // triggerName is static, so the most recent collision decides which collider
        // DestroyTrigger moves, whichever instance it is called on.
        triggerName = this.gameObject.name;
        GameButtonScript4.bsInstance.PlaySound("0");
        GameButtonScript4.bsInstance.ResetArray();
    }



    public void DestroyTrigger()
    {
        if (triggerName == "Trigger1")
        {
            // Each match shifts that trigger's collider 660 units up in local space; the object
            // itself remains.
            trigger1.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }
        else if (triggerName == "Trigger2")
        {
            trigger2.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }
        else if (triggerName == "Trigger3")
        {
            trigger3.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }else if (triggerName == "Trigger4")
        {
            trigger4.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }else if (triggerName == "Trigger5")
        {
            trigger5.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }else if (triggerName == "Trigger6")
        {
            trigger6.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }
        else if (triggerName == "Trigger7")
        {
            trigger7.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }else if (triggerName == "Trigger8")
        {
            trigger8.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }else if (triggerName == "Trigger9")
        {
            trigger9.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }
        else if (triggerName == "Trigger10")
        {
            // The comparisons are exact string equality, so Trigger1 does not match Trigger10.
            trigger10.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 660f);
        }

        canvas.SetActive(false);
        // This runs even when no name matched: the canvas closes and the player moves 400 units
        // right with z set to 0.
        Player.gameInstance.transform.position = new Vector3(Player.gameInstance.transform.position.x + 400f, Player.gameInstance.transform.position.y, 0f);
        Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", false);
    }
}
