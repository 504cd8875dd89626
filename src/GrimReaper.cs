/*
 * Drives a summoned ally that attacks in one of two modes, picked from its equipped weapon: an orb
 * mode that casts one dark projectile per attack, and a scythe mode that keeps sending a separate
 * scythe object at targets for a timed session. Update starts each attack once the _attackRate
 * countdown has run out and enemies are inside the area collider. From there, tk2d
 * AnimationCompleted callbacks chain clip to clip, and the last callback clears _isBusy and
 * refills _attackRate. Stats are computed once in Awake, and the static GetSpiritData repeats the
 * same formulas for the player's stored spirit without a live instance.
 */
using UnityEngine;
using System.Collections;

public class GrimReaper : Spirit
{
	public const string NAME 				= "GrimReaper";								
	public const string DESCRIPTION 		= "Scythe: Attack One Target\nOrb: Cast Dark Ball\nElement: Dark\nRange: 16x5, 16x1\nSpecial: Shield Pierce";								
	public const string T_DESCRIPTION 		= "\nTransformation: 2x Speed, 2x Damage";
	public const float FIELD_TIME 			= 25f;		
	public const float SUMMON_TIME			= 1f;								
	public const float ATTACK_RATE			= 1f;									
	public const int SPIRITUAL_ENERGY		= 50;									
	public const float DAMAGE				= 2f;										
	public const int ARMOR_PENETRATION		= 1;									
	public const WSDElements.Elements ELEMENT_ATTACK	= WSDElements.Elements.Dark;		
	public const int PRICE					= 5;									
	public const float COOLDOWN				= 50f;//50									
	/// <summary>
	/// Start uses AREA_WIDTH with AREA_HEIGHT and AREA_Y_ADJUST in scythe mode; otherwise it uses
	/// AREA_WIDTH with AREA_HEIGHT2 and a zero offset.
	/// </summary>
	public const float AREA_WIDTH			= 1920;									
	public const float AREA_HEIGHT			= 1350;									
	public const float AREA_Y_ADJUST		= -675;	
	public const float AREA_WIDTH2			= 1920;									
	public const float AREA_HEIGHT2			= 135;									
	public const float AREA_Y_ADJUST2		= 0;									
	public const string SPECIAL				= "Shield Pierce";	
	public const float TRANS_ANIM_SPEED_BONUS 	= 2f; 
	public const float TRANS_DAMAGE 		= 2f;

	public GameObject reaperScytheGO;
	/// <summary>
	/// Separate animator whose completion spawns the orb projectile; it is switched on for the cast
	/// and switched off again in FinishCastingReaperBallDelegate.
	/// </summary>
	public tk2dSpriteAnimator reaperBallStart;
	private Transform _reaperBallStartTransform;
	/// <summary>
	/// True from the start of an attack until its final completion callback; Update will not begin
	/// another attack while it is set.
	/// </summary>
	private bool _isBusy;
	/// <summary>
	/// Set once the orb projectile exists; Update watches it to play the reverse clip that ends the
	/// orb attack.
	/// </summary>
	private bool _castedReaperBall;
	/// <summary>
	/// Chosen by AssignAndCaculateStats from the weapon name; it selects both the attack mode and
	/// the area size used in Start.
	/// </summary>
	private bool _isReaping;
	private bool _transformBuffed;
	
	private ReaperScytheAttack _reaperScythe;
	/// <summary>
	/// Limits one scythe session: Attack2 refills it and ticks it every frame, retargeting until
	/// IsReady reports true.
	/// </summary>
	private CooldownHandler _reapDuration;
	
	private void Awake ()
	{
		_name = NAME;
		_summonTime = SUMMON_TIME;
		// Zero lets the first attack begin as soon as an enemy enters range.
		_attackRate = 0f;
		base.Awake();
		AssignAndCaculateStats();
		_myTransform.position += new Vector3(133,-27,0);
	}

	void Start () 
	{
		base.Start();
		_reaperBallStartTransform = reaperBallStart.transform;
		_reapDuration = new CooldownHandler("reap", 3, 3);
		// _isReaping was already set by AssignAndCaculateStats during Awake, so the area chosen
		// here matches the equipped weapon.
		if(_isReaping)
		{
			_areaCollider.SetArea(AREA_WIDTH,AREA_HEIGHT,AREA_Y_ADJUST);
			this.areaHeight = AREA_HEIGHT;
			this.areaWidth 	= AREA_WIDTH;
			this.areaYAdjust= AREA_Y_ADJUST;
		}
		else
		{
			_areaCollider.SetArea(AREA_WIDTH,AREA_HEIGHT2,0);
			this.areaHeight = AREA_HEIGHT2;
			this.areaWidth 	= AREA_WIDTH;
			this.areaYAdjust= 0;
		}
	}
	
	/// <summary>
	/// The wind-up clip has ended, so the hold clip plays, and the cast begins when the hold clip
	/// ends.
	/// </summary>
	private void AtkAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{		
		_animation.Play("GrimReaper_Attack1_Hold");
		// Doubles the frame rate of the clip just started while the player is transformed, so each
		// step of the orb sequence runs faster.
		if(PlayerController.Instance.IsTransformed)
			_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
		_animation.AnimationCompleted = AtkAnimationHoldCompleteDelegate;
	}
	
	private void AtkAnimationHoldCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{		
		PlayReaperBallStart();
		// Clearing the callback stops the hold clip from starting another cast; the sequence goes
		// on from Update once _castedReaperBall is set.
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// Last step of the orb attack: returns to idle, clears both flags and restarts the countdown.
	/// For example, with RealAttackRate 1.5, Update waits 1.5 seconds of unpaused time before the
	/// next attack.
	/// </summary>
	private void AtkFinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play("GrimReaper_Idle");
		_animation.AnimationCompleted = null;
		_isBusy = false;
		_castedReaperBall = false;
		_attackRate = this.RealAttackRate;
	}
	
	private void PlayReaperBallStart()
	{
		reaperBallStart.gameObject.SetActive(true);
		// Resetting the frame before Play makes the cast clip start from its first frame on each
		// attack.
		reaperBallStart.StopAndResetFrame();
		reaperBallStart.AnimationCompleted = FinishCastingReaperBallDelegate;
		reaperBallStart.Play();
	}
	
	private void FinishCastingReaperBallDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{		
		// Takes a projectile from the shared pool, places it at the cast point and fires it along
		// +x. While the player is transformed, damage is multiplied by TRANS_DAMAGE, so Damage 7
		// becomes 14.
		Projectile proj = ReusableObjects.Instance.CreateProjectile();
		Vector3 startPos = new Vector3(_reaperBallStartTransform.position.x,_reaperBallStartTransform.position.y,_reaperBallStartTransform.position.z);
		proj.MyTransform.position  = startPos;
		if(PlayerController.Instance.IsTransformed)
			proj.Initialize(new Vector3(1,0,0), ELEMENT_ATTACK, this.Damage*TRANS_DAMAGE, this.ArmorPentration, 1000, 2500, "ReaperBall_Impact", "ReaperBall_Loop", OnRowNumber, new Vector3(-35,-109.5f,0), new Vector3(0.8f,0.8f,0.8f),true);
		else 
			proj.Initialize(new Vector3(1,0,0), ELEMENT_ATTACK, this.Damage, this.ArmorPentration, 1000, 2500, "ReaperBall_Impact", "ReaperBall_Loop", OnRowNumber, new Vector3(-35,-109.5f,0), new Vector3(0.8f,0.8f,0.8f),true);
		proj.PlaySound(WSAudioManager.SfxAudioName.dark_ball_cast				, WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Cast);
		proj.PlaySound(true, WSAudioManager.SfxAudioName.dark_ball_loop			, WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Loop	, WSAudioManager.SfxAudioName.dark_ball_impact				, WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Impact);
		// Tells Update to play the reverse clip; the cast animator is then disabled until the next
		// attack.
		_castedReaperBall = true;
		reaperBallStart.AnimationCompleted = null;
		reaperBallStart.gameObject.SetActive(false);
	}
	
	private void Atk2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		StartCoroutine(Attack2());
	}
	
	/// <summary>
	/// Scythe session, run as a coroutine after the opening clip ends. It loops until _reapDuration
	/// is ready. It waits while the scythe is still animating an unfinished strike, then picks a
	/// target and starts a new strike. With no target, it waits a frame if enemies remain in the
	/// collider, but ends the session early if the collider is empty. IsDone aborts every wait.
	/// </summary>
	private IEnumerator Attack2()
	{	
		if(_reaperScythe == null)
		{
			// Created once, out of view, and reused for every session; OnDestroy removes it
			// because it has no parent.
			_reaperScythe =  (Instantiate(reaperScytheGO, new Vector3(9999f,9999f,9999f), Quaternion.identity) as GameObject).GetComponent<ReaperScytheAttack>();
		}
		_animation.Play("GrimReaper_Attack2_Loopable");
		_reapDuration.SetCDToMax();
		while(!_reapDuration.IsReady())
		{
			while(_reaperScythe.IsPlayingAnimation() && !_reaperScythe.FinishedScytheAttack)
			{
				// This break only leaves the inner wait, so IsDone is checked again below to leave
				// the outer loop.
				if(IsDone)
					break;
				_reapDuration.UpdateCD();
				yield return null;
			}
			if(IsDone)
				break;
			EnemySpirit targetEnemy = _areaCollider.GetTargetEnemySpirit();
			if(targetEnemy == null)
			{
				if(_areaCollider.EnemiesInCollider.Count > 0)
				{
					_reapDuration.UpdateCD();
					yield return null;
					continue;
				}
				else
					break;
			}
			if(targetEnemy != null && !targetEnemy.IsDead)
			{
				if(PlayerController.Instance.IsTransformed)
					_reaperScythe.Initialize(targetEnemy,this.Damage*2,this.ArmorPentration, ELEMENT_ATTACK);
				else
					_reaperScythe.Initialize(targetEnemy,this.Damage,this.ArmorPentration, ELEMENT_ATTACK);
			}
			_reapDuration.UpdateCD();
			yield return null;
		}	
		// Lets the last strike complete before the finish clip plays.
		while(!_reaperScythe.FinishedScytheAttack)
		{
			if(IsDone)
				break;
			yield return null;
		}
		_animation.Play("GrimReaper_Attack2_Finish");
		_animation.AnimationCompleted = Atk2FinAnimationCompleteDelegate;
	}
	
	/// <summary>
	/// Ends a scythe session the same way the orb attack ends, but leaves _castedReaperBall alone.
	/// </summary>
	private void Atk2FinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play("GrimReaper_Idle");
		_animation.AnimationCompleted = null;
		_isBusy = false;
		_attackRate = this.RealAttackRate;
	}
	
	void Update () 
	{
		base.Update();
		if((!WingedSakuraDefence.Instance.IsPaused && !_isDone && _summonBar.isOnField))
		{
			// _attackRate counts down in seconds. During an attack it stays at or below zero, so
			// the else branch runs every frame, which is what lets the reverse-clip check further
			// down fire.
			if(_attackRate > 0)
				_attackRate -= Time.deltaTime;
			else
			{
				if(_areaCollider.EnemiesInCollider.Count > 0)
				{
					if(!_isReaping) //reaper ball
					{
						// Checks every orb clip and the cast animator, so a new orb attack does
						// not start while any part of the previous one is still playing.
						if(!_animation.IsPlaying("GrimReaper_Attack1") && !reaperBallStart.IsPlaying("ReaperBall_Start") && !_isBusy && !_animation.IsPlaying("GrimReaper_Attack1_Reverse"))
						{
							_castedReaperBall = false;
							_animation.Play("GrimReaper_Attack1");
							if(PlayerController.Instance.IsTransformed)
								_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
							_animation.AnimationCompleted = AtkAnimationCompleteDelegate;	
							_isBusy = true;
						}
					} // reaper ball
					else // reaper scythe
					{
						if(!_animation.IsPlaying("GrimReaper_Attack2") && !_animation.IsPlaying("GrimReaper_Attack2_Loopable") && !_animation.IsPlaying("GrimReaper_Attack2_Finish") && !_isBusy)
						{
							_animation.Play("GrimReaper_Attack2");
							WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.reaper_scythe, WingedSakuraDefence.Instance.GameOptionsAndSettings.Reaper_Scythe, false, false);
							_animation.AnimationCompleted = Atk2AnimationCompleteDelegate;	
							_isBusy = true;
						}
					}
				}
				// Runs even after the collider has emptied, so an orb that was already cast still
				// plays its reverse clip and frees _isBusy.
				if(_castedReaperBall && _isBusy && !_animation.IsPlaying("GrimReaper_Attack1_Reverse"))
				{
					_animation.Play("GrimReaper_Attack1_Reverse");
					if(PlayerController.Instance.IsTransformed)
						_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
					_animation.AnimationCompleted = AtkFinAnimationCompleteDelegate;	
				}
			}
		}
	}
	
	/// <summary>
	/// Recomputes live stats from level plus weapon and accessory bonuses. For example, level 3
	/// with weapon Damage 1 and no accessory gives Damage 2*3+1 = 7. Spiritual energy and field
	/// time are clamped at zero. A weapon whose Name_ contains "Scythe" (case-sensitive) switches
	/// to scythe mode.
	/// </summary>
	protected override void AssignAndCaculateStats()
	{
		float atkW 	= 0f;
		float apenW = 0f;
		float atkA 	= 0f;
		float apenA = 0f;
		float ftW 	= 0f;
		float ftA 	= 0f;
		int seW 	= 0;
		int seA 	= 0;
		float speedW = 0f;
		float speedA = 0f;
		_isReaping = false;
		if(_spirit.WeaponSlot != null)
		{
			if(_spirit.WeaponSlot.Name_.Contains("Scythe"))
				_isReaping = true;
			atkW 	= _spirit.WeaponSlot.Damage;	
			apenW 	= _spirit.WeaponSlot.Apen;
			ftW 	= _spirit.WeaponSlot.FT;
			seW 	= _spirit.WeaponSlot.SE;
			speedW	= _spirit.WeaponSlot.Speed;
		}
		if(_spirit.AccessorySlot != null)
		{
			atkA 	= _spirit.AccessorySlot.Damage;
			apenA   = _spirit.AccessorySlot.Apen;
			ftA 	= _spirit.AccessorySlot.FT;
			seA 	= _spirit.AccessorySlot.SE;
			speedA	= _spirit.AccessorySlot.Speed;
		}
		this.Damage = DAMAGE * _spirit.Level_ + atkW + atkA;
		this.ArmorPentration = (int)(ARMOR_PENETRATION * _spirit.Level_ + apenW + apenA);
		_spiritualEnergy = SPIRITUAL_ENERGY + seW + seA;
		if(_spiritualEnergy < 0)
			_spiritualEnergy = 0;
		_fieldTime = FIELD_TIME + ftW + ftA;
		if(_fieldTime < 0)
			_fieldTime = 0;
		// Seconds between attacks; a total Speed bonus of 0.5 gives 1.5.
		this.RealAttackRate = 1f + speedW + speedA;
	}
	
	/// <summary>
	/// Preview stats for the player's stored spirit of this type, or a default struct when the
	/// player has none. Uses the same formulas as AssignAndCaculateStats, adds weapon and accessory
	/// CD to COOLDOWN, and clamps every value at zero. For example, CD bonuses totalling -60 give
	/// 50-60 = -10, stored as 0.
	/// </summary>
	public static SpiritInfoStruct GetSpiritData()
	{
		AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(NAME);
		if(spirit == null)
			return new SpiritInfoStruct();
		
		float atkW 	= 0f;
		float apenW = 0f;
		float atkA 	= 0f;
		float apenA = 0f;
		float cdW 	= 0f;
		float cdA 	= 0f;
		float ftW 	= 0f;
		float ftA 	= 0f;
		int seW = 0;
		int seA = 0;
		float speedW = 0f;
		float speedA = 0f;
		if(spirit.WeaponSlot != null)
		{
			atkW 	= spirit.WeaponSlot.Damage;
			apenW 	= spirit.WeaponSlot.Apen;
			cdW 	= spirit.WeaponSlot.CD;
			ftW 	= spirit.WeaponSlot.FT;
			seW 	= spirit.WeaponSlot.SE;
			speedW 	= spirit.WeaponSlot.Speed;
		}
		if(spirit.AccessorySlot != null)
		{			
			atkA 	= spirit.AccessorySlot.Damage;
			apenA 	= spirit.AccessorySlot.Apen;
			cdA 	= spirit.AccessorySlot.CD;
			ftA 	= spirit.AccessorySlot.FT;
			seA 	= spirit.AccessorySlot.SE;
			speedA 	= spirit.AccessorySlot.Speed;
		}
		float dmg = DAMAGE * spirit.Level_ + atkW + atkA;
		if(dmg < 0f)
			dmg = 0f;
		int apen = (int)(ARMOR_PENETRATION * spirit.Level_ + apenW + apenA);
		if(apen < 0)
			apen = 0;
		float se = SPIRITUAL_ENERGY + seW + seA;
		if(se < 0f)
			se = 0f;
		float ft = FIELD_TIME + ftW + ftA;
		if(ft < 0f)
			ft = 0f;
		float speed = 1f + speedW + speedA;
		if(speed < 0f)
			speed = 0f;
		float cd = COOLDOWN + cdW + cdA;
		if(cd < 0f)
			cd = 0f;
		
		return new SpiritInfoStruct(dmg,apen,cd,ft,se,speed, SPECIAL);
	}
	
	/// <summary>
	/// The scythe was instantiated without a parent, so it is destroyed here along with this
	/// spirit.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		if(_reaperScythe != null)
		{
			Destroy(_reaperScythe.gameObject);
			_reaperScythe = null;
		}
	}
	
	public static string GetImageName()
	{
		return "2grimreaper_idle_01";
	}
}
