// Stand-in for Steamworks.NET's CGameID (a Steam game id, made from an application id).
namespace Steamworks
{
    public struct CGameID
    {
        public ulong m_GameID;

        public CGameID(AppId_t nAppID)
        {
            m_GameID = nAppID.m_AppId;
        }

        public static explicit operator ulong(CGameID that)
        {
            return that.m_GameID;
        }
    }
}
