// Stand-in for Steamworks.NET's UserAchievementStored_t (the callback data when an achievement was stored).
namespace Steamworks
{
    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public uint m_nMaxProgress;
    }
}
