/*
 * Applies a timed movement-speed penalty to the EnemySpirit on the same GameObject and removes
 * itself when its timer ends, and also supplies a static description. Start subtracts the penalty
 * and creates the timer; TimerAtZero adds back exactly the same amount before destroying the
 * component, so _speedBonus must not change in between.
 */
using System;
using UnityEngine;

public class SkillSlow : SkillOffense {

	// Constants
	public const string NAME = "Slow";
	public const Skill.Type TYPE = Skill.Type.OFFENSIVE;
	public const float COOLDOWN = 10.0f;
	public const int ENERGY = 50;
	public const int MAX_LEVEL = 5;
	public const int REQUIRED_PLAYER_LEVEL = 15;

	/* Descriptions depending on skill level */
	public const string DESCRIPTION_LEVEL_2 = "Level 2: +5%";
	public const string DESCRIPTION_LEVEL_3 = "Level 3: +5%";
	public const string DESCRIPTION_LEVEL_4 = "Level 4: +5%";
	public const string DESCRIPTION_LEVEL_5 = "Level 5: +5%, +10 seconds";
	
	private const float START_TIME = 10.0f;
	private const float EXTRA_TIME = 10.0f;


	// Private Variables
	private const float SPEED_BONUS = 0.05f;
	/// <summary>
	/// Extra slow beyond the base 0.25, kept so TimerAtZero can undo exactly what Start applied.
	/// </summary>
	private float _speedBonus;

	/* START: Unity Functions */
	void Start() {
		base.Start();

		// The skill must be in ActiveSkills. At level 1 this subtracts 0.25 from
		// BonusMovementSpeed for 10s.
		int level = _playerController.Player.ActiveSkills.GetSkillByName(SkillSlow.NAME).Level_;

		if (level < SkillSlow.MAX_LEVEL) {
			// Level 3 gives 0.05 × 2 = 0.10, so 0.35 is subtracted for 10 s.
			_speedBonus = SPEED_BONUS * (level - 1);
			_timer = new CooldownHandler("SlowEnemy", START_TIME, 0.0f);
		}
		else {
			// At max level the time also doubles: 0.25
			// + 0.20 for 20s.
			_speedBonus = SPEED_BONUS * (level - 1);
			_timer = new CooldownHandler("SlowEnemy", START_TIME + EXTRA_TIME, 0.0f);
		}

		var localEnemySpirit = (EnemySpirit)GetComponent(typeof(EnemySpirit));
		localEnemySpirit.BonusMovementSpeed -= 0.25f + _speedBonus;
	}
	
	void Update () {
		base.Update();
	}

	protected override void TimerAtZero() {
		var localEnemySpirit = (EnemySpirit)GetComponent(typeof(EnemySpirit));
		localEnemySpirit.BonusMovementSpeed += 0.25f + _speedBonus;

		// Only this component is destroyed; the spirit stays, with its speed restored.
		Destroy(this);
	}
	/* END: Unity Functions */

	public static string[] PreReq() {
		string[] PreReq = { "3SpeedAura" };

		return PreReq;
	}

	public static string GetDescription() {
		PlayerController pc = PlayerController.Instance;

		SkillData skill = pc.Player.ActiveSkills.GetSkillByName(SkillSlow.NAME);

		if (skill == null) {
			skill = pc.Player.InActiveSkills.GetSkillByName(SkillSlow.NAME);
		}

		// Assumes the skill is in one of the two lists; a null from both lookups is dereferenced
		// here.
		int level = skill.Level_;

		int bonusPercent = 0;
		float bonusTime = 0.0f;

		if (level < 5) {
			if (level > 1) {
				// Level 1 stays at 25% because only levels above 1 add 5% each; level 5 gives 45%
				// for 20 seconds.
				bonusPercent = 5 * (level - 1);
			}
		}
		else {
			bonusPercent = 5 * (level - 1);
			bonusTime = 10.0f;
		}

		return "Decreases an enemy spirit's movement speed" + "\n" + 
		"by " + (25+ bonusPercent) + "% for " + (SkillSlow.START_TIME+ bonusTime) + " seconds.";
	}
}
