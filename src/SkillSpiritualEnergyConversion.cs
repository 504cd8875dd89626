/*
 * Active support skill that trades Energy for Spiritual Energy. The component only forwards Start
 * and Update to its base, and the class mainly supplies per-level figures and tooltip text. Three
 * level tables (Energy cost, Spiritual Energy gained and cooldown) are each read either for an
 * explicit level or, through the no-argument helpers, for the player's current level from
 * PlayerController.Instance. GetDescription combines all three with bonus lines and prerequisites;
 * GetQuickToolTipInfo gives a shorter version.
 */
using System;
using UnityEngine;

public class SkillSpiritualEnergyConversion : SkillSupport {

	// Constants
	public const string NAME = "SpiritualEnergyConversion";
	public const string DISPLAY_NAME = "Spiritual Energy Conversion";
	public const Skill.Type TYPE = Skill.Type.ACTIVE;
	public const int MAX_LEVEL = 5;

	/// <summary>
	/// Cooldown changes only at levels 4 and 5, so there are no level 2 or 3 cooldown bonuses.
	/// </summary>
	public const float LEVEL_1_CD = 45;
	public const float LEVEL_4_BONUS_CD = -10;
	public const float LEVEL_5_BONUS_CD = -20;

	/// <summary>
	/// Energy spent grows with level: 32, 45, 60, 80, then 150 at level 5.
	/// </summary>
	public const int LEVEL_1_ENERGY = 32;
	public const int LEVEL_2_BONUS_ENERGY = 13;
	public const int LEVEL_3_BONUS_ENERGY = 15;
	public const int LEVEL_4_BONUS_ENERGY = 20;
	public const int LEVEL_5_BONUS_ENERGY = 70;

	/// <summary>
	/// Spiritual Energy received: 80, 112, 150, 200, then 300 at level 5.
	/// </summary>
	public const int LEVEL_1_SENERGY = 80;
	public const int LEVEL_2_BONUS_SENERGY = 32;
	public const int LEVEL_3_BONUS_SENERGY = 38;
	public const int LEVEL_4_BONUS_SENERGY = 50;
	public const int LEVEL_5_BONUS_SENERGY = 100;

	void Start () {
		base.Start();
	}
	
	/// <summary>
	/// Unity calls this by name, so the base per-frame work runs only through the explicit base
	/// call.
	/// </summary>
	void Update () {
		base.Update();
	}

	protected override void TimerAtZero() {
	}

	public static string[] PreReqSkills() {
		string[] PreReq = { "1EnergyConversion" };
		return PreReq;
	}

	public static string[] PreReqFor() {
		string[] PreReq = { "2Transformation" };
		return PreReq;
	}

	public static string[] PreReqLevels() {
		string[] PreReq = { "22", "30", "38", "48", "72" };
		return PreReq;
	}

	public static float GetEnergyReflection() {
		PlayerController pc = PlayerController.Instance;

		// Dereferences GetSkill's result directly, so the player must have this skill.
		int level = pc.Player.GetSkill(NAME).Level_;
		return GetEnergy(level);
	}

	public static int GetEnergy(int skillLevel) {
		// Level 0 and values outside 1-5 fall back to the level-1 cost of 32.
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

	public static int GetSpritualEnergyConversion(int skillLevel) {
		// At level 2 the conversion gives 80 + 32 = 112 Spiritual Energy for 45 Energy.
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

	/// <summary>
	/// Overload without a level: looks up the player's own level and reuses the table above.
	/// </summary>
	public static int GetSpritualEnergyConversion() {
		PlayerController pc = PlayerController.Instance;

		int level = pc.Player.GetSkill(NAME).Level_;
		return GetSpritualEnergyConversion(level);
	}

	public static float GetCDReflection() {
		PlayerController pc = PlayerController.Instance;

		int LEVEL = pc.Player.GetSkill(NAME).Level_;
		return GetCD(LEVEL);
	}

	public static float GetCD(int skillLevel) {
		// Levels 1-3 all stay at 45 s; level 4 gives 35 s and level 5 gives 45 - 10 - 20 = 15 s.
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

	public static string GetImageName () {
		return "senergy_conversion_icon";
	}

    public static string GetDescription() {
		PlayerController pc = PlayerController.Instance;

		// May be null when the skill is unlearned; level then stays 0 and all figures use level-1
		// values.
		SkillData skill = pc.Player.GetSkill(NAME);

		int level = 0;
		string skillLevel = string.Empty;
		
		string lv2 = "^C25D8ECAF" + "Lv.2: " + "^cFFFB";
		string lv3 = "^C25D8ECAF" + "Lv.3: " + "^cFFFB";
		string lv4 = "^C25D8ECAF" + "Lv.4: " + "^cFFFB";
		string lv5 = "^C25D8ECAF" + "Lv.5: " + "^cFFFB";

		string PreReq = string.Empty;
		// The first element gates on player level; further elements are digit-plus-name skill
		// requirements.
		string[] preReqa = pc.Player.GetPreReqForSkill(skill, NAME);
		
		if (preReqa != null) {
			for (int x = 0; x < preReqa.Length; x++) {
				if (x == 0) {
					if (pc.Player.Level_ < Convert.ToInt32(preReqa[x])) {
						if (skill != null) {
							PreReq = "\n\n^CF60B0BFF" + "Next level requires Lv." + preReqa[x] + "\n";
						}
						else {
							PreReq = "\n\n^CF60B0BFF" + "Requires Lv." + preReqa[x] + "\n";
						}
					}
					else {
						PreReq = "\n\n";
					}
				}
				else {
					// For each extra requirement the first character is the required level and the
					// rest is the skill name, e.g. "1EnergyConversion" becomes "1" and
					// "EnergyConversion" before spacing.
					PreReq = PreReq + "^CF60B0BFF" + "Requires Lv." + preReqa[x].Substring(0, 1) + " " + preReqa[x].Substring(1, preReqa[x].Length - 1).AddSpaceBetweenCapitalLetters() + "\n";
				}
			}
		}
		
		if (skill != null) {
			level = skill.Level_;
			skillLevel = "Lv." + skill.Level_ + " ";
			
			// Reached levels switch their bonus line to the second tag pair; level 1 and
			// unexpected values leave all four unchanged.
			switch (skill.Level_) {
			case 1:
				break;
			case 2:
				lv2 = "^C25D8ECFF" + "Lv.2: " + "^cFFFF";
				break;
			case 3:
				lv2 = "^C25D8ECFF" + "Lv.2: " + "^cFFFF";
				lv3 = "^C25D8ECFF" + "Lv.3: " + "^cFFFF";
				break;
			case 4:
				lv2 = "^C25D8ECFF" + "Lv.2: " + "^cFFFF";
				lv3 = "^C25D8ECFF" + "Lv.3: " + "^cFFFF";
				lv4 = "^C25D8ECFF" + "Lv.4: " + "^cFFFF";
				break;
			case 5:
				lv2 = "^C25D8ECFF" + "Lv.2: " + "^cFFFF";
				lv3 = "^C25D8ECFF" + "Lv.3: " + "^cFFFF";
				lv4 = "^C25D8ECFF" + "Lv.4: " + "^cFFFF";
				lv5 = "^C25D8ECFF" + "Lv.5: " + "^cFFFF";
				break;
			default:
				break;
			}
		}

		// Energy and SE bonuses get an explicit "+", giving "+13 E" at level 2, while the negative
		// CD constants print their own minus, e.g. "-10s CD".
		string newLine = skillLevel + "Spiritual Energy Conversion ^C25D8ECFF[Active]^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + GetCD(level) + "s" + "\n" +
			"^C25D8ECFF" + "Energy: " + "^cFFFF" + GetEnergy(level) + "\n" +
			"\n" +
			"Instantly convert ^C36FF9BFF" + GetEnergy(level) + "^cFFFF Energy to" + "\n" +
			"^C36FF9BFF" + GetSpritualEnergyConversion(level) + "^cFFFF Spiritual Energy." + "\n" +
			"\n" +
			lv2 + "+" + LEVEL_2_BONUS_SENERGY + " SE, +" + LEVEL_2_BONUS_ENERGY + " E" + "\n" +
			lv3 + "+" + LEVEL_3_BONUS_SENERGY + " SE, +" + LEVEL_3_BONUS_ENERGY + " E" + "\n" +
			lv4 + "+" + LEVEL_4_BONUS_SENERGY + " SE, +" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD"  + "\n" +
			lv5 + "+" + LEVEL_5_BONUS_SENERGY + " SE, +" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD" +
			PreReq;
		
		return newLine;
	}

	public static string GetQuickToolTipInfo () {
		PlayerController pc = PlayerController.Instance;

		// A null skill leaves level 0, giving the 45 s, 32 Energy and 80 Spiritual Energy figures.
		SkillData skill = pc.Player.GetSkill(NAME);

		int level = 0;
		string skillLevel = string.Empty;
		
		if (skill != null) {
			level = skill.Level_;
			skillLevel = "Lv." + level + " ";
			
			switch (skill.Level_) {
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
		
		return skillLevel + "Spiritual Energy Conversion ^C25D8ECFF[Active]^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + GetCD(level) + "s" + "\n" +
			"Instantly convert ^C36FF9BFF" + GetEnergy(level) + "^cFFFF Energy to" + "\n" +
			"^C36FF9BFF" + GetSpritualEnergyConversion(level) + "^cFFFF Spiritual Energy.";
	}
}
