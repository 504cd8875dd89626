/*
 * Holds the static level tables and tooltip text for a support skill. Its instance hooks do no
 * work of their own beyond the base calls. The Reflection methods read the player's current level
 * for this skill through PlayerController.Instance and pass it to the table methods.
 * GetDescription combines the same tables with the per-level bonus constants and the player's
 * prerequisite data into one string with inline markup.
 */
using System;

using UnityEngine;

public class SkillIncreaseSpeed : SkillSupport
{
	public SkillIncreaseSpeed() : base()
	{
	}
	public const string NAME = "IncreaseSpeed";
	public const string DISPLAY_NAME = "Increase Speed";
	public const Skill.Type TYPE = Skill.Type.SUPPORT;
	public const int MAX_LEVEL = 5;
	/// <summary>
	/// Damage is stored as a base plus per-level increments, and GetDamage adds the increments up
	/// to the requested level, so changing one bonus shifts every higher level.
	/// </summary>
	public const int LEVEL_1_DAMAGE = 100;
	public const int LEVEL_2_BONUS_DAMAGE = 100;
	public const int LEVEL_3_BONUS_DAMAGE = 400;
	public const int LEVEL_4_BONUS_DAMAGE = 600;
	public const int LEVEL_5_BONUS_DAMAGE = 1000;
	public const float LEVEL_1_CD = 60;
	/// <summary>
	/// Negative bonuses are printed as they are, giving text such as "-15s CD". GetCD returns the
	/// literals 45 and 30, which equal 60 - 15 and 60 - 15 - 15 but are not computed from these
	/// constants.
	/// </summary>
	public const float LEVEL_4_BONUS_CD = -15;
	public const float LEVEL_5_BONUS_CD = -15;
	public const int LEVEL_1_ENERGY = 30;
	public const int LEVEL_2_BONUS_ENERGY = 5;
	public const int LEVEL_3_BONUS_ENERGY = 10;
	public const int LEVEL_4_BONUS_ENERGY = 5;
	public const int LEVEL_5_BONUS_ENERGY = 10;

	private void Start()
	{
		base.Start();
		print("NOT IMPLEMENTED");

	}

	private void Update()
	{
		base.Update();
	}

	protected override void TimerAtZero()
	{
	}

	/// <summary>
	/// Each entry starts with a one-character level followed by a skill name, the same shape
	/// GetDescription splits for its later prerequisite entries.
	/// </summary>
	public static string[] PreReqSkills()
	{
		string[] skills = { "3IncreaseDamage" };
		
		return skills;
	}

	public static string[] PreReqFor()
	{
		string[] skills = { "2ResetSpiritCooldown" };

		return skills;
	}

	public static string[] PreReqLevels()
	{
		string[] levels = { "1", "5", "10", "20", "35" };
		
		return levels;
	}

	/// <summary>
	/// The player must own this skill, because Level_ is read straight off GetSkill's result with
	/// no null check.
	/// </summary>
	public static float GetEnergyReflection()
	{
		PlayerController pc = PlayerController.Instance;
		int lvl = pc.Player.GetSkill(SkillIncreaseSpeed.NAME, false).Level_;
		
		return SkillIncreaseSpeed.GetEnergy(lvl);
	}
	
	public static int GetEnergy(int skillLevel)
	{
		// Level 0 and any level outside 1 to 5 fall to the level-1 cost of 30. Each higher case
		// adds the bonuses, so level 3 gives 30 + 5 + 10 = 45.
		switch (skillLevel)
		{
			case 0:
			default:
				return LEVEL_1_ENERGY;
			case 1: return LEVEL_1_ENERGY;
			case 2: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY; //35
			case 3: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY; //45
			case 4: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY; //50
			case 5: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY; //60
		}
	}

	public static int GetDamage(int skillLevel)
	{
		switch (skillLevel)
		{
		case 0:
		default:
			return LEVEL_1_DAMAGE;
		case 1: return LEVEL_1_DAMAGE;
		case 2: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE; //200
		case 3: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE; //600
		case 4: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE; //1200
		case 5: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE; //2200
		}
	}

	public static int GetNumberOfProjectiles(int skillLevel)
	{
		switch (skillLevel)
		{
		case 0:
		default:
			return 1;
		case 1: return 1;
		case 2: return 2;
		case 3: return 3;
		case 4: return 4;
		case 5: return 5;
		}
	}

	public static float GetCDReflection()
	{
		PlayerController pc = PlayerController.Instance;
		int lvl = pc.Player.GetSkill(SkillIncreaseSpeed.NAME, false).Level_;
		
		return SkillIncreaseSpeed.GetCD(lvl);
	}

	public static float GetCD(int skillLevel)
	{
		// Levels 0 through 3 keep the 60-second base, and only levels 4 and 5 shorten it; any
		// other value also returns 60.
		switch (skillLevel)
		{
		case 0:
			return LEVEL_1_CD;
		case 1: return LEVEL_1_CD;
		case 2: return LEVEL_1_CD;
		case 3: return LEVEL_1_CD;
		case 4: return 45;
		case 5: return 30;
		default:
			return LEVEL_1_CD;
		}
	}

	public static string GetImageName()
	{
		return "fireboulder_icon";
	}
	
	public static string GetPSkillImgName()
	{
		return "fireboulder_sicon";
	}

	public static string GetDescription()
	{
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(NAME, false);
		
		// skillLevel stays 0 for an unowned skill, so the tables return level-1 values.
		// skillLevel2 starts at 1 so the cast-count line still reads 1.
		int skillLevel = 0;
		int skillLevel2 = 1;
		
		string lvl = string.Empty;
		string lvLabelNext = "^C25D8ECAF" + "Lv.2: " + "^c" + "FFFB";
		string lvLabelNext2 = "^C25D8ECAF" + "Lv.3: " + "^c" + "FFFB";
		string lvLabelNext3 = "^C25D8ECAF" + "Lv.4: " + "^c" + "FFFB";
		string lvLabelNext4 = "^C25D8ECAF" + "Lv.5: " + "^c" + "FFFB";	
		
		string[] preReq = pc.Player.GetPreReqForSkill(skill, SkillIncreaseSpeed.NAME);
		string preReqString = string.Empty;
		
		// A null prerequisite array leaves preReqString empty, so the text ends right after the
		// Lv.5 row.
		if (preReq != null)
		{
			for(int i = 0; i < preReq.Length; i++)
			{
				if(i == 0)
				{
					// Only the first entry is parsed as a player level with Convert.ToInt32, which
					// throws on non-numeric text. If the player is below it, the text says "Next
					// level requires" for an owned skill and "Requires" otherwise; if the player
					// meets it, only the two newlines are kept.
					if(pc.Player.Level_ < Convert.ToInt32(preReq[i]))
					{
						if(skill != null)
							preReqString = "\n\n" + "^CF60B0BFF" + "Next level requires Lv." + preReq[i] + "\n";
						else
							preReqString = "\n\n" + "^CF60B0BFF" + "Requires Lv." + preReq[i] + "\n";
					}
					else
						preReqString = "\n\n";
				}
				else
				{
					// Later entries take their first character as a level and pass the rest
					// through WSStatic.AddSpaceBetweenCapitalLetters; an empty entry would make
					// Substring throw.
					preReqString += "^CF60B0BFF" + "Requires Lv." + preReq[i].Substring(0, 1) + " " + WSStatic.AddSpaceBetweenCapitalLetters(preReq[i].Substring(1, preReq[i].Length - 1)) + "\n";
				}
			}
		}
		
		if(skill != null)
		{
			skillLevel = skill.Level_;
			skillLevel2 = skillLevel;
			lvl = "Lv." + skill.Level_ + " ";
			
			// Each reached level swaps the labels from Lv.2 up to that level to the second prefix
			// set. At level 3 the Lv.2 and Lv.3 rows change while Lv.4 and Lv.5 keep their
			// defaults, and level 1 changes none.
			switch(skill.Level_)
			{
				case 1:
					break;
				case 2:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					break;
				case 3:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					lvLabelNext2 = "^C25D8ECFF" + "Lv.3: " + "^c" + "FFFF";
					break;
				case 4:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					lvLabelNext2 = "^C25D8ECFF" + "Lv.3: " + "^c" + "FFFF";
					lvLabelNext3 = "^C25D8ECFF" + "Lv.4: " + "^c" + "FFFF";	
					break;
				case 5:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					lvLabelNext2 = "^C25D8ECFF" + "Lv.3: " + "^c" + "FFFF";
					lvLabelNext3 = "^C25D8ECFF" + "Lv.4: " + "^c" + "FFFF";						
					lvLabelNext4 = "^C25D8ECFF" + "Lv.5: " + "^c" + "FFFF";					
					break;					
				default:
					break;
			}
		}

		return lvl + "Increase Speed\n" +
			"Support Skill\n" +
			"\n" +
			"Cast " + "^C36FF9BFF" + skillLevel2 + "^cFFFF" + " Fire Boulder (FB) on the same row as the selected enemy target" + "\n" +
			"Each FB deals " + "^C36FF9BFF" + SkillIncreaseSpeed.GetDamage(skillLevel) + "^cFFFF" + " Damage" + "\n" +
			"^C36FF9BFF" + SkillIncreaseSpeed.GetCD(skillLevel) + "s" + "^cFFFF" + " Cooldown (CD)" + "\n" +
			"Cost " + "^C36FF9BFF" + SkillIncreaseSpeed.GetEnergy(skillLevel) + "^cFFFF" + " Energy (E)" + "\n" +
			"\n" +
			lvLabelNext + "+1 FB, " + "+" + LEVEL_2_BONUS_DAMAGE + " Damage, " + "+" + LEVEL_2_BONUS_ENERGY + " E" + "\n" +
			lvLabelNext2 + "+1 FB, " + "+" + LEVEL_3_BONUS_DAMAGE + " Damage, " + "+" + LEVEL_3_BONUS_ENERGY + " E" + "\n" +
			lvLabelNext3 + "+1 FB, " + "+" + LEVEL_4_BONUS_DAMAGE + " Damage, " + "+" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD" + "\n" +			
			lvLabelNext4 + "+1 FB, " + "+" + LEVEL_5_BONUS_DAMAGE + " Damage, " + "+" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD" +
			preReqString;
	}
}
