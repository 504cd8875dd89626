/*
 * Holds the per-level tuning and tooltip text for an active skill whose component does nothing
 * beyond its base class's Start and Update. Static helpers read the player's level for this skill
 * through PlayerController.Instance and map it through GetCD and GetEnergy, so the same tables
 * drive both gameplay lookups and the displayed text. GetDescription builds the full tooltip, with
 * per-level bonus lines and prerequisite notes, while GetQuickToolTipInfo gives a shorter
 * cooldown-only version.
 */
using System;
using UnityEngine;

public class SkillResetCooldown : SkillSupport {

	// Constants
	public const string NAME = "ResetCooldown";
	public const string DISPLAY_NAME = "Reset Cooldown";
	public const Skill.Type TYPE = Skill.Type.ACTIVE;
	public const int MAX_LEVEL = 5;

	/// <summary>
	/// Cooldown starts at 60 s and each later level adds its negative bonus, so the figure shrinks
	/// as the skill levels up.
	/// </summary>
	public const float LEVEL_1_CD = 60;
	public const float LEVEL_2_BONUS_CD = -5;
	public const float LEVEL_3_BONUS_CD = -5;
	public const float LEVEL_4_BONUS_CD = -10;
	public const float LEVEL_5_BONUS_CD = -15f;

	/// <summary>
	/// Energy cost works the same way: level 5 costs 70 - 5 - 10 - 15 - 20 = 20.
	/// </summary>
	public const int LEVEL_1_ENERGY = 70;
	public const int LEVEL_2_BONUS_ENERGY = -5;
	public const int LEVEL_3_BONUS_ENERGY = -10;
	public const int LEVEL_4_BONUS_ENERGY = -15;
	public const int LEVEL_5_BONUS_ENERGY = -20;

	/// <summary>
	/// Unity calls Start and Update by name on this class, so the base setup and per-frame work run
	/// only through these explicit base calls.
	/// </summary>
	void Start () {
		base.Start();
	}
	
	void Update () {
		base.Update();
	}

	protected override void TimerAtZero() {
	}

	public static string[] PreReqSkills() {
		// Each entry is a required skill level digit followed by a skill name, which
		// GetDescription's prerequisite loop splits apart.
		string[] PreReq = { "1StopFieldTime" };

		return PreReq;
	}

	public static string[] PreReqFor() {
		string[] PreReq = { "2Transformation", "4DemonicRage" };

		return PreReq;
	}

	public static string[] PreReqLevels() {
		// One required player level per skill level, five entries to match MAX_LEVEL.
		string[] PreReq = { "25", "30", "40", "50", "74" };

		return PreReq;
	}

	public static float GetEnergyReflection() {
		PlayerController pc = PlayerController.Instance;

		// GetSkill's result is dereferenced directly, so the player must already have this skill.
		int level = pc.Player.GetSkill(NAME).Level_;
		return GetEnergy(level);
	}

	public static int GetEnergy(int skillLevel) {
		// Bonuses accumulate: level 3 returns 70 - 5 - 10 = 55. Level 0 and any value outside 1-5
		// fall back to the level-1 cost.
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

	public static float GetCDReflection() {
		PlayerController pc = PlayerController.Instance;

		int level = pc.Player.GetSkill(NAME).Level_;
		return GetCD(level);
	}

	public static float GetCD(int skillLevel) {
		// Level 4 gives 60 - 5 - 5 - 10 = 40 s; level 0 and out-of-range levels use the base 60 s.
		switch (skillLevel) {
			case 0:
				return LEVEL_1_CD;
			case 1:
				return LEVEL_1_CD;
			case 2:
				return LEVEL_1_CD + LEVEL_2_BONUS_CD;
			case 3:
				return LEVEL_1_CD + LEVEL_2_BONUS_CD + LEVEL_3_BONUS_CD;
			case 4:
				return LEVEL_1_CD + LEVEL_2_BONUS_CD + LEVEL_3_BONUS_CD + LEVEL_4_BONUS_CD;
			case 5:
				return LEVEL_1_CD + LEVEL_2_BONUS_CD + LEVEL_3_BONUS_CD + LEVEL_4_BONUS_CD + LEVEL_5_BONUS_CD;
			default:
				return LEVEL_1_CD;
		}
	}

	public static string GetImageName () {
		return "resetallcd_icon";
	}

	public static string GetDescription() {
		PlayerController pc = PlayerController.Instance;

		// Unlike the Reflection helpers, this tolerates a null skill: level then stays 0 and the
		// text shows level-1 figures with no level prefix.
		SkillData skill = pc.Player.GetSkill(NAME);

		int level = 0;
		string skillLevel = string.Empty;

		string lv2 = "^C25D8ECAF" + "Lv.2: " + "^cFFFB";
		string lv3 = "^C25D8ECAF" + "Lv.3: " + "^cFFFB";
		string lv4 = "^C25D8ECAF" + "Lv.4: " + "^cFFFB";
		string lv5 = "^C25D8ECAF" + "Lv.5: " + "^cFFFB";

		string PreReq = string.Empty;
		// Element 0 is parsed as a player level; any later elements are read as a digit followed
		// by a skill name.
		string[] preReqa = pc.Player.GetPreReqForSkill(skill, NAME);
		
		if (preReqa != null) {
			for (int x = 0; x < preReqa.Length; x++) {
				if (x == 0) {
					// If the player is below that level a requirement line is shown, worded as
					// "Next level" when the skill is already learned; otherwise only the blank
					// separator is kept so later lines still start in their own paragraph.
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
					// Later entries append to the text, e.g. "1StopFieldTime" splits into "1" and
					// "StopFieldTime", the latter passed through AddSpaceBetweenCapitalLetters.
					// Convert.ToInt32 above throws FormatException if element 0 is not numeric.
					PreReq = PreReq + "^CF60B0BFF" + "Requires Lv." + preReqa[x].Substring(0, 1) + " " + preReqa[x].Substring(1, preReqa[x].Length - 1).AddSpaceBetweenCapitalLetters() + "\n";
				}
			}
		}

		if (skill != null) {
			level = skill.Level_;
			skillLevel = "Lv." + skill.Level_ + " ";

			// Each reached bonus level has its tag pair swapped for the second set, so lines up to
			// the current level render differently from locked ones.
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

		// Bonus constants are concatenated as signed numbers, so the level-2 line reads "-5 E, -5s
		// CD".
		string newLine = skillLevel + "Reset Cooldown ^C25D8ECFF[Active]^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + GetCD(level) + "s" + "\n" +
			"^C25D8ECFF" + "Energy: " + "^cFFFF" + GetEnergy(level) + "\n" +
			"\n" +
			"Instantly reset all cooldowns." + "\n" +
			"\n" +
			lv2 + LEVEL_2_BONUS_ENERGY + " E, " + LEVEL_2_BONUS_CD + "s CD" + "\n" +
			lv3 + LEVEL_3_BONUS_ENERGY + " E, " + LEVEL_3_BONUS_CD + "s CD" + "\n" +
			lv4 + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD" + "\n" +
			lv5 + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD" +
			PreReq;

		return newLine;
	}

	public static string GetQuickToolTipInfo () {
		PlayerController pc = PlayerController.Instance;

		SkillData skill = pc.Player.GetSkill(NAME);

		int level = 0;
		string skillLevel = string.Empty;

		// When the skill is missing, level 0 still yields the 60 s base cooldown.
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

		return skillLevel + "Reset Cooldown ^C25D8ECFF[Active]^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + GetCD(level) + "s" + "\n" +
			"Instantly reset all cooldowns.";
	}
}
