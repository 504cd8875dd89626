/*
 * A passive skill component that raises the player's starting Energy. Start looks up this skill's
 * level and adds the matching table value to PlayerController.BonusEnergy. GetEnergy holds the
 * cumulative per-level table, and the other static members supply prerequisites, the current-level
 * value and the tooltip text.
 */
using System;
using UnityEngine;

public class SkillEnergyBoost : SkillPassive
{
	public const string NAME = "EnergyBoost";
	public const string DISPLAY_NAME = "Energy Boost";
	public const Type TYPE = Skill.Type.PASSIVE;
	public const float COOLDOWN = 0f;
	public const int ENERGY = 0;

	public const int MAX_LEVEL = 5;

	public const int LEVEL_1_ENERGY = 10;
	public const int LEVEL_2_BONUS_ENERGY = 15;
	public const int LEVEL_3_BONUS_ENERGY = 25;
	public const int LEVEL_4_BONUS_ENERGY = 35;
	public const int LEVEL_5_BONUS_ENERGY = 85;

	#region UNITY

	void Start ()
	{
		// Unity runs this class's Start instead of the base one, so the base setup happens only
		// through this call.
		base.Start();
	
		// add bonus to player depending on skill level
		SkillData skill = _playerController.Player.GetSkill(NAME, true);

		// Adds rather than assigns, so the result stacks with the existing BonusEnergy. For
		// example, level 3 adds 10 + 15 + 25 = 50.
		_playerController.BonusEnergy += GetEnergy(skill.Level_);
	}

	#endregion	
	#region METHODS

	protected override void TimerAtZero ()
	{
	}

	public static string[] PreReqSkills ()
	{
		string[] preReq = new string[] { "2Fire" };
		return preReq; 
	}
	
	public static string[] PreReqLevels ()
	{
		string[] preReqLevels = new string[] { "4", "14", "29", "38", "65" };
		return preReqLevels;
	}
	
	/// <summary>
	/// Uses the same digit-then-name entry form as PreReqSkills.
	/// </summary>
	public static string[] PreReqFor () { 
		string[] preReq = new string[] { "1SpiritualEnergyBoost" };
		
		return preReq; 
	}
	
	
	public static float GetEnergyReflection ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, true).Level_;
		
		return GetEnergy (level);
	}
		
	#region skill values
	/// <summary>
	/// Sums the bonuses up to skillLevel, giving 10, 25, 50, 85 and 170 for levels 1 to 5. Level 0
	/// and out-of-range levels give 10.
	/// </summary>
	public static int GetEnergy (int skillLevel)
	{
		switch (skillLevel) {
		case 0:
			return LEVEL_1_ENERGY;
		case 1:
			return LEVEL_1_ENERGY;
		case 2:
			return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY;
		case 3:
			return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY;
		case 4:
			return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY;
		case 5:
			return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY;
		default:
			return LEVEL_1_ENERGY;
		}
	}
	#endregion
	
	public static string GetImageName ()
	{
		return string.Empty;
	}

	/// <summary>
	/// Builds prerequisite lines, swaps the markup for bonus levels already reached, then shows the
	/// current total and each level's step.
	/// </summary>
	public static string GetDescription ()
	{
		// change descripton based on level
		PlayerController player = PlayerController.Instance;
		SkillData skill = player.Player.GetSkill(NAME, true);
		int level = 0;
		
		string levelStr = string.Empty;
		string levelBonus1 = "^C25D8ECAFLv.2: ^cFFFB";
		string levelBonus2 = "^C25D8ECAFLv.3: ^cFFFB";
		string levelBonus3 = "^C25D8ECAFLv.4: ^cFFFB";
		string levelBonus4 = "^C25D8ECAFLv.5: ^cFFFB";
		
		string[] preReq = player.Player.GetPreReqForSkill(skill, NAME);
		string preReqStr = string.Empty;
		
		// preReq[0] is read as a player level and must parse as an integer. Each later entry gives
		// a one-digit level and a skill name passed through
		// WSStatic.AddSpaceBetweenCapitalLetters.
		if (preReq != null)
		{
			for (int i = 0; i < preReq.Length; i++) 
			{
				if (i == 0)
				{
					if (player.Player.Level_ < System.Convert.ToInt32(preReq[i])) 
					{
						if (skill != null) 
							preReqStr = "\n\n^CF60B0BFFNext level requires Lv." + preReq[i] + "\n";
						else
							preReqStr = "\n\n^CF60B0BFFRequires Lv." + preReq[i] + "\n";
					}
					else 
						preReqStr = "\n\n";
				}
				else
					preReqStr += "^CF60B0BFFRequires Lv." + preReq[i].Substring(0, 1) + " " + WSStatic.AddSpaceBetweenCapitalLetters(preReq[i].Substring(1, preReq[i].Length - 1)) + "\n";
			}
		}
		
		// Without skill data, the level stays 0, which GetEnergy maps to the level 1 amount of 10.
		if (skill != null)
		{
			level = skill.Level_;
			levelStr = "Lv." + skill.Level_ + " ";
			
			switch (skill.Level_) 
			{
				case 1: 
					break;
				case 2: 	
					levelBonus1 = "^C25D8ECFFLv.2: ^cFFFF";
					
					break;
				case 3:
					
					levelBonus1 = "^C25D8ECFFLv.2: ^cFFFF";
					levelBonus2 = "^C25D8ECFFLv.3: ^cFFFF";
					
					break;
				case 4:
					levelBonus1 = "^C25D8ECFFLv.2: ^cFFFF";
					levelBonus2 = "^C25D8ECFFLv.3: ^cFFFF";
					levelBonus3 = "^C25D8ECFFLv.4: ^cFFFF";
					
					break;
				case 5:
					levelBonus1 = "^C25D8ECFFLv.2: ^cFFFF";
					levelBonus2 = "^C25D8ECFFLv.3: ^cFFFF";
					levelBonus3 = "^C25D8ECFFLv.4: ^cFFFF";
					levelBonus4 = "^C25D8ECFFLv.5: ^cFFFF";
					
					break; 
			}
		}
		
		// The bonus lines show only each step, such as "+15 E" for Lv.2, while the middle line
		// shows the running total.
		return levelStr + "Energy Boost " + "^C25D8ECFF[Passive]^cFFFF" + 
				"\n\nStarts the level with an extra" +
				"\n^C36FF9BFF" + GetEnergy(level)+ "^cFFFF Energy." +
				"\n\n" +
				levelBonus1 + "+" + LEVEL_2_BONUS_ENERGY + " E" +
				"\n" + levelBonus2 + "+" + LEVEL_3_BONUS_ENERGY + " E" +
				"\n" + levelBonus3 + "+" + LEVEL_4_BONUS_ENERGY + " E" +
				"\n" + levelBonus4 + "+" + LEVEL_5_BONUS_ENERGY + " E" +
				preReqStr;
	}	
	#endregion
}
