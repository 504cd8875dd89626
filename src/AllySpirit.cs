/*
 * Holds one ally spirit's saved progress (level, experience, skill points and two equipment slots)
 * and works out its combat stats from it. Experience comes in through CalculateExp, which carries
 * any surplus across level-ups until level 99. Each stat getter adds weapon and accessory bonuses
 * to a base value fetched with WingedSakuraDefence.Instance.InvokeMember, using the spirit's name
 * and a member name. Damage and armor penetration are multiplied by level; the other stats are
 * not. The static variants find the spirit through the scene's Player object, and the tooltip
 * builder reads its data struct by name in the same way.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class AllySpirit
{
	/// <summary>
	/// Serialized as the XML attribute "Name". The value "Empty" marks a placeholder slot, which
	/// skips level and experience setup and ignores experience.
	/// </summary>
	[XmlAttributeAttribute("Name")]
	public string Name_;
	public int Level_;
	/// <summary>
	/// Cumulative experience across all levels; the next threshold is computed from this running
	/// total.
	/// </summary>
	public long Exp_;
	public long ExpToNextLevel_;
	public long TotalExpToNextLevel_;
	public float ExpModifer_;
	public int ExpStartingBase_;
	public int _skillPoint;
	
	public Weapon WeaponSlot;
	public Accessory AccessorySlot;

    public enum SortBy { Level, }

	private const int MAX_LEVEL = 99;

    /// <summary>
    /// XmlSerializer requires a parameterless constructor to rebuild instances.
    /// </summary>
    public AllySpirit()
    {

    }

    /// <summary>
    /// Sets only the name. AllySpiritContainer uses this to create "Empty" filler entries, whose
    /// level and thresholds stay at zero.
    /// </summary>
    public AllySpirit(string name_)
    {
		Name_ = name_;
    }

    public AllySpirit(string name_, float expModifer_, int expBase_)
    {
		Name_ = name_;
		// Placeholders stay at level 0. Real spirits start at level 1 with a threshold equal to
		// ExpStartingBase_, because Exp_ is still 0.
		if (Name_ != "Empty")
		{
			Level_ = 1;
			ExpModifer_ = expModifer_;
			ExpStartingBase_ = expBase_;
			ExpToNextLevel_ = GetExpFormula();
			TotalExpToNextLevel_ = ExpToNextLevel_;
		
			WeaponSlot = null;
			AccessorySlot = null;
		}
	}

    public int SkillPoint
    {
        get { return _skillPoint; }
        // Negative assignments clamp to 0, so setting -3 stores 0.
        set 
        {
            _skillPoint = value;
            if (_skillPoint < 0) _skillPoint = 0;
        }
    }

	/// <summary>
	/// Adds experience and passes any surplus past a level-up into the next level by recursion.
	/// Example with modifier 0.5, base 10, level 1 and Exp_ 0 (threshold 10), adding 25: the
	/// threshold falls to -15, so Exp_ gains 10 and the spirit reaches level 2 with threshold
	/// 0.5*10+10 = 15. The recursive 15 fills that exactly, giving level 3, Exp_ 25 and threshold
	/// 22 (22.5 truncated). The final call with 0 changes nothing. Placeholders and level-99
	/// spirits are not changed.
	/// </summary>
	public void CalculateExp(long amount)
	{
		if (!Name_.Equals("Empty") && Level_ < MAX_LEVEL)
		{
			ExpToNextLevel_ -= amount;
			if (ExpToNextLevel_ <= 0)
			{
				// Surplus beyond the threshold. Only the part that filled this level is added to
				// Exp_ here; the rest goes through the recursive call.
				long remainder = ExpToNextLevel_ * -1;
			
				Exp_ += amount - remainder;

				LevelUp();
				
				// Recomputed after Exp_ has grown, so each threshold rises with total experience.
				ExpToNextLevel_ = GetExpFormula();
				TotalExpToNextLevel_ = GetExpFormula();

                CalculateExp(remainder);
			}
			else
			{
				Exp_ += amount;
			}
		}
	}

    /// <summary>
    /// Threshold from the running total: Exp_ * ExpModifer_ + ExpStartingBase_, truncated by the
    /// cast to long.
    /// </summary>
    private long GetExpFormula()
    {
            return (long)((Exp_ * (ExpModifer_)) + ExpStartingBase_);
    }

    public long GetExpFormula(long theExp)
    {
        return (long)((theExp * (ExpModifer_)) + ExpStartingBase_);
    }

    private void LevelUp()
    {
        Level_ += 1;
		
		// Fires only on the step that lands on 99; CalculateExp adds no further levels after that.
		if (Level_ == MAX_LEVEL)
		{
			PlayerController.Instance.Player.CheckForSpiritAchievement();
		}
    }

	/// <summary>
	/// Slot 1 takes a weapon and any other number takes the accessory. The explicit casts throw
	/// InvalidCastException if the item is of the other kind.
	/// </summary>
	void EquipItem(Item item, int slotNumber)
	{
		if (slotNumber == 1)
		{	WeaponSlot = (Weapon) item;
			
		}
		else
		{	AccessorySlot = (Accessory) item;
			
		}
	}

    /// <summary>
    /// Damage is base * Level_ plus both slot bonuses, truncated to int. With a base of 2, level 3
    /// and a weapon bonus of 1.5: 6 + 1.5 = 7.5, returned as 7. Leapie always reports 0. When
    /// allowNegative is false a negative total becomes 0; when it is true the total is returned
    /// unchanged.
    /// </summary>
    public int GetDamage(bool allowNegative)
    {
        // Comparing the length first is only a quick reject; the result is the same as Equals
        // alone.
        if (Name_.Length == "Leapie".Length && Name_.Equals("Leapie")) return 0;

        float weaponBonusDamage = 0;
        float accessoryBonusDamage = 0;
        if (WeaponSlot != null)
            weaponBonusDamage = WeaponSlot.Damage;

        if (AccessorySlot != null)
            accessoryBonusDamage = AccessorySlot.Damage;

        // Convert.ToInt32 accepts the boxed base whether it is an int or a float, rounding a float
        // to the nearest integer.
        int baseDamage = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMember(Name_, "DAMAGE"));

        int retVal = (int)(baseDamage * Level_ + weaponBonusDamage + accessoryBonusDamage);

        if (!allowNegative)
        {
            if (retVal < 0)
                return 0;
        }

        return retVal;
    }

    /// <summary>
    /// Same shape as GetDamage: base * Level_ plus the bonuses, with the same Leapie and clamping
    /// rules.
    /// </summary>
    public int GetArmorPen(bool allowNegative)
    {
        if (Name_.Length == "Leapie".Length && Name_.Equals("Leapie")) return 0;

        float weaponBonusArmorPen = 0;
        float accessoryBonusArmorPen = 0;
        if (WeaponSlot != null)
            weaponBonusArmorPen = WeaponSlot.Apen;

        if (AccessorySlot != null)
            accessoryBonusArmorPen = AccessorySlot.Apen;

        int baseArmorPen = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMember(Name_, "ARMOR_PENETRATION"));

        int retVal = (int)(baseArmorPen * Level_ + weaponBonusArmorPen + accessoryBonusArmorPen);

        if (!allowNegative)
        {
            if (retVal < 0)
                return 0;
        }

        return retVal;
    }

    /// <summary>
    /// Attack rate is not multiplied by level; it is the base plus the two Speed bonuses.
    /// </summary>
    public float GetAtkSpeed(bool allowNegative)
    {
        if (Name_.Length == "Leapie".Length && Name_.Equals("Leapie")) return 0f;

        float weaponBonusAttackRate = 0;
        float accessoryBonusAttackRate = 0;
        if (WeaponSlot != null)
            weaponBonusAttackRate = WeaponSlot.Speed;

        if (AccessorySlot != null)
            accessoryBonusAttackRate = AccessorySlot.Speed;

        // This unboxing cast needs the boxed value to be exactly a float; a boxed int would throw
        // InvalidCastException.
        float baseAtkSpeed = (float)WingedSakuraDefence.Instance.InvokeMember(Name_, "ATTACK_RATE");

        float retVal = (baseAtkSpeed + weaponBonusAttackRate + accessoryBonusAttackRate);

        if (!allowNegative)
        {
            if (retVal < 0)
                return 0f;
        }

        return retVal;
    }

    /// <summary>
    /// Has no Leapie exception, and negatives clamp unless the caller passes true, because
    /// allowNegative defaults to false.
    /// </summary>
    public float GetCD(bool allowNegative = false)
    {
        float weaponBonusCD = 0;
        float accessoryBonusCD = 0;
        if (WeaponSlot != null)
            weaponBonusCD = WeaponSlot.CD;

        if (AccessorySlot != null)
            accessoryBonusCD = AccessorySlot.CD;

        float baseCD = (float)WingedSakuraDefence.Instance.InvokeMember(Name_, "COOLDOWN");

        float retVal = (baseCD + weaponBonusCD + accessoryBonusCD);

        if (!allowNegative)
        {
            if (retVal < 0)
                return 0f;
        }

        return retVal;
    }

    /// <summary>
    /// Appends the transformation text only when the player can transform.
    /// </summary>
    public string GetDescription()
    {
        string retVal = WingedSakuraDefence.Instance.InvokeMember(Name_, "DESCRIPTION").ToString();

        if (PlayerController.Instance.Player.CanTransform)
        {
            retVal += WingedSakuraDefence.Instance.InvokeMember(Name_, "T_DESCRIPTION").ToString();
        }

        return retVal;
    }

    public float GetFT(bool allowNegative)
    {
        float weaponBonusFT = 0;
        float accessoryBonusFT = 0;
        if (WeaponSlot != null)
            weaponBonusFT = WeaponSlot.FT;

        if (AccessorySlot != null)
            accessoryBonusFT = AccessorySlot.FT;

        float baseFT = (float)WingedSakuraDefence.Instance.InvokeMember(Name_, "FIELD_TIME");

        float retVal = (baseFT + weaponBonusFT + accessoryBonusFT);

        if (!allowNegative)
        {
            if (retVal < 0)
                return 0f;
        }

        return retVal;
    }

    public int GetSE(bool allowNegative = false)
    {
        int weaponBonusSE = 0;
        int accessoryBonusSE = 0;
        if (WeaponSlot != null)
            weaponBonusSE = WeaponSlot.SE;

        if (AccessorySlot != null)
            accessoryBonusSE = AccessorySlot.SE;

        int baseSE = (int)WingedSakuraDefence.Instance.InvokeMember(Name_, "SPIRITUAL_ENERGY");

        int retVal = (baseSE + weaponBonusSE + accessoryBonusSE);

        if (!allowNegative)
        {
            if (retVal < 0)
                return 0;            
        }

        return retVal;
    }

    /// <summary>
    /// Static form of GetDamage. It finds the spirit through the scene object named "Player",
    /// always clamps negatives to 0, and has no Leapie exception. If GetSpirit returns null, the
    /// slot access below throws NullReferenceException. The other static getters follow the same
    /// pattern.
    /// </summary>
    public static int GetDamageStatic(string spiritName)
    {
        PlayerController player = (PlayerController)(GameObject.Find("Player").GetComponent(typeof(PlayerController)));
        AllySpirit c = player.Player.GetSpirit(spiritName);

        float weaponBonusDamage = 0;
        float accessoryBonusDamage = 0;
        if (c.WeaponSlot != null)
            weaponBonusDamage = c.WeaponSlot.Damage;

        if (c.AccessorySlot != null)
            accessoryBonusDamage = c.AccessorySlot.Damage;

        int baseDamage = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMember(c.Name_, "DAMAGE"));

        int retVal = (int)(baseDamage * c.Level_ + weaponBonusDamage + accessoryBonusDamage);

        if (retVal < 0)
            return 0;
        else
            return retVal;
    }

    public static int GetArmorPenStatic(string spiritName)
    {
        PlayerController player = (PlayerController)(GameObject.Find("Player").GetComponent(typeof(PlayerController)));
        AllySpirit c = player.Player.GetSpirit(spiritName);
        
        float weaponBonusArmorPen = 0;
        float accessoryBonusArmorPen = 0;
        if (c.WeaponSlot != null)
            weaponBonusArmorPen = c.WeaponSlot.Apen;

        if (c.AccessorySlot != null)
            accessoryBonusArmorPen = c.AccessorySlot.Apen;

        int baseArmorPen = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMember(c.Name_, "ARMOR_PENETRATION"));

        int retVal = (int)(baseArmorPen * c.Level_ + weaponBonusArmorPen + accessoryBonusArmorPen);

        if (retVal < 0)
            return 0;
        else
            return retVal;
    }

    public static float GetAtkSpeedStatic(string spiritName)
    {
        PlayerController player = (PlayerController)(GameObject.Find("Player").GetComponent(typeof(PlayerController)));
        AllySpirit c = player.Player.GetSpirit(spiritName);
        
        float weaponBonusAttackRate = 0;
        float accessoryBonusAttackRate = 0;
        if (c.WeaponSlot != null)
            weaponBonusAttackRate = c.WeaponSlot.Speed;

        if (c.AccessorySlot != null)
            accessoryBonusAttackRate = c.AccessorySlot.Speed;

        float baseAtkSpeed = (float)WingedSakuraDefence.Instance.InvokeMember(c.Name_, "ATTACK_RATE");

        float retVal = (baseAtkSpeed + weaponBonusAttackRate + accessoryBonusAttackRate);

        if (retVal < 0)
            return 0f;
        else
            return retVal;
    }

    public static float GetCDStatic(string spiritName)
    {
        PlayerController player = (PlayerController)(GameObject.Find("Player").GetComponent(typeof(PlayerController)));
        AllySpirit c = player.Player.GetSpirit(spiritName);
    
        float weaponBonusCD = 0;
        float accessoryBonusCD = 0;
        if (c.WeaponSlot != null)
            weaponBonusCD = c.WeaponSlot.CD;

        if (c.AccessorySlot != null)
            accessoryBonusCD = c.AccessorySlot.CD;

        float baseCD = (float)WingedSakuraDefence.Instance.InvokeMember(c.Name_, "COOLDOWN");

        float retVal = (baseCD + weaponBonusCD + accessoryBonusCD);

        if (retVal < 0)
            return 0f;
        else
            return retVal;
    }

    public static float GetFTStatic(string spiritName)
    {
        PlayerController player = (PlayerController)(GameObject.Find("Player").GetComponent(typeof(PlayerController)));
        AllySpirit c = player.Player.GetSpirit(spiritName);
    
        float weaponBonusFT = 0;
        float accessoryBonusFT = 0;
        if (c.WeaponSlot != null)
            weaponBonusFT = c.WeaponSlot.FT;

        if (c.AccessorySlot != null)
            accessoryBonusFT = c.AccessorySlot.FT;

        float baseFT = (float)WingedSakuraDefence.Instance.InvokeMember(c.Name_, "FIELD_TIME");

        float retVal = (baseFT + weaponBonusFT + accessoryBonusFT);

        if (retVal < 0)
            return 0f;
        else
            return retVal;
    }

    public static int GetSEStatic(string spiritName)
    {
        PlayerController player = (PlayerController)(GameObject.Find("Player").GetComponent(typeof(PlayerController)));
        AllySpirit c = player.Player.GetSpirit(spiritName);
    
        int weaponBonusSE = 0;
        int accessoryBonusSE = 0;
        if (c.WeaponSlot != null)
            weaponBonusSE = c.WeaponSlot.SE;

        if (c.AccessorySlot != null)
            accessoryBonusSE = c.AccessorySlot.SE;

        int baseSE = (int)WingedSakuraDefence.Instance.InvokeMember(c.Name_, "SPIRITUAL_ENERGY");

        int retVal = (baseSE + weaponBonusSE + accessoryBonusSE);

        if (retVal < 0)
            return 0;
        else
            return retVal;
    }

	/// <summary>
	/// Puts a space before each capital letter after the first character, so "SkeletonDragon"
	/// becomes "Skeleton Dragon".
	/// </summary>
	public string NameFormated()
	{
		string prettified = string.Empty;
    	foreach(char c in Name_)
        {
        	if ( char.IsUpper(c) == true && prettified.Length > 0)
                prettified += " " + c;
            else
                prettified += c;
		}
		
		return prettified;
	}

    /// <summary>
    /// Builds a tooltip from the spirit's GetSpiritData result, fetched by name through
    /// InvokeMethod. Leapie shows only field time, cooldown and special; other spirits also show
    /// damage, armor penetration and attack interval. While the player is transformed, the header
    /// gains a Transformed marker, Leapie's special adds Block Air, the attack interval shows 0s,
    /// and SkeletonDragon or MysticSquirrel add Shield Pierce.
    /// </summary>
    public string GetQuickToolTipInfo()
    {
        string prettified = string.Empty;
        foreach (char c in Name_)
        {
            if (char.IsUpper(c) == true && prettified.Length > 0)
                prettified += " " + c;
            else
                prettified += c;
        }

        // The cast requires the invoked method to return a SpiritInfoStruct, as
        // Cecilia.GetSpiritData does.
        SpiritInfoStruct info = (SpiritInfoStruct)WingedSakuraDefence.Instance.InvokeMethod(Name_, "GetSpiritData", null);

        string retVal = "^C00FF6BFF" + "Lv." + Level_ + " " + prettified + '\n';

        if (Name_.Length == "Leapie".Length && Name_.Equals("Leapie"))
        {
            string extra = string.Empty;
            if (PlayerController.Instance.IsTransformed)
            {
                retVal = "^C00FF6BFF" + "Lv." + Level_ + " ^CBF5FFFFFTransformed^C00FF6BFF " + prettified + '\n';
                extra = ", ^CBF5FFFFFBlock Air";
            }
            return retVal + "^C25D8ECFFField Time: ^cFFFF" + info.FieldTime.ToString() + "s" +
                "\n" + "^C25D8ECFFCooldown: ^cFFFF" + info.Cooldown.ToString() + "s" +
                "\n" + "^C25D8ECFFSpecial: ^cFFFF" + info.Special + extra;
        }
        else
        {            
            string attackSpeed = "^C25D8ECFFAttack Interval: ^cFFFF" + info.AttackSpeed.ToString() + "s ";
            if (PlayerController.Instance.IsTransformed)
            {
                attackSpeed = "^C25D8ECFFAttack Interval: ^CBF5FFFFF0s ";
                retVal = "^C00FF6BFF" + "Lv." + Level_ + " ^CBF5FFFFFTransformed^C00FF6BFF " + prettified + '\n';
            }

            string shieldPierce = string.Empty;
            if (PlayerController.Instance.IsTransformed)
            {
                if (Name_.Length == "SkeletonDragon".Length && Name_.Equals("SkeletonDragon") ||
                Name_.Length == "MysticSquirrel".Length && Name_.Equals("MysticSquirrel"))
                {
                    if (PlayerController.Instance.IsTransformed)
                        shieldPierce = ", ^CBF5FFFFFShield Pierce";
                }                
            }

            // N0 adds group separators and drops decimals; in an English culture 12345.6 prints as
            // 12,346.
            return retVal + "^C25D8ECFFDamage: ^cFFFF" + info.Damage.ToString("N0") +
                " ^C25D8ECFFAPen: ^cFFFF" + info.ArmorPenentration.ToString("N0") + '\n' +
                attackSpeed +
                "^C25D8ECFFField Time: ^cFFFF" + info.FieldTime.ToString() + "s" +
                "\n" + "^C25D8ECFFCooldown: ^cFFFF" + info.Cooldown.ToString() + "s" +
                "\n" + "^C25D8ECFFSpecial: ^cFFFF" + info.Special + shieldPierce;
        }
    }
    
}
