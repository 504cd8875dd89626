// Stand-in for 2D Toolkit's tk2dSpriteCollectionData (a sprite collection asset).
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
