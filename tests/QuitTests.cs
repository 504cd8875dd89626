/*
 * Checks that the title's Exit button requests a quit and writes an autosave only once the story
 * is past the prologue tutorials. The saved file is then loaded back to confirm that it holds the
 * story event.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// J20 / J3: quitting autosaves the profile once the story is past the prologue tutorials
/// (PlayerController.OnApplicationQuit: StoryEvent above 4).
/// </summary>
public class QuitTests : EngineTest
{
    private string AutoSave
    {
        get { return Path.Combine(DataPath, "WSMA_AutoSave.wsdat"); }
    }

    [Fact]
    public void QuittingPastThePrologueAutosaves()
    {
        PassLogo();
        // After_Prologue_Tutorial_3 lies past the prologue and Prologue_Tutorial_3 lies within it,
        // so the two tests fall on either side of the save rule.
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.After_Prologue_Tutorial_3;

        Play.Click("Exit");

        Assert.True(EngineHost.QuitRequested);
        Assert.True(File.Exists(AutoSave));
        Assert.True(PlayerController.Instance.LoadData("WSMA_AutoSave.wsdat"));
        Assert.Equal(PlayerCharacter.StoryEvents.After_Prologue_Tutorial_3, PlayerController.Instance.Player.StoryEvent);
    }

    [Fact]
    public void QuittingDuringThePrologueTutorialsDoesNotSave()
    {
        PassLogo();
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Prologue_Tutorial_3;

        Play.Click("Exit");

        Assert.True(EngineHost.QuitRequested);
        Assert.False(File.Exists(AutoSave));
    }
}
