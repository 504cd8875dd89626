using UnityEngine;
using Xunit;

/// <summary>
/// J17: an achievement unlocked in play is kept in the profile, saved through the Room's Save menu
/// and counted on the profile menu's achievements tab.
/// </summary>
public class RoomAchievementTests : RoomTest
{
    [Fact]
    public void AnUnlockIsSavedWithTheProfileAndShownOnTheAchievementsTab()
    {
        EnterRoom();
        int id = (int)Achievement.AchievementName.ACH_NOT_ENOUGH_ROOM + 1;
        Assert.Equal(0, Player.Achievements.NumberOfAchUnlocked());

        // Buying a bag in the store unlocks it.
        Player.SetSakuraCoin(1000);
        OpenMenu("Store");
        ClickAndWait("Unlockables");
        ClickAndWait("0Bag");
        ClickAndWait("Confirm");
        ClickAndWait("Back");
        Assert.True(Player.Achievements.IsAchievementUnlocked(id));

        // Save menu, profile 1, Save, Confirm; then OK.
        OpenMenu("Save");
        // The empty slot's preview load fails and the game logs the reader's exception (its own
        // answer: a fresh profile is shown); nothing threw.
        Assert.All(ScriptErrors, line => Assert.StartsWith("System.InvalidOperationException: There is an error in XML document (0, 0)", line));
        ScriptErrors.Clear();
        ClickAndWait("SaveButton");
        ClickAndWait("Confirm");
        EngineHost.Step(60);
        Assert.True(Room.profileMenu.saveLoadConfirmation.SaveCompleted);
        ClickAndWait("Confirm");
        PlayerCharacter saved = PlayerCharacter.LoadPlayerSaveFile("WSMA_Profile1.wsdat");
        Assert.True(saved.HasSaved_);
        Assert.True(saved.Achievements.IsAchievementUnlocked(id));
        Play.Key(KeyCode.Escape);
        EngineHost.Step(30);
        Assert.False(Room.profileMenu.gameObject.activeSelf);

        OpenMenu("Profile");
        ClickAndWait("AchievementsText");
        Assert.Equal(ProfileMenu.Page.Achievements, Room.profileMenu.CurrentPage);
        Assert.Equal("1/" + Player.Achievements.achievements.Count + " Unlocked", Room.profileMenu.directoryTextMesh.text);
        Assert.Equal(Player.Achievements.achievements.Count, Room.profileMenu.achievementContainerTransform.childCount);
    }
}
