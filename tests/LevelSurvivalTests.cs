using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J12: a survival run from the Base's level select, through fifteen waves, to the finish page's
/// survival page.
/// </summary>
public class LevelSurvivalTests : LevelTest
{
    [Fact]
    public void AHardRunBeginsOnAnotherEntranceAndFifteenClearedWavesSaveTheHighestWave()
    {
        // Survival opens once the story is done.
        Controller.Player.StoryEvent = PlayerCharacter.StoryEvents.Done;
        Controller.Player.Cutscene = string.Empty;
        Application.LoadLevel("Base");
        EngineHost.Step(60);
        Play.Click("LevelSelect");
        EngineHost.Step(30);
        Play.Click("SurvivalText");
        EngineHost.Step(30);
        Play.Click("HardSurvival");
        EngineHost.Step(30);
        Play.Click("BeginButton");

        // A new profile's last survival entrance is the first, so another one is drawn.
        Assert.True(Play.Until(() => LoadedScenes.Any(s => s.EndsWith("Entrance")), 300), "Begin loaded no entrance");
        string entrance = LoadedScenes.Last();
        Assert.NotEqual("FirstEntrance", entrance);
        Assert.Equal(entrance, Controller.Player.SurvivalEntrance.ToString());
        Assert.Equal(LevelSelectMenu.Content.Survival, Game.ContentBeingPlayed);
        Assert.Equal(Modes.LevelModes.Hard, Game.LevelMode);
        EngineHost.Step(30);
        BeginFirstWave();

        // Game time runs twenty times as fast; every enemy falls as it comes, and a field empty for
        // a while (the wave has spawned all it had) calls the next wave.
        LevelFinish finish = Manager.levelFinishPage;
        int quietFrames = 0;
        Time.timeScale = 20f;
        bool won = Play.Until(() =>
        {
            foreach (EnemySpirit enemy in LiveEnemies())
            {
                enemy.DealDamage(enemy.CurrentHealth * 100f);
            }
            quietFrames = LiveEnemies().Count == 0 && GameObject.Find("Spawner") == null ? quietFrames + 1 : 0;
            if (quietFrames == 10 && Manager.WaveCounter <= 15)
            {
                Manager.NextWave();
            }
            return finish.gameObject.activeSelf;
        }, 6000);
        Time.timeScale = 1f;
        Assert.True(won, "the fifteen waves were never cleared; wave " + Manager.WaveCounter);

        // The win records wave 15 as Hard's highest and moves the run on to wave 16.
        Assert.Equal(15, Controller.Player.SurvivalHighestWaveNumberHard);
        Assert.Equal(16, Controller.Player.SurvivalCurrentWaveNumber);

        // Past the EXP and the items, the survival page's Room button saves and leaves.
        Assert.True(Play.Until(() => finish.nextButtonSprite.collider.enabled, 600), "Next never came");
        Play.Key(KeyCode.Escape);
        EngineHost.Step(120);
        Play.Click("NextButton");
        Assert.True(Play.Until(() => !finish.nextButtonSprite.collider.enabled, 600), "Next did not turn the page");
        Assert.True(Play.Until(() => finish.nextButtonSprite.collider.enabled, 600), "Next never came back");
        Play.Click("NextButton");
        if (Play.Find("YesNoPopup") != null)
        {
            Play.Click("Confirm");
        }
        // Off the spot where the page's enemy icons come up (an icon builds its tooltip enemy in
        // its first Update, after the page's raycast of that frame).
        Input.SetMousePosition(new Vector3(1400f, 300f, 0f));
        Assert.True(Play.Until(() => Play.Find("RoomButton") != null, 120), "the survival page never came");
        EngineHost.Step(10);
        Play.Click("RoomButton");
        Assert.True(Play.Until(() => LoadedScenes.Contains("Room"), 600), "the survival page never left");
        // The autosave holds the record and the run's next wave.
        PlayerCharacter saved = PlayerCharacter.LoadPlayerSaveFile("WSMA_AutoSave.wsdat");
        Assert.Equal(15, saved.SurvivalHighestWaveNumberHard);
        Assert.Equal(16, saved.SurvivalCurrentWaveNumber);
    }
}
