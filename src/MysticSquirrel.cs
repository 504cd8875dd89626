/*
 * Defines a wind spirit that, once its summon delay is over, launches an energy ball at the first
 * enemy in its area whenever its attack timer has run down. Awake computes the stats from level
 * and equipped items. Start sizes the area collider and places the casting aura's renderer just
 * above the spirit on its row. Update counts down the timer and fires through the
 * CastingAndCreateBall component on castingAura, and once the spirit is done it hides that
 * renderer and notifies the component a single time. GetSpiritData repeats the stat formula for
 * display, adds a cooldown and floors each value at zero.
 */
using UnityEngine;

public class MysticSquirrel : Spirit
{
    public const string NAME = "MysticSquirrel";
    public const string DESCRIPTION = "Shoots an Energy Ball\nElement: Wind\nRange: 8x1\nSpecial: 3x3 Slow Aura";
    public const string T_DESCRIPTION = "\nTransformation: 2x Speed";
    public const float FIELD_TIME = 6.0f;
    public const float SUMMON_TIME = 1.0f;
    public const float ATTACK_RATE = 0f;
    public const int SPIRITUAL_ENERGY = 4;
    public const int DAMAGE = 1;
    public const int ARMOR_PENETRATION = 1;
    public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Wind;
    public const int PRICE = 4;
    public const float COOLDOWN = 3.0f;
    public const float AREA_WIDTH = 1024.0f; //8 Tiles
    public const float AREA_HEIGHT = 135.0f; //1 Tiles
    public const float AREA_Y_ADJUST = 0f;

    public const string SPECIAL = "3x3 Slow Aura";

    private const string FURY_ATK_ANIMATION_NAME = "MysticSquirrel_NORMAL_Atk";
    private const string BALL_FINISH_NAME = "MysticSquirrel_BallFin";

    public const float TRANSFORMED_ANIM_SPEED = 2;

    /// <summary>
    /// Must be set, since Awake reads its CastingAndCreateBall component without a check; Start
    /// activates it and every shot goes through that component.
    /// </summary>
    public GameObject castingAura; //This object will animates always, and casting the ball.
    /// <summary>
    /// Receives this spirit's row number in Start, after base.Start() has run.
    /// </summary>
    public MSAuraEffect msAuraEffect;

    private CastingAndCreateBall _castingAndCreateBall;

    void Awake()
    {
        _name = NAME;
        _summonTime = SUMMON_TIME;
        _attackRate = ATTACK_RATE;
      
        base.Awake();

        // Runs after base.Awake() and reads _spirit, which this class never sets itself.
        AssignAndCaculateStats();
       
        //Sync
        _myTransform.position += new Vector3(64.0f, 30.0f, 0);

        // Cached once here so Start and Update reach the ball caster without further lookups.
        _castingAndCreateBall = (CastingAndCreateBall)castingAura.GetComponent(typeof(CastingAndCreateBall));
    }

	// Use this for initialization
	void Start () {
        base.Start();

        castingAura.SetActive(true);
        // The sorting layer is chosen per row, so row 2 gives "Row2", and an order one above the
        // spirit's own renderer draws the aura in front of it.
        _castingAndCreateBall.renderer.sortingLayerName = "Row" + OnRowNumber;
        _castingAndCreateBall.renderer.sortingOrder = renderer.sortingOrder + 1;

        // The collider and the areaWidth, areaHeight and areaYAdjust fields are kept in step with
        // the same three constants.
        _areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
        areaWidth = AREA_WIDTH; areaHeight = AREA_HEIGHT; areaYAdjust = AREA_Y_ADJUST;

        msAuraEffect.rowNumber = OnRowNumber;
	}
	
	// Update is called once per frame
	void Update () 
    {
        base.Update();

        // Nothing here runs while paused; the else branch below is reached only when _isDone is
        // set, not when the game is merely paused.
        if (!this._isDone && !WingedSakuraDefence.Instance.IsPaused)
        {
            //Delay time for onField is done
            if (_summonBar.isOnField)
            {
                //Check CoolDown
                if (_attackRate > 0)
                {
                    _attackRate -= Time.deltaTime;
                }
                
                else
                {
                    if(_areaCollider.EnemiesInCollider.Count > 0)
                    {
                        // Aims at the position of the first enemy the collider lists, passing
                        // Wind, the current Damage and ArmorPentration, 900 and eight tile widths.
                        _castingAndCreateBall.FireTheBall(FacingDirection, WSDElements.Elements.Wind, Damage, ArmorPentration, 900.0f, WSStatic.TILE_WIDTH * 8, BALL_FINISH_NAME, OnRowNumber, _areaCollider.EnemiesInCollider[0].transform.position);
                        _attackRate = RealAttackRate;
                    }
                }
			   }
        }

        else if (_isDone)
        {
            // Checking renderer.enabled limits the hide and the SpiritIsDead call to the first
            // frame after the spirit is done.
            if (_castingAndCreateBall.renderer.enabled)
            {
                _castingAndCreateBall.renderer.enabled = false;
                _castingAndCreateBall.SpiritIsDead();
            }
        }
	}
   

#region IMPLEMENTATIONS

    /// <summary>
    /// Adds level-scaled base values to the weapon and accessory bonuses, and an empty slot counts
    /// as zero. For example, level 3 with weapon Damage 2 and no accessory gives Damage 1*3+2+0 =
    /// 5. Only spiritual energy and field time are floored at zero here.
    /// </summary>
    protected override void AssignAndCaculateStats()
    {
        float damage_sum = 0;
        float damage_sum2 = 0;
        float apen_sum = 0;
        float apen_sum2 = 0;
        float ft_sum = 0;
        float ft_sum2 = 0;
        int se_sum = 0;
        int se_sum2 = 0;
        float speed_sum = 0;
        float speed_sum2 = 0;

        if (_spirit.WeaponSlot != null)
        {
            damage_sum = _spirit.WeaponSlot.Damage;
            apen_sum = _spirit.WeaponSlot.Apen;
            ft_sum = _spirit.WeaponSlot.FT;
            se_sum = _spirit.WeaponSlot.SE;
            speed_sum = _spirit.WeaponSlot.Speed;
        }
        if (_spirit.AccessorySlot != null)
        {
            damage_sum2 = _spirit.AccessorySlot.Damage;
            apen_sum2 = _spirit.AccessorySlot.Apen;
            ft_sum2 = _spirit.AccessorySlot.FT;
            se_sum2 = _spirit.AccessorySlot.SE;
            speed_sum2 = _spirit.AccessorySlot.Speed;
        }

        //Caculate Damage
        Damage = DAMAGE * _spirit.Level_ + damage_sum + damage_sum2;
        // The cast truncates toward zero, so level 2 with Apen bonuses 0.5 and 0.4 gives (int)2.9
        // = 2.
        ArmorPentration = (int)(ARMOR_PENETRATION * _spirit.Level_ + apen_sum + apen_sum2);

        //Caculate SE
        _spiritualEnergy = SPIRITUAL_ENERGY + se_sum + se_sum2;
        if (_spiritualEnergy < 0)
        {
            _spiritualEnergy = 0;
        }

        //Time
        _fieldTime = FIELD_TIME + ft_sum + ft_sum2;
        if (_fieldTime < 0)
            _fieldTime = 0;
        // With ATTACK_RATE 0, the wait between balls equals the summed Speed bonuses, so 0.5 and
        // 0.25 give 0.75 seconds.
        RealAttackRate = ATTACK_RATE + speed_sum + speed_sum2;
    }

    /// <summary>
    /// Builds the stats shown for the player's owned copy, or returns an empty SpiritInfoStruct if
    /// the player has none. It uses the same sums as AssignAndCaculateStats, adds a cooldown from
    /// COOLDOWN plus the CD bonuses, and floors every value at zero. For example, COOLDOWN 3 with
    /// CD bonuses -2 and -2 gives 0.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData()
    {
        AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(MysticSquirrel.NAME);

        if (spirit == null)
        {
            return new SpiritInfoStruct();
        }

        float damage_sum = 0, apen_sum = 0, cd_sum = 0, ft_sum = 0, speed_sum = 0;
        int se_sum = 0;
        float damage_sum2 = 0, apen_sum2 = 0, cd_sum2 = 0, ft_sum2 = 0, speed_sum2 = 0;
        int se_sum2 = 0;

        if (spirit.WeaponSlot != null)
        {
            damage_sum = spirit.WeaponSlot.Damage;
            apen_sum = spirit.WeaponSlot.Apen;
            cd_sum = spirit.WeaponSlot.CD;
            ft_sum = spirit.WeaponSlot.FT;
            speed_sum = spirit.WeaponSlot.Speed;
            se_sum = spirit.WeaponSlot.SE;
        }
        if (spirit.AccessorySlot != null)
        {
            damage_sum2 = spirit.AccessorySlot.Damage;
            apen_sum2 = spirit.AccessorySlot.Apen;
            cd_sum2 = spirit.AccessorySlot.CD;
            ft_sum2 = spirit.AccessorySlot.FT;
            speed_sum2 = spirit.AccessorySlot.Speed;
            se_sum2 = spirit.AccessorySlot.SE;
        }

        float damage = DAMAGE * spirit.Level_ + (float)damage_sum + (float)damage_sum2;
        if (damage < 0)
        {
            damage = 0;
        }
        int apen = (int)(ARMOR_PENETRATION * spirit.Level_ + (float)apen_sum + (float)apen_sum2);
        if (apen < 0)
        {
            apen = 0;
        }
        float spiritualEnergy = SPIRITUAL_ENERGY + se_sum + se_sum2;
        if (spiritualEnergy < 0)
        {
            spiritualEnergy = 0;
        }
        float fieldTime = (float)(FIELD_TIME + (float)ft_sum + (float)ft_sum2);
        if (fieldTime < 0)
            fieldTime = 0;
        float speed = (float)(ATTACK_RATE + speed_sum + speed_sum2);
        if (speed < 0)
        {
            speed = 0;
        }
        float cd = (float)(COOLDOWN + cd_sum + cd_sum2);
        if (cd < 0)
        {
            cd = 0;
        }

        return new SpiritInfoStruct(damage, apen, cd, fieldTime, spiritualEnergy, speed, SPECIAL);
    }

    public static string GetImageName()
    {
        return "1mysticsquirrel_normal_atk_01";
    }

#endregion
}
