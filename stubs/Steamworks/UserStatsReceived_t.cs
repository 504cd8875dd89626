// Stand-in for Steamworks.NET's UserStatsReceived_t (the callback data when a user's stats arrive).
namespace Steamworks
{
    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }
}
