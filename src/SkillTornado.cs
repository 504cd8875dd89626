/*
 * Defines an offensive skill whose component, on Start, reads the player's level in it and caches
 * damage and energy in inherited fields. It then spawns a tornado projectile on the row of the
 * EnemySpirit on the same GameObject. The static getters map a level to damage, energy and
 * cooldown by adding per-level bonuses to the level 1 base. The tooltip builders and Reflection
 * methods call those getters with the level stored under PlayerController.Instance. Start needs
 * the player to hold this skill and an EnemySpirit component to be present, since it dereferences
 * both without checks.
 */
using System;
using UnityEngine;

public class SkillTornado : SkillOffense {
	public const string NAME = "Tornado";		
	public const string DISPLAY_NAME = "Tornado";		
	public const Skill.Type TYPE = Skill.Type.OFFENSIVE;		
	public const int MAX_LEVEL = 5;		
	/// <summary>
	/// Damage bonuses accumulate: level 3 deals 200 + 225 + 350 = 775, and level 5 deals 1775.
	/// </summary>
	public const int LEVEL_1_DAMAGE = 200;		
	public const int LEVEL_2_BONUS_DAMAGE = 225;	
	public const int LEVEL_3_BONUS_DAMAGE = 350;	
	public const int LEVEL_4_BONUS_DAMAGE = 400;	
	public const int LEVEL_5_BONUS_DAMAGE = 600;	
	public const float LEVEL_1_CD = 60.0f;
	
	/// <summary>
	/// Both CD bonuses are negative, so cooldown goes from 60 to 45 at level 4 and to 30 at level
	/// 5. The description prints them as "-15s CD".
	/// </summary>
	public const float LEVEL_4_BONUS_CD = -15.0f;
	public const float LEVEL_5_BONUS_CD = -15.0f;
	
	/// <summary>
	/// Energy totals for levels 1 to 5 are 50, 55, 65, 70 and 80.
	/// </summary>
	public const int LEVEL_1_ENERGY = 50;
	
	public const int LEVEL_2_BONUS_ENERGY = 5;
	public const int LEVEL_3_BONUS_ENERGY = 10;
	public const int LEVEL_4_BONUS_ENERGY = 5;
	public const int LEVEL_5_BONUS_ENERGY = 10;
	
	void Start () {
		base.Start();
		//determine skill level
		SkillData sd = _playerController.Player.GetSkill(NAME, false);
		// Caches the level's values in the inherited _damage and _energy fields; the level is read
		// only once, here in Start.
		_damage = GetDamage(sd.Level_);
		_energy = GetEnergy(sd.Level_);
		// OnRowNumber is treated as one-based, and subtracting 1 gives the zero-based row for the
		// spawn height y = (5 - row) * 135 + 12. So OnRowNumber 1 spawns at y 687 and OnRowNumber
		// 6 at y 12, always at x -256. Initialize gets the one-based row back as enemyRow + 1,
		// along with the rightward unit vector, the Wind element and the cached damage.
		int enemyRow = ((EnemySpirit)(GetComponent(typeof(EnemySpirit)))).OnRowNumber - 1;
		//clone
		GameObject tornadoProjectile = (GameObject)GameObject.Instantiate(ReusableObjects.Instance.tornadoPrefab,
            new Vector3(-256f, (5 - enemyRow) * 135f + 12f, 0f), Quaternion.identity);
		
		((TornadoProjectile)(tornadoProjectile.GetComponent(typeof(TornadoProjectile)))).Initialize(new Vector3(1f, 0f, 0f),
            WSDElements.Elements.Wind, _damage, -1, 700f, 2300f, "", NAME, enemyRow + 1, new Vector3(1.6f, 17.5f, 0f), Vector3.one, true);
	}

	void Update () {
		base.Update();
	}
	
	/// <summary>
	/// The override is left empty, so the timer reaching zero does nothing for this skill.
	/// </summary>
	protected override void TimerAtZero(){}

    public static string[] PreReqSkills()
    {
        string[] s ={ "1Dark" };
        return s;
    }

    /// <summary>
    /// Returns null rather than an empty array, so callers must check for null before iterating.
    /// </summary>
    public static string[] PreReqFor()
    {
        return null;
    }

    /// <summary>
    /// Five level thresholds, stored as strings in ascending order.
    /// </summary>
    public static string[] PreReqLevels()
    {
        string[] s ={ "27", "30", "35", "40", "70" };
        return s;
    }

    /// <summary>
    /// Requires the player to hold Tornado, because the looked-up skill is dereferenced without a
    /// null check.
    /// </summary>
    public static float GetEnergyReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, false).Level_;
        return SkillTornado.GetEnergy(lvl);
    }
	
    //For tool tip description
    public static int GetEnergy(int skillLevel)
    {
        // Levels 0 and 1 share the base, and any value outside 0 to 5 also returns the base.
        switch (skillLevel)
        {
            case 0:
                return SkillTornado.LEVEL_1_ENERGY;
            case 1:
                return SkillTornado.LEVEL_1_ENERGY;
            case 2:
                return SkillTornado.LEVEL_1_ENERGY + SkillTornado.LEVEL_2_BONUS_ENERGY;
            case 3:
                return SkillTornado.LEVEL_1_ENERGY + SkillTornado.LEVEL_2_BONUS_ENERGY + SkillTornado.LEVEL_3_BONUS_ENERGY;
            case 4:
                return SkillTornado.LEVEL_1_ENERGY + SkillTornado.LEVEL_2_BONUS_ENERGY + SkillTornado.LEVEL_3_BONUS_ENERGY
                    + SkillTornado.LEVEL_4_BONUS_ENERGY;
            case 5:
                return SkillTornado.LEVEL_1_ENERGY + SkillTornado.LEVEL_2_BONUS_ENERGY + SkillTornado.LEVEL_3_BONUS_ENERGY
                    + SkillTornado.LEVEL_4_BONUS_ENERGY + SkillTornado.LEVEL_5_BONUS_ENERGY;
        }
        return SkillTornado.LEVEL_1_ENERGY;
    }
	
    //For tool tip description
    public static int GetDamage(int skillLevel)
    {
        // Same fallback: level 0, negative levels and levels above 5 all give 200.
        switch (skillLevel)
        {
            case 0:
                return LEVEL_1_DAMAGE;
            case 1:
                return LEVEL_1_DAMAGE;
            case 2:
                return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE;
            case 3:
                return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE;
            case 4:
                return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE;
            case 5:
                return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE;
        }
        return SkillTornado.LEVEL_1_DAMAGE;
    }
    
    public static float GetCDReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, false).Level_;
        return SkillTornado.GetCD(lvl);
    }
	
    //for tooltip description
    public static float GetCD(int skillLevel)
    {
        // Cooldown is flat through level 3 and only drops at levels 4 and 5.
        switch (skillLevel)
        {
            case 0:
                return SkillTornado.LEVEL_1_CD;
            case 1:
                return SkillTornado.LEVEL_1_CD;
            case 2:
                return SkillTornado.LEVEL_1_CD;
            case 3:
                return SkillTornado.LEVEL_1_CD;
            case 4:
                return SkillTornado.LEVEL_1_CD + SkillTornado.LEVEL_4_BONUS_CD;
            case 5:
                return SkillTornado.LEVEL_1_CD + SkillTornado.LEVEL_4_BONUS_CD + SkillTornado.LEVEL_5_BONUS_CD;
        }
        return SkillTornado.LEVEL_1_CD;
    }

    public static string GetImageName()
    {
        return "tornado_icon";
    }

    /// <summary>
    /// Tolerates a missing skill: the level stays 0, the label stays empty, and the header shows
    /// the level 1 values.
    /// </summary>
    public static string GetDescription()
    {
        PlayerController pc = PlayerController.Instance;
        SkillData sd = pc.Player.GetSkill(NAME, false);
        int skillLevel = 0;
        string skillLabel = string.Empty;

        // This is the default prefix for each bonus line. The switch below swaps in the second
        // form for levels 2 through the current one; for example, level 4 changes Lv.2 to Lv.4 and
        // leaves Lv.5 unchanged.
        string string20 = "^C25D8ECAFLv.2: ^cFFFB";
        string string30 = "^C25D8ECAFLv.3: ^cFFFB";
        string string40 = "^C25D8ECAFLv.4: ^cFFFB";
        string string50 = "^C25D8ECAFLv.5: ^cFFFB"; 

        string[] preReqForSkill = pc.Player.GetPreReqForSkill(sd, SkillTornado.NAME);
        string preReqs = string.Empty;
        // Entry 0 is a level parsed by Convert.ToInt32, and it resets preReqs; a player below it
        // sees "Next level requires" if the skill is learned or "Requires" if not. Later entries
        // append "Requires Lv." with their first character as the level and the rest spaced by
        // WSStatic.AddSpaceBetweenCapitalLetters, so only one-digit levels come through whole.
        if (preReqForSkill != null)
        {
            for (int i = 0; i < preReqForSkill.Length; i++)
            {
                if (i == 0)
                {
                    if (pc.Player.Level_ < Convert.ToInt32(preReqForSkill[i]))
                    {
                        if (sd != null)
                        {
                            preReqs = "\n\n" + "^CF60B0BFFNext level requires Lv."
                                + preReqForSkill[i] + "\n";
                        }
                        else
                        {
                            preReqs = "\n\n" + "^CF60B0BFFRequires Lv."
                                + preReqForSkill[i] + "\n";
                        }
                    }
                    else
                    {
                        preReqs = "\n\n";
                    }
                }
                else
                {
                    preReqs += "^CF60B0BFFRequires Lv." + preReqForSkill[i].Substring(0, 1)
                    + " " + WSStatic.AddSpaceBetweenCapitalLetters(preReqForSkill[i].Substring(1, preReqForSkill[i].Length - 1))
                    + "\n";
                }
            }
        }

        if (sd != null)
        {
            skillLevel = sd.Level_;
            skillLabel = "Lv." + sd.Level_ + " ";
            // Levels outside 2 to 5 leave all prefixes at their defaults.
            switch (sd.Level_)
            {
                case 1:
                    break;
                case 2:
                    string20 = "^C25D8ECFFLv.2: ^cFFFF";
                    break;
                case 3:
                    string20 = "^C25D8ECFFLv.2: ^cFFFF";
                    string30 = "^C25D8ECFFLv.3: ^cFFFF";
                    break;
                case 4:
                    string20 = "^C25D8ECFFLv.2: ^cFFFF";
                    string30 = "^C25D8ECFFLv.3: ^cFFFF";
                    string40 = "^C25D8ECFFLv.4: ^cFFFF";
                    break;
                case 5:
                    string20 = "^C25D8ECFFLv.2: ^cFFFF";
                    string30 = "^C25D8ECFFLv.3: ^cFFFF";
                    string40 = "^C25D8ECFFLv.4: ^cFFFF";
                    string50 = "^C25D8ECFFLv.5: ^cFFFF";
                    break;
            }
        }
        
        // The text ends with preReqs, which stays empty when no prerequisite array comes back.
        return skillLabel + "Tornado "
            + "^C25D8ECFF[Offensive]^cFFFF\n"
            + "^C25D8ECFFCooldown: ^cFFFF" + GetCD(skillLevel) + "s\n"
            + "^C25D8ECFFEnergy: ^cFFFF" + GetEnergy(skillLevel) + "\n"
            + "^C25D8ECFFSpecial: ^cFFFFShield Pierce, Splash\n\n"
            + "Cast a Tornado on the same row as\nthe selected enemy target.\nDeals "
            + "^C36FF9BFF" + GetDamage(skillLevel)
            + "^cFFFF"
            + " ^C25D8ECFFWind ^cFFFFDamage.\n\n"
            + string20
            + "+" + SkillTornado.LEVEL_2_BONUS_DAMAGE + " DMG, +" + SkillTornado.LEVEL_2_BONUS_ENERGY + " E\n" 
            + string30 
            + "+" + SkillTornado.LEVEL_3_BONUS_DAMAGE + " DMG, +" + SkillTornado.LEVEL_3_BONUS_ENERGY + " E\n"
            + string40 
            + "+" + SkillTornado.LEVEL_4_BONUS_DAMAGE + " DMG, +" + SkillTornado.LEVEL_4_BONUS_ENERGY + " E, " 
            + SkillTornado.LEVEL_4_BONUS_CD + "s CD\n" 
            + string50 
            + "+" + SkillTornado.LEVEL_5_BONUS_DAMAGE + " DMG, +" + SkillTornado.LEVEL_5_BONUS_ENERGY + " E, " 
            + SkillTornado.LEVEL_5_BONUS_CD + "s CD" + preReqs;
    }

    /// <summary>
    /// Compact tooltip with cooldown and damage only; it has no energy, bonus lines or
    /// prerequisites.
    /// </summary>
    public static string GetQuickToolTipInfo()
    {
        PlayerController pc = PlayerController.Instance;
        SkillData sd = pc.Player.GetSkill(NAME, false);
        int skillLevel = 0;
        string skillLabel = string.Empty;
        if (sd != null)
        {
            skillLevel = sd.Level_;
            skillLabel = "Lv." + sd.Level_ + " ";
            switch (sd.Level_)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }
        return skillLabel + "Tornado "
            + "^C25D8ECFF[Offensive]^cFFFF\n"
            + "^C25D8ECFFCooldown: ^cFFFF" + GetCD(skillLevel) + "s\n"
            + "Cast a Tornado on the same row as\nthe selected enemy target.\nDeals ^C36FF9BFF" + GetDamage(skillLevel) 
			+ "^cFFFF ^C25D8ECFFWind ^cFFFFDamage.";
    }
}
