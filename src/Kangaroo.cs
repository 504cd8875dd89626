/*
 * Drives a summoned ally with two attack modes chosen from its weapon name: a cannon volley that
 * fires several pooled cannonballs in a row, and a boomerang throw that must be caught before the
 * next throw. Update starts an attack when the _attackRate countdown has run out and enemies are
 * inside the area collider. tk2d AnimationCompleted callbacks then step through the clips, each
 * one installing the next. _isBusy and _boomerangRetrieved gate new attacks, and the static
 * GetSpiritData computes the same stats for the player's stored spirit.
 */
using UnityEngine;
using System.Collections.Generic;

public class Kangaroo : Spirit
{
	public const string NAME 				= "Kangaroo";								
	public const string DESCRIPTION 		= "Kangarang: Throw Boomerang\nCannon: Shoot 3 Cannon Balls\nElement: None\nRange: 16x1, 16x1\nSpecial: Shield Pierce, Splash";								
	public const string T_DESCRIPTION 		= "\nTransformation: 10 Cannon Balls";
	public const float FIELD_TIME 			= 25f;		
	public const float SUMMON_TIME			= 1f;								
	public const float ATTACK_RATE			= 1f;									
	public const int SPIRITUAL_ENERGY		= 50;									
	public const float DAMAGE				= 2f;										
	public const int ARMOR_PENETRATION		= 1;									
	public const WSDElements.Elements ELEMENT_ATTACK	= WSDElements.Elements.None;		
	public const int PRICE					= 5;									
	public const float COOLDOWN				= 50f;//50									
	public const float AREA_WIDTH			= 1920;									
	public const float AREA_HEIGHT			= 135;									
	public const float AREA_Y_ADJUST		= 0;									
	public const string SPECIAL				= "Shield Pierce, Splash";								
		
	/// <summary>
	/// Cannonballs per volley; raised to TRANS_NUMBER_OF_CANNONS while the player is transformed.
	/// </summary>
	public const int MAX_NUMBER_OF_CANNONS 	= 3;	
	public const int TRANS_NUMBER_OF_CANNONS 	= 10;	
	
	/// <summary>
	/// Pool of every cannonball this spirit has created; an entry reporting CanReuse is fired again
	/// instead of instantiating a new one.
	/// </summary>
	private List<Cannonball> _cannonballList;	
	/// <summary>
	/// Shots fired in the current volley; reset to zero when a volley starts.
	/// </summary>
	private int _numberOfCannonsShot;		
	private int _maxNumberOfCannonBalls;
    public GameObject cannonballGO;
	public GameObject boomerangGO;
	private Boomerang _boomerang;
	/// <summary>
	/// Chosen by AssignAndCaculateStats from the weapon name.
	/// </summary>
	private bool _isBoomerangWeapon;
	/// <summary>
	/// False from the moment a throw starts until the catch clip ends; this blocks a second throw.
	/// </summary>
	private bool _boomerangRetrieved;
	private bool _isBusy;
	
	void Awake ()
	{
		_name = NAME;
		_summonTime = SUMMON_TIME;
		// Zero lets the first attack begin as soon as an enemy is in range.
		_attackRate = 0f;
		_numberOfCannonsShot = 0;
		base.Awake();
		AssignAndCaculateStats();
		_myTransform.position += new Vector3(56.5f,-5.5f,0);
	}
		
	void Start ()
	{
		base.Start();
		_isBusy = false;
		// Created here because BabyCannonAnimationCompleteDelegate searches and fills it on every
		// shot.
		_cannonballList = new List<Cannonball>();
		_boomerangRetrieved = true;
		_areaCollider.SetArea(AREA_WIDTH,AREA_HEIGHT,AREA_Y_ADJUST);
		this.areaHeight = AREA_HEIGHT;
		this.areaWidth 	= AREA_WIDTH;
		this.areaYAdjust= 0;
	}
	
	void Update () 
	{
		base.Update();
		if((!WingedSakuraDefence.Instance.IsPaused && !_isDone && _summonBar.isOnField))
		{
			// Countdown in seconds. In boomerang mode it is refilled only at the catch, so the
			// else branch keeps running during the throw and can detect the boomerang's return.
			if(_attackRate > 0)
				_attackRate -= Time.deltaTime;
			else
			{
				if(_areaCollider.EnemiesInCollider.Count > 0)
				{
					if(!_isBoomerangWeapon)
					{
						if(!_isBusy && !_animation.IsPlaying("Kangaroo_BabyAttack"))
						{
							_animation.Play("Kangaroo_BabyAttack");
							_isBusy = true;
							_numberOfCannonsShot = 0;
							_animation.AnimationCompleted = SetUpCompleteDelegate;	
						}
					}
					else
					{
						// Gated by _boomerangRetrieved rather than _isBusy, so a new throw waits
						// for the single boomerang to be caught.
						if(!_animation.IsPlaying("Kangaroo_Boomarang") && _boomerangRetrieved)
						{
							_animation.Play("Kangaroo_Boomarang");
							_animation.AnimationCompleted = BoomerangAnimationCompleteDelegate;	
							_isBusy = true;
							_boomerangRetrieved = false;
							// Clears the previous throw's IsDone. Without this, the return check
							// below would start the catch clip before this throw's boomerang is
							// even launched.
							if(_boomerang != null)
								_boomerang.IsDone = false;
						}
					}
				}
				// Starts the catch once the boomerang reports it is done; the reverse-clip test
				// keeps the sound and clip from restarting every frame while the catch plays.
				if(_boomerang != null && _boomerang.IsDone && !_boomerangRetrieved && !_animation.IsPlaying("Kangaroo_BoomarangReverse"))
				{
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.boomerang_retrieve, WingedSakuraDefence.Instance.GameOptionsAndSettings.Boomerang_Retrieve, false, false);
					_animation.Play("Kangaroo_BoomarangReverse");
					_animation.AnimationCompleted = RetrieveBoomerangAnimationCompleteDelegate;	
				}
			}
		}
	}
	
	private void SetUpCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play("Kangaroo_BabyCannon");
		_animation.AnimationCompleted = BabyCannonAnimationCompleteDelegate;
	}
	
	/// <summary>
	/// Decides after each shot whether the volley goes on. The limit is read on every call, so a
	/// change in transformation takes effect at once. Normally, shots 1 and 2 loop back to the shot
	/// clip and the third ends the volley (3 &gt;= 3). If the transformation ends after four shots,
	/// 4 &gt;= 3 ends the volley right away.
	/// </summary>
	private void BabyCannonFinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		if(PlayerController.Instance.IsTransformed)
			_maxNumberOfCannonBalls = TRANS_NUMBER_OF_CANNONS;
		else
			_maxNumberOfCannonBalls = MAX_NUMBER_OF_CANNONS;
		if(_numberOfCannonsShot >= _maxNumberOfCannonBalls)
		{			
			_animation.Play("Kangaroo_BabyReverse");
			_animation.AnimationCompleted = BabyCannonReverseAnimationCompleteDelegate;
		}
		else
		{		
			_animation.Play("Kangaroo_BabyCannon");
			_animation.AnimationCompleted = BabyCannonAnimationCompleteDelegate;
		}
	}
	
	/// <summary>
	/// Volley over: Update may start the next attack once _attackRate has counted down.
	/// </summary>
	private void BabyCannonReverseAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_isBusy = false;
		_animation.Play("Kangaroo_Idle");
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// Fires one shot. It reuses the first reusable cannonball in the pool, or instantiates and
	/// keeps a new one. It launches the cannonball along +x from an offset of the spirit's
	/// position, counts the shot and restarts the countdown.
	/// </summary>
	private void BabyCannonAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{		
		Cannonball cannon = null;
		foreach(Cannonball c in _cannonballList)
		{
			if(c.CanReuse)
			{
				cannon = c;
				break;
			}
		}
		if(cannon == null)
		{
			GameObject g = Instantiate(cannonballGO, Vector3.zero, Quaternion.identity) as GameObject;
			cannon = (Cannonball)g.GetComponent(typeof(Cannonball));
			_cannonballList.Add(cannon);
		}
		cannon.Initialize(	new Vector3(1,0,0), ELEMENT_ATTACK,
				800, AREA_WIDTH, OnRowNumber,
				_myTransform.position + new Vector3(179,83.5f,0),
				Damage, ArmorPentration);
		_numberOfCannonsShot++;
		// Refilled on every shot, so the wait after a volley is measured from its last shot.
		_attackRate = RealAttackRate;
		
		_animation.Play("Kangaroo_BabyCannonFin");
		_animation.AnimationCompleted = BabyCannonFinAnimationCompleteDelegate;
	}
	
	/// <summary>
	/// Creates the boomerang on the first throw only, then launches it from an offset of the
	/// spirit's position.
	/// </summary>
	private void BoomerangAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		if(_boomerang == null)
		{
			GameObject g = Instantiate(boomerangGO, Vector3.zero, Quaternion.identity) as GameObject;
			_boomerang= (Boomerang)g.GetComponent(typeof(Boomerang));
		}
		_boomerang.Init(	_myTransform.position + new Vector3(128,129.5f,0), 1500f,
							OnRowNumber, Damage, ArmorPentration, ELEMENT_ATTACK);
		_animation.Play("Kangaroo_BoomarangP2");
		_animation.AnimationCompleted = BoomerangP2AnimationCompleteDelegate;		
	}
	
	private void BoomerangP2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		// Clearing the callback lets the follow-through clip end without starting another step;
		// Update starts the catch.
		_animation.AnimationCompleted = null;	
	}
						
	
	/// <summary>
	/// Catch finished: throwing is allowed again and the attack countdown restarts.
	/// </summary>
	private void RetrieveBoomerangAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_isBusy = false;
		_animation.AnimationCompleted = null;	
		_boomerangRetrieved = true;
		_attackRate = RealAttackRate;
		_animation.Play("Kangaroo_Idle");
	}
	
	/// <summary>
	/// Uses the same stat formulas as GrimReaper: Damage = 2 * level + bonuses, so level 4 with no
	/// gear gives 8. Spiritual energy and field time are clamped at zero. A weapon whose Name_
	/// contains "rang" in any letter case switches to boomerang mode.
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
		_isBoomerangWeapon = false;
		if(_spirit.WeaponSlot != null)
		{
			if(_spirit.WeaponSlot.Name_.ToLower().Contains("rang"))
				_isBoomerangWeapon = true;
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
		this.RealAttackRate = 1f + speedW + speedA;
	}
	
	/// <summary>
	/// Preview stats for the player's stored spirit, or a default struct if there is none. Each
	/// value is clamped at zero; for example, a speed total of 1 - 1.5 = -0.5 becomes 0.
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
	/// The boomerang was instantiated without a parent, so it is destroyed here along with the
	/// spirit.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		if(_boomerang != null)
		{
			Destroy(_boomerang.gameObject);
			_boomerang = null;
		}
	}
	public static string GetImageName()
	{
		return "2kangaroo_idle_01";
	}
}
