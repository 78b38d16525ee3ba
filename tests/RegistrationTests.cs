/*
 * Checks first-launch registration. FirstScene builds the form before the kept data objects, then
 * runs one frame. Registering saves playerInfo.data and stays in the current scene. A second
 * launch that shares the same save folder reports registered and goes to SceneMenu.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RegistrationTests
{
    /// <summary>The first scene: the form wakes before the kept data object.</summary>
    static void FirstScene()
    {
        Host.Build(() =>
        {
            Stage.Make("RegForm").Add<RegControl>(new
            {
                nameInpFld = Stage.Make("NameField").AddComponent<InputField>(),
                emailInpFld = Stage.Make("EmailField").AddComponent<InputField>(),
                infoTxt = Stage.Make("InfoText").AddComponent<Text>(),
            });
            Stage.Kept();
        });
        Host.Step();
    }

    [Fact]
    public void RegistersOnceThenTheNextLaunchGoesToTheMenu()
    {
        Stage.Fresh();
        FirstScene();
        Assert.Equal("false", TextRegScript.instance.textStat.text);

        RegControl.regControlInstance.nameInpFld.text = "Adeola";
        RegControl.regControlInstance.emailInpFld.text = "adeola@example.com";
        UserDataGameControl.userDataInstance.SaveUserData();
        Host.Step();

        Assert.Equal("", Stage.Scene);
        Assert.Equal("Saved Name: Adeola; Saved Email:adeola@example.com", RegControl.regControlInstance.infoTxt.text);
        PlayerData saved = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Stage.SavePath("playerInfo.data")));
        Assert.Equal(("Adeola", "adeola@example.com"), (saved.playerName, saved.playerEmail));

        // Fresh makes a new temporary save folder, so the old path is restored; the next launch
        // then reads the file just written.
        string folder = Host.persistentDataPath;
        Stage.Fresh();
        Host.persistentDataPath = folder;
        FirstScene();
        Assert.Equal("true", TextRegScript.instance.textStat.text);
        Assert.Equal("SceneMenu", Stage.Scene);
    }
}
