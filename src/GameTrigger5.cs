/*
 * Opens a quiz canvas when something collides with this object and retires the trigger afterwards.
 * The collision stores this object's name in the static triggerName and has GameButtonScript5 play
 * its question and reshuffle. DestroyTrigger matches that name to one of three children of
 * triggerMgr, shifts that child's box collider, hides the canvas, pushes the player 400 units
 * right and clears isGreeting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameTrigger5 : MonoBehaviour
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
    public static GameTrigger5 instance;
    

    void Awake()
    {
        instance = this;
        canvasGroup = canvas.GetComponent<CanvasGroup>();
        canvas.SetActive(false);
        // Children are read by index, so child 0 must be the one named Trigger1, child 1 Trigger2
        // and child 2 Trigger3.
        trigger1 = triggerMgr.transform.GetChild(0).gameObject;
        trigger2 = triggerMgr.transform.GetChild(1).gameObject;
        trigger3 = triggerMgr.transform.GetChild(2).gameObject;
        audioSrc = this.GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        canvas.SetActive(true);
        // triggerName is static and shared, so it holds the most recent trigger hit and
        // DestroyTrigger acts on that one.
        triggerName = this.gameObject.name;
        GameButtonScript5.bsInstance.PlaySound("0");
        GameButtonScript5.bsInstance.ResetArray();
    }



    public void DestroyTrigger()
    {
        if (triggerName == "Trigger1")
        {
            // The collider is moved 660 units up in local space rather than the object being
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
        // Runs whether or not a name matched, so an unknown name still closes the canvas and moves
        // the player right with z set to 0.
        Player.gameInstance.transform.position = new Vector3(Player.gameInstance.transform.position.x + 400f, Player.gameInstance.transform.position.y, 0f);
        Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
    }

}
