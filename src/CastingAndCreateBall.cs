using UnityEngine;

/// <summary>
/// Plays the casting clip, and when it ends spawns a glowing ball parented to the holder. The
/// channel clip then plays until FireTheBall releases the ball, and the casting clip restarts for
/// the next one.
/// </summary>
public class CastingAndCreateBall : MonoBehaviour {
	
	public GameObject glowingBallObject;
	const string INIT_BALL_NAME = "MysticSquirrel_Init_Ball";
	const string INIT_CHANNEL_NAME = "MysticSquirrel_Channel";
	const string IDLE_BALL_NAME = "MysticSquirrel_IdleBall";
	
	GlowingBall _currentBall;
	tk2dSpriteAnimator _animation;
	bool _isReady, _isDone;
	int _rowNumber;
	Transform _parentTransform;
	
	// Use this for initialization
	void Start () {
		_parentTransform = transform.parent;
		_animation = (tk2dSpriteAnimator) GetComponent(typeof(tk2dSpriteAnimator));
		_animation.Play();
		_animation.AnimationCompleted = CastingCompleteDelegate;
		_isReady = true;
	}
	
	/// <summary>
	/// Clears its own hook and sets _isReady false so that exactly one ball is held at a time. The
	/// channel clip's completion therefore spawns nothing.
	/// </summary>
	private void CastingCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
		if(!_isDone) {
			// The ball appears 20 right of and 80 above the holder, with a slightly smaller z.
			_currentBall = (GlowingBall) (Instantiate(glowingBallObject, transform.parent.transform.position + new Vector3(20, 80, -0.002f), Quaternion.identity) as GameObject).GetComponent(typeof(GlowingBall));
			_currentBall.renderer.sortingLayerName = _parentTransform.renderer.sortingLayerName;
			_currentBall.transform.parent = _parentTransform;
			
			_animation.Play(INIT_CHANNEL_NAME);
			
			_animation.AnimationCompleted = null;
			_isReady = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!WingedSakuraDefence.Instance.IsPaused) {
			_animation.Resume();
		}else{
			_animation.Pause();
		}
	}
	
	/// <summary>
	/// Call this function to fire the current ball out
	/// </summary>
	/// <param name="facingDirection_">Facing direction the ball is supposed to travel in</param>
	/// <param name="elementAttack_">Element type the ball has</param>
	/// <param name="damage_">Damage done by this attack</param>
	/// <param name="armorToIgnore_">How much armor does this attack have to penetrate</param>
	/// <param name="velocity_">Velocity the ball travels at</param>
	/// <param name="distance_">Distance the ball can travel</param>
	/// <param name="rowNumber_">Player allocated row that this ball belongs to</param>
	/// <param name="position_">Position of the holder (whos casting the ball)</param>
	public void FireTheBall(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_, float velocity_, float distance_, string finishAnimationName_, int rowNumber_, Vector3 position_) {
		// Only acts while a ball is held. Otherwise _currentBall is null.
		if(!_isReady) {
			_isReady = true;
			_currentBall.transform.parent = null;
			// The ball's offset from the holder has x and y negated, z kept, then is normalized.
			// For example, an offset of (20, 80, 0) gives (-20, -80, 0), which normalizes to about
			// (-0.24, -0.97, 0).
			Vector3 vector = _currentBall.transform.position - position_;
			vector.x *= -1;
			vector.y *= -1;
			vector.Normalize();
			_currentBall.Initialize(vector, elementAttack_, damage_, armorToIgnore_, velocity_, distance_, finishAnimationName_, rowNumber_);
			_currentBall = null;
			_animation.Play(INIT_BALL_NAME);
			// While transformed, the recast clip runs at twice the rate, so the next ball is ready
			// sooner.
			if(PlayerController.Instance.IsTransformed)
				_animation.ClipFps *= 2;
			_animation.AnimationCompleted = CastingCompleteDelegate;
		}
	}
	
	/// <summary>
	/// Call this function if the Elite Magician's Spirit is DEAD, so this script knows, so
	/// this dude wont instantiate a new ball when he dies XD.
	/// </summary>
	public void SpiritIsDead() {
		// _isDone blocks any further spawn from CastingCompleteDelegate. A held ball is only
		// hidden, not destroyed.
		_isDone = true;
		_animation.renderer.enabled = false;
		if (_currentBall != null)
		{
			_currentBall.renderer.enabled = false;
			_currentBall.shadow.renderer.enabled = false;
		}
	}
}
