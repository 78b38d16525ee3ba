/*
 * Tests the tip and music toggles, the single background music object, sound effects and the
 * radial progress bar. Tips and Music build their settings scripts with on and off sprites and a
 * button. The music itself is BgSnd on the kept BgSound object, and its SoundOnOff also updates
 * the music button's sprite. Toggled states persist in PlayerPrefs under TipStatus and
 * MusicVolume. Tests start from Stage.Fresh, directly or through Boot, before any saved values are
 * set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundAndSettingsTests
{
    static (Sprite, Sprite, Button) Sprites(string button)
    {
        return (new Sprite { name = "on" }, new Sprite { name = "off" }, Stage.UIButton(button));
    }

    static TipSettingControl Tips()
    {
        TipSettingControl tips = null;
        var (on, off, button) = Sprites("TipButton");
        Host.Build(() => tips = Stage.Make("Tips").Add<TipSettingControl>(new { tipOn = on, tipOff = off, tipBtn = button }));
        return tips;
    }

    static MusicSettings Music()
    {
        MusicSettings music = null;
        var (on, off, button) = Sprites("MusicButton");
        Host.Build(() => music = Stage.Make("Music").Add<MusicSettings>(new { musOn = on, musOff = off, musBtn = button }));
        return music;
    }

    [Fact]
    public void TipsAndMusicToggleAndAreSaved()
    {
        Stage.Boot();
        TipSettingControl tips = Tips();
        MusicSettings music = Music();
        Host.Step();
        Assert.Equal((1, "on"), (TipSettingControl.isTipOn, tips.tipBtn.image.sprite.name));
        Assert.Equal("on", music.musBtn.image.sprite.name);

        tips.TipOnOff();
        Assert.Equal((0, 0, "off"), (TipSettingControl.isTipOn, PlayerPrefs.GetInt("TipStatus"), tips.tipBtn.image.sprite.name));
        tips.TipOnOff();
        Assert.Equal((1, 1, "on"), (TipSettingControl.isTipOn, PlayerPrefs.GetInt("TipStatus"), tips.tipBtn.image.sprite.name));

        AudioSource bg = BgSnd.instance.GetComponent<AudioSource>();
        BgSnd.instance.SoundOnOff();
        Assert.Equal((0f, 0f, "off"), (bg.volume, PlayerPrefs.GetFloat("MusicVolume"), music.musBtn.image.sprite.name));
        // A reloaded settings scene must read the saved off state rather than default to on.
        Stage.scenes["SceneSet"] = () => music = Music();
        Stage.Load("SceneSet");
        Host.Step();
        Assert.Equal("off", music.musBtn.image.sprite.name);
        BgSnd.instance.SoundOnOff();
        // Turning the music back on restores 0.2, the same volume a launch with no saved value
        // gets.
        Assert.Equal((0.2f, 0.2f, "on"), (bg.volume, PlayerPrefs.GetFloat("MusicVolume"), music.musBtn.image.sprite.name));
    }

    [Fact]
    public void OnlyTheTwoKnownValuesToggle()
    {
        Stage.Fresh();
        // Values other than the two a toggle writes (1 and 0 for tips, 0.2 and 0 for music) are
        // left untouched, and the tip button then shows no sprite.
        PlayerPrefs.SetInt("TipStatus", 5);
        PlayerPrefs.SetFloat("MusicVolume", 0.5f);
        Host.Build(Stage.Kept);
        Host.Step();
        TipSettingControl tips = Tips();
        Music();

        tips.TipOnOff();
        BgSnd.instance.SoundOnOff();

        Assert.Equal((5, 5, null), (TipSettingControl.isTipOn, PlayerPrefs.GetInt("TipStatus"), tips.tipBtn.image.sprite));
        Assert.Equal((0.5f, 0.5f), (BgSnd.instance.soundVolume, PlayerPrefs.GetFloat("MusicVolume")));
    }

    [Fact]
    public void OneMusicPlaysOnAtTheSavedVolume()
    {
        Stage.Fresh();
        PlayerPrefs.SetFloat("MusicVolume", 0f);
        Host.Build(Stage.Kept);
        Host.Steps(10);
        AudioSource bg = BgSnd.instance.GetComponent<AudioSource>();
        Assert.Equal((true, 0f), (bg.isPlaying, bg.volume));

        GameObject copy = null;
        // A second BgSound built in SceneMenu must be destroyed in favour of the kept one, whose
        // clip plays on without restarting. It reads 0.24 s after twelve frames, which fits 0.02 s
        // per frame.
        Stage.scenes["SceneMenu"] = () =>
        {
            copy = Stage.Make("BgSound");
            copy.AddComponent<AudioSource>().clip = bg.clip;
            copy.AddComponent<BgSnd>();
        };
        Stage.Load("SceneMenu");
        Host.Step();

        Assert.True(copy == null);
        Assert.Same(bg, BgSnd.instance.GetComponent<AudioSource>());
        Assert.Equal(0.24f, bg.time, 3);

        // With no saved volume, the music starts at 0.2.
        Stage.Fresh();
        Host.Build(Stage.Kept);
        Assert.Equal(0.2f, BgSnd.instance.GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void EffectsPlayOnButtonsAndOnPressedObjects()
    {
        Stage.Fresh();
        EffectScript effects = null;
        Host.Build(() =>
        {
            Stage.MainCamera();
            effects = Stage.Make("Effects").AddComponent<EffectScript>();
            effects.gameObject.AddComponent<AudioSource>();
        });
        Host.Step();
        AudioSource audio = effects.GetComponent<AudioSource>();
        effects.PlayClick();
        Assert.Equal("click", audio.clip.name);
        effects.PlayTap();
        Assert.Equal("tapsnd", audio.clip.name);

        // The objects sit 100 apart from x 100, at y 200, each with a 50 × 50 box; pressing one
        // plays its clip on the effects source.
        var pressed = new[] { ("EfxGameObject2", "_yawn"), ("EfxGameObject5", "_brush"), ("EfxGameObject6", "_bubbles"), ("EfxGameObject18", "_snore") };
        float x = 0;
        foreach (var (name, clip) in pressed)
        {
            GameObject target = Stage.Make(name, null, x += 100, 200);
            Stage.Box(target, 50, 50);
            Host.PressOn(target);
            Host.Step();
            Assert.Equal((clip, true), (audio.clip.name, audio.isPlaying));
        }
    }

    [Fact]
    public void TheRadialFollowsItsSource()
    {
        Stage.Fresh();
        Radial radial = null;
        Host.Build(() =>
        {
            GameObject speaker = Stage.Make("Speaker");
            // This is a 4-second clip (4000 samples at 1000 Hz). After 51 frames the bar shows
            // 0.25, one second played, and it empties once the source stops.
            speaker.AddComponent<AudioSource>().clip = AudioClip.Create("line", 4000, 1, 1000, false);
            radial = speaker.Add<Radial>(new { imgBar = Stage.Make("Bar").AddComponent<Image>() });
        });
        AudioSource source = radial.GetComponent<AudioSource>();
        source.Play();
        Host.Steps(51);
        Assert.Equal(0.25f, radial.imgBar.fillAmount, 3);
        source.Stop();
        Host.Step();
        Assert.Equal(0f, radial.imgBar.fillAmount);
    }
}
