/*
 * A passive transformation skill, written as a Unity component. Start adds this skill's
 * level-based values onto four transformation settings of the player's PlayerController. While the
 * player is transformed and the game is not paused, Update keeps field time stopped. Each time the
 * reset CooldownHandler is ready, it also resets spirit and skill cooldowns and raises the
 * depletion rate by one, counting those raises in _increasedAmount. When the transformation ends,
 * the raises are taken back and the handler is rearmed. Static members supply the per-level
 * tables, prerequisites and tooltip text.
 */
using UnityEngine;

public class SkillDemonicRage : SkillPassive 
{
	public const string NAME = "DemonicRage";
	public const string DISPLAY_NAME = "Forbidden Transformation";
	public const Type TYPE = Skill.Type.PASSIVE;
	
	public const int MAX_LEVEL = 5;
	
	public const int LEVEL_1_SEDEPLETE = 20;
	public const int LEVEL_2_BONUS_DEPLETE = -1;
	public const int LEVEL_3_BONUS_DEPLETE = -1;
	public const int LEVEL_4_BONUS_DEPLETE = -1;
	public const int LEVEL_5_BONUS_DEPLETE = -2;
	
	public const int LEVEL_1_SECOST = 25;
	public const int LEVEL_2_BONUS_SECOST = -2;
	public const int LEVEL_3_BONUS_SECOST = -3;
	public const int LEVEL_4_BONUS_SECOST = -5;
	public const int LEVEL_5_BONUS_SECOST = -15;
	
	public const int LEVEL_1_SEMIN = 25;
	public const int LEVEL_2_BONUS_SEMIN = -2;
	public const int LEVEL_3_BONUS_SEMIN = -3;
	public const int LEVEL_4_BONUS_SEMIN = -5;
	public const int LEVEL_5_BONUS_SEMIN = -15;
	
	public const int LEVEL_1_SEENABLE = 15;
	public const int LEVEL_2_BONUS_SEENABLE = -2;
	public const int LEVEL_3_BONUS_SEENABLE = -3;
	public const int LEVEL_4_BONUS_SEENABLE = -5;
	public const int LEVEL_5_BONUS_SEENABLE = -5;
	
	#region UNITY
	
	/// <summary>
	/// Timer for the cooldown resets. Start builds it with 5f and 5f, and the description text
	/// presents this as every 5 seconds.
	/// </summary>
	private CooldownHandler _resetCDHandler;
	/// <summary>
	/// Counts the points Update has added to TransformationDepleteRate during the current
	/// transformation, so exactly that much is subtracted when it ends.
	/// </summary>
	private int _increasedAmount;

	void Start () 
	{
		// Unity calls this class's Start in place of the base one, so SkillPassive's setup runs
		// only through this call.
		base.Start ();
		
		_increasedAmount = 0;
		_resetCDHandler = new CooldownHandler ("ResetAllCD_Trans", 5f, 5f);
		// add bonus to player depending on skill level
		SkillData skill = _playerController.Player.GetSkill(NAME, true);
		
		// Each value is added on top of what the player already has. For example, level 3 adds a
		// cost of 25 - 2 - 3 = 20 and a depletion of 20 - 1 - 1 = 18.
		_playerController.TransformationCost += GetSpiritualEnergyCost(skill.Level_);
		_playerController.TransformationDepleteRate += GetSpiritualEnergyDeplete(skill.Level_);
		_playerController.TransformationSERequirement += GetSpiritualEnergyMin(skill.Level_);
		_playerController.DeTransformationSE += GetSpiritualEnergyEnable(skill.Level_);
	}
	
	void Update () 
	{	
		// When paused and transformed, neither branch runs, so the reset timer is not advanced.
		// When not transformed, the else branch runs even while paused.
		if (!WingedSakuraDefence.Instance.IsPaused && _playerController.IsTransformed) {
			_playerController.SetStopFieldTime(0.1f);
			if (_resetCDHandler.IsReady ()) {
				_increasedAmount++;
				// The raise is recorded in _increasedAmount so the else branch can undo it. After
				// three resets, a level 1 depletion of 20 reads 23.
				_playerController.TransformationDepleteRate++;
				_playerController.GetPlayerSpiritControllerComponent().ResetCooldown();
				_playerController.GetPlayerSkillControllerComponent().ResetCooldown(true);
				_resetCDHandler.SetCDToMax();
			}
			else {
				_resetCDHandler.UpdateCD ();
			}
		}
		else if (!_playerController.IsTransformed) {
			// Only the amount this component added is removed, so the value added in Start stays.
			// For example, three raises take 23 back to 20.
			if (_increasedAmount != 0) {
				_playerController.TransformationDepleteRate -= _increasedAmount;
				_increasedAmount = 0;
			}
			_resetCDHandler.SetCDToMax();
		}
	}
	
	#endregion	
	#region METHODS
	
	protected override void TimerAtZero () { }
	
	/// <summary>
	/// Each entry is a one-digit level followed by a skill name, the same form GetDescription
	/// splits with Substring(0, 1) and Substring(1).
	/// </summary>
	public static string[] PreReqSkills () { 
		string[] preReq = new string[] { "4Transformation", "4StopFieldTime", "4ResetCooldown" };
		return preReq; 
	}
	
	public static string[] PreReqLevels () {
		string[] preReqLevels = new string[] { "80", "85", "90", "95", "99" };
		return preReqLevels;
	}
	
	/// <summary>
	/// Returns null rather than an empty array, so callers must check for null.
	/// </summary>
	public static string[] PreReqFor () {
		return null; 
	}
	
	public static float GetEnergyReflection ()
	{
		PlayerController player = PlayerController.Instance;
		int level = player.Player.GetSkill(NAME, true).Level_;
		
		return GetSpiritualEnergyDeplete (level);
	}
	
	#region skill values
	/// <summary>
	/// Starts from the level 1 value and adds each bonus up to skillLevel. Level 0 and any value
	/// outside 1 to 5 fall back to level 1. For example, level 5 gives 20 - 1 - 1 - 1 - 2 = 15.
	/// </summary>
	public static int GetSpiritualEnergyDeplete (int skillLevel) {
		
		switch (skillLevel) {
		case 0:
			return LEVEL_1_SEDEPLETE;
		case 1:
			return LEVEL_1_SEDEPLETE;
		case 2:
			return LEVEL_1_SEDEPLETE + LEVEL_2_BONUS_DEPLETE;
		case 3:
			return LEVEL_1_SEDEPLETE + LEVEL_2_BONUS_DEPLETE + LEVEL_3_BONUS_DEPLETE;
		case 4:
			return LEVEL_1_SEDEPLETE + LEVEL_2_BONUS_DEPLETE + LEVEL_3_BONUS_DEPLETE + LEVEL_4_BONUS_DEPLETE;
		case 5:
			return LEVEL_1_SEDEPLETE + LEVEL_2_BONUS_DEPLETE + LEVEL_3_BONUS_DEPLETE + LEVEL_4_BONUS_DEPLETE + LEVEL_5_BONUS_DEPLETE;
		default:
			return LEVEL_1_SEDEPLETE;
		}
	}
	
	/// <summary>
	/// Uses the same cumulative scheme. Level 4 gives 25 - 2 - 3 - 5 = 15, and level 5 brings the
	/// cost to 0.
	/// </summary>
	public static int GetSpiritualEnergyCost (int skillLevel) {
		
		switch (skillLevel) {
		case 0:
			return LEVEL_1_SECOST;
		case 1:
			return LEVEL_1_SECOST;
		case 2:
			return LEVEL_1_SECOST + LEVEL_2_BONUS_SECOST;
		case 3:
			return LEVEL_1_SECOST + LEVEL_2_BONUS_SECOST + LEVEL_3_BONUS_SECOST;
		case 4:
			return LEVEL_1_SECOST + LEVEL_2_BONUS_SECOST + LEVEL_3_BONUS_SECOST + LEVEL_4_BONUS_SECOST;
		case 5:
			return LEVEL_1_SECOST + LEVEL_2_BONUS_SECOST + LEVEL_3_BONUS_SECOST + LEVEL_4_BONUS_SECOST + LEVEL_5_BONUS_SECOST;
		default:
			return LEVEL_1_SECOST;
		}
	}
	
	/// <summary>
	/// Uses the same offsets as the cost table, so both reach 0 at level 5. Level 2 gives 23.
	/// </summary>
	public static int GetSpiritualEnergyMin (int skillLevel) {
		
		switch (skillLevel) {
		case 0:
			return LEVEL_1_SEMIN;
		case 1:
			return LEVEL_1_SEMIN;
		case 2:
			return LEVEL_1_SEMIN + LEVEL_2_BONUS_SEMIN;
		case 3:
			return LEVEL_1_SEMIN + LEVEL_2_BONUS_SEMIN + LEVEL_3_BONUS_SEMIN;
		case 4:
			return LEVEL_1_SEMIN + LEVEL_2_BONUS_SEMIN + LEVEL_3_BONUS_SEMIN + LEVEL_4_BONUS_SEMIN;
		case 5:
			return LEVEL_1_SEMIN + LEVEL_2_BONUS_SEMIN + LEVEL_3_BONUS_SEMIN + LEVEL_4_BONUS_SEMIN + LEVEL_5_BONUS_SEMIN;
		default:
			return LEVEL_1_SEMIN;
		}
	}
	
	/// <summary>
	/// Level 5 gives 15 - 2 - 3 - 5 - 5 = 0. Out-of-range levels give 15.
	/// </summary>
	public static int GetSpiritualEnergyEnable (int skillLevel) {
		
		switch (skillLevel) {
		case 0:
			return LEVEL_1_SEENABLE;
		case 1:
			return LEVEL_1_SEENABLE;
		case 2:
			return LEVEL_1_SEENABLE + LEVEL_2_BONUS_SEENABLE;
		case 3:
			return LEVEL_1_SEENABLE + LEVEL_2_BONUS_SEENABLE + LEVEL_3_BONUS_SEENABLE;
		case 4:
			return LEVEL_1_SEENABLE + LEVEL_2_BONUS_SEENABLE + LEVEL_3_BONUS_SEENABLE + LEVEL_4_BONUS_SEENABLE;
		case 5:
			return LEVEL_1_SEENABLE + LEVEL_2_BONUS_SEENABLE + LEVEL_3_BONUS_SEENABLE + LEVEL_4_BONUS_SEENABLE + LEVEL_5_BONUS_SEENABLE;
		default:
			return LEVEL_1_SEENABLE;
		}
	}
	#endregion
	
	public static string GetImageName ()
	{
		return "transformation_icon";
	}

	/// <summary>
	/// Builds the prerequisite text first, then swaps the markup of bonus lines for levels already
	/// reached, then returns the full text unless the player cannot transform.
	/// </summary>
	public static string GetDescription ()
	{
		PlayerController player = PlayerController.Instance;
		SkillData skill = player.Player.GetSkill(NAME, true);
		int level = 0;
		
		string levelStr = string.Empty;
		string levelBonus1 = "^C25D8ECAFLv.2: ^cFFFB";
		string levelBonus2 = "^C25D8ECAFLv.3: ^cFFFB";
		string levelBonus3 = "^C25D8ECAFLv.4: ^cFFFB";
		string levelBonus4 = "^C25D8ECAFLv.5: ^cFFFB";
		
		string[] preReq = player.Player.GetPreReqForSkill(skill, NAME);
		string preReqStr = string.Empty;
		
		// Entry 0 must be numeric text for Convert.ToInt32 and is compared with the player's
		// level. Later entries are shown as a level digit plus the rest passed through
		// WSStatic.AddSpaceBetweenCapitalLetters.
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
		
		
		// With no skill data, level stays 0, so the value tables show level 1 numbers and no Lv.
		// prefix appears. Each case swaps the markup of every bonus line up to the current level;
		// for example, level 3 swaps Lv.2 and Lv.3.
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
		
		// This check comes after the strings are built, so a player who cannot transform sees only
		// the locked text.
		if (!PlayerController.Instance.Player.CanTransform)
		{
			return "??? ^C25D8ECFF[Passive]^cFFFF\nUnlock through Story Mode.";
		}
		
		// The bonus constants are negative ints and print with their own minus sign, as in "-2
		// SE". The depletion line adds a literal minus, giving "-20 SE per second" at level 1.
		return levelStr + "Forbidden Transformation " + "^C25D8ECFF[Passive]^cFFFF" + 
			"\n^C25D8ECFFActivation Cost (AC): ^cFFFF" + GetSpiritualEnergyCost(level) + " SE" +
				"\n^C25D8ECFFDepletion Rate (DR): ^cFFFF-" + GetSpiritualEnergyDeplete(level) + " SE per second" +
				"\n^C25D8ECFFCan Activate at (AT): ^cFFFF" + GetSpiritualEnergyMin(level) + " SE" +
				"\n^C25D8ECFFAuto De-Transform (ADT): ^cFFFF" + GetSpiritualEnergyEnable(level) + " SE" +
				"\n\nWhile transformed, instantly stops all allies' field time." +
				"\nResets all Cooldowns every ^C36FF9BFF5 ^cFFFFseconds" +
				"\nDepletion Rate increases by ^C36FF9BFF1 ^cFFFFevery ^C36FF9BFF5 ^cFFFFseconds" +
				"\n\n" +
				levelBonus1 + LEVEL_2_BONUS_SECOST + " SE, " + LEVEL_2_BONUS_DEPLETE + " DR, " + LEVEL_2_BONUS_SEMIN + " AT, " + LEVEL_2_BONUS_SEENABLE + " ADT" +
				"\n" + levelBonus2 + LEVEL_3_BONUS_SECOST + " SE, " + LEVEL_3_BONUS_DEPLETE + " DR, " + LEVEL_3_BONUS_SEMIN + " AT, " + LEVEL_3_BONUS_SEENABLE + " ADT" +
				"\n" + levelBonus3 + LEVEL_4_BONUS_SECOST + " SE, " + LEVEL_4_BONUS_DEPLETE + " DR, " + LEVEL_4_BONUS_SEMIN + " AT, " + LEVEL_4_BONUS_SEENABLE + " ADT" +
				"\n" + levelBonus4 + LEVEL_5_BONUS_SECOST + " SE, " + LEVEL_5_BONUS_DEPLETE + " DR, " + LEVEL_5_BONUS_SEMIN + " AT, " + LEVEL_5_BONUS_SEENABLE + " ADT" +
				preReqStr;
	}

	#endregion
}
