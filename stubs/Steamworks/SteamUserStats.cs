// Stand-in for Steamworks.NET's SteamUserStats (a user's stats and achievements on Steam).
// Steam isn't running here, so every call fails as it does then: false, or an empty string.
namespace Steamworks
{
    public static class SteamUserStats
    {
        public static bool RequestCurrentStats()
        {
            return false;
        }

        public static bool StoreStats()
        {
            return false;
        }

        public static bool SetAchievement(string pchName)
        {
            return false;
        }

        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = false;
            return false;
        }

        public static string GetAchievementDisplayAttribute(string pchName, string pchKey)
        {
            return "";
        }

        public static bool ResetAllStats(bool bAchievementsToo)
        {
            return false;
        }
    }
}
