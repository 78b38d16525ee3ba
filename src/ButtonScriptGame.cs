/*
 * Scene navigation handlers for the game's UI buttons. Most of them first clear shared state held
 * by other singletons: they reset ScoreScript's score, blank TextScript's stat text, and save or
 * reset the level on UserDataGameControl.userDataInstance, then load a scene by name. GoGameScene1
 * and GoToStory load no scene here and hand off to the user-data load methods. Every handler uses
 * those singletons without a null check, so they must already exist.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonScriptGame : MonoBehaviour
{

    private void Awake()
    {
        // Logs the shared stat text on load; TextScript.instance must already be set when this
        // Awake runs.
        print("GAME TEXT STAT: " + TextScript.instance.textStat.text);
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void GoMenu()
    {
        SceneManager.LoadScene("SceneMenu");
    }

    public void GoGame()
    {
        // Unlike the replay and home handlers, this keeps the score and saves the level, rather
        // than resetting it, before loading the same scene.
        TextScript.instance.textStat.text = string.Empty;
        UserDataGameControl.userDataInstance.SaveUserGameLevel();
        ScoreScript.instance.HideScore();
        SceneManager.LoadScene("GameSceneIns");
    }

    public void GoGameScene1()
    {
        UserDataGameControl.userDataInstance.LoadUserGameLevel();
    }



    public void GoReplayGame()
    {
        ScoreScript.instance.ResetScore();
        TextScript.instance.textStat.text = string.Empty;
        UserDataGameControl.userDataInstance.ResetGameLevel();
        SceneManager.LoadScene("GameSceneIns");
    }

    public void GoToStory()
    {

        ScoreScript.instance.ResetScore();
        TextScript.instance.textStat.text = string.Empty;
        UserDataGameControl.userDataInstance.ResetGameLevel();
        UserDataGameControl.userDataInstance.LoadUserLevel();
    }

    public void GoRhymes()
    {

        ScoreScript.instance.ResetScore();
        TextScript.instance.textStat.text = string.Empty;
        UserDataGameControl.userDataInstance.ResetGameLevel();
        SceneManager.LoadScene("SceneRhyme");
    }

    public void GoToGameScene7()
    {
        UserDataGameControl.userDataInstance.SaveUserGameLevel();
        SceneManager.LoadScene("GameScene7");

    }

    public void GoToSceneOver()
    {
        UserDataGameControl.userDataInstance.SaveUserGameLevel();
        SceneManager.LoadScene("GameSceneOver");
    }

    public void GoToHomeFromGO()
    {

        ScoreScript.instance.ResetScore();
        TextScript.instance.textStat.text = string.Empty;
        UserDataGameControl.userDataInstance.ResetGameLevel();
        SceneManager.LoadScene("GameSceneIns");

    }
}
