/*
 * Exercises the rhyme player. SceneRhyme boots the kept objects and builds one object holding the
 * AudioSource, three 90-second clips (90 000 samples at 1000 Hz), and the buttons and texts
 * RhymeScript needs, then runs a frame. Song reads the current clip and whether the previous and
 * next buttons are enabled, which marks the ends of the three-song list. The tests call the
 * script's public methods, then read back the audio source, button sprites and text objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RhymeTests
{
    static RhymeScript SceneRhyme()
    {
        Stage.Boot();
        RhymeScript rhymes = null;
        AudioClip[] songs = new[] { 1, 2, 3 }.Select(i => AudioClip.Create("rhyme" + i, 90 * 1000, 1, 1000, false)).ToArray();
        Host.Build(() =>
        {
            GameObject player = Stage.Make("RhymePlayer");
            player.AddComponent<AudioSource>().clip = songs[0];
            rhymes = player.Add<RhymeScript>(new
            {
                clip1 = songs[0], clip2 = songs[1], clip3 = songs[2],
                textTitle = Stage.Make("Title").AddComponent<Text>(),
                playBtn = Stage.UIButton("Play"), nextBtn = Stage.UIButton("Next"), prevBtn = Stage.UIButton("Prev"), stopBtn = Stage.UIButton("Stop"),
                playImg = new Sprite { name = "play" }, pauseImg = new Sprite { name = "pause" },
                locTextTit = Stage.Subtitle("Tit"), locTextBody = Stage.Subtitle("Body"),
                locTextTitYor = Stage.Make("TitYor").AddComponent<Text>(), locTextBodyYor = Stage.Make("BodyYor").AddComponent<Text>(),
            });
        });
        Host.Step();
        return rhymes;
    }

    static (string, bool, bool) Song(RhymeScript rhymes)
    {
        return (rhymes.GetComponent<AudioSource>().clip.name, rhymes.prevBtn.interactable, rhymes.nextBtn.interactable);
    }

    [Fact]
    public void RhymesPlayWalkAndHighlightTheSungLine()
    {
        RhymeScript rhymes = SceneRhyme();
        AudioSource audio = rhymes.GetComponent<AudioSource>();
        Assert.Equal("káàbọ̀", rhymes.locTextTitYor.text);
        Assert.Equal(("rhyme1", false, true), Song(rhymes));
        // Entering the rhyme scene is expected to have silenced the kept background music.
        Assert.Equal(0f, BgSnd.instance.GetComponent<AudioSource>().volume);

        rhymes.PlaySong();
        // Setting the time by hand moves the highlight: at 3 s the first Yoruba body line is
        // yellow, at 4 s the second.
        audio.time = 3f;
        Host.Step();
        Assert.StartsWith("<color=yellow>", rhymes.locTextBodyYor.text);
        audio.time = 4f;
        Host.Step();
        Assert.Equal(1, rhymes.locTextBodyYor.text.Split('\n').ToList().FindIndex(line => line.StartsWith("<color=yellow>")));

        // PlaySong toggles. While paused, the button shows the pause sprite and Stop is disabled.
        // Resuming keeps the position: 4.02, the time after the frame that ran from 4 s.
        rhymes.PlaySong();
        Assert.Equal((false, "pause", false), (audio.isPlaying, rhymes.playBtn.image.sprite.name, rhymes.stopBtn.interactable));
        rhymes.PlaySong();
        Assert.Equal((true, "play", true), (audio.isPlaying, rhymes.playBtn.image.sprite.name, rhymes.stopBtn.interactable));
        Assert.Equal(4.02f, audio.time, 3);

        rhymes.NextSong();
        Assert.Equal(("rhyme2", true, true), Song(rhymes));
        Assert.Equal("Ẹ kúu òwúrọ̀", rhymes.locTextTitYor.text);
        rhymes.NextSong();
        Assert.Equal(("rhyme3", true, false), Song(rhymes));
        rhymes.PrevSong();
        rhymes.PrevSong();
        Assert.Equal(("rhyme1", false, true), Song(rhymes));

        // The language switch shows the localized title and body and hides the Yoruba ones; a
        // second call restores them.
        rhymes.SwitchLangText();
        Assert.Equal(("[rhmtit1]", "[rhm1]", true, false), (rhymes.locTextTit.text, rhymes.locTextBody.text, rhymes.locTextTit.gameObject.activeSelf, rhymes.locTextTitYor.gameObject.activeSelf));
        rhymes.SwitchLangText();
        Assert.Equal((false, true), (rhymes.locTextTit.gameObject.activeSelf, rhymes.locTextTitYor.gameObject.activeSelf));

        rhymes.StopSong();
        Assert.Equal((false, "play"), (audio.isPlaying, rhymes.playBtn.image.sprite.name));
        rhymes.GoMenu();
        Host.Step();
        Assert.Equal("SceneMenu", Stage.Scene);
    }

    [Fact]
    public void TheEndsRestartTheirSongAndTheLanguageFlipsOnEveryCall()
    {
        RhymeScript rhymes = SceneRhyme();
        AudioSource audio = rhymes.GetComponent<AudioSource>();
        rhymes.PlaySong();
        Host.Steps(10);
        // PrevSong on the first song, and NextSong on the last, restart that song from 0 and keep
        // it playing instead of moving.
        rhymes.PrevSong();
        Assert.Equal(("rhyme1", 0f, true), (audio.clip.name, audio.time, audio.isPlaying));

        rhymes.NextSong();
        rhymes.NextSong();
        Host.Steps(10);
        rhymes.NextSong();
        Assert.Equal(("rhyme3", 0f, true), (audio.clip.name, audio.time, audio.isPlaying));

        // Four switches from the start alternate the body's visibility, beginning with shown.
        bool[] shown = Enumerable.Range(0, 4).Select(i =>
        {
            rhymes.SwitchLangText();
            return rhymes.locTextBody.gameObject.activeSelf;
        }).ToArray();
        Assert.Equal(new[] { true, false, true, false }, shown);
    }
}
