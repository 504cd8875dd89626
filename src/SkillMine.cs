/*
 * Sets the damage and energy of a Mine skill instance from the player's level when it starts, and
 * provides the static level tables, icon names and tooltip text. Start reads the skill through the
 * inherited _playerController and stores the GetDamage and GetEnergy results in the SkillOffense
 * fields; nothing is spawned here, and TimerAtZero is empty. The static helpers follow the
 * Lightning skill's pattern: cumulative per-level sums, Reflection lookups of the player's current
 * level, and markup-string builders.
 */
using System;

using UnityEngine;

public class SkillMine : SkillOffense
{
	public const string NAME = "Mine";
	public const string DISPLAY_NAME = "Mine";
	public const Skill.Type TYPE = Skill.Type.OFFENSIVE;
	public const int MAX_LEVEL = 5;
	/// <summary>
	/// Each table adds its bonuses cumulatively, so level 5 deals 125 + 175 + 350 + 400 + 600 =
	/// 1650.
	/// </summary>
	public const int LEVEL_1_DAMAGE = 125;
	public const int LEVEL_2_BONUS_DAMAGE = 175;
	public const int LEVEL_3_BONUS_DAMAGE = 350;
	public const int LEVEL_4_BONUS_DAMAGE = 400;
	public const int LEVEL_5_BONUS_DAMAGE = 600;
	public const float LEVEL_1_CD = 30;
	public const float LEVEL_4_BONUS_CD = -4;
	public const float LEVEL_5_BONUS_CD = -6;
	public const int LEVEL_1_ENERGY = 40;
	public const int LEVEL_2_BONUS_ENERGY = 5;
	public const int LEVEL_3_BONUS_ENERGY = 5;
	public const int LEVEL_4_BONUS_ENERGY = 10;
	public const int LEVEL_5_BONUS_ENERGY = 10;

	private void Start()
	{
		base.Start();
		
		// The player must own Mine when this component starts, because Level_ is read without a
		// null check.
		SkillData skill = _playerController.Player.GetSkill(SkillMine.NAME, false);
		
		this._damage = GetDamage(skill.Level_);
		this._energy = GetEnergy(skill.Level_);
	}

	private void Update()
	{
		base.Update();
	}

	protected override void TimerAtZero()
	{
	}

	public static string[] PreReqSkills()
	{
		string[] skills = { "2Fire" };
		
		return skills;
	}

	public static string[] PreReqFor()
	{
		string[] skills = { "1FreezeAll" };
		
		return skills;
	}

	public static string[] PreReqLevels()
	{
		string[] levels = { "6", "10", "20", "30", "70" };
		
		return levels;
	}
	
	public static float GetEnergyReflection()
	{
		PlayerController pc = PlayerController.Instance;
		int lvl = pc.Player.GetSkill(SkillMine.NAME, false).Level_;
		
		return SkillMine.GetEnergy(lvl);
	}
	
	public static int GetEnergy(int skillLevel)
	{
		// Level 3 costs 40 + 5 + 5 = 50, while level 0 and out-of-range levels fall to 40.
		switch (skillLevel)
		{
			case 0:
			default:
				return LEVEL_1_ENERGY;
			case 1: return LEVEL_1_ENERGY;
			case 2: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY; //45
			case 3: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY; //50
			case 4: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY; //60
			case 5: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY; //70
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
		case 2: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE; //300
		case 3: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE; //650
		case 4: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE; //1050
		case 5: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE; //1650
		}
	}

	public static int GetNumberOfProjectiles(int skillLevel)
	{
		// Returns the level itself for 1 to 5, and 1 for anything else; GetDescription does not
		// read it.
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
		int lvl = pc.Player.GetSkill(SkillMine.NAME, false).Level_;

		return SkillMine.GetCD(lvl);
	}

	public static float GetCD(int skillLevel)
	{
		// The literals 26 and 20 equal 30 - 4 and 30 - 4 - 6; the bonus constants only reach the
		// description text.
		switch (skillLevel)
		{
		case 0:
			return LEVEL_1_CD;
		case 1: return LEVEL_1_CD;
		case 2: return LEVEL_1_CD;
		case 3: return LEVEL_1_CD;
		case 4: return 26;
		case 5: return 20;
		default:
			return LEVEL_1_CD;
		}
	}

	public static string GetImageName()
	{
		return "mine_icon";
	}
	
	public static string GetPSkillImgName()
	{
		return "fireboulder_sicon";
	}
	
	public static string GetIndicatorName()
	{
		return "1mine_01";
	}

	public static string GetDescription()
	{
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(SkillMine.NAME, false);
		
		// An unowned Mine keeps skillLevel 0, so the text shows level-1 figures without a "Lv."
		// prefix.
		int skillLevel = 0;
		
		string lvl = string.Empty;
		string lvLabelNext = "^C25D8ECAF" + "Lv.2: " + "^c" + "FFFB";
		string lvLabelNext2 = "^C25D8ECAF" + "Lv.3: " + "^c" + "FFFB";
		string lvLabelNext3 = "^C25D8ECAF" + "Lv.4: " + "^c" + "FFFB";
		string lvLabelNext4 = "^C25D8ECAF" + "Lv.5: " + "^c" + "FFFB";
		
		string[] preReq = pc.Player.GetPreReqForSkill(skill, SkillMine.NAME);
		string preReqString = string.Empty;
		
		if (preReq != null)
		{
			for(int i = 0; i < preReq.Length; i++)
			{
				if(i == 0)
				{
					// With a first entry "10" and a player at level 8, an owned Mine shows "Next
					// level requires Lv.10", and an unowned one shows "Requires Lv.10".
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
					preReqString += "^CF60B0BFF" + "Requires Lv." + preReq[i].Substring(0, 1) + " " + WSStatic.AddSpaceBetweenCapitalLetters(preReq[i].Substring(1, preReq[i].Length - 1)) + "\n";
				}
			}
		}
		
		if(skill != null)
		{
			skillLevel = skill.Level_;
			lvl = "Lv." + skill.Level_ + " ";
			
			// Reaching level 4 relabels the Lv.2, Lv.3 and Lv.4 rows, and the Lv.5 row keeps its
			// default prefix until level 5.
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

		// Unlike Lightning, these rows list no ball counts; the Lv.5 row reads "+600 DMG, +10 E,
		// -6s CD", followed by any prerequisite text.
		return lvl + "Mine ^C25D8ECFF[Offensive]" + "^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + SkillMine.GetCD(skillLevel) + "s" + "\n" +
			"^C25D8ECFF" + "Energy: " + "^cFFFF" + SkillMine.GetEnergy(skillLevel) + "\n" +
			"^C25D8ECFF" + "Special: " + "^cFFFF" + "Shield Pierce" + "\n" +
			"\n" + "Deploys a Mine on the selected tile." + "\n" +
			"Occupies a tile" + "\n" +
			"Deals " + "^C36FF9BFF" + SkillMine.GetDamage(skillLevel) + " ^cFFFF" + "Damage" + "\n\n" +
			lvLabelNext + "+" + LEVEL_2_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_2_BONUS_ENERGY + " E" + "\n" +
			lvLabelNext2 + "+" + LEVEL_3_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_3_BONUS_ENERGY + " E" + "\n" +
			lvLabelNext3 + "+" + LEVEL_4_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD" + "\n" +
			lvLabelNext4 + "+" + LEVEL_5_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD"
			+ preReqString;
	}
	
	/// <summary>
	/// Builds a short tooltip with level, cooldown, placement text and damage only, leaving out
	/// energy, upgrade rows and prerequisites.
	/// </summary>
	public static string GetQuickToolTipInfo()
	{
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(SkillMine.NAME, false);
		
		int skillLevel = 0;
		
		string lvl = string.Empty;
		
		if(skill != null)
		{
			skillLevel = skill.Level_;
			lvl = "Lv." + skill.Level_ + " ";
			
			switch(skill.Level_)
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
				default:
					break;
			}
		}

		return lvl + "Mine ^C25D8ECFF[Offensive]" + "^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + SkillMine.GetCD(skillLevel) + "s" + "\n" +
			"Deploys a Mine on the selected tile." + "\n" +
			"Occupies a tile" + "\n" +
			"Deals " + "^C36FF9BFF" + SkillMine.GetDamage(skillLevel) + " ^cFFFF" + "Damage";
	}	
}
