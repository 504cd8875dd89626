/*
 * Wraps the object's text mesh, lazily finding it and then setting its text, color and local
 * position. Each change is committed so the mesh is rebuilt.
 */
using UnityEngine;

public class GeneralTextMesh : MonoBehaviour
{
	private tk2dTextMesh _textMesh;
	
	private void Start()
	{
		if (this._textMesh == null)
		{
			this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		}
	}

	public void SetText(string text)
	{
		if (this._textMesh == null)
		{
			this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		}
		this._textMesh.text = text;
		this._textMesh.Commit();
	}

	public void SetText(string text, Color color)
	{
		if (this._textMesh == null)
		{
			this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		}
		this._textMesh.text = text;
		this._textMesh.color = color;
		this._textMesh.Commit();
	}
	
	/// <summary>
	/// Unlike SetText, this method and the ones below use _textMesh without the lazy lookup, so
	/// Start or a SetText call must have run first.
	/// </summary>
	public void SetColor(Color color)
	{
		_textMesh.color = color;
		_textMesh.Commit();
	}
	
	public Vector2 GetTextSize()
	{
		// Measures the rendered width and height from the renderer's world-space bounds, so scale
		// and rotation affect the result.
		return new Vector2(_textMesh.renderer.bounds.max.x-_textMesh.renderer.bounds.min.x,_textMesh.renderer.bounds.max.y-_textMesh.renderer.bounds.min.y);
	}
	
	public void SetLocalPosition(Vector2 position)
	{
		_textMesh.transform.localPosition = new Vector3(position.x,position.y,_textMesh.transform.localPosition.z);
	}
}
