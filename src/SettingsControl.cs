/*
 * Button handlers for menu scenes. GoBack and GoFront are each shared by several buttons and pick
 * the scene to load from the name of the selected UI object. GoGame and GoRhymes show a canvas
 * instead of loading a scene while a status text on the Purchaser instance reads "false". The
 * remaining handlers pass the work to the persistent UserDataGameControl instance or to the
 * application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class SettingsControl : MonoBehaviour {

	public void GoBack() {
		// The clicked button is identified by its GameObject name, so renaming a button breaks its
		// route. A name matching none of the four branches loads nothing.
		if (EventSystem.current.currentSelectedGameObject.name == "SettingsBackButton") {
			SceneManager.LoadScene("SceneMenu");
		} else if (EventSystem.current.currentSelectedGameObject.name == "CreditsBackButton") {
			SceneManager.LoadScene("SceneInfo");
		} else if (EventSystem.current.currentSelectedGameObject.name == "MoreAppsBackButton") {
			SceneManager.LoadScene("SceneCre");
		} else if (EventSystem.current.currentSelectedGameObject.name == "InfoBackButton") {
			SceneManager.LoadScene("SceneMenu");
		}
	}

	/// <summary>
	/// This uses the same name dispatch as GoBack. For example, a click on InfoFrontButton loads
	/// SceneCre.
	/// </summary>
	public void GoFront() {
		if (EventSystem.current.currentSelectedGameObject.name == "SettingsButton") {
			SceneManager.LoadScene ("SceneSet");
		} else if (EventSystem.current.currentSelectedGameObject.name == "InfoFrontButton") {
			SceneManager.LoadScene ("SceneCre");
		} else if (EventSystem.current.currentSelectedGameObject.name == "CreditsFrontButton") {
			SceneManager.LoadScene ("SceneSel");
		} else if (EventSystem.current.currentSelectedGameObject.name == "InfoButton") {
			SceneManager.LoadScene ("SceneInfo");
		}
	}
	public void GoToStory() {
		// UserDataGameControl picks the story scene, including the Scene1 fallback when nothing is
		// saved.
		UserDataGameControl.userDataInstance.LoadUserLevel ();
	}
	
	public void GoGame() {
		// This is a plain string comparison. Only the exact text "false" shows the canvas, and any
		// other value, empty included, loads the scene.
		if (Purchaser.instance.iapStatText.text == "false") {
			// Alpha is reset to 1 as well as activating the object, so a canvas faded out earlier
			// still becomes visible.
			Purchaser.instance.iapCanvas.GetComponent<CanvasGroup> ().alpha = 1.0f;
			Purchaser.instance.iapCanvas.gameObject.SetActive (true);
		} else {
			SceneManager.LoadScene ("GameSceneIns");
		}
	}
	
	public void GoRhymes() {
		if (Purchaser.instance.iapStatText.text == "false") {
			Purchaser.instance.iapCanvas.GetComponent<CanvasGroup>().alpha = 1.0f;
			Purchaser.instance.iapCanvas.gameObject.SetActive (true);
		} else {
			SceneManager.LoadScene ("SceneRhyme");
		}
	}
	
	public void ResetLevel() {
		UserDataGameControl.userDataInstance.ResetLevel ();
	}
	
	public void ResetGame() {
		UserDataGameControl.userDataInstance.ResetGameLevel ();
	}
	
	public void OpenYorApp() {
		Application.OpenURL ("http://links.example/android-app");
	}
	public void OpenYorBook() {
		Application.OpenURL ("http://links.example/book");
	}

	public void QuitApp() {
		Application.Quit ();
	}
}
