/*
 * Checks scene navigation. The menu's GoFront and GoBack choose a scene by the clicked button's
 * name, and the story page buttons load their scenes. GoMenu saves the story scene and Ade's x so
 * that GoToStory can resume them. Without a save the story starts at Scene1, and the story-end
 * buttons delete the save.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class NavigationTests
{
    static SettingsControl Menu()
    {
        Stage.Boot();
        SettingsControl menu = null;
        Host.Build(() => menu = Stage.Make("Menu").AddComponent<SettingsControl>());
        return menu;
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesByName()
    {
        SettingsControl menu = Menu();
        var front = new[] { ("SettingsButton", "SceneSet"), ("InfoFrontButton", "SceneCre"), ("CreditsFrontButton", "SceneSel"), ("InfoButton", "SceneInfo") };
        var back = new[] { ("SettingsBackButton", "SceneMenu"), ("CreditsBackButton", "SceneInfo"), ("MoreAppsBackButton", "SceneCre"), ("InfoBackButton", "SceneMenu") };
        foreach (var (button, scene) in front)
        {
            Stage.Click(Stage.Make(button), menu.GoFront);
            Host.Step();
            Assert.Equal(scene, Stage.Scene);
        }
        foreach (var (button, scene) in back)
        {
            Stage.Click(Stage.Make(button), menu.GoBack);
            Host.Step();
            Assert.Equal(scene, Stage.Scene);
        }

        // Both clicks come before a single step, so only the pending load left after both decides
        // the scene, which is SceneMenu.
        Stage.Click(Stage.Make("OtherButton"), menu.GoFront);
        Stage.Click(Stage.Make("OtherButton"), menu.GoBack);
        Host.Step();
        Assert.Equal("SceneMenu", Stage.Scene);

        menu.OpenYorApp();
        menu.OpenYorBook();
        menu.QuitApp();
        // OpenYorApp and OpenYorBook open their links in that order, as recorded by the host, and
        // QuitApp asks the host to quit.
        Assert.Equal(new[] { "http://links.example/android-app", "http://links.example/book" }, Host.openedUrls);
        Assert.True(Host.quitRequested);
    }

    [Fact]
    public void StoryPagesLoadTheirScenes()
    {
        Stage.Boot();
        ButtonScript pages = null;
        Host.Build(() => pages = Stage.Make("Buttons").AddComponent<ButtonScript>());
        // Pages 1 to 18 except 11 each load SceneN through GoSceneN, found by reflection.
        // PurchaseTests shows that the page 11 button loads nothing until the full version is
        // bought.
        for (int page = 1; page <= 18; page++)
        {
            if (page == 11) continue;
            typeof(ButtonScript).GetMethod("GoScene" + page).Invoke(pages, null);
            Host.Step();
            Assert.Equal("Scene" + page, Stage.Scene);
        }
        // After the loop, a further GoScene15 call is read for the label it sets, ButtonL16,
        // before any step.
        pages.GoScene15();
        Assert.Equal("ButtonL16", Stage.Label);
    }

    /// <summary>Scene12 as the story holds it: camera, walker and the story buttons.</summary>
    static void StoryScene(string scene)
    {
        // This only registers a builder, so nothing is made until that scene is loaded; the walker
        // is Ade, wired with the camera.
        Stage.scenes[scene] = () =>
        {
            GameObject cam = Stage.MainCamera();
            Stage.Walker("Ade", 100).Add<AdeMove>(new { mainCamera = cam });
            Stage.Make("Buttons").AddComponent<ButtonScript>();
        };
    }

    [Fact]
    public void GoMenuSavesTheStoryAndGoToStoryResumesIt()
    {
        Stage.Boot();
        StoryScene("Scene12");
        SettingsControl menu = null;
        Stage.scenes["SceneMenu"] = () => menu = Stage.Make("Menu").AddComponent<SettingsControl>();
        Stage.Load("Scene12");
        Host.Step();
        // Moving Ade after the scene is running, then stepping, gives GoMenu a position to save.
        // The save then holds Scene12 and a playerPosX1 of 1234.
        AdeMove.adeInstance.transform.position = new Vector3(1234, 0, 0);
        Host.Step();

        ButtonScript.instance.GoMenu();
        Host.Step();

        Assert.Equal("SceneMenu", Stage.Scene);
        PlayerData saved = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Stage.SavePath("playerlevel.data")));
        Assert.Equal(("Scene12", 1234f), (saved.playerLevel, saved.playerPosX1));

        // After two steps the saved scene is active again and Ade stands at the saved x of 1234.
        menu.GoToStory();
        Host.Steps(2);
        Assert.Equal("Scene12", Stage.Scene);
        Assert.Equal(1234f, AdeMove.adeInstance.transform.position.x);
    }

    [Fact]
    public void WithoutASaveTheStoryStartsAtScene1()
    {
        SettingsControl menu = Menu();
        // A save naming Scene12 exists when ResetLevel runs, yet GoToStory afterwards opens Scene1
        // with the saved x at -535; ResetGame deletes the game save.
        File.WriteAllText(Stage.SavePath("playerlevel.data"), "{\"playerLevel\":\"Scene12\"}");
        File.WriteAllText(Stage.SavePath("gamelevel.data"), "{}");
        menu.ResetLevel();
        menu.ResetGame();
        Assert.False(File.Exists(Stage.SavePath("gamelevel.data")));
        menu.GoToStory();
        Host.Step();
        Assert.Equal("Scene1", Stage.Scene);
        Assert.Equal(-535f, UserDataGameControl.userDataInstance.savedPlayerPosX1);
    }

    [Fact]
    public void StoryEndButtonsDeleteTheSaveBeforeLoading()
    {
        Stage.Boot();
        ButtonScript end = null;
        Host.Build(() => end = Stage.Make("Buttons").AddComponent<ButtonScript>());
        // Each end button is pressed with a fresh playerlevel.data. After the step its scene is
        // active and the save is gone.
        var buttons = new (System.Action, string)[] { (end.GoReplayStory, "Scene1"), (end.GoToGame, "GameSceneIns"), (end.GoRhymes, "SceneRhyme"), (end.GoMainMenu, "SceneMenu") };
        foreach (var (press, scene) in buttons)
        {
            File.WriteAllText(Stage.SavePath("playerlevel.data"), "{}");
            press();
            Host.Step();
            Assert.Equal(scene, Stage.Scene);
            Assert.False(File.Exists(Stage.SavePath("playerlevel.data")));
        }
    }
}
