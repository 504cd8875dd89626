/*
 * Runs a boss enemy through four health phases. Each frame it chooses among a melee strike, a
 * repeated claw swipe, a short dash, an edge-to-edge sweep that jumps between rows, and a flight
 * that summons enemy waves. Update picks the phase from the health percentage, and each phase
 * method calls the action updaters in a fixed order. Most updaters start only while
 * _canPerformAction is true and clear it when they start, so the first ready one in a frame blocks
 * the rest. Multi-step attacks chain through the animator's AnimationCompleted callback and hand
 * control back by replaying _previousAnimation. Once the real boss's HealthPercent drops below 1,
 * it spawns two or three copies of itself, which fade in through TeleportToField and run the same
 * logic with _dmgMultiplier set to 20.
 */
using System.Collections;
using UnityEngine;

public class CeciliaEnemy : EnemySpirit
{
	/// <summary>
	/// Stat block handed as a whole to the inherited Instantiate overload in Start; nothing else in
	/// this class reads these values.
	/// </summary>
	public const int MAX_HEALTH = 9000;
	public const int SPIRIT_LEVEL = 1;
	public const int ARMOR = 1;
	public const int EXP_WORTH_AMOUNT = 0;
	public const int KILLS_TO_UNLOCK = 9999;
	public const WSDElements.Elements ELEMENT = WSDElements.Elements.None;
	public const WSDElements.Elements WEAKNESS = WSDElements.Elements.None;
	public const SpiritType SPIRIT_TYPE = SpiritType.BOSS;
	public const int TILE_SPACE = 1;
	public const int SPIRITUAL_ENERGY_WORTH = 999;
	public const int SAKURA_COIN = 0;
	public const string SPECIAL = "Nothing special.";
	private const SpecialType SPECIALTYPE = SpecialType.NONE;
	public const float ARMOR_PER_LEVEL_MODIFIER = 1.05f;
	public const float HP_PER_LEVEL_MODIFIER = 1.05f;
	
	/// <summary>
	/// MOVEMENT_SPEED is the walking speed restored after idles and retreats. FLY_SPEED is the
	/// vertical rate per second during flight, scaled by Time.deltaTime. CHARGE1_SPEED drives the
	/// dash and, negated, the retreat after it. CHARGE2_SPEED drives the sweep.
	/// </summary>
	private const float MOVEMENT_SPEED = 15.0f;
	private const float FLY_SPEED = 500.0f;
	private const float CHARGE1_SPEED = 1000.0f;
	private const float CHARGE2_SPEED = 2000.0f;
	
	/// <summary>
	/// IsPlaying checks and _previousAnimation compare against these exact clip names, so a clip
	/// renamed in the animation library needs its constant renamed too.
	/// </summary>
	public const string NAME = "CeciliaEnemy";
	public const string ANIM_IDLE = "Cecilia_Idle";
	private const string ANIM_WALK = "Cecilia_Walk";
	public const string ANIM_ATK1 = "Cecilia_Atk1";
	public const string ANIM_ATK2 = "Cecilia_Atk2";
	public const string ANIM_ATK2FIN = "Cecilia_Atk2_Fin";
	private const string ANIM_CHARGE1 = "Cecilia_Charge1";
	public const string ANIM_CHARGE2 = "Cecilia_Charge2";
	private const string ANIM_RETREAT = "Cecilia_Retreat";
	private const string ANIM_FLY = "Cecilia_Fly";
	private const string ANIM_CALL = "Cecilia_Call";
	
	/// <summary>
	/// Applied once in Start, and added to every row height computed during the sweep. For row 3
	/// the y becomes TILE_HEIGHT * 3 - 29.
	/// </summary>
	private const float Y_OFFSET = -29;
	
	/// <summary>
	/// Shown behind a freshly spawned copy while it fades in, and hidden again by
	/// SummoningFullComplete.
	/// </summary>
	public tk2dSpriteAnimator summoningCircle;
	
	public GameObject chargeProjectile;
	public GameObject chargeCollideProjectile;
	public GameObject callAuraGO;
	/// <summary>
	/// Its target and isCollided fields are what Update uses to trigger the melee strike.
	/// </summary>
	public CeciliaChargeCollider chargeCollider;
	public CeciliaChargeCollider charge2Collider;
	public GameObject furyClawSwipeGO;
	public StayStill shadowStayStill;
	
	/// <summary>
	/// _isClone is set in Start for level 10 entered through the third entrance. Such an instance
	/// only walks and idles and never spawns copies. _isSurvival sends reinforcement calls to the
	/// level manager's survival summon instead of the wave tables.
	/// </summary>
	private bool _isClone;
	private bool _isSurvival;
	private AudioSource _chargeLoopSFX;
	private AudioSource _callLoopSFX;
	
	/// <summary>
	/// False while a copy is still fading in. The idle timer only counts down while this is true,
	/// so a copy holds its idle pose until TeleportToField finishes.
	/// </summary>
	private bool _isOnField;
	private bool _isFakeCecilias;
	private bool _canPerformAction;		//Variable to allow boss to act
	
	/// <summary>
	/// _isFlying spans the whole flight from takeoff to landing. _isFlyingDown marks the descent
	/// after the call ends. _called is set once the call clip and summon have fired, which stops
	/// the rise and the rise timer.
	/// </summary>
	private bool _isFlying;
	private bool _isFlyingDown;
	private bool _called;
	
	private bool _hasStarted;
	
	/// <summary>
	/// The counter is reset when Attack 2 starts and compared against _numberOfClawSwipe after each
	/// finishing clip. With the value 1 set in Start, each Attack 2 casts one swipe.
	/// </summary>
	private int _numberOfClawSwipe;
	private int _numberOfClawSwipeCasted;
	
	/// <summary>
	/// Counts edge crossings during the sweep. The sweep ends once the count reaches
	/// _maxNumberOfCharges and the boss is back at _retreatXPos.
	/// </summary>
	private int _numberOfCharges;
	private int _maxNumberOfCharges;
	
	/// <summary>
	/// _retreatXPos is the x where the latest dash or sweep began, and both the retreat and the
	/// sweep's end return to it. _minFloatingYPos is the ground y recorded at takeoff;
	/// _maxFloatingYPos caps the rise.
	/// </summary>
	private float _retreatXPos;
	private float _minFloatingYPos;
	private float _maxFloatingYPos;
	
	/// <summary>
	/// Start assigns the walk clip here and nothing else in this class changes it, so every resume
	/// in this class returns to walking.
	/// </summary>
	private string _previousAnimation;
	
	private CooldownHandler _walkTimer;
	private CooldownHandler _idleTimer;
	private CooldownHandler _atk2Cooldown;
	private CooldownHandler _chargeCooldown;
	private CooldownHandler _charge2Cooldown;
	
	/// <summary>
	/// _callChannelTimer counts down only while the call aura is visible. _flyTimer counts down
	/// only while grounded. _flyDurationCD counts down only while rising before the call.
	/// </summary>
	private CooldownHandler _callChannelTimer;
	private CooldownHandler _flyTimer;
	private CooldownHandler _flyDurationCD;
	
	private Transform _alliesParent;
	private Transform _shadowTransform;
	/// <summary>
	/// Holds the phase entered last. This makes the entry step run once per phase change, and it
	/// lets SummonReinforcements pick the matching wave table.
	/// </summary>
	private int _phaseNumber;
	
	public Move move;
	/// <summary>
	/// Set when a dash starts. The melee completion callback reads it to choose between retreating
	/// and resuming, then clears it.
	/// </summary>
	public bool _wasCharging;
	/// <summary>
	/// Guards the one-time copy spawn, which is checked from both branches of Update and from
	/// OnDestroy.
	/// </summary>
	private bool _summonedCecilias;
	
	/// <summary>
	/// Guarded by _hasStarted because TeleportToField calls Start directly on a new copy before
	/// Unity does. A second run would translate the sprite by Y_OFFSET again and reset every timer
	/// and flag.
	/// </summary>
	void Start ()
	{
		if(_hasStarted == false)
		{
			// Calls the inherited overload named Instantiate with this class's stat constants; it
			// has a different parameter list from Unity's object-cloning Instantiate.
			Instantiate(NAME, MAX_HEALTH, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE, MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE, WEAKNESS, SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);
			_myTransform.Translate(0, Y_OFFSET, 0);
			_shadowTransform = shadow.transform;
			_summonedCecilias = false;
			
			_walkTimer = new CooldownHandler("CeciliaWalk", 2.0f, 2.0f);
			_idleTimer = new CooldownHandler("CeciliaIdle", 6.0f, 6.0f);
			_atk2Cooldown = new CooldownHandler("CeciliaAtk2", 45f, 45f);
			_chargeCooldown = new CooldownHandler("CeciliaCharge1", 20f, 20f);
			_charge2Cooldown = new CooldownHandler("CeciliaCharge2", 45f, 45f);
			
			_callChannelTimer = new CooldownHandler("CallChannelTimer", 2.0f, 2.0f);
			_flyTimer = new CooldownHandler("CallStartFlyTimer", 2.0f, 17.0f);
			_flyDurationCD = new CooldownHandler("FlyFor", 0.5f, 0.5f);
			
			_previousAnimation = ANIM_WALK;
			
			_isFlying = false;
			_isFlyingDown = false;
			
			_numberOfCharges = 0;
			_maxNumberOfCharges = 4;
			
			_phaseNumber = 1;
			
			// Only a starting value, because UpdateFlying overwrites it with the current y at
			// every takeoff.
			_minFloatingYPos = _myTransform.position.y;
			_maxFloatingYPos = 650;
			
			_canPerformAction = true;
			_isOnField = true;
			
			_numberOfClawSwipe = 1;
			_numberOfClawSwipeCasted = 0;
			
			chargeCollider.collider.enabled = true;
			
			// The two checks are exclusive, so an instance flagged by level and entrance is never
			// flagged as survival.
			if(WingedSakuraDefence.Instance.ChosenLevel == 10 && WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.ThirdEntrance)
			{
				_isClone = true;
			}
			else if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
			{
				_isSurvival = true;
			}
			
			_hasStarted = true;
		}
	}
	
	/// <summary>
	/// The clone display name and the one-time copy spawn are handled first. Level clones then only
	/// walk and idle, while everything else runs its phase, then the melee trigger, then the
	/// retreat check.
	/// </summary>
	void Update () 
	{
		base.Update();
		
		// Behaviour runs only while unpaused and with hit points left. The else branch still lets
		// a paused or dying boss spawn its copies.
		if(WingedSakuraDefence.Instance.IsPaused == false && _health.HitPoints > 0)
		{
			//Fix Display name for Cecilia Clone
			if (_isFakeCecilias && _formatedDisplayName.Equals("Cecilia Clone") == false) 
			{
                // The name comparison makes this run on a copy's first live frame only. After that
                // the name already matches, so the multiplier is not set again.
                _dmgMultiplier = 20;
                _formatedDisplayName = "Cecilia Clone";
            }
			else if (_isClone == false && _isFakeCecilias == false && HealthPercent < 1 && _summonedCecilias == false) 
			{
				// Only the real boss reaches this, because level clones and copies are excluded.
				// The flag set next keeps the spawn from repeating on later frames.
				SpawnCecilias();
				_summonedCecilias = true;
			}
			
			// Level clones skip every phase, attack and retreat update.
			if(_isClone)
			{
				UpdateWalkAndIdle();
			}
			else
			{
				// Bands are above 75, 75 down to just above 50, 50 down to just above 25, and 25
				// down to just above 0; for example, 60 runs UpdatePhase2. At exactly 0 no phase
				// method runs, but the melee and retreat checks below still do.
				if (_health.HitPointPercent > 75)
				{
					UpdatePhase1();
				}
				else if (_health.HitPointPercent <= 75 && _health.HitPointPercent > 50)
				{
					UpdatePhase2();
				}
				else if (_health.HitPointPercent <= 50 && _health.HitPointPercent > 25)
				{
					UpdatePhase3();
				}
				else if (_health.HitPointPercent <= 25 && _health.HitPointPercent > 0)
				{
					UpdatePhase4();
				}
				
				// The melee is triggered two ways: a collision reported while striking or dashing,
				// or a target present while walking or idling. Only the first path calls
				// UpdateAttack1 while ATK1 is already playing, so the kill at frame 9 depends on
				// isCollided staying set.
				if (chargeCollider.isCollided && (_animation.IsPlaying(ANIM_ATK1) || _animation.IsPlaying(ANIM_CHARGE1)))
				{
					UpdateAttack1();
				}
				else if (chargeCollider.target != null)
				{
					if(_animation.IsPlaying(ANIM_WALK) || _animation.IsPlaying(ANIM_IDLE))
					{
						if(chargeCollider.GetATarget() != null)
						{
							UpdateAttack1();
						}
					}
				}
				
				// Checked every frame, so a retreat started by the melee callback ends as soon as
				// x reaches _retreatXPos.
				UpdateRetreat();
			}
		}
		else if (_isClone == false && _isFakeCecilias == false && HealthPercent < 1 && _summonedCecilias == false)
		{
			SpawnCecilias();
			_summonedCecilias = true;
		}
	}
	
	//If Cecilia explodes and is destroyed
	void OnDestroy()
	{
		// Covers a boss destroyed before Update saw its health drop. Because it uses the same
		// guards as Update, the copies are still spawned only once.
		if (_isClone == false && _isFakeCecilias == false && HealthPercent < 1 && _summonedCecilias == false)
		{
			SpawnCecilias();
			_summonedCecilias = true;
		}
	}
	
	/// <summary>
	/// Phase 1 has no sweep. Flight is checked before Attack 2 and the dash, so when several are
	/// ready on the same frame, flight takes it.
	/// </summary>
	private void UpdatePhase1()
	{
		UpdateFlying();
		UpdateAttack2();
		UpdateCharge1();
		UpdateWalkAndIdle();
	}
	
	private void UpdatePhase2()
	{
		// First entry to a phase zeroes the Attack 2 and sweep cooldowns, and the _phaseNumber
		// check keeps this to one time per phase.
		if(_phaseNumber != 2)
		{
			_phaseNumber = 2;
			
			_atk2Cooldown.Cooldown = 0;
			
			_charge2Cooldown.Cooldown = 0;
		}
		
		// In phases 2 to 4 the sweep is checked first, so it takes priority over flight and the
		// other attacks on a frame where more than one is ready.
		UpdateCharge2();
		UpdateFlying();
		UpdateAttack2();
		UpdateCharge1();
		UpdateWalkAndIdle();
	}
	
	private void UpdatePhase3()
	{
		// Same entry step and order as phase 2. Only _phaseNumber differs, which changes the wave
		// table SummonReinforcements uses.
		if(_phaseNumber != 3)
		{
			_phaseNumber = 3;
			
			_atk2Cooldown.Cooldown = 0;
			
			_charge2Cooldown.Cooldown = 0;
		}
		
		UpdateCharge2();
		UpdateFlying();
		UpdateAttack2();
		UpdateCharge1();
		UpdateWalkAndIdle();
	}
	
	private void UpdatePhase4()
	{
		// Same as phases 2 and 3, with phase 4 selecting the last wave table.
		if(_phaseNumber != 4)
		{
			_phaseNumber = 4;

			_atk2Cooldown.Cooldown = 0;

			_charge2Cooldown.Cooldown = 0;
		}
		
		UpdateCharge2();
		UpdateFlying();
		UpdateAttack2();
		UpdateCharge1();
		UpdateWalkAndIdle();
	}
	
	/// <summary>
	/// Caches the allies container by tag on first success, then picks a random child and returns
	/// its Spirit component. It returns null when the container is missing or empty, when the child
	/// has no Spirit, or when the picked Spirit reports IsDone; callers then fall back to a random
	/// row.
	/// </summary>
	private Spirit FindTarget()
	{
		if(_alliesParent == null)
		{
			GameObject allies = GameObject.FindGameObjectWithTag("AlliesInPlayfield");
			
			if(allies != null)
			{
				_alliesParent = allies.transform;
			}
			else
			{
				return null;
			}
		}
		
		if(_alliesParent.childCount > 0)
		{
			// Random.Range with int arguments excludes the maximum, so indices run 0 to childCount
			// - 1.
			Transform target = _alliesParent.GetChild(UnityEngine.Random.Range(0, _alliesParent.childCount));
			
			Spirit targetSpirit = (Spirit)target.GetComponent(typeof(Spirit));
			
			if(targetSpirit != null)
			{
				if(targetSpirit.IsDone)
				{
					return null;
				}
			}
			
			return targetSpirit;
		}
		
		return null;
	}
	
	/// <summary>
	/// Flight is a state machine: take off when _flyTimer is ready, rise until _flyDurationCD runs
	/// out, play the call and summon, show the aura for _callChannelTimer, then descend to the
	/// takeoff height and resume walking. Once SetCDToMax rearms _flyTimer at takeoff, the only
	/// countdown is in the grounded branch, so the wait for the next flight starts at landing.
	/// </summary>
	private void UpdateFlying()
	{
		if(_flyTimer.IsReady())
		{
			if(!_animation.IsPlaying(ANIM_FLY) && !_isFlying && !_isFlyingDown)
			{
				// Walking also permits takeoff. This covers the walk resumed after a plain melee
				// strike, where _canPerformAction stays false.
				if(_canPerformAction || _animation.IsPlaying(ANIM_WALK))
				{
					// Recording the current y lets the descent clamp back to the row the boss left
					// from.
					_minFloatingYPos = _myTransform.position.y;
					
					_animation.Play(ANIM_FLY);
					_movementSpeed = 0;
					
					_isFlying = true;
					
					_called = false;
					
					_canPerformAction = false;
					
					_flyTimer.SetCDToMax();
					
					// BroadcastMessage sends RemoveQueue with this boss to every component under
					// the allies container. It is skipped until FindTarget has cached that
					// container.
					if(_alliesParent != null)
					{
						_alliesParent.BroadcastMessage("RemoveQueue", this);
					}
				}
			}
		}
		else if(_isFlying)
		{
			// Enabled and repositioned on the first airborne frame, and disabled again at landing.
			if(shadowStayStill.enabled == false)
			{
				shadowStayStill.enabled = true;
				shadowStayStill.ResetLocalPos();
				shadowStayStill.RenewPosition();
			}
			
			// Rises at FLY_SPEED per second until y reaches 650, the rise timer runs out, or the
			// call starts. At 60 frames per second each frame adds about 8.3 units.
			if(_isFlyingDown == false && _myTransform.position.y < _maxFloatingYPos && !_flyDurationCD.IsReady() && !_called)
			{
				_myTransform.Translate(0, FLY_SPEED * Time.deltaTime, 0);
			}
			else if(_isFlyingDown)
			{
				_myTransform.Translate(0, -FLY_SPEED * Time.deltaTime, 0);
				
				// Overshooting below the takeoff height is clamped back, then both flight flags
				// clear, walking resumes and the shadow returns to full scale.
				if(_myTransform.position.y < _minFloatingYPos)
				{
					_myTransform.position = new Vector3(_myTransform.position.x, _minFloatingYPos, _myTransform.position.z);
					
					_isFlyingDown = false;
					_isFlying = false;
					
					shadowStayStill.enabled = false;
					
					_animation.Play(_previousAnimation);
					
					shadow.scale = new Vector3(1, 1, 1);
					shadowStayStill.ResetLocalPos();
					shadowStayStill.RenewPosition();
				}
			}
			else if(_flyDurationCD.IsReady())
			{
				// Fires once per flight, because _called blocks repeats and SetCDToMax rearms the
				// rise timer for the next flight.
				if(!_animation.IsPlaying(ANIM_CALL) && !_called)
				{
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_call_start, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Call_Start, false, false);
					_animation.Play(ANIM_CALL);
					// The coroutine does all its work before its single yield.
					StartCoroutine(SummonReinforcements());
					_called = true;
					_flyDurationCD.SetCDToMax();
				}
			}
			else if(_animation.CurrentFrame >= 1 && !callAuraGO.activeSelf && _called)
			{
				_health.MyTransform.position = new Vector3(_health.MyTransform.position.x - 20, _health.MyTransform.position.y, _health.MyTransform.position.z );
				_shadowTransform.position = new Vector3(_shadowTransform.position.x - 20, _shadowTransform.position.y, _shadowTransform.position.z );
				
				_callLoopSFX = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_call, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Call, false, true);
				callAuraGO.SetActive(true);
			}

			// After the aura is hidden, the next frame lands here with the loop still playing, so
			// the shift is undone and the sound fades over 0.35. Clearing _callLoopSFX keeps the
			// undo from running twice.
			if(callAuraGO.activeSelf == false)
			{
				if(_callLoopSFX != null && _callLoopSFX.isPlaying)
				{
					_health.MyTransform.position = new Vector3(_health.MyTransform.position.x + 20, _health.MyTransform.position.y, _health.MyTransform.position.z );
					_shadowTransform.position = new Vector3(_shadowTransform.position.x + 20, _shadowTransform.position.y, _shadowTransform.position.z );
					WSAudioManager.Instance.FadeSFX(_callLoopSFX, 0.35f);
					_callLoopSFX = null;
				}
			}
			else if(_callChannelTimer.IsReady())
			{
				if(!_animation.IsPlaying(ANIM_FLY))
				{
					_animation.Play(ANIM_FLY);
				}
				
				_isFlyingDown = true;
				
				callAuraGO.SetActive(false);
				
				_callChannelTimer.SetCDToMax();
			}
			else
			{
				_callChannelTimer.UpdateCD();
			}
			
			// The rise timer stops counting once the call fires. It was rearmed at the call, so
			// the next flight gets the full rise.
			if(!_called)
			{
				_flyDurationCD.UpdateCD();
			}
			
			UpdateFloating();
		}
		else
		{
			_flyTimer.UpdateCD();
		}
	}
	
	/// <summary>
	/// While rising, shrinks the shadow by 0.5 per second until its x scale is at or below 0.35;
	/// from full size that takes about 1.3 seconds. While descending, it grows the shadow back and
	/// snaps it to 1. While hovering after the call the scale is left alone.
	/// </summary>
	private void UpdateFloating()
	{
		if(_isFlying && !_isFlyingDown && !_called)
		{
			if(shadow.scale.x > 0.35f)
			{
				shadow.scale = new Vector3(shadow.scale.x - (0.5f * Time.deltaTime),
										   shadow.scale.y - (0.5f * Time.deltaTime),
										   shadow.scale.z - (0.5f * Time.deltaTime));
			}
		}
		else if(_isFlying && _isFlyingDown)
		{
			if(shadow.scale.x < 1)
			{
				shadow.scale = new Vector3(shadow.scale.x + (0.5f * Time.deltaTime),
										   shadow.scale.y + (0.5f * Time.deltaTime),
										   shadow.scale.z + (0.5f * Time.deltaTime));
			}
			else
			{
				shadow.scale = new Vector3(1,
										   1,
										   1);
			}
		}
	}
	
	/// <summary>
	/// Switches to idle after _walkTimer and back to walking after _idleTimer. The switch to idle
	/// clears _canPerformAction and the switch to walking sets it, so actions gated on that flag
	/// wait out the idle. Does nothing while any other clip plays.
	/// </summary>
	private void UpdateWalkAndIdle()
	{
		if(_animation.IsPlaying(ANIM_WALK))
		{
			_movementSpeed = MOVEMENT_SPEED;
			
			if(_walkTimer.IsReady())
			{
				_walkTimer.SetCDToMax();
				_animation.Play(ANIM_IDLE);
				_canPerformAction = false;
			}
			else
			{
				_walkTimer.UpdateCD();
			}
		}
		else if(_animation.IsPlaying(ANIM_IDLE))
		{
			_movementSpeed = 0;
			
			if(_idleTimer.IsReady())
			{
				_idleTimer.SetCDToMax();
				_animation.Play(ANIM_WALK);
				_canPerformAction = true;
			}
			else if(_isOnField)
			{
				// Copies that are still fading in keep idling instead of walking.
				_idleTimer.UpdateCD();
			}
		}
	}
	
	/// <summary>
	/// Starts the strike when ATK1 is not playing, and while it plays, kills the collider's target
	/// from frame 9 on. The start condition lets the strike interrupt idling or a dash, even though
	/// both leave _canPerformAction false.
	/// </summary>
	private void UpdateAttack1()
	{
		if(!_animation.IsPlaying(ANIM_ATK1))
		{
			if(_canPerformAction || !_animation.IsPlaying(ANIM_WALK))
			{
				_movementSpeed = 0;
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_atk, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Atk, false, false);
				
				_animation.Play(ANIM_ATK1);
				
				_animation.AnimationCompleted = Atk1AnimationCompleteDelegate;
				
				_canPerformAction = false;
			}
		}
		else if(_animation.CurrentFrame >= 9)
		{
			if(chargeCollider.target != null)
			{
				// Clearing target and isCollided keeps later frames from calling Die again and
				// stops Update from retriggering the strike.
				chargeCollider.target.Die();
				chargeCollider.target = null;
				chargeCollider.isCollided = false;
			}
		}
	}
	
    /// <summary>
    /// After a strike that began from a dash, backs off at the dash speed with the retreat clip
    /// until UpdateRetreat sees _retreatXPos. After a plain strike it resumes walking. It unhooks
    /// itself so later clips do not run it.
    /// </summary>
    private void Atk1AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		if(_wasCharging)
		{
			_movementSpeed = -CHARGE1_SPEED;
			
			_animation.Play(ANIM_RETREAT);
			
			_wasCharging = false;
		}
		else
		{
			_animation.Play(_previousAnimation);
		}
		
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// The retreat moves toward larger x, so reaching or passing the dash's start x ends it and
	/// restores walking, speed and actions.
	/// </summary>
	private void UpdateRetreat()
	{
		if(_animation.IsPlaying(ANIM_RETREAT))
		{
			if(_myTransform.position.x >= _retreatXPos)
			{
				_movementSpeed = MOVEMENT_SPEED;
				_animation.Play(ANIM_WALK);
				_canPerformAction = true;
			}
		}
	}
	
	/// <summary>
	/// The cooldown only counts down while neither Attack 2 clip plays, and the attack starts only
	/// when it is ready and actions are allowed. The completion callbacks then alternate the swing
	/// and finish clips until _numberOfClawSwipe swipes are cast.
	/// </summary>
	private void UpdateAttack2()
	{
		if(!_animation.IsPlaying(ANIM_ATK2) && !_animation.IsPlaying(ANIM_ATK2FIN))
		{
			if(_atk2Cooldown.IsReady())
			{
				if(_canPerformAction == true)
				{
					_numberOfClawSwipeCasted = 0;
					_movementSpeed = 0;
					
					_animation.Play(ANIM_ATK2);
					
					_animation.AnimationCompleted = Atk2AnimationCompleteDelegate;
					
					_atk2Cooldown.SetCDToMax();
					_canPerformAction = false;
				}
			}
			else
			{
				_atk2Cooldown.UpdateCD();
			}
		}
	}
	
	/// <summary>
	/// Each finished swing spawns one claw swipe 33 units left of and 35.5 units above the boss,
	/// initialised with the boss's row. It then hands off to the finish clip, whose callback
	/// decides whether to swing again.
	/// </summary>
	private void Atk2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_numberOfClawSwipeCasted ++;
		
		GameObject clawSwipe = Instantiate(furyClawSwipeGO, _myTransform.position + new Vector3(-33, 35.5f), Quaternion.identity) as GameObject;
		FuryClawSwipe clawSwipeDmg = (FuryClawSwipe)clawSwipe.GetComponent(typeof(FuryClawSwipe));
		clawSwipeDmg.Initialize(OnRowNumber);
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_swipe_atk, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Swipe_Atk, false, false);
		
		_animation.Play(ANIM_ATK2FIN);
		_animation.AnimationCompleted = Atk2FinAnimationCompleteDelegate;
	}
	
	/// <summary>
	/// Trace with _numberOfClawSwipe at 1: the swing callback raised the count to 1, and 1 &lt; 1
	/// fails, so the attack ends. Ending restores walking and actions, and a ready dash cooldown is
	/// set back to 1.0 before it can fire.
	/// </summary>
	private void Atk2FinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		if(_numberOfClawSwipeCasted < _numberOfClawSwipe)
		{
			_animation.Play(ANIM_ATK2);
			_animation.AnimationCompleted = Atk2AnimationCompleteDelegate;
		}
		else
		{
			_animation.Play(_previousAnimation);
			_canPerformAction = true;
			_animation.AnimationCompleted = null;
			
			if(_chargeCooldown.IsReady())
			{
				_chargeCooldown.Cooldown = 1.0f;
			}
		}
	}
	
	/// <summary>
	/// Starts the dash toward smaller x and saves the start x as _retreatXPos. In this class the
	/// dash clip is only replaced by the melee strike that chargeCollider triggers, whose callback
	/// then starts the retreat.
	/// </summary>
	private void UpdateCharge1()
	{
		if(!_animation.IsPlaying(ANIM_CHARGE1))
		{
			if(_chargeCooldown.IsReady())
			{
				if(_canPerformAction == true)
				{
					_wasCharging = true;
					
					_movementSpeed = CHARGE1_SPEED;
					_retreatXPos = _myTransform.position.x;
					
					_animation.Play(ANIM_CHARGE1);
					
					_chargeCooldown.SetCDToMax();
					_canPerformAction = false;
				}
			}
			else
			{
				_chargeCooldown.UpdateCD();
			}
		}
	}
	
	/// <summary>
	/// Called only while the sweep plays. Passing x = -320 while moving left, or x = 2240 while
	/// moving right, flips the sprite, reverses speed, moves to a new row and counts one crossing.
	/// The row is a random ally's row when FindTarget finds one, otherwise a random row 1 to 5. The
	/// y is TILE_HEIGHT * (6 - row) + Y_OFFSET, so row 2 gives 4 * TILE_HEIGHT - 29.
	/// </summary>
	private void UpdateMovementAndDirection()
	{
		if(_myTransform.position.x < -320 && _movementSpeed > 0)
		{
			_myTransform.localScale = new Vector3(_myTransform.localScale.x * -1, _myTransform.localScale.y, _myTransform.localScale.z);
					
			_movementSpeed *= -1;
			
			Spirit newSelectedTarget = FindTarget();
			
			if(newSelectedTarget != null)
			{
				_myTransform.position = new Vector3(_myTransform.position.x, (WSStatic.TILE_HEIGHT * (6 - newSelectedTarget.OnRowNumber)) + Y_OFFSET, _myTransform.position.z);
				OnRowNumber = newSelectedTarget.OnRowNumber;
			}
			else
			{
				int selectedTarget = UnityEngine.Random.Range(1, 6);
				_myTransform.position = new Vector3(_myTransform.position.x, (WSStatic.TILE_HEIGHT * (6 - selectedTarget)) + Y_OFFSET, _myTransform.position.z);
				OnRowNumber = selectedTarget;
			}
			
			// The sorting layer and health bar follow the new row, for example "ERow3".
			renderer.sortingLayerName = "ERow" + OnRowNumber;
					
			_health.RefreshHealthBar();
					
			_numberOfCharges ++;
		}
		else if(_myTransform.position.x > 2240 && _movementSpeed < 0)
		{
			_myTransform.localScale = new Vector3(_myTransform.localScale.x * -1, _myTransform.localScale.y, _myTransform.localScale.z);
					
			_movementSpeed *= -1;
			
			// When the count already meets the maximum at the right edge, the row is random and
			// move.stopAtThisValue is set to _retreatXPos.
			if(_numberOfCharges >= _maxNumberOfCharges)
			{
				move.stopAtThisValue = _retreatXPos;
				
				int selectedTarget = UnityEngine.Random.Range(1, 6);
				_myTransform.position = new Vector3(_myTransform.position.x, (WSStatic.TILE_HEIGHT * (6 - selectedTarget)) + Y_OFFSET, _myTransform.position.z);
				OnRowNumber = selectedTarget;
			}
			else
			{
				Spirit newSelectedTarget = FindTarget();
				
				if(newSelectedTarget != null)
				{
					_myTransform.position = new Vector3(_myTransform.position.x, (WSStatic.TILE_HEIGHT * (6 - newSelectedTarget.OnRowNumber)) + Y_OFFSET, _myTransform.position.z);
					OnRowNumber = newSelectedTarget.OnRowNumber;
				}
				else
				{
					int selectedTarget = UnityEngine.Random.Range(1, 6);
					_myTransform.position = new Vector3(_myTransform.position.x, (WSStatic.TILE_HEIGHT * (6 - selectedTarget)) + Y_OFFSET, _myTransform.position.z);
					OnRowNumber = selectedTarget;
				}
			}
			
			renderer.sortingLayerName = "ERow" + OnRowNumber;
					
			_health.RefreshHealthBar();
					
			_numberOfCharges ++;
		}
	}
	
	/// <summary>
	/// Starts the sweep when it is ready and actions are allowed, resetting the crossing count.
	/// While the sweep plays, edge handling runs every frame. With a maximum of 4, the crossings go
	/// left edge 1, right edge 2, left edge 3, right edge 4. The sweep then ends when the boss,
	/// moving left again, reaches _retreatXPos.
	/// </summary>
	private void UpdateCharge2()
	{
		if(!_animation.IsPlaying(ANIM_CHARGE2))
		{
			if(_charge2Cooldown.IsReady())
			{
				if(_canPerformAction == true)
				{
					_numberOfCharges = 0;
					
					PlayCharge2();
					
					_charge2Cooldown.SetCDToMax();
				}
			}
			else
			{
				_charge2Cooldown.UpdateCD();
			}
		}
		else
		{
			UpdateMovementAndDirection();
			
			if(_numberOfCharges >= _maxNumberOfCharges)
			{
				if(_myTransform.position.x <= _retreatXPos && _movementSpeed > 0)
				{
					_animation.Play(_previousAnimation);
					chargeProjectile.SetActive(false);
							
					// Ready flight and dash cooldowns are set back to 0.5 and 0.75, so neither
					// fires on the frame the sweep hands back control.
					if(_flyTimer.IsReady())
					{
						_flyTimer.Cooldown = 0.5f;
					}
							
					if(_chargeCooldown.IsReady())
					{
						_chargeCooldown.Cooldown = 0.75f;
					}
					
					_canPerformAction = true;
					_allowNegativeX = false;
					
					// Restores the collider that PlayCharge2 disabled for the sweep.
					collider.enabled = true;
					
					if(_chargeLoopSFX != null)
					{
						WSAudioManager.Instance.StopSFX(_chargeLoopSFX);
						_chargeLoopSFX = null;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Disables the collider, broadcasts RemoveQueue to allies, saves the start x as the return
	/// point and launches at CHARGE2_SPEED, with the charge projectile drawn one sorting step above
	/// the sprite. The looping sound starts only if none is held, so repeated calls do not stack
	/// loops.
	/// </summary>
	private void PlayCharge2()
	{
		collider.enabled = false;
				
		if(_alliesParent != null)
		{
			_alliesParent.BroadcastMessage("RemoveQueue", this);
		}
				
		_retreatXPos = _myTransform.position.x;
				
		_canPerformAction = false;
		_movementSpeed = CHARGE2_SPEED;
				
		if(!chargeProjectile.activeSelf)
		{
			chargeProjectile.SetActive(true);
			chargeProjectile.renderer.sortingOrder = renderer.sortingOrder + 1;
		}
		
		// Stays set for the whole sweep and is cleared when UpdateCharge2 ends it.
		_allowNegativeX = true;
		
		if(_chargeLoopSFX == null)
		{
			_chargeLoopSFX = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_charge, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Charge, false, true);
		}
		
		_animation.Play(ANIM_CHARGE2);
	}
	
	/// <summary>
	/// Random.Range(1, 4) yields 1, 2 or 3, picking one of three waves from the current phase's
	/// table. Phase 4's table also serves any other _phaseNumber. Survival play hands the summon to
	/// the level manager instead.
	/// </summary>
	private IEnumerator SummonReinforcements()
	{
		if(!_isSurvival)
		{
			if(_phaseNumber == 1)
			{
				SummonWave(UnityEngine.Random.Range(1, 4));
			}
			else if(_phaseNumber == 2)
			{
				SummonWave_75(UnityEngine.Random.Range(1, 4));
			}
			else if(_phaseNumber == 3)
			{
				SummonWave_50(UnityEngine.Random.Range(1, 4));
			}
			else
			{
				SummonWave_25(UnityEngine.Random.Range(1, 4));
			}
		}
		else
		{
			_levelManager.BossSummonFromSurvival();
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Maps 1 to 3 onto the phase-1 waves; any other value spawns nothing.
	/// </summary>
	private void SummonWave(int randomNumber)
	{
		switch(randomNumber)
		{
			case 1:
				Wave1SE();
				break;
				
			case 2:
				Wave2SE();
				break;
				
			case 3:
				Wave3SE();
				break;
		}
	}
	
	/// <summary>
	/// Same mapping for the phase-2 waves.
	/// </summary>
	private void SummonWave_75(int randomNumber)
	{
		switch(randomNumber)
		{
			case 1:
				Wave1_75SE();
				break;
				
			case 2:
				Wave2_75SE();
				break;
				
			case 3:
				Wave3_75SE();
				break;
		}
	}
	
	private void SummonWave_50(int randomNumber)
	{
		switch(randomNumber)
		{
			case 1:
				Wave1_50SE();
				break;
				
			case 2:
				Wave2_50SE();
				break;
				
			case 3:
				Wave3_50SE();
				break;
		}
	}
	
	private void SummonWave_25(int randomNumber)
	{
		switch(randomNumber)
		{
			case 1:
				Wave1_25SE();
				break;
				
			case 2:
				Wave2_25SE();
				break;
				
			case 3:
				Wave3_25SE();
				break;
		}
	}
	
	/// <summary>
	/// Rows are drawn by rejection loops over 1 to 5. The first row avoids the boss's current row,
	/// and the second avoids only the first, so it may share the boss's row. Easy mode scales the
	/// spawns from level 33, other modes from 41.
	/// </summary>
	private void Wave1SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave2SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 10, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 10, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave3SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("RoboRocketeer", 10, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("RoboRocketeer", 10, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	/// <summary>
	/// Three distinct rows are drawn, and the first two spawns share randomRow. The third loop
	/// rejects two values, leaving three candidates, so it always ends.
	/// </summary>
	private void Wave1_75SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboRocketeer", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboRocketeer", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave2_75SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboGuard", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboGuard", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave3_75SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("EvilBunny", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("EvilBunny", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	/// <summary>
	/// Same row scheme with a fourth distinct row drawn. The last loop rejects three values and
	/// leaves two candidates, so it always ends.
	/// </summary>
	private void Wave1_50SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		int randomRow4 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboRocketeer", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboRocketeer", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave2_50SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		int randomRow4 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave3_50SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		int randomRow4 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboGuard", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("RoboGuard", 10, randomRow2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	/// <summary>
	/// Each of the four spawns gets its own row here, and every loop ends because at most three of
	/// the five rows are ever rejected.
	/// </summary>
	private void Wave1_25SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		int randomRow4 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("Leapie", 5, randomRow2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, randomRow4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("Leapie", 5, randomRow2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, randomRow4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	private void Wave2_25SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		int randomRow4 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("Leapie", 5, randomRow2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 15, randomRow3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("Leapie", 5, randomRow2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	/// <summary>
	/// Spawns copies of this boss from the "Cecilia" prefab: two on Easy and three otherwise, at x
	/// 1600, 1500 and 1400 on distinct rows, with the first row avoiding the boss's own. Each copy
	/// is parented to the level manager and given FacingDirection -x. It is levelled from 33 on
	/// Easy or 41 otherwise, and kept without a collider until its TeleportToField coroutine
	/// finishes.
	/// </summary>
	private void SpawnCecilias()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		int selectedLevel = 41;
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			selectedLevel = 33;
		}
		
		{
			// The y leaves out Y_OFFSET because the copy's Start, run at once from
			// TeleportToField, translates it by Y_OFFSET itself.
			GameObject ceciliaEnemyObj = Instantiate(ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), new Vector3(1600, (WSStatic.TILE_HEIGHT * (6 - randomRow)), 0), Quaternion.identity) as GameObject;
			ceciliaEnemyObj.transform.parent = _levelManager.MyTransform;
			
			CeciliaEnemy cecilia = (CeciliaEnemy)ceciliaEnemyObj.GetComponent(typeof(CeciliaEnemy));
			
			cecilia.FacingDirection = new Vector3(-1, 0, 0);
			
			cecilia.OnRowNumber = randomRow;
			cecilia.renderer.sortingLayerName = "ERow" + randomRow;
			
			cecilia.SetLevelAndBonusMSpeed(WSStatic.GetScaleSpiritLevel(selectedLevel), 1.0f);
			
			cecilia.collider.enabled = false;
			
			// The coroutine runs on the clone, so it outlives this boss.
			cecilia.StartCoroutine(cecilia.TeleportToField());
		}
		
		{
			GameObject ceciliaEnemyObj = Instantiate(ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), new Vector3(1500, (WSStatic.TILE_HEIGHT * (6 - randomRow2)), 0), Quaternion.identity) as GameObject;
			ceciliaEnemyObj.transform.parent = _levelManager.MyTransform;
			
			CeciliaEnemy cecilia = (CeciliaEnemy)ceciliaEnemyObj.GetComponent(typeof(CeciliaEnemy));
			
			cecilia.FacingDirection = new Vector3(-1, 0, 0);
			
			cecilia.OnRowNumber = randomRow2;
			cecilia.renderer.sortingLayerName = "ERow" + randomRow2;
			
			cecilia.SetLevelAndBonusMSpeed(WSStatic.GetScaleSpiritLevel(selectedLevel), 1.0f);
			
			cecilia.collider.enabled = false;
			
			cecilia.StartCoroutine(cecilia.TeleportToField());
		}
		
		// The third copy appears only outside Easy mode, though its row is drawn in every mode.
		if(WingedSakuraDefence.Instance.LevelMode != Modes.LevelModes.Easy)
		{
			GameObject ceciliaEnemyObj = Instantiate(ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), new Vector3(1400, (WSStatic.TILE_HEIGHT * (6 - randomRow3)), 0), Quaternion.identity) as GameObject;
			ceciliaEnemyObj.transform.parent = _levelManager.MyTransform;
			
			CeciliaEnemy cecilia = (CeciliaEnemy)ceciliaEnemyObj.GetComponent(typeof(CeciliaEnemy));
			
			cecilia.FacingDirection = new Vector3(-1, 0, 0);
			
			cecilia.OnRowNumber = randomRow3;
			cecilia.renderer.sortingLayerName = "ERow" + randomRow3;
			
			cecilia.SetLevelAndBonusMSpeed(WSStatic.GetScaleSpiritLevel(selectedLevel), 1.0f);
			
			cecilia.collider.enabled = false;
			
			cecilia.StartCoroutine(cecilia.TeleportToField());
		}
	}
	
	/// <summary>
	/// Same four-row scheme as the other phase-4 waves, each spawn on its own row.
	/// </summary>
	private void Wave3_25SE()
	{
		int randomRow = UnityEngine.Random.Range(1, 6);
		
		while(randomRow == _onRowNumber)
		{
			randomRow = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow;
		int randomRow3 = randomRow;
		int randomRow4 = randomRow;
		
		while(randomRow2 == randomRow)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("Leapie", 5, randomRow2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 15, randomRow3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("RoboGuard", 5, randomRow, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("Leapie", 5, randomRow2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 15, randomRow3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
			_levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, randomRow4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(41), 1.0f);
		}
	}
	
	/// <summary>
	/// Runs Start first if Unity has not, because Start sets _isOnField and _canPerformAction to
	/// true and this method must override _isOnField afterwards. It marks the instance as a copy
	/// and pauses its idle timer while the summoning circle plays. Each frame, sprite and shadow
	/// alpha are set from the circle's ClipTimeSeconds. When the circle stops playing, alpha is
	/// forced to 1 and actions and the collider are enabled.
	/// </summary>
	public IEnumerator TeleportToField()
	{
		if(_hasStarted == false)
		{
			Start();
		}
		
		_isFakeCecilias = true;
		
		_isOnField = false;
		
		// Drawn on the copy's sorting layer, two steps behind the sprite.
		summoningCircle.renderer.sortingLayerName = renderer.sortingLayerName;
		summoningCircle.renderer.sortingOrder = renderer.sortingOrder - 2;
		summoningCircle.gameObject.SetActive(true);
		summoningCircle.Play("SummoningFull");
		
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.teleport_in, WingedSakuraDefence.Instance.GameOptionsAndSettings.Teleport_In, false, false);
		
		// The callback hides the circle, while the loop below waits on Playing rather than on the
		// callback.
		summoningCircle.AnimationCompleted = SummoningFullComplete;
		while(summoningCircle.Playing)
		{
			_animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, summoningCircle.ClipTimeSeconds);
			shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, summoningCircle.ClipTimeSeconds);
			yield return null;
		}
		_animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 1);
		shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, 1);
		
		_isOnField = true;
		
		_canPerformAction = true;
		
		collider.enabled = true;
	}
	
	/// <summary>
	/// Hides the circle and clears the callback on the boss's own animator, _animation, not the one
	/// on summoningCircle.
	/// </summary>
	private void SummoningFullComplete(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        summoningCircle.gameObject.SetActive(false);
		_animation.AnimationCompleted = null;
    }
}
