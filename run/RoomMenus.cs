using UnityEngine;

/// <summary>
/// The Room scene's menus: the profile menu (profile mode) and the store menu, laid out under
/// the Room and assigned to the RoomHandler's fields. Both start closed.
/// </summary>
public static class RoomMenus
{
    /// <summary>
    /// Lays out the Room's profile and store menus and wires them to the handler.
    /// </summary>
    public static void LayOut(RoomHandler handler)
    {
    }
}
