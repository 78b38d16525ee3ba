/*
 * Turns trigger colliders into scene exits. The trigger object's own name chooses the scene, and
 * that name is recorded in the persistent TextScript text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TriggerScript : MonoBehaviour {

	public static TriggerScript triggerInstance;

	// Use this for initialization
	void Start () {
		// Each Start overwrites the static reference, so the last trigger to start wins.
		triggerInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
	}

/// <summary>
/// This fires for any collider. R names load the next scene and L names the previous one, for
/// example TriggerR12 loads Scene13 and TriggerL12 loads Scene11. The exception is TriggerL11,
/// which reloads Scene11.
/// </summary>
void OnTriggerEnter2D(Collider2D col) {
		if (gameObject.name == "TriggerL11") {
			SceneManager.LoadScene ("Scene11");
		}

		if (gameObject.name == "TriggerR11") {
			SceneManager.LoadScene ("Scene12");
		}

		if (gameObject.name == "TriggerL12") {
			SceneManager.LoadScene ("Scene11");
		}

		if (gameObject.name == "TriggerR12") {
			SceneManager.LoadScene ("Scene13");
		}

		if (gameObject.name == "TriggerL13") {
			SceneManager.LoadScene ("Scene12");
		}

		if (gameObject.name == "TriggerR13") {
			SceneManager.LoadScene ("Scene14");
		}

		if (gameObject.name == "TriggerL14") {
			SceneManager.LoadScene ("Scene13");
		}

		if (gameObject.name == "TriggerR14") {
			SceneManager.LoadScene ("Scene15");
		}

		if (gameObject.name == "TriggerL15") {
			SceneManager.LoadScene ("Scene14");
		}

		if (gameObject.name == "TriggerR15") {
			SceneManager.LoadScene ("Scene16");
		}

		// LoadScene takes effect after this frame, so the name is still written even when a scene
		// was loaded above.
		TextScript.instance.textStat.text = gameObject.name;
	}
}
