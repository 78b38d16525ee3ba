/*
 * Opens a quiz canvas on any 2D collision with this object and retires the trigger afterwards. The
 * collision stores this object's name in the static triggerName and has GameButtonScript2 play its
 * question and reshuffle. DestroyTrigger maps that name to one of four children of triggerMgr and
 * shifts that child's box collider. It then hides the canvas, pushes the player 400 units right
 * and clears the isGreeting animator flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameTrigger2 : MonoBehaviour
{
    public GameObject canvas;
    public GameObject triggerMgr;
    GameObject trigger1;
    GameObject trigger2;
    GameObject trigger3;
    GameObject trigger4;
    public static string triggerName;
    CanvasGroup canvasGroup;
    Button btn;
    AudioSource audioSrc;
    Color panelAlphaOn;
    Color panelAlphaOff;
    public static GameTrigger2 instance;
    

    void Awake()
    {
        // instance is static, so with several triggers in the scene it refers to the last one to
        // run Awake.
        instance = this;
        canvasGroup = canvas.GetComponent<CanvasGroup>();
        canvas.SetActive(false);
        // Children are read by index, so the hierarchy must keep Trigger1 to Trigger4 in that
        // order for each name to reach its own collider.
        trigger1 = triggerMgr.transform.GetChild(0).gameObject;
        trigger2 = triggerMgr.transform.GetChild(1).gameObject;
        trigger3 = triggerMgr.transform.GetChild(2).gameObject;
        trigger4 = triggerMgr.transform.GetChild(3).gameObject;
        audioSrc = this.GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        canvas.SetActive(true);
        // Being static, triggerName is shared by all triggers; the most recent collision decides
        // which collider DestroyTrigger moves.
        triggerName = this.gameObject.name;
        GameButtonScript2.bsInstance.PlaySound("0");
        GameButtonScript2.bsInstance.ResetArray();
    }



    public void DestroyTrigger()
    {
        if (triggerName == "Trigger1")
        {
            // The trigger is retired by moving its collider 660 units up its local y axis; the
            // object itself stays.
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
        }

        canvas.SetActive(false);
        // The rest runs whatever the name was, even when no collider was moved.
        Player.gameInstance.transform.position = new Vector3(Player.gameInstance.transform.position.x + 400f, Player.gameInstance.transform.position.y, 0f);
        Player.gameInstance.GetComponent<Animator>().SetBool("isGreeting", false);
    }

}
