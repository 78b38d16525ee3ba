/*
 * Follows the same keep-one-copy pattern as TextRegScript, but registers in Start. Until the first
 * frame runs, instance is null to other scripts' Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextScript: MonoBehaviour {

	public static TextScript instance;
	public Text textStat;

	void Start() {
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
