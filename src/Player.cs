/*
 * Moves a 2D character to the right while a touch is held to its right on screen. It also places
 * the character and camera at scene start, using a saved x position or a fixed default. Awake
 * caches the components and registers the static gameInstance before Start reads the camera and
 * positions things. Start and InitialPlayerPos branch on whether TextScript's status text is empty
 * and whether the saved x is zero. When the text is non-empty, the saved match and miss scores are
 * loaded into ScoreScript's statics. Update writes currCameraPos every frame.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    private Rigidbody2D rigidBody;
    private float speed = 200;
    public static Vector3 startCameraPos;
    public static Vector3 currCameraPos;

    Camera cam;
    public GameObject mainCamera;

    Animator animator;

    public static Player gameInstance;

    private void Awake() {
        rigidBody = this.GetComponent<Rigidbody2D>();
        animator = this.GetComponent<Animator>();
        gameInstance = this;
        print("USERPOS: " + UserDataGameControl.userDataInstance.savedGamePlayerPosX1);
    }

    // Use this for initialization
    void Start () {
        cam = mainCamera.GetComponent<Camera>();
        startCameraPos = cam.transform.position;
        InitialPlayerPos();
        // InitialPlayerPos has already handled a zero saved x, so this restores only a non-zero
        // saved x. The camera then follows at y 0 and z -10.
        if (UserDataGameControl.userDataInstance.savedGamePlayerPosX1 != 0 && TextScript.instance.textStat.text == "") {
            this.transform.position = new Vector3(UserDataGameControl.userDataInstance.savedGamePlayerPosX1,this.transform.position.y,0);
            cam.transform.position = new Vector3(this.transform.position.x,0, -10);
            currCameraPos = cam.transform.position;
        }
    }
	
	// Update is called once per frame
	void Update () {
        Vector2 playerPosInPixel = Camera.main.WorldToScreenPoint(transform.position);
        int touchCount = Input.touchCount;
        
         if(touchCount > 0) {
            Touch touch = Input.GetTouch(0);
            
            // Touches over a UI element are ignored without changing velocity, so a walk already
            // in progress continues.
            if(UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(touch.fingerId)) {
                return;
            }

            if(touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
                Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y);
                // A raycast with a zero direction only tests whether the touched point lies on a
                // collider. Touching a collider does not start walking.
                RaycastHit2D hit = Physics2D.Raycast(mousePos2D,Vector2.zero);
                
                if(hit.collider == null) { 
                 
                    // Both positions are screen pixels from Camera.main. A touch left of the
                    // player leaves velocity unchanged.
                    if(touch.position.x > playerPosInPixel.x) {
                        rigidBody.velocity = new Vector2(speed, rigidBody.velocity.y);
                        animator.SetBool("isProstrating",false);
                        animator.SetBool("isGreeting",false);
                        animator.SetBool("isWalking",true);
                    }    
                
                }
            }
            else {
                // Began, Ended and Canceled phases zero both axes, including the vertical one.
                rigidBody.velocity = new Vector2(0,0);
                animator.SetBool("isWalking",false);
            }
         }
         
         
         // Stores the player's position, not the camera's.
         currCameraPos = this.transform.position;

	}

    void InitialPlayerPos() {
        if (UserDataGameControl.userDataInstance.savedGamePlayerPosX1 == 0 && TextScript.instance.textStat.text == "") {
            this.transform.position = new Vector3(-795f, this.transform.position.y, 0);
        }

        // A non-empty status text makes this load the saved match and miss scores into
        // ScoreScript's static counters.
        if (TextScript.instance.textStat.text != "") {
            UserDataGameControl.userDataInstance.LoadUserGameScore();
            ScoreScript.genMatch = UserDataGameControl.userDataInstance.playerMatchScore;
            ScoreScript.genMiss = UserDataGameControl.userDataInstance.playerMissScore;
        }
    }
}
