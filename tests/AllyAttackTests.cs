using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J11: the allies a player fields fight with their own attacks.
/// </summary>
public class AllyAttackTests : LevelTest
{
    /// <summary>
    /// The ally kinds that attack (a Leapie only blocks).
    /// </summary>
    private static readonly string[] AttackingKinds =
    {
        "SneakyCat", "Magicat", "Fury", "EvilBunny", "MysticSquirrel", "CyborgBabyDragon", "RoboGuard",
        "RoboRocketeer", "SkeletonDragon", "SkeletonHellhound", "SkeletonIceMage", "KingAlistair", "Kangaroo", "GrimReaper", "Cecilia",
    };

    [Fact]
    public void EachAttackingAllyKindSummonedOnTheFirstWavesRowKillsAnEnemyThere()
    {
        List<string> failed = new List<string>();
        foreach (string kind in AttackingKinds)
        {
            // A trained spirit of the kind in the first slot, summoned on row 2 as the first wave's
            // lead Fury comes near.
            Boot();
            int errors = ScriptErrors.Count;
            AllySpirit spirit = WSStatic.CreatePreGenSpirit(kind);
            spirit.Level_ = 20;
            Controller.Player.ActiveSpirits.AllySpiritList_[0] = spirit;
            StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
            BeginFirstWave();
            Controller.SpiritualEnergy = 10000;
            Play.Until(() => LiveEnemies().Any(e => e.transform.position.x < 1700f), 1200);
            Play.Key(Settings.SpiritSkillSlot1);
            Play.Click(Tile(2, 8));

            bool killed = Play.Until(() => Object.FindObjectsOfType(typeof(EnemySpirit)).Cast<EnemySpirit>().Any(e => e.IsDead), 2400);
            if (!killed || Manager.FieldGen.GetHealth() < 10 || ScriptErrors.Count > errors)
            {
                failed.Add(kind + (ScriptErrors.Count > errors ? ": " + ScriptErrors[errors] : ": no kill"));
            }
        }
        Assert.True(failed.Count == 0, string.Join("\n", failed));
    }
}
