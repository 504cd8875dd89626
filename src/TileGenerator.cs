using UnityEngine;

/// <summary>
/// One field tile, made by MapGenerator. Its object is named "Tile" plus its number and sits on
/// the "Tile" layer, so spirit placement and the Mine skill can raycast it. An ally or a mine
/// standing on it marks it occupied.
/// </summary>
public class TileGenerator : MonoBehaviour
{
    #region Public Variables

    /// <summary>
    /// Set while an ally or a mine stands here; a new card or mine is refused.
    /// </summary>
    [HideInInspector]
    public bool occupied;

    /// <summary>
    /// The ally standing here, or null (mines occupy a tile without a spirit).
    /// </summary>
    [HideInInspector]
    public Spirit occupiedBy;

    /// <summary>
    /// Field row, 1 (top) to 5 (bottom).
    /// </summary>
    public int rowNumber;

    /// <summary>
    /// Sorting order given to an ally placed here.
    /// </summary>
    public int sortingOrder;

    #endregion

    private Transform _myTransform;

    /// <summary>
    /// The bottom-left corner of the tile; the tile spans one TILE_WIDTH right and one TILE_HEIGHT
    /// up from it.
    /// </summary>
    public Transform MyTransform
    {
        get
        {
            if (_myTransform == null)
            {
                _myTransform = transform;
            }

            return _myTransform;
        }
    }
}
