// Stand-in for Steamworks.NET's SteamUtils (Steam client utilities).
// Steam isn't running here: there is no application id, and the overlay position goes nowhere.
namespace Steamworks
{
    public static class SteamUtils
    {
        public static AppId_t GetAppID()
        {
            return new AppId_t(0);
        }

        public static void SetOverlayNotificationPosition(ENotificationPosition eNotificationPosition)
        {
        }
    }
}
