using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The registration form; its Save button calls UserDataGameControl.SaveUserData, which reads the
/// two fields and writes to infoTxt.
/// </summary>
public class RegControl : MonoBehaviour {

	public static RegControl regControlInstance;
	public InputField nameInpFld;
	public InputField emailInpFld;
	public Text infoTxt;

	/// <summary>
	/// The form wakes before the kept data object, whose Awake may already send a registered player
	/// on through ChangeScene.
	/// </summary>
	void Awake() {
		regControlInstance = this;
	}

	public void ChangeScene() {
		SceneManager.LoadScene("SceneMenu");
	}
}
