/*
 * An active skill that turns Spiritual Energy into Energy, built on SkillSupport. The Unity Start
 * and Update only forward to the base class. Static tables give the cooldown, the Spiritual Energy
 * cost and the Energy gained per level. Each table has a parameterless overload that first reads
 * the player's current level of this skill. GetDescription and GetQuickToolTipInfo turn the same
 * tables into tooltip text.
 */
using UnityEngine;

public class SkillEnergyConversion : SkillSupport {

	public const string NAME = "EnergyConversion";
	public const string DISPLAY_NAME = "Energy Conversion";
	public const Type TYPE = Skill.Type.ACTIVE;
	public const int MAX_LEVEL = 5;
	
	/// <summary>
	/// The cooldown changes only at levels 4 and 5.
	/// </summary>
	public const float LEVEL_1_CD = 45f;
	public const float LEVEL_4_BONUS_CD = -10f;
	public const float LEVEL_5_BONUS_CD = -20f;

	public const int LEVEL_1_ENERGY = 32;
	public const int LEVEL_2_BONUS_ENERGY = 13;
	public const int LEVEL_3_BONUS_ENERGY = 15;
	public const int LEVEL_4_BONUS_ENERGY = 20;
	public const int LEVEL_5_BONUS_ENERGY = 70;
	
	public const int LEVEL_1_SENERGY = 80;
	public const int LEVEL_2_BONUS_SENERGY = 32;
	public const int LEVEL_3_BONUS_SENERGY = 38;
	public const int LEVEL_4_BONUS_SENERGY = 50;
	public const int LEVEL_5_BONUS_SENERGY = 100;

	#region UNITY

	void Start ()
	{
		// Unity calls this Start and Update in place of the base ones, so both must forward for
		// SkillSupport's own logic to run.
		base.Start();
	}

	void Update ()
	{
		base.Update();
	}
	
	#endregion
	#region METHODS
	
	protected override void TimerAtZero () { }
	
	public static string[] PreReqSkills ()
	{ 
		string[] preReq = new string[] { "2SpiritualEnergyBoost" };
		return preReq; 
	}
	
	public static string[] PreReqFor () { 
		string[] preReq = new string[] { "1SpiritualEnergyConversion" };
		return preReq; 
	}
	
	public static string[] PreReqLevels () {
		string[] preReqLevels = new string[] { "22", "30", "38", "48", "72" };
		return preReqLevels;
	}
	
	
	public static float GetEnergyReflection ()
	{
		PlayerController player = PlayerController.Instance;
		// Passes false to GetSkill, as every lookup in this class does, while the passive skills
		// pass true.
		int level = player.Player.GetSkill(NAME, false).Level_;
		
		return GetEnergy (level);
	}
	
	/// <summary>
	/// Reads the current level and delegates to the int overload, whose result widens to float.
	/// </summary>
	public static float GetConversionEnergy ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, false).Level_;
		
		return GetConversionEnergy (level);	
	}
	
	public static int GetSpritualEnergyCost ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, false).Level_;
		
		return GetSpritualEnergyCost(level);	
	}
	
	#region skill values
	/// <summary>
	/// Returns 0 at every level, so GetEnergyReflection always yields 0 for this skill.
	/// </summary>
	public static int GetEnergy (int skillLevel) {
		switch (skillLevel) {
		case 0:
			return 0;
		case 1:
			return 0;
		case 2:
			return 0;
		case 3:
			return 0;
		case 4:
			return 0;
		case 5:
			return 0;
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Energy gained is cumulative: 32, 45, 60, 80 and 150 for levels 1 to 5. Level 0 and
	/// out-of-range levels give 32.
	/// </summary>
	public static int GetConversionEnergy (int skillLevel) {
		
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
	
	/// <summary>
	/// The Spiritual Energy cost is cumulative: 80, 112, 150, 200 and 300. For example, level 3 is
	/// 80 + 32 + 38.
	/// </summary>
	public static int GetSpritualEnergyCost (int skillLevel) {
		
		switch (skillLevel) {
		case 0:
			return LEVEL_1_SENERGY;
		case 1:
			return LEVEL_1_SENERGY;
		case 2:
			return LEVEL_1_SENERGY + LEVEL_2_BONUS_SENERGY;
		case 3:
			return LEVEL_1_SENERGY + LEVEL_2_BONUS_SENERGY + LEVEL_3_BONUS_SENERGY;
		case 4:
			return LEVEL_1_SENERGY + LEVEL_2_BONUS_SENERGY + LEVEL_3_BONUS_SENERGY + LEVEL_4_BONUS_SENERGY;
		case 5:
			return LEVEL_1_SENERGY + LEVEL_2_BONUS_SENERGY + LEVEL_3_BONUS_SENERGY + LEVEL_4_BONUS_SENERGY + LEVEL_5_BONUS_SENERGY;
		default:
			return LEVEL_1_SENERGY;
		}
	}
	
	
	public static float GetCDReflection ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, false).Level_;
		
		return GetCD (level);
	}
	
	/// <summary>
	/// Levels 0 to 3 share 45 seconds. Level 4 gives 35, and level 5 gives 45 - 10 - 20 = 15. Other
	/// values give 45.
	/// </summary>
	public static float GetCD (int skillLevel) {
		switch (skillLevel) {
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
		default:
			return LEVEL_1_CD;
		}
	}
	#endregion
	
	public static string GetImageName ()
	{
		return "energy_conversion_icon";
	}

	/// <summary>
	/// Builds the full tooltip from the same tables, with prerequisite lines last and bonus-line
	/// markup swapped for each level already reached.
	/// </summary>
	public static string GetDescription ()
	{
		PlayerController player = PlayerController.Instance;
		SkillData skill = player.Player.GetSkill(NAME, false);
		int level = 0;
		
		string levelStr = string.Empty;
		string levelBonus1 = "^C25D8ECAFLv.2: ^cFFFB";
		string levelBonus2 = "^C25D8ECAFLv.3: ^cFFFB";
		string levelBonus3 = "^C25D8ECAFLv.4: ^cFFFB";
		string levelBonus4 = "^C25D8ECAFLv.5: ^cFFFB";
		
		string[] preReq = player.Player.GetPreReqForSkill(skill, NAME);
		string preReqStr = string.Empty;
		
		// preReq[0] must parse as an integer player level. Later entries are split into a level
		// digit and a skill name.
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
	

		// With no skill data, the level stays 0, so every table shows its level 1 value and the
		// Lv. prefix is omitted.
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

		// The cooldown bonuses are negative floats and print with their own sign, as in "-10s CD".
		// GetCD prints as a float, such as "45s".
		return levelStr + "Energy Conversion " + "^C25D8ECFF[Active]^cFFFF" + 
			"\n^C25D8ECFFCooldown: ^cFFFF" + GetCD(level) + "s" +
				"\n^C25D8ECFFSpiritual Energy: ^cFFFF" + GetSpritualEnergyCost(level) + "" +
				"\n\nInstantly convert ^C36FF9BFF" + GetSpritualEnergyCost(level) + "^cFFFF Spritual Energy to" +
				"\n^C36FF9BFF" + GetConversionEnergy (level) + "^cFFFF Energy." +
				"\n\n" +
				levelBonus1 + "+" + LEVEL_2_BONUS_ENERGY + " E, +" + LEVEL_1_ENERGY + " SE" +
				"\n" + levelBonus2 + "+" + LEVEL_3_BONUS_ENERGY + " E, +" + LEVEL_3_BONUS_SENERGY + " SE" +
				"\n" + levelBonus3 + "+" + LEVEL_4_BONUS_ENERGY + " E, +" + LEVEL_4_BONUS_SENERGY + " SE, " + LEVEL_4_BONUS_CD+ "s CD" +
				"\n" + levelBonus4 + "+" + LEVEL_5_BONUS_ENERGY + " E, +" + LEVEL_5_BONUS_SENERGY + " SE, " + LEVEL_5_BONUS_CD + "s CD" +
				preReqStr;
	}

	/// <summary>
	/// A shorter tooltip without prerequisites or bonus lines. SkillData.GetQuickToolTipInfo
	/// reaches it through InvokeMethod, using the type name "Skill" + Name_ and this method name.
	/// </summary>
	public static string GetQuickToolTipInfo ()
	{
		PlayerController player = PlayerController.Instance;
		SkillData skill = player.Player.GetSkill(NAME, false);
		int level = 0;
		
		string levelStr = string.Empty;
		
		if (skill != null)
		{
			level = skill.Level_;
			levelStr = "Lv." + skill.Level_ + " ";
		}
		
		return levelStr + "Energy Conversion " + "^C25D8ECFF[Active]^cFFFF" + 
				"\n^C25D8ECFFCooldown: ^cFFFF" + GetCD(level) + "s" +
				"\nInstantly convert ^C36FF9BFF" + GetSpritualEnergyCost(level) + "^cFFFF Spritual Energy to" +
				"\n^C36FF9BFF" + GetConversionEnergy (level) + "^cFFFF Energy.";
	}
	#endregion
}
