/*
 * Opens a quiz canvas when something collides with this object and afterwards retires the trigger
 * that caused it. On collision the object's name goes into the static triggerName, and
 * GameButtonScript3 plays its question and reshuffles. DestroyTrigger looks that name up among six
 * children of triggerMgr, shifts the matching box collider, hides the canvas and moves the player
 * 400 units right. It clears both the isGreeting and isProstrating animator flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameTrigger3 : MonoBehaviour
{
    public GameObject canvas;
    public GameObject triggerMgr;
    GameObject trigger1;
    GameObject trigger2;
    GameObject trigger3;
    GameObject trigger4;
    GameObject trigger5;
    GameObject trigger6;
    public static string triggerName;
    CanvasGroup canvasGroup;
    Button btn;
    AudioSource audioSrc;
    Color panelAlphaOn;
    Color panelAlphaOff;
    public static GameTrigger3 instance;
    

    void Awake()
    {
        // instance is static and overwritten by each Awake, so it refers to the last trigger to
        // wake.
        instance = this;
        canvasGroup = canvas.GetComponent<CanvasGroup>();
        canvas.SetActive(false);
        // Child order matters: index 0 is paired with the name Trigger1, and so on up to index 5
        // with Trigger6.
        trigger1 = triggerMgr.transform.GetChild(0).gameObject;
        trigger2 = triggerMgr.transform.GetChild(1).gameObject;
        trigger3 = triggerMgr.transform.GetChild(2).gameObject;
        trigger4 = triggerMgr.transform.GetChild(3).gameObject;
        trigger5 = triggerMgr.transform.GetChild(4).gameObject;
        trigger6 = triggerMgr.transform.GetChild(5).gameObject;
        audioSrc = this.GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        canvas.SetActive(true);
        // triggerName is static, so the last trigger hit is the one DestroyTrigger acts on,
        // whichever instance it is called on.
        triggerName = this.gameObject.name;
        GameButtonScript3.bsInstance.PlaySound("0");
        GameButtonScript3.bsInstance.ResetArray();
    }



    public void DestroyTrigger()
    {
        if (triggerName == "Trigger1")
        {
            // The collider is offset 660 units up in local space instead of the object being
            // destroyed.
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

        canvas.SetActive(false);
        // This runs even when the name matched no child: the canvas closes and the player moves
        // right with z forced to 0.
        Player.gameInstance.transform.position = new Vector3(Player.gameInstance.transform.position.x + 400f, Player.gameInstance.transform.position.y, 0f);
        Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
        // Both animator bools end false, isProstrating as well as isGreeting.
        Player.gameInstance.GetComponent<Animator>().SetBool("isProstrating", false);
    }
}
