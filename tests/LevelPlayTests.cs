/*
 * Drives an entrance level through the simulated keyboard and mouse and checks what each input
 * changes. The tests cover wave start and the early-call bonus, summoning an ally and refusing one
 * for too little spiritual energy, and casting skills on enemies, including a second cast and a
 * shielded target. They also cover transforming, the strategic pause and the pause menu's restart.
 * Each test starts a level with LevelTest's StartLevel and BeginFirstWave. Cast is the shared key,
 * hover and click sequence for aiming a skill at an enemy.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J10: playing an entrance level with the keys and the mouse.
/// </summary>
public class LevelPlayTests : LevelTest
{
    [Fact]
    public void TheNextWaveKeyStartsTheFirstWaveAndItsEnemiesWalkTheirRow()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        // Sixty idle frames show that loading the level alone neither spawns enemies nor begins
        // the level.
        EngineHost.Step(60);
        Assert.Empty(LiveEnemies());
        Assert.False(Controller.BeginLevel);

        BeginFirstWave();
        // Ninety frames give the first spawns time to appear on the field.
        EngineHost.Step(90);

        // Level1Easy's first wave: Furies on row 2, each on the row's spawn line.
        var enemies = LiveEnemies();
        Assert.NotEmpty(enemies);
        Assert.All(enemies, e => Assert.Equal(2, e.OnRowNumber));
        var first = enemies.OrderBy(e => e.transform.position.x).First();
        float x = first.transform.position.x;
        EngineHost.Step(60);
        // Enemies walk toward smaller x; 30 units over sixty frames is the least movement
        // accepted.
        Assert.True(first.transform.position.x < x - 30f, "the enemy did not walk left");
        // With one wave begun the counter reads 2, and the early call below moves it to 3.
        Assert.Equal(2, Manager.WaveCounter);

        // Calling the next wave early pays the seconds left on the wave timer as spiritual energy.
        int energy = Controller.SpiritualEnergy;
        Play.Key(Settings.StartNextWave);
        Assert.Equal(3, Manager.WaveCounter);
        // The bonus depends on how much of the timer is left when the key is pressed, so a range
        // is checked rather than one value.
        Assert.InRange(Controller.SpiritualEnergy - energy, 20, 30);
    }

    [Fact]
    public void ASpiritKeyThenAFreeTileSummonsTheAllyForItsEnergyAndTooLittleEnergyIsRefused()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        int energy = Controller.SpiritualEnergy;
        // The first slot's summon cost in spiritual energy, which the summon must take.
        int cost = Controller.Player.ActiveSpirits.AllySpiritList_[0].GetSE();

        Play.Key(Settings.SpiritSkillSlot1);
        Play.Click(Tile(3, 4));

        Spirit ally = Assert.Single(Allies());
        Assert.Equal("SneakyCat", ally.GetType().Name);
        Assert.Same(Play.Find("AlliesInPlayfield").transform, ally.transform.parent);
        Assert.Equal(3, ally.OnRowNumber);
        Assert.True(ally.tile.occupied);
        // The bound allows the energy to end at most one unit above energy minus cost.
        Assert.True(Controller.SpiritualEnergy <= energy - cost + 1, "the summon cost no energy");

        // The card's cooldown passes; with less energy than the card costs, the key is refused.
        EngineHost.Step(120);
        // One below the cost, so the key press must neither summon nor leave the controller
        // aiming, as the two checks below show.
        Controller.SpiritualEnergy = cost - 1;
        Play.Key(Settings.SpiritSkillSlot1);
        Play.Click(Tile(4, 4));

        Assert.Single(Allies());
        // False means the refused key did not leave the controller in its tile-aiming state.
        Assert.False(Controller.GetPlayerSpiritControllerComponent().IsPerformingRayCast);
    }

    [Fact]
    public void ASkillKeyThenAClickOnAnEnemyCastsTheSkillOnIt()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        // Waits until an enemy has walked left of x 1700 before one is chosen as the target.
        Assert.True(Play.Until(() => LiveEnemies().Any(e => e.transform.position.x < 1700f), 300), "no enemy came on the field");
        EnemySpirit target = LiveEnemies().OrderBy(e => e.transform.position.x).First();
        double energy = Controller.Energy;
        int health = target.CurrentHealth;

        // Slot 1 holds Fire, an offensive skill: it aims at the Enemy layer.
        Cast(Settings.PlayerSkillSlot1, target);

        Assert.NotNull(target.GetComponent<SkillFire>());
        Assert.True(Controller.Energy < energy, "the cast cost no energy");
        // The aiming state ends once the click has been taken.
        Assert.False(Controller.GetPlayerSkillControllerComponent().IsPerformingRayCast);

        // Its fireballs fly in along the target's row and hit it.
        Assert.True(Play.Until(() => target.CurrentHealth < health, 300), "the fireballs did not damage the enemy");

        // Once the cooldown is over, a second cast flies the pooled fireballs again, and they hit.
        Assert.True(Play.Until(() => Controller.GetPlayerSkillControllerComponent().GetCooldownHandler(0).IsReady(), 1800), "Fire never came off cooldown");
        // The first target may be dead by now, so the nearest enemy left of x 1700 is chosen
        // afresh.
        target = LiveEnemies().Where(e => e.transform.position.x < 1700f).OrderBy(e => e.transform.position.x).First();
        health = target.CurrentHealth;
        Cast(Settings.PlayerSkillSlot1, target);
        Assert.True(Play.Until(() => target.CurrentHealth < health, 300), "the second cast's fireballs did not damage its target");
    }

    [Fact]
    public void WindsBallsPierceTheShieldOfAnEnemyLeapie()
    {
        // Set before StartLevel, so the level starts with Wind in the second skill slot.
        Controller.Player.ActiveSkills.SkillDataList_[1] = new SkillData("Wind", 2);
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 6, Modes.LevelModes.Easy);
        BeginFirstWave();
        Assert.True(Play.Until(() => LiveEnemies().Any(e => e.transform.position.x < 1700f), 600), "no enemy came on the field");
        EnemySpirit leapie = LiveEnemies().OrderBy(e => e.transform.position.x).First();
        // The nearest enemy in level 6's first wave must be a SHIELDER for this test to mean
        // anything.
        Assert.Equal(EnemySpirit.SpecialType.SHIELDER, leapie.Special_Type);
        int health = leapie.CurrentHealth;

        Cast(Settings.PlayerSkillSlot2, leapie);
        Assert.True(Play.Until(() => leapie.CurrentHealth < health, 300), "Wind's balls did not damage the shielded Leapie");
    }

    /// <summary>
    /// Presses the skill's key, then clicks the enemy.
    /// </summary>
    private static void Cast(KeyCode key, EnemySpirit target)
    {
        // The hover puts the cursor on the enemy before the press, and the press and the release
        // each get their own frame, so the click is seen as a down followed by an up.
        Play.Key(key);
        Play.Hover(target.name);
        Input.PressMouse(0);
        EngineHost.Step();
        Input.ReleaseMouse(0);
        EngineHost.Step();
    }

    [Fact]
    public void TheTransformKeyTransformsThePlayerOnceTheThirdEntrancesNinthLevelIsCleared()
    {
        // Transformation is earned by clearing the third entrance's ninth level.
        PlayerController.Instance.Player.LevelProgressData[2].SetLevelComplete(10, Modes.LevelModes.Normal, false);
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        Assert.True(Controller.Player.CanTransform);

        // Two below the requirement, so the key must leave the player untransformed.
        Controller.SpiritualEnergy = Controller.TransformationSERequirement - 2;
        Play.Key(Settings.PlayerTransform);
        Assert.False(Controller.IsTransformed);

        Controller.SpiritualEnergy = Controller.TransformationSERequirement + 50;
        Play.Key(Settings.PlayerTransform);
        Assert.True(Controller.IsTransformed);
        // The transform takes TransformationCost from the energy; the range's upper end allows one
        // unit more.
        Assert.InRange(Controller.SpiritualEnergy, Controller.TransformationSERequirement + 50 - Controller.TransformationCost, Controller.TransformationSERequirement + 51 - Controller.TransformationCost);
    }

    [Fact]
    public void TheStrategicPauseKeyStopsTheFieldAndResumesIt()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        Assert.True(Play.Until(() => LiveEnemies().Count > 0, 120));

        Play.Key(Settings.StrategicPause);
        // A strategic pause sets both the strategic and the general paused flags.
        Assert.True(Game.IsSPaused);
        Assert.True(Game.IsPaused);
        EnemySpirit enemy = LiveEnemies().First();
        Vector3 at = enemy.transform.position;
        EngineHost.Step(60);
        // Sixty frames later the enemy has not moved, so the pause stops the field itself.
        Assert.Equal(at, enemy.transform.position);

        Play.Key(Settings.StrategicPause);
        Assert.False(Game.IsPaused);
        EngineHost.Step(30);
        // Thirty frames after the resume, the same enemy has moved.
        Assert.NotEqual(at, enemy.transform.position);
    }

    [Fact]
    public void ThePauseMenusRestartReloadsTheLevelAfterYes()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        // The old manager is kept to show that the reload builds a new one.
        LevelManager before = Manager;

        Play.Key(KeyCode.Escape);
        Assert.True(Game.IsPaused);
        Play.Click("RestartButton");
        Assert.Equal("Restart the Level?", Play.Find("YesNoPopup").GetComponent<BuySellConfirmation>().titleTM.text);
        Play.Click("Confirm");

        // LoadedScenes records each load, so a second FirstEntrance entry marks the reload.
        Assert.True(Play.Until(() => LoadedScenes.Count(s => s == "FirstEntrance") == 2, 300), "the level was not reloaded");
        EngineHost.Step(2);
        Assert.NotSame(before, Manager);
        // After the reload the level waits again for its first wave: BeginLevel is false and
        // WaveCounter is back at 1.
        Assert.False(Controller.BeginLevel);
        Assert.Equal(1, Manager.WaveCounter);
    }
}
