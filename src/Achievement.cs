/// <summary>
/// Plain data record for one achievement: display name, description, numeric id and unlocked flag,
/// plus an enum whose member names identify achievements on Steam. AchievementContainer keeps these
/// in a list where id N sits at index N-1.
/// </summary>
public class Achievement {
	
	public string achievementName;
	public string achievementDescription;
	public int id;
	public bool isUnlocked;
	
	/// <summary>
	/// Values 0 to 31 equal each achievement's index in AchievementContainer's list and array, and
	/// ToString() of a member is what gets passed to Steam as the achievement's API name.
	/// </summary>
	public enum AchievementName{
		ACH_MINDYS_SAVIOR = 0,
		ACH_WINGED_CONTRACTOR = 1,
		ACH_WINGED_SAKURA = 2,
		ACH_PERFECTIONIST = 3,
		ACH_LEVEL_UP = 4,
		ACH_NONE_LEFT_BEHIND = 5,
		ACH_BECOMING_A_PRO = 6,
		ACH_FLAWLESS_VICTORY = 7,
		ACH_CRAFTING_TIME = 8,
		ACH_CRAFTING_ADDICT = 9,
		ACH_CRAFTING_PRO = 10,
		ACH_ENCHANTING_TIME = 11,
		ACH_ENCHANTING_ADDICT = 12,
		ACH_ENCHANTING_PRO = 13,
		ACH_EQUIPPING_TIME = 14,
		ACH_EQUIPPING_ADDICT = 15,
		ACH_FULLY_GEARED = 16,
		ACH_A_BRAND_NEW_STORE = 17,
		ACH_A_BIGGER_STORE = 18,
		ACH_NOT_ENOUGH_ROOM = 19,
		ACH_A_BIGGER_BAG = 20,
		ACH_A_FULL_PARTY = 21,
		ACH_A_NEW_STRATEGIST = 22,
		ACH_MINZY_IS_PROUD_OF_YOU = 23,
		ACH_A_TRUE_STRATEGIST = 24,
		ACH_PROLOGUE = 25,
		ACH_A_BROKEN_CYCLE = 26,
		ACH_ABANDONED = 27,
		ACH_THE_FORBIDDEN_SPELLS = 28,
		ACH_THE_FINAL_TEST = 29,
		ACH_A_NEW_SAKURA = 30,
		ACH_THE_BATTLE_OF_HYSTERIA = 31
	};
	
	public Achievement(){}
	
	public Achievement(string achievementName_, string description_, int id_, bool isUnlocked_)
	{
		achievementName = achievementName_;
		achievementDescription = description_;
		id = id_;
		isUnlocked = isUnlocked_;
	}
}
