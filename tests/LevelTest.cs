using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the level tests: starts an entrance scene after the boot objects, with the choices the
/// level select menu and a played story leave on the game singleton and the player.
/// </summary>
public abstract class LevelTest : EngineTest
{
    protected static WingedSakuraDefence Game
    {
        get { return WingedSakuraDefence.Instance; }
    }

    protected static PlayerController Controller
    {
        get { return PlayerController.Instance; }
    }

    protected static LevelManager Manager
    {
        get { return (LevelManager)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager)); }
    }

    /// <summary>
    /// Loads the entrance as the confirmation page's Begin does, for a player past the prologue.
    /// </summary>
    protected void StartLevel(LevelSelectMenu.Entrance entrance, int level, Modes.LevelModes mode,
                              PlayerCharacter.StoryEvents storyEvent = PlayerCharacter.StoryEvents.After_The_Beginning)
    {
        Game.ContentBeingPlayed = LevelSelectMenu.Content.Story;
        Game.ChosenEntrance = entrance;
        Game.ChosenLevel = level;
        Game.LevelMode = mode;
        Controller.Player.StoryEvent = storyEvent;
        Application.LoadLevel(entrance.ToString());
        EngineHost.Step(2);
    }

    /// <summary>
    /// Presses the next-wave key and waits until the first wave has begun the level.
    /// </summary>
    protected void BeginFirstWave()
    {
        Play.Key(Settings.StartNextWave);
        Assert.True(Play.Until(() => Controller.BeginLevel, 30), "the first wave never began");
    }

    protected static List<EnemySpirit> LiveEnemies()
    {
        return Object.FindObjectsOfType(typeof(EnemySpirit)).Cast<EnemySpirit>().Where(e => !e.IsDead).ToList();
    }

    protected static List<Spirit> Allies()
    {
        return Object.FindObjectsOfType(typeof(Spirit)).Cast<Spirit>().ToList();
    }

    /// <summary>
    /// The field tile of a row (1 top to 5 bottom) and column (0 to 14), named as MapGenerator
    /// names it.
    /// </summary>
    protected static string Tile(int row, int column)
    {
        return "Tile" + (19 * (row + 2) + 3 + column);
    }
}
