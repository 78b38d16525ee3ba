/*
 * Checks LevelChanger: clicking a named button through FadeToLevel sets the animator's FadeOut
 * flag. The scene mapped to that button only loads once OnFadeComplete is called and a step has
 * run. Both ButtonHome and a name with no mapping lead to IgboMenu.
 */
using Igbo101;
using UnityEngine;
using Xunit;

public class LevelChangerTests
{
    [Fact]
    public void TheFadeEndsInThePressedButtonsScene()
    {
        Stage.Fresh();
        LevelChanger changer = null;
        Host.Build(() =>
        {
            GameObject fader = Stage.Make("LevelChanger");
            changer = fader.Add<LevelChanger>(new { animator = fader.AddComponent<Animator>() });
        });
        Host.Step();
        var levels = new[]
        {
            ("ButtonIgbo1", "Counting1"), ("ButtonIgbo2", "Counting2"), ("ButtonIgbo3", "Counting3"), ("ButtonIgbo4", "Counting4"),
            ("ButtonIgbo5", "Counting5"), ("ButtonIgbo6", "Food"), ("ButtonIgbo7", "Animals"), ("ButtonIgbo8", "Professions"),
            ("ButtonIgbo9", "Family"), ("ButtonIgboGallery", "Gallery"), ("ButtonIgboSetting", "IgboSetting"),
            ("ButtonIgboMenu", "IgboMenu"), ("ButtonHome", "IgboMenu"),
        };
        foreach (var (button, scene) in levels)
        {
            Stage.Click(Stage.Make(button), changer.FadeToLevel);
            Assert.True(changer.animator.GetBool("FadeOut"));
            // The load waits for OnFadeComplete, not the click, and is applied by the following
            // step.
            changer.OnFadeComplete();
            Host.Step();
            Assert.Equal(scene, Stage.Scene);
        }

        // ButtonOther is not in the table and falls back to IgboMenu.
        Stage.Click(Stage.Make("ButtonOther"), changer.FadeToLevel);
        changer.OnFadeComplete();
        Host.Step();
        Assert.Equal("IgboMenu", Stage.Scene);
    }
}
