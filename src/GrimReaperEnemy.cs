/*
 * Runs a boss enemy on top of EnemySpirit. On each unpaused frame, Update picks a phase from the
 * health percentage and runs that phase's behaviours in a fixed order. While the boss is off the
 * field, it runs the teleport-in step instead. Every behaviour is gated by a cooldown timer and by
 * the shared _canPerformAction flag; starting any action clears the flag, so at most one action
 * starts per frame, and the next waits until the flag is set true again by the idle state, the
 * teleport-in coroutine or a finish callback. Each action is a chain of animation-completed
 * callbacks and coroutines: a cast dark ball, a scythe attack on allied spirits, a summon that
 * spawns ghost effects and reinforcement waves, and a fade-out and fade-in teleport to another
 * row. Waves come from per-phase tables, with a stronger set for level 11 entered from the fourth
 * entrance, and survival mode hands summoning to the level manager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GrimReaperEnemy : EnemySpirit
{
	//GrimReaperEnemy specific vars
	public GameObject reaperScytheGO;
	/// <summary>
	/// Created on the first scythe attack and reused after that. It is a separate scene object, so
	/// OnDestroy removes it with the boss.
	/// </summary>
	private ReaperScytheAttack _reaperScythe;
	
	/// <summary>
	/// Each timer is advanced with UpdateCD only in the branch that waits for it, and is rearmed
	/// with SetCDToMax when its action starts. A timer therefore stands still while its animation
	/// plays or while another state blocks that branch.
	/// </summary>
	private CooldownHandler _walkTimer;
	private CooldownHandler _idleTimer;
	private CooldownHandler _atkCooldown;
	private CooldownHandler _atk2Cooldown;
	/// <summary>
	/// Built in Start from the level mode. It is shorter outside Normal mode, and shorter again in
	/// the level 11 fourth-entrance battle and in survival.
	/// </summary>
	private CooldownHandler _callCooldown;
	/// <summary>
	/// Sets how long SummonCoroutine stays in the hold animation spawning ghosts before the wave is
	/// summoned.
	/// </summary>
	private CooldownHandler _callHoldCooldown;
	private CooldownHandler _teleportCooldown;
	private CooldownHandler _teleportToFieldCooldown;
	/// <summary>
	/// Limits how long Attack2 keeps finding new targets for the scythe: 4 in the level 11
	/// fourth-entrance battle and in survival, otherwise 2.
	/// </summary>
	private CooldownHandler _reapDuration;
	/// <summary>
	/// Spaces out ghost spawns inside the call hold. SummonCoroutine zeroes it so the first ghost
	/// appears on the first hold frame.
	/// </summary>
	private CooldownHandler _newGhostCD;
	/// <summary>
	/// Handle of the call loop sound, kept so it can be faded when the hold ends or stopped if the
	/// boss is destroyed mid-call.
	/// </summary>
	private AudioSource _callLoopSFX;
	
	public tk2dSpriteAnimator reaperBallStart;
	private Transform _reaperBallStartTransform;
	/// <summary>
	/// Set by FinishCastingReaperBallDelegate once the projectile exists, and polled by
	/// UpdateAttack1 to start the reverse animation.
	/// </summary>
	private bool _castedReaperBall;
	
	/// <summary>
	/// True for level 11 entered from the fourth entrance. It raises health to 13000, lengthens the
	/// reap, shortens the call cooldown and switches every wave table to its SE variant.
	/// </summary>
	private bool _isSecondBattle4EL11;
	/// <summary>
	/// Set only when the level 11 fourth-entrance case does not apply, because Start tests the two
	/// in an else-if chain.
	/// </summary>
	private bool _isSurvival;
	
	public GameObject reaperGhostGO;
	/// <summary>
	/// Ghosts spawned during the current call. At the start of the next call they are all moved to
	/// _reusableGhosts, so new ghost objects are instantiated only when that pool runs out.
	/// </summary>
	private List<ReaperGhost> _reaperGhosts;
	private List<ReaperGhost> _reusableGhosts;
	public tk2dSpriteAnimator callGlowAnimator;
	/// <summary>
	/// Cached transform tagged AlliesInPlayfield, filled lazily by FindTarget or UpdateTeleportOut.
	/// Its children are the scythe's candidate targets and receive the RemoveQueue broadcast.
	/// </summary>
	private Transform _alliesParent;
	
	/// <summary>
	/// True from the start of TeleportToField until it finishes, which stops UpdateTeleportIn from
	/// starting it twice.
	/// </summary>
	private bool _isTeleportingToField;
	public bool IsTeleporting { get { return _isTeleporting; } }
	/// <summary>
	/// True while the Teleport coroutine fades the boss out. Update skips all phase logic during
	/// that time.
	/// </summary>
	private bool _isTeleporting;
	/// <summary>
	/// False from the end of Teleport until TeleportToField completes. While it is false, Update
	/// only runs UpdateTeleportIn.
	/// </summary>
	private bool _isOnField;
	/// <summary>
	/// Raised on the first frame of phases 2 to 4 so the boss teleports as soon as it is idle and
	/// free, without waiting for the teleport cooldown.
	/// </summary>
	private bool _forceTeleport;
	/// <summary>
	/// Row picked by Teleport and applied by TeleportToField. Meanwhile _onRowNumber is -1.
	/// </summary>
	private int _holdRowNumber;
	
	/// <summary>
	/// Last phase entered, from 1 to 4. It detects the first frame of a new phase and selects the
	/// wave table in SummonReinforcements.
	/// </summary>
	private int _phaseNumber;
	
	public tk2dSpriteAnimator summoningCircle;
	
	/// <summary>
	/// Holds only the walk or idle animation. It is set by the walk/idle cycle and replayed by
	/// every action's finish callback.
	/// </summary>
	private string _previousAnimation;
	/// <summary>
	/// Starts false. The idle branch of UpdateWalkAndIdle turns it on, and each action turns it off
	/// when it starts.
	/// </summary>
	private bool _canPerformAction;
	
	/// <summary>
	/// Position that TeleportToField moves the boss back to. Teleport recomputes it for the new
	/// row.
	/// </summary>
	private Vector3 _holdPosition;
	
	private AudioSource _emergencyCallLoop;
	/// <summary>
	/// Scythe target. It is chosen when the attack starts and replaced inside Attack2 when it
	/// becomes null or done.
	/// </summary>
	private Spirit _target;
	
	//Animation names
	public const string ANIM_IDLE = "GrimReaper_Idle";
	private const string ANIM_WALK = "GrimReaper_Walk";
	
	//Call (summon allies) animations
	private const string ANIM_CALL_START = "GrimReaper_Call";
	private const string ANIM_CALL_HOLD = "GrimReaper_Call_Hold";
	private const string ANIM_CALL_REVERSE = "GrimReaper_Call_Reverse";
	
	//Attack1 (Dark Ball)
	public const string ANIM_ATK1_START = "GrimReaper_Attack1";
	public const string ANIM_ATK1_HOLD = "GrimReaper_Attack1_Hold";
	public const string ANIM_ATK1_REVERSE = "GrimReaper_Attack1_Reverse";
	
	//Attack2 (Scythe)
	public const string ANIM_ATK2_START = "GrimReaper_Attack2";
	public const string ANIM_ATK2_LOOP = "GrimReaper_Attack2_Loopable";
	public const string ANIM_ATK2_FINISH = "GrimReaper_Attack2_Finish";
	
	//FSM values
	public const int MAX_HEALTH = 7250;
	public const int SPIRIT_LEVEL = 1;
	public const int ARMOR = 1;
	public const int EXP_WORTH_AMOUNT = 0;
	public const int KILLS_TO_UNLOCK = 9999;
	public const WSDElements.Elements ELEMENT = WSDElements.Elements.None;
	public const WSDElements.Elements WEAKNESS = WSDElements.Elements.Fire;
	public const SpiritType SPIRIT_TYPE = SpiritType.BOSS;
	public const int TILE_SPACE = 1;
	public const int SPIRITUAL_ENERGY_WORTH = 999;
	public const int SAKURA_COIN = 0;
	public const string SPECIAL = "Nothing special.";
	private const SpecialType SPECIALTYPE = SpecialType.NONE;
	public const float ARMOR_PER_LEVEL_MODIFIER = 1.125f;
	public const float HP_PER_LEVEL_MODIFIER = 1.15f;
	
	private const float MOVEMENT_SPEED = 20f;
	public new const string NAME = "GrimReaperEnemy";
	/// <summary>
	/// Added to the spawn translation in Start and to the row-height formula in Teleport.
	/// </summary>
	private const float Y_OFFSET = -34.5f;
	
	void Start()
	{
		// Health and mode flags must be decided before Instantiate, which takes the health value,
		// and before the cooldowns, which read the flags.
		int health = MAX_HEALTH;
		if(WingedSakuraDefence.Instance.ChosenLevel == 11
		&& WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.FourthEntrance)
		{
			health = 13000;
			_isSecondBattle4EL11 = true;
		}
		else if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
		{
			_isSurvival = true;
		}
		
		//Execute EnemySpirit's Instantiate function
		Instantiate(NAME, health, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE,
		            MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE, WEAKNESS,
		            SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);

		// Shifts the spawned boss 50 units toward decreasing x and by Y_OFFSET vertically.
		_myTransform.Translate(-50f, Y_OFFSET, 0f);
		
		// Walk lasts 2, idle 6, the ball cooldown 10 and the scythe cooldown 45, in whatever units
		// CooldownHandler counts.
		_walkTimer = new CooldownHandler("GrimReaperWalk", 2f, 2f);
		_idleTimer = new CooldownHandler("GrimReaperIdle", 6f, 6f);
		_atkCooldown = new CooldownHandler("GrimReaperAtk1", 10f, 10f);
		_atk2Cooldown = new CooldownHandler("GrimReaperAtk2", 45f, 45f);
		
		// Normal mode gets the longer call and teleport cooldowns. Every other mode gets the
		// shorter ones.
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_callCooldown = new CooldownHandler("GrimReaperCall", 2f, 25f); //medium
			_teleportCooldown = new CooldownHandler("Teleport", 25f, 25f); //medium
		}
		else
		{
			if(_isSecondBattle4EL11 || _isSurvival)
			{
				_callCooldown = new CooldownHandler("GrimReaperCall", 2f, 15f);
			}
			else
			{
				_callCooldown = new CooldownHandler("GrimReaperCall", 2f, 18f); //short
			}
			_teleportCooldown = new CooldownHandler("Teleport", 15f, 15f); //short
		}
		
		// The hold stage of a call lasts 2 in every mode.
		_callHoldCooldown = new CooldownHandler("GrimReaperCallHold", 2f, 2f);
		
		_teleportToFieldCooldown = new CooldownHandler("TeleportToField", 1f, 1f);
		
		if(_isSecondBattle4EL11 || _isSurvival)
		{
			_reapDuration = new CooldownHandler("ReapDuration", 4f, 4f);
		}
		else
		{
			_reapDuration = new CooldownHandler("ReapDuration", 2f, 2f);
		}
		
		// The ghost timer starts at 0, and SummonCoroutine sets Cooldown to 0 again before each
		// hold.
		_newGhostCD = new CooldownHandler("NewGhostCD", 0f, 0.1f);
		
		_reaperGhosts = new List<ReaperGhost>();
		_reusableGhosts = new List<ReaperGhost>();
		
		//Summoning circle
		this.summoningCircle.renderer.sortingLayerName = this.renderer.sortingLayerName;
		this.summoningCircle.renderer.sortingOrder = this.renderer.sortingOrder - 2;
		
		//Looping animation (walk) is first to play
		_previousAnimation = ANIM_WALK;

		//Attack1 ball
		_reaperBallStartTransform = reaperBallStart.transform;
		// The ball start effect uses the "PRow" layer for the boss's current row. TeleportToField
		// updates it after a row change.
		this.reaperBallStart.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
		this.reaperBallStart.renderer.sortingOrder = this.renderer.sortingOrder;
		
		// The boss starts on the field with no teleport pending, and its spawn position is the
		// initial hold position.
		_holdPosition = _myTransform.position;
		_isOnField = true;
		_isTeleportingToField = false;
		_isTeleporting = false;
		_forceTeleport = false;
		
		_phaseNumber = 1;
	}
	
	/// <summary>
	/// Hides EnemySpirit.Update and calls it explicitly first. The phase comes from the health
	/// percentage. For example, 80 runs phase 1, exactly 75 or 60 runs phase 2, 30 runs phase 3 and
	/// 10 runs phase 4. At 0 or below no phase runs.
	/// </summary>
	void Update()
	{
		base.Update();
		
		if(!WingedSakuraDefence.Instance.IsPaused)
		{
			// Phase logic runs only while the boss is fully on the field and no teleport is in
			// progress in either direction.
			if(_isOnField
			&& !_isTeleporting
			&& !_isTeleportingToField)
			{
				if(_health.HitPointPercent > 75f)
				{
					this.UpdatePhase1();
				}
				else if(_health.HitPointPercent <= 75f
				&& _health.HitPointPercent > 50f)
				{
					this.UpdatePhase2();
				}
				else if(_health.HitPointPercent <= 50f
				&& _health.HitPointPercent > 25f)
				{
					this.UpdatePhase3();
				}
				else if(_health.HitPointPercent <= 25f
				&& _health.HitPointPercent > 0f)
				{
					this.UpdatePhase4();
				}
			}
			else
			{
				// This is also reached while teleporting out, but UpdateTeleportIn acts only once
				// the boss is off the field and not already returning.
				this.UpdateTeleportIn();
			}
		}
	}
	
	/// <summary>
	/// Resets the effect to its first frame and hooks its completion before playing, so every cast
	/// ends in FinishCastingReaperBallDelegate.
	/// </summary>
	private void PlayReaperBallStart()
	{
		this.reaperBallStart.gameObject.SetActive(true);

		this.reaperBallStart.StopAndResetFrame();
		this.reaperBallStart.AnimationCompleted = this.FinishCastingReaperBallDelegate;
		this.reaperBallStart.Play();
	}
	
	/// <summary>
	/// Completion callback of the ball start effect. It takes a projectile from the shared pool at
	/// the effect's position and launches it toward decreasing x on the boss's row, then raises
	/// _castedReaperBall so UpdateAttack1 can play the reverse animation. Finally it unhooks itself
	/// and hides the effect until the next cast.
	/// </summary>
	private void FinishCastingReaperBallDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		Projectile reaperBall = ReusableObjects.Instance.CreateProjectile();

		// The projectile gets a new Vector3 built from the effect's coordinates rather than a live
		// reference to the transform.
		Vector3 tempPos = new Vector3(_reaperBallStartTransform.position.x,
		                                    _reaperBallStartTransform.position.y,
		                                    _reaperBallStartTransform.position.z);
		
		reaperBall.MyTransform.position = tempPos;
		
		// The direction (-1, 0, 0) sends the ball toward decreasing x. The row number keeps it on
		// the boss's lane, and the other arguments are passed as given.
		reaperBall.Initialize(new Vector3(-1f, 0f, 0f), WSDElements.Elements.Dark, 0f, 0, 1000f, 
		                      2500f, "ReaperBall_Impact", "ReaperBall_Loop", this.OnRowNumber, 
		                      new Vector3(35f, -109.5f, 0f), new Vector3(0.8f, 0.8f, 0.8f), false);
		
		reaperBall.PlaySound(WSAudioManager.SfxAudioName.dark_ball_cast, WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Cast);
		reaperBall.PlaySound(true, 
		                     WSAudioManager.SfxAudioName.dark_ball_loop, WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Loop,
		                     WSAudioManager.SfxAudioName.dark_ball_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Impact);
		
		_castedReaperBall = true;
		// Unhooking is needed because the same animator is reused for the next cast, which sets
		// the callback again.
		this.reaperBallStart.AnimationCompleted = null;
		this.reaperBallStart.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Phase 1 runs no teleport and no scythe. Only the ball, the call and the walk/idle cycle are
	/// active.
	/// </summary>
	private void UpdatePhase1()
	{
		this.UpdateAttack1();
		this.UpdateCall();
		this.UpdateWalkAndIdle();
	}
	
	/// <summary>
	/// On the first frame of phase 2, the scythe cooldown is zeroed and a teleport is forced.
	/// UpdateTeleportOut runs first, so when the boss is idle and free the teleport takes
	/// _canPerformAction ahead of the attacks. The scythe stays ready until a later frame where it
	/// is allowed and a target exists.
	/// </summary>
	private void UpdatePhase2()
	{
		//Is this the first time the grim reaper has entered this phase of battle? If so, prepare teleport and attack 2.
		if(_phaseNumber != 2)
		{
			_phaseNumber = 2;
			_atk2Cooldown.Cooldown = 0f;
			_forceTeleport = true;
		}
		
		this.UpdateTeleportOut();
		this.UpdateAttack1();
		this.UpdateAttack2();
		this.UpdateCall();
		this.UpdateWalkAndIdle();
	}

	/// <summary>
	/// Same first-frame setup as phase 2: scythe made ready and a forced teleport. It runs once
	/// when health drops to 50 percent or below.
	/// </summary>
	private void UpdatePhase3()
	{
		if(_phaseNumber != 3)
		{
			_phaseNumber = 3;
			_atk2Cooldown.Cooldown = 0f;
			_forceTeleport = true;
		}

		this.UpdateTeleportOut();
		this.UpdateAttack1();
		this.UpdateAttack2();
		this.UpdateCall();
		this.UpdateWalkAndIdle();
	}
	
	/// <summary>
	/// Same first-frame setup for the last quarter of health.
	/// </summary>
	private void UpdatePhase4()
	{
		if(_phaseNumber != 4)
		{
			_phaseNumber = 4;
			_atk2Cooldown.Cooldown = 0f;
			_forceTeleport = true;
		}
		
		this.UpdateTeleportOut();
		this.UpdateAttack1();
		this.UpdateAttack2();
		this.UpdateCall();
		this.UpdateWalkAndIdle();
	}
	
	/// <summary>
	/// Ball attack chain: ATK1_START, then the hold animation through AtkAnimationCompleteDelegate,
	/// then the ball start effect through AtkAnimationHoldCompleteDelegate. The projectile is
	/// spawned by FinishCastingReaperBallDelegate, and this method then sees _castedReaperBall and
	/// plays ATK1_REVERSE, whose callback hands control back. The whole method is skipped while the
	/// start animation or the ball effect is playing, so the cooldown only ticks outside those
	/// stages.
	/// </summary>
	private void UpdateAttack1()
	{
		if(!_animation.IsPlaying(ANIM_ATK1_START)
		&& !reaperBallStart.IsPlaying("ReaperBall_Start"))
		{
			if(_atkCooldown.IsReady())
			{
				if(_canPerformAction
				&& !_animation.IsPlaying(ANIM_ATK1_REVERSE))
				{
					// Cleared so the reverse check below cannot fire until this cast's projectile
					// actually exists.
					_castedReaperBall = false;

					// Stops walking movement for the cast. The walk branch of UpdateWalkAndIdle
					// restores the speed later.
					_movementSpeed = 0f;
					
					_animation.Play(ANIM_ATK1_START);
					_animation.AnimationCompleted = this.AtkAnimationCompleteDelegate;
					
					_atkCooldown.SetCDToMax();
					
					_canPerformAction = false;
				}
			}
			else
			{
				_atkCooldown.UpdateCD();
			}
			
			// Runs only while this attack still holds control (_canPerformAction false) and the
			// reverse is not already playing, so the reverse starts exactly once per cast.
			if(_castedReaperBall
			&& !_canPerformAction
			&& !_animation.IsPlaying(ANIM_ATK1_REVERSE))
			{
				_animation.Play(ANIM_ATK1_REVERSE);
				_animation.AnimationCompleted = this.AtkFinAnimationCompleteDelegate;
			}
		}
	}
	
	/// <summary>
	/// Scythe attack. It starts only when the boss is free and FindTarget returns a spirit. With no
	/// target, nothing happens and the cooldown stays ready, so it tries again on every allowed
	/// frame.
	/// </summary>
	private void UpdateAttack2()
	{
		if(!_animation.IsPlaying(ANIM_ATK2_START)
		&& !_animation.IsPlaying(ANIM_ATK2_LOOP)
		&& !_animation.IsPlaying(ANIM_ATK2_FINISH))
		{
			if(_atk2Cooldown.IsReady())
			{
				if(_canPerformAction)
				{
					// The target chosen here is the one Attack2 first aims at. Attack2 replaces it
					// if it is gone by then.
					_target = this.FindTarget();
					if(_target != null)
					{
						_movementSpeed = 0f;
						
						_animation.Play(ANIM_ATK2_START);
						WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.reaper_scythe, WingedSakuraDefence.Instance.GameOptionsAndSettings.Reaper_Scythe);
						_animation.AnimationCompleted = this.Atk2AnimationCompleteDelegate;
						
						_atk2Cooldown.SetCDToMax();
						
						_canPerformAction = false;
					}
				}
			}
			else
			{
				_atk2Cooldown.UpdateCD();
			}
		}
	}

	/// <summary>
	/// First link of the ball chain: after the start animation, play the hold animation and hand on
	/// to the hold callback.
	/// </summary>
	private void AtkAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(ANIM_ATK1_HOLD);
		_animation.AnimationCompleted = this.AtkAnimationHoldCompleteDelegate;
	}
	
	/// <summary>
	/// The callback is cleared because the next stage completes on the ball effect's animator, not
	/// on the boss's.
	/// </summary>
	private void AtkAnimationHoldCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		this.PlayReaperBallStart();
		_animation.AnimationCompleted = null;
	}

	/// <summary>
	/// The looping part of the scythe attack needs frame-by-frame waiting, so it runs as a
	/// coroutine.
	/// </summary>
	private void Atk2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		StartCoroutine(this.Attack2());
	}
	
	/// <summary>
	/// Plays the looping scythe animation and, for the length of _reapDuration, keeps pointing the
	/// scythe at a live target. Each time the scythe finishes a swing, the target is checked and
	/// the scythe is initialized again. The loop also ends early when the boss dies or when no
	/// allied spirits remain. It then waits for the last swing to finish before playing
	/// ATK2_FINISH, whose callback hands control back.
	/// </summary>
	private IEnumerator Attack2()
	{
		if(_reaperScythe == null)
		{
			// The scythe is parked far away from the play area until Initialize aims it at a
			// target.
			_reaperScythe = (Instantiate(reaperScytheGO, new Vector3(9999f, 9999f, 9999f), Quaternion.identity) as GameObject)
					.GetComponent<ReaperScytheAttack>();
		}
		
		_animation.Play(ANIM_ATK2_LOOP);
		
		_reapDuration.SetCDToMax();

		while(!_reapDuration.IsReady())
		{
			// Waits out a swing in progress while still counting down the reap time, one tick per
			// frame.
			while(_reaperScythe.IsPlayingAnimation()
			&& !_reaperScythe.FinishedScytheAttack)
			{
				// Every wait checks IsDead so a dying boss does not stay suspended in the
				// coroutine.
				if(IsDead){break;}
				_reapDuration.UpdateCD();
				yield return null;
			}
			if(IsDead){break;}
			
			// Picks a new target when the current one is gone or done. FindTarget samples one
			// random ally and can return null even when live allies exist.
			if(_target == null
			|| _target.IsDone)
			{
				_target = FindTarget();
				if(_target == null)
				{
					// _alliesParent is set at this point, because the attack only started after
					// FindTarget found a target. While any children remain, the search repeats
					// next frame. With none left, the reap ends.
					if(_alliesParent.childCount > 0)
					{
						_reapDuration.UpdateCD();
						yield return null;
						continue;
					}
					else
					{
						break;
					}
				}
			}
			
			if(_target != null
			&& !_target.IsDone)
			{
				// Starts a new swing at the current target. The inner wait above then holds the
				// loop until that swing is over.
				_reaperScythe.Initialize(_target);
			}

			_reapDuration.UpdateCD();
		}
		
		// After the reap time ends or the loop breaks, the last swing is allowed to finish before
		// the finish animation.
		while(!_reaperScythe.FinishedScytheAttack)
		{
			if(IsDead){break;}
			yield return null;
		}
		
		_animation.Play(ANIM_ATK2_FINISH);
		_animation.AnimationCompleted = this.Atk2FinAnimationCompleteDelegate;
	}
	
	/// <summary>
	/// Ends the ball attack by resuming walk or idle, unhooking the callback, giving back control
	/// and clearing the cast flag for the next cast.
	/// </summary>
	private void AtkFinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(_previousAnimation);
		
		_animation.AnimationCompleted = null;
		
		_canPerformAction = true;
		_castedReaperBall = false;
	}
	
	/// <summary>
	/// Ends the scythe attack. The next scythe waits for the full 45 cooldown set when this one
	/// started.
	/// </summary>
	private void Atk2FinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(_previousAnimation);
		
		_animation.AnimationCompleted = null;
		
		_canPerformAction = true;
	}

	/// <summary>
	/// Returns one random child of the allies container as a Spirit, or null. Null comes back when
	/// the tagged container cannot be found, when it has no children, when the chosen child has no
	/// Spirit, or when the chosen spirit is done. There is one draw and no retry: with three allies
	/// and one of them done, a call returns null one time in three.
	/// </summary>
	private Spirit FindTarget()
	{
		if(_alliesParent == null)
		{
			GameObject parentAllies = GameObject.FindGameObjectWithTag("AlliesInPlayfield");
			if(parentAllies != null)
			{
				_alliesParent = parentAllies.transform;
			}
			else
			{
				return null;
			}
		}
		
		if(_alliesParent.childCount > 0)
		{
			// The integer form of Random.Range excludes its upper bound, so with three children
			// the index is 0, 1 or 2.
			Transform randomChar = _alliesParent.GetChild(UnityEngine.Random.Range(0, _alliesParent.childCount));
			Spirit spirit = (Spirit)randomChar.GetComponent(typeof(Spirit));
			if(spirit != null
			&& spirit.IsDone)
			{
				return null;
			}
			else
			{
				return spirit;
			}
		}
		else
		{
			return null;
		}
	}
	
	#region Summoning minions
	/// <summary>
	/// Summon attack. It starts CALL_START with its sound, and CallP1CompleteDelegate then runs
	/// SummonCoroutine. The cooldown ticks only while no call animation is playing, and it is
	/// rearmed the moment the call starts.
	/// </summary>
	private void UpdateCall()
	{
		if(!_animation.IsPlaying(ANIM_CALL_START)
		&& !_animation.IsPlaying(ANIM_CALL_HOLD)
		&& !_animation.IsPlaying(ANIM_CALL_REVERSE))
		{
			if(_callCooldown.IsReady())
			{
				if(_canPerformAction)
				{
					_movementSpeed = 0f;
					
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.reaper_call_start, WingedSakuraDefence.Instance.GameOptionsAndSettings.Reaper_Call_Start);
					
					_animation.Play(ANIM_CALL_START);
					_animation.AnimationCompleted = this.CallP1CompleteDelegate;
					
					_callCooldown.SetCDToMax();

					_canPerformAction = false;
				}
			}
			else
			{
				_callCooldown.UpdateCD();
			}
		}
	}
	
	/// <summary>
	/// Unhooks itself, because SummonCoroutine sets the next callback only after the hold finishes.
	/// </summary>
	private void CallP1CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		StartCoroutine(this.SummonCoroutine());
		
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// Hold stage of the call. It shows the glow on the boss's row, starts the loop sound and
	/// spawns ghost effects at the _newGhostCD spacing until _callHoldCooldown runs out. It then
	/// summons the wave, hides the glow, fades the loop sound and plays CALL_REVERSE.
	/// </summary>
	private IEnumerator SummonCoroutine()
	{
		_animation.Play(ANIM_CALL_HOLD);
		
		this.callGlowAnimator.gameObject.SetActive(true);
		this.callGlowAnimator.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
		_callLoopSFX = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.reaper_call, WingedSakuraDefence.Instance.GameOptionsAndSettings.Reaper_Call, false, true);
		
		_callHoldCooldown.SetCDToMax();
		
		_newGhostCD.Cooldown = 0f; //CreateNewGhost immediately
		
		// Ghosts from the previous call go back into the pool, and CreateNewGhost takes from the
		// pool before instantiating.
		_reusableGhosts.AddRange(_reaperGhosts);
		_reaperGhosts.Clear();
		
		// One iteration per frame. Each frame either spawns a ghost and rearms the spacing timer,
		// or ticks it.
		while(!_callHoldCooldown.IsReady())
		{
			if(_newGhostCD.IsReady())
			{
				CreateNewGhost();
				_newGhostCD.SetCDToMax();
			}
			else
			{
				_newGhostCD.UpdateCD();
			}
			
			_callHoldCooldown.UpdateCD();
			
			yield return null;
		}
		
		// SummonReinforcements spawns the whole wave on its first step and then yields once.
		StartCoroutine(SummonReinforcements());
		
		this.callGlowAnimator.gameObject.SetActive(false);
		if(_callLoopSFX != null)
		{
			// The handle is dropped after fading so OnDestroy does not stop a sound that is
			// already fading out.
			WSAudioManager.Instance.FadeSFX(_callLoopSFX, 1f);
			_callLoopSFX = null;
		}
		
		_animation.Play(ANIM_CALL_REVERSE);
		_animation.AnimationCompleted = this.CallP3CompleteDelegate;
	}
	
	/// <summary>
	/// Takes the first pooled ghost, or instantiates a new one when the pool is empty, and records
	/// it as active. Its position is random around the boss: with the boss at (100, 50), x falls
	/// between -50 and 249 and y between 50 and 199.
	/// </summary>
	private void CreateNewGhost()
	{
		ReaperGhost reaperGhost = null;
		if(_reusableGhosts.Count > 0)
		{
			reaperGhost = _reusableGhosts[0];
			_reaperGhosts.Add(reaperGhost);
			_reusableGhosts.Remove(reaperGhost);
		}
		
		if(reaperGhost == null)
		{
			reaperGhost = (Instantiate(this.reaperGhostGO, Vector3.zero, Quaternion.identity) as GameObject)
				.GetComponent<ReaperGhost>();
			_reaperGhosts.Add(reaperGhost);
		}
		
		// Integer Random.Range excludes the upper bound, giving an x offset of -150 to 149 and a y
		// offset of 0 to 149.
		reaperGhost.Initialize(_myTransform.position + new Vector3(UnityEngine.Random.Range(-150, 150), UnityEngine.Random.Range(0, 150), 0f));
		reaperGhost.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
	}
	
	/// <summary>
	/// Stops a call loop sound still playing and destroys the separately instantiated scythe,
	/// neither of which goes away with the boss on its own.
	/// </summary>
	private void OnDestroy()
	{
		if(_callLoopSFX != null)
		{
			WSAudioManager.Instance.StopSFX(_callLoopSFX);
			_callLoopSFX = null;
		}
		if(_reaperScythe != null)
		{
			Destroy(_reaperScythe.gameObject);
			_reaperScythe = null;
		}
	}

	/// <summary>
	/// Does not set _canPerformAction. When the resumed animation is idle, the idle branch of
	/// UpdateWalkAndIdle sets it on the next frame. When it is walk, actions stay blocked until the
	/// walk turns into idle.
	/// </summary>
	private void CallP3CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(_previousAnimation);
		
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// Chooses the wave table from the last phase entered and one of its three waves with
	/// Random.Range(1, 4), which yields 1, 2 or 3. In survival the level manager's own boss summon
	/// is used instead.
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
	/// Alternates walking for the walk timer and idling for the idle timer. Walking moves the boss
	/// and blocks actions. Idling stops it and allows actions. The method does nothing while any
	/// action animation plays, which is how actions keep control until their callbacks resume walk
	/// or idle.
	/// </summary>
	private void UpdateWalkAndIdle()
	{
		if(_animation.IsPlaying(ANIM_WALK))
		{
			// Cleared every walking frame, so actions, including a forced teleport, can start only
			// during idle.
			_canPerformAction = false;
			_movementSpeed = MOVEMENT_SPEED;
			
			if(_walkTimer.IsReady())
			{
				_walkTimer.SetCDToMax();
				
				_animation.Play(ANIM_IDLE);
				_previousAnimation = ANIM_IDLE;
				
				// The switch frame keeps actions blocked. The idle branch enables them from the
				// next frame.
				_canPerformAction = false;
			}
			else
			{
				_walkTimer.UpdateCD();
			}
		}
		else if(_animation.IsPlaying(ANIM_IDLE))
		{
			// Re-enabled every idle frame. This also restores control after a call, whose finish
			// callback does not do so.
			_canPerformAction = true;
			_movementSpeed = 0f;
			
			if(_idleTimer.IsReady())
			{
				_idleTimer.SetCDToMax();
				
				_animation.Play(ANIM_WALK);
				_previousAnimation = ANIM_WALK;
				
				_canPerformAction = false;
			}
			else if(_isOnField)
			{
				_idleTimer.UpdateCD();
			}
		}
	}

	/// <summary>
	/// Completion callback that switches to idle and gives back control at once, instead of waiting
	/// for the next frame's idle branch.
	/// </summary>
	private void WalkTransToIdleCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(ANIM_IDLE);
		_previousAnimation = ANIM_IDLE;
		
		_animation.AnimationCompleted = null;
		
		_canPerformAction = true;
	}
	
	/// <summary>
	/// Completion callback that switches to walk and sets _canPerformAction true. The walk branch
	/// of UpdateWalkAndIdle clears it again on its next run.
	/// </summary>
	private void IdleTransToWalkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(ANIM_WALK);
		_previousAnimation = ANIM_WALK;
		
		_animation.AnimationCompleted = null;
		
		_canPerformAction = true;
	}
	#endregion
	
	#region Teleporting behaviour
	/// <summary>
	/// Starts the teleport out when the cooldown is ready or a phase change forced it, but only
	/// while the boss is idle and free. The boss stops, becomes untargetable and is removed from
	/// allied queues, and Teleport fades it out and moves it off screen.
	/// </summary>
	private void UpdateTeleportOut()
	{
		//Are we ready to teleport?
		if(_teleportCooldown.IsReady() || _forceTeleport)
		{
			//Is it okay to teleport, if so then teleport
			if(_canPerformAction
			&& _animation.IsPlaying(ANIM_IDLE))
			{
				_movementSpeed = 0f;

				StartCoroutine(this.Teleport());
				_isTeleporting = true;
				
				_canPerformAction = false;
				_forceTeleport = false;
				
				// The collider stays off while the boss is away. TeleportToField turns it back on.
				this.collider.enabled = false;
				
				if(_alliesParent == null)
				{
					GameObject parentAllies = GameObject.FindGameObjectWithTag("AlliesInPlayfield");
					if(parentAllies != null)
					{
						_alliesParent = parentAllies.transform;
					}
				}
				if(_alliesParent != null)
				{
					// BroadcastMessage calls RemoveQueue with this boss on every component under
					// the allies container that defines it.
					_alliesParent.BroadcastMessage("RemoveQueue", this);
				}
			}
		}
		else
		{
			// The cooldown does not tick while a forced teleport is waiting for the boss to become
			// idle.
			_teleportCooldown.UpdateCD();
		}
	}
	
	/// <summary>
	/// After Teleport, waits _teleportToFieldCooldown and then starts TeleportToField.
	/// _isTeleportingToField keeps it from starting twice while that coroutine runs.
	/// </summary>
	private void UpdateTeleportIn()
	{
		//Is the grim reaper on the field yet? If not then teleport to the field
		if(!_isOnField
		&& !_isTeleportingToField)
		{
			if(_teleportToFieldCooldown.IsReady())
			{
				_movementSpeed = 0f;

				StartCoroutine(this.TeleportToField());
				_isTeleportingToField = true;
			}
			else
			{
				_teleportToFieldCooldown.UpdateCD();
			}
		}
	}
	
	/// <summary>
	/// Moves the boss to the held position and row, updates sorting layers for the new row,
	/// refreshes the health bar and fades the boss in while the summoning circle plays. It then
	/// re-enables actions and collisions.
	/// </summary>
	private IEnumerator TeleportToField()
	{
		this._myTransform.position = _holdPosition;
		// Restores the row that Teleport held back while _onRowNumber was -1.
		_onRowNumber = _holdRowNumber;
		// The boss draws on the "ERow" layer for its row, while its ball effect uses the "PRow"
		// layer.
		this.renderer.sortingLayerName = "ERow" + this.OnRowNumber;
		
		this.reaperBallStart.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
		
		this.summoningCircle.renderer.sortingLayerName = this.renderer.sortingLayerName;

		_health.RefreshHealthBar();
		
		this.summoningCircle.renderer.sortingOrder = this.renderer.sortingOrder - 2;
		this.summoningCircle.gameObject.SetActive(true);
		this.summoningCircle.Play("SummoningFull");
		
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.teleport_in, WingedSakuraDefence.Instance.GameOptionsAndSettings.Teleport_In);
		
		this.summoningCircle.AnimationCompleted = this.SummoningFullComplete;
		
		// Alpha follows the circle clip's elapsed time in seconds: 0.3 seconds in gives alpha 0.3.
		while(this.summoningCircle.Playing)
		{
			_animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 
			                                    this.summoningCircle.ClipTimeSeconds);
			this.shadow.color = new Color(this.shadow.color.r, this.shadow.color.g, this.shadow.color.b, 
			                                    this.summoningCircle.ClipTimeSeconds);
			yield return null;
		}
		// Snaps both sprites fully opaque once the clip stops, whatever its length.
		_animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 1f);
		this.shadow.color = new Color(this.shadow.color.r, this.shadow.color.g, this.shadow.color.b, 1f);
		
		
		// Rearms the wait used by the next return to the field.
		_teleportToFieldCooldown.SetCDToMax();
		_isTeleportingToField = false;
		_isOnField = true;
		_canPerformAction = true;
		
		this.collider.enabled = true;
	}
	
	/// <summary>
	/// Picks a new row that differs from the current one, fades the boss out with the reversed
	/// summoning circle, and parks the boss off screen at the new row's height. Clearing
	/// _isTeleporting and _isOnField at the end hands Update over to UpdateTeleportIn.
	/// </summary>
	private IEnumerator Teleport()
	{
		int newRowNumber = _onRowNumber;
		// Redraws until the row differs, spending one frame per draw. Rows run 1 to 5, so four of
		// the five values succeed.
		while(newRowNumber == _onRowNumber)
		{
			newRowNumber = UnityEngine.Random.Range(1, 6);
			yield return null;
		}
		
		_holdRowNumber = newRowNumber;
		// -1 marks the boss as on no row while it is away.
		_onRowNumber = -1;
		
		this.summoningCircle.gameObject.SetActive(true);
		
		//Place the summoning circle behind the boss, for VFX sorting
		this.summoningCircle.renderer.sortingOrder = this.renderer.sortingOrder - 2;

		this.summoningCircle.Play("SummoningReverse");
		
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.teleport_out, WingedSakuraDefence.Instance.GameOptionsAndSettings.Teleport_Out);
		
		this.summoningCircle.AnimationCompleted = this.SummoningReverseComplete;
		
		// Alpha is 1 minus the clip's elapsed seconds: 0.4 seconds in gives 0.6.
		while(this.summoningCircle.Playing)
		{
			_animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 
			                                    1f - this.summoningCircle.ClipTimeSeconds);
			this.shadow.color = new Color(this.shadow.color.r, this.shadow.color.g, this.shadow.color.b, 
			                                    1f - this.summoningCircle.ClipTimeSeconds);
			yield return null;
		}
		// Snaps both sprites fully transparent once the clip stops.
		_animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 0f);
		this.shadow.color = new Color(this.shadow.color.r, this.shadow.color.g, this.shadow.color.b, 0f);
		
		_teleportCooldown.SetCDToMax();
		_isTeleporting = false;
		_isOnField = false;
		
		// Height falls as the row number rises: row 2 gives 4 * TILE_HEIGHT - 34.5 and row 5 gives
		// TILE_HEIGHT - 34.5. The x position is kept.
		_holdPosition = new Vector3(_myTransform.position.x, (6 - _holdRowNumber) * WSStatic.TILE_HEIGHT + Y_OFFSET, _myTransform.position.z);
		// Parks the boss far along x at the new row's height until TeleportToField restores
		// _holdPosition.
		_myTransform.position = new Vector3(9999f, _holdPosition.y, _myTransform.position.z);
	}

	/// <summary>
	/// Completion hook for the fade-in circle. It hides the circle.
	/// </summary>
	private void SummoningFullComplete(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		this.summoningCircle.gameObject.SetActive(false);
		
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// Completion hook for the fade-out circle. It hides the circle.
	/// </summary>
	private void SummoningReverseComplete(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		this.summoningCircle.gameObject.SetActive(false);
		
		_animation.AnimationCompleted = null;
	}
	#endregion
	
	#region Summon Waves
	/// <summary>
	/// Wave table used while in phase 1. It calls the SE waves in the level 11 fourth-entrance
	/// battle and the regular ones otherwise. Any number other than 1 to 3 spawns nothing.
	/// </summary>
	private void SummonWave(int randomNumber)
	{
		if(_isSecondBattle4EL11)
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1SE();
				break;
			case 2:
				this.Wave2SE();
				break;
			case 3:
				this.Wave3SE();
				break;
			}
		}
		else
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1();
				break;
			case 2:
				this.Wave2();
				break;
			case 3:
				this.Wave3();
				break;
			}
		}
	}
	
	/// <summary>
	/// Wave table for phase 2, dispatched the same way as SummonWave.
	/// </summary>
	private void SummonWave_75(int randomNumber)
	{
		if(_isSecondBattle4EL11)
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1_75SE();
				break;
			case 2:
				this.Wave2_75SE();
				break;
			case 3:
				this.Wave3_75SE();
				break;
			}
		}
		else
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1_75();
				break;
			case 2:
				this.Wave2_75();
				break;
			case 3:
				this.Wave3_75();
				break;
			}
		}
	}
	
	/// <summary>
	/// Wave table for phase 3, dispatched the same way.
	/// </summary>
	private void SummonWave_50(int randomNumber)
	{
		if(_isSecondBattle4EL11)
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1_50SE();
				break;
			case 2:
				this.Wave2_50SE();
				break;
			case 3:
				this.Wave3_50SE();
				break;
			}
		}
		else
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1_50();
				break;
			case 2:
				this.Wave2_50();
				break;
			case 3:
				this.Wave3_50();
				break;
			}
		}
	}
	
	/// <summary>
	/// Wave table for phase 4, dispatched the same way.
	/// </summary>
	private void SummonWave_25(int randomNumber)
	{
		if(_isSecondBattle4EL11)
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1_25SE();
				break;
			case 2:
				this.Wave2_25SE();
				break;
			case 3:
				this.Wave3_25SE();
				break;
			}
		}
		else
		{
			switch(randomNumber)
			{
			case 1:
				this.Wave1_25();
				break;
			case 2:
				this.Wave2_25();
				break;
			case 3:
				this.Wave3_25();
				break;
			}
		}
	}
	
	/// <summary>
	/// Draws two different rows from 1 to 5, with the first one also kept off the boss's row. The
	/// second is only checked against the first, so it may share the boss's row. For example, with
	/// the boss on row 3, a first draw of 3 is redrawn to 5, and the second must then be anything
	/// but 5.
	/// </summary>
	private void Wave1()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		// Normal mode scales spawned spirits to level 22 and other modes to level 28. The other
		// numeric arguments are passed as given.
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("SneakyCat", 10, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("SneakyCat", 10, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same row picking as Wave1, spawning an EvilBunny and a SkeletonDragon.
	/// </summary>
	private void Wave2()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("EvilBunny", 10, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("EvilBunny", 10, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same row picking and spawns as Wave2.
	/// </summary>
	private void Wave3()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("EvilBunny", 10, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("EvilBunny", 10, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Draws three distinct rows, the first kept off the boss's row. The first row gets a Leapie
	/// and a SneakyCat, the second a SkeletonHellhound and the third a SkeletonDragon.
	/// </summary>
	private void Wave1_75()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		// Since only two rows are taken, at least three values remain, so this loop always finds
		// one.
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SneakyCat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SneakyCat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same layout as Wave1_75, with a Magicat in place of the SneakyCat.
	/// </summary>
	private void Wave2_75()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("Magicat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("Magicat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same layout as Wave1_75, with a MysticSquirrel in place of the SneakyCat.
	/// </summary>
	private void Wave3_75()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Draws four distinct rows, the first kept off the boss's row. Spawns go on the first three
	/// rows: Leapie and Magicat on the first, SkeletonHellhound on the second, SkeletonDragon on
	/// the third.
	/// </summary>
	private void Wave1_50()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		// Three rows are taken, leaving two of the five values, so the loop still terminates.
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("Magicat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("Magicat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same rows as Wave1_50. The first row gets Leapie and EvilBunny, the second a SkeletonDragon
	/// and the third a SkeletonHellhound.
	/// </summary>
	private void Wave2_50()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("EvilBunny", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("EvilBunny", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same rows as Wave1_50, with a MysticSquirrel in place of the Magicat.
	/// </summary>
	private void Wave3_50()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Four distinct rows are drawn, but spawns use only the first two. In Normal mode the second
	/// row gets a MysticSquirrel and a SkeletonIceMage. In other modes a SkeletonDragon replaces
	/// that MysticSquirrel.
	/// </summary>
	private void Wave1_25()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow2, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Spawns on the first two rows: Leapie and MysticSquirrel on the first, two SkeletonDragons on
	/// the second, in both modes.
	/// </summary>
	private void Wave2_25()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// Same rows and spawns as Wave2_25.
	/// </summary>
	private void Wave3_25()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("Leapie", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 2f, WSStatic.GetScaleSpiritLevel(28), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(28), 1f);
		}
	}
	
	/// <summary>
	/// SE variant of Wave1, with spirit levels 32 in Normal mode and 40 otherwise. The first row
	/// gets a SkeletonHellhound and the second a SkeletonDragon.
	/// </summary>
	private void Wave1SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same as Wave1SE, with a SkeletonIceMage on the first row.
	/// </summary>
	private void Wave2SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same as Wave1SE, with SkeletonDragons on both rows.
	/// </summary>
	private void Wave3SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// SE variant of the three-row phase 2 layout. The first row gets MysticSquirrel and EvilBunny,
	/// the second a SkeletonHellhound, the third a SkeletonDragon.
	/// </summary>
	private void Wave1_75SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("EvilBunny", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("EvilBunny", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same layout as Wave1_75SE, with SneakyCat on the first row and SkeletonIceMage on the
	/// second.
	/// </summary>
	private void Wave2_75SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SneakyCat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SneakyCat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same layout as Wave1_75SE, with Magicat on the first row and SkeletonDragons on the other
	/// two.
	/// </summary>
	private void Wave3_75SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("Magicat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("Magicat", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Four distinct rows are drawn and spawns use the first three. MysticSquirrel and
	/// SkeletonIceMage go on the first, MysticSquirrel on the second, SkeletonDragon on the third.
	/// </summary>
	private void Wave1_50SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same as Wave1_50SE, with a SkeletonDragon in place of the SkeletonIceMage on the first row.
	/// </summary>
	private void Wave2_50SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same as Wave1_50SE, with a SkeletonHellhound in place of the SkeletonIceMage on the first
	/// row.
	/// </summary>
	private void Wave3_50SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 1, randomRow1, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 10, randomRow2, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Spawns on the first, third and fourth drawn rows: MysticSquirrel, SkeletonIceMage and
	/// SkeletonDragon. The second row is drawn only so the others avoid it.
	/// </summary>
	private void Wave1_25SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow3, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow4, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonIceMage", 10, randomRow3, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 10, randomRow4, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same rows as Wave1_25SE. In Normal mode the third row gets a MysticSquirrel, in other modes
	/// a SkeletonDragon.
	/// </summary>
	private void Wave2_25SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 15, randomRow3, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow4, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow3, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow4, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	
	/// <summary>
	/// Same rows as Wave1_25SE, with a SkeletonHellhound on the third row in both modes.
	/// </summary>
	private void Wave3_25SE()
	{
		int randomRow1 = UnityEngine.Random.Range(1, 6);
		
		while(randomRow1 == _onRowNumber)
		{
			randomRow1 = UnityEngine.Random.Range(1, 6);
		}
		
		int randomRow2 = randomRow1;
		int randomRow3 = randomRow1;
		int randomRow4 = randomRow1;
		
		while(randomRow2 == randomRow1)
		{
			randomRow2 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow3 == randomRow1 || randomRow3 == randomRow2)
		{
			randomRow3 = UnityEngine.Random.Range(1, 6);
		}
		
		while(randomRow4 == randomRow1 || randomRow4 == randomRow2 || randomRow4 == randomRow3)
		{
			randomRow4 = UnityEngine.Random.Range(1, 6);
		}
		
		if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 15, randomRow3, 1f, 2f, WSStatic.GetScaleSpiritLevel(32), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow4, 1f, 0f, WSStatic.GetScaleSpiritLevel(32), 1f);
		}
		else
		{
			_levelManager.SpawnEnemySpirit("MysticSquirrel", 5, randomRow1, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonHellhound", 15, randomRow3, 1f, 2f, WSStatic.GetScaleSpiritLevel(40), 1f);
			_levelManager.SpawnEnemySpirit("SkeletonDragon", 15, randomRow4, 1f, 0f, WSStatic.GetScaleSpiritLevel(40), 1f);
		}
	}
	#endregion
}
