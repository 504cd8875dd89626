/*
 * Tracks the game's achievements locally and mirrors unlocks to Steam through Steamworks. A public
 * list of Achievement records holds local state, while a private parallel array of Achievement_t
 * holds what Steam reports; both share one order, so index id-1 addresses the same achievement in
 * each. InitSteamStuff requests the user's stats and registers callbacks, and only after
 * OnUserStatsReceived sets steamStatsRetrieved do UnlockAchievement and
 * SyncLocalAchievementWithSteam write to Steam. Writes are committed lazily: they raise a flag
 * that Update keeps retrying with StoreStats until it succeeds, so Update must be called
 * regularly.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Xml.Serialization;
using Steamworks;

public class AchievementContainer {
	
	/// <summary>
	/// Filled by GenerateAchievements with ids 1 to 32 in order, so index equals id minus 1; index
	/// 0 is the achievement unlocked automatically once all others are.
	/// </summary>
	public List<Achievement> achievements;
	
	[XmlIgnore]
	private CGameID m_GameID;
	
	[XmlIgnore]
	protected Callback<UserStatsStored_t> m_UserStatsStored;
	[XmlIgnore]
	protected Callback<UserAchievementStored_t> m_UserAchievementStored;
	
	[XmlIgnore]
	protected Callback<UserStatsReceived_t> m_UserStatsReceived;
	[XmlIgnore]
	private bool hasSteamStuffInit;
	
	/// <summary>
	/// Set only by OnUserStatsReceived after a successful reply; until then every Steam write is
	/// skipped.
	/// </summary>
	private bool steamStatsRetrieved;
	/// <summary>
	/// True means a store is still pending: set after an unlock or sync, cleared by Update once
	/// StoreStats returns true.
	/// </summary>
	private bool storeStatSuccess = false;
	
	public AchievementContainer(){
		achievements = new List<Achievement>();
	}
	
	
	/// <summary>
	/// While a store is pending, calls StoreStats on each call; a false return on one frame leaves
	/// the flag set so the next frame tries again.
	/// </summary>
	public void Update ()
	{
		if (storeStatSuccess)
		{
			bool storestatsSuccessRealtime = SteamUserStats.StoreStats();
			storeStatSuccess = !storestatsSuccessRealtime;
		}
	}
	
	/// <summary>
	/// Appends rather than replaces, so call it only on an empty list; the order must match the
	/// enum and m_Achievements.
	/// </summary>
	public void GenerateAchievements(){
		achievements.Add(new Achievement("Mindy's Savior", "Unlocked all Cherry Blossoms",1, false));
		achievements.Add(new Achievement("Winged Contractor", "Cleared the game",2, false));
		achievements.Add(new Achievement("Winged Sakura", "Unlocked all Spirits",3, false));
		achievements.Add(new Achievement("Perfectionist", "Obtained 100% on all Entrances",4, false));
		achievements.Add(new Achievement("Level Up!", "Reached level 99",5, false));
		achievements.Add(new Achievement("None Left Behind", "All Spirits leveled up to 99",6, false));
		achievements.Add(new Achievement("Becoming a Pro", "Cleared a level on Insane Mode",7, false));
		achievements.Add(new Achievement("Flawless Victory", "Cleared a level without losing a life",8, false));
		achievements.Add(new Achievement("Crafting Time!", "Crafted your first item",9, false));
		achievements.Add(new Achievement("Crafting Addict", "Learned ten crafting recipes",10, false));
		achievements.Add(new Achievement("Crafting Pro", "Crafted a SSS tier item",11, false));
		achievements.Add(new Achievement("Enchanting Time!", "Enchanted your first item",12, false));
		achievements.Add(new Achievement("Enchanting Addict", "Enchanted an item to level 10",13, false));
		achievements.Add(new Achievement("Enchanting Pro", "Enchanted a SSS tier item to level 10",14, false));
		achievements.Add(new Achievement("Equipping Time!", "Equipped 1 item",15, false));
		achievements.Add(new Achievement("Equipping Addict", "Equipped 8 Weapons",16, false));
		achievements.Add(new Achievement("Fully Geared", "Equipped 8 Weapons and\n8 Accessories",17, false));
		achievements.Add(new Achievement("A Brand New Store", "Obtained a Data Fragment",18, false));
		achievements.Add(new Achievement("A Bigger Store", "Obtained ten Data Fragments",19, false));
		achievements.Add(new Achievement("Not Enough Room!", "Bought your first bag",20, false));
		achievements.Add(new Achievement("A Bigger Bag", "Bought ten bags",21, false));
		achievements.Add(new Achievement("A Full Party", "Unlocked 8 Spirits",22, false));
		achievements.Add(new Achievement("A New Strategist", "Completed waves 1-30 on\nSurvival Mode",23, false));
		achievements.Add(new Achievement("Minzy is Proud of You", "Completed waves 31-75 on\nSurvival Mode",24, false));
		achievements.Add(new Achievement("A True Strategist", "Completed waves 76-120 on\nSurvival Mode",25, false));
		achievements.Add(new Achievement("Prologue", "Completed the tutorial",26, false));
		achievements.Add(new Achievement("A Broken Cycle", "Completed Chapter 1",27, false));
		achievements.Add(new Achievement("Abandoned", "Completed Chapter 2",28, false));
		achievements.Add(new Achievement("The Forbidden Spells", "Completed Chapter 3",29, false));
		achievements.Add(new Achievement("The Final Test", "Completed Chapter 4",30, false));
		achievements.Add(new Achievement("A New Sakura", "Formed a contract with Nino",31, false));
		achievements.Add(new Achievement("The Battle of Hysteria", "Saw the ending",32, false));
	}
	
	/// <summary>
	/// Takes a 1-based id; ids outside 1..Count make the list indexer throw. An already unlocked id
	/// changes nothing and schedules no store.
	/// </summary>
	public void UnlockAchievement(int id){
		
		if(!achievements[id-1].isUnlocked)
		{
			WingedSakuraDefence.Instance.RequireAchievementRefresh = true;
			achievements[id-1].isUnlocked = true;
			
			// Auto-unlocks the first entry once every other is unlocked: with 32 entries, 31
			// unlocked and index 0 still locked, 31 == 32 - 1 so index 0 is set.
			if (!achievements[0].isUnlocked && NumberOfAchUnlocked() == achievements.Count - 1)
			{
				achievements[0].isUnlocked = true;
			}
			
			// Steam is written only if stats have already arrived; otherwise the unlock stays
			// local until SyncLocalAchievementWithSteam runs after OnUserStatsReceived.
			if (SteamManager.Initialized)
			{
				InitSteamStuff();
				if (steamStatsRetrieved)
				{
					m_Achievements[id-1].m_bAchieved = true;
	                SteamUserStats.SetAchievement(m_Achievements[id-1].m_eAchievementID.ToString());
					
					// Same rule as above, applied to the Steam-side flags and counted with
					// NumberOfSteamAchUnlocked.
					if (!m_Achievements[0].m_bAchieved && NumberOfSteamAchUnlocked() == m_Achievements.Length - 1)
					{
						m_Achievements[0].m_bAchieved = true;
	                	SteamUserStats.SetAchievement(m_Achievements[0].m_eAchievementID.ToString());
					}
				}
			}
			
			// Schedules a StoreStats in Update whether or not Steam was written above.
			storeStatSuccess = true;
		}
	}
	
	/// <summary>
	/// Takes the same 1-based id as UnlockAchievement.
	/// </summary>
	public bool IsAchievementUnlocked(int id){
		return achievements[id-1].isUnlocked;
	}
	
	public int NumberOfAchUnlocked(){
		int count = 0;
		foreach(Achievement ach in achievements){
			if(ach.isUnlocked)
				count++;
		}
		return count;
	}
	
	#region Steam Achievement
	
	 /// <summary>
	 /// Steam-side record of one achievement; m_bAchieved holds what Steam reported plus any
	 /// unlocks pushed since.
	 /// </summary>
	 private class Achievement_t
    {
        public Achievement.AchievementName m_eAchievementID;
        public string m_strName;
        public string m_strDescription;
        public bool m_bAchieved;              

		public Achievement_t(Achievement.AchievementName achievementID, string name, string desc)
        {
            m_eAchievementID = achievementID;
            m_strName = name;
            m_strDescription = desc;
            m_bAchieved = false;      
        }
    }
	
	/// <summary>
	/// Order must match the local list and the enum so index i names the same achievement
	/// everywhere; names and descriptions here are replaced by Steam's display text when stats
	/// load.
	/// </summary>
	private Achievement_t[] m_Achievements = new Achievement_t[]{
		new Achievement_t(Achievement.AchievementName.ACH_MINDYS_SAVIOR, "Mindy's Savior", "Unlocked all Cherry Blossoms"),
		new Achievement_t(Achievement.AchievementName.ACH_WINGED_CONTRACTOR, "Winged Contractor", "Cleared the game"),
		new Achievement_t(Achievement.AchievementName.ACH_WINGED_SAKURA, "Winged Sakura", "Unlocked all Spirits"),
		new Achievement_t(Achievement.AchievementName.ACH_PERFECTIONIST, "Perfectionist", "Obtained 100% on all Entrances"),
		new Achievement_t(Achievement.AchievementName.ACH_LEVEL_UP, "Level Up!", "Reached level 99"),
		new Achievement_t(Achievement.AchievementName.ACH_NONE_LEFT_BEHIND, "None Left Behind", "All Spirits leveled up to 99"),
		new Achievement_t(Achievement.AchievementName.ACH_BECOMING_A_PRO, "Becoming a Pro", "Cleared a level on Insane Mode"),
		new Achievement_t(Achievement.AchievementName.ACH_FLAWLESS_VICTORY, "Flawless Victory", "Cleared a level without losing a life"),
		new Achievement_t(Achievement.AchievementName.ACH_CRAFTING_TIME, "Crafting Time!", "Crafted your first item"),
		new Achievement_t(Achievement.AchievementName.ACH_CRAFTING_ADDICT, "Crafting Addict", "Learned ten crafting recipes"),
		new Achievement_t(Achievement.AchievementName.ACH_CRAFTING_PRO, "Crafting Pro", "Crafted a SSS tier item"),
		new Achievement_t(Achievement.AchievementName.ACH_ENCHANTING_TIME, "Enchanting Time!", "Enchanted your first item"),
		new Achievement_t(Achievement.AchievementName.ACH_ENCHANTING_ADDICT, "Enchanting Addict", "Enchanted an item to level 10"),
		new Achievement_t(Achievement.AchievementName.ACH_ENCHANTING_PRO, "Enchanting Pro", "Enchanted a SSS tier item to level 10"),
		new Achievement_t(Achievement.AchievementName.ACH_EQUIPPING_TIME, "Equipping Time!", "Equipped 1 item"),
		new Achievement_t(Achievement.AchievementName.ACH_EQUIPPING_ADDICT, "Equipping Addict", "Equipped 8 Weapons"),
		new Achievement_t(Achievement.AchievementName.ACH_FULLY_GEARED, "Fully Geared", "Equipped 8 Weapons and 8 Accessories"),
		new Achievement_t(Achievement.AchievementName.ACH_A_BRAND_NEW_STORE, "A Brand New Store", "Obtained a Data Fragment"),
		new Achievement_t(Achievement.AchievementName.ACH_A_BIGGER_STORE, "A Bigger Store", "Obtained ten Data Fragments"),
		new Achievement_t(Achievement.AchievementName.ACH_NOT_ENOUGH_ROOM, "Not Enough Room!", "Bought your first bag"),
		new Achievement_t(Achievement.AchievementName.ACH_A_BIGGER_BAG, "A Bigger Bag", "Bought ten bags"),
		new Achievement_t(Achievement.AchievementName.ACH_A_FULL_PARTY, "A Full Party", "Unlocked 8 Spirits"),
		new Achievement_t(Achievement.AchievementName.ACH_A_NEW_STRATEGIST, "A New Strategist", "Completed waves 1-30 on Survival Mode"),
		new Achievement_t(Achievement.AchievementName.ACH_MINZY_IS_PROUD_OF_YOU, "Minzy is Proud of You", "Completed waves 31-75 on Survival Mode"),
		new Achievement_t(Achievement.AchievementName.ACH_A_TRUE_STRATEGIST, "A True Strategist", "Completed waves 76-120 on Survival Mode"),
		new Achievement_t(Achievement.AchievementName.ACH_PROLOGUE, "Prologue", "Completed the tutorial"),
		new Achievement_t(Achievement.AchievementName.ACH_A_BROKEN_CYCLE, "A Broken Cycle", "Completed Chapter 1"),
		new Achievement_t(Achievement.AchievementName.ACH_ABANDONED, "Abandoned", "Completed Chapter 2"),
		new Achievement_t(Achievement.AchievementName.ACH_THE_FORBIDDEN_SPELLS, "The Forbidden Spells", "Completed Chapter 3"),
		new Achievement_t(Achievement.AchievementName.ACH_THE_FINAL_TEST, "The Final Test", "Completed Chapter 4"),
		new Achievement_t(Achievement.AchievementName.ACH_A_NEW_SAKURA, "A New Sakura", "Formed a contract with Nino"),
		new Achievement_t(Achievement.AchievementName.ACH_THE_BATTLE_OF_HYSTERIA, "The Battle of Hysteria", "Saw the ending")
	};
	
	/// <summary>
	/// RequestCurrentStats only starts an asynchronous request; the reply comes later through the
	/// UserStatsReceived callback registered here, so steamStatsRetrieved is still false right
	/// after the first call.
	/// </summary>
	public void InitSteamStuff()
	{
		if (SteamManager.Initialized)
		{
			if(!hasSteamStuffInit)
			{
				if (SteamUserStats.RequestCurrentStats())
				{
					m_GameID = new CGameID(SteamUtils.GetAppID());
	
	              m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);
	              m_UserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);
	              m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
					hasSteamStuffInit = true;
				}
				else
				{
					UnityEngine.Debug.Log("[AchievementController] There was some issue retrieving your current stats");
				}
			}				
		}
	}
	
	/// <summary>
	/// Pushes each locally unlocked achievement that Steam does not yet show, pairing list and
	/// array by position; it only adds unlocks, never clears them. Before stats arrive it only
	/// logs.
	/// </summary>
	public void SyncLocalAchievementWithSteam()
	{
		if (SteamManager.Initialized)
		{
			InitSteamStuff();
			
			if (steamStatsRetrieved)
			{
				int i = 0;
				foreach (Achievement ach in achievements)
				{
					if(ach.isUnlocked && !m_Achievements[i].m_bAchieved)
					{
						m_Achievements[i].m_bAchieved = true;
	                	SteamUserStats.SetAchievement(m_Achievements[i].m_eAchievementID.ToString());
					}
						
					i++;
				}
				
				storeStatSuccess = true;			
			}
			else
			{
				UnityEngine.Debug.Log("Steam Stats not retrieved");
			}
		}
	}
	
	/// <summary>
	/// The true argument resets achievements as well as stats on Steam; the re-request lets
	/// OnUserStatsReceived reload the cleared flags, while the local list stays as it is.
	/// </summary>
	public void DeleteStats()
	{
		SteamUserStats.ResetAllStats(true);
		SteamUserStats.RequestCurrentStats();
	}
			
	public int NumberOfSteamAchUnlocked()
	{
		int count = 0;
		foreach (Achievement_t ach in m_Achievements)
		{
			if (ach.m_bAchieved)
				count++;
		}
		return count;
	}
	
	
	/// <summary>
	/// Handles the reply to RequestCurrentStats and the reply synthesized by OnUserStatsStored; a
	/// non-OK result leaves steamStatsRetrieved unchanged.
	/// </summary>
	private void OnUserStatsReceived(UserStatsReceived_t pCallback)
	{
		if (!SteamManager.Initialized)
		{
			return;
		}
		
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            if (EResult.k_EResultOK == pCallback.m_eResult)
            {
                UnityEngine.Debug.Log("[AchievementController] Steam stats retrieved");
                steamStatsRetrieved = true;

                // load achievements
                foreach (Achievement_t ach in m_Achievements)
                {
                    // GetAchievement writes Steam's unlocked state straight into m_bAchieved; when
                    // it returns false the built-in name and description are kept.
                    bool ret = SteamUserStats.GetAchievement(ach.m_eAchievementID.ToString(), out ach.m_bAchieved);
                    if (ret)
                    {
                        ach.m_strName = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "name");
                        ach.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "desc");
                    }
                }
            }
        }
	}
	
	/// <summary>
	/// Receives the outcome of the StoreStats calls made from Update.
	/// </summary>
	private void OnUserStatsStored(UserStatsStored_t pCallback)
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            if (EResult.k_EResultOK == pCallback.m_eResult)
            {
            }
            else if (EResult.k_EResultInvalidParam == pCallback.m_eResult)
            {
                // One or more stats we set broke a constraint. They've been reverted,
                // and we should re-iterate the values now to keep in sync.
                // Fake up a callback here so that we re-load the values.
                UserStatsReceived_t callback = new UserStatsReceived_t();
                // An OK result with this game's id lets the fake reply pass both checks in
                // OnUserStatsReceived, which reloads every flag from Steam.
                callback.m_eResult = EResult.k_EResultOK;
                callback.m_nGameID = (ulong)m_GameID;
                OnUserStatsReceived(callback);
            }
        }
    }
	
	private void OnAchievementStored(UserAchievementStored_t pCallback)
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            if (0 == pCallback.m_nMaxProgress)
            {
            }
        }
    }
	
	#endregion
}
