/*
 * Types a message out character by character using a HOTween string tween on tweenMessage, and
 * copies the partial string into the text mesh each frame while StartTween is set. SetMessage
 * takes the speed from the game options or from an argument, and the duration is the message
 * length times a per-character delay. When the tween completes or StartTween is cleared, the full
 * Message is shown and the tween is killed.
 */
using UnityEngine;
using Holoville.HOTween;

public class TextTween : MonoBehaviour
{
	public enum TweenSpeed
	{
		Instant,
		Slowest,
		Slow,
		Normal,
		Fast,
		Fastest
	}

	/// <summary>
	/// HOTween animates this field by name, so it must stay public; it holds the partial text while
	/// typing is under way.
	/// </summary>
	public string tweenMessage;

	private tk2dTextMesh _textMesh;
	
	[HideInInspector]
	public string Message;
	
	private bool _startTween;
	
	private Tweener _tweener;

	public bool StartTween
	{
		get
		{
			return this._startTween;
		}
		set
		{
			this._startTween = value;
			// Acts only when a tween exists. It forces the full Message onto the mesh, so stopping
			// early still shows the whole text.
			if (!this._startTween && this._tweener != null)
			{
				if (_textMesh == null)
				{
					this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
				}
				this._textMesh.text = this.Message;
				this._textMesh.Commit();
				_tweener.Kill();
			}
		}
	}

	private void Start()
	{
		if (this._textMesh == null)
		{
			this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		}
	}

	private void Update()
	{
		if(StartTween)
		{
			if(_textMesh.text != tweenMessage)
			{
				_textMesh.text = tweenMessage;
				_textMesh.Commit();
			}
		}
	}
	
	public void SetMessage(string msg_)
	{
		// Customizable Text Speeds
		if(WingedSakuraDefence.Instance.GameOptionsAndSettings.TextSpeed == TweenSpeed.Instant)
		{
			// Message is set before StartTween is cleared, so if a tween exists the setter writes
			// the new text rather than the old one.
			Message = msg_;
			StartTween = false;
			// _textMesh is used here without a lookup, so Start must already have found the mesh.
			_textMesh.text = msg_;
			_textMesh.Commit();
		}
		else
		{
			StartTween = true;
			
			if(_tweener != null)
			{
				_tweener.Kill();
			}
			
			// Clearing tweenMessage makes the string tween start from empty.
			tweenMessage = "";
			Message = msg_;
			
			// The duration scales with length: a 40-character message at Normal speed takes 40 ×
			// 0.05 = 2 seconds.
			_tweener = HOTween.To(this,Message.Length*GetSpeed(WingedSakuraDefence.Instance.GameOptionsAndSettings.TextSpeed),new TweenParms().Prop("tweenMessage",new PlugString(Message,EaseType.Linear)).OnComplete(EndTween));

		}
	}
	
	/// <summary>
	/// Same as the other overload, but takes the speed from the argument instead of the game
	/// options.
	/// </summary>
	public void SetMessage(string msg_, TweenSpeed speed_)
	{
		if (speed_ == TweenSpeed.Instant)
		{
			Message = msg_;
			StartTween = false;
			_textMesh.text = msg_;
			_textMesh.Commit();
		}
		else
		{
			StartTween = true;
			if(_tweener != null)
			{
				_tweener.Kill();
			}
			tweenMessage = "";
			Message = msg_;
			_tweener = HOTween.To(this,Message.Length*GetSpeed(speed_),new TweenParms().Prop("tweenMessage",new PlugString(Message,EaseType.Linear)).OnComplete(EndTween));
		}
	}
	
	private void EndTween()
	{
		StartTween = false;
	}
	
	/// <summary>
	/// Returns the per-character delay in seconds; Instant and any unlisted value give 0.
	/// </summary>
	private float GetSpeed(TweenSpeed speed_)
	{
		switch(speed_)
		{
		case TweenSpeed.Normal:
			{
				return 0.05f;
			}
		case TweenSpeed.Fast:
			{
				return 0.03f;
			}
		case TweenSpeed.Fastest:
			{
				return 0.01f;
			}
		case TweenSpeed.Instant:
			{
				return 0.00f;
			}
		case TweenSpeed.Slow:
			{
				return 0.065f;
			}
		case TweenSpeed.Slowest:
			{
				return 0.08f;
			}
		default:
			{
				return 0.00f;
			}
		}
	}
}
