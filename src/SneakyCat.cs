/*
 * Defines a fire-arrow ally spirit: it computes its stats from level and equipped slots, sizes its
 * attack area to eight tiles by one row, and runs an attack cycle driven by animation-complete
 * callbacks. Update counts _attackRate down; once it reaches zero and an enemy is in the area the
 * Atk clip plays, its completion plays AtkFin and fires an arrow, and AtkFin's completion returns
 * to Idle and restarts the countdown. GetSpiritData computes the same stats statically for
 * display, clamped at zero and with cooldown added.
 */
using UnityEngine;

public class SneakyCat : Spirit
{
    public const string NAME = "SneakyCat";
    public const string DESCRIPTION = "Shoots a Fire Arrow\nElement: Fire\nRange: 8x1\nSpecial: None";
    public const string T_DESCRIPTION = "\nTransformation: 2x Speed";

    public const float FIELD_TIME = 5.0f;
    public const float SUMMON_TIME = 1.0f;
    public const float ATTACK_RATE = 1.1f;           //Second Per Attack
	public const int SPIRITUAL_ENERGY = 5;          //Spiritual Energy cost
    public const float DAMAGE = 1.0f;                 //Level * DAMAGE
    public const int ARMOR_PENETRATION = 1;           //Level * ARMOR_PENETRATION
    public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Fire;
	public const int PRICE = 5;						//Normal Price of the unit
	public const float COOLDOWN = 1.5f;				//COOLDOWN Time

    public const float AREA_WIDTH = 8.0f * WSStatic.TILE_WIDTH;		//Area attack width
    public const float AREA_HEIGHT = 1.0f * WSStatic.TILE_HEIGHT;		//Area attack height
    public const float AREA_Y_ADJUST = 0.0f;				//Area attack adjust the Y to be below or above the middle of the area.

    public const string SPECIAL = "None";

    //Transform Status
    public const float TRANS_ANIM_SPEED_BONUS = 2.0f;                              //Increase Animation Speed to *2

    public GameObject projectile;

    private void Awake()
    {
        // base.Awake reads _name to fetch the saved spirit and build the object name, and
        // base.Start hands _summonTime to the summon bar, so both are set first.
        _name = NAME;
        _summonTime = SUMMON_TIME;
        // Zero lets the first attack start as soon as the spirit is on the field with an enemy in
        // range.
        _attackRate = 0.0f;
        base.Awake();
        // Runs after base.Awake because it reads _spirit, which base.Awake loads.
        AssignAndCaculateStats();
        _myTransform.position = _myTransform.position + new UnityEngine.Vector3(84.5f, 0.0f, 0.0f);
    }
    

	private void Start() {
		base.Start();
		// base.Start must come first: it calls Init on the area collider, which SetArea needs for
		// the row and transform.
		_areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
		areaWidth  = AREA_WIDTH;
		areaHeight = AREA_HEIGHT;
		areaYAdjust = AREA_Y_ADJUST;
    }


    private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play("SneakyCat_NORMAL_AtkFin");
		if(PlayerController.Instance.IsTransformed){
			// While transformed the clips play faster, and RealAttackRate returns 0, so the
			// countdown between attacks is skipped.
			_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
        }
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.bow_atk, WingedSakuraDefence.Instance.GameOptionsAndSettings.Bow_Atk, false, false);
        GameObject newProjectile = Instantiate(projectile, this._myTransform.position + new Vector3(10, 111, 0), Quaternion.identity) as GameObject;
        newProjectile.GetComponentInChildren<ProjectileWithTip>().Initialize(
            ProjectileWithTip.ProjectileType.Arrow,
            ProjectileWithTip.TipType.Fire,
            this.FacingDirection,
            WSDElements.Elements.Fire,
            this.Damage,
            this.ArmorPentration,
            700,
            1920,
            this.OnRowNumber,
            new Vector3(64, -75, 0)
            );
        // Replaces the Atk handler so the end of AtkFin, not of this clip, moves the cycle on.
        _animation.AnimationCompleted = AtkFinCompleteDelegate;
    }

    private void AtkFinCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play("SneakyCat_NORMAL_Idle");
        // Cleared so Idle loop completions do not re-enter the cycle.
        _animation.AnimationCompleted = null;
        // The wait is measured from the end of the attack, since the countdown only restarts here.
        _attackRate = RealAttackRate;
    }

    private void Update()
    {
        base.Update();

        if (!WingedSakuraDefence.Instance.IsPaused && !_isDone && _summonBar.isOnField)
        {
            if (_attackRate > 0)
            {
                _attackRate -= Time.deltaTime;
            }
            else
            {
                // _attackRate stays at or below zero through both clips, so these checks stop an
                // attack from restarting midway.
                if (_areaCollider.EnemiesInCollider.Count > 0 && !_animation.IsPlaying("SneakyCat_NORMAL_Atk") && !_animation.IsPlaying("SneakyCat_NORMAL_AtkFin"))
                {
                    _animation.Play("SneakyCat_NORMAL_Atk");
					if(PlayerController.Instance.IsTransformed){
						_animation.ClipFps *= 2.0f;
					}
                    _animation.AnimationCompleted = HitCompleteDelegate;
                }
            }
        }
    }

    /// <summary>
    /// Each stat is its base constant times level plus slot bonuses; e.g. level 3 with a weapon
    /// giving 2 damage and no accessory yields 1.0*3+2 = 5 damage. Energy and field time are
    /// floored at 0 here, attack rate by the RealAttackRate setter.
    /// </summary>
    protected override void AssignAndCaculateStats()
    {
        float weaponD = 0.0f;
        float weaponA = 0.0f;
        float accessoryD = 0.0f;
        float accessoryA = 0.0f;
        float weaponFT = 0.0f;
        float accessoryFT = 0.0f;
        int weaponSE = 0;
        int accessorySE = 0;
        float weaponSpeed = 0.0f;
        float accessorySpeed = 0.0f;

        if (_spirit.WeaponSlot != null)
        {
            weaponD = _spirit.WeaponSlot.Damage;
            weaponA = _spirit.WeaponSlot.Apen;
            weaponFT = _spirit.WeaponSlot.FT;
            weaponSE = _spirit.WeaponSlot.SE;
            weaponSpeed = _spirit.WeaponSlot.Speed;
        }
        if (_spirit.AccessorySlot != null)
        {
            accessoryD = _spirit.AccessorySlot.Damage;
            accessoryA = _spirit.AccessorySlot.Apen;
            accessoryFT = _spirit.AccessorySlot.FT;
            accessorySE = _spirit.AccessorySlot.SE;
            accessorySpeed = _spirit.AccessorySlot.Speed;
        }
        
        Damage = DAMAGE * _spirit.Level_ + weaponD + accessoryD;
        // The cast truncates toward zero, so fractional slot bonuses are dropped.
        ArmorPentration = (int)(ARMOR_PENETRATION * _spirit.Level_ + weaponA + accessoryA);
        _spiritualEnergy = SPIRITUAL_ENERGY + weaponSE + accessorySE;
        if (_spiritualEnergy < 0) _spiritualEnergy = 0;
        _fieldTime = FIELD_TIME + weaponFT + accessoryFT;
        if (_fieldTime < 0) _fieldTime = 0;
		RealAttackRate = ATTACK_RATE + weaponSpeed + accessorySpeed;
    }

    /// <summary>
    /// Reads the player's saved spirit by NAME and returns a default struct when it is not found.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData(){
		AllySpirit sp = PlayerController.Instance.Player.GetSpirit(NAME);
		if(sp == null)
			return new SpiritInfoStruct();
		
		float weaponD = 0.0f;
		float weaponA = 0.0f;
		float accessoryD = 0.0f;
		float accessoryA = 0.0f;
		float weaponFT = 0.0f;
		float accessoryFT = 0.0f;
		float weaponCD = 0.0f;
		float accessoryCD = 0.0f;
		int weaponSE = 0;
		int accessorySE = 0;
		float weaponSpeed = 0.0f;
		float accessorySpeed = 0.0f;
		
		if (sp.WeaponSlot != null)
		{
			weaponD = sp.WeaponSlot.Damage;
			weaponA = sp.WeaponSlot.Apen;
			weaponCD = sp.WeaponSlot.CD;
			weaponFT = sp.WeaponSlot.FT;
			weaponSE = sp.WeaponSlot.SE;
			weaponSpeed = sp.WeaponSlot.Speed;
		}
		
		if (sp.AccessorySlot != null)
		{
			accessoryD = sp.AccessorySlot.Damage;
			accessoryA = sp.AccessorySlot.Apen;
			accessoryCD = sp.AccessorySlot.CD;
			accessoryFT = sp.AccessorySlot.FT;
			accessorySE = sp.AccessorySlot.SE;
			accessorySpeed = sp.AccessorySlot.Speed;
		}
		
		float _Damage = DAMAGE * sp.Level_ + weaponD + accessoryD;
		if(_Damage < 0.0f)
			_Damage = 0.0f;
		
		int armorPenetration = (int)(ARMOR_PENETRATION * sp.Level_ + weaponA + accessoryA);
		if(armorPenetration < 0)
			armorPenetration = 0;
		
		float _spiritualEnergy = SPIRITUAL_ENERGY + weaponSE + accessorySE;
		if(_spiritualEnergy < 0)
			_spiritualEnergy = 0;
		
		float _fieldTime = FIELD_TIME + weaponFT + accessoryFT;
		if(_fieldTime < 0)
			_fieldTime = 0;
		
		float RealAttackRate = ATTACK_RATE + weaponSpeed + accessorySpeed;
		if(RealAttackRate < 0.0f)
			RealAttackRate = 0.0f;
		
		float Cooldown = COOLDOWN + weaponCD + accessoryCD;
		if(Cooldown < 0.0f)
			Cooldown = 0.0f;

        return new SpiritInfoStruct(
            (float)_Damage,
            armorPenetration,
            (float)Cooldown,
            (float)_fieldTime,
            (float)_spiritualEnergy,
            (float)RealAttackRate,
            SPECIAL
            );
    }

    public static string GetImageName()
    {
        return "1sneakycat_normal_atk_01";
    }
}
