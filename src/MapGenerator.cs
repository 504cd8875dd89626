using UnityEngine;

/// <summary>
/// Sits on the object tagged "Map" and builds the field's tiles under it in Start: five rows of
/// fifteen, each TILE_WIDTH by TILE_HEIGHT, row 1 at the top. Tiles keeps them by [row - 1,
/// column] and stays null until they exist.
/// </summary>
public class MapGenerator : MonoBehaviour
{
    #region Constants

    private const int NUMBER_OF_ROWS = 5;
    private const int NUMBER_OF_COLUMNS = 15;

    /// <summary>
    /// Tiles are numbered on a grid 19 wide whose playable part starts at grid row 3, column 3:
    /// row 1 holds Tile60 to Tile74, row 2 Tile79 to Tile93, and row 5 Tile136 to Tile150, the
    /// ranges PlayerSpiritController turns back into rows.
    /// </summary>
    private const int GRID_WIDTH = 19;
    private const int GRID_FIRST_ROW = 2;
    private const int GRID_FIRST_COLUMN = 3;

    #endregion

    /// <summary>
    /// The field tiles by [row - 1, column]; null until Start has built them.
    /// </summary>
    [HideInInspector]
    public TileGenerator[,] Tiles;

    #region MonoBehaviour callbacks

    void Start()
    {
        TileGenerator[,] tiles = new TileGenerator[NUMBER_OF_ROWS, NUMBER_OF_COLUMNS];
        Transform myTransform = transform;
        int tileLayer = LayerMask.NameToLayer("Tile");

        for (int row = 1; row <= NUMBER_OF_ROWS; row++)
        {
            for (int column = 0; column < NUMBER_OF_COLUMNS; column++)
            {
                int tileNumber = GRID_WIDTH * (row + GRID_FIRST_ROW) + GRID_FIRST_COLUMN + column;

                GameObject tileGO = new GameObject("Tile" + tileNumber);
                tileGO.layer = tileLayer;
                tileGO.transform.parent = myTransform;
                // The tile's position is its bottom-left corner: column 0 starts at x 0, and row r
                // rests on y 135 * (6 - r), the height at which enemies of that row spawn and at
                // which AreaColliderScript starts that row's band.
                tileGO.transform.position = new Vector3(WSStatic.TILE_WIDTH * column, WSStatic.TILE_HEIGHT * (6 - row), 0f);

                BoxCollider box = tileGO.AddComponent<BoxCollider>();
                box.size = new Vector3(WSStatic.TILE_WIDTH, WSStatic.TILE_HEIGHT, 1f);
                box.center = new Vector3(WSStatic.TILE_WIDTH / 2f, WSStatic.TILE_HEIGHT / 2f, 0f);

                TileGenerator tile = tileGO.AddComponent<TileGenerator>();
                tile.rowNumber = row;
                // Allies further right draw over those to their left on the same row.
                tile.sortingOrder = column;

                tiles[row - 1, column] = tile;
            }
        }

        Tiles = tiles;
    }

    #endregion
}
