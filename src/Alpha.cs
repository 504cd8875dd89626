using UnityEngine;

/// <summary>
/// Holds one alpha value for the tk2d sprites and text meshes on this object, so HOTween can fade
/// it through "AlphaValue" and move it through "position". Children follow it through TweenAlpha.
/// </summary>
public class Alpha : MonoBehaviour
{
    #region Fields
    private Transform _myTransform;
    private float _alphaValue = 1f;
    private bool _hasValue;
    #endregion

    #region Properties
    public Transform MyTransform
    {
        get
        {
            if (_myTransform == null)
                _myTransform = transform;
            return _myTransform;
        }
    }

    public Vector3 position
    {
        get { return MyTransform.position; }
        set { MyTransform.position = value; }
    }

    /// <summary>
    /// Until first set, this reads the alpha the object's sprite or text mesh already has.
    /// </summary>
    public float AlphaValue
    {
        get
        {
            if (!_hasValue)
                _alphaValue = ReadAlpha(gameObject);
            return _alphaValue;
        }
        set
        {
            _alphaValue = value;
            _hasValue = true;
            ApplyAlpha(gameObject, value);
        }
    }
    #endregion

    #region Helpers
    /// <summary>
    /// Sets the colour alpha of every tk2d sprite and text mesh on the given object.
    /// </summary>
    public static void ApplyAlpha(GameObject target, float alpha)
    {
        foreach (tk2dBaseSprite sprite in target.GetComponents<tk2dBaseSprite>())
        {
            Color c = sprite.color;
            if (c.a != alpha)
                sprite.color = new Color(c.r, c.g, c.b, alpha);
        }

        foreach (tk2dTextMesh textMesh in target.GetComponents<tk2dTextMesh>())
        {
            Color c = textMesh.color;
            if (c.a != alpha)
            {
                textMesh.color = new Color(c.r, c.g, c.b, alpha);
                textMesh.Commit();
            }
        }
    }

    private static float ReadAlpha(GameObject target)
    {
        tk2dBaseSprite sprite = target.GetComponent<tk2dBaseSprite>();
        if (sprite != null)
            return sprite.color.a;

        tk2dTextMesh textMesh = target.GetComponent<tk2dTextMesh>();
        if (textMesh != null)
            return textMesh.color.a;

        return 1f;
    }
    #endregion
}
