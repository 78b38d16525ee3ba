/*
 * UI button handlers that load scenes by name. Several first set TextScript's status text, which
 * AdeMove.InitialPlayerPos reads in the next scene to place the player. GoMenu clears that text
 * and saves progress. The replay, game, rhymes and main-menu handlers reset the level first.
 * GoScene11 opens a purchase canvas instead of loading when Purchaser's status text is "false".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ButtonScript : MonoBehaviour {

	public static ButtonScript instance;

// Use this for initialization
void Start () {
		// Assigned in Start, not Awake, so other scripts cannot rely on it during their own Awake.
		instance = this;
	
}
	
// Update is called once per frame
void Update () {
	
}

public void GoMenu(){
	// With the text empty, AdeMove's Start in the next gameplay scene restores the saved x
	// position.
	TextScript.instance.textStat.text = string.Empty;
	UserDataGameControl.userDataInstance.SaveUserLevel();
	SceneManager.LoadScene("SceneMenu");

}

public void GoScene1(){
	SceneManager.LoadScene("Scene1");
}

public void GoScene2(){
	SceneManager.LoadScene("Scene2");
}

public void GoScene3(){
	SceneManager.LoadScene("Scene3");
}

public void GoScene4(){
	SceneManager.LoadScene("Scene4");
}

public void GoScene5(){
	SceneManager.LoadScene("Scene5");
}

public void GoScene6(){
	SceneManager.LoadScene("Scene6");
}

public void GoScene7(){
	SceneManager.LoadScene("Scene7");
}

public void GoScene8(){
	SceneManager.LoadScene("Scene8");
}

public void GoScene9(){
	SceneManager.LoadScene("Scene9");
}

public void GoScene10(){
	SceneManager.LoadScene("Scene10");
}


public void GoScene11(){
	// Set before the purchase check, so it stays "ButtonL10" even when the purchase canvas opens
	// instead of loading the scene.
	TextScript.instance.textStat.text = "ButtonL10";
	// Exact string compare: any status text other than "false" loads the scene.
	if(Purchaser.instance.iapStatText.text == "false"){

			Purchaser.instance.iapCanvas.GetComponent<CanvasGroup>().alpha = 1;
        	Purchaser.instance.iapCanvas.gameObject.SetActive(true);

	}
	else
	{
		SceneManager.LoadScene("Scene11");
	}
}

public void GoScene12(){
	SceneManager.LoadScene("Scene12");
}

public void GoScene13(){
	SceneManager.LoadScene("Scene13");
}

public void GoScene14(){
	SceneManager.LoadScene("Scene14");
}

public void GoScene15(){
	// AdeMove maps "ButtonL16" to x 4994 with the sprite flipped.
	TextScript.instance.textStat.text = "ButtonL16";
	SceneManager.LoadScene("Scene15");
}

public void GoScene16(){
	SceneManager.LoadScene("Scene16");
}

public void GoScene17(){
	SceneManager.LoadScene("Scene17");
}

public void GoScene18(){
	SceneManager.LoadScene("Scene18");
}


public void GoReplayStory(){
	UserDataGameControl.userDataInstance.ResetLevel();
	SceneManager.LoadScene("Scene1");
}

public void GoToGame(){

	UserDataGameControl.userDataInstance.ResetLevel();
	SceneManager.LoadScene("GameSceneIns");
}

public void GoRhymes(){

	UserDataGameControl.userDataInstance.ResetLevel();
	SceneManager.LoadScene("SceneRhyme");
}

public void GoMainMenu(){

	UserDataGameControl.userDataInstance.ResetLevel();
	SceneManager.LoadScene("SceneMenu");
}

}
