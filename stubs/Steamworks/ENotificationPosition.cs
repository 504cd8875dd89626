// Stand-in for Steamworks.NET's ENotificationPosition (the screen corner of Steam's overlay pop-ups).
namespace Steamworks
{
    public enum ENotificationPosition
    {
        k_EPositionTopLeft = 0,
        k_EPositionTopRight = 1,
        k_EPositionBottomLeft = 2,
        k_EPositionBottomRight = 3
    }
}
