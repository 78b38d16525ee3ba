/*
 * Drives the quiz panels end to end in a simulated game scene. GameScene lays out the player, a
 * hidden quiz canvas with question, answer, check and language buttons, and a row of checkpoint
 * colliders, then wires each panel and checkpoint script through its public fields by reflection.
 * OpenQuiz boots the kept objects, builds that scene, names the current checkpoint in the trigger
 * type's static triggerName and shows the canvas, so tests can call panel methods directly. Panel
 * types arrive as Type values, so their members are reached by reflection. The shared Panels data
 * runs one theory per panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests
{
    /// <summary>
    /// Holds the handles to one built quiz scene, filled by GameScene. Audio reads the question
    /// button's source, where every clip the tests check is played. AnswerXs gives the answer
    /// buttons' x in field order, so sorting it checks that a shuffle kept the set 100, 200, 300.
    /// </summary>
    class Quiz
    {
        public GameObject camera, player, canvas;
        public GameObject[] checkpoints;
        public Button check, question, answer1, answer2, answer3, language;
        public Text checkText, matchText, missText, text, textYor;
        public MonoBehaviour panel;

        public AudioSource Audio { get { return question.GetComponent<AudioSource>(); } }
        public float[] AnswerXs { get { return new[] { answer1, answer2, answer3 }.Select(b => b.transform.position.x).ToArray(); } }
    }

    /// <summary>A game scene: camera, Player, the hidden quiz canvas with its panel, and checkpoints.</summary>
    static Quiz GameScene(Type panel, Type trigger, int checkpoints)
    {
        Quiz quiz = new Quiz { camera = Stage.MainCamera(), player = Stage.Walker("Player", 0), canvas = Stage.Make("QuizCanvas") };
        quiz.player.Add<Player>(new { mainCamera = quiz.camera });
        // Answer buttons sit 100 apart at x 100, 200 and 300, the only positions a shuffle may
        // give them. Each button is parented to the canvas, so hiding the canvas hides it too.
        Button Button(string name, float x)
        {
            Button button = Stage.UIButton(name);
            button.transform.position = new Vector3(x, 300, 0);
            button.transform.SetParent(quiz.canvas.transform);
            return button;
        }
        quiz.question = Button("ButtonQue", 0);
        // Only the question button gets an AudioSource; narration, answer lines and match sounds
        // are all read back from it through Quiz.Audio.
        quiz.question.gameObject.AddComponent<AudioSource>();
        quiz.answer1 = Button("Button1", 100);
        quiz.answer2 = Button("Button2", 200);
        quiz.answer3 = Button("Button3", 300);
        quiz.check = Button("CheckButton", 500);
        quiz.language = Button("LangButton", 600);
        quiz.checkText = Stage.Make("CheckText").AddComponent<Text>();
        quiz.matchText = Stage.Make("MatchText").AddComponent<Text>();
        quiz.missText = Stage.Make("MissText").AddComponent<Text>();
        quiz.text = Stage.Subtitle("LocText");
        quiz.textYor = Stage.Subtitle("LocTextYor");
        quiz.panel = (MonoBehaviour)Stage.Add(quiz.canvas, panel);
        Stage.Wire(quiz.panel, new
        {
            checkButton = quiz.check, button0 = quiz.question, button1 = quiz.answer1, button2 = quiz.answer2, button3 = quiz.answer3,
            checkText = quiz.checkText, matchText = quiz.matchText, missText = quiz.missText, imgBar = Stage.Make("Bar").AddComponent<Image>(),
            musOn = new Sprite(), musOff = new Sprite(), locText = quiz.text, locTextYor = quiz.textYor, btnLang = quiz.language,
        });
        // Panel types differ in one field: those declaring MainCam receive the camera, the rest
        // receive the canvas. Wire fails on a field name the script lacks, so the choice has to
        // follow GetField.
        Stage.Wire(quiz.panel, panel.GetField("MainCam") != null ? (object)new { MainCam = quiz.camera } : new { canvas = quiz.canvas });
        // The canvas starts hidden; reaching a checkpoint, or OpenQuiz, is what shows it.
        quiz.canvas.SetActive(false);
        GameObject manager = Stage.Make("TriggerMgr");
        // Checkpoint i sits at x = -650 + 1000·(i - 1), so Trigger1 is at -650, Trigger2 at 350
        // and Trigger3 at 1350, all under one manager object that each trigger script receives.
        quiz.checkpoints = Enumerable.Range(1, checkpoints).Select(i => Stage.Make("Trigger" + i, manager, -650 + 1000 * (i - 1))).ToArray();
        foreach (GameObject checkpoint in quiz.checkpoints)
        {
            // These are solid 100 × 200 boxes, not triggers, so the walking player stops against
            // one. With the player's 100-wide box, contact with Trigger1 halts it at x -650 - 50 -
            // 50 = -750.
            Stage.Box(checkpoint, 100, 200);
            Stage.Wire(Stage.Add(checkpoint, trigger), new { canvas = quiz.canvas, triggerMgr = manager });
        }
        return quiz;
    }

    /// <summary>A booted game scene whose quiz panel has opened at the named checkpoint.</summary>
    static Quiz OpenQuiz(Type panel, Type trigger, int checkpoints, string checkpoint)
    {
        Stage.Boot();
        Quiz quiz = null;
        Host.Build(() => quiz = GameScene(panel, trigger, checkpoints));
        // triggerName is static on the trigger type, so it is set after building. A null trigger
        // type marks a panel with no checkpoint script and zero checkpoints, and this step is
        // skipped.
        if (trigger != null) trigger.GetField("triggerName").SetValue(null, checkpoint);
        quiz.canvas.SetActive(true);
        return quiz;
    }

    static void Answer(Quiz quiz, Button answer)
    {
        // The button is selected before the handler runs, so the handler sees the selected object
        // a click on that button would leave.
        Stage.Click(answer.gameObject, () => quiz.panel.GetType().GetMethod("ButtonPressed").Invoke(quiz.panel, null));
    }

    [Fact]
    public void AQuizRoundFromCheckpointToScoreToTheNextLevel()
    {
        Stage.Boot();
        ButtonScriptGame games = null;
        Quiz quiz = null;
        // Scene builders run on sceneLoaded, so these locals are filled only when each scene
        // loads. GameScene1 also adds an end trigger at x 3000, beyond the three checkpoints.
        Stage.scenes["GameSceneIns"] = () => games = Stage.Make("Buttons").AddComponent<ButtonScriptGame>();
        Stage.scenes["GameScene1"] = () =>
        {
            quiz = GameScene(typeof(GameButtonScript), typeof(GameTrigger), 3);
            GameObject end = Stage.Make("TriggerGR1", null, 3000);
            Stage.Box(end, 50, 400, true);
            end.AddComponent<SceneTriggerGame>();
        };
        Stage.Load("GameSceneIns");
        games.GoGameScene1();
        // Two frames let GoGameScene1 finish its load and let the new scene wake before its state
        // is read.
        Host.Steps(2);
        Assert.Equal("GameScene1", Stage.Scene);
        Assert.Equal((-795f, 0f, 0f), (quiz.player.transform.position.x, ScoreScript.genMatch, ScoreScript.genMiss));

        // A touch 300 px right of the player walks it right; within 15 frames it meets Trigger1,
        // which opens the quiz.
        Stage.TouchBeside(quiz.player, 300);
        Host.Steps(15);
        Assert.True(quiz.canvas.activeSelf);
        Assert.Equal(("scn11_nar_1", true), (quiz.Audio.clip.name, quiz.Audio.isPlaying));
        Assert.Equal("[scn11_1]", quiz.text.text);
        Assert.Equal(new[] { 100f, 200f, 300f }, quiz.AnswerXs.OrderBy(x => x));
        GameButtonScript.bsInstance.SwitchLangText();
        Assert.Equal(("[scn11_1b]", true, false), (quiz.textYor.text, quiz.textYor.gameObject.activeSelf, quiz.text.gameObject.activeSelf));
        // A touch flagged as over UI is held for 250 frames and must not move the player, which
        // stays pressed against Trigger1 at -750.
        Stage.TouchBeside(quiz.player, 300, TouchPhase.Stationary, true);
        Host.Steps(250);
        Host.ReleaseTouch();
        Assert.Equal((-750f, "Trigger1"), (quiz.player.transform.position.x, GameTrigger.triggerName));

        // Choosing an answer plays its line, and checking stays disabled until 55 frames later.
        Answer(quiz, quiz.answer1);
        Host.Step();
        Assert.Equal(("scn11_ade_1", false), (quiz.Audio.clip.name, quiz.check.interactable));
        Host.Steps(55);
        Assert.True(quiz.check.interactable);
        GameButtonScript.bsInstance.CheckAnswer();
        Assert.Equal(("1", "1", "MatchSound"), (quiz.matchText.text, ScoreScript.instance.genMatchText.text, quiz.Audio.clip.name));

        // After a match the canvas stays up for 48 more frames and closes within 3 more. Closing
        // moves the player 400 to the right and lifts Trigger1's collider offset to y 660.
        float x = quiz.player.transform.position.x;
        Host.Steps(48);
        Assert.True(quiz.canvas.activeSelf);
        Host.Steps(3);
        Assert.False(quiz.canvas.activeSelf);
        Assert.Equal(x + 400, quiz.player.transform.position.x);
        Assert.Equal(660f, quiz.checkpoints[0].GetComponent<BoxCollider2D>().offset.y);

        // Placing the player on TriggerGR1 ends the level. The next frame loads GameScene2, labels
        // it with the trigger's name and writes gamelevel.data holding the finished scene and the
        // one match.
        quiz.player.transform.position = new Vector3(3000, 0, 0);
        Host.Step();
        Assert.Equal(("GameScene2", "TriggerGR1"), (Stage.Scene, Stage.Label));
        PlayerData saved = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Stage.SavePath("gamelevel.data")));
        Assert.Equal(("GameScene1", 1f), (saved.playerGameLevel, saved.playerMatchScore));
    }

    [Fact]
    public void GameSavesResumeAndAMissingSaveStartsAtZero()
    {
        Stage.Boot();
        UserDataGameControl data = UserDataGameControl.userDataInstance;
        // With no save file in the fresh folder, loading the score leaves both counts at zero.
        data.LoadUserGameScore();
        Assert.Equal((0f, 0f), (data.playerMatchScore, data.playerMissScore));

        // The saved level is GameScene6, yet loading it lands in GameScene7 one frame later, with
        // the saved x and both scores restored.
        File.WriteAllText(Stage.SavePath("gamelevel.data"), JsonUtility.ToJson(new PlayerData { playerGameLevel = "GameScene6", playerGamePosX1 = 1500, playerMatchScore = 3, playerMissScore = 2 }));
        data.LoadUserGameLevel();
        Host.Step();
        Assert.Equal(("GameScene7", 1500f, 3f, 2f), (Stage.Scene, data.savedGamePlayerPosX1, data.playerMatchScore, data.playerMissScore));
    }

    /// <summary>Each quiz panel, with its checkpoint script and the checkpoints that script needs.</summary>
    public static readonly TheoryData<Type, Type, int> Panels = new TheoryData<Type, Type, int>
    {
        { typeof(GameButtonScript), typeof(GameTrigger), 3 },
        { typeof(GameButtonScript2), typeof(GameTrigger2), 4 },
        { typeof(GameButtonScript3), typeof(GameTrigger3), 6 },
        { typeof(GameButtonScript4), typeof(GameTrigger4), 10 },
        { typeof(GameButtonScript5), typeof(GameTrigger5), 3 },
        { typeof(GameButtonScript6), null, 0 },
        { typeof(GameButtonScript7), null, 0 },
    };

    /// <summary>
    /// Each panel is opened at Trigger1 and answered wrongly once with the second button, then
    /// correctly with the first. Both counters, the panel's texts and ScoreScript's statics,
    /// therefore end at 1.
    /// </summary>
    [Theory]
    [MemberData(nameof(Panels))]
    public void TheFirstAnswerIsAMatchAndTheOthersMisses(Type panel, Type trigger, int checkpoints)
    {
        Quiz quiz = OpenQuiz(panel, trigger, checkpoints, "Trigger1");
        Host.Step();
        Assert.Equal(new[] { 100f, 200f, 300f }, quiz.AnswerXs.OrderBy(x => x));

        Answer(quiz, quiz.answer2);
        panel.GetMethod("CheckAnswer").Invoke(quiz.panel, null);
        Answer(quiz, quiz.answer1);
        // Before the correct check, the private match sound is replaced with a 4000-sample clip at
        // 8000 Hz, which is 0.5 s long.
        panel.GetField("sndMatch", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(quiz.panel, AudioClip.Create("MatchSound", 4000, 1, 8000, false));
        panel.GetMethod("CheckAnswer").Invoke(quiz.panel, null);

        Assert.Equal(("1", "1"), (quiz.matchText.text, quiz.missText.text));
        Assert.Equal((1f, 1f), (ScoreScript.genMatch, ScoreScript.genMiss));
        // A feedback sound shorter than the delay before the reset leaves nothing to check twice.
        Host.Steps(30);
        Assert.False(quiz.check.interactable);
    }

    /// <summary>
    /// Forty reshuffles must each place the three answers on 100, 200 and 300, and more than one
    /// distinct order must appear among them.
    /// </summary>
    [Fact]
    public void ResetArrayReshufflesTheAnswersAsAPermutation()
    {
        Quiz quiz = OpenQuiz(typeof(GameButtonScript), typeof(GameTrigger), 3, "Trigger1");
        var orders = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 40; i++)
        {
            GameButtonScript.bsInstance.ResetArray();
            Assert.Equal(new[] { 100f, 200f, 300f }, quiz.AnswerXs.OrderBy(x => x));
            orders.Add(string.Join(",", quiz.AnswerXs));
        }
        Assert.True(orders.Count > 1);
    }

    /// <summary>
    /// Keeps only the panel rows that have a trigger type, since DestroyTrigger is called on that
    /// type.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<object[]> Checkpoints { get { return Panels.Where(row => row[1] != null); } }

    /// <summary>
    /// With Trigger2 named, DestroyTrigger on the trigger type's static instance must lift only the
    /// second checkpoint's collider to y 660. It must also move the player 400 right and hide the
    /// canvas.
    /// </summary>
    [Theory]
    [MemberData(nameof(Checkpoints))]
    public void DestroyTriggerMovesOnlyTheNamedCheckpoint(Type panel, Type trigger, int checkpoints)
    {
        Quiz quiz = OpenQuiz(panel, trigger, checkpoints, "Trigger2");
        float x = quiz.player.transform.position.x;

        trigger.GetMethod("DestroyTrigger").Invoke(trigger.GetField("instance").GetValue(null), null);

        // For four checkpoints the expected offsets are 0, 660, 0, 0.
        Assert.Equal(Enumerable.Range(1, checkpoints).Select(i => i == 2 ? 660f : 0f), quiz.checkpoints.Select(c => c.GetComponent<BoxCollider2D>().offset.y));
        Assert.Equal(x + 400, quiz.player.transform.position.x);
        Assert.False(quiz.canvas.activeSelf);
    }

    /// <summary>
    /// Runs each listed checkpoint and button through PlaySound. Button "0" plays the narration
    /// with its subtitle and leaves isGreeting false; the others play an answer line, clear the
    /// subtitle and set isGreeting.
    /// </summary>
    [Fact]
    public void EachButtonAndCheckpointPlaysItsLine()
    {
        Quiz quiz = OpenQuiz(typeof(GameButtonScript), typeof(GameTrigger), 3, "Trigger1");
        var lines = new[]
        {
            ("Trigger1", "0", "scn11_nar_1", "[scn11_1]"), ("Trigger1", "1", "scn11_ade_1", ""), ("Trigger1", "2", "scn12_ade_1", ""), ("Trigger1", "3", "scn13_ade_1", ""),
            ("Trigger2", "0", "scn11_nar_2", "[scn11_4]"), ("Trigger2", "1", "scn11_ade_2", ""), ("Trigger2", "2", "scn15_ade_3", ""), ("Trigger2", "3", "scn11_ade_3", ""),
            ("Trigger3", "0", "scn11_nar_3", "[scn11_7]"), ("Trigger3", "1", "scn11_ade_3", ""), ("Trigger3", "2", "scn14_ade_9", ""), ("Trigger3", "3", "scn14_ade_1", ""),
        };
        foreach (var (checkpoint, button, clip, subtitle) in lines)
        {
            GameTrigger.triggerName = checkpoint;
            GameButtonScript.bsInstance.PlaySound(button);
            Assert.Equal((clip, subtitle, true), (quiz.Audio.clip.name, quiz.text.text, quiz.Audio.isPlaying));
            Assert.Equal(button != "0", quiz.player.GetComponent<Animator>().GetBool("isGreeting"));
        }

        // Trigger9 matches no listed checkpoint; the source must hold scn14_ade_1 after
        // PlaySound("1").
        GameTrigger.triggerName = "Trigger9";
        GameButtonScript.bsInstance.PlaySound("1");
        Assert.Equal("scn14_ade_1", quiz.Audio.clip.name);
    }
}
