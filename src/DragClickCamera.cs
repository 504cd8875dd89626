using UnityEngine;

/// <summary>
/// Sits on the main (tk2d) camera. Selected is set while the player holds a spirit card to place
/// on a tile, so other clicks on the field (selecting an ally) are ignored until it is placed or
/// cancelled.
/// </summary>
public class DragClickCamera : MonoBehaviour
{
    /// <summary>
    /// Set by PlayerSpiritController while a card is being placed.
    /// </summary>
    [HideInInspector]
    public bool Selected;
}
