/*
 * Tests drive the title screen from outside by stepping engine frames, hovering over and clicking
 * buttons, and pressing keys, then checking fade alphas, loaded scenes and singleton state. They
 * cover the logo holding before it fades, a hovered button staying at full alpha while the others
 * dim to half, Options opening its menu and blocking the buttons behind it, and New Game creating
 * a new player and running the prologue to the first entrance.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// J1 (title screen) and J2 (new game) through the title's own buttons.
/// </summary>
public class TitleScreenTests : EngineTest
{
    private static float AlphaOf(string button)
    {
        return Play.Find(button).GetComponent<Alpha>().AlphaValue;
    }

    [Fact]
    public void FirstBootShowsTheLogoThenTheMenuDimsAllButTheHoveredButton()
    {
        Assert.Equal(Scenes.TITLE_SCREEN, Application.loadedLevelName);
        // The logo stays a second before it fades.
        EngineHost.Step(50);
        // The third argument compares to two decimal places, so after 50 steps the logo is still
        // at full alpha.
        Assert.Equal(1f, Play.Find("Logo").GetComponent<Alpha>().AlphaValue, 2);

        PassLogo();
        Assert.False(WingedSakuraDefence.Instance.FirstBoot);

        Play.Hover("Options");
        EngineHost.Step(30);

        Assert.Equal(1f, AlphaOf("Options"), 2);
        Assert.Equal(0.5f, AlphaOf("NewGame"), 2);
        Assert.Equal(0.5f, AlphaOf("Exit"), 2);
    }

    [Fact]
    public void OptionsOpensTheOptionsMenu()
    {
        PassLogo();
        Assert.False(WingedSakuraDefence.Instance.optionsMenu.activeSelf);

        Play.Click("Options");

        Assert.True(WingedSakuraDefence.Instance.optionsMenu.activeSelf);
    }

    [Fact]
    public void TheTitleButtonsBehindTheOpenOptionsMenuDoNotAnswer()
    {
        PassLogo();
        Play.Click("Options");

        Play.Click("NewGame");
        // Leaves 120 frames for a load to start, so the missing prologue is a real result.
        EngineHost.Step(120);

        Assert.DoesNotContain(Scenes.PROLOGUE, LoadedScenes);
        Assert.True(WingedSakuraDefence.Instance.optionsMenu.activeSelf);
    }

    [Fact]
    public void NewGameStartsANewProfileAndThePrologueRunsOnKeysToTheFirstEntrance()
    {
        PassLogo();
        PlayerCharacter before = PlayerController.Instance.Player;

        Play.Click("NewGame");

        Assert.True(Play.Until(() => LoadedScenes.Contains(Scenes.PROLOGUE), 600), "Prologue never loaded");
        // A different player instance means New Game built a new profile.
        Assert.NotSame(before, PlayerController.Instance.Player);

        // Each line and the last CG wait for a key or a click.
        for (int i = 0; i < 500 && !LoadedScenes.Contains("FirstEntrance"); i++)
        {
            Play.Key(KeyCode.Space);
            EngineHost.Step(20);
        }

        // The loop stops after 500 presses, so a stuck prologue fails here instead of hanging.
        Assert.Contains("FirstEntrance", LoadedScenes);
        Assert.True(WingedSakuraDefence.Instance.IsNewGame);
        Assert.Equal(PlayerCharacter.StoryEvents.Prologue_Tutorial_1, PlayerController.Instance.Player.StoryEvent);
        // The tutorial flag is checked only after 5 more steps, while the new-game flag and story
        // event already hold when the scene loads.
        EngineHost.Step(5);
        Assert.True(WingedSakuraDefence.Instance.IsTutorial);
    }
}
