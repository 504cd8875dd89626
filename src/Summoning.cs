/*
 * Plays a sprite animation once at a fixed spot and destroys its object when the animation
 * completes. The animator is paused and resumed with the game's pause flag.
 */
using UnityEngine;

public class Summoning : MonoBehaviour 
{
	private tk2dSpriteAnimator _animator;
	private Vector3 _startingPosition;
	private Transform _myTransform;
	
	void Awake()
	{
		_myTransform = transform;
	}
	
	// Use this for initialization
	void Start () 
	{
		_animator = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
		_animator.AnimationCompleted = FinishAnimationDelegate;
		// The position at Start is kept so that Update can pin x and y to it on every unpaused
		// frame, leaving z free.
		_startingPosition = _myTransform.position;
	}
	
	private void FinishAnimationDelegate(tk2dSpriteAnimator sprite,tk2dSpriteAnimationClip clip) 
	{
		Destroy(this.gameObject);
    }// FinishAnimationDelegate()
	
	void Update () 
	{
		if(!WingedSakuraDefence.Instance.IsPaused)
		{
			_myTransform.position = new Vector3(_startingPosition.x,_startingPosition.y,_myTransform.position.z);
			// Makes sure the renderer is on whenever the game is unpaused.
			if(!renderer.enabled)
			{
				renderer.enabled = true;
			}
			_animator.Resume();
		}
		else
		{
			_animator.Pause();
		}
	}
}
