/*
 * Fires a row of lightning projectiles when the component starts, and provides static tables and
 * tooltip builders for the Lightning skill. Normally Start reads the player's skill level, stores
 * damage and energy in the fields inherited from SkillOffense, and runs the CastSkill coroutine,
 * which takes one pooled projectile from ReusableObjects per frame. With notFromPlayer set, Start
 * instead spawns one projectile with fixed damage. The row comes from an EnemySpirit component on
 * the same GameObject. The static methods follow SkillIncreaseSpeed's pattern: cumulative
 * per-level tables, Reflection lookups of the player's level, and markup-string builders.
 */
using System;
using System.Collections;

using UnityEngine;

public class SkillLightning : SkillOffense
{
	public const string NAME = "Lightning";
	public const string DISPLAY_NAME = "Lightning";
	public const Skill.Type TYPE = Skill.Type.OFFENSIVE;
	public const int MAX_LEVEL = 5;
	public const int LEVEL_1_DAMAGE = 100;
	public const int LEVEL_2_BONUS_DAMAGE = 125;
	public const int LEVEL_3_BONUS_DAMAGE = 350;
	public const int LEVEL_4_BONUS_DAMAGE = 400;
	public const int LEVEL_5_BONUS_DAMAGE = 600;
	public const float LEVEL_1_CD = 25;
	public const float LEVEL_4_BONUS_CD = -5;
	public const float LEVEL_5_BONUS_CD = -10;
	public const int LEVEL_1_ENERGY = 30;
	public const int LEVEL_2_BONUS_ENERGY = 5;
	public const int LEVEL_3_BONUS_ENERGY = 10;
	public const int LEVEL_4_BONUS_ENERGY = 5;
	public const int LEVEL_5_BONUS_ENERGY = 10;
	/// <summary>
	/// These are extra ball counts per level, added in GetNumberOfProjectiles to a base of 3. The
	/// level-1 entry is not read there; the literal 3 is used instead.
	/// </summary>
	public const int LEVEL_1_EXTRA_FB = 3;
	public const int LEVEL_2_EXTRA_FB = 1;
	public const int LEVEL_3_EXTRA_FB = 2;
	public const int LEVEL_4_EXTRA_FB = 3;
	public const int LEVEL_5_EXTRA_FB = 3;

	/// <summary>
	/// When set before Start runs, Start skips the player's skill data and fires a single
	/// projectile with fixed damage 325 instead of the leveled volley.
	/// </summary>
	public bool notFromPlayer;

	private void Start()
	{
		base.Start();
		
		if(!notFromPlayer)
		{
			// The player must own Lightning here, since Level_ is read without a null check.
			// _damage must be set before CastSkill runs because it is passed to every projectile.
			SkillData skill = _playerController.Player.GetSkill(SkillLightning.NAME, false);
			
			this._damage = GetDamage(skill.Level_);
			this._energy = GetEnergy(skill.Level_);
			
			// The row is shifted down by one for the position formula and shifted back with row +
			// 1 when passed to Initialize. The GameObject must carry an EnemySpirit, or the
			// property access throws.
			int row = ((EnemySpirit)this.GetComponent(typeof(EnemySpirit))).OnRowNumber - 1;
			
			base.StartCoroutine(this.CastSkill(skill, row));
		}
		else
		{
			int row = ((EnemySpirit)this.GetComponent(typeof(EnemySpirit))).OnRowNumber - 1;
			
			Projectile new_proj = ReusableObjects.Instance.CreateProjectile();				
			// Uses the same height formula as the leveled volley but starts at x -384, the spot of
			// a volley's second ball. For row 0 the height is 5 * 135 - 35 = 640, and for row 4 it
			// is 100.
			new_proj.MyTransform.position = new Vector3(-384, (5 - row) * 135 - (35), 0);

			new_proj.Initialize(new Vector3(1, 0, 0), WSDElements.Elements.Lightning, 325, -1, 1000, 2628, "Lightning_Ball_Impact", "Lightning_Ball", row + 1,
				new Vector3(79.0f, 60.0f, 0), new Vector3(0.8f, 0.8f, 0.8f), true);
			
			new_proj.PlaySound(WSAudioManager.SfxAudioName.lightning_ball_cast, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning_Ball_Cast);
			new_proj.PlaySound(true, WSAudioManager.SfxAudioName.lightning_ball_loop, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning_Ball_Loop,
				WSAudioManager.SfxAudioName.lightning_ball_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning_Ball_Impact);
		}
	}	
	
	IEnumerator CastSkill(SkillData skill, int row)
	{
		Projectile new_proj;
		
		// The count is read again from skill.Level_ on every pass, so a level change during the
		// cast changes how many balls are fired; at level 3 the loop fires 6.
		for(int i=0; i < SkillLightning.GetNumberOfProjectiles(skill.Level_); i++)
		{
			new_proj = ReusableObjects.Instance.CreateProjectile();
			// Each ball starts 128 units further left than the previous one, and its sixth
			// Initialize argument grows by the same 128, so i = 2 gives x -512 and 2756.
			new_proj.MyTransform.position = new Vector3(-256 + -128 * i, (5 - row) * 135 - (35), 0);
			new_proj.Initialize(new Vector3(1, 0, 0), WSDElements.Elements.Lightning,  this._damage, -1, 1000, 2500 + (128 * i), "Lightning_Ball_Impact", "Lightning_Ball", row + 1,
				new Vector3(75.0f, 60.0f, 0), new Vector3(0.8f, 0.8f, 0.8f), true);
			
			new_proj.PlaySound(WSAudioManager.SfxAudioName.lightning_ball_cast, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning_Ball_Cast);
			new_proj.PlaySound(true, WSAudioManager.SfxAudioName.lightning_ball_loop, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning_Ball_Loop,
				WSAudioManager.SfxAudioName.lightning_ball_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning_Ball_Impact);

			// Yielding null creates one ball per frame, so a 12-ball volley takes 12 frames to
			// spawn.
			yield return null;
		}
	}

	private void Update()
	{
		base.Update();
	}

	protected override void TimerAtZero()
	{
	}

	public static string[] PreReqSkills()
	{
		string[] skills = { "1Wind" };
		
		return skills;
	}

	public static string[] PreReqFor()
	{
		string[] skills = { "1Water" };
		
		return skills;
	}

	public static string[] PreReqLevels()
	{
		string[] levels = { "10", "12", "20", "30", "70" };
		
		return levels;
	}
	
	public static float GetEnergyReflection()
	{
		PlayerController pc = PlayerController.Instance;
		int lvl = pc.Player.GetSkill(SkillLightning.NAME, false).Level_;
		
		return SkillLightning.GetEnergy(lvl);
	}
	
	public static int GetEnergy(int skillLevel)
	{
		switch (skillLevel)
		{
			case 0:
			default:
				return LEVEL_1_ENERGY;
			case 1: return LEVEL_1_ENERGY;
			case 2: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY; //35
			case 3: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY; //45
			case 4: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY; //50
			case 5: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY; //60
		}
	}

	public static int GetDamage(int skillLevel)
	{
		switch (skillLevel)
		{
		case 0:
		default:
			return LEVEL_1_DAMAGE;
		case 1: return LEVEL_1_DAMAGE;
		case 2: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE; //225
		case 3: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE; //575
		case 4: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE; //975
		case 5: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE; //1575
		}
	}

	public static int GetNumberOfProjectiles(int skillLevel)
	{
		switch (skillLevel)
		{
		// Unlike the other tables, levels outside 0 to 5 return 1 rather than the level-1 value of
		// 3. Level 4 traces as 3 + 1 + 2 + 3 = 9.
		case 0:
			return 3;
		case 1: return 3;
		case 2: return 3 + LEVEL_2_EXTRA_FB; //4
		case 3: return 3 + LEVEL_2_EXTRA_FB + LEVEL_3_EXTRA_FB; //6
		case 4: return 3 + LEVEL_2_EXTRA_FB + LEVEL_3_EXTRA_FB + LEVEL_4_EXTRA_FB; //9
		case 5: return 3 + LEVEL_2_EXTRA_FB + LEVEL_3_EXTRA_FB + LEVEL_4_EXTRA_FB + LEVEL_5_EXTRA_FB; //12
		default:
			return 1;
		}
	}
	
	public static float GetCDReflection()
	{
		PlayerController pc = PlayerController.Instance;
		int lvl = pc.Player.GetSkill(SkillLightning.NAME, false).Level_;
		
		return SkillLightning.GetCD(lvl);
	}

	public static float GetCD(int skillLevel)
	{
		// Levels 4 and 5 return the literals 20 and 10, which match 25 - 5 and 25 - 5 - 10 but are
		// not derived from the bonus constants that the description prints.
		switch (skillLevel)
		{
		case 0:
			return LEVEL_1_CD;
		case 1: return LEVEL_1_CD;
		case 2: return LEVEL_1_CD;
		case 3: return LEVEL_1_CD;
		case 4: return 20;
		case 5: return 10;
		default:
			return LEVEL_1_CD;
		}
	}

	public static string GetImageName()
	{
		return "lightningball_icon";
	}
	
	public static string GetPSkillImgName()
	{
		return "lightning1_sicon";
	}

	public static string GetDescription()
	{
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(NAME, false);
		
		// An unowned skill keeps level 0, which every table maps to level-1 values. Prerequisite
		// text and row labels are built as in SkillIncreaseSpeed.GetDescription.
		int skillLevel = 0;
		
		string lvl = string.Empty;
		string lvLabelNext = "^C25D8ECAF" + "Lv.2: " + "^c" + "FFFB";
		string lvLabelNext2 = "^C25D8ECAF" + "Lv.3: " + "^c" + "FFFB";
		string lvLabelNext3 = "^C25D8ECAF" + "Lv.4: " + "^c" + "FFFB";
		string lvLabelNext4 = "^C25D8ECAF" + "Lv.5: " + "^c" + "FFFB";	
		
		string[] preReq = pc.Player.GetPreReqForSkill(skill, SkillLightning.NAME);
		string preReqString = string.Empty;
		
		if (preReq != null)
		{
			for(int i = 0; i < preReq.Length; i++)
			{
				if(i == 0)
				{
					if(pc.Player.Level_ < Convert.ToInt32(preReq[i]))
					{
						if(skill != null)
							preReqString = "\n\n" + "^CF60B0BFF" + "Next level requires Lv." + preReq[i] + "\n";
						else
							preReqString = "\n\n" + "^CF60B0BFF" + "Requires Lv." + preReq[i] + "\n";
					}
					else
						preReqString = "\n\n";
				}
				else
				{
					preReqString += "^CF60B0BFF" + "Requires Lv." + preReq[i].Substring(0, 1) + " " + WSStatic.AddSpaceBetweenCapitalLetters(preReq[i].Substring(1, preReq[i].Length - 1)) + "\n";
				}
			}
		}
		
		if(skill != null)
		{
			skillLevel = skill.Level_;
			lvl = "Lv." + skill.Level_ + " ";
			
			switch(skill.Level_)
			{
				case 1:
					break;
				case 2:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					break;
				case 3:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					lvLabelNext2 = "^C25D8ECFF" + "Lv.3: " + "^c" + "FFFF";
					break;
				case 4:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					lvLabelNext2 = "^C25D8ECFF" + "Lv.3: " + "^c" + "FFFF";
					lvLabelNext3 = "^C25D8ECFF" + "Lv.4: " + "^c" + "FFFF";	
					break;
				case 5:
					lvLabelNext = "^C25D8ECFF" + "Lv.2: " + "^c" + "FFFF";
					lvLabelNext2 = "^C25D8ECFF" + "Lv.3: " + "^c" + "FFFF";
					lvLabelNext3 = "^C25D8ECFF" + "Lv.4: " + "^c" + "FFFF";						
					lvLabelNext4 = "^C25D8ECFF" + "Lv.5: " + "^c" + "FFFF";					
					break;					
				default:
					break;
			}
		}

		// The upgrade rows show per-level increments, not totals; the Lv.4 row reads "+3 LB, +400
		// DMG, +5 E, -5s CD".
		return lvl + "Lightning ^C25D8ECFF[Offensive]" + "^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + SkillLightning.GetCD(skillLevel) + "s" + "\n" +
			"^C25D8ECFF" + "Energy: " + "^cFFFF" + SkillLightning.GetEnergy(skillLevel) + "\n" +
			"^C25D8ECFF" + "Special: " + "^cFFFF" + "Shield Pierce" + "\n" +
			"\n" + "Cast " + "^C36FF9BFF" + SkillLightning.GetNumberOfProjectiles(skillLevel) + "^cFFFF" + " Lightning Ball(s) on the same row as" + "\n" +
			"the selected enemy target." + "\n" +
			"Deals " + "^C36FF9BFF" + SkillLightning.GetDamage(skillLevel) + "^cFFFF" + " ^C25D8ECFF" + "Lightning " + "^cFFFF" + "Damage" + "\n\n" +
			lvLabelNext + "+" + LEVEL_2_EXTRA_FB + " LB, " + "+" + LEVEL_2_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_2_BONUS_ENERGY + " E" + "\n" +
			lvLabelNext2 + "+" + LEVEL_3_EXTRA_FB + " LB, " + "+" + LEVEL_3_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_3_BONUS_ENERGY + " E" + "\n" +
			lvLabelNext3 + "+" + LEVEL_4_EXTRA_FB + " LB, " + "+" + LEVEL_4_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD" + "\n" +
			lvLabelNext4 + "+" + LEVEL_5_EXTRA_FB + " LB, " + "+" + LEVEL_5_BONUS_DAMAGE + " DMG, " + "+" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD"
			+ preReqString;
	}
	
	/// <summary>
	/// Builds a shorter form of GetDescription that leaves out the energy and special lines, the
	/// upgrade rows and the prerequisite text.
	/// </summary>
	public static string GetQuickToolTipInfo()
	{
		PlayerController pc = PlayerController.Instance;
		SkillData skill = pc.Player.GetSkill(SkillLightning.NAME, false);
		
		int skillLevel = 0;
		
		string lvl = string.Empty;
		
		if(skill != null)
		{
			skillLevel = skill.Level_;
			lvl = "Lv." + skill.Level_ + " ";
			
			switch(skill.Level_)
			{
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

		return lvl + "Lightning ^C25D8ECFF[Offensive]" + "^cFFFF" + "\n" +
			"^C25D8ECFF" + "Cooldown: " + "^cFFFF" + SkillLightning.GetCD(skillLevel) + "s" + "\n" +
			"Cast " + "^C36FF9BFF" + SkillLightning.GetNumberOfProjectiles(skillLevel) + "^cFFFF" + " Lightning Ball(s) on the same row as" + "\n" +
			"the selected enemy target." + "\n" +
			"Deals " + "^C36FF9BFF" + SkillLightning.GetDamage(skillLevel) + "^cFFFF" + " ^C25D8ECFF" + "Lightning " + "^cFFFF" + "Damage";
	}		
}
