/*
 * Shows a spiritual energy and energy reward line that fades from opaque to transparent over 2
 * seconds whenever the object is active, then hides itself. The fade follows the game's pause
 * flag. Complete resets the alpha and the start flag so the next activation fades again.
 */
using UnityEngine;
using Holoville.HOTween;

public class SENextLevelText : MonoBehaviour
{
	private tk2dTextMesh _textMesh;
	
	[HideInInspector]
	public float AlphaValue;
	
	private bool _startTween;

	private Tweener _tweener;

	private void Awake()
	{
		this._textMesh = base.GetComponent<tk2dTextMesh>();
	}

	private void Start()
	{
		this._startTween = true;
		this.AlphaValue = 1;
	}
	
	private void Update()
	{
		if (!WingedSakuraDefence.Instance.IsPaused)
		{
			if(_tweener != null && _tweener.isPaused)
			{
				_tweener.Play();
			}
			if(_textMesh.color.a != AlphaValue)
			{
				_textMesh.color = new Color(_textMesh.color.r,_textMesh.color.g,_textMesh.color.b,AlphaValue);
				_textMesh.Commit();
			}
			if (_startTween)
			{
				if(_tweener != null)
				{
					_tweener.Kill();
				}
				_tweener = HOTween.To(this,2f,new TweenParms().Prop("AlphaValue",0).OnComplete(Complete));
				// Cleared so the fade starts only once per activation; Complete sets it back.
				this._startTween = false;
			}
		}
		else if(_tweener != null && !_tweener.isPaused)
		{
			_tweener.Pause();
		}
	}
	
	private void Complete()
	{
		base.gameObject.SetActive(false);
		// Alpha is reset after deactivation so the text is opaque on the next activation, when
		// Update copies it back into the mesh color.
		AlphaValue = 1;
		_startTween = true;
	}

	public void ChangeValues(int spiritualEnergy_,int energy_)
	{
		_textMesh.text = "^CECFF76FF+"+spiritualEnergy_+", ^C76EEFFFF+"+ energy_ + "";
		_textMesh.Commit();
	}
}
