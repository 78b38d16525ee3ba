/*
 * Opens a quiz canvas when something collides with this object and later retires the trigger that
 * opened it. A collision records this object's name in the static triggerName and has
 * GameButtonScript play its question and reshuffle. DestroyTrigger, called afterwards, matches
 * that name to one of three children of triggerMgr, shifts that child's collider, hides the canvas
 * and moves the player on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameTrigger : MonoBehaviour
{
    public GameObject canvas;
    public GameObject triggerMgr;
    GameObject trigger1;
    GameObject trigger2;
    GameObject trigger3;
    public static string triggerName;
    CanvasGroup canvasGroup;
    Button btn;
    AudioSource audioSrc;
    Color panelAlphaOn;
    Color panelAlphaOff;
    public static GameTrigger instance;
    

    void Awake()
    {
        instance = this;
        canvasGroup = canvas.GetComponent<CanvasGroup>();
        canvas.SetActive(false);
        // Children are taken by index, so child 0 must be the one named Trigger1, child 1 Trigger2
        // and child 2 Trigger3.
        trigger1 = triggerMgr.transform.GetChild(0).gameObject;
        trigger2 = triggerMgr.transform.GetChild(1).gameObject;
        trigger3 = triggerMgr.transform.GetChild(2).gameObject;
        audioSrc = this.GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        canvas.SetActive(true);
        // triggerName is static, so it holds the name of whichever trigger collided last, and
        // DestroyTrigger acts on that one.
        triggerName = this.gameObject.name;
        GameButtonScript.bsInstance.PlaySound("0");
        GameButtonScript.bsInstance.ResetArray();
    }



    public void DestroyTrigger()
    {
        if (triggerName == "Trigger1")
        {
            // The collider is shifted 660 units up in local space instead of the object being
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
        }

        canvas.SetActive(false);
        // With a name that matches no child, no collider moves, but the canvas still closes and
        // the player is still pushed 400 units right with z set to 0.
        Player.gameInstance.transform.position = new Vector3(Player.gameInstance.transform.position.x + 400f, Player.gameInstance.transform.position.y, 0f);
        Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
    }

}
