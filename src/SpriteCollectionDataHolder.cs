using UnityEngine;

/// <summary>
/// Carries a sprite collection on a resource prefab (CG and background data), so a handler can
/// load the prefab and set a sprite from that collection.
/// </summary>
public class SpriteCollectionDataHolder : MonoBehaviour
{
    public tk2dSpriteCollectionData spriteCollectionData;
}
