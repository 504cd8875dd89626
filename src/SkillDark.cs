using UnityEngine;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Dark skill.
/// </summary>
public class SkillDark : SkillOffense
{
	public const string NAME = "Dark";
	public const string DISPLAY_NAME = "Dark";
	/// <summary>
	/// Type resolves to Skill.Type through inheritance.
	/// </summary>
	public const Skill.Type TYPE = Type.OFFENSIVE;
	public const int MAX_LEVEL = 5;
	/// <summary>
	/// Each level's value adds its bonus to all lower ones. At level 5: damage 200+250+700+800+1200
	/// = 3150, energy 30+5+10+5+10 = 60, projectiles 3+1+2+3+3 = 12, cooldown 25-5-10 = 10s.
	/// </summary>
	public const int LEVEL_1_DAMAGE = 200;
	public const int LEVEL_2_BONUS_DAMAGE = 250;
	public const int LEVEL_3_BONUS_DAMAGE = 700;
	public const int LEVEL_4_BONUS_DAMAGE = 800;
	public const int LEVEL_5_BONUS_DAMAGE = 1200;
	public const float LEVEL_1_CD = 25f;
	public const float LEVEL_4_BONUS_CD = -5f;
	public const float LEVEL_5_BONUS_CD = -10f;
	public const int LEVEL_1_ENERGY = 30;
	public const int LEVEL_2_BONUS_ENERGY = 5;
	public const int LEVEL_3_BONUS_ENERGY = 10;
	public const int LEVEL_4_BONUS_ENERGY = 5;
	public const int LEVEL_5_BONUS_ENERGY = 10;
	public const int LEVEL_1_EXTRA_FB = 3;
	public const int LEVEL_2_EXTRA_FB = 1;
	public const int LEVEL_3_EXTRA_FB = 2;
	public const int LEVEL_4_EXTRA_FB = 3;
	public const int LEVEL_5_EXTRA_FB = 3;

	/// <summary>
	/// Called first when the skill object has been created.
	/// </summary>
	private void Start()
	{
		// Unity calls this Start, which hides Skill.Start. The base call must come first so
		// _playerController is set before GetSkill.
		base.Start();
		SkillData tempSkillData = _playerController.Player.GetSkill(NAME);
		_damage = GetDamage(tempSkillData.Level_);
		_energy = GetEnergy(tempSkillData.Level_);

		// Needs an EnemySpirit on the same object. OnRowNumber is 1-based and row is 0-based; it
		// is turned back into row + 1 below.
		int row = (((EnemySpirit)GetComponent(typeof(EnemySpirit))).OnRowNumber - 1);
		StartCoroutine(CastSkill(tempSkillData, row));
	}
	
	/// <summary>
	/// Casts the skill.
	/// </summary>
	private IEnumerator CastSkill(SkillData skill, int row)
	{
		// One projectile is spawned per frame because of the yield at the end of each pass.
		for (int i = 0; i < GetNumberOfProjectiles(skill.Level_); ++i)
		{
			Projectile proj = ReusableObjects.Instance.CreateProjectile();
			// Each ball starts 128 further left than the one before, trailing in a line. y is (5 -
			// row) * 135 - 35: row 0 gives 640 and row 4 gives 100. The 128f * i added to the
			// sixth argument matches this start offset.
			proj.MyTransform.position = new Vector3(-256 + -128 * i, (5 - row) * 135f - 35, 0.0f);
			proj.Initialize(new Vector3(1f, 0, 0), 
			                WSDElements.Elements.Dark, _damage, -1, 1000.0f, 2500 + 128f * i, 
			                "Dark_Ball_Impact", "Dark_Ball", row + 1,
				new Vector3(75, 60, 0), new Vector3(0.8f, 0.8f, 0.8f), true);
			proj.PlaySound(WSAudioManager.SfxAudioName.dark_ball_cast,
			               WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Cast);
			proj.PlaySound(true, WSAudioManager.SfxAudioName.dark_ball_loop,
			               WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Loop,
			               WSAudioManager.SfxAudioName.dark_ball_impact,
			               WingedSakuraDefence.Instance.GameOptionsAndSettings.Dark_Ball_Impact);
			yield return null;
		}
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
		// Hides Skill.Update, so the base call is needed for the timer handling to run.
		base.Update();
	}

	/// <summary>
	/// Called when timer reaches zero.
	/// </summary>
	protected override void TimerAtZero()
	{
	}
	
	#region Messy Static Methods
	
	/// <summary>
	/// Returns the concatenated pre req skills.
	/// </summary>
	/// <returns>The pre req skills.</returns>
	public static string[] PreReqSkills()
	{
		// Entries are a one-character level followed by a name. GetDescription splits any entry
		// after the first this way, so only single-digit levels fit.
		string[] temp = {"1Water"};
		return temp;
	}
	
	/// <summary>
	/// Returns the concatenated pre req for skills.
	/// </summary>
	/// <returns>The pre req for.</returns>
	public static string[] PreReqFor()
	{
		string[] temp = {"2Transformation", "1Tornado"};
		return temp;
	}
	
	/// <summary>
	/// Returns the concatenated pre req level for skills.
	/// </summary>
	/// <returns>The pre req level for.</returns>
	public static string[] PreReqLevels()
	{
		string[] temp = {"25", "27", "30", "35", "70"};
		return temp;
	}
	
	/// <summary>
	/// Gets the skill's energy reflection.
	/// </summary>
	/// <returns>The energy reflection.</returns>
	public static float GetEnergyReflection()
	{
		PlayerController playerController = PlayerController.Instance;
		int level = playerController.Player.GetSkill(NAME).Level_;
		return GetEnergy(level);
	}
	
	/// <summary>
	/// Gets the skill's energy.
	/// </summary>
	/// <returns>The energy.</returns>
	public static int GetEnergy(int skillLevel)
	{
		switch(skillLevel)
		{
		// Level 0 and unknown levels return the level 1 value.
		case 0:
			return LEVEL_1_ENERGY;
		case 1:
			return LEVEL_1_ENERGY;
		case 2:
			return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY;
		case 3:
			return LEVEL_1_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_2_BONUS_ENERGY;
		case 4:
			return LEVEL_1_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY;
		case 5:
			return LEVEL_1_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY;
		default:
			return LEVEL_1_ENERGY;
		}
	}
	
	/// <summary>
	/// Gets the skill's damage.
	/// </summary>
	/// <returns>The damage.</returns>
	public static int GetDamage(int skillLevel)
	{
		switch(skillLevel)
		{
		case 0:
			return LEVEL_1_DAMAGE;
		case 1:
			return LEVEL_1_DAMAGE;
		case 2:
			return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE;
		case 3:
			return LEVEL_1_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_2_BONUS_DAMAGE;
		case 4:
			return LEVEL_1_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE;
		case 5:
			return LEVEL_1_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE;
		default:
			return LEVEL_1_DAMAGE;
		}
	}
	
	/// <summary>
	/// Gets the number of projectiles.
	/// </summary>
	/// <returns>The number of projectiles.</returns>
	public static int GetNumberOfProjectiles(int skillLevel)
	{
		// Unlike the other lookups, an unknown level returns 1 projectile, not the level 1 count
		// of 3.
		switch(skillLevel)
		{
		case 0:
			return LEVEL_1_EXTRA_FB;
		case 1:
			return LEVEL_1_EXTRA_FB;
		case 2:
			return LEVEL_1_EXTRA_FB + LEVEL_2_EXTRA_FB;
		case 3:
			return LEVEL_1_EXTRA_FB + LEVEL_3_EXTRA_FB + LEVEL_2_EXTRA_FB;
		case 4:
			return LEVEL_1_EXTRA_FB + LEVEL_3_EXTRA_FB + LEVEL_2_EXTRA_FB + LEVEL_4_EXTRA_FB;
		case 5:
			return LEVEL_1_EXTRA_FB + LEVEL_3_EXTRA_FB + LEVEL_2_EXTRA_FB + LEVEL_4_EXTRA_FB + LEVEL_5_EXTRA_FB;
		default:
			return 1;
		}
	}
	
	/// <summary>
	/// Gets the skill's cooldown reflection.
	/// </summary>
	/// <returns>The cooldown reflection.</returns>
	public static float GetCDReflection()
	{
		PlayerController playerController = PlayerController.Instance;
		int level = playerController.Player.GetSkill(NAME).Level_;
		return GetCD(level);
	}
	
	/// <summary>
	/// Gets the skill's cooldown.
	/// </summary>
	/// <returns>The cooldown.</returns>
	public static float GetCD(int skillLevel)
	{
		// Cooldown only changes at levels 4 (20s) and 5 (10s).
		switch(skillLevel)
		{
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
	
	/// <summary>
	/// Gets the image name.
	/// </summary>
	/// <returns>The image name.</returns>
	public static string GetImageName()
	{
		return "darkball_icon";
	}
	
	/// <summary>
	/// Returns the passive skill image name.
	/// </summary>
	/// <returns>The image name.</returns>
	public static string GetPSkillImgName()
	{
		return "dark_sicon";
	}
	
	/// <summary>
	/// Gets the description.
	/// </summary>
	/// <returns>The description.</returns>
	public static string GetDescription()
	{
		PlayerController playerController = PlayerController.Instance;
		SkillData tempSkillData = playerController.Player.GetSkill(NAME);
		int tempLevel = 0;
		string tempLevelDisplay = string.Empty;
		
		// Each line starts with the first tag set. It switches to the second set once the skill
		// reaches that level; levels 0 and 1 keep all four lines on the first set.
		string level2Color = "^C25D8ECAFLv.2: ^cFFFB";
		string level3Color = "^C25D8ECAFLv.3: ^cFFFB";
		string level4Color = "^C25D8ECAFLv.4: ^cFFFB";
		string level5Color = "^C25D8ECAFLv.5: ^cFFFB";

		string nextLevelUnlockFeature = string.Empty;
		string[] preReqForSkills = playerController.Player.GetPreReqForSkill(tempSkillData, NAME);
		
		// Find out how to unlock this skill if its level is zero.
		if(preReqForSkills != null)
		{
			for(int i = 0; i < preReqForSkills.Length; ++i)
			{
				if(i == 0)
				{
					// The first entry is read as a player level and must be a plain integer.
					if(playerController.Player.Level_ < System.Convert.ToInt32(preReqForSkills[i]))
					{
						// The wording differs depending on whether the player already has this
						// skill.
						if(tempSkillData != null)
						{
							nextLevelUnlockFeature = "\n\n^CF60B0BFFNext level requires Lv." + preReqForSkills[i] + "\n";
						}
						else
						{
							nextLevelUnlockFeature = "\n\n^CF60B0BFFRequires Lv." + preReqForSkills[i] + "\n";
						}
					}
					else
					{
						nextLevelUnlockFeature = "\n\n";
					}
				}
				else
				{
					// The first character becomes the level and the rest is spaced at capitals.
					nextLevelUnlockFeature += "^CF60B0BFFRequires Lv." + preReqForSkills[i].Substring(0, 1)
											+ " " + WSStatic.AddSpaceBetweenCapitalLetters(preReqForSkills[i].Substring(1, preReqForSkills[i].Length - 1)) + "\n";
				}
			}
		}
		
		// if this skill has been unlocked at least once.
		if (tempSkillData != null)
		{
			tempLevel = tempSkillData.Level_;
			tempLevelDisplay = "Lv." + tempSkillData.Level_ + " ";
			
			switch(tempSkillData.Level_)
			{
				// Description for level 1
			default:
				break;
				// Description for level 2
			case 2:	
				level2Color = "^C25D8ECFFLv.2: ^cFFFF";
				break;
				// Description for level 3
			case 3:
				level2Color = "^C25D8ECFFLv.2: ^cFFFF";
				level3Color = "^C25D8ECFFLv.3: ^cFFFF";
				break;
				// Description for level 4
			case 4:
				level2Color = "^C25D8ECFFLv.2: ^cFFFF";
				level3Color = "^C25D8ECFFLv.3: ^cFFFF";
				level4Color = "^C25D8ECFFLv.4: ^cFFFF";
				break;
				// Description for level 5 or the max level
			case 5:
				level2Color = "^C25D8ECFFLv.2: ^cFFFF";
				level3Color = "^C25D8ECFFLv.3: ^cFFFF";
				level4Color = "^C25D8ECFFLv.4: ^cFFFF";
				level5Color = "^C25D8ECFFLv.5: ^cFFFF";
				break;
			}
		}
		
		// A skill the player lacks shows level 0, which every lookup maps to the level 1 numbers.
		return tempLevelDisplay + DISPLAY_NAME + " ^C25D8ECFF[Offensive]^cFFFF" + "\n" +
			"^C25D8ECFFCooldown: ^cFFFF" + GetCD(tempLevel) + "s" + "\n" +
				"^C25D8ECFFEnergy: ^cFFFF" + GetEnergy(tempLevel) + "\n" +
				"^C25D8ECFFSpecial: ^cFFFF" + "Shield Pierce" + "\n\n" +
				"Cast ^C36FF9BFF" + GetNumberOfProjectiles(tempLevel) + "^cFFFF Dark Ball(s) on the same row as\nthe selected enemy target.\nDeals ^C36FF9BFF" +  GetDamage(tempLevel) + 
				"^cFFFF ^C25D8ECFFDark ^cFFFFDamage\n\n" +
				level2Color + "+" + LEVEL_2_EXTRA_FB + " DB, +" + LEVEL_2_BONUS_DAMAGE + " DMG, +" + LEVEL_2_BONUS_ENERGY + " E\n" +
				level3Color + "+" + LEVEL_3_EXTRA_FB + " DB, +" + LEVEL_3_BONUS_DAMAGE + " DMG, +" + LEVEL_3_BONUS_ENERGY + " E\n" +
				level4Color + "+" + LEVEL_4_EXTRA_FB + " DB, +" + LEVEL_4_BONUS_DAMAGE + " DMG, +" + LEVEL_4_BONUS_ENERGY + " E, "	+ LEVEL_4_BONUS_CD + "s CD\n" +
				level5Color + "+" + LEVEL_5_EXTRA_FB + " DB, +" + LEVEL_5_BONUS_DAMAGE + " DMG, +" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD" 
				+ nextLevelUnlockFeature;
	}
	
	/// <summary>
	/// Gets the quick tool tip info.
	/// </summary>
	/// <returns>The quick tool tip info.</returns>
	public static string GetQuickToolTipInfo()
	{
		PlayerController playerController = PlayerController.Instance;
		SkillData tempSkillData = playerController.Player.GetSkill(NAME);
		int tempLevel = 0;
		string tempLevelDisplay = string.Empty;

		// if this skill has been unlocked at least once.
		if (tempSkillData != null)
		{
			tempLevel = tempSkillData.Level_;
			tempLevelDisplay = "Lv." + tempSkillData.Level_ + " ";
		}
		
		return tempLevelDisplay + DISPLAY_NAME + " ^C25D8ECFF[Offensive]^cFFFF" + "\n" +
			"^C25D8ECFFCooldown: ^cFFFF" + GetCD(tempLevel) + "s" + "\n" +
				"Cast ^C36FF9BFF" + GetNumberOfProjectiles(tempLevel) + "^cFFFF Dark Ball(s) on the same row as\nthe selected enemy target.\nDeals ^C36FF9BFF" +  GetDamage(tempLevel) + 
				"^cFFFF ^C25D8ECFFDark ^cFFFFDamage";
	}
	#endregion
}
