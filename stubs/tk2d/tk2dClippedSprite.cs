// Stand-in for 2D Toolkit's tk2dClippedSprite (a sprite showing only a rectangle of itself, in 0..1 units).
using UnityEngine;

public class tk2dClippedSprite : tk2dBaseSprite
{
    public Vector2 clipBottomLeft = new Vector2(0.0f, 0.0f);
    private Vector2 _clipTopRight = new Vector2(1.0f, 1.0f);

    public Rect ClipRect
    {
        get { return new Rect(clipBottomLeft.x, clipBottomLeft.y, _clipTopRight.x - clipBottomLeft.x, _clipTopRight.y - clipBottomLeft.y); }
        set
        {
            clipBottomLeft = new Vector2(value.x, value.y);
            _clipTopRight = new Vector2(value.x + value.width, value.y + value.height);
        }
    }
}
