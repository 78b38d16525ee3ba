/*
 * Drives walking behaviour through the Stage and Host helpers: scenes are registered as builder
 * delegates, loaded, stepped frame by frame and checked by position, facing, animator flag and
 * scene name. The tests cover touch walking and crossing scene-edge triggers, placement from a
 * saved X, the camera's easing toward a moving target, and a canvas's hidden, open and closed
 * states. Each test resets the stage first with Boot or Fresh.
 */
using UnityEngine;
using Xunit;

public class WalkingTests
{
    /// <summary>A story scene with a walker and one scene-edge trigger.</summary>
    static void StoryScene(string scene, string trigger, float triggerX)
    {
        // Registers a builder under the scene name, so the objects are created only when that
        // scene is loaded.
        Stage.scenes[scene] = () =>
        {
            GameObject cam = Stage.MainCamera();
            Stage.Walker("Ade", 0).Add<AdeMove>(new { mainCamera = cam });
            GameObject edge = Stage.Make(trigger, null, triggerX);
            Stage.Box(edge, 50, 400, true);
            edge.AddComponent<TriggerScript>();
            // This box at (300, -460) is what the first test touches later, to check that such a
            // touch does not move the walker.
            Stage.Box(Stage.Make("Character", null, 300, -460), 100, 100);
        };
    }

    [Fact]
    public void TheWalkerFollowsTouchesAndCrossesSceneEdges()
    {
        Stage.Boot();
        StoryScene("Scene11", "TriggerR11", 3000);
        StoryScene("Scene12", "TriggerL12", -3000);
        // The label names the arrival point, which places the walker at -535 on the first step.
        TextScript.instance.textStat.text = "ButtonL10";
        Stage.Load("Scene11");
        Host.Step();
        GameObject ade = AdeMove.adeInstance.gameObject;
        Assert.Equal(-535f, ade.transform.position.x);

        Stage.TouchBeside(ade, 300);
        Host.Steps(3);
        // Three steps with a touch to the right move the walker from -535 to -523, which is 4
        // units per step.
        Assert.Equal(-523f, ade.transform.position.x);
        Assert.True(ade.GetComponent<Animator>().GetBool("isWalking"));

        Stage.TouchBeside(ade, -300);
        Host.Step();
        // One step to the left takes it back 4 units, to -527, and turns its scale negative so it
        // faces left.
        Assert.Equal(-527f, ade.transform.position.x);
        Assert.True(ade.transform.localScale.x < 0);

        Stage.TouchBeside(ade, 300, TouchPhase.Stationary, overUI: true);
        Host.Step();
        Host.Touch(Camera.main.WorldToScreenPoint(new Vector3(300, -460, 0)), TouchPhase.Stationary);
        Host.Step();
        // Neither the touch flagged as over UI nor the touch on the box moves the walker.
        Assert.Equal(-527f, ade.transform.position.x);
        Host.ReleaseTouch();

        ade.transform.position = new Vector3(3000, 0, 0);
        Host.Step();
        // Reaching TriggerR11 loads Scene12 and keeps the trigger's name as the label.
        Assert.Equal(("Scene12", "TriggerR11"), (Stage.Scene, Stage.Label));
        Host.Step();
        Assert.Equal(-795f, AdeMove.adeInstance.transform.position.x);

        AdeMove.adeInstance.transform.position = new Vector3(-3000, 0, 0);
        Host.Steps(2);
        Assert.Equal("Scene11", Stage.Scene);
        // Crossing TriggerL12 returns the walker to Scene11 at 4500, facing left.
        Assert.Equal(4500f, AdeMove.adeInstance.transform.position.x);
        Assert.True(AdeMove.adeInstance.transform.localScale.x < 0);
    }

    [Fact]
    public void WithoutALabelTheSavedXPlacesTheWalkerAndZeroCountsAsNoSave()
    {
        Stage.Boot();
        StoryScene("Scene13", "TriggerR13", 3000);
        UserDataGameControl.userDataInstance.savedPlayerPosX1 = 0;
        Stage.Load("Scene13");
        Host.Step();
        // A saved X of 0 leaves the walker at 0.
        Assert.Equal(0f, AdeMove.adeInstance.transform.position.x);

        UserDataGameControl.userDataInstance.savedPlayerPosX1 = 777;
        Stage.Load("Scene13");
        Host.Step();
        Assert.Equal(777f, AdeMove.adeInstance.transform.position.x);
        Assert.Equal(777f, Camera.main.transform.position.x);
    }

    [Fact]
    public void TheCameraKeepsItsOffsetEasingBySmoothingTimesStep()
    {
        Stage.Fresh();
        GameObject target = Stage.Make("Ade", null, 100);
        FollowCamera2 follow = null;
        Host.Build(() => follow = Stage.Make("Camera", null, 100, 50).Add<FollowCamera2>(new { target = target.transform, smoothing = 5f }));
        Host.Step();
        target.transform.position = new Vector3(200, 0, 0);
        Host.Step(0.02f);
        // The camera's offset from the target is (0, 50). With smoothing 5 and a step of 0.02, it
        // moves 0.1 of the 100-unit gap: 100 + 10 = 110.
        Assert.Equal(110f, follow.transform.position.x, 3);
        Host.Steps(400);
        Assert.Equal(200f, follow.transform.position.x, 3);
        Assert.Equal(50f, follow.transform.position.y, 3);
    }

    [Fact]
    public void ACanvasIsHiddenAfterStartAndOpensAndCloses()
    {
        Stage.Fresh();
        CanvasEndScript canvas = null;
        Host.Build(() =>
        {
            canvas = Stage.Make("EndCanvas").AddComponent<CanvasEndScript>();
            canvas.gameObject.AddComponent<CanvasGroup>();
        });
        Host.Step();
        // After Start the canvas is transparent and inactive; opening it and closing it set both
        // values together.
        Assert.Equal((0f, false), (canvas.GetComponent<CanvasGroup>().alpha, canvas.gameObject.activeSelf));
        canvas.OpenCanvas();
        Assert.Equal((1f, true), (canvas.GetComponent<CanvasGroup>().alpha, canvas.gameObject.activeSelf));
        canvas.CloseCanvas();
        Assert.Equal((0f, false), (canvas.GetComponent<CanvasGroup>().alpha, canvas.gameObject.activeSelf));
    }
}
