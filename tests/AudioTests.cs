/*
 * Boots the game to the title menu and finds the audio manager's sources by clip name. Each
 * source's volume is checked against the settings' master volume times a per-clip scale. The
 * checks run before and after a click on a slider in the options menu's sound tab, and once after
 * effects were saved at zero and the game booted again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J19: the title music and the menu sounds play at the volumes the settings give, and follow the
/// options menu's sliders.
/// </summary>
public class AudioTests : EngineTest
{
    /// <summary>
    /// Gives the first source whose clip has that name, or null when there is none.
    /// </summary>
    private static AudioSource Source(string clip)
    {
        return WSAudioManager.Instance.GetComponents<AudioSource>()
            .FirstOrDefault(s => s.clip != null && s.clip.name == clip);
    }

    [Fact]
    public void TitleMusicFollowsTheMusicVolume()
    {
        PassLogo();
        AudioSource bgm = Source("titlescreen");
        Assert.NotNull(bgm);
        Assert.True(bgm.isPlaying);
        float scale = Settings.TitleScreenBGM;
        Assert.Equal(Settings.BackgroundMusicVolume * scale, bgm.volume, 3);

        Play.Click("Options");
        Play.Click("SoundTab");
        EngineHost.Step(15);
        Play.Click("BGMVolume");

        // The test expects the slider click to leave the music volume at one half, so the source
        // plays at 0.5 times the title scale.
        Assert.Equal(0.5f * scale, bgm.volume, 2);
    }

    [Fact]
    public void MenuSoundsFollowTheEffectsVolume()
    {
        PassLogo();
        Play.Hover("NewGame");
        EngineHost.Step();
        AudioSource hover = Source("menu_hover");
        Assert.NotNull(hover);
        Assert.Equal(Settings.SFXVolume * Settings.Menu_Hover, hover.volume, 3);

        Play.Click("Options");
        Play.Click("SoundTab");
        EngineHost.Step(15);
        Play.Click("SFXVolume");
        EngineHost.Step(10);
        Play.Hover("Exit");
        EngineHost.Step();

        // Last takes the final matching source, so when several exist the one from the hover after
        // the slider change is checked.
        hover = WSAudioManager.Instance.GetComponents<AudioSource>()
            .Last(s => s.clip != null && s.clip.name == "menu_hover");
        Assert.Equal(0.5f * Settings.Menu_Hover, hover.volume, 2);
    }

    [Fact]
    public void EffectsSavedAtZeroComeBackAtTheRaisedVolume()
    {
        PassLogo();
        Settings.SFXVolume = 0f;
        Settings.SaveGameOptions();
        // Boot restarts over the same data folder, so the game loads the zero saved above.
        Boot();
        PassLogo();
        Play.Hover("NewGame");
        EngineHost.Step();

        Play.Click("Options");
        Play.Click("SoundTab");
        EngineHost.Step(15);
        Play.Click("SFXVolume");

        // FirstOrDefault reads the source from the hover made before the slider moved, so that
        // existing source must follow the slider too.
        Assert.Equal(0.5f * Settings.Menu_Hover, Source("menu_hover").volume, 2);
    }
}
