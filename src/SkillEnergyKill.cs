/*
 * A passive skill component that raises the Energy the player gains per kill. Start adds
 * GetBonusEnergyKill for the player's current level to PlayerController.EnergyKill. The static
 * members supply the level table, prerequisites and tooltip text.
 */
using System;
using UnityEngine;

public class SkillEnergyKill : SkillPassive
{
	public const string NAME = "EnergyKill";
	public const string DISPLAY_NAME = "Energy Kill";
	public const Type TYPE = Skill.Type.PASSIVE;

	public const int MAX_LEVEL = 5;

	/// <summary>
	/// Only level 5 adds anything past level 1, so levels 1 to 4 give 1 and level 5 gives 2.
	/// </summary>
	public const int LEVEL_1_ENERGY = 1;
	public const int LEVEL_2_BONUS_ENERGY = 0;
	public const int LEVEL_3_BONUS_ENERGY = 0;
	public const int LEVEL_4_BONUS_ENERGY = 0;
	public const int LEVEL_5_BONUS_ENERGY = 1;

	#region UNITY

	void Start ()
	{
		// Forwards to the base class, since Unity calls this Start in its place.
		base.Start();
	
		// add bonus to player depending on skill level
		SkillData skill = _playerController.Player.GetSkill(NAME, true);

		// Adds to the existing EnergyKill value, for example +2 at level 5.
		_playerController.EnergyKill += GetBonusEnergyKill(skill.Level_);
	}

	#endregion	
	#region METHODS

	protected override void TimerAtZero () { }

	public static string[] PreReqSkills ()
	{
		// Mirrors SkillEnergyRegeneration.PreReqFor, which lists "4EnergyKill".
		string[] preReq = new string[] { "4EnergyRegeneration" };
		return preReq; 
	}
	
	public static string[] PreReqLevels ()
	{
		string[] preReqLevels = new string[] { "60", "68", "72", "78", "85" };
		return preReqLevels;
	}
	
	public static string[] PreReqFor () { 
		return null;
	}
	
	
	public static float GetEnergyReflection ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, true).Level_;
		
		return GetBonusEnergyKill (level);
	}
	
			
	#region skill values
	/// <summary>
	/// Sums from the level 1 value upward. Level 0 and out-of-range levels give 1.
	/// </summary>
	public static int GetBonusEnergyKill (int skillLevel)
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
	/// Builds the tooltip from the prerequisite text, the bonus-line markup for reached levels and
	/// the current per-kill amount.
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
		
		// preReq[0] must parse as an integer and is compared with the player's level. Later
		// entries give a level digit and a skill name.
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
		// Without skill data, the level stays 0, and the text shows the level 1 amount of 1 with
		// no Lv. prefix.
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
		
		// Levels 2 to 4 print as "+0 E" because their bonus constants are 0.
		return levelStr + "Energy Kill " + "^C25D8ECFF[Passive]^cFFFF" + 
			"\n\nIncreases Energy gained" +
				"\nby ^C36FF9BFF" + GetBonusEnergyKill(level) + "^cFFFF per kill." +
				"\n\n" +
				levelBonus1 + "+" + LEVEL_2_BONUS_ENERGY + " E" +
				"\n" + levelBonus2 + "+" + LEVEL_3_BONUS_ENERGY + " E" +
				"\n" + levelBonus3 + "+" + LEVEL_4_BONUS_ENERGY + " E" +
				"\n" + levelBonus4 + "+" + LEVEL_5_BONUS_ENERGY + " E" +
				preReqStr;
	}	
	#endregion
}
