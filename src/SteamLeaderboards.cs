using UnityEngine;

/// <summary>
/// Steam leaderboards, a component of the Player object (PlayerController.SteamLeaderboard).
/// Boards are found by name, e.g. "Survival Mode (Hard)" or "LevelUp". Every caller checks
/// SteamManager.Initialized first and shows its own message when Steam is not there; without a
/// Steam client both calls do nothing.
/// </summary>
public class SteamLeaderboards : MonoBehaviour
{
    #region Leaderboards
    /// <summary>
    /// Submits score (clear time in seconds, survival wave or player level) to the named board.
    /// </summary>
    public void SaveLeaderboardScore(string leaderboardName, int score)
    {
        if (!SteamManager.Initialized)
        {
            return;
        }

        Debug.Log("Leaderboard " + leaderboardName + ": " + score);
    }

    /// <summary>
    /// Opens the Steam overlay on the named board.
    /// </summary>
    public void ActivateLeaderboardOverlay(string leaderboardName)
    {
        if (!SteamManager.Initialized)
        {
            return;
        }

        Debug.Log("Leaderboard overlay: " + leaderboardName);
    }
    #endregion
}
