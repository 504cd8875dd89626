using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// J18 from the Room: without Steam, the level-up score submit (auto-submit on) and the profile
/// menu's leaderboard button do nothing, and nothing fails.
/// </summary>
public class RoomLeaderboardTests : RoomTest
{
    [Fact]
    public void WithoutSteamLevelUpsSubmitNothingAndTheProfileKeepsItsLeaderboardButtonHidden()
    {
        EnterRoom();
        Assert.False(SteamManager.Initialized);
        Assert.True(Settings.AutoSteamLeaderboardSubmit);
        List<string> lines = new List<string>();
        EngineHost.Logged += lines.Add;
        try
        {
            Player.CalculateExp(109);
            Assert.Equal(4, Player.Level_);

            OpenMenu("Profile");
            // The button only rises into view (200 up, onto the screen) while Steam runs.
            Assert.True(Room.profileMenu.leaderboardButton.position.y < 0);
        }
        finally
        {
            EngineHost.Logged -= lines.Add;
        }
        Assert.DoesNotContain(lines, line => line.StartsWith("Leaderboard"));
    }
}
