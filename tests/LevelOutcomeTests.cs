using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J10 outcomes and the rules the waves rest on: defeat and retry, the entrance dispatch of the
/// wave scripts by mode, the wave scripts' timed waits, and shots hitting enemies.
/// </summary>
public class LevelOutcomeTests : LevelTest
{
    [Fact]
    public void EnemiesLeakingUntilTheGeneratorFallsAskTryAgainAndYesReloadsTheLevel()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();

        // The first wave's ten Furies walk past the generator, one hit each.
        Assert.True(Play.Until(() => Manager.FieldGen.GetHealth() <= 0, 4000), "the generator never fell");
        EngineHost.Step(2);
        BuySellConfirmation popup = Manager.yesNoPopup;
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal("Try Again?", popup.titleTM.text);
        Assert.True(Game.IsPaused);
        Assert.True(Game.Leaked);

        EngineHost.Step(30);
        Play.Click("Confirm");

        Assert.True(Play.Until(() => LoadedScenes.Count(s => s == "FirstEntrance") == 2, 300), "Yes did not reload the level");
        EngineHost.Step(2);
        Assert.Equal(10, Manager.FieldGen.GetHealth());
    }

    [Fact]
    public void ANormalFirstEntranceLevelIsWonBySummoningAlliesAndCastingFireInTheRowsItsEnemiesWalk()
    {
        // A player with four level 20 spirits in the slots and energy to spare. Against the
        // enemy nearest the generator each pass summons the next slot's spirit a few tiles in
        // front of it, then casts Fire on it (a key on cooldown does nothing).
        string[] kinds = { "MysticSquirrel", "RoboGuard", "SneakyCat", "Magicat" };
        KeyCode[] keys = { Settings.SpiritSkillSlot1, Settings.SpiritSkillSlot2, Settings.SpiritSkillSlot3, Settings.SpiritSkillSlot4 };
        for (int i = 0; i < kinds.Length; i++)
        {
            Controller.Player.ActiveSpirits.AllySpiritList_[i] = WSStatic.CreatePreGenSpirit(kinds[i]);
            Controller.Player.ActiveSpirits.AllySpiritList_[i].Level_ = 20;
        }
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Normal);
        BeginFirstWave();
        Controller.SpiritualEnergy = 10000;
        LevelFinish finish = Manager.levelFinishPage;
        int slot = 0;

        Time.timeScale = 4f;
        bool won = Play.Until(() =>
        {
            EnemySpirit first = LiveEnemies().Where(e => e.transform.position.x < 1800f).OrderBy(e => e.transform.position.x).FirstOrDefault();
            if (first != null)
            {
                Play.Key(keys[slot]);
                Play.Click(Tile(first.OnRowNumber, Mathf.Max(0, (int)(first.transform.position.x / WSStatic.TILE_WIDTH) - 4 - slot)));
                slot = (slot + 1) % keys.Length;
                Play.Key(Settings.PlayerSkillSlot1);
                Play.Click(first.name);
            }
            else if (LiveEnemies().Count == 0 && GameObject.Find("Spawner") == null)
            {
                Play.Key(Settings.StartNextWave);
            }
            return finish.gameObject.activeSelf;
        }, 1500);
        Time.timeScale = 1f;

        Assert.True(won, "the level was never won");
        Assert.True(Controller.Player.LevelProgressData[0].IsLevelCompleted(0));
    }

    [Theory]
    [InlineData(LevelSelectMenu.Entrance.ThirdEntrance, 1, 17, 21)]
    [InlineData(LevelSelectMenu.Entrance.FourthEntrance, 1, 24, 30)]
    public void ThirdAndFourthEntrancePlayTheirEasyScriptOnEasyAndTheNormalScriptOnNormal(
        LevelSelectMenu.Entrance entrance, int level, int easyLevel, int normalLevel)
    {
        foreach (Modes.LevelModes mode in new[] { Modes.LevelModes.Easy, Modes.LevelModes.Normal })
        {
            Boot();
            StartLevel(entrance, level, mode);
            BeginFirstWave();
            Assert.True(Play.Until(() => LiveEnemies().Count > 0, 600), mode + ": no wave spawned");

            // The Easy script sends its first wave at a lower spirit level than the normal one.
            int expected = WSStatic.GetScaleSpiritLevel(mode == Modes.LevelModes.Easy ? easyLevel : normalLevel);
            Assert.All(LiveEnemies(), e => Assert.Equal(expected, e.Level));
        }
    }

    [Fact]
    public void AWaveScriptWaitingOnWaitForSecondsSpawnsOnlyAsGameTimePasses()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        EngineHost.Step(30);

        // With time stopped, frames pass but the script's 0.05 s wait does not end.
        Time.timeScale = 0f;
        Play.Key(Settings.StartNextWave);
        Assert.Equal(2, Manager.WaveCounter);
        EngineHost.Step(30);
        Assert.Null(GameObject.Find("Spawner"));

        Time.timeScale = 1f;
        int frames = 0;
        while (GameObject.Find("Spawner") == null && frames < 10)
        {
            EngineHost.Step();
            frames++;
        }
        Assert.InRange(frames, 1, 3);
    }

    [Fact]
    public void AShotMeetingAnEnemyOnItsRowDamagesIt()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        Assert.True(Play.Until(() => LiveEnemies().Any(e => e.transform.position.x < 1800f), 300));
        EnemySpirit enemy = LiveEnemies().OrderBy(e => e.transform.position.x).First();
        int health = enemy.CurrentHealth;

        Projectile shot = ReusableObjects.Instance.CreateProjectile();
        shot.transform.position = enemy.transform.position + new Vector3(-300f, 60f, 0f);
        shot.Initialize(new Vector3(1f, 0f, 0f), WSDElements.Elements.Fire, 3f, 0, 600f, 1920f,
                        "Hit", "Fly", enemy.OnRowNumber, Vector3.zero, Vector3.one, false);

        Assert.True(Play.Until(() => enemy.CurrentHealth < health, 120), "the shot did not damage the enemy");
    }
}
