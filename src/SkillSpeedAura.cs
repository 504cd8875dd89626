using System;
using UnityEngine;

public class SkillSpeedAura : SkillSupport {

	// Constants
	public const string NAME = "Speed Aura";
	public const Skill.Type TYPE = Skill.Type.SUPPORT;
	public const float COOLDOWN = 10.0f;
	public const int ENERGY = 50;
	public const int MAX_LEVEL = 5;
	public const int REQUIRED_PLAYER_LEVEL = 1;

	/* Descriptions depending on skill level */
	public const string DESCRIPTION = "Decreases an ally spirit's attack interval by" + "\n" +
	                                  "25%.";
	public const string DESCRIPTION_LEVEL_2 = "Level 2: +5%";
	public const string DESCRIPTION_LEVEL_3 = "Level 3: +5%";
	public const string DESCRIPTION_LEVEL_4 = "Level 4: +5%";
	public const string DESCRIPTION_LEVEL_5 = "Level 5: +10%";

	/* START: Unity Functions */
	void Start() {
		base.Start();

		float attackRateBonus = 0.0f;

		// The skill must be in ActiveSkills. Below max level each level above 1 adds 0.05, so level 2
		// subtracts 0.25 + 0.05 = 0.30 from AttackRateBonus.
		int level = _playerController.Player.ActiveSkills.GetSkillByName("SpeedAura").Level_;
		if (level < SkillSpeedAura.MAX_LEVEL) {
			if (level > 1) {
				attackRateBonus = 0.05f * (level - 1);
			}
		}
		else {
			// At max level: 0.05 × 3 + 0.10 = 0.25, which makes 0.50 in total.
			attackRateBonus = 0.05f * (level - 2);
			attackRateBonus += 0.10f;
		}

		// Needs a Spirit component on the same GameObject.
		var localSpirit = (Spirit)GetComponent(typeof(Spirit));
		localSpirit.AttackRateBonus -= 0.25f + attackRateBonus;
	}

	protected override void TimerAtZero() {
	}
	/* END: Unity Functions */

	/* Return Name of skills that can activate this skill */
	public static string[] PreReqFor() {
		string[] PreReq = { "3Slow" };
		
		return PreReq;
	}

	public static string GetDescription() {
		PlayerController pc = PlayerController.Instance;

		SkillData skill = pc.Player.ActiveSkills.GetSkillByName("SpeedAura");

		if (skill == null) {
			skill = pc.Player.InActiveSkills.GetSkillByName("SpeedAura");
		}
		
		int level = skill.Level_;

		int bonusPercent = 0;
		
		// Level 1 and below show 25%. Each later level adds 5.
		if (level < 5) {
			if (level > 1) {
				bonusPercent = 5 * (level - 1);
			}
		}
		else {
			bonusPercent = 5 * (level - 1);
			bonusPercent += 5;
		}

		return "Decreases an ally spirit's attack interval by" + "\n" + 
		"" + (25 + bonusPercent) + "%.";
	}
}
