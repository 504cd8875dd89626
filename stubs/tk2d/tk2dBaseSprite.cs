// Stand-in for 2D Toolkit's tk2dBaseSprite (the base of every tk2d sprite).
// Keeps what is set (sprite id or name, colour, scale, flip); the art is absent, so bounds are empty.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dBaseSprite : MonoBehaviour
{
    private Color _color = Color.white;
    private Vector3 _scale = Vector3.one;
    private int _spriteId;
    private string _spriteName;
    private tk2dSpriteCollectionData _collection;
    private bool _flipX;

    public Color color
    {
        get { return _color; }
        set { _color = value; }
    }

    public Vector3 scale
    {
        get { return _scale; }
        set { _scale = value; }
    }

    public int spriteId
    {
        get { return _spriteId; }
        set { _spriteId = value; _spriteName = null; }
    }

    public bool FlipX
    {
        get { return _flipX; }
        set { _flipX = value; }
    }

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }

    public void SetSprite(string spriteName)
    {
        _spriteName = spriteName;
    }

    public void SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
    {
        _collection = newCollection;
        _spriteName = spriteName;
    }

    /// <summary>
    /// Local bounds of the sprite's mesh. The placeholder art has no size.
    /// </summary>
    public Bounds GetBounds()
    {
        return new Bounds(Vector3.zero, Vector3.zero);
    }
}
