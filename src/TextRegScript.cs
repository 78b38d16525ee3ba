/*
 * Keeps a single object holding a status Text across scene loads. Later copies destroy themselves,
 * and the first child is hidden on each copy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextRegScript: MonoBehaviour {

	public static TextRegScript instance;
	public Text textStat;

	void Awake() {
		if (instance == null) {
			DontDestroyOnLoad (gameObject);
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
		}
		transform.GetChild(0).gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
