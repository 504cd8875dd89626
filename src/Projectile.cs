/*
 * Base for straight-line projectiles that are reused from a pool. Initialize resets all per-shot
 * state, starts the flight animation, places the shadow and fixes the target side from the facing
 * direction. Facing left hits allies, and facing right hits enemies. Update moves the shot each
 * unpaused frame and finishes it past its end x or below its row's floor. A same-row hit applies
 * damage or kills, then FinishOffProjectile plays the impact sound and clip once before
 * BallFinish. BallFinish destroys the object or returns it to ReusableObjects. Subclasses hook in
 * through ExtraInitCode, ExtraCodeDuringImpact and BallFinish.
 */
using UnityEngine;
using System.Collections;

public class Projectile : MonoBehaviour {

	#region variables
	public GameObject shadow;

	private Transform _shadowTransform;
    protected Vector3 _facingDirection;
    protected Vector3 _endPosition;
    protected float _damage;
    protected int _armorToIgnore;
    protected int _onRowNumber;
    protected float _velocity;

    protected WSDElements.Elements _elementAttack;

    protected bool _pierceShield;

    protected string _finishAnimationName;
    protected tk2dBaseSprite _sprite;
    protected tk2dSpriteAnimator _animation;
    protected bool _hasHit;
    protected bool _canHitMultiple;
    protected bool _onlyOnce;

    protected AudioSource _audioLoop;
    protected WSAudioManager.SfxAudioName _sfxImpactName;
	protected float _impactVolume;

	protected bool _dontRecycle;
    protected bool _hitAlly;

    /*display variables*/
    protected Transform _myTransform;

    private bool _isReady;
    /// <summary>
    /// True while the object sits in the pool. Update treats it as inactive until Initialize clears
    /// it.
    /// </summary>
    public bool CanReuse;

    #endregion

    /// <summary>
    /// Lazily fetched so Update and FinishOffProjectile work even before Initialize caches the
    /// animator.
    /// </summary>
    public tk2dSpriteAnimator ProjectileAnimation
    {
        get
        {
            if (_animation == null)
                _animation = GetComponent(typeof(tk2dSpriteAnimator)) as tk2dSpriteAnimator;
            return _animation;
        }
    }

    /// <summary>
    /// Initialize overwrites this from the facing direction, so any manual value must be set after
    /// Initialize.
    /// </summary>
    public bool HitAlly { get { return _hitAlly; } set { _hitAlly = value; } }

    public Transform MyTransform
    {
        get
        {
            if(_myTransform == null)
                _myTransform = transform;
            return _myTransform;
        }
    }

	protected virtual IEnumerator OnTriggerEnter(Collider collider)
	{
        if (_hitAlly) //if we are projectile of the enemies!
        {
            if (collider.CompareTag("Ally") && !_hasHit)
            {
                Spirit colidedAllySpirit = collider.GetComponent(typeof(Spirit)) as Spirit;
                if (_onRowNumber == colidedAllySpirit.OnRowNumber)
                {
                    // Marked before Die so a second ally collider entering the same frame is
                    // ignored.
                    _hasHit = true;
                    colidedAllySpirit.Die();
                    yield return StartCoroutine(FinishOffProjectile());
                }
            }
        }
        else
        {
            if (collider.CompareTag("Enemy") && !_hasHit)
            {
                EnemySpirit enemy = collider.GetComponent(typeof(EnemySpirit)) as EnemySpirit;
                if (_onRowNumber == enemy.OnRowNumber)
                {
                    // A SHIELDER enemy still receives a hit call, but with 0 damage, unless
                    // _pierceShield is set.
                    if (enemy.Special_Type == EnemySpirit.SpecialType.SHIELDER) //if the target has shield
                    {
                        if (!_pierceShield) //then the shield blocks the damage!
                        {
                            // With _canHitMultiple, _hasHit stays false, so every later same-row
                            // enemy that enters also takes damage. The finish sequence still runs
                            // only once because of _onlyOnce.
                            if (_canHitMultiple)//if we can hit more than once
                            {
                                enemy.DealDamage(0, _elementAttack, _armorToIgnore);
                            }
                            else//only deal once
                            {
                                if (!_hasHit)
                                {
                                    _hasHit = true;
                                    enemy.DealDamage(0, _elementAttack, _armorToIgnore);
                                }
                            }
                        }
                        else //just through the shield :)
                        {
                            if (_canHitMultiple)//if we can hit more than once
                            {
                                enemy.DealDamage(_damage, _elementAttack, _armorToIgnore);
                            }
                            else//only deal once
                            {
                                if (!_hasHit)
                                {
                                    _hasHit = true;
                                    enemy.DealDamage(_damage, _elementAttack, _armorToIgnore);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_canHitMultiple)//if we can hit more than once
                        {
                            enemy.DealDamage(_damage, _elementAttack, _armorToIgnore);
                        }
                        else//only deal once
                        {
                            if (!_hasHit)
                            {
                                _hasHit = true;
                                enemy.DealDamage(_damage, _elementAttack, _armorToIgnore);
                            }
                        }
                    }

                    yield return StartCoroutine(FinishOffProjectile());
                }
            }
        }
	}

	private IEnumerator FinishOffProjectile()
	{
		// Several contacts can each start this coroutine, so _onlyOnce lets only the first run the
		// sound, slowdown and finish.
		if(!_onlyOnce)
		{
			_onlyOnce = true;

			if(_impactVolume > 0)
			{
				WSAudioManager.Instance.PlaySFX(_sfxImpactName, _impactVolume, false, false);
				if(_audioLoop != null)
					WSAudioManager.Instance.StopSFX(_audioLoop);
			}
			// Requires a non-null finish name from Initialize, since Equals is called on it. An
			// empty name skips the clip and finishes immediately.
			if(!_finishAnimationName.Equals(string.Empty))
			{
				// Quarter speed during the impact clip, for example 800 slows to 200.
				_velocity /= 4f;

				yield return StartCoroutine(ExtraCodeDuringImpact());

				ProjectileAnimation.Play(_finishAnimationName);
				shadow.SetActive(false);
				ProjectileAnimation.AnimationCompleted = HitCompleteDelegate;
			}
			else
			{
				BallFinish();
			}
		}
	}

    protected void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        BallFinish();
    }

    protected virtual void BallFinish()
    {
        // Non-recycled shots are destroyed. Others are disabled and pushed back onto the
        // ReusableObjects stack with CanReuse set.
        if (_dontRecycle)
        {
            Destroy(gameObject);
        }
        else
        {
            _isReady = false;
            CanReuse = true;
            collider.enabled = false;
            ReusableObjects.Instance.AddProjectileBackToStack(this);
        }
    }

	protected virtual void Update()
	{
		if(!WingedSakuraDefence.Instance.IsPaused && !CanReuse && _isReady)
		{
			ProjectileAnimation.Resume();
			_myTransform.Translate(new Vector3(_facingDirection.x*_velocity*Time.deltaTime, _facingDirection.y*_velocity*Time.deltaTime, 0));

			// The end check follows the direction of travel, matching how Initialize placed
			// _endPosition.
			if(_facingDirection.x < 0)
			{
				if(_myTransform.position.x < _endPosition.x)
				{
					if(_audioLoop != null)
					{
						WSAudioManager.Instance.StopSFX(_audioLoop);
					}
					BallFinish();
				}
			}
			else
			{
				if(_myTransform.position.x > _endPosition.x)
				{
					if(_audioLoop != null)
					{
						WSAudioManager.Instance.StopSFX(_audioLoop);
					}
					BallFinish();
				}
			}

			// Row floor: row 2 gives 135 * 4 - 120 = 420, so a shot dropping below y 420 ends; row
			// 5 gives 15.
			if(_myTransform.position.y < 135*(6-_onRowNumber) -120)
			{
				if(_audioLoop != null)
				{
					WSAudioManager.Instance.StopSFX(_audioLoop);
				}
				BallFinish();
			}
		}
		else
		{
			ProjectileAnimation.Pause();
		}
	}

	/// <summary>
	/// Call on every reuse. It resets hit, sound, multi-hit and ready state and derives the end
	/// point. ExtraInitCode runs after the shared fields are set but before the side and end point
	/// are decided.
	/// </summary>
	public virtual void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_, float velocity_, float distance_, 
	                               string finishAnimationName_, string startingAnimationName_, int rowNumber_, Vector3 shadowAdjustment, Vector3 shadowScale,
	                               bool pierceShield)
	{
		if(_myTransform == null) _myTransform = transform;
		
		if(_sprite == null)
		{
			_sprite = GetComponent(typeof(tk2dBaseSprite)) as tk2dBaseSprite;
		}
		
		if(_animation == null)
		{
			_animation = GetComponent(typeof(tk2dSpriteAnimator)) as tk2dSpriteAnimator;
		}
		
		// An empty starting name leaves the animator on whatever clip it was playing.
		if(!startingAnimationName_.Equals(string.Empty))
		{
			ProjectileAnimation.Play(startingAnimationName_);
		}

		if(_shadowTransform == null)
			_shadowTransform = shadow.transform;
		_shadowTransform.localPosition = shadowAdjustment;
		shadow.SetActive(true);
		_shadowTransform.localScale = shadowScale;

		_pierceShield = pierceShield;

		_facingDirection = facingDirection_;
		_elementAttack = elementAttack_;
		_damage = damage_;
		_armorToIgnore = armorToIgnore_;
		_velocity = velocity_;
		_finishAnimationName = finishAnimationName_;
		_onRowNumber = rowNumber_;
		this.renderer.sortingLayerName = "PRow" + rowNumber_;
		if(this.collider != null)
			this.collider.enabled = true;
		_onlyOnce = false;
		_hasHit = false;
		CanReuse = false;
		_audioLoop = null;
		_canHitMultiple = false;

		// Impact sound is cleared each shot, so PlaySound or SetImpactSFX must be called after
		// Initialize.
		_impactVolume = 0f;
		_isReady = true;

		ExtraInitCode();
		
		// Left-facing shots are mirrored to a negative x scale and right-facing ones to positive.
		// The end point is clamped to the field edges of -256 and 2176; for example, distance 1000
		// left from x 600 ends at -256, not -400.
		if(facingDirection_.x < 0)
		{
			if(MyTransform.localScale.x > 0)
				FlipX();
			//calculate end position
			_hitAlly = true; //going left, meaning it's coming from enemy
			_endPosition = _myTransform.position + new Vector3(-distance_, 0, 0);
			if(_endPosition.x < -256)
				_endPosition.x = -256;
		}
		else
		{
			if(MyTransform.localScale.x < 0)
				FlipX();
			_hitAlly = false;
			//calculate end position
			_endPosition = _myTransform.position + new Vector3(distance_, 0, 0);
			if(_endPosition.x > 2176)
				_endPosition.x = 2176;
		}
	}

	/// <summary>
	/// Scales the shadow sprite itself, separate from the transform scale that Initialize sets.
	/// </summary>
	public void SetShadowScale(Vector3 scaleTo)
	{
		(shadow.GetComponent(typeof(tk2dSprite)) as tk2dSprite).scale = scaleTo;
	}

	public void FlipX()
	{
		MyTransform.localScale = new Vector3(MyTransform.localScale.x*-1, MyTransform.localScale.y, MyTransform.localScale.z);
	}

	/// <summary>
	/// Default impact hook waits a single frame before the finish clip starts.
	/// </summary>
	protected virtual IEnumerator ExtraCodeDuringImpact()
	{
		yield return null;
	}

	protected virtual void ExtraInitCode()
	{}
	
	/// <summary>
	/// A looping sound's handle is kept so impact or finish can stop it; either way, the impact
	/// sound and volume are stored for FinishOffProjectile.
	/// </summary>
	public void PlaySound(bool isLoop, WSAudioManager.SfxAudioName sfxAudioName, float volume, WSAudioManager.SfxAudioName sfxImpactName, float impactVolume)
	{
		if(isLoop)
			_audioLoop = WSAudioManager.Instance.PlaySFX(sfxAudioName, volume, false, true);
		else
			WSAudioManager.Instance.PlaySFX(sfxAudioName, volume, false, false);
		_sfxImpactName = sfxImpactName;
		_impactVolume = impactVolume;
	}

	public void SetImpactSFX(WSAudioManager.SfxAudioName sfxAudioName, float volume)
	{
		_sfxImpactName = sfxAudioName;
		_impactVolume = volume;
	}

	/// <summary>
	/// One-shot sound that leaves the stored impact sound unchanged.
	/// </summary>
	public void PlaySound(WSAudioManager.SfxAudioName sfxAudioName, float volume)
	{
		WSAudioManager.Instance.PlaySFX(sfxAudioName, volume, false, false);

	}

	/// <summary>
	/// Reset to false by Initialize, so enable it after each Initialize call.
	/// </summary>
	public void SetCanHitMultiple(bool multiple)
	{
		_canHitMultiple = multiple;
	}
}
