using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// J4: the options menu opened from the title; Confirm keeps the changes in WSD_GAME_OPTIONS.xml,
/// which the next boot reads; Cancel drops them.
/// </summary>
public class OptionsTests : EngineTest
{
    private string OptionsFile
    {
        get { return Path.Combine(DataPath, "WSD_GAME_OPTIONS.xml"); }
    }

    private void OpenOptions()
    {
        PassLogo();
        Play.Click("Options");
        EngineHost.Step();
    }

    /// <summary>
    /// Opens a tab by holding the mouse on it, then lets the tabs settle.
    /// </summary>
    private void OpenTab(string tab)
    {
        Play.Click(tab);
        EngineHost.Step(15);
    }

    [Fact]
    public void ConfirmWritesTheOptionsFileAndTheNextBootReadsItBack()
    {
        OpenOptions();
        Assert.Equal(Health.HealthBarOptions.Damage, Settings.SelectedHealthBarOption);

        Play.Click("HealthBars");
        OpenTab("SoundTab");
        Play.Click("BGMVolume");
        Play.Click("Confirm");

        Assert.False(WingedSakuraDefence.Instance.optionsMenu.activeSelf);
        Assert.True(Play.Until(() => File.Exists(OptionsFile) && File.ReadAllText(OptionsFile).Contains("<SelectedHealthBarOption>On<"), 120),
            "WSD_GAME_OPTIONS.xml was not written with the new setting");

        Boot();

        Assert.Equal(Health.HealthBarOptions.On, Settings.SelectedHealthBarOption);
        Assert.Equal(0.5f, Settings.BackgroundMusicVolume, 2);
    }

    /// <summary>
    /// A screen change makes Confirm wait a frame before it applies Run in background; the file
    /// still holds it.
    /// </summary>
    [Fact]
    public void ConfirmWithAScreenChangeKeepsRunInBackgroundInTheFile()
    {
        OpenOptions();
        OpenTab("ScreenTab");
        Play.Click("RunButton");
        Play.Click("ScreenButton");
        Play.Click("Confirm");
        EngineHost.Step(120);

        Assert.True(Settings.RunInBackground);
        Boot();
        Assert.True(Settings.RunInBackground);
    }

    [Fact]
    public void CancelLeavesTheSettingsAsTheyWere()
    {
        OpenOptions();

        Play.Click("HealthBars");
        Play.Click("Cancel");
        EngineHost.Step(120);

        Assert.False(WingedSakuraDefence.Instance.optionsMenu.activeSelf);
        Assert.Equal(Health.HealthBarOptions.Damage, Settings.SelectedHealthBarOption);
        Boot();
        Assert.Equal(Health.HealthBarOptions.Damage, Settings.SelectedHealthBarOption);
    }
}
