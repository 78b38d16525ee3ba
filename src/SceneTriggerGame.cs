/*
 * Loads the next game scene when any 2D collider enters this trigger, choosing the scene by this
 * object's name, so TriggerGR1 leads to GameScene2. It then saves the level and writes the trigger
 * name into TextScript's status text, which Player reads at scene start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class SceneTriggerGame : MonoBehaviour {

    public static SceneTriggerGame GameTriggerInstance;

    // Use this for initialization
    void Start () {
        GameTriggerInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (this.gameObject.name == "TriggerGR1") {
            SceneManager.LoadScene("GameScene2");
        }

        if (this.gameObject.name == "TriggerGR2") {
            SceneManager.LoadScene("GameScene3");
        }

        if (this.gameObject.name == "TriggerGR3") {
            SceneManager.LoadScene("GameScene4");
        }

        if (this.gameObject.name == "TriggerGR4") {
            SceneManager.LoadScene("GameScene5");
        }

        if (this.gameObject.name == "TriggerGR5") {
            SceneManager.LoadScene("GameScene6");
        }
        // These lines run even when no listed name matches and no scene is loaded.
        UserDataGameControl.userDataInstance.SaveUserGameLevel();
        TextScript.instance.textStat.text = this.gameObject.name;
    }
}
