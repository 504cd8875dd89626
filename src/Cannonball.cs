/*
 * Pooled cannon shot built on Projectile, always using the Cannonball and Cannonball_Impact clips,
 * a fixed shadow offset and no shield piercing. It replaces the base movement, hit and finish
 * handling with its own. Facing left, a same-row contact kills the ally, and facing right, it
 * damages the enemy. An impact with a finish clip plays it before ending. Finishing parks the ball
 * far off-screen and marks it reusable rather than returning it to the ReusableObjects stack.
 */
using UnityEngine;
using System.Collections;

public class Cannonball : Projectile 
{
	private const string INIT_BALL_NAME = "Cannonball";
	private const string INIT_CHANNEL_NAME = "Cannonball_Impact";
	
	/// <summary>
	/// Separate from the base class's private ready flag. Update only acts once an Initialize
	/// overload has set it.
	/// </summary>
	private bool isReady;

	protected void Update()
	{
		if(isReady && !CanReuse)
		{
			if(!WingedSakuraDefence.Instance.IsPaused)
			{
				_animation.Resume();
				_myTransform.Translate(new Vector3(_facingDirection.x*_velocity*Time.deltaTime, _facingDirection.y*_velocity*Time.deltaTime, 0));
				
				// The ball ends when it passes _endPosition in its direction of travel; unlike
				// Projectile.Update, there is no row-height cutoff here.
				if(_facingDirection.x < 0)
				{
					if(_myTransform.position.x < _endPosition.x)
					{
						if(_audioLoop != null)
							WSAudioManager.Instance.StopSFX(_audioLoop);
						BallFinish();
					}
				}
				else
				{
					if(_myTransform.position.x > _endPosition.x)
					{
						if(_audioLoop != null)
							WSAudioManager.Instance.StopSFX(_audioLoop);
						BallFinish();
					}
				}
			}
			else
			{
				_animation.Pause();
			}
		}
	}

	
	public void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float velocity_, float distance_, 
	                       int rowNumber_, Vector3 pos, float dmg, int armorPen)
	{
		if(_myTransform == null) 
			_myTransform = transform;
		// Position must be set before base.Initialize, which computes _endPosition from it. Facing
		// left from x 1500 with distance 800 gives an end x of 700, clamped at -256.
		_myTransform.position = pos;
		
		base.Initialize(facingDirection_, elementAttack_, dmg, armorPen, velocity_, distance_, INIT_CHANNEL_NAME, INIT_BALL_NAME, rowNumber_,
		                new Vector3(49,-29,0), Vector3.one, false);

		isReady = true;
		
		CanReuse = false;
		collider.enabled = true;
		_hasHit = false;

		// Must follow base.Initialize, which resets _impactVolume to 0; set earlier, the explosion
		// sound would never play.
		SetImpactSFX(WSAudioManager.SfxAudioName.generic_explode, WingedSakuraDefence.Instance.GameOptionsAndSettings.Generic_Explode);
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cannon_shoot, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cannon_Shoot, false, false);
	}

	/// <summary>
	/// Damage-free overload: passes 0 damage and 0 armor to the base, so an enemy hit from this
	/// ball deals no damage.
	/// </summary>
	public void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float velocity_, float distance_, 
	                       int rowNumber_, Vector3 pos)
	{
		if(_myTransform == null) 
			_myTransform = transform;
		_myTransform.position = pos;

		base.Initialize(facingDirection_, elementAttack_, 0, 0, velocity_, distance_, INIT_CHANNEL_NAME, INIT_BALL_NAME, rowNumber_,
		                new Vector3(49,-29,0), Vector3.one, false);
		
		isReady = true;
		
		CanReuse = false;
		collider.enabled = true;
		_hasHit = false;

		SetImpactSFX(WSAudioManager.SfxAudioName.generic_explode, WingedSakuraDefence.Instance.GameOptionsAndSettings.Generic_Explode);
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cannon_shoot, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cannon_Shoot, false, false);
	}

	protected IEnumerator OnTriggerEnter(Collider collider)
	{
		// The target side comes from the facing direction: left-moving balls hit allies,
		// right-moving ones hit enemies.
		if(_facingDirection.x < 0)
		{
			if(collider.CompareTag("Ally") && !_hasHit)
			{
				Spirit colidedAllySpirit = collider.GetComponent(typeof(Spirit)) as Spirit;
				
				if(_onRowNumber == colidedAllySpirit.OnRowNumber)
				{
					colidedAllySpirit.Die();
					if(_impactVolume > 0) //have impact sound
					{
						WSAudioManager.Instance.PlaySFX(_sfxImpactName, _impactVolume, false, false);
						if(_audioLoop != null)
							WSAudioManager.Instance.StopSFX(_audioLoop);
					}
					
					if(!_finishAnimationName.Equals(string.Empty)) //have imapct animation
					{
						// Quartering the speed keeps the ball drifting while the explosion plays.
						// ExtraCodeDuringImpact yields a frame before the clip starts.
						_velocity /= 4f; //slow down our ball a lil bit since we are playing explosion animation now
						yield return StartCoroutine(ExtraCodeDuringImpact());

						_animation.Play(_finishAnimationName);
						shadow.SetActive(false);
						// HitCompleteDelegate calls BallFinish through the virtual slot, so this
						// class's parking version runs when the clip ends.
						_animation.AnimationCompleted = HitCompleteDelegate;
					}
					else //just finish this ball!
					{
						BallFinish();
					}
				}
			}
		}
		else
		{
			if(collider.CompareTag("Enemy") && !_hasHit)
			{
				EnemySpirit collidedEnemySpirit = collider.GetComponent(typeof(EnemySpirit)) as EnemySpirit;
				
				if(_onRowNumber == collidedEnemySpirit.OnRowNumber)
				{
					collidedEnemySpirit.DealDamage(_damage, _elementAttack, _armorToIgnore);
					
					if(_impactVolume > 0) //have impact sound
					{
						WSAudioManager.Instance.PlaySFX(_sfxImpactName, _impactVolume, false, false);
						if(_audioLoop != null)
							WSAudioManager.Instance.StopSFX(_audioLoop);
					}
					
					if(!_finishAnimationName.Equals(string.Empty)) //have imapct animation
					{
						_velocity /= 4f; //slow down our ball a lil bit since we are playing explosion animation now
						yield return StartCoroutine(ExtraCodeDuringImpact());
						
						_animation.Play(_finishAnimationName);
						shadow.SetActive(false);
						_animation.AnimationCompleted = HitCompleteDelegate;
					}
					else //just finish this ball!
					{
						BallFinish();
					}
				}
			}
		}
	}

	protected override void BallFinish()
	{
		// Parks the ball at 9999 with its collider off. CanReuse stops Update until an Initialize
		// call reactivates it.
		CanReuse = true;
		collider.enabled = false;
		_myTransform.position = new Vector3(9999, 9999, 9999);
	}
}
