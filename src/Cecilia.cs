/*
 * Defines Cecilia, a spirit who fights in melee or at range depending on her weapon. Her public
 * constants carry the same names that AllySpirit and the placement indicator pass to InvokeMember,
 * such as DAMAGE and AREA_WIDTH2. AssignAndCaculateStats turns on ranged mode when the weapon name
 * contains Winged, and Start then picks the wide or narrow area. Update runs the attack: melee
 * hits enemies in swordCollider behind an interval gate, while ranged plays a clip whose
 * completion spawns a FuryClawSwipe. GetSpiritData computes the clamped stats used for tooltips.
 */
using UnityEngine;

public class Cecilia : Spirit
{
	public const string NAME = "Cecilia"; 

	public const string DESCRIPTION = "Winged Sword: Range\nCecilia's Sword: Melee" +
		"\nElement: None\nRange: 8x1, 2x1" +
		"\nSpecial: Shield Pierce, Splash";

    public const string T_DESCRIPTION = "\nTransformation: 2x Speed (Melee)";

    public const float FIELD_TIME = 25f;
    public const float SUMMON_TIME = 1f;
    public const float ATTACK_RATE = 1f;
    public const int SPIRITUAL_ENERGY = 50;
	
	public const float DAMAGE = 2;
    public const int ARMOR_PENETRATION = 1;

	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.None;
    public const int PRICE = 5;
    public const float COOLDOWN = 50f;
    /// <summary>
    /// The ranged area is 1024 by 135 and the melee area 256 by 135; neither has a vertical offset.
    /// </summary>
    public const float AREA_WIDTH = 1024f;
    public const float AREA_HEIGHT = 135f;
    public const float AREA_Y_ADJUST = 0f;

    public const float AREA_WIDTH2 = 256f;
    public const float AREA_HEIGHT2 = 135f;
    public const float AREA_Y_ADJUST2 = 0f;

    public const string SPECIAL = "Shield Pierce, Splash";
    /// <summary>
    /// While the player is transformed, the melee clip's frame rate is multiplied by this value.
    /// </summary>
    public const float TRANS_ANIM_SPEED_BONUS = 2;

    public GameObject furyClawSwipeGO;
	
	public AreaColliderScript swordCollider;

	private CooldownHandler atk1Interval;

	private bool _isRange;
	
	
	/// <summary>
	/// _attackRate starts at 0 so Update may attack on the first eligible frame. The spawn position
	/// is then shifted by a fixed offset.
	/// </summary>
	private void Awake()
	{
		_name = NAME;
		_summonTime = SUMMON_TIME;
		_attackRate = 0f;
		base.Awake();
		
		AssignAndCaculateStats();
        

        _myTransform.position += new Vector3(94.5f,-32.3f, 0);
	}
	
	private void Start()
	{
		base.Start();
		
		// Gate for melee hits; it is reset to its maximum after each hit and ticked in Update.
		atk1Interval = new CooldownHandler("atkinterval", .2f, .2f);

		// The sword collider is given this spirit's row, and Update also filters hits by row.
		swordCollider.Init(OnRowNumber);

		if (_isRange)
		{
			_areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
			areaHeight = AREA_HEIGHT;
			areaWidth = AREA_WIDTH;
			areaYAdjust = AREA_Y_ADJUST;
		}
		else
		{
			_areaCollider.SetArea(AREA_WIDTH2, AREA_HEIGHT2, AREA_Y_ADJUST2);
            areaHeight = AREA_HEIGHT2;
            areaWidth = AREA_WIDTH2;
            areaYAdjust = AREA_Y_ADJUST2;
		}
	}

	/// <summary>
	/// Returns to idle and detaches itself so that later clips do not run it again.
	/// </summary>
	void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play("Cecilia_Idle");
		_animation.AnimationCompleted = null;
	}
	
	/// <summary>
	/// At the end of Atk2, spawns a swipe offset by (33, 35.5) and initializes it with the current
	/// Damage, ArmorPentration and row. It then plays the sound and chains Atk2_Fin, whose
	/// completion returns to idle.
	/// </summary>
	void Atk2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		GameObject fclaw = Instantiate(furyClawSwipeGO, _myTransform.position + new Vector3(33f,35.5f, 0),Quaternion.identity) as GameObject;
		
		FuryClawSwipe a = (FuryClawSwipe) fclaw.GetComponent(typeof(FuryClawSwipe));
		a.Initialize(Damage, ArmorPentration, OnRowNumber, true);
		
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_swipe_atk,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Swipe_Atk, false, false);

        _animation.Play("Cecilia_Atk2_Fin");

        _animation.AnimationCompleted = HitCompleteDelegate;
	}
	
	private void Update()
	{
		base.Update();
			
		// Attacks only when unpaused, not done, on the field, and when the main area collider
		// holds an enemy. Melee then deals its damage through swordCollider instead.
		if (!WingedSakuraDefence.Instance.IsPaused && !_isDone && _summonBar.isOnField)
		{	
			if (_attackRate > 0)
			{
				_attackRate -= Time.deltaTime;
			}
			else if (_areaCollider.EnemiesInCollider.Count > 0)
			{
				if (!_isRange)
				{
					if (!_animation.IsPlaying("Cecilia_Atk1"))
					{
						_animation.Play("Cecilia_Atk1");					
						WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_atk, WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Atk,
					                                    false,
					                                    false);
						
						if (PlayerController.Instance.IsTransformed)
							_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;

						_animation.AnimationCompleted = HitCompleteDelegate;
						
					}
					
					// Every living enemy in swordCollider on this row is hit. Hits can repeat
					// while the clip is past its second frame and the gate is ready again.
					if (_animation.CurrentFrame >= 2 && atk1Interval.IsReady())
					{
						//READY TO FIRE


						foreach(EnemySpirit enemy in swordCollider.EnemiesInCollider)
						{
							if (enemy.OnRowNumber == OnRowNumber && !enemy.IsDead)
							{
								enemy.DealDamage(Damage, WSDElements.Elements.None, ArmorPentration);
							}
						}
						atk1Interval.SetCDToMax();
					}
				}
				else
				{
					// Skipping the restart while Atk2 or its finish is playing keeps to one swipe
					// per cycle.
					if (!_animation.IsPlaying("Cecilia_Atk2") && !_animation.IsPlaying("Cecilia_Atk2_Fin"))
					{
						_animation.Play("Cecilia_Atk2");
						_animation.AnimationCompleted = Atk2AnimationCompleteDelegate;
					}
				}
			}
				
			// Ticked on every active frame, including frames with no attack.
			atk1Interval.UpdateCD();
		}
	}
	
	/// <summary>
	/// Recomputes combat stats from level and equipment. At level 5 with no items: Damage 10,
	/// ArmorPentration 5, spiritual energy 50, field time 25 and attack rate 1. Energy and field
	/// time are clamped at 0 here; damage and armor penetration are not.
	/// </summary>
	protected override void AssignAndCaculateStats()
	{
		float weaponBonusDamage = 0;
		float accessoryBonusDamage = 0;
		float weaponBonusArmorPen = 0;
		float accessoryBonusArmorPen = 0;
		float weaponBonusFT = 0;
		float accessoryBonusFT = 0;
		int weaponBonusSE = 0;
		int accessoryBonusSE = 0;
		float weaponBonusSpeed = 0;
		float accessoryBonusSpeed = 0;

        // Reset first, so removing a Winged weapon puts Cecilia back into melee.
        _isRange = false;
		if (_spirit.WeaponSlot != null)
		{
			if (_spirit.WeaponSlot.Name_.Contains("Winged"))
				_isRange = true;
		
			weaponBonusDamage = _spirit.WeaponSlot.Damage;
		
			weaponBonusArmorPen = _spirit.WeaponSlot.Apen;
		
			weaponBonusFT = _spirit.WeaponSlot.FT;
			
			weaponBonusSE = _spirit.WeaponSlot.SE;
			
			weaponBonusSpeed = _spirit.WeaponSlot.Speed;
		}

		if (_spirit.AccessorySlot != null)
		{
			accessoryBonusDamage = _spirit.AccessorySlot.Damage;
		
			accessoryBonusArmorPen = _spirit.AccessorySlot.Apen;

			accessoryBonusFT = _spirit.AccessorySlot.FT;
			
			accessoryBonusSE = _spirit.AccessorySlot.SE;
			
			accessoryBonusSpeed = _spirit.AccessorySlot.Speed;
		}
		
		Damage = (DAMAGE * _spirit.Level_) + weaponBonusDamage + accessoryBonusDamage;
		
		ArmorPentration = (int) ((ARMOR_PENETRATION * _spirit.Level_) + weaponBonusArmorPen + accessoryBonusArmorPen);
		
		_spiritualEnergy = SPIRITUAL_ENERGY + weaponBonusSE + accessoryBonusSE;
		if (_spiritualEnergy < 0)
			_spiritualEnergy = 0;
		
		_fieldTime = FIELD_TIME + weaponBonusFT + accessoryBonusFT;
		if (_fieldTime < 0)
			_fieldTime = 0;

        RealAttackRate = ATTACK_RATE + weaponBonusSpeed + accessoryBonusSpeed;
	}

    /// <summary>
    /// Builds tooltip stats for the player's Cecilia, or a default struct if she is not owned. Each
    /// value is clamped at 0. Example: level 3 with a weapon of +1 damage and -60 cooldown gives
    /// damage 7, and cooldown -10 clamped to 0.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData()
    {
        AllySpirit c = PlayerController.Instance.Player.GetSpirit(NAME);
        if (c == null)
            return new SpiritInfoStruct();

        float weaponBonusDamage = 0;
        float accessoryBonusDamage = 0;
        float weaponBonusArmorPen = 0;
        float accessoryBonusArmorPen = 0;
        float weaponBonusCD = 0;
        float accessoryBonusCD = 0;
        float weaponBonusFT = 0;
        float accessoryBonusFT = 0;
        int weaponBonusSE = 0;
        int accessoryBonusSE = 0;
        float weaponBonusAttackRate = 0;
        float accessoryBonusAttackRate = 0;

        if (c.WeaponSlot != null)
        {
            weaponBonusDamage = c.WeaponSlot.Damage;

            weaponBonusArmorPen = c.WeaponSlot.Apen;

            weaponBonusCD = c.WeaponSlot.CD;

            weaponBonusFT = c.WeaponSlot.FT;

            weaponBonusSE = c.WeaponSlot.SE;

            weaponBonusAttackRate = c.WeaponSlot.Speed;
        }

        if (c.AccessorySlot != null)
        {
            accessoryBonusDamage = c.AccessorySlot.Damage;

            accessoryBonusArmorPen = c.AccessorySlot.Apen;

            accessoryBonusCD = c.AccessorySlot.CD;

            accessoryBonusFT = c.AccessorySlot.FT;

            accessoryBonusSE = c.AccessorySlot.SE;

            accessoryBonusAttackRate = c.AccessorySlot.Speed;
        }
        
        float damage = DAMAGE * c.Level_ + weaponBonusDamage + accessoryBonusDamage;
        if (damage < 0)
        {
            damage = 0;
        }

        int ArmorPentration = (int)((ARMOR_PENETRATION * c.Level_) + weaponBonusArmorPen + accessoryBonusArmorPen);
        if (ArmorPentration < 0)
        {
            ArmorPentration = 0;
        }

        float spiritualEnergy = SPIRITUAL_ENERGY + weaponBonusSE + accessoryBonusSE;
        if (spiritualEnergy < 0)
        {
            spiritualEnergy = 0;
        }

        float fieldTime = FIELD_TIME + weaponBonusFT + accessoryBonusFT;
        if (fieldTime < 0)
        {
            fieldTime = 0;
        }

        float atkSpeed = ATTACK_RATE + weaponBonusAttackRate + accessoryBonusAttackRate;
        if(atkSpeed < 0)
            atkSpeed = 0;

        float cd = COOLDOWN + weaponBonusCD + accessoryBonusCD;
        if (cd < 0)
        {
            cd = 0;
        }


        return new SpiritInfoStruct(damage,
           ArmorPentration, cd, fieldTime,
           spiritualEnergy, atkSpeed, SPECIAL);
    }

    /// <summary>
    /// The leading 2 selects collection2 in the format that ChangeSpriteImage splits.
    /// </summary>
    public static string GetImageName()
    {
        return "2cecilia_idle_01";
    }
}
