/*
 * Holds the level tables for an active skill and turns them into numbers and tooltip text.
 * GetEnergy, GetCD and GetDuration each map a skill level to a value by adding per-level bonus
 * constants onto the level 1 base. The Reflection variants feed those getters the level read from
 * the player's stored skill data. GetDescription and GetQuickToolTipInfo read the same data
 * through PlayerController.Instance and build markup strings from the same getters, so changing a
 * constant changes both the value and its displayed text. The component does nothing when its
 * timer ends; Start and Update only defer to the base class.
 */
using System;
using UnityEngine;

public class SkillStopFieldTime : SkillSupport {
	public const string NAME = "StopFieldTime";		
	public const string DISPLAY_NAME = "Stop Field Time";		
	public const Skill.Type TYPE = Skill.Type.ACTIVE;		
	
	/// <summary>
	/// The getters' switch cases cover levels 0 through 5 and fall back to the level 1 values for
	/// anything else.
	/// </summary>
	public const int MAX_LEVEL = 5;
	public const float LEVEL_1_CD = 45.0f;
	
	/// <summary>
	/// Cooldown bonuses are negative and are summed, so level 5 runs 45 - 5 - 10 = 30 seconds. The
	/// description prints them without a leading plus and relies on the minus sign already in the
	/// value.
	/// </summary>
	public const float LEVEL_4_BONUS_CD = -5.0f;
	public const float LEVEL_5_BONUS_CD = -10.0f;
	
	/// <summary>
	/// Duration bonuses stack the same way: level 5 gives 7 + 1 + 1 + 2 + 4 = 15 seconds.
	/// </summary>
	public const float LEVEL_1_STOP_DURATION = 7.0f;
	
	public const float LEVEL_2_BONUS_DURATION = 1f;
	public const float LEVEL_3_BONUS_DURATION = 1f;
	public const float LEVEL_4_BONUS_DURATION = 2f;
	public const float LEVEL_5_BONUS_DURATION = 4f;
		
	/// <summary>
	/// Energy stacks too: level 3 costs 30 + 5 + 5 = 40 and level 5 costs 65.
	/// </summary>
	public const int LEVEL_1_ENERGY = 30;

	public const int LEVEL_2_BONUS_ENERGY = 5;
	public const int LEVEL_3_BONUS_ENERGY = 5;
	public const int LEVEL_4_BONUS_ENERGY = 10;
	public const int LEVEL_5_BONUS_ENERGY = 15;
    
	void Start () {
		base.Start();
	}

	void Update () {
		base.Update();
	}
	
	/// <summary>
	/// This override is empty because SkillSupport declares TimerAtZero abstract; the timer
	/// reaching zero has no effect for this skill.
	/// </summary>
	protected override void TimerAtZero(){}

    /// <summary>
    /// Each entry packs a single leading digit before a skill name, which is the shape
    /// GetDescription splits with Substring(0, 1).
    /// </summary>
    public static string[] PreReqSkills()
    {
        string[] s ={ "2FreezeAll" };
        return s;
    }

    public static string[] PreReqFor()
    {
        string[] s = { "1ResetCooldown", "4DemonicRage" };
        return s;
    }

    /// <summary>
    /// The level thresholds are kept as strings: five entries in ascending order, the same count as
    /// MAX_LEVEL.
    /// </summary>
    public static string[] PreReqLevels()
    {
        string[] s ={ "10", "12", "22", "37", "72" };
        return s;
    }
    
    /// <summary>
    /// Reads the current level from the player's stored skill and delegates to GetEnergy, widening
    /// the int to float. The GetSkill result is dereferenced directly, so the player must already
    /// hold this skill.
    /// </summary>
    public static float GetEnergyReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, false).Level_;
        return SkillStopFieldTime.GetEnergy(lvl);
    }
    
    public static int GetEnergy(int skillLevel)
    {
        // Levels 0 and 1 both return the base. Any level outside 0 to 5, negative or above
        // MAX_LEVEL, also falls through to the base, so an unlearned skill shows the level 1
        // numbers.
        switch (skillLevel)
        {
            case 0:
                return SkillStopFieldTime.LEVEL_1_ENERGY;
            case 1:
                return SkillStopFieldTime.LEVEL_1_ENERGY;
            case 2:
                return SkillStopFieldTime.LEVEL_1_ENERGY + SkillStopFieldTime.LEVEL_2_BONUS_ENERGY;
            case 3:
                return SkillStopFieldTime.LEVEL_1_ENERGY + SkillStopFieldTime.LEVEL_2_BONUS_ENERGY + SkillStopFieldTime.LEVEL_3_BONUS_ENERGY;
            case 4:
                return SkillStopFieldTime.LEVEL_1_ENERGY + SkillStopFieldTime.LEVEL_2_BONUS_ENERGY + SkillStopFieldTime.LEVEL_3_BONUS_ENERGY
                    + SkillStopFieldTime.LEVEL_4_BONUS_ENERGY;
            case 5:
                return SkillStopFieldTime.LEVEL_1_ENERGY + SkillStopFieldTime.LEVEL_2_BONUS_ENERGY + SkillStopFieldTime.LEVEL_3_BONUS_ENERGY
                    + SkillStopFieldTime.LEVEL_4_BONUS_ENERGY + SkillStopFieldTime.LEVEL_5_BONUS_ENERGY;
        }
        return SkillStopFieldTime.LEVEL_1_ENERGY;
    }
    
    /// <summary>
    /// Uses the same lookup as GetEnergyReflection, routed to GetCD, and likewise needs the skill
    /// to be present.
    /// </summary>
    public static float GetCDReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, false).Level_;
        return SkillStopFieldTime.GetCD(lvl);
	}
	
	public static float GetCD(int skillLevel)
    {
        // Cooldown only changes at levels 4 and 5: 45 up to level 3, then 40, then 30.
        switch (skillLevel)
        {
            case 0:
                return LEVEL_1_CD;
            case 1:
                return LEVEL_1_CD;
            case 2:
                return LEVEL_1_CD;
            case 3:
                return LEVEL_1_CD;
            case 4:
                return LEVEL_1_CD + LEVEL_4_BONUS_CD;
            case 5:
                return LEVEL_1_CD + LEVEL_4_BONUS_CD + LEVEL_5_BONUS_CD;
        }
        return SkillStopFieldTime.LEVEL_1_CD;
    }
	
    public static float GetDurationReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, false).Level_;
        return SkillStopFieldTime.GetDuration(lvl);
    }

    public static float GetDuration(int skillLevel)
    {
        // Example: level 3 gives 7 + 1 + 1 = 9 seconds, and out-of-range levels give 7.
        switch (skillLevel)
        {
            case 0:
                return LEVEL_1_STOP_DURATION;
            case 1:
                return LEVEL_1_STOP_DURATION;
            case 2:
                return LEVEL_1_STOP_DURATION + LEVEL_2_BONUS_DURATION;
            case 3:
                return LEVEL_1_STOP_DURATION + LEVEL_2_BONUS_DURATION + LEVEL_3_BONUS_DURATION;
            case 4:
                return LEVEL_1_STOP_DURATION + LEVEL_2_BONUS_DURATION + LEVEL_3_BONUS_DURATION + LEVEL_4_BONUS_DURATION;
            case 5:
                return LEVEL_1_STOP_DURATION + LEVEL_2_BONUS_DURATION + LEVEL_3_BONUS_DURATION + LEVEL_4_BONUS_DURATION + LEVEL_5_BONUS_DURATION;
        }
        return SkillStopFieldTime.LEVEL_1_STOP_DURATION;
    }

    public static string GetImageName()
    {
        return "stopfieldtime_icon";
    }

    /// <summary>
    /// Builds the full tooltip. It starts with a header showing the current cooldown, energy and
    /// duration, then adds one line per level 2 to 5 with that level's bonus, then the prerequisite
    /// text. Unlike the Reflection methods, it tolerates a missing skill: the level then stays 0
    /// and the label stays empty.
    /// </summary>
    public static string GetDescription()
    {
        PlayerController pc = PlayerController.Instance;
        SkillData sd = pc.Player.GetSkill(NAME, false);
        int skillLevel = 0;
        string skillLabel = string.Empty;

        // Every level line starts with this first prefix form. The switch below swaps in the
        // second form for levels 2 up to the current level, so at level 3 the Lv.2 and Lv.3 lines
        // change while Lv.4 and Lv.5 keep this one.
        string string20 = "^C25D8ECAFLv.2: ^cFFFB";
        string string30 = "^C25D8ECAFLv.3: ^cFFFB";
        string string40 = "^C25D8ECAFLv.4: ^cFFFB";
        string string50 = "^C25D8ECAFLv.5: ^cFFFB"; 

        string[] preReqForSkill = pc.Player.GetPreReqForSkill(sd, SkillStopFieldTime.NAME);
        string preReqs = string.Empty;
        // Entry 0 must parse as an integer level, since Convert.ToInt32 throws otherwise. A player
        // below that level sees "Next level requires" when the skill is learned and "Requires"
        // when it is not; otherwise only the two line breaks are kept.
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
                    // Each later entry is split into its first character, used as the level, and
                    // the remainder, which is passed through
                    // WSStatic.AddSpaceBetweenCapitalLetters. These lines append to what entry 0
                    // wrote, so entry 0 must come first to reset preReqs.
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
            // Level 1 changes no prefix, and levels above 5 match no case, so they keep every
            // default prefix.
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
		
        // The getters are called with skillLevel, so an unlearned skill shows the level 1 values.
        // Duration and energy bonuses get a plus sign, but the already negative CD bonus does not,
        // which gives text like "-5s CD".
        return skillLabel + "Stop Field Time "
            + "^C25D8ECFF[Active]^cFFFF\n"
            + "^C25D8ECFFCooldown: ^cFFFF" + GetCD(skillLevel) + "s\n"
            + "^C25D8ECFFEnergy: ^cFFFF" + GetEnergy(skillLevel) + "\n\n"
            + "Instantly stops all allies' field time\nfor "
			+ "^C36FF9BFF" + GetDuration(skillLevel) + " " 
			+ "^cFFFFseconds.\n\n"
            + string20
            + "+" + SkillStopFieldTime.LEVEL_2_BONUS_DURATION + "s Duration, +" + SkillStopFieldTime.LEVEL_2_BONUS_ENERGY + " E\n" 
            + string30 
            + "+" + SkillStopFieldTime.LEVEL_3_BONUS_DURATION + "s Duration, +" + SkillStopFieldTime.LEVEL_3_BONUS_ENERGY + " E\n" 
            + string40 
            + "+" + SkillStopFieldTime.LEVEL_4_BONUS_DURATION + "s Duration, +" + SkillStopFieldTime.LEVEL_4_BONUS_ENERGY
            + " E, " + SkillStopFieldTime.LEVEL_4_BONUS_CD+ "s CD\n"
            + string50 
            + "+" + SkillStopFieldTime.LEVEL_5_BONUS_DURATION + "s Duration, +" + SkillStopFieldTime.LEVEL_5_BONUS_ENERGY 
            + " E, " + SkillStopFieldTime.LEVEL_5_BONUS_CD + "s CD" + preReqs;
    }

    /// <summary>
    /// This shorter tooltip shows only cooldown and duration; it leaves out energy, the per-level
    /// lines and the prerequisites.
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
        return skillLabel + "Stop Field Time "
            + "^C25D8ECFF[Active]^cFFFF\n"
            + "^C25D8ECFFCooldown: ^cFFFF" + GetCD(skillLevel) + "s\n"
            + "Instantly stops all allies' field time\nfor "
            + "^C36FF9BFF" + GetDuration(skillLevel) + " "
            + "^cFFFFseconds.";
    }
}
