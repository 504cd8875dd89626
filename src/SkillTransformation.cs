/*
 * Defines a passive skill whose Start adds four level-dependent spiritual energy figures to
 * running totals on PlayerController: activation cost, depletion rate, activation threshold and
 * auto de-transform level. Each figure comes from its own getter, which starts at the level 1 base
 * and adds negative per-level bonuses, so every figure falls as the level rises. The description
 * and the prerequisite list both branch on Player.CanTransform. Without it, the description is a
 * placeholder and the prerequisite list gains an extra entry. Level data is read through GetSkill
 * with true as the second argument.
 */
using System;
using UnityEngine;

public class SkillTransformation : SkillPassive {
	public const string NAME = "Transformation";						
	public const string DISPLAY_NAME = "Transformation";					
	public const Skill.Type TYPE = Skill.Type.PASSIVE;
	public const float COOLDOWN = 0f;			
	public const int ENERGY = 0;				
	public const int MAX_LEVEL = 5;				
	
	/// <summary>
	/// Printed in the description as a multiplier; the float 4.0 formats as "4".
	/// </summary>
	public const float BOSS_MULTIPLIER = 4.0f;		
	
	/// <summary>
	/// Depletion for levels 1 to 5 is 25, 24, 23, 22 and 20 SE per second.
	/// </summary>
	public const int LEVEL_1_SEDEPLETE = 25;
	public const int LEVEL_2_BONUS_DEPLETE = -1;
	public const int LEVEL_3_BONUS_DEPLETE = -1;
	public const int LEVEL_4_BONUS_DEPLETE = -1;
	public const int LEVEL_5_BONUS_DEPLETE = -2;
	
	
	/// <summary>
	/// Activation cost for levels 1 to 5 is 100, 95, 90, 80 and 60.
	/// </summary>
	public const int LEVEL_1_SECOST = 100;
	public const int LEVEL_2_BONUS_SECOST = -5;
	public const int LEVEL_3_BONUS_SECOST = -5;
	public const int LEVEL_4_BONUS_SECOST = -10;
	public const int LEVEL_5_BONUS_SECOST = -20;
		
	
	/// <summary>
	/// Activation threshold for levels 1 to 5 is 250, 245, 240, 225 and 200.
	/// </summary>
	public const int LEVEL_1_SEMIN = 250;
	public const int LEVEL_2_BONUS_SEMIN = -5;
	public const int LEVEL_3_BONUS_SEMIN = -5;
	public const int LEVEL_4_BONUS_SEMIN = -15;
	public const int LEVEL_5_BONUS_SEMIN = -25;
		
		
	/// <summary>
	/// Auto de-transform level for levels 1 to 5 is 85, 80, 75, 70 and 60.
	/// </summary>
	public const int LEVEL_1_SEENABLE = 85;
	public const int LEVEL_2_BONUS_SEENABLE = -5;
	public const int LEVEL_3_BONUS_SEENABLE = -5;
	public const int LEVEL_4_BONUS_SEENABLE = -5;
	public const int LEVEL_5_BONUS_SEENABLE = -10;
	
	void Start () {
		base.Start();
		//determine skill level
		SkillData sd = _playerController.Player.GetSkill(NAME, true);
		
		// Uses += to add onto the existing totals rather than replace them, so running Start twice
		// on the same totals counts the level's values twice. The level is dereferenced without a
		// null check, so the skill must be present.
		_playerController.TransformationCost += GetSpiritualEnergyCost(sd.Level_);
		
		// The depletion rate is added as a positive number; the description shows it with a minus
		// sign.
		_playerController.TransformationDepleteRate += GetSpiritualEnergyDeplete(sd.Level_);
		
		_playerController.TransformationSERequirement += GetSpiritualEnergyMin(sd.Level_);
		
		// The value from GetSpiritualEnergyEnable feeds DeTransformationSE, which matches the
		// "Auto De-Transform" line in the description.
		_playerController.DeTransformationSE += GetSpiritualEnergyEnable(sd.Level_);	
	}

	/// <summary>
	/// This passive has no behaviour when the timer reaches zero.
	/// </summary>
	protected override void TimerAtZero(){}
	
	/// <summary>
	/// When the player cannot transform yet, a fourth entry is appended; otherwise the three-entry
	/// list is returned.
	/// </summary>
	public static string[] PreReqSkills()
    {
        string[] s = { "2Dark", "2ResetCooldown", "2SpiritualEnergyConversion" };
        if (!PlayerController.Instance.Player.CanTransform)
        {
            string[] a = { "2Dark", "2ResetCooldown", "2SpiritualEnergyConversion", "1ActiveTransformation" }; 
            return a;
        }
        return s;
    }

    public static string[] PreReqLevels()
    {
        string[] s ={ "32", "40", "60", "78", "90" };
        return s;
    }

    public static string[] PreReqFor()
    {
        string[] s ={ "1EnergyRegeneration", "1SpiritualEnergyRegeneration", "4DemonicRage" };
        return s;
    }

    /// <summary>
    /// Returns the depletion rate for the current level, widened to float, rather than an energy
    /// cost. It needs the skill to be present because the lookup is dereferenced directly.
    /// </summary>
    public static float GetEnergyReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, true).Level_;
        return SkillTransformation.GetSpiritualEnergyDeplete(lvl);
    }
    
    
    public static int GetSpiritualEnergyDeplete(int skillLevel)
    {
        // Level 0 and out-of-range levels fall back to 25.
        switch (skillLevel)
        {
            case 0:
                return SkillTransformation.LEVEL_1_SEDEPLETE;
            case 1:
                return SkillTransformation.LEVEL_1_SEDEPLETE;
            case 2:
                return SkillTransformation.LEVEL_1_SEDEPLETE + SkillTransformation.LEVEL_2_BONUS_DEPLETE;
            case 3:
                return SkillTransformation.LEVEL_1_SEDEPLETE + SkillTransformation.LEVEL_2_BONUS_DEPLETE + SkillTransformation.LEVEL_3_BONUS_DEPLETE;
            case 4:
                return SkillTransformation.LEVEL_1_SEDEPLETE + SkillTransformation.LEVEL_2_BONUS_DEPLETE + SkillTransformation.LEVEL_3_BONUS_DEPLETE
                    + SkillTransformation.LEVEL_4_BONUS_DEPLETE;
            case 5:
                return SkillTransformation.LEVEL_1_SEDEPLETE + SkillTransformation.LEVEL_2_BONUS_DEPLETE + SkillTransformation.LEVEL_3_BONUS_DEPLETE
                    + SkillTransformation.LEVEL_4_BONUS_DEPLETE + SkillTransformation.LEVEL_5_BONUS_DEPLETE;
        }
        return SkillTransformation.LEVEL_1_SEDEPLETE;
    }

    public static int GetSpiritualEnergyCost(int skillLevel)
    {
        // Example: level 4 gives 100 - 5 - 5 - 10 = 80.
        switch (skillLevel)
        {
            case 0:
                return SkillTransformation.LEVEL_1_SECOST;
            case 1:
                return SkillTransformation.LEVEL_1_SECOST;
            case 2:
                return SkillTransformation.LEVEL_1_SECOST + SkillTransformation.LEVEL_2_BONUS_SECOST;
            case 3:
                return SkillTransformation.LEVEL_1_SECOST + SkillTransformation.LEVEL_2_BONUS_SECOST + SkillTransformation.LEVEL_3_BONUS_SECOST;
            case 4:
                return SkillTransformation.LEVEL_1_SECOST + SkillTransformation.LEVEL_2_BONUS_SECOST + SkillTransformation.LEVEL_3_BONUS_SECOST
                    + SkillTransformation.LEVEL_4_BONUS_SECOST;
            case 5:
                return SkillTransformation.LEVEL_1_SECOST + SkillTransformation.LEVEL_2_BONUS_SECOST + SkillTransformation.LEVEL_3_BONUS_SECOST
                    + SkillTransformation.LEVEL_4_BONUS_SECOST + SkillTransformation.LEVEL_5_BONUS_SECOST;
        }
        return SkillTransformation.LEVEL_1_SECOST;
    }
    
    public static int GetSpiritualEnergyMin(int skillLevel)
    {
        // Example: level 5 gives 250 - 5 - 5 - 15 - 25 = 200.
        switch (skillLevel)
        {
            case 0:
                return SkillTransformation.LEVEL_1_SEMIN;
            case 1:
                return SkillTransformation.LEVEL_1_SEMIN;
            case 2:
                return SkillTransformation.LEVEL_1_SEMIN + SkillTransformation.LEVEL_2_BONUS_SEMIN;
            case 3:
                return SkillTransformation.LEVEL_1_SEMIN + SkillTransformation.LEVEL_2_BONUS_SEMIN + SkillTransformation.LEVEL_3_BONUS_SEMIN;
            case 4:
                return SkillTransformation.LEVEL_1_SEMIN + SkillTransformation.LEVEL_2_BONUS_SEMIN + SkillTransformation.LEVEL_3_BONUS_SEMIN
                    + SkillTransformation.LEVEL_4_BONUS_SEMIN;
            case 5:
                return SkillTransformation.LEVEL_1_SEMIN + SkillTransformation.LEVEL_2_BONUS_SEMIN + SkillTransformation.LEVEL_3_BONUS_SEMIN
                    + SkillTransformation.LEVEL_4_BONUS_SEMIN + SkillTransformation.LEVEL_5_BONUS_SEMIN;
        }
        return SkillTransformation.LEVEL_1_SEMIN;
    }

    public static int GetSpiritualEnergyEnable(int skillLevel)
    {
        // Example: level 3 gives 85 - 5 - 5 = 75.
        switch (skillLevel)
        {
            case 0:
                return SkillTransformation.LEVEL_1_SEENABLE;
            case 1:
                return SkillTransformation.LEVEL_1_SEENABLE;
            case 2:
                return SkillTransformation.LEVEL_1_SEENABLE + SkillTransformation.LEVEL_2_BONUS_SEENABLE;
            case 3:
                return SkillTransformation.LEVEL_1_SEENABLE + SkillTransformation.LEVEL_2_BONUS_SEENABLE + SkillTransformation.LEVEL_3_BONUS_SEENABLE;
            case 4:
                return SkillTransformation.LEVEL_1_SEENABLE + SkillTransformation.LEVEL_2_BONUS_SEENABLE + SkillTransformation.LEVEL_3_BONUS_SEENABLE
                    + SkillTransformation.LEVEL_4_BONUS_SEENABLE;
            case 5:
                return SkillTransformation.LEVEL_1_SEENABLE + SkillTransformation.LEVEL_2_BONUS_SEENABLE + SkillTransformation.LEVEL_3_BONUS_SEENABLE
                    + SkillTransformation.LEVEL_4_BONUS_SEENABLE + SkillTransformation.LEVEL_5_BONUS_SEENABLE;
        }
        return SkillTransformation.LEVEL_1_SEENABLE;
    }
    
    public static string GetImageName()
    {
        return "transformation_icon";
    }
	
    /// <summary>
    /// The prerequisite text and prefixes are computed first in every case, but the full
    /// description is returned only when the player can transform.
    /// </summary>
    public static string GetDescription()
    {
        PlayerController pc = PlayerController.Instance;
        SkillData sd = pc.Player.GetSkill(NAME, true);
        int skillLevel = 0;
        string skillLabel = string.Empty;

        string string20 = "^C25D8ECAFLv.2: ^cFFFB";
        string string30 = "^C25D8ECAFLv.3: ^cFFFB";
        string string40 = "^C25D8ECAFLv.4: ^cFFFB";
        string string50 = "^C25D8ECAFLv.5: ^cFFFB"; 
        // Entry 0 is parsed with Convert.ToInt32 as a level and sets preReqs. Later entries add
        // lines built from their first character and the spaced remainder.
        string[] preReqForSkill = pc.Player.GetPreReqForSkill(sd, SkillTransformation.NAME);
        string preReqs = string.Empty;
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
            // Prefixes for levels 2 through the current level switch to the second form; level 1
            // and anything above 5 keep the defaults.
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
		
		// Without CanTransform, the placeholder is returned and the computed preReqs and level
		// values are dropped.
		if(!PlayerController.Instance.Player.CanTransform) {
			return "??? ^C25D8ECFF[Passive]^cFFFF\nUnlock through Story Mode.";
		}
		
        // The bonus lines concatenate the constants with no plus sign and rely on their negative
        // values, so level 2 reads "-5 SE, -1 DR, -5 AT, -5 ADT". The header depletion figure gets
        // an explicit minus, so 25 shows as "-25 SE per second".
        return skillLabel + "Transformation "
            + "^C25D8ECFF[Passive]^cFFFF\n"
            + "^C25D8ECFFActivation Cost (AC): "
            + "^cFFFF" + GetSpiritualEnergyCost(skillLevel) + " SE\n"
            + "^C25D8ECFFDepletion Rate (DR): ^cFFFF-"
            + GetSpiritualEnergyDeplete(skillLevel) + " SE per second\n"
            + "^C25D8ECFFCan Activate at (AT): ^cFFFF" + GetSpiritualEnergyMin(skillLevel) + " SE\n"
            + "^C25D8ECFFAuto De-Transform (ADT): ^cFFFF" 
            + GetSpiritualEnergyEnable(skillLevel) + " SE\n\n"
            + "While transformed, all allies' Attack Rate is reduced to ^C36FF9BFF0^"
            + "cFFFF,\nand deals ^C36FF9BFF" + SkillTransformation.BOSS_MULTIPLIER
            + "^cFFFF times more damage to Boss Spirits.\nStops Spiritual Energy Regeneration\n" + string20
                        + SkillTransformation.LEVEL_2_BONUS_SECOST + " SE, " + SkillTransformation.LEVEL_2_BONUS_DEPLETE + " DR, " + SkillTransformation.LEVEL_2_BONUS_SEMIN
            + " AT, " + SkillTransformation.LEVEL_2_BONUS_SEENABLE + " ADT\n" 
                        + string30
                        + SkillTransformation.LEVEL_3_BONUS_SECOST + " SE, " + SkillTransformation.LEVEL_3_BONUS_DEPLETE + " DR, " + SkillTransformation.LEVEL_3_BONUS_SEMIN
            + " AT, " + SkillTransformation.LEVEL_3_BONUS_SEENABLE + " ADT\n" 
                        + string40
                        + SkillTransformation.LEVEL_4_BONUS_SECOST + " SE, " + SkillTransformation.LEVEL_4_BONUS_DEPLETE + " DR, " + SkillTransformation.LEVEL_4_BONUS_SEMIN
            + " AT, " + SkillTransformation.LEVEL_4_BONUS_SEENABLE + " ADT\n" 
                        + string50
                        + SkillTransformation.LEVEL_5_BONUS_SECOST + " SE, " + SkillTransformation.LEVEL_5_BONUS_DEPLETE + " DR, " + SkillTransformation.LEVEL_5_BONUS_SEMIN
            + " AT, " + SkillTransformation.LEVEL_5_BONUS_SEENABLE + " ADT" + preReqs;
    }
}
