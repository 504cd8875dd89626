/*
 * A passive skill component that raises the player's Energy regeneration. Start adds
 * GetEnergyRegeneration for the current level to PlayerController.BonusEnergyRegen. The static
 * members supply the float level table, the tooltip text and prerequisites that hide the
 * transformation requirement until the player can transform.
 */
using System;
using UnityEngine;

public class SkillEnergyRegeneration : SkillPassive
{
	public const string NAME = "EnergyRegeneration";
	public const string DISPLAY_NAME = "Energy Regeneration";
	public const Type TYPE = Skill.Type.PASSIVE;
	public const float COOLDOWN = 0f;
	public const int ENERGY = 0;

	public const int MAX_LEVEL = 5;

	/// <summary>
	/// Levels 1 to 4 each add 0.25 and level 5 adds 1, for a total of 2 at level 5.
	/// </summary>
	public const float LEVEL_1_ENERGYREGEN = 0.25f;
	public const float LEVEL_2_BONUS_ENERGYREGEN = 0.25f;
	public const float LEVEL_3_BONUS_ENERGYREGEN = 0.25f;
	public const float LEVEL_4_BONUS_ENERGYREGEN = 0.25f;
	public const float LEVEL_5_BONUS_ENERGYREGEN = 1f;

	#region UNITY

	void Start ()
	{
		// Unity calls this Start in place of the base one, so the base setup runs only through
		// this call.
		base.Start();

		// add bonus to player depending on skill level
		SkillData skill = _playerController.Player.GetSkill(NAME, true);

		// Adds to the existing bonus, for example 0.75 at level 3.
		_playerController.BonusEnergyRegen += GetEnergyRegeneration(skill.Level_);
	}

	#endregion	
	#region METHODS

	protected override void TimerAtZero ()
	{
	}
	
	public static string[] PreReqSkills ()
	{
		string[] preReq = new string[] { "1Transformation" };
		
		// A player who cannot transform gets "1???" instead, so the prerequisite's name is not
		// shown and its Substring(1) part is "???".
		if (!PlayerController.Instance.Player.CanTransform) 
		{
			string[] preReq2 = new string[] { "1???" };
			return preReq2;
		}
		
		return preReq; 
	}
	
	public static string[] PreReqLevels ()
	{
		string[] preReqLevels = new string[] { "36", "42", "48", "60", "78" };
		return preReqLevels;
	}
	
	public static string[] PreReqFor () { 
		// Matches SkillEnergyKill.PreReqSkills, which requires "4EnergyRegeneration".
		string[] preReq = new string[] { "4EnergyKill" };
		return preReq; 
	}
	
	
	public static float GetEnergyReflection ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, true).Level_;
		
		return GetEnergyRegeneration (level);
	}
	
			
	#region skill values
	/// <summary>
	/// Sums cumulatively: 0.25, 0.5, 0.75, 1 and 2 for levels 1 to 5. Level 0 and out-of-range
	/// levels give 0.25.
	/// </summary>
	public static float GetEnergyRegeneration (int skillLevel)
	{
		switch (skillLevel) {
		case 0:
			return LEVEL_1_ENERGYREGEN;
		case 1:
			return LEVEL_1_ENERGYREGEN;
		case 2:
			return LEVEL_1_ENERGYREGEN + LEVEL_2_BONUS_ENERGYREGEN;
		case 3:
			return LEVEL_1_ENERGYREGEN + LEVEL_2_BONUS_ENERGYREGEN + LEVEL_3_BONUS_ENERGYREGEN;
		case 4:
			return LEVEL_1_ENERGYREGEN + LEVEL_2_BONUS_ENERGYREGEN + LEVEL_3_BONUS_ENERGYREGEN + LEVEL_4_BONUS_ENERGYREGEN;
		case 5:
			return LEVEL_1_ENERGYREGEN + LEVEL_2_BONUS_ENERGYREGEN + LEVEL_3_BONUS_ENERGYREGEN + LEVEL_4_BONUS_ENERGYREGEN + LEVEL_5_BONUS_ENERGYREGEN;
		default:
			return LEVEL_1_ENERGYREGEN;
		}
	}
	#endregion
	
	public static string GetImageName ()
	{
		return string.Empty;
	}

	/// <summary>
	/// Uses the same tooltip layout as the other passive skills, with the regeneration value
	/// printed as a float.
	/// </summary>
	public static string GetDescription ()
	{
		// change descripton based on level
		PlayerController player = PlayerController.Instance;
		SkillData skill = player.Player.GetSkill(NAME, true);
		int level = 0;
		
		string levelStr = string.Empty;
		string[] preReq = player.Player.GetPreReqForSkill(skill, NAME);
		string preReqStr = string.Empty;
		
		// preReq[0] must parse as an integer player level. Later entries are split into a
		// one-digit level and a skill name.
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
		
		string levelBonus1 = "^C25D8ECAFLv.2: ^cFFFB";
		string levelBonus2 = "^C25D8ECAFLv.3: ^cFFFB";
		string levelBonus3 = "^C25D8ECAFLv.4: ^cFFFB";
		string levelBonus4 = "^C25D8ECAFLv.5: ^cFFFB";
		// Without skill data, the level stays 0, so the text shows 0.25 and no Lv. prefix. Each
		// case swaps the markup for all bonus lines up to the current level.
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
		
		// The bonus lines show each step, such as "+0.25 ER", while the first line shows the
		// running total.
		return levelStr + "Energy Regeneration " + "^C25D8ECFF[Passive]^cFFFF" + 
			"\n\nIncreases Energy" +
				"\nRegeneration (ER) by ^C36FF9BFF" + GetEnergyRegeneration(level) + "^cFFFF.\n\n" +
				levelBonus1 + "+" + LEVEL_2_BONUS_ENERGYREGEN + " ER" +
				"\n" + levelBonus2 + "+" + LEVEL_3_BONUS_ENERGYREGEN + " ER" +
				"\n" + levelBonus3 + "+" + LEVEL_4_BONUS_ENERGYREGEN + " ER" +
				"\n" + levelBonus4 + "+" + LEVEL_5_BONUS_ENERGYREGEN + " ER" +
				preReqStr;
	}	
	#endregion
}
