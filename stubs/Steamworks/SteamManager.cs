// Stand-in for Steamworks.NET's SteamManager script (starts the Steam API and says whether it runs).
// No Steam client runs here, so Initialized is false, as it is wherever Steam isn't running.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    public static bool Initialized
    {
        get { return false; }
    }
}
