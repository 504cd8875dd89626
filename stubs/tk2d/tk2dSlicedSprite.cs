// Stand-in for 2D Toolkit's tk2dSlicedSprite (a nine-sliced sprite of given dimensions).
using UnityEngine;

public class tk2dSlicedSprite : tk2dBaseSprite
{
    private Vector2 _dimensions = new Vector2(50.0f, 50.0f);

    public Vector2 dimensions
    {
        get { return _dimensions; }
        set { _dimensions = value; }
    }
}
