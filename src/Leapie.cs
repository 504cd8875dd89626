/*
 * Runs an ally spirit with no attack that holds enemies in its own row by setting Move.isStopped
 * on their movers. Ground non-boss enemies are held. Flyers are held only while the player is
 * transformed, and any other flyer or boss makes Leapie die on contact. Held movers are tracked so
 * OnTriggerExit can release one enemy and ExtraDieCode can release all of them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 	-Leapie (1)
/// 		-Block Ground Enemies
/// 			-Element: None
/// 			-Range: 0
/// 			-Special: Block
/// </summary>
/// <TRANSFORM>
/// 			-Trans: Block Air
/// </TRANSFORM>
public class Leapie : Spirit
{
	public const string NAME = "Leapie";
	public const float FIELD_TIME = 12f;
	public const string DESCRIPTION = "Block Ground Enemies\n"+
		"Element: None\n" +
			"Range: 0\n" +
			"Special: Block";
	public const string T_DESCRIPTION = "\nTransformation: Block Air";
	public const float SUMMON_TIME = 1;
	public const float ATTACK_RATE = 0;
	public const int SPIRITUAL_ENERGY = 10;
	public const int DAMAGE = 0;
	public const int ARMOR_PENETRATION = 0;
	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.None;
	public const int PRICE = 4;
	public const string SPECIAL = "Block";
	public const float COOLDOWN = 10f;
	public const float AREA_WIDTH = 190f;
	public const float AREA_HEIGHT = 135f;
	public const float AREA_Y_ADJUST = 0f;

	private tk2dBaseSprite _shadowSprite;
	/// <summary>
	/// OnTriggerStay appends here on each call while contact lasts, so one mover can appear several
	/// times. Both release loops unstop every matching entry.
	/// </summary>
	private List<Move> _list;

    // Use this for initialization
	void Awake()
	{
		_name = Leapie.NAME;
		_summonTime = Leapie.SUMMON_TIME;
		base.Awake();

        AssignAndCaculateStats();
        // Shifts the sprite from its spawn point along x.
        _myTransform.position += new Vector3(94,0,0);
	}

	// Use this for initialization
	void Start()
	{
		base.Start();
		_list = new List<Move>();
        _areaCollider.SetArea(Leapie.AREA_WIDTH , Leapie.AREA_HEIGHT , Leapie.AREA_Y_ADJUST);
        areaWidth = Leapie.AREA_WIDTH;
        areaHeight = Leapie.AREA_HEIGHT;
        areaYAdjust = Leapie.AREA_Y_ADJUST;
	}
	
	// Update is called once per frame
	void Update()
	{
        // No per-frame behaviour beyond the base class; all blocking happens in trigger callbacks.
        base.Update();
	}

	protected override void OnTriggerStay(Collider collider)
	{
		// Contacts are ignored once the spirit is done.
		if(collider.CompareTag("Enemy") && !_isDone)
		{
			EnemySpirit enemySpirit = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            if (enemySpirit.OnRowNumber == this.OnRowNumber)
            {
			    // Case trace: a transformed flyer is held, even if it is also a boss. An
			    // untransformed flyer or any non-flying boss calls Die.
			    if(enemySpirit.Special_Type == EnemySpirit.SpecialType.FLYER || enemySpirit.Type == EnemySpirit.SpiritType.BOSS)
			    {
				    if(PlayerController.Instance.IsTransformed && enemySpirit.Special_Type == EnemySpirit.SpecialType.FLYER)
				    {
					    _list.Add((Move)enemySpirit.GetComponent(typeof(Move)));
					    _list[_list.Count-1].isStopped = true;
				    }
				    else
				    {
					    Die();
				    }
			    }
			    else if(enemySpirit.Type != EnemySpirit.SpiritType.BOSS && enemySpirit.Special_Type != EnemySpirit.SpecialType.FLYER)
			    {
				    _list.Add((Move)enemySpirit.GetComponent(typeof(Move)));
				    _list[_list.Count-1].isStopped = true;
			    }
			    else
			    {
				    Die();
			    }         
            }
		}
	}

	/// <summary>
	/// Releases the leaving enemy's mover wherever it appears in _list; the entries themselves stay
	/// until ExtraDieCode clears the list.
	/// </summary>
	void OnTriggerExit(Collider collider)
	{
		if(collider.CompareTag("Enemy"))
		{
			EnemySpirit enemySpirit = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
			Move move = (Move) enemySpirit.GetComponent(typeof(Move));
			foreach(Move m in _list)
			{
				// The null check skips movers whose objects have been destroyed, since destroyed
				// Unity objects compare equal to null.
				if(m != null && move == m)
				{
					((Move)m.GetComponent(typeof(Move))).isStopped = false;
				}
			}
		}
	}

    /// <summary>
    /// Releases held enemies when Leapie is removed from the scene.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        ExtraDieCode();
    }

	/// <summary>
	/// Unstops every still-living held mover and empties the list, so no enemy stays frozen after
	/// Leapie is gone.
	/// </summary>
	protected override void ExtraDieCode()
	{
		foreach(Move m in _list)
		{
			if(m != null)
			{
				m.isStopped = false;
			}
		}
		_list.Clear();
	}

    /// <summary>
    /// Only field time and spiritual energy take slot bonuses. Damage, penetration and attack rate
    /// are fixed at 0 because Leapie never attacks.
    /// </summary>
    protected override void AssignAndCaculateStats()
    {
        float timeBonus = 0.0f;
        float timeBonus2 = 0.0f;
        int manaBonus = 0;
        int manaBonus2 = 0;

        if (_spirit.WeaponSlot != null)
        {
            timeBonus = _spirit.WeaponSlot.FT;
            manaBonus = _spirit.WeaponSlot.SE;
        }

        if (_spirit.AccessorySlot != null)
        {
            timeBonus2 = _spirit.AccessorySlot.FT;
            manaBonus2 = _spirit.AccessorySlot.SE;
        }
        
        Damage = 0;
        
        ArmorPentration = 0;
        
        _spiritualEnergy = Leapie.SPIRITUAL_ENERGY + manaBonus + manaBonus2;
        if (_spiritualEnergy < 0)
        {
            _spiritualEnergy = 0;
        }
        
        _fieldTime = Leapie.FIELD_TIME + timeBonus + timeBonus2;
        if (_fieldTime < 0)
        {
            _fieldTime = 0;
        }
        
        RealAttackRate = 0;
        
    }

    /// <summary>
    /// Computes the same stats statically, with cooldown as 10 plus the CD bonuses clamped at 0. It
    /// returns a default struct if the player lacks this spirit.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData()
    {
        AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(NAME);
        if (spirit == null)
        {
            return new SpiritInfoStruct();
        }
        
        float cdBonus = 0.0f;
        float cdBonus2 = 0.0f;
        float timeBonus = 0.0f;
        float timeBonus2 = 0.0f;
        int manaBonus = 0;
        int manaBonus2 = 0;

        if (spirit.WeaponSlot != null)
        {
            cdBonus = spirit.WeaponSlot.CD;
            timeBonus = spirit.WeaponSlot.FT;
            manaBonus = spirit.WeaponSlot.SE;
        }
        
        if (spirit.AccessorySlot != null)
        {
            cdBonus2 = spirit.AccessorySlot.CD;
            timeBonus2 = spirit.AccessorySlot.FT;
            manaBonus2 = spirit.AccessorySlot.SE;
        }
        
		float damage = 0.0f;
		
		int armorPentration = 0;
		
		float manaCost = Leapie.SPIRITUAL_ENERGY + manaBonus + manaBonus2;
		if (manaCost < 0)
		{
			manaCost = 0.0f;
		}
		
		float fieldTime = Leapie.FIELD_TIME + timeBonus + timeBonus2;
		if (manaCost < 0)
		{
			manaCost = 0.0f;
		}
		
		float speed = 0.0f;
		
		float cooldown = Leapie.COOLDOWN + cdBonus + cdBonus2;
		if (cooldown < 0)
		{
			cooldown = 0.0f;
		}
		
		return new SpiritInfoStruct (damage, 
		                             armorPentration, 
		                             cooldown, 
		                             fieldTime, 
		                             manaCost, 
		                             speed,
		                             SPECIAL);
    }

    public static string GetImageName()
    {
        return "1leapie_normal_idle_01";
    }
}
