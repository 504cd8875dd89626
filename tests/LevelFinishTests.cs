using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J11: the last wave cleared brings up the finish page; its Next button, item blossoms and the
/// way out.
/// </summary>
public class LevelFinishTests : LevelTest
{
    [Fact]
    public void ClearingTheLastWaveShowsTheFinishPageMarksTheLevelGivesABlossomItemAndOpensTheNext()
    {
        // The fourth entrance's tenth level is one wave: the Kangaroo.
        StartLevel(LevelSelectMenu.Entrance.FourthEntrance, 10, Modes.LevelModes.Normal, PlayerCharacter.StoryEvents.Done);
        long expBefore = Controller.Player.Exp_ + Controller.Player.Level_ * 1000000L;
        int bagBefore = Controller.Player.InventoryItems.InventoryList_.Count;
        BeginFirstWave();
        Assert.True(Play.Until(() => LiveEnemies().Count > 0, 300), "the boss never came");
        EngineHost.Step(2);

        // The boss falls to the allies' shots (one hit as strong as its health).
        EnemySpirit boss = LiveEnemies().Single();
        boss.DealDamage(boss.CurrentHealth * 100f);

        LevelFinish finish = Manager.levelFinishPage;
        Assert.True(Play.Until(() => finish.gameObject.activeSelf, 600), "the finish page never came");
        Assert.Equal("VICTORY!", finish.titleTextMesh.text);
        // Level 10 marked complete: the level select opens level 11 on it.
        Assert.True(Controller.Player.LevelProgressData[3].IsLevelCompleted(9));
        Assert.True(Controller.Player.Exp_ + Controller.Player.Level_ * 1000000L > expBefore, "no EXP was given");

        // Esc skips the counters; Next turns to the item blossoms.
        Assert.True(Play.Until(() => finish.nextButtonSprite.collider.enabled, 600), "Next never came");
        // J18: auto-submit is on; without Steam the leaderboard button answers that it can't open.
        Assert.True(Settings.AutoSteamLeaderboardSubmit);
        Play.Click("LeaderboardButton");
        EngineHost.Step(5);
        Assert.Equal("Can't Open Steam Leaderboards", finish.yesNoPopup.titleTM.text);
        Play.Click("Confirm");
        EngineHost.Step(30);
        Play.Key(KeyCode.Escape);
        EngineHost.Step(120);
        Play.Click("NextButton");
        EngineHost.Step(60);
        for (int i = 0; i < 4 && Controller.Player.InventoryItems.InventoryList_.Count == bagBefore; i++)
        {
            Play.Click("Item" + i);
            EngineHost.Step(10);
            // Off the blossoms the hover popup closes.
            Input.SetMousePosition(new Vector3(1400f, 300f, 0f));
            EngineHost.Step(10);
        }
        Assert.True(Controller.Player.InventoryItems.InventoryList_.Count > bagBefore, "no blossom put an item in the bag");

        // Next comes back once the item page is in; with blossoms left it asks first, and Yes
        // leaves for the Room after an autosave.
        Assert.True(Play.Until(() => finish.nextButtonSprite.collider.enabled, 600), "Next never came back");
        Play.Click("NextButton");
        if (Play.Find("YesNoPopup") != null)
        {
            Play.Click("Confirm");
        }
        Assert.True(Play.Until(() => LoadedScenes.Contains("Room"), 600), "the finish page never left");
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(DataPath, "WSMA_AutoSave.wsdat")));
    }
}
