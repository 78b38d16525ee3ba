/*
 * Checks the story scenes' greeting managers. Most tests register a scene builder made by
 * Stage.Greetings from a manager type, a button count, a character count, the narration button and
 * the zone names, then load it and step once. Walking into a zone shows its buttons and plays
 * narration, a tap plays a reply with its subtitles and talking flags, and leaving stops the audio
 * and blanks the subtitles. Scenes 16 and 17 are built by hand instead, and the last test drives
 * the Localize subtitle lookup on its own.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GreetingsTests
{
    static Stage.Story Scene11()
    {
        Stage.Boot();
        Stage.Story story = null;
        Stage.scenes["Scene11"] = () =>
        {
            story = Stage.Greetings<GreetingsManager>(9, 3, "NarButton11", "AudioTrigger1", "AudioTrigger2", "AudioTrigger3", "AudioTrigger0");
            Stage.Make("ClickManager").AddComponent<ClickManager>();
        };
        // The story is only assigned when the builder runs during the load that the step applies,
        // so it stays null until Host.Step returns.
        Stage.Load("Scene11");
        Host.Step();
        return story;
    }

    [Fact]
    public void AZoneOffersItsGreetingsAndATapPlaysOne()
    {
        Stage.Story story = Scene11();
        story.WalkTo("AudioTrigger1");

        // AudioTrigger1 offers AudioButton1 to 3, shown and clickable, while AudioButton4 stays
        // hidden; the radial appears and the zone's narration plays with both subtitle lines.
        Assert.True(story.Button("AudioButton1").GetComponent<SpriteRenderer>().enabled);
        Assert.True(story.Button("AudioButton3").GetComponent<BoxCollider2D>().enabled);
        Assert.False(story.Button("AudioButton4").GetComponent<SpriteRenderer>().enabled);
        Assert.True(story.radial.activeSelf);
        Assert.Equal("scn11_nar_1", story.Audio.clip.name);
        Assert.Equal(("[scn11_1]", "[scn11_1b]"), (story.text.text, story.textYor.text));

        // Ten steps after the tap the reply is playing. The pressed button is at full alpha and
        // the other two at half, the radial sits on its x, the walker greets and the first
        // character talks.
        Host.PressOn(story.Button("AudioButton3"));
        Host.Steps(10);

        Assert.Equal("scn11_res_1", story.Audio.clip.name);
        Assert.Equal(("[scn11_3]", "[scn11_3b]"), (story.text.text, story.textYor.text));
        Assert.Equal(new[] { 0.5f, 0.5f, 1f }, new[] { 1, 2, 3 }.Select(i => story.Button("AudioButton" + i).GetComponent<SpriteRenderer>().color.a));
        Assert.Equal(story.Button("AudioButton3").transform.position.x, story.radial.transform.position.x);
        Assert.True(story.walker.GetComponent<Animator>().GetBool("isGreeting"));
        Assert.True(story.people.transform.GetChild(0).GetComponent<Animator>().GetBool("isCharTalk1"));
        // The bar trails the clip by one frame: fill is (time − deltaTime) / length. For example,
        // 0.5 s into a 2 s clip with a deltaTime of 0.02 gives 0.24, compared to three decimals.
        Assert.Equal((story.Audio.time - Time.deltaTime) / story.Audio.clip.length, story.bar.fillAmount, 3);

        // After 50 more steps the first character's talking flag is off again.
        Host.Steps(50);
        Assert.False(story.people.transform.GetChild(0).GetComponent<Animator>().GetBool("isCharTalk1"));

        // WalkTo(null) takes the walker out of every zone: the audio stops, both subtitles blank
        // and the buttons hide.
        story.WalkTo(null);
        Assert.False(story.Audio.isPlaying);
        Assert.Equal(("", ""), (story.text.text, story.textYor.text));
        Assert.False(story.Button("AudioButton1").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void ANewZoneDoesNotCutOffAPlayingLine()
    {
        Stage.Story story = Scene11();
        story.WalkTo("AudioTrigger0");
        Host.PressOn(story.Button("NarButton11"));
        Host.Step();
        // The narration started in zone 0 keeps playing, with its subtitle, after AudioTrigger2 is
        // moved onto the walker.
        story.zones["AudioTrigger2"].transform.position = story.walker.transform.position;
        Host.Step();
        Assert.True(story.Audio.isPlaying);
        Assert.Equal("scn11_nar_0", story.Audio.clip.name);
        Assert.Equal("[scn11_4]", story.text.text);
    }

    /// <summary>The first zone, button count, characters and the last one's talking flag of each story scene's manager.</summary>
    public static readonly TheoryData<Type, string, int, int, string, string> Managers = new TheoryData<Type, string, int, int, string, string>
    {
        { typeof(GreetingsManager), "AudioTrigger1", 9, 3, "NarButton11", "isCharTalk3" },
        { typeof(GreetingsManager2), "AudioTrigger4", 12, 4, "NarButton12", "isCharTalk7" },
        { typeof(GreetingsManager3), "AudioTrigger8", 18, 6, "NarButton13", "isCharTalk13" },
        { typeof(GreetingsManager4), "AudioTrigger14", 30, 10, "NarButton14", "isCharTalk23" },
        { typeof(GreetingsManager5), "AudioTrigger24", 9, 3, "NarButton15", "isCharTalk26" },
    };

    [Theory]
    [MemberData(nameof(Managers))]
    public void LeavingBlanksTheSubtitlesAndStayingKeepsTheGroup(Type manager, string zone, int buttons, int characters, string narButton, string lastSpeaker)
    {
        Stage.Boot();
        Stage.Story story = null;
        // Stage.Greetings is generic in the manager, so it is closed over each row's type by
        // reflection. Its zones here are only the row's first zone and AudioTrigger0.
        var build = typeof(Stage).GetMethod(nameof(Stage.Greetings)).MakeGenericMethod(manager);
        Stage.scenes["Story"] = () => story = (Stage.Story)build.Invoke(null, new object[] { buttons, characters, narButton, new[] { zone, "AudioTrigger0" } });
        Stage.Load("Story");
        Host.Step();
        story.WalkTo(zone);

        // Overlapping AudioTrigger0 for one step and then leaving it hides the radial on the step
        // of leaving. On the next step, the zone the walker is still in brings the radial and
        // AudioButton1 back.
        GameObject other = story.zones["AudioTrigger0"];
        other.transform.position = story.walker.transform.position;
        Host.Step();
        other.transform.position = new Vector3(-5000, 0, 0);
        Host.Step();
        Assert.False(story.radial.activeSelf);
        Host.Step();
        Assert.True(story.radial.activeSelf);
        Assert.True(story.Button("AudioButton1").GetComponent<BoxCollider2D>().enabled);

        // The last reply talks even when a zone's copy other than the clicked one updates last,
        // as Unity may order them; narration then quiets it.
        MethodInfo play = manager.GetMethod("PlayGreetingsSnd");
        play.Invoke(manager.GetField("grtMgrInstance").GetValue(null), new object[] { "AudioButton" + buttons });
        Host.Step();
        // Update is invoked directly on the manager copy on the row's zone after the step, so that
        // copy runs after the one that handled the play.
        manager.GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(story.zones[zone].GetComponent<MonoBehaviour>(), null);
        // The last character is the people object's child at characters − 1, for example child 2
        // for Scene11's three.
        Animator speaker = story.people.transform.GetChild(characters - 1).GetComponent<Animator>();
        Assert.True(speaker.GetBool(lastSpeaker));
        play.Invoke(manager.GetField("grtMgrInstance").GetValue(null), new object[] { "AudioButton1" });
        Host.Step();
        Assert.False(speaker.GetBool(lastSpeaker));

        // After the narration play the audio is still running, and leaving the zones must stop it.
        Assert.True(story.Audio.isPlaying);
        story.WalkTo(null);
        Assert.Equal(("", ""), (story.text.text, story.textYor.text));
        Assert.False(story.Audio.isPlaying);
    }

    [Fact]
    public void Scenes16And17PlayTheTappedLine()
    {
        Stage.Boot();
        foreach (var (scene, manager, click) in new[] { ("Scene16", typeof(GreetingsManager6), typeof(ClickManager6)), ("Scene17", typeof(GreetingsManager7), typeof(ClickManager7)) })
        {
            // Four one-second clips (8000 samples at 8000 Hz), named per scene; tapping
            // AudioButton2 must play lines[2].
            AudioClip[] lines = new[] { 0, 1, 2, 3 }.Select(i => AudioClip.Create(scene + "_line" + i, 8000, 1, 8000, false)).ToArray();
            GameObject cam = null, button2 = null;
            Text text = null, textYor = null;
            Stage.scenes[scene] = () =>
            {
                cam = Stage.MainCamera();
                for (int i = 0; i < 4; i++)
                {
                    // Button 0 is the narration button, for example NarButton16 from Substring(5)
                    // of Scene16. AudioButton1 to 3 follow at x 100, 200 and 300, all at y 300.
                    GameObject button = Stage.Make(i == 0 ? "NarButton" + scene.Substring(5) : "AudioButton" + i, null, 100 * i, 300);
                    Stage.Box(button, 80, 80);
                    if (i == 2) button2 = button;
                }
                text = Stage.Subtitle("LocText");
                textYor = Stage.Subtitle("LocTextYor");
                GameObject managers = Stage.Make("Managers");
                // The manager is wired with the camera, the clips and both subtitle texts, and the
                // matching click manager is added to the same object.
                Stage.Wire(Stage.Add(managers, manager), new { mainCamera = cam, lines, locText = text, locTextYor = textYor });
                Stage.Add(managers, click);
            };
            Stage.Load(scene);
            Host.PressOn(button2);
            Host.Step();

            Assert.Same(lines[2], cam.GetComponent<AudioSource>().clip);
            Assert.True(cam.GetComponent<AudioSource>().isPlaying);
            // Each key is the scene name with Scene turned into scn, plus the line number, for
            // example [scn16_2] and [scn16_2b].
            Assert.Equal("[" + scene.Replace("Scene", "scn") + "_2]", text.text);
            Assert.Equal("[" + scene.Replace("Scene", "scn") + "_2b]", textYor.text);
        }
    }

    [Fact]
    public void SubtitlesShowTheTableLineAndBlank()
    {
        Stage.Fresh();
        Text text = Stage.Subtitle("LocText");
        // The key is a static on Localize, set before each UpdateLocale call on this text.
        // scnBlank gives an empty string rather than a bracketed key.
        Localize.localizationKey = "scn13_5b";
        text.GetComponent<Localize>().UpdateLocale();
        Assert.Equal("[scn13_5b]", text.text);
        Localize.localizationKey = "scnBlank";
        text.GetComponent<Localize>().UpdateLocale();
        Assert.Equal("", text.text);
    }
}
