/*
 * Checks the game-over screen. The helper sets ScoreScript's static match and miss counts and
 * shows the running score, then builds the final score panel and the end button script inside one
 * Host.Build. The first test reads the panel's texts, the five remarks and the game save, then
 * presses each end button in turn. The second rebuilds the screen from a fresh Boot for each match
 * count to test the remark bands.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests
{
    /// <summary>GameSceneOver: the final score panel with its five remarks, and the game buttons.</summary>
    static (GameButtonScript8, GameObject[], ButtonScriptGame) GameOver(int match, int miss)
    {
        // These are statics, so they are set before the panel below is built, and the panel shows
        // them.
        ScoreScript.genMatch = match;
        ScoreScript.genMiss = miss;
        ScoreScript.instance.ShowScore();
        GameButtonScript8 panel = null;
        ButtonScriptGame buttons = null;
        GameObject remarks = Stage.Make("Remarks");
        // Remark1 to Remark5 are children of Remarks, and the array keeps that order, so index 0
        // is Remark1, while the panel is wired with the parent only.
        GameObject[] remark = Enumerable.Range(1, 5).Select(i => Stage.Make("Remark" + i, remarks)).ToArray();
        Host.Build(() =>
        {
            panel = Stage.Make("FinalScore").Add<GameButtonScript8>(new
            {
                finalMatchText = Stage.Make("FinalMatch").AddComponent<Text>(),
                finalMissText = Stage.Make("FinalMiss").AddComponent<Text>(),
                remarks,
            });
            buttons = Stage.Make("Buttons").AddComponent<ButtonScriptGame>();
        });
        return (panel, remark, buttons);
    }

    [Fact]
    public void TheFinalScoreShowsAndEachButtonSavesOrResets()
    {
        Stage.Boot();
        File.WriteAllText(Stage.SavePath("gamelevel.data"), "{}");
        var (panel, remarks, buttons) = GameOver(27, 1);

        // 27 matches and 1 miss: the panel shows both counts and the 26–27 band shows the first
        // four remarks. The running score's text is blank and its image is off, and gamelevel.data
        // has been deleted.
        Assert.Equal(("27", "1"), (panel.finalMatchText.text, panel.finalMissText.text));
        Assert.Equal(new[] { true, true, true, true, false }, remarks.Select(r => r.activeSelf));
        Assert.Equal(("", false), (ScoreScript.instance.genMatchText.text, ScoreScript.instance.matchImage.enabled));
        Assert.False(File.Exists(Stage.SavePath("gamelevel.data")));

        // Each row holds the press, the scene it must open, whether gamelevel.data must still
        // exist afterwards, and whether genMatch must be back at 0. For example, GoGame keeps both
        // the save and the count, while GoReplayGame deletes the save and zeroes the count.
        var presses = new (Action, string, bool, bool)[]
        {
            (buttons.GoGame, "GameSceneIns", true, false), (buttons.GoReplayGame, "GameSceneIns", false, true),
            (buttons.GoToStory, "Scene1", false, true), (buttons.GoRhymes, "SceneRhyme", false, true),
            (buttons.GoToGameScene7, "GameScene7", true, false), (buttons.GoToSceneOver, "GameSceneOver", true, false),
            (buttons.GoToHomeFromGO, "GameSceneIns", false, true), (buttons.GoMenu, "SceneMenu", true, false),
        };
        foreach (var (press, scene, saved, reset) in presses)
        {
            // Every press starts from an existing save and a match count of 5, so any deletion or
            // reset can only come from that press.
            File.WriteAllText(Stage.SavePath("gamelevel.data"), "{}");
            ScoreScript.genMatch = 5;
            press();
            Assert.Equal(saved, File.Exists(Stage.SavePath("gamelevel.data")));
            Assert.Equal(reset ? 0f : 5f, ScoreScript.genMatch);
            // LoadScene only takes effect at the end of a frame, so the scene is read after one
            // step.
            Host.Step();
            Assert.Equal(scene, Stage.Scene);
        }
    }

    [Fact]
    public void RemarksFollowTheMatchBands()
    {
        // Each row pairs a match count with the Remark1 to Remark5 states it must give, testing
        // each band at both edges: 28 shows all five, 26–27 the first four, 20–25 Remark2 to 4,
        // 11–19 Remark2 and 3, 1–10 Remark3 only, and 0 none.
        var bands = new (int, bool[])[]
        {
            (28, new[] { true, true, true, true, true }),
            (27, new[] { true, true, true, true, false }), (26, new[] { true, true, true, true, false }),
            (25, new[] { false, true, true, true, false }), (20, new[] { false, true, true, true, false }),
            (19, new[] { false, true, true, false, false }), (11, new[] { false, true, true, false, false }),
            (10, new[] { false, false, true, false, false }), (1, new[] { false, false, true, false, false }),
            (0, new[] { false, false, false, false, false }),
        };
        foreach (var (match, shown) in bands)
        {
            // Each row gets its own Boot and panel, so the remarks read belong to that match count
            // alone; the miss count stays 0.
            Stage.Boot();
            var (panel, remarks, buttons) = GameOver(match, 0);
            Assert.Equal(shown, remarks.Select(r => r.activeSelf));
        }
    }
}
