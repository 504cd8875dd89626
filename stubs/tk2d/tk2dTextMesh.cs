// Stand-in for 2D Toolkit's tk2dTextMesh (a text label; Commit() applies pending changes to the mesh).
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dTextMesh : MonoBehaviour
{
    private string _text = "";
    private Color _color = Color.white;

    public string text
    {
        get { return _text; }
        set { _text = value; }
    }

    public Color color
    {
        get { return _color; }
        set { _color = value; }
    }

    /// <summary>
    /// Rebuilds the mesh from the current settings. Nothing is drawn here.
    /// </summary>
    public void Commit()
    {
    }
}
