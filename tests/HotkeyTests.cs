using UnityEngine;
using Xunit;

/// <summary>
/// J5: rebinding a hotkey in the options menu's hotkey tab.
/// </summary>
public class HotkeyTests : EngineTest
{
    /// <summary>
    /// Returns the first text mesh under the named row, which shows that row's bound key.
    /// </summary>
    private tk2dTextMesh Label(string row)
    {
        return Play.Find(row).GetComponentInChildren<tk2dTextMesh>();
    }

    private void OpenHotkeys()
    {
        PassLogo();
        Play.Click("Options");
        Play.Click("HotkeyTab");
        EngineHost.Step(15);
    }

    private void Type(string text)
    {
        Input.TypeString(text);
        EngineHost.Step();
    }

    [Fact]
    public void ANewKeyIsTakenAndConfirmKeepsIt()
    {
        OpenHotkeys();
        Assert.Equal("1", Label("PlayerSkill1").text);

        Play.Click("PlayerSkill1");
        Type("z");

        Assert.Equal("Z", Label("PlayerSkill1").text);
        Play.Click("Confirm");
        Assert.Equal(KeyCode.Z, Settings.PlayerSkillSlot1);
    }

    [Fact]
    public void ShiftAndAltAreRefused()
    {
        OpenHotkeys();
        Play.Click("PlayerSkill1");

        Input.PressKey(KeyCode.LeftShift);
        Type("Z");
        Input.ReleaseKey(KeyCode.LeftShift);
        Input.PressKey(KeyCode.LeftAlt);
        Type("z");
        Input.ReleaseKey(KeyCode.LeftAlt);
        EngineHost.Step();

        Assert.Equal("1", Label("PlayerSkill1").text);
    }

    [Fact]
    public void AKeyAlreadyBoundIsRefused()
    {
        OpenHotkeys();
        Play.Click("PlayerSkill1");

        // The test expects q to be bound already to another action, so the row keeps its label of
        // 1.
        Type("q");

        Assert.Equal("1", Label("PlayerSkill1").text);
    }

    [Fact]
    public void EscapeCancelsTheCaptureButKeepsTheMenuOpen()
    {
        OpenHotkeys();
        Play.Click("PlayerSkill1");

        Play.Key(KeyCode.Escape);
        Type("z");

        Assert.Equal("1", Label("PlayerSkill1").text);
        // Escape must end only the capture, so the options menu object stays active.
        Assert.True(WingedSakuraDefence.Instance.optionsMenu.activeSelf);
    }
}
