using UnityEngine;
using Xunit;

/// <summary>
/// J8 (level select) and J9 (confirmation) from the Base, through to the level they begin.
/// </summary>
public class LevelSelectTests : LevelTest
{
    /// <summary>
    /// The Base of a player in the first chapter with no cutscene pending, its level select open.
    /// </summary>
    private void OpenLevelSelect()
    {
        Controller.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level3;
        Controller.Player.Cutscene = string.Empty;
        Application.LoadLevel("Base");
        EngineHost.Step(60);
        Play.Click("LevelSelect");
        EngineHost.Step(30);
        Assert.True(Play.Find("LevelSelectMenu") != null, "the level select menu did not open");
    }

    [Fact]
    public void ChoosingAnEntranceALevelAndAModeThenBeginLoadsThatEntranceAndItsWavesStart()
    {
        Controller.Player.LevelProgressData[0].SetLevelComplete(1, Modes.LevelModes.Normal, false);
        OpenLevelSelect();

        Play.Click("FirstEntrance");
        EngineHost.Step(30);
        Assert.Equal(LevelSelectMenu.Entrance.FirstEntrance, Game.ChosenEntrance);
        Assert.Equal(LevelSelectMenu.Content.Story, Game.ContentBeingPlayed);

        // Level 1 is cleared, so level 2 shows; level 3 does not.
        Assert.NotNull(Play.Find("1"));
        Assert.Null(Play.Find("2"));
        Play.Click("1");
        EngineHost.Step(30);
        Assert.Equal(2, Game.ChosenLevel);

        // Before the second entrance's end the page starts on Normal; Easy can be picked.
        Assert.Equal(Modes.LevelModes.Normal, Game.LevelMode);
        Play.Click("Easy");
        Assert.Equal(Modes.LevelModes.Easy, Game.LevelMode);

        Play.Click("Begin");
        Assert.True(Play.Until(() => LoadedScenes.Contains("FirstEntrance"), 300), "Begin did not load the entrance");
        Assert.Equal(Modes.LevelModes.Easy, Settings.LevelMode);

        EngineHost.Step(30);
        BeginFirstWave();
        Assert.True(Play.Until(() => LiveEnemies().Count > 0, 120), "the chosen level sent no wave");
    }

    [Fact]
    public void ALockedEntranceIsNotShownAndAClickWhereItWouldBeChoosesNothing()
    {
        OpenLevelSelect();
        Assert.NotNull(Play.Find("FirstEntrance"));
        Assert.Null(Play.Find("SecondEntrance"));

        // Where the second entrance's button sits when unlocked: next to the first.
        Vector3 point = Play.Find("FirstEntrance").transform.position + new Vector3(440f, 0f, 0f);
        Input.SetMousePosition(point);
        EngineHost.Step();
        Input.PressMouse(0);
        EngineHost.Step();
        Input.ReleaseMouse(0);
        EngineHost.Step(30);

        Assert.Null(Play.Find("0"));
        Assert.NotNull(Play.Find("FirstEntrance"));
        Assert.NotEqual(LevelSelectMenu.Entrance.SecondEntrance, Game.ChosenEntrance);
    }
}
