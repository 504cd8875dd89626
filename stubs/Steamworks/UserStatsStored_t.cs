// Stand-in for Steamworks.NET's UserStatsStored_t (the callback data when a user's stats were stored).
namespace Steamworks
{
    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }
}
