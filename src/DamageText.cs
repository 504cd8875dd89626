/*
 * Pooled floating damage label. Init places it, then a two-second HOTween moves it up 150 units
 * along a three-point path and back down while shrinking its scale to a quarter. Update pauses and
 * resumes the tweens with the game's pause flag, starts a 0.25-second alpha fade once 1.75 seconds
 * have elapsed, and copies Alpha into the text mesh color. When the path tween completes,
 * PathCycleComplete rewinds the fade, kills the movement tween and returns this instance to
 * ReusableObjects.
 */
using UnityEngine;
using Holoville.HOTween;

public class DamageText : MonoBehaviour 
{
	private tk2dTextMesh textMesh;
	
	private Color textMeshColor;
	
	[HideInInspector]
	public float Alpha;
	
	private Tweener _tweener;
	
	private Tweener _fadeTweener;

	private Transform _myTransform;
	
	/// <summary>
	/// Guards Start so that a second call, made from Init, does not record a scale that the tween
	/// has already shrunk, and does not rebuild the path array.
	/// </summary>
	private bool _hasStarted;
	
	private bool _isActive;
	private Vector3 _startingScale;
	
	private Vector3[] _tweenPath;
	
	public Transform MyTransform
	{
		get
		{
			if(_myTransform == null)
			{
				_myTransform = transform;
			}
			return _myTransform;
		}
	}
	
	void Start()
	{
		if(!_hasStarted)
		{
			_myTransform = transform;
			if(textMesh == null)
			{
				textMesh = GetComponent<tk2dTextMesh>();
			}
			
			_startingScale = _myTransform.localScale;
			
			_tweenPath = new Vector3[3];
			
			_hasStarted = true;
		}
	}
	
	public void Init(Vector3 pos)
	{
		// Start is called here because Init may run before Unity's own Start on a new object; the
		// guard turns the later automatic call into a no-op.
		Start();
		Alpha = 1;
		_myTransform.position = pos;
		_myTransform.localScale = _startingScale;
		// The path starts at pos, rises 150 units, and returns to the same x and y, but its last
		// two points force z to 0.
		_tweenPath[0] = _myTransform.position;
		_tweenPath[1] = new Vector3(_myTransform.position.x,_myTransform.position.y+150,0);
		_tweenPath[2] = new Vector3(_myTransform.position.x,_myTransform.position.y,0);
		_tweener = HOTween.To(_myTransform,2f,new TweenParms().Prop("position",new PlugVector3Path(_tweenPath,PathType.Linear)).Prop("localScale",new Vector3(0.25f,0.25f,1)).OnComplete(PathCycleComplete));
		_isActive = true;
	}
	
	void Update()
	{
		if(_isActive && _tweener != null)
		{
			if(!WingedSakuraDefence.Instance.IsPaused)
			{
				if(_tweener.isPaused)
				{
					_tweener.Play();
				}
				if(_fadeTweener != null && _fadeTweener.isPaused && _tweener.elapsed >= 1.75f)
				{
					_fadeTweener.Play();
				}
				// The fade tweener is created only once, with AutoKill off, so it survives
				// completion. PathCycleComplete can then rewind it, and the check above plays it
				// again on the next use.
				if(_tweener.elapsed >= 1.75f && _fadeTweener == null)
				{
					_fadeTweener = HOTween.To(this,0.25f,new TweenParms().Prop("Alpha",0).AutoKill(false));
				}
				if(Alpha != textMesh.color.a)
				{
					textMesh.color = new Color(textMesh.color.r,textMesh.color.g,textMesh.color.b,Alpha);
					textMesh.Commit();
				}
			}
			else
			{
				if(_tweener != null && !_tweener.isPaused)
				{
					_tweener.Pause();
				}
				if(_fadeTweener != null && !_fadeTweener.isPaused)
				{
					_fadeTweener.Pause();
				}
			}
			
			// This is to complete tween if quit out of game level
			if(WingedSakuraDefence.Instance.TransitioningScreen || !PlayerController.Instance.BeginLevel)
			{
				_tweener.Complete();
			}
		}
	}
	
	public void CommitString(string msg)
	{
		if(textMesh == null)
		{
			textMesh = GetComponent<tk2dTextMesh>();
		}
		textMesh.text = msg;
		textMesh.Commit();
	}
	
	public Color TextMeshColor
	{
		get
		{
			return textMesh.color;
		}
		set
		{
			if(textMesh == null)
			{
				textMesh = GetComponent<tk2dTextMesh>();
			}
			textMesh.color = value;
		}
	}

	private void PathCycleComplete()
	{
		if(_fadeTweener != null)
		{
			_fadeTweener.Rewind();
		}
		
		if(_tweener != null)
		{
			_tweener.Kill();
			_tweener = null;
		}
		
		_isActive = false;
		
		// Runs after the tweener is cleared and _isActive is false, so the object is idle when it
		// is handed back.
		ReusableObjects.Instance.AddDamageTextBackToStack(this);
	}
}
