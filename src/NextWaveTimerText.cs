/*
 * Shows the wave countdown as a two-digit text mesh and checks each frame whether the displayed
 * text differs from the timer's whole seconds. On each change it turns the text red at 5 seconds
 * or less and restores the original color above that. At 10 seconds or less it also pulses the
 * scale to 2 and back to 1 with two 0.25-second tweens.
 */
using UnityEngine;
using Holoville.HOTween;

public class NextWaveTimerText : MonoBehaviour
{
	private bool _isColorChanged;

	private LevelManager _levelManager;

	private Color _originalColor;

	private tk2dTextMesh _textMesh;
	private Tweener _tweener;

	private void Start()
	{
		this._textMesh = base.GetComponent<tk2dTextMesh>();
		// Captured once so the color can be restored after the red warning.
		this._originalColor = this._textMesh.color;
		this._levelManager = (LevelManager)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
	}
	private void Update()
	{
		// Because this compares against the formatted text, the body runs only when the displayed
		// second changes. For example, it runs once as the cooldown falls from 6.x to 5.x and "06"
		// becomes "05".
		if (!string.Equals(this._textMesh.text, ((int)this._levelManager.WaveTimer.Cooldown).ToString("00")))
		{
			if (this._levelManager.WaveTimer.Cooldown <= 5f)
			{
				if (!this._isColorChanged)
				{
					this._textMesh.color = Color.red;
					this._textMesh.Commit();
					this._isColorChanged = true;
				}
			}
			else if (this._isColorChanged)
			{
				this._textMesh.color = this._originalColor;
				this._textMesh.Commit();
				this._isColorChanged = false;
			}
			
			if(_levelManager.WaveTimer.Cooldown <= 10f)
			{
				if(_tweener != null)
				{
					// Killing any running pulse first keeps a new one from overlapping the
					// shrink-back tween.
					_tweener.Kill();
				}
				_tweener = HOTween.To(transform,0.25f,new TweenParms().Prop("localScale",new Vector3(2f,2f,1f)).OnComplete(ScaleComplete));
			}
			this._textMesh.text = ((int)this._levelManager.WaveTimer.Cooldown).ToString("00");
			this._textMesh.Commit();
		}
	}
	
	private void ScaleComplete()
	{
		if(_tweener != null)
		{
			_tweener.Kill();
		}
		_tweener = HOTween.To(transform,0.25f,new TweenParms().Prop("localScale",new Vector3(1f,1f,1f)));
	}
}
