/*
 * Passive skill that raises the Spiritual Energy gained per kill by adding a level-based amount to
 * the player controller's SpiritualEnergyKill when its component starts. GetBonusSEKill is the
 * level table shared by Start, GetEnergyReflection and GetDescription, which also builds the
 * per-level bonus lines and prerequisite notes. No skill lists this one as its requirement, so
 * PreReqFor returns null.
 */
using System;
using UnityEngine;

public class SkillSpiritualEnergyKill : SkillPassive {
	
	// Constants
	public const string NAME = "SpiritualEnergyKill";
	public const string DISPLAY_NAME = "Spiritual Energy Kill";
	public const Skill.Type TYPE = Skill.Type.PASSIVE;
	public const int MAX_LEVEL = 5;
	
	/// <summary>
	/// Only odd levels add anything: totals run 1, 1, 2, 2, 3 across levels 1-5.
	/// </summary>
	public const int LEVEL_1_SEREGEN = 1;
	public const int LEVEL_2_BONUS_SEREGEN = 0;
	public const int LEVEL_3_BONUS_SEREGEN = 1;
	public const int LEVEL_4_BONUS_SEREGEN = 0;
	public const int LEVEL_5_BONUS_SEREGEN = 1;
	

	void Start () {
		base.Start();

		SkillData skill = _playerController.Player.GetSkill(NAME, true);
		// Additive, so bonuses from other sources stack with this one.
		_playerController.SpiritualEnergyKill += GetBonusSEKill(skill.Level_);
	}

	protected override void TimerAtZero() {
	}
	
	public static string[] PreReqSkills() {
		// Requires level 4 of the named skill.
		string[] PreReq = { "4SpiritualEnergyRegeneration" };
		return PreReq;
	}
	
	public static string[] PreReqLevels() {
		// Player level needed for each of the five skill levels.
		string[] PreReq = { "60", "68", "72", "78", "85" };
		return PreReq;
	}
	
	public static string[] PreReqFor() {
		// Callers must handle a null array here rather than an empty one.
		return null;
	}
	
	public static float GetEnergyReflection() {
		PlayerController pc = PlayerController.Instance;
		
		int level = pc.Player.GetSkill(NAME, true).Level_;
		// The player must have the skill; the Level_ access is unguarded.
		return GetBonusSEKill(level);
	}
	
	public static int GetBonusSEKill(int skillLevel) {
		// Level 4 returns 1 + 0 + 1 + 0 = 2; level 0 and out-of-range values return 1.
		switch (skillLevel) {
		case 0:
			return LEVEL_1_SEREGEN;

		case 1:
			return LEVEL_1_SEREGEN;

		case 2:
			return LEVEL_1_SEREGEN + LEVEL_2_BONUS_SEREGEN;

		case 3:
			return LEVEL_1_SEREGEN + LEVEL_2_BONUS_SEREGEN + LEVEL_3_BONUS_SEREGEN;

		case 4:
			return LEVEL_1_SEREGEN + LEVEL_2_BONUS_SEREGEN + LEVEL_3_BONUS_SEREGEN + LEVEL_4_BONUS_SEREGEN;

		case 5:
			return LEVEL_1_SEREGEN + LEVEL_2_BONUS_SEREGEN + LEVEL_3_BONUS_SEREGEN + LEVEL_4_BONUS_SEREGEN + LEVEL_5_BONUS_SEREGEN;

		default:
			return LEVEL_1_SEREGEN;
		}
	}
	
	public static string GetImageName() {
		return string.Empty;
	}
	
	public static string GetDescription() {
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(NAME, true);

		int level = 0;
		string skillLevel = string.Empty;
		
		string PreReq = string.Empty;
		// Element 0 is the player level gate; the following elements are required skills written
		// as a digit plus a name.
		string[] preReqa = pc.Player.GetPreReqForSkill(skill, NAME);
		
		if (preReqa != null) {
			for (int i = 0; i < preReqa.Length; i++) {
				if (i == 0) {
					if (pc.Player.Level_ < System.Convert.ToInt32(preReqa[i])) {
						if (skill != null) {
							PreReq = "\n\n^CF60B0BFF" + "Next level requires Lv." + preReqa[i] + "\n";
						}
						else {
							PreReq = "\n\n^CF60B0BFF" + "Requires Lv." + preReqa[i] + "\n";
						}
					}
					else {
						PreReq = "\n\n";
					}
				}
				else {
					// "4SpiritualEnergyRegeneration" splits into "4" and the remaining name before
					// spacing.
					PreReq = PreReq + "^CF60B0BFF" + "Requires Lv." + preReqa[i].Substring(0, 1) + " " + preReqa[i].Substring(1, preReqa[i].Length - 1).AddSpaceBetweenCapitalLetters() + "\n";
				}
			}
		}

		// lv2-5 level unlocks are to change the color only
		string lv2 = "^C25D8ECAF" + "Lv.2: " + "^cFFFB";
		string lv3 = "^C25D8ECAF" + "Lv.3: " + "^cFFFB";
		string lv4 = "^C25D8ECAF" + "Lv.4: " + "^cFFFB";
		string lv5 = "^C25D8ECAF" + "Lv.5: " + "^cFFFB";
		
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
		
		// Zero bonuses still print, so levels 2 and 4 show "+0 SE".
		string newLine = skillLevel + "Spiritual Energy Kill ^C25D8ECFF[Passive]^cFFFF" + "\n" +
			"\n" +
			"Increases Spiritual Energy gained" + "\n" +
			"by ^C36FF9BFF" + GetBonusSEKill(level) + "^cFFFF per kill." + "\n" +
			"\n" +
			lv2 + "+" + LEVEL_2_BONUS_SEREGEN + " SE" + "\n" +
			lv3 + "+" + LEVEL_3_BONUS_SEREGEN + " SE" + "\n" +
			lv4 + "+" + LEVEL_4_BONUS_SEREGEN + " SE" + "\n" +
			lv5 + "+" + LEVEL_5_BONUS_SEREGEN + " SE" +
			PreReq;
		
		return newLine;
	}
}
