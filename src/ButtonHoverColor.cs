/*
 * Highlights a button while the mouse is over it. Each frame Update casts a ray from the mouse
 * through the main camera against the Button layer. Hitting this object swaps the sprite to the
 * hover image or applies the hover color. Hitting another button, or nothing, restores the default
 * image or color.
 */
using UnityEngine;

public class ButtonHoverColor : MonoBehaviour 
{
	private LayerMask _currentLayerToHit;
	
	public tk2dBaseSprite _sprite;
	
	private bool _diffColor;
	
	public string hoverString;
	private Color _hoverColor;
	private Color _defaultColor;
	
	public tk2dTextMesh _textButton;
	
	private Transform _myTransform;
	
	private bool _isImg;
	private bool _imgHovered;
	private int _imgId;
	
	void Start () 
	{
		//Layer of the buttons in the unity layers list
		_currentLayerToHit = (1<<LayerMask.NameToLayer("Button"));
		
		if(_sprite != null)
		{
			if(!string.IsNullOrEmpty(hoverString))
			{
				_isImg = true;
				// Kept so ChangeImage can switch back to the sprite shown at start.
				_imgId = _sprite.spriteId;
			}
			else
			{
				_hoverColor = new Color(0.4627451f, 0f, 0f, 1);
				_defaultColor = new Color(0f, 0f, 0f, 0.88235295f);
			}
		}
		
		if(_textButton != null)
		{
			// Runs after the sprite branch, so when a text mesh is present these colors replace
			// the sprite ones.
			_hoverColor = new Color(1, 0.23529412f, 0.23529412f, 1);
			_defaultColor = new Color(1, 1, 1, 1);
		}
		_myTransform = transform;
	}
	
	void Update () 
	{
		Ray ray  = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, _currentLayerToHit))
		{
			if(hit.transform == _myTransform)
			{
				if(_isImg)
				{
					ChangeImage(true);
				}
				else
				{
					ChangeColor(_hoverColor, true);
				}
			}
			else
			{
				if(_isImg)
				{
					ChangeImage(false);
				}
				else
				{
					ChangeColor(_defaultColor, true);
				}
			}
		}
		else
		{
			// When the ray hits nothing, image or color is restored only if a flag shows it was
			// changed, so it is not rewritten every frame.
			if(_imgHovered)
			{
				ChangeImage(false);
			}
		
			if(_diffColor)
			{
				ChangeColor(_defaultColor, false);
			}
		}
	}
	
	private void ChangeImage(bool hovered)
	{
		if(_sprite != null)
		{
			if(hovered)
			{
				_sprite.SetSprite(hoverString);
				_imgHovered = true;
			}
			else
			{
				_sprite.SetSprite(_imgId);
				_imgHovered = false;
			}
		}
	}
	
	private void ChangeColor(Color newColor, bool isColorDifferent)
	{
		if(_sprite != null)
		{
			_sprite.color = newColor;
		}
		if(_textButton != null)
		{
			_textButton.color = newColor;
		}
		
		_diffColor = isColorDifferent;
	}
}
