/*
 * Pulses either a text mesh (Fade 0) or a sprite (Fade 1) between full opacity and FadeValue
 * without end. StartFade launches a 1.5-second tween on AlphaValue, and the two completion
 * callbacks chain tweens back and forth between FadeValue and 1. Update copies AlphaValue into the
 * target's color every frame. StopFade ends the loop, restores full alpha and deactivates the
 * object.
 */
using UnityEngine;
using Holoville.HOTween;

public class FadeTextInOut : MonoBehaviour
{
	private bool _beginFade;
	
	/// <summary>
	/// HOTween animates this field by name, so it must stay accessible as AlphaValue.
	/// </summary>
	public float AlphaValue;

	/// <summary>
	/// Selects the target: 0 uses the text mesh and 1 uses the sprite. Any other value leaves both
	/// unset, and nothing is recolored.
	/// </summary>
	public int Fade;

	public float FadeValue;

	private const float FADE_TIMER = 1.5f;

	private tk2dTextMesh _textMesh;

	private tk2dBaseSprite _sprite;
	
	private Tweener _tweener;

	private void Start()
	{
		if(Fade == 0)
		{
			if(_textMesh == null)
			{
				this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
			}
		}
		else if(Fade == 1)
		{
			if(_sprite == null)
			{
				this._sprite = (tk2dBaseSprite)gameObject.GetComponent(typeof(tk2dBaseSprite));
			}
		}
		StartFade();
	}

	private void Update()
	{
		if (_beginFade)
		{
			if(Fade == 0)
			{
				_textMesh.color = new Color(_textMesh.color.r,_textMesh.color.g,_textMesh.color.b, AlphaValue);
				_textMesh.Commit();
			}
			else if(Fade == 1)
			{
				_sprite.color = new Color(_sprite.color.r,_sprite.color.g,_sprite.color.b, AlphaValue);
			}
		}
	}
	
	public void StartFade()
	{
		// Killing the previous tween first keeps two chains from fighting over AlphaValue when
		// StartFade is called again.
		if(_tweener != null)
		{
			_tweener.Kill();
		}
		_beginFade = true;
		AlphaValue = 1f;
		_tweener = HOTween.To(this,1.5f,new TweenParms().Prop("AlphaValue",FadeValue).OnComplete(FadeInComplete));
	}
	
	public void StopFade()
	{
		_beginFade = false;
		AlphaValue = 1f;
		if(Fade == 0)
		{
			_textMesh.color = new Color(_textMesh.color.r,_textMesh.color.g,_textMesh.color.b,AlphaValue);
			_textMesh.Commit();
		}
		else if(Fade == 1)
		{
			_sprite.color = new Color(_sprite.color.r,_sprite.color.g,_sprite.color.b,AlphaValue);
		}
		if(_tweener != null)
		{
			_tweener.Kill();
		}
		// Deactivating the object stops Update. Unity does not run Start again on reactivation, so
		// StartFade must be called to resume the pulse.
		this.gameObject.SetActive(false);
	}
	
	public void ChangeText(string msg_)
	{
		if(_textMesh == null)
		{
			this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		}
		_textMesh.text = msg_;
		_textMesh.Commit();
	}

	private void FadeInComplete()
	{	
		_tweener = HOTween.To(this,1.5f,new TweenParms().Prop("AlphaValue",1f).OnComplete(FadeOutComplete));	
	}

	private void FadeOutComplete()
	{
		_tweener = HOTween.To(this,1.5f,new TweenParms().Prop("AlphaValue",FadeValue).OnComplete(FadeInComplete));

	}
}
