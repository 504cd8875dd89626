/*
 * Passive skill that, when its component starts, adds a flat amount of Spiritual Energy, scaled by
 * the skill's level, to the player controller's BonusSE. GetSEnergy is the single level table used
 * by Start, GetEnergyReflection and the tooltip built in GetDescription, which also lists
 * per-level bonuses and the prerequisite requirements read from the player.
 */
using UnityEngine;

public class SkillSpiritualEnergyBoost : SkillPassive {

	// Constants
	public const string NAME = "SpiritualEnergyBoost";
	public const string DISPLAY_NAME = "Spiritual Energy Boost";
	public const Skill.Type TYPE = Skill.Type.PASSIVE;
	public const int MAX_LEVEL = 5;
	public const float COOLDOWN = 0.0f;
	public const int ENERGY = 0;

	/// <summary>
	/// Bonuses stack on the base: level 5 totals 10 + 15 + 20 + 25 + 60 = 130 SE.
	/// </summary>
	public const int LEVEL_1_SE = 10;
	public const int LEVEL_2_BONUS_SE = 15;
	public const int LEVEL_3_BONUS_SE = 20;
	public const int LEVEL_4_BONUS_SE = 25;
	public const int LEVEL_5_BONUS_SE = 60;

	void Start () {
		base.Start();

		SkillData skill = _playerController.Player.GetSkill(NAME, true);
		// Adds rather than assigns, so other contributions to BonusSE are kept; running Start
		// twice would add the amount twice.
		_playerController.BonusSE += GetSEnergy(skill.Level_);
	}

	protected override void TimerAtZero() {
	}

	public static string[] PreReqSkills() {
		// The leading digit is the required level of the named skill.
		string[] PreReq = { "1EnergyBoost" };
		return PreReq;
	}

	public static string[] PreReqLevels() {
		// Required player level for each of the five skill levels.
		string[] PreReq = { "6", "16", "31", "38", "65" };
		return PreReq;
	}

	public static string[] PreReqFor() {
		string[] PreReq = { "2EnergyConversion" };
		return PreReq;
	}

	public static float GetEnergyReflection() {
		PlayerController pc = PlayerController.Instance;

		// Returned as a float though GetSEnergy yields an int; the skill must exist or the Level_
		// access fails.
		int level = pc.Player.GetSkill(NAME, true).Level_;
		return GetSEnergy(level);
	}

	public static int GetSEnergy(int skillLevel) {
		// Level 3 returns 10 + 15 + 20 = 45; level 0 and out-of-range values return the level-1
		// amount of 10.
		switch (skillLevel) {
			case 0:
				return LEVEL_1_SE;
			case 1:
				return LEVEL_1_SE;
			case 2:
				return LEVEL_1_SE + LEVEL_2_BONUS_SE;
			case 3:
				return LEVEL_1_SE + LEVEL_2_BONUS_SE + LEVEL_3_BONUS_SE;
			case 4:
				return LEVEL_1_SE + LEVEL_2_BONUS_SE + LEVEL_3_BONUS_SE + LEVEL_4_BONUS_SE;
			case 5:
				return LEVEL_1_SE + LEVEL_2_BONUS_SE + LEVEL_3_BONUS_SE + LEVEL_4_BONUS_SE + LEVEL_5_BONUS_SE;
			default:
				return LEVEL_1_SE;
		}
	}

	public static string GetImageName () {
		return string.Empty;
	}

	public static string GetDescription() {
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(NAME, true);

		int level = 0;
		string skillLevel = string.Empty;

		string lv2 = "^C25D8ECAF" + "Lv.2: " + "^cFFFB";
		string lv3 = "^C25D8ECAF" + "Lv.3: " + "^cFFFB";
		string lv4 = "^C25D8ECAF" + "Lv.4: " + "^cFFFB";
		string lv5 = "^C25D8ECAF" + "Lv.5: " + "^cFFFB";

		string PreReq = string.Empty;
		// Element 0 is the player level gate; later elements are digit-plus-name skill
		// requirements formatted below.
		string[] preReqa = pc.Player.GetPreReqForSkill(skill, NAME);
		
		if (preReqa != null) {
			for (int x = 0; x < preReqa.Length; x++) {
				if (x == 0) {
					// A non-numeric element 0 makes Convert.ToInt32 throw FormatException.
					if (pc.Player.Level_ < System.Convert.ToInt32(preReqa[x])) {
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
					PreReq = PreReq + "^CF60B0BFF" + "Requires Lv." + preReqa[x].Substring(0, 1) + " " + preReqa[x].Substring(1, preReqa[x].Length - 1).AddSpaceBetweenCapitalLetters() + "\n";
				}
			}
		}
		
		// A null skill keeps level 0, so the text shows the 10 SE base amount with no level
		// prefix.
		if (skill != null) {
			level = skill.Level_;
			skillLevel = "Lv." + skill.Level_ + " ";
			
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
		
		// Bonus lines prepend a literal "+" because these bonuses are positive and would otherwise
		// print unsigned.
		string newLine = skillLevel + "Spiritual Energy Boost ^C25D8ECFF[Passive]^cFFFF" + "\n" +
			"\n" +
			"Starts the level with an extra" + "\n" +
			"^C36FF9BFF" + GetSEnergy(level) + "^cFFFF Spiritual Energy." + "\n" +
			"\n" +
			lv2 + "+" + LEVEL_2_BONUS_SE + " SE" + "\n" +
			lv3 + "+" + LEVEL_3_BONUS_SE + " SE" + "\n" +
			lv4 + "+" + LEVEL_4_BONUS_SE + " SE" + "\n" +
			lv5 + "+" + LEVEL_5_BONUS_SE + " SE" +
			PreReq;
		
		return newLine;
	}
}
