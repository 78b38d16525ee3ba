/*
 * Saves and loads player data as JSON in the persistent data path. playerInfo.data holds the
 * registration name and email, playerlevel.data holds the story scene and camera x, and
 * gamelevel.data holds the game scene, camera x and match and miss scores. Loads copy the values
 * into public fields and then load the saved scene, falling back to a starting scene when no file
 * exists. The reset methods delete files so the next load takes that fallback. Awake checks the
 * registration file at once, so TextRegScript.instance must already exist then.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UserDataGameControl : MonoBehaviour {

	public static UserDataGameControl userDataInstance;
	public string savedUserName;
	public string savedUserEmail;
	public string savedLevel;
	public string savedGameLevel;
	public float savedPlayerPosX1;
	public float savedGamePlayerPosX1;
	public float playerMatchScore;
	public float playerMissScore;
	
	void Awake () {
		// Each Awake overwrites the static reference.
		userDataInstance = this;
		CheckUserData ();
	}

	public void CheckUserData () {
		if (File.Exists(Application.persistentDataPath + "/playerInfo.data")) {
			// Registration state is published as the text "true" or "false" on the persistent
			// TextRegScript object.
			TextRegScript.instance.textStat.text = "true";
			LoadUserData ();
		} else {
			TextRegScript.instance.textStat.text = "false";
		}
	}
	
	public void SaveUserData () {
		PlayerData data = new PlayerData ();
		data.playerName = RegControl.regControlInstance.nameInpFld.text;
		data.playerEmail = RegControl.regControlInstance.emailInpFld.text;
		
		// WriteAllText replaces any earlier file, so only one registration is kept.
		File.WriteAllText(Application.persistentDataPath + "/playerInfo.data", JsonUtility.ToJson(data));
		
		RegControl.regControlInstance.infoTxt.text = "Saved Name: " + data.playerName + "; Saved Email:" + data.playerEmail;
	}
	
	public void LoadUserData () {
		PlayerData data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/playerInfo.data"));
		
		savedUserName = data.playerName;
		savedUserEmail = data.playerEmail;

		if (savedUserName != null && savedUserEmail != null) {
			// Leaving registration is handed to RegControl.regControlInstance, which must be set
			// whenever the file exists at Awake.
			RegControl.regControlInstance.ChangeScene ();
		}
	}


	//THIS STORES AND LOADS THE LEVEL OF THE STORY MODE
	public void SaveUserLevel() {
		PlayerData data = new PlayerData ();

		// Only Scene11 to Scene15 store the camera x. Other scenes leave playerPosX1 unset.
		if (SceneManager.GetActiveScene().name == "Scene11" || SceneManager.GetActiveScene().name == "Scene12" || SceneManager.GetActiveScene().name == "Scene13" || SceneManager.GetActiveScene().name == "Scene14" || SceneManager.GetActiveScene().name == "Scene15") {
			data.playerPosX1 = AdeMove.currCameraPos.x;
		}

		data.playerLevel = SceneManager.GetActiveScene ().name;
		
		File.WriteAllText (Application.persistentDataPath + "/playerlevel.data", JsonUtility.ToJson (data));

		print ("Saved Level Index: " + SceneManager.GetActiveScene ().name + ". Saved in: " + Application.persistentDataPath);
		print ("Saved Player Position: " + AdeMove.currCameraPos.x);
	}

	public void LoadUserLevel() {
		if (File.Exists (Application.persistentDataPath + "/playerlevel.data")) {
			PlayerData data = JsonUtility.FromJson<PlayerData> (File.ReadAllText (Application.persistentDataPath + "/playerlevel.data"));

			savedLevel = data.playerLevel;
			// For other saved scenes, savedPlayerPosX1 keeps whatever value it already held.
			if (savedLevel == "Scene11" || savedLevel == "Scene12" || savedLevel == "Scene13" || savedLevel == "Scene14" || savedLevel == "Scene15") {
				savedPlayerPosX1 = data.playerPosX1;
			}
		} else {
			print ("Saved Level does not exist");
			// Without a save, story mode starts in Scene1 with savedPlayerPosX1 set to -535.
			savedLevel = "Scene1";
			savedPlayerPosX1 = -535;
		}

		SceneManager.LoadScene (savedLevel);
	}

	//THIS STORES AND LOADS THE GAME SCENES
	public void SaveUserGameLevel() {
			PlayerData data = new PlayerData ();
			
			// Position and scores are read from static fields at the moment of saving.
			data.playerGamePosX1 = Player.currCameraPos.x;
			data.playerGameLevel = SceneManager.GetActiveScene ().name;

			data.playerMatchScore = ScoreScript.genMatch;
			data.playerMissScore = ScoreScript.genMiss;
			
			File.WriteAllText (Application.persistentDataPath + "/gamelevel.data", JsonUtility.ToJson (data));
		
			print ("Saved Game Level Index: " + SceneManager.GetActiveScene ().name);
			print ("Saved Game Player Position: " + Player.currCameraPos.x);
	}

	public void LoadUserGameLevel() {

		if (File.Exists (Application.persistentDataPath + "/gamelevel.data")) {
			PlayerData data = JsonUtility.FromJson<PlayerData> (File.ReadAllText (Application.persistentDataPath + "/gamelevel.data"));

			print ("Loading Saved Game Level");

			// A save from GameScene6 resumes in GameScene7. For example, playerGameLevel
			// "GameScene6" gives savedGameLevel "GameScene7", and any other name is used as it is.
			if (data.playerGameLevel != "GameScene6") {
				savedGameLevel = data.playerGameLevel;
			} else {
				savedGameLevel = "GameScene7";
			}
			savedGamePlayerPosX1 = data.playerGamePosX1;

			playerMatchScore = data.playerMatchScore;
			playerMissScore = data.playerMissScore;

		} else {
			print ("Saved Game Level does not exist");
			// Without a save, the game starts in GameScene1 with both scores at zero.
			savedGameLevel = "GameScene1";
			savedGamePlayerPosX1 = -795;

			playerMatchScore = 0;
			playerMissScore = 0;
		}
		SceneManager.LoadScene (savedGameLevel);
	}
	
	/// <summary>
	/// Reads only the scores, leaving the scene and position fields untouched.
	/// </summary>
	public void LoadUserGameScore() {

		if (File.Exists (Application.persistentDataPath + "/gamelevel.data")) {
			PlayerData data = JsonUtility.FromJson<PlayerData> (File.ReadAllText (Application.persistentDataPath + "/gamelevel.data"));

			playerMatchScore = data.playerMatchScore;
			playerMissScore = data.playerMissScore;

		} else {

			playerMatchScore = 0;
			playerMissScore = 0;
		}
	}

	/// <summary>
	/// After deletion, the next LoadUserLevel falls back to Scene1.
	/// </summary>
	public void ResetLevel() {
		if (File.Exists (Application.persistentDataPath + "/playerlevel.data")) {
			File.Delete (Application.persistentDataPath + "/playerlevel.data");
		}
	}

	/// <summary>
	/// The scores live in the same file, so deleting it also makes the next load start them at
	/// zero.
	/// </summary>
	public void ResetGameLevel() {
		if (File.Exists (Application.persistentDataPath + "/gamelevel.data")) {
			print ("GAME LEVEL EXISTS FOR DELETION");
			File.Delete (Application.persistentDataPath + "/gamelevel.data");
		} else {
			print ("GAME LEVEL DOES NOT EXISTS FOR DELETION");
		}
	}
}
