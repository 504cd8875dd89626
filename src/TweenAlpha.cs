using UnityEngine;

/// <summary>
/// Makes the tk2d sprites and text meshes on this object follow the AlphaValue of another Alpha,
/// usually a container's.
/// </summary>
public class TweenAlpha : MonoBehaviour
{
    public Alpha alpha;

    void LateUpdate()
    {
        if (alpha != null)
            Alpha.ApplyAlpha(gameObject, alpha.AlphaValue);
    }
}
