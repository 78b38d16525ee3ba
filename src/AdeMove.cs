/*
 * Moves a 2D player sprite sideways toward the first touch and places it on scene entry according
 * to a shared status text. Awake publishes the instance in a static field and caches components.
 * Start records the camera position, runs InitialPlayerPos, then restores a saved x position only
 * when the status text is empty. Each frame, Update steps the player toward the side of the screen
 * that was touched, mirroring the sprite through Flip and setting animator flags. Both static
 * camera fields are written here for other scripts to read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AdeMove : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the newest instance so other scripts can reach the player without a scene
	/// search.
	/// </summary>
	public static AdeMove adeInstance;
	/// <summary>
	/// Camera position captured in Start before any restore or placement moves the player.
	/// </summary>
	public static Vector3 startCameraPos;
	/// <summary>
	/// Written after a restore in Start and then every frame in Update with the player's position,
	/// so it follows the player rather than the camera itself.
	/// </summary>
	public static Vector3 currCameraPos;

	Rigidbody2D rigidBody;
	/// <summary>
	/// Speed is applied once per Update frame while a touch is held, with no deltaTime factor, so
	/// distance per second follows the frame rate.
	/// </summary>
	float speed = 4f, spriteWidth;
	SpriteRenderer ren;
	
	/// <summary>
	/// Changed only by Flip and starts false; by the Update logic it is true after a leftward move
	/// and false after a rightward one.
	/// </summary>
	bool playerFacingRight;
	Animator animator;
	Camera cam;
	public GameObject mainCamera;

	float selPosX; //goto animasyon xposition

	/// <summary>
	/// Reads UserDataGameControl.userDataInstance and TextScript.instance, so both must be assigned
	/// before this Awake runs or the print lines throw.
	/// </summary>
	void Awake(){

		adeInstance = this;

		rigidBody = GetComponent<Rigidbody2D>();
		animator = GetComponent <Animator>();

		ren = GetComponent<SpriteRenderer>();

		//get sprite width
		spriteWidth = ren.bounds.size.x*100f;
		
		print("USER XPOS: " + UserDataGameControl.userDataInstance.savedPlayerPosX1);
		print("TEXT STAT: " + TextScript.instance.textStat.text);  	
	}

	void Start(){

		Vector3 theScale = transform.localScale;

		cam = mainCamera.GetComponent<Camera>();
		// Captured before InitialPlayerPos or the saved-position restore can move anything.
		startCameraPos = cam.transform.position;

		// No label tested inside InitialPlayerPos is empty, so a placement there and the restore
		// below never both apply in one Start.
		InitialPlayerPos();
		

		// A saved x of 0 counts as no saved position. For example, a saved x of 1200 with empty
		// text puts the player at x 1200 and the camera at (1200, 0, -10).
		if(UserDataGameControl.userDataInstance.savedPlayerPosX1 != 0 && TextScript.instance.textStat.text == string.Empty){
			transform.position = new Vector3 (UserDataGameControl.userDataInstance.savedPlayerPosX1, transform.position.y, 0);
			// The camera's y is reset to 0 and its z to -10, which keeps it in front of sprites at
			// z 0.
			cam.transform.position = new Vector3 (transform.position.x, 0, -10);
			currCameraPos = cam.transform.position;
		}

	}
	
	void Update () {

		// The player's screen position in pixels is the reference that the touch x is compared
		// with.
		Vector2 playerPosInPixel = Camera.main.WorldToScreenPoint(transform.position);

		//mobil
		
		int cnt = Input.touchCount;

		if(cnt > 0){
			
			// Only the first touch is read; any other fingers are ignored.
			Touch myTouch = Input.GetTouch(0);

			// This return comes before any animator call, so isWalking keeps its last value while
			// the finger stays on UI.
			if(EventSystem.current.IsPointerOverGameObject(myTouch.fingerId))  
			return;	  //eger dokunursam butona, karakter hareket etmesin					
			
			//  ////////PC/TABLET KISMINDA DOKUNMASINI KONTROL EDEN KOD PARCASI ////////////

			if(myTouch.phase == TouchPhase.Stationary || myTouch.phase == TouchPhase.Moved){

					Vector3 tpWorld = Camera.main.ScreenToWorldPoint (myTouch.position);
					Vector2 tpWorld2D = new Vector2 (tpWorld.x, tpWorld.y);
					// A ray with zero direction acts as a point test: it returns whatever collider
					// lies under the touch.
					var getTouchCollider = Physics2D.Raycast(tpWorld2D, Vector2.zero).collider;

					// A touch on any collider does not move the player, so taps on scene objects
					// do not double as walk input.
					if(getTouchCollider == null){	
						
						// Touch right of the player moves right by speed. With the player at pixel
						// 400 and a touch at 600, the player moves +4 units; a touch at exactly
						// 400 moves nothing.
						if(myTouch.position.x > playerPosInPixel.x){
							transform.Translate (Vector3.right * speed);
							animator.SetBool("isProstrating", false);
							animator.SetBool("isGreeting", false);
							// Flips only when the flag is true, so after moving right the flag is
							// false.
							if(playerFacingRight){
								Flip();							
							}
						}
						else if (myTouch.position.x < playerPosInPixel.x){
							transform.Translate (Vector3.left * speed);
							animator.SetBool("isProstrating", false);
							animator.SetBool("isGreeting", false);
							// Flips only when the flag is false, so after moving left the flag is
							// true.
							if(!playerFacingRight){
								Flip();							
							}
						}

					}
					// Set true for any held or moving touch, including one that hit a collider or
					// that did not move the player.
					animator.SetBool("isWalking", true);
			}
			else{
				// Reached on the Began, Ended and Canceled phases, so the walk animation stops
				// when the finger lifts.
				animator.SetBool("isWalking", false);
			}

		}

		currCameraPos = transform.position;
	}

	/// <summary>
	/// The scale sign and the flag change in the same call, so they stay paired; negating
	/// localScale.x also mirrors any child objects.
	/// </summary>
	void Flip(){
			playerFacingRight = !playerFacingRight;
			Vector3 theScale = transform.localScale;
			theScale.x *= -1;
			transform.localScale = theScale;
	}

	

	/// <summary>
	/// Each label is a distinct literal, so at most one branch runs. Every branch keeps the current
	/// y and sets z to 0; unknown text leaves the position unchanged.
	/// </summary>
	void InitialPlayerPos(){

		//ToLama Pazaryeri (11 nolu sahne)
		if(TextScript.instance.textStat.text == "ButtonL10"){
			transform.position = new Vector3 (-535, transform.position.y, 0);
		}

		//ToKiltepe Köyü (12 nolu sahne)
		if(TextScript.instance.textStat.text == "TriggerR11"){
			transform.position = new Vector3 (-795, transform.position.y, 0);
		}
		
		// The "TriggerL" and button branches that flip use the flag: in a fresh scene it starts
		// false, so Flip runs once, negating scale.x and setting the flag true.
		if(TextScript.instance.textStat.text == "TriggerL12"){
			transform.position = new Vector3 (4500, transform.position.y, 0);
			if(!playerFacingRight){
				Flip();							
			}
		}

		//Yayla Köyü (13 nolu sahne)
		if(TextScript.instance.textStat.text == "TriggerR12"){
			transform.position = new Vector3 (-795, transform.position.y, 0);
		}
		
		if(TextScript.instance.textStat.text == "TriggerL13"){
			transform.position = new Vector3 (3800, transform.position.y, 0);
			if(!playerFacingRight){
				Flip();							
			}
		}
		
		//Hamdanlı Köyü (14 nolu sahne)
		if(TextScript.instance.textStat.text == "TriggerR13"){
			transform.position = new Vector3 (-795, transform.position.y, 0);
		}
		
		if(TextScript.instance.textStat.text == "TriggerL14"){
			transform.position = new Vector3 (8400, transform.position.y, 0);
			if(!playerFacingRight){
				Flip();							
			}
		}
		
		//Erbaa (Kahvecinin Evi - 16 nolu sahne)
		if(TextScript.instance.textStat.text == "TriggerR14"){
			transform.position = new Vector3 (-795, transform.position.y, 0);
		}

		//Posta Acentasi(17 nolu sahne)
		if(TextScript.instance.textStat.text == "TriggerL15"){
			transform.position = new Vector3 (14800, transform.position.y, 0);
			if(!playerFacingRight){
				Flip();							
			}
		}
		
		//Erbaa Icmeler(18 nolu sahne)
		if(TextScript.instance.textStat.text == "ButtonL16"){
			transform.position = new Vector3 (4994, transform.position.y, 0);
			if(!playerFacingRight){
				Flip();							
			}
		}

	
	//2) GO TO SCENES

		if(TextScript.instance.textStat.text == "ButtonGoTo11a") {
							
			// The letter suffix picks the child index, a as 0 through j as 9, so "ButtonGoTo14j"
			// reads GetChild(9). The matching greetings manager instance and that child must
			// exist, or this throws.
			selPosX = GreetingsManager.grtMgrInstance.characters.transform.GetChild (0).gameObject.transform.position.x;
			// Only x is taken from the character, so the player lands at that character's
			// horizontal position on its own ground height.
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo11b") {
			
			selPosX = GreetingsManager.grtMgrInstance.characters.transform.GetChild (1).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo11c") {

			selPosX = GreetingsManager.grtMgrInstance.characters.transform.GetChild (2).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo12a") {
			
			// Labels with prefix 12 read from GreetingsManager2, those with 13 from
			// GreetingsManager3, and so on, one manager per scene group.
			selPosX = GreetingsManager2.grtMgrInstance.characters.transform.GetChild (0).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo12b") {
			
			selPosX = GreetingsManager2.grtMgrInstance.characters.transform.GetChild (1).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo12c") {
			selPosX = GreetingsManager2.grtMgrInstance.characters.transform.GetChild (2).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo12d") {
			
			selPosX = GreetingsManager2.grtMgrInstance.characters.transform.GetChild (3).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo13a") {
							
			selPosX = GreetingsManager3.grtMgrInstance.characters.transform.GetChild (0).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo13b") {
			
			selPosX = GreetingsManager3.grtMgrInstance.characters.transform.GetChild (1).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo13c") {

			selPosX = GreetingsManager3.grtMgrInstance.characters.transform.GetChild (2).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo13d") {
			
			selPosX = GreetingsManager3.grtMgrInstance.characters.transform.GetChild (3).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}


		if(TextScript.instance.textStat.text == "ButtonGoTo13e") {
			
			selPosX = GreetingsManager3.grtMgrInstance.characters.transform.GetChild (4).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo13f") {
			
			selPosX = GreetingsManager3.grtMgrInstance.characters.transform.GetChild (5).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14a") {
							
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (0).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo14b") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (1).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo14c") {

			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (2).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14d") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (3).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}


		if(TextScript.instance.textStat.text == "ButtonGoTo14e") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (4).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14f") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (5).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14g") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (6).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14h") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (7).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14i") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (8).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo14j") {
			
			
			selPosX = GreetingsManager4.grtMgrInstance.characters.transform.GetChild (9).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}

		if(TextScript.instance.textStat.text == "ButtonGoTo15a") {
							
			
			// The 15 group has three targets, children 0 to 2 of GreetingsManager5.
			selPosX = GreetingsManager5.grtMgrInstance.characters.transform.GetChild (0).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo15b") {
			
			
			selPosX = GreetingsManager5.grtMgrInstance.characters.transform.GetChild (1).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX,transform.position.y, 0);
			
		}
		if(TextScript.instance.textStat.text == "ButtonGoTo15c") {

			
			selPosX = GreetingsManager5.grtMgrInstance.characters.transform.GetChild (2).gameObject.transform.position.x;
			transform.position = new Vector3 (selPosX, transform.position.y, 0);
			
		}
			
		
	}
}
