/*
 * Plays a single reusable firework. Initialize places and colours it and starts the climb. Update
 * raises it at 800 units per second until it is ENDPOS_TO_EXPLODE above its start, then plays the
 * vanish clip. When that clip ends, the firework is hidden and moved to the explosion point, and
 * after EXPLODE_TIME it reappears and plays the burst. When the burst ends, it is hidden, parked
 * far off-screen and flagged CanReuse for the next Initialize. While the game is paused, both the
 * animator and the motion stop.
 */
using UnityEngine;

public class Fireworks : MonoBehaviour {
	public const float ENDPOS_TO_EXPLODE = 220f;
	const float EXPLODE_TIME = 0.7f;
	const string ANIM_FIREWORKS_UP = "Fireworks_Up";
	const string ANIM_FIREWORKS_GONE = "Fireworks_Gone";
	const string ANIM_FIREWORKS_BOOM = "Fireworks_Boom";
	
	Transform _myTransform;
	tk2dSpriteAnimator _animator;
	bool _hasStarted, _isReady, _translatingUp, _startExplodeTimer;
	float _endYPos, _explodeTimer;
	public bool CanReuse;
	Vector3 _explodePos;
	
	void Start () {
		// The guard lets Initialize call Start before Unity's own Start has run without setting
		// things up twice.
		if(!_hasStarted) {
			_myTransform = transform;
			_animator = this.GetComponent<tk2dSpriteAnimator>();
			_hasStarted = true;
		}
	}
	
	public void Initialize(Vector3 pos, Color color, Vector3 explodePos) {
		Start();
		_myTransform.position = pos;
		// A launch at y = 100 bursts at y = 320.
		_endYPos = pos.y + ENDPOS_TO_EXPLODE;
		_isReady = true;
		CanReuse = false;
		_translatingUp = true;
		_startExplodeTimer = false;
		_explodeTimer = 0;
		if(renderer.enabled == false) {
			renderer.enabled = true;
		}
		_animator.Sprite.color = color;
		_explodePos = explodePos;
		
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fireworks_shoot, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fireworks_Shoot, false, false);
		_animator.Play(ANIM_FIREWORKS_UP);
	}
	
	// Update is called once per frame
	void Update () {
		if(!WingedSakuraDefence.Instance.IsPaused) {
			_animator.Resume();
			if(_isReady) {
				if(_translatingUp) {
					float tempY = _myTransform.position.y + 800f * Time.deltaTime;
					// The last step is clamped so the firework stops exactly at _endYPos instead
					// of overshooting.
					if(tempY >= _endYPos) {
						_myTransform.position = new Vector3(_myTransform.position.x, _endYPos, _myTransform.position.z);
						_animator.Play(ANIM_FIREWORKS_GONE);
						_animator.AnimationCompleted = FireworksGoneComplete;
						_translatingUp = false;
					}else{
						_myTransform.position = new Vector3(_myTransform.position.x, tempY, _myTransform.position.z);
					}
				}else if(_startExplodeTimer) {
					if(_explodeTimer < EXPLODE_TIME)
						_explodeTimer += Time.deltaTime;
					else{
						_startExplodeTimer = false;
						_explodeTimer = 0;
						renderer.enabled = true;
						
						WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fireworks, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fireworks_SFX, false, false);
						_animator.Play(ANIM_FIREWORKS_BOOM);
						_animator.AnimationCompleted = FireworksBoomComplete;
					}
				}
			}
		}else{
			_animator.Pause();
		}
	}
	
	void FireworksGoneComplete (tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
		renderer.enabled = false;
		_startExplodeTimer = true;
		_animator.AnimationCompleted = null;
		_myTransform.position = _explodePos;
	}

	void FireworksBoomComplete (tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
		renderer.enabled = false;
		CanReuse = true;
		_myTransform.position = new Vector3(9999f, 9999f, 9999f);
		_animator.AnimationCompleted = null;
	}
}
