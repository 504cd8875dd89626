/*
 * Checks that the level HUD's counters spell out the current spiritual energy and energy as digit
 * sprites, and that the icons' hotkey letters follow the key bindings, including a rebind made in
 * the options menu during a level. Shown and Digits build the two strings that each counter check
 * compares.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The level HUD: the spiritual energy and energy counters, and the hotkey letters on the icons.
/// </summary>
public class LevelHudTests : LevelTest
{
    /// <summary>
    /// The sprite names a counter's digits show, joined.
    /// </summary>
    private static string Shown(string counter)
    {
        // The sprite name is read from the private _spriteName field by reflection, once, and
        // reused for every digit sprite.
        FieldInfo name = typeof(tk2dBaseSprite).GetField("_spriteName", BindingFlags.NonPublic | BindingFlags.Instance);
        string shown = "";
        foreach (tk2dSprite digit in Play.Find(counter).GetComponentsInChildren<tk2dSprite>())
        {
            shown += name.GetValue(digit);
        }
        return shown;
    }

    private static string Digits(string prefix, int value)
    {
        // Pads to three places, so 42 with prefix SE_ gives SE_0SE_4SE_2, one prefixed digit for
        // each counter sprite.
        string digits = value.ToString("000");
        return prefix + digits[0] + prefix + digits[1] + prefix + digits[2];
    }

    [Fact]
    public void TheCountersFollowTheEnergiesAndARebindShowsOnTheIcon()
    {
        StartLevel(LevelSelectMenu.Entrance.FirstEntrance, 1, Modes.LevelModes.Easy);
        BeginFirstWave();
        EngineHost.Step();
        LevelUIListener hud = Play.Find("LevelUI").GetComponent<LevelUIListener>();
        Assert.Equal("Q", hud.spiritIcons[0].hotkeyTextMesh.text);
        Assert.Equal("1", hud.skillIcons[0].hotkeyTextMesh.text);

        int energy = Controller.SpiritualEnergy;
        Assert.Equal(Digits("SE_", energy), Shown("SECounter"));
        Play.Key(Settings.SpiritSkillSlot1);
        Play.Click(Tile(3, 4));
        Assert.True(Controller.SpiritualEnergy < energy, "the summon cost no energy");
        Assert.Equal(Digits("SE_", Controller.SpiritualEnergy), Shown("SECounter"));
        // Energy is a double, so the cast truncates it before the comparison.
        Assert.Equal(Digits("E_", (int)Controller.Energy), Shown("EnergyCounter"));

        Play.Key(KeyCode.Escape);
        Play.Click("OptionButton");
        Play.Click("HotkeyTab");
        EngineHost.Step(15);
        Play.Click("SpiritSkill1");
        Input.TypeString("z");
        EngineHost.Step();
        Play.Click("Confirm");
        Assert.Equal("Z", hud.spiritIcons[0].hotkeyTextMesh.text);
    }
}
