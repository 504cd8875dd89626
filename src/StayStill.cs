using UnityEngine;

/// <summary>
/// Keeps a shadow on the ground: it follows its parent along x but holds its own y while the
/// parent flies or arcs.
/// </summary>
public class StayStill : MonoBehaviour
{
    #region Fields
    /// <summary>
    /// Added to the followed x and the held y.
    /// </summary>
    public Vector2 offSet;

    private Transform _myTransform;
    private Vector3 _startLocalPosition;
    private float _groundY;
    #endregion

    void Awake()
    {
        _myTransform = transform;
        _startLocalPosition = _myTransform.localPosition;
        _groundY = _myTransform.position.y;
    }

    void LateUpdate()
    {
        Transform parent = _myTransform.parent;
        float x = parent != null ? parent.position.x + _startLocalPosition.x : _myTransform.position.x;
        _myTransform.position = new Vector3(x + offSet.x, _groundY + offSet.y, _myTransform.position.z);
    }

    #region Methods
    /// <summary>
    /// Puts the shadow back where it sat under its parent at the start.
    /// </summary>
    public void ResetLocalPos()
    {
        _myTransform.localPosition = _startLocalPosition;
    }

    /// <summary>
    /// Holds the current height from now on.
    /// </summary>
    public void RenewPosition()
    {
        _groundY = _myTransform.position.y - offSet.y;
    }

    /// <summary>
    /// Holds the given height from now on (the ground line of a row).
    /// </summary>
    public void Moved(int y)
    {
        _groundY = y;
    }
    #endregion
}
