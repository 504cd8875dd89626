/*
 * Holds one player's whole persistent profile: level and experience, coins, bag and crafting
 * lists, data fragments, ally spirits, skills, survival progress, and story and dialog flags. It
 * is written to a file by XmlSerializer through a stream from WSStatic.Encrypt, and read back
 * through WSStatic.Decrypt. A brand-new profile comes from the bool constructor, and
 * LoadPlayerSaveFile also falls back to it whenever opening or reading the file fails. Gameplay
 * code changes the profile only through these methods: experience runs from CalculateExp into
 * LevelUp, which grants skill points, and AddSkill and RemoveSkill spend and refund those points
 * after checking prerequisite arrays fetched by reflection. A survival run is driven by
 * StartNewSurvivalGame and then SaveSurvivalGame, SaveHighestWave and DoubleCheckBoss, in that
 * order. Many of these paths unlock entries in the shared Achievements container.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// XmlSerializer writes every public field and public read/write property under this root element
/// name; constants and private backing fields are not written directly, so the survival wave
/// numbers are stored through their properties.
/// </summary>
[XmlRootAttribute("WSD_Player")]
public class PlayerCharacter {
    #region Private Constants
            /// <summary>
            /// Level cap. CalculateExp stops adding experience once Level_ reaches it, and LevelUp
            /// grants achievement 5 and an extra point at exactly this level.
            /// CheckForSpiritAchievement reuses it as the level every spirit must reach.
            /// </summary>
            private const int MAX_LEVEL = 99;
            /// <summary>
            /// Energy restored to SurvivalE when a survival run starts. The survival code also
            /// reuses the value 60 as a wave threshold, alone and in the sums 90 and 120.
            /// </summary>
            private const int SURVIVAL_START_E = 60;
            /// <summary>
            /// Value restored to SurvivalSE when a survival run starts.
            /// </summary>
            private const int SURVIVAL_START_SE = 45;
            private const int SURVIVAL_START_LIFE = 10;
            /// <summary>
            /// Initial BagSpace_. The survival code also reuses the value 30 as the length of the
            /// boss cycle and as the first boss and achievement threshold.
            /// </summary>
            public const int STARTING_BAG_SPACE = 30;
            /// <summary>
            /// Ceiling enforced by SetSakuraCoin.
            /// </summary>
            public const int MAX_COIN = 999999999;
            /// <summary>
            /// Ceiling enforced by IncreaseBagSpace.
            /// </summary>
            public const int MAX_BAG_SPACE = 150;
            /// <summary>
            /// PatchSaveFile compares a loaded profile's Version_ with this value and upgrades
            /// items whenever the two differ.
            /// </summary>
            private const double VERSION = 0.03;
    #endregion

    #region Public Constants
            //MOTE: Increase skillpoints by this amount for skill leveling. 
            private const int SKILLPOINT_AT_LEVEL = 2;
            /// <summary>
            /// The three profile file names are appended to WSStatic.GetPath() by
            /// LoadPlayerSaveFile and SavePlayerData, which take the name as a parameter.
            /// </summary>
            public const string AUTOSAVE_FILENAME = "WSMA_AutoSave.wsdat";
            public const string PROFILE_1_FILENAME = "WSMA_Profile1.wsdat"; 
            public const string PROFILE_2_FILENAME = "WSMA_Profile2.wsdat";
            /// <summary>
            /// Mixed into the string arguments that both LoadPlayerSaveFile and SavePlayerData pass
            /// to the crypto streams. Changing it changes those arguments for every save file.
            /// </summary>
            private const string FILEEXT = "P2Dx(o)pK8"; 
    #endregion

    #region Public Fields
            /// <summary>
            /// Set to a fixed default name by the bool constructor.
            /// </summary>
            public string Name;
            /// <summary>
            /// Starts at 1 and is only increased by LevelUp, one step per call.
            /// </summary>
            public int Level_;
            /// <summary>
            /// Cumulative experience. It is never reset on level-up, so GetExpFormula, which reads
            /// it, makes each later level need more.
            /// </summary>
            public long Exp_;
            /// <summary>
            /// Experience still needed for the next level. CalculateExp counts it down and refills
            /// it from GetExpFormula after each level-up.
            /// </summary>
            public long ExpToNextLevel_;
            public long TotalEXPToNextLevel_; //The progress bar I want to keep track of from a previous level

            /// <summary>
            /// Gained in LevelUp, spent by AddSkill and UpgradeSkill, refunded by RemoveSkill, and
            /// recomputed by ResetSkillPoints.
            /// </summary>
            public int SkillPoints_;

            #region Story Events Mode Dialog Flags
            /// <summary>
            /// Change this only through SetSakuraCoin so that it stays between 0 and MAX_COIN.
            /// </summary>
            public int SakuraCoin_;
            public int BagSpace_;   //Starting value is 30 up to 150

                /// <summary>
                /// Current point in the story, starting at Prologue_Tutorial_1. It is stored in the
                /// XML by enum member name.
                /// </summary>
                public StoryEvents StoryEvent;

                /// <summary>
                /// Stays 0 when the loaded XML has no such element, because the parameterless
                /// constructor sets nothing. PatchSaveFile stamps it with VERSION once the upgrades
                /// have run.
                /// </summary>
                public double Version_;

            #endregion
            #region Game Modes
                /// <summary>
                /// Four entries in entrance order, filled by the bool constructor. Only index 0
                /// starts unlocked.
                /// </summary>
                public List<EntranceData> LevelProgressData;

            #endregion

            #region Container Classes
                /// <summary>
                /// Eight fixed slots, where unused slots hold a spirit named "Empty".
                /// GetTotalSpirits and GetTotalActiveSpirits assume exactly eight entries here.
                /// </summary>
                public AllySpiritContainer ActiveSpirits;
                /// <summary>
                /// Spirits not in the active slots. This list has no "Empty" placeholders and no
                /// size limit in this class.
                /// </summary>
                public AllySpiritContainer InActiveSpirits;
                public SpiritKillCounterManager SpiritCounter;
                /// <summary>
                /// Each entry is a stack with its own ItemQuantity. AddItemToBag limits the number
                /// of entries, not the total quantity, to BagSpace_.
                /// </summary>
                public InventoryContainer InventoryItems;
                /// <summary>
                /// Known crafting recipes. LearnRecipe keeps them free of entries that match on
                /// type, grade and name, and sorted.
                /// </summary>
                public InventoryContainer CraftableItems;
                /// <summary>
                /// Unlocked data fragments. AddDataFragment keeps them free of duplicates and
                /// sorted.
                /// </summary>
                public InventoryContainer UnlockedDataFragments;
                /// <summary>
                /// Achievements are addressed by integer index throughout this class, for example 5
                /// for the player level cap, 10 for ten recipes, and 23 to 25 for survival waves.
                /// </summary>
                public AchievementContainer Achievements;
            #endregion

            #region Game Options and Settings
                public bool NewSpirit;
            #endregion

            #region Survival
                private int _survivalHighestWaveNumberHard;
                /// <summary>
                /// Best wave on Hard. SaveHighestWave only ever raises it.
                /// </summary>
                public int SurvivalHighestWaveNumberHard {
                    get {
                        return _survivalHighestWaveNumberHard;
                    } set {
                        if (value <= Int32.MaxValue) {
                            _survivalHighestWaveNumberHard = value;
                        } else {
                            _survivalHighestWaveNumberHard = Int32.MaxValue;
                        }
                    }
                }

                private int _survivalHighestWaveNumberInsane;
                /// <summary>
                /// Best wave on Insane. SaveHighestWave only ever raises it.
                /// </summary>
                public int SurvivalHighestWaveNumberInsane {
                    get {
                        return _survivalHighestWaveNumberInsane;
                    }
                    set {
                        if (value <= Int32.MaxValue) {
                            _survivalHighestWaveNumberInsane = value;
                        } else {
                            _survivalHighestWaveNumberInsane = Int32.MaxValue;
                        }
                    }
                }

                private int _survivalCurrentWaveNumber;
                /// <summary>
                /// Starts at 1, and SaveSurvivalGame adds 15 on every call, giving 1, 16, 31 and so
                /// on. So (value - 1) is a multiple of 15, which the boss and achievement checks
                /// compare against 30, 60, 75, 90 and 120.
                /// </summary>
                public int SurvivalCurrentWaveNumber {
                    get {
                        return _survivalCurrentWaveNumber;
                    }
                    set {
                        if (value <= Int32.MaxValue) {
                            _survivalCurrentWaveNumber = value;
                        } else {
                            _survivalCurrentWaveNumber = Int32.MaxValue;
                        }
                    }
                }
                /// <summary>
                /// Entrance chosen for the current survival run, set by StartNewSurvivalGame.
                /// </summary>
                public LevelSelectMenu.Entrance SurvivalEntrance;
                public Modes.LevelModes SurvivalDifficulty;
                /// <summary>
                /// Saved by SaveSurvivalGame from the value left at save time, and reset to
                /// SURVIVAL_START_SE for a new run.
                /// </summary>
                public int SurvivalSE;
                /// <summary>
                /// Saved by SaveSurvivalGame from the energy left at save time, and reset to
                /// SURVIVAL_START_E for a new run.
                /// </summary>
                public double SurvivalE;
                /// <summary>
                /// Enemy prefab strings for resuming a run: six regular enemies, plus a seventh
                /// entry when a boss has been appended. DoubleCheckBoss relies on that count.
                /// </summary>
                public List<string> ContinueSurvivalEnemyPrefabStrings;
                /// <summary>
                /// The six-entry set last produced by GenerateRandomEnemyPrefabStrings.
                /// StartNewSurvivalGame copies it into the continue list.
                /// </summary>
                public List<string> NewSurvivalEnemyPrefabStrings;
                /// <summary>
                /// The four boss flags are set by UpdateBossAcquirement when a save lands on
                /// cleared wave 30, 60, 90 or 120. They change which boss is picked and widen the
                /// random boss range.
                /// </summary>
                public bool UnlockedKingAlistair;
                public bool UnlockedKangaroo;
                public bool UnlockedGrimReaper;
                public bool UnlockedCecilia;
            #endregion

            #region Crafting
                /// <summary>
                /// Set whenever AddItemToBag or EquipItemForSpirit changes the bag, and cleared by
                /// SortBag after it reorders, so repeated SortBag calls cost nothing until the next
                /// change.
                /// </summary>
                public bool RequireItemSort;
            #endregion

            #region Skills
                /// <summary>
                /// Four fixed hotkey slots, where unused slots hold a skill named "Empty". AddSkill
                /// fills these slots and DeleteSkill refills them.
                /// </summary>
                public SkillContainer ActiveSkills;
                /// <summary>
                /// Learned active skills that did not fit into the four active slots.
                /// </summary>
                public SkillContainer InActiveSkills;
                /// <summary>
                /// Learned passive skills. They are searched separately when AddSkill is called
                /// with isPassive set.
                /// </summary>
                public SkillContainer PassiveSkills;
            #endregion

            #region Levels Completed Container
                /// <summary>
                /// Only read by PrintDebugCurrentData in this class.
                /// </summary>
                public LevelsCompletedContainer LevelsCompleted;
            #endregion

            #region Dialog and Cutscenes
                /// <summary>
                /// The cutscene and dialog strings all start as empty strings in the bool
                /// constructor.
                /// </summary>
                public string Cutscene;
                public string TalkNina;
                public string TalkNino;
                public string TalkSeven;
                public string TalkRen;
                public string TalkSleep;
                public string TalkMinzy;
                public string TalkMindy;
                public string TalkCecilia;
            #endregion

            //OTHER VARIABLES            
            public bool CanTransform;
            /// <summary>
            /// Plain flags. The bool constructor starts them false and nothing in this class sets
            /// them afterward.
            /// </summary>
            public bool BeatNormalMode;
            public bool BeatHardMode;

            //gametimer to submit for highscores
            public float GameTimer;
            /// <summary>
            /// The timer and counters start at zero in the bool constructor and are not otherwise
            /// changed in this class.
            /// </summary>
            public float FastestClearTime;
            public int NumberOfTries;
            public int NumberOfTimesCompleted;
    #endregion

    #region Public Methods
            /// <summary>
            /// XmlSerializer requires this parameterless constructor and uses it when loading. Any
            /// element missing from the file leaves its field at the type default, such as null for
            /// the containers, which is why CallUpgradeOnAllItems recreates null containers.
            /// </summary>
            public PlayerCharacter() {

            }

            /// <summary>
            /// Builds a complete starting profile. The bool value is never read; it only selects
            /// this overload instead of the empty one used by XmlSerializer.
            /// </summary>
            public PlayerCharacter(bool notXML) {
                Name = "Mindy";
                Level_ = 1;
                Exp_ = 0;
                // Exp_ must already be 0 here, so both values come out as 0 * 0.2 + 30 = 30.
                this.ExpToNextLevel_ = GetExpFormula();
                this.TotalEXPToNextLevel_ = GetExpFormula();

                this.SkillPoints_ = 0;
                this.SakuraCoin_ = 0;
                this.BagSpace_ = STARTING_BAG_SPACE;

                CanTransform = false;
                BeatHardMode = false;
                BeatNormalMode = false;
                HasSaved_ = false;

                this.GameTimer = 0;
                this.NumberOfTries = 0;
                this.NumberOfTimesCompleted = 0;
                FastestClearTime = 0;
                SurvivalHighestWaveNumberHard = 0;
                SurvivalHighestWaveNumberInsane = 0;
                SurvivalCurrentWaveNumber = 1;

                // Created before anything else that may query or unlock achievements, such as
                // LearnRecipe further down.
                Achievements = new AchievementContainer();
                this.Achievements.GenerateAchievements();

                this.SurvivalEntrance = LevelSelectMenu.Entrance.FirstEntrance;
                ContinueSurvivalEnemyPrefabStrings = new List<string>();
                NewSurvivalEnemyPrefabStrings = new List<string>();
                SurvivalSE = SURVIVAL_START_SE;
                SurvivalE = SURVIVAL_START_E;
                UnlockedCecilia = false;
                UnlockedKangaroo = false;
                UnlockedKingAlistair = false;
                UnlockedGrimReaper = false;

                #region Ally Spirits
                    ActiveSpirits = new AllySpiritContainer();
                    // Slot 0 receives the one starting spirit and slots 1 to 7 receive "Empty"
                    // placeholders, which gives the eight-slot layout that the spirit counting
                    // methods expect.
                    for (int i = 0; i < 8; ++i) {
                        if (i == 0) {
                            ActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SneakyCat"));
                        } else {
                            ActiveSpirits.AddToAllySpiritContainer(new AllySpirit("Empty"));
                        }
                    }

                    InActiveSpirits = new AllySpiritContainer();
                    // The second starting spirit goes into the inactive list.
                    InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Magicat"));

                    this.SpiritCounter = new SpiritKillCounterManager();
                #endregion
                #region Skills
                    ActiveSkills = new SkillContainer();
                    // Slot 0 holds the starting skill and the other three slots hold "Empty"
                    // placeholders that AddSkill will rename.
                    for (int i = 0; i < 4; ++i) {
                        if (i == 0) {
                            ActiveSkills.AddNewSkillToContainer(new SkillData("Fire"));
                        } else {
                            ActiveSkills.AddNewSkillToContainer(new SkillData("Empty"));
                        }
                    }

                    InActiveSkills = new SkillContainer();
                    PassiveSkills = new SkillContainer();
                #endregion
                #region Level Progression           
                    this.LevelProgressData = new List<EntranceData>();
//Story Events START
                { //Entrance 1 Event Flag for normal event mode
                    // Each entrance is added in order, and only the first one is unlocked so the
                    // player can start playing.
                    this.LevelProgressData.Add(new EntranceData("FirstEntrance", 12, 4));
                    this.LevelProgressData[0].IsEntranceUnlocked = true;
                }
                { //Entrance 2 Event Flag for normal event mode
                    this.LevelProgressData.Add(new EntranceData("SecondEntrance", 12, 4));
                }
                { //Entrance 3 Event Flag for normal event mode
                    this.LevelProgressData.Add(new EntranceData("ThirdEntrance", 12, 4));
                }
                { //Entrance 4 Event Flag for normal event mode
                    this.LevelProgressData.Add(new EntranceData("FourthEntrance", 12, 4));
                }
                #endregion
                #region Levels Container
                    LevelsCompleted = new LevelsCompletedContainer();
                #endregion

                #region Items and Crafting
                    this.InventoryItems = new InventoryContainer();
                    this.InventoryItems.AddToInventory(new WoodBow());
                    this.CraftableItems = new InventoryContainer();
                    // Uses LearnRecipe instead of adding directly so that the duplicate check and
                    // sorting apply to the starting recipe.
                    this.LearnRecipe(new WoodBow(Item.Grade.B));

                    this.UnlockedDataFragments = new InventoryContainer();
                    { /* Unlock all data fragments for testing data */
                        this.UnlockedDataFragments.AddToInventory(new WoodBow());
                        this.UnlockedDataFragments.AddToInventory(new OreItem(Item.Grade.C));
                        this.UnlockedDataFragments.AddToInventory(new OreItem(Item.Grade.B));
                        this.UnlockedDataFragments.AddToInventory(new OreItem(Item.Grade.A));
                        this.UnlockedDataFragments.AddToInventory(new OreItem(Item.Grade.S));
                        this.UnlockedDataFragments.AddToInventory(new OreItem(Item.Grade.SS));
                        this.UnlockedDataFragments.AddToInventory(new OreItem(Item.Grade.SSS));

                        this.UnlockedDataFragments.AddToInventory(new EnchatStoneItem(Item.Grade.C));
                        this.UnlockedDataFragments.AddToInventory(new EnchatStoneItem(Item.Grade.B));
                        this.UnlockedDataFragments.AddToInventory(new EnchatStoneItem(Item.Grade.A));
                        this.UnlockedDataFragments.AddToInventory(new EnchatStoneItem(Item.Grade.S));
                        this.UnlockedDataFragments.AddToInventory(new EnchatStoneItem(Item.Grade.SS));
                        this.UnlockedDataFragments.AddToInventory(new EnchatStoneItem(Item.Grade.SSS));

                        this.UnlockedDataFragments.AddToInventory(new SakuraFlowerItem(Item.Grade.C));
                        this.UnlockedDataFragments.AddToInventory(new SakuraFlowerItem(Item.Grade.B));
                        this.UnlockedDataFragments.AddToInventory(new SakuraFlowerItem(Item.Grade.A));
                        this.UnlockedDataFragments.AddToInventory(new SakuraFlowerItem(Item.Grade.S));
                        this.UnlockedDataFragments.AddToInventory(new SakuraFlowerItem(Item.Grade.SS));
                        this.UnlockedDataFragments.AddToInventory(new SakuraFlowerItem(Item.Grade.SSS));
                    }

                #endregion
                #region Story Events

                    Cutscene = string.Empty;
                    TalkNina = string.Empty;
                    TalkNino = string.Empty;
                    TalkRen = string.Empty;
                    TalkSeven = string.Empty;
                    TalkSleep = string.Empty;
                    TalkMinzy = string.Empty;
                    TalkMindy = string.Empty;
                    TalkCecilia = string.Empty; 
                 #endregion

                    // The story starts at the first enum member.
                    this.StoryEvent = StoryEvents.Prologue_Tutorial_1;

            }

            /// <summary>
            /// Forwards the per-frame update to the achievement container.
            /// </summary>
            public void Update() {
                Achievements.Update();
            }
            
            /// <summary>
            /// Counts matching entries, not the sum of their ItemQuantity values. Two stacks of the
            /// same item give 2, whatever their sizes. Comparing the name lengths first rejects
            /// most mismatches before the full string comparison.
            /// </summary>
            public int GetQuantity(Item item) {
                int quantity = 0;
                foreach (Item i in InventoryItems.InventoryList_) {
                    if (item.ItemType_ == i.ItemType_ &&
                            item.Grade_ == i.Grade_ &&
                            item.Name_.Length == i.Name_.Length &&
                            item.Name_.Equals(i.Name_)) {
                        ++quantity;
                    }
                }

                return quantity;
            }

            /// <summary>
            /// Returns false without changing anything when the same type, grade and name is
            /// already unlocked. Otherwise it adds the fragment, re-sorts, and may unlock
            /// achievements.
            /// </summary>
            public bool AddDataFragment(Item item) {
                //For pretty much any thing else, the grade of item doesn't matter since we can store it
                //However, when we're storing data fragments, we really only need the name and nothing else
                //Checking for another higher grade of that data fragment will create another one of the same data fragment
                //Meaning we would waste energy - so this prevents and limits it to one from the beginning
                if (HasDataFragmentBeenUnlocked(item)) {
                    return false;
                }
                this.UnlockedDataFragments.AddToInventory(item);
                this.SortDataFragments();
                // Achievement 18 is unlocked by the first fragment that this method accepts. The
                // preloaded fragments from the constructor do not trigger it.
                if (!Achievements.IsAchievementUnlocked(18)) {
                    Achievements.UnlockAchievement(18);
                }
                // Achievement 19 needs 29 fragments in the list, and the preloaded ones count
                // toward that.
                if (!Achievements.IsAchievementUnlocked(19) && UnlockedDataFragments.InventoryList_.Count >= 29) {
                    Achievements.UnlockAchievement(19);
                }
                return true;
            }

            /// <summary>
            /// Matches on item type, grade and exact name, the same test used by GetQuantity and
            /// CanAlreadyCraft.
            /// </summary>
            public bool HasDataFragmentBeenUnlocked(Item item) {
                foreach (Item i in UnlockedDataFragments.InventoryList_) {
                    if (item.ItemType_ == i.ItemType_ &&
                        item.Grade_ == i.Grade_ &&
                        item.Name_.Length == i.Name_.Length &&
                        item.Name_.Equals(i.Name_)) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Full means the number of stack entries has reached BagSpace_; it says nothing about
            /// how much room is left in existing stacks.
            /// </summary>
            public bool IsBagFull() {
                return this.InventoryItems.InventoryList_.Count >= this.BagSpace_;
            }

            /// <summary>
            /// Adds experience and levels up as many times as the amount covers. For example, at
            /// level 1 with Exp_ 0 and 30 needed, calling it with 50 leaves -20 needed. It then
            /// adds 30 to Exp_, levels up to 2, sets the next requirement to 30 * 0.2 + 30 = 36,
            /// and recurses with 20, which leaves 16 needed and Exp_ at 50.
            /// </summary>
            public void CalculateExp(long amount) {
                if (Level_ < MAX_LEVEL) {
                    ExpToNextLevel_ -= amount;
                    if (ExpToNextLevel_ <= 0) {
                        // The overshoot beyond the level boundary. Only the part up to the
                        // boundary is added before LevelUp, so that GetExpFormula sees the total
                        // at the moment of leveling.
                        long remainder = ExpToNextLevel_ * -1;
                        Exp_ += amount - remainder;

                        this.LevelUp();
                        ExpToNextLevel_ = GetExpFormula();
                        TotalEXPToNextLevel_ = GetExpFormula();
                        // The recursion handles several level-ups from one large amount. Once
                        // Level_ reaches MAX_LEVEL, the outer check stops it and any remaining
                        // experience is not added.
                        this.CalculateExp(remainder);
                    } else {
                        Exp_ += amount;
                    }
                }
            }

            /// <summary>
            /// Sorts only when a bag change has flagged it. The order is by name, then by grade in
            /// descending order of its value.
            /// </summary>
            public void SortBag() {
                if (this.RequireItemSort) {
                    this.InventoryItems.InventoryList_ =
                        this.InventoryItems.InventoryList_.OrderBy(a => a.Name_).ThenByDescending(a => a.Grade_).ToList();
                    this.RequireItemSort = false;
                }
            }

            /// <summary>
            /// Called after every accepted fragment. Same ordering as SortBag, but without a dirty
            /// flag.
            /// </summary>
            public void SortDataFragments() {
                this.UnlockedDataFragments.InventoryList_ =
                        this.UnlockedDataFragments.InventoryList_.OrderBy(a => a.Name_).ThenByDescending(a => a.Grade_).ToList();
            }

            /// <summary>
            /// Adds and sorts only recipes that are not already known. Achievement 10 is checked
            /// only when a recipe is actually added and the total reaches 10.
            /// </summary>
            public void LearnRecipe(Item item) {
                //If its a duplicate, don't add it.
                if (!this.CanAlreadyCraft(item)) {
                    this.CraftableItems.AddToInventory(item);
                    this.SortCraftingBag();

                    if (this.CraftableItems.InventoryList_.Count >= 10 &&
                        !Achievements.IsAchievementUnlocked(10)) {
                        Achievements.UnlockAchievement(10);
                    }
                }
            }

            /// <summary>
            /// Same type, grade and name test as HasDataFragmentBeenUnlocked, applied to the recipe
            /// list.
            /// </summary>
            public bool CanAlreadyCraft(Item item) {
                foreach (Item i in CraftableItems.InventoryList_) {
                    if (item.ItemType_ == i.ItemType_ &&
                                    item.Grade_ == i.Grade_ &&
                                    item.Name_.Length == i.Name_.Length &&
                                    item.Name_.Equals(i.Name_)) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Same ordering as SortBag, applied to the recipe list.
            /// </summary>
            public void SortCraftingBag() {
                this.CraftableItems.InventoryList_ =
                        this.CraftableItems.InventoryList_.OrderBy(a => a.Name_).ThenByDescending(a => a.Grade_).ToList();
            }

            /// <summary>
            /// Resets the run to wave 1 with the starting energy values, for the chosen difficulty
            /// and entrance.
            /// </summary>
            public void StartNewSurvivalGame(Modes.LevelModes mode, LevelSelectMenu.Entrance entrance) {
                this.SurvivalEntrance = entrance;
                this.SurvivalDifficulty = mode;
                this.SurvivalCurrentWaveNumber = 1;
                this.SurvivalE = SURVIVAL_START_E;
                this.SurvivalSE = SURVIVAL_START_SE;
                this.ContinueSurvivalEnemyPrefabStrings.Clear();
                // AddRange copies the entries, so the two lists stay separate even when
                // GenerateRandomEnemyPrefabStrings later clears the new list.
                this.ContinueSurvivalEnemyPrefabStrings.AddRange(this.NewSurvivalEnemyPrefabStrings);
            }

            /// <summary>
            /// Advances the run by 15 waves and records the energy left. It then picks six fresh
            /// regular enemies and may append one boss. Example: from wave number 1 it moves to 16,
            /// and the boss wave computed below is 15 + 15 = 30, so the first boss index (12) is
            /// queued because no boss is unlocked yet.
            /// </summary>
            public void SaveSurvivalGame(double energyLeft, int seLeft) {
                this.SurvivalCurrentWaveNumber += 15;
                // Must run after the +15 and before the boss choice. A save landing on cleared
                // wave 30 (wave number 31) unlocks the boss faced at wave 30, and that changes the
                // pick below.
                this.UpdateBossAcquirement();
                this.SurvivalE = energyLeft;
                this.SurvivalSE = seLeft;
                this.ContinueSurvivalEnemyPrefabStrings.Clear();
                // GenerateRandomEnemyPrefabStrings also overwrites NewSurvivalEnemyPrefabStrings,
                // so the next StartNewSurvivalGame will reuse this same set.
                this.ContinueSurvivalEnemyPrefabStrings.AddRange(this.GenerateRandomEnemyPrefabStrings());
                // The wave 15 further on from the one just reached, for example 46 gives 45 + 15 =
                // 60. Boss waves are the multiples of 30.
                int actualWaveNum = (this.SurvivalCurrentWaveNumber - 1) + 15;
                #region Bosses
                // Uses the already advanced wave number, so achievements fire on saves where (wave
                // number - 1) equals 30, 75 or 120.
                this.UpdateSurvivalAchievements();
                if (this.SurvivalCurrentWaveNumber == Int32.MaxValue) { //overflow
                    this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(UnityEngine.Random.Range(12, 16)));
                } else if (actualWaveNum % STARTING_BAG_SPACE == 0) { //Every 30 waves, we'll get a bigass boss that gets stronger
                    // Takes the first boss that is still locked and whose wave has been reached:
                    // index 12 from wave 30, 13 from 60, 14 from 90, 15 from 120. For example, at
                    // wave 60 with the first boss unlocked, the first check fails and the second
                    // queues index 13.
                    if (!this.UnlockedKingAlistair && actualWaveNum >= STARTING_BAG_SPACE) {
                        this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(12));
                    } else if (!this.UnlockedKangaroo && actualWaveNum >= SURVIVAL_START_E) {
                        this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(13));
                    } else if (!this.UnlockedGrimReaper && actualWaveNum >= (SURVIVAL_START_E + STARTING_BAG_SPACE)) {
                        this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(14));
                    } else if (!this.UnlockedCecilia && actualWaveNum >= (SURVIVAL_START_E + STARTING_BAG_SPACE + STARTING_BAG_SPACE)) {
                        this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(15));
                    } else {
                        // With every eligible boss already unlocked, one is chosen at random. The
                        // upper bound of the integer Random.Range is exclusive, so two unlocked
                        // bosses give randomCount 14 and an index of 12 or 13.
                        int randomCount = 12;
                        if (this.UnlockedKingAlistair) {
                            randomCount += 1;
                        }
                        if (this.UnlockedKangaroo) {
                            randomCount += 1;
                        }
                        if (this.UnlockedGrimReaper) {
                            randomCount += 1;
                        }
                        if (this.UnlockedCecilia) {
                            randomCount += 1;
                        }
                        
                        this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(UnityEngine.Random.Range(12, randomCount)));
                    }
                }
                #endregion
            }

            /// <summary>
            /// Keeps the higher of the stored and given wave for Hard or Insane. Any other mode is
            /// ignored.
            /// </summary>
            public void SaveHighestWave(Modes.LevelModes mode, int waveNumber) {
                if (mode == Modes.LevelModes.Hard) {
                    if (this.SurvivalHighestWaveNumberHard < waveNumber) {
                        this.SurvivalHighestWaveNumberHard = waveNumber;
                    }
                } else if (mode == Modes.LevelModes.Insane) {
                    if (this.SurvivalHighestWaveNumberInsane < waveNumber) {

                        this.SurvivalHighestWaveNumberInsane = waveNumber;
                    }
                }
            }

            /// <summary>
            /// This has to be called AFTER saving the highest wave, they are leveled to the wave after the boss AFTER we beat it
            /// so +15 onto the SCWN during save, so we need it to be a "Boss Wave", which is 15 waves earlier so, kind of double checking it first
            /// </summary>
            public void DoubleCheckBoss() {
                // Repeats the boss choice from SaveSurvivalGame without adding 15 again, so it
                // must be called after SaveSurvivalGame has advanced the wave number.
                int actualWaveNum = (this.SurvivalCurrentWaveNumber - 1) + 15;
                // Six or fewer entries means only the regular enemies are present. A seventh means
                // a boss was already queued, which prevents adding a second one.
                if (this.ContinueSurvivalEnemyPrefabStrings.Count <= 6) {
                    #region Bosses
                    if (this.SurvivalCurrentWaveNumber == Int32.MaxValue) { //overflow
                        this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(UnityEngine.Random.Range(12, 16)));
                    } else if (actualWaveNum % STARTING_BAG_SPACE == 0) { //Every 30 waves, we'll get a bigass boss that gets stronger
                        if (!this.UnlockedKingAlistair && actualWaveNum >= STARTING_BAG_SPACE) {
                            this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(12));
                        } else if (!this.UnlockedKangaroo && actualWaveNum >= SURVIVAL_START_E) {
                            this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(13));
                        } else if (!this.UnlockedGrimReaper && actualWaveNum >= (SURVIVAL_START_E + STARTING_BAG_SPACE)) {
                            this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(14));
                        } else if (!this.UnlockedCecilia && actualWaveNum >= (SURVIVAL_START_E + STARTING_BAG_SPACE + STARTING_BAG_SPACE)) {
                            this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(15));
                        } else {
                            int randomCount = 12;
                            if (this.UnlockedKingAlistair) {
                                randomCount += 1;
                            }
                            if (this.UnlockedKangaroo) {
                                randomCount += 1;
                            }
                            if (this.UnlockedGrimReaper) {
                                randomCount += 1;
                            }
                            if (this.UnlockedCecilia) {
                                randomCount += 1;
                            }
                            this.ContinueSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(UnityEngine.Random.Range(12, randomCount)));
                        }
                    }
                    #endregion
                }
            }

            /// <summary>
            /// Compares cleared waves, that is wave number minus 1, against 30, 75 and 120 for
            /// achievements 23, 24 and 25. Each one unlocks only once.
            /// </summary>
            private void UpdateSurvivalAchievements() {
                if ((SurvivalCurrentWaveNumber - 1) == STARTING_BAG_SPACE &&
                    !Achievements.IsAchievementUnlocked(23)) {
                    Achievements.UnlockAchievement(23);
                }
                if ((SurvivalCurrentWaveNumber - 1) == 75 &&
                    !Achievements.IsAchievementUnlocked(24)) {
                    Achievements.UnlockAchievement(24);
                }
                if ((SurvivalCurrentWaveNumber - 1) == 120 &&
                    !Achievements.IsAchievementUnlocked(25)) {
                    Achievements.UnlockAchievement(25);
                }
            }

            /// <summary>
            /// Unlocks a boss when the save lands exactly on cleared wave 30, 60, 90 or 120, in
            /// that order. Equality is needed, so this relies on the 15-wave steps from 1 hitting
            /// those values.
            /// </summary>
            private void UpdateBossAcquirement() {
                if ((SurvivalCurrentWaveNumber - 1) == STARTING_BAG_SPACE && 
                    !this.UnlockedKingAlistair) {
                    this.UnlockedKingAlistair = true;
                }
                if ((SurvivalCurrentWaveNumber - 1) == SURVIVAL_START_E &&
                    !this.UnlockedKangaroo) {
                    this.UnlockedKangaroo = true;
                }
                if ((SurvivalCurrentWaveNumber - 1) == (SURVIVAL_START_E + STARTING_BAG_SPACE) &&
                    !this.UnlockedGrimReaper) {
                    this.UnlockedGrimReaper = true;
                }
                if ((SurvivalCurrentWaveNumber - 1) == (SURVIVAL_START_E + STARTING_BAG_SPACE + STARTING_BAG_SPACE) &&
                    !this.UnlockedCecilia) {
                    this.UnlockedCecilia = true;
                }
            }

            /// <summary>
            /// Produces six distinct enemy indices, stores their prefab strings in
            /// NewSurvivalEnemyPrefabStrings and returns that list.
            /// </summary>
            public List<string> GenerateRandomEnemyPrefabStrings() {
                //6 enemies total - can't just use 12 because then it's more of the same stuff.
                if (this.NewSurvivalEnemyPrefabStrings == null) {
                    this.NewSurvivalEnemyPrefabStrings = new List<string>();
                }
                if (this.NewSurvivalEnemyPrefabStrings.Count > 0) {
                    this.NewSurvivalEnemyPrefabStrings.Clear();
                }
                // The integer Random.Range excludes its upper bound, so the first enemy is one of
                // 1 to 5 and the rest are drawn from 1 to 11.
                int enemy1Rand = UnityEngine.Random.Range(1, 6);
                int enemy2Rand = enemy1Rand;
                int enemy3Rand = enemy1Rand;
                int enemy4Rand = enemy1Rand;
                int enemy5Rand = enemy1Rand;
                int enemy6Rand = enemy1Rand;

                // Each loop redraws until its value differs from all earlier ones. The loops end
                // because 11 possible values leave room for six distinct picks.
                while (enemy2Rand == enemy1Rand) {
                    enemy2Rand = UnityEngine.Random.Range(1, 12);
                }
                while (enemy3Rand == enemy1Rand || enemy3Rand == enemy2Rand) {
                    enemy3Rand = UnityEngine.Random.Range(1, 12);
                }
                while (enemy4Rand == enemy1Rand || enemy4Rand == enemy2Rand || enemy4Rand == enemy3Rand) {
                    enemy4Rand = UnityEngine.Random.Range(1, 12);
                }
                while (enemy5Rand == enemy1Rand || enemy5Rand == enemy2Rand || enemy5Rand == enemy3Rand || enemy5Rand == enemy4Rand) {
                    enemy5Rand = UnityEngine.Random.Range(1, 12);
                }
                while (enemy6Rand == enemy1Rand || enemy6Rand == enemy2Rand || enemy6Rand == enemy3Rand || enemy6Rand == enemy4Rand || enemy6Rand == enemy5Rand) {
                    enemy6Rand = UnityEngine.Random.Range(1, 12);
                }


                this.NewSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(enemy1Rand));
                this.NewSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(enemy2Rand));
                this.NewSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(enemy3Rand));
                this.NewSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(enemy4Rand));
                this.NewSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(enemy5Rand));
                this.NewSurvivalEnemyPrefabStrings.Add(ReusableObjects.Instance.GetEnemySpiritPrefabString(enemy6Rand));

                // Returns the field's own list, not a copy. Callers that keep the contents, like
                // SaveSurvivalGame, copy it with AddRange.
                return this.NewSurvivalEnemyPrefabStrings;
            }

            /// <summary>
            /// returns true if can add. order of conditionals.. is actually of importance when
            /// you're using integers like in this case cause we don't want to break the condition
            /// or screw it up and shit cause might lead to buggers and buggies and nasty cases of errors.
            /// </summary>
            /// <param name="item"></param>
            /// <returns></returns>
            public bool AddItemToBag(Item item) {
                // A full stack goes straight in as a new entry when there is room. A full stack
                // with no room falls through to the branches below.
                if (item.ItemQuantity == item.GetMaxQuantity() && this.InventoryItems.InventoryList_.Count < this.BagSpace_) {
                    this.InventoryItems.AddToInventory(item);
                    this.RequireItemSort = true;
                    return true;
                } else if (item.GetMaxQuantity() == 1) {
                    // Items that cannot stack need one free entry each.
                    if (this.InventoryItems.InventoryList_.Count >= this.BagSpace_) {
                        return false;
                    }
                    this.InventoryItems.AddToInventory(item);
                    this.RequireItemSort = true;
                    return true;
                } else {
                    #region add to existing stack
                    // Pours the incoming quantity into existing stacks with the same name and
                    // grade that are not yet full. The name test (equal length plus Contains)
                    // amounts to an exact match.
                    foreach (Item i in this.InventoryItems.InventoryList_) {
                        if (i.Name_.Length == item.Name_.Length &&
                            i.Name_.Contains(item.Name_) &&
                            i.Grade_ == item.Grade_ &&
                            !i.IsCapacityMaxed()) {
                            // The return value is treated as the quantity still left to place.
                            // Once it reaches 0, the item was fully absorbed and no new entry is
                            // needed.
                            item.ItemQuantity = i.AddToCapacity(item.ItemQuantity);
                            if (item.ItemQuantity == 0) {
                                return true;
                            }
                        }
                    }
                    #endregion
                    //If there is still any other left, then we add new 
                    //Like adding new stacks of 99 until there is none left
                    if (item.ItemQuantity != 0) {
                        // Leftover quantity needs a new entry. If the bag is full the method
                        // returns false, but amounts already merged into existing stacks stay
                        // there and item.ItemQuantity holds only the leftover.
                        if (this.InventoryItems.InventoryList_.Count >= this.BagSpace_) {
                            return false;
                        }
                        this.InventoryItems.AddToInventory(item);
                        this.RequireItemSort = true;
                        return true;
                    }
                }
                // Reached when the merge loop left nothing over, including an item that arrived
                // with quantity 0.
                return true;
            }

            /// <summary>
            /// Adds space and clamps it: 140 + 20 gives 150.
            /// </summary>
            public void IncreaseBagSpace(int amount) {
                this.BagSpace_ += amount;
                if (this.BagSpace_ > MAX_BAG_SPACE) {
                    this.BagSpace_ = MAX_BAG_SPACE;
                }
            }

            /// <summary>
            /// Pays quantityToBeSold times SellPrice. The entry is removed, and true returned, only
            /// when the quantity sold is at least the stack size. An inventoryNumber outside the
            /// list throws from the indexer.
            /// </summary>
            public bool SellItem(int inventoryNumber, int quantityToBeSold) {
                //return true if number of item sold completely removed from inventory
                bool isFullySold = false;
                Item item = InventoryItems.InventoryList_[inventoryNumber];
                int payment = (quantityToBeSold * item.SellPrice);
                if ((item.ItemQuantity - quantityToBeSold) <= 0) {
                    InventoryItems.InventoryList_.Remove(item); //RemoveAt doesnt Work
                    isFullySold = true;
                }

                SetSakuraCoin(payment);

                return isFullySold;
            }

            /// <summary>
            /// Removes the given stack and returns the payment credited.
            /// </summary>
            public int SellItem(Item itemToBeSold) {
                //sells full stack.
                int payment = itemToBeSold.ItemQuantity * itemToBeSold.SellPrice;
                InventoryItems.InventoryList_.Remove(itemToBeSold); //RemoveAt doesnt Work
                SetSakuraCoin(payment);
                return payment;
            }

            /// <summary>
            /// Unlockable items run their unlock and never enter the bag. Other items are bought as
            /// a fresh instance.
            /// </summary>
            public void BuyItem(Item itemToBuy) {
                if (itemToBuy.ItemType_ == Item.ItemType.Unlockables) {
                    Unlockable unlockableItemToBuy = (Unlockable)itemToBuy;
                    unlockableItemToBuy.PerformUnlock();
                } else {
                    // Creates a new object of the shop item's runtime type through a constructor
                    // taking its grade, so the shop's own instance is never placed in the bag.
                    // That constructor must exist or Activator throws.
                    AddItemToBag(
                        (Item)Activator.CreateInstance(itemToBuy.GetType(), new object[] { itemToBuy.Grade_ })
                        );
                }
                
                // The charge is the shop item's BuyPrice times its ItemQuantity, applied after
                // either branch. SetSakuraCoin stops the balance at 0.
                this.SetSakuraCoin((-itemToBuy.BuyPrice) * itemToBuy.ItemQuantity);
            }

            /// <summary>
            /// Puts the exact sold instance back into the bag and charges its SellPrice times its
            /// quantity.
            /// </summary>
            public void BuyBackItem(Item itemToBuyBack) {
                this.AddItemToBag(itemToBuyBack);
                this.SetSakuraCoin((-itemToBuyBack.SellPrice) * itemToBuyBack.ItemQuantity);
            }

            /// <summary>
            /// Runs the item upgrade over the bag and equipped gear once per VERSION. Stamping
            /// Version_ at the end stops it from repeating on later loads.
            /// </summary>
            public void PatchSaveFile() {
                if (Version_ != VERSION) {
                    foreach (Item item in InventoryItems.InventoryList_) {
                        item.Upgrade(item.Grade_);
                    }
                    foreach (AllySpirit spirit in GetAllSpirits()) {
                        if (spirit.WeaponSlot != null) {
                            spirit.WeaponSlot.Upgrade(spirit.WeaponSlot.Grade_);
                        }
                        if (spirit.AccessorySlot != null) {
                            spirit.AccessorySlot.Upgrade(spirit.AccessorySlot.Grade_);
                        }
                    }
                    Version_ = VERSION;
                }
            }

            /// <summary>
            /// Unconditional form of PatchSaveFile that also covers recipes and data fragments. It
            /// first recreates either of those containers if the loaded file left it null.
            /// </summary>
            public void CallUpgradeOnAllItems() {
                foreach (Item item in InventoryItems.InventoryList_) {
                    item.Upgrade(item.Grade_);
                }
                foreach (AllySpirit spirit in GetAllSpirits()) {
                    if (spirit.WeaponSlot != null) {
                        spirit.WeaponSlot.Upgrade(spirit.WeaponSlot.Grade_);
                    }
                    if (spirit.AccessorySlot != null) {
                        spirit.AccessorySlot.Upgrade(spirit.AccessorySlot.Grade_);
                    }
                }
                if (this.CraftableItems == null) {
                    this.CraftableItems = new InventoryContainer();
                }
                if (this.UnlockedDataFragments == null) {
                    this.UnlockedDataFragments = new InventoryContainer();
                }
                foreach (Item item in CraftableItems.InventoryList_) {
                    item.Upgrade(item.Grade_);
                }
                foreach (Item item in UnlockedDataFragments.InventoryList_) {
                    item.Upgrade(item.Grade_);
                }
            }

            /// <summary>
            /// Writes the profile to the Unity console. It reads every container directly, so it
            /// expects them all to be non-null.
            /// </summary>
            public void PrintDebugCurrentData() {
                Debug.Log("Name: " + Name + " | Level: " + Level_ + " | Exp: " + Exp_ + 
                    " | Next Level EXP: " + ExpToNextLevel_ + " / " + TotalEXPToNextLevel_ +
                    " | Skill Points: " + SkillPoints_ + " | ");
                if (ActiveSpirits.AllySpiritList_.Count != 0) {
                    for (int i = 0; i < ActiveSpirits.AllySpiritList_.Count; ++i) {
                        Debug.Log((i + 1) + " Active Name: " + ActiveSpirits.AllySpiritList_[i].Name_ +
                            " Level: " + ActiveSpirits.AllySpiritList_[i].Level_ +
                            " Exp: " + ActiveSpirits.AllySpiritList_[i].Exp_ + 
                            " | Next Level EXP: " + ActiveSpirits.AllySpiritList_[i].ExpToNextLevel_ +
                            " Acc Slot 1: " + ActiveSpirits.AllySpiritList_[i].WeaponSlot +
                            " Acc Slot 2: " + ActiveSpirits.AllySpiritList_[i].AccessorySlot);
                    }
                }
                if (InActiveSpirits.AllySpiritList_.Count != 0) {
                    for (int i = 0; i < InActiveSpirits.AllySpiritList_.Count; ++i) {
                        Debug.Log((i + 1) + " Inactive Name: " + InActiveSpirits.AllySpiritList_[i].Name_ +
                            " Level: " + InActiveSpirits.AllySpiritList_[i].Level_ +
                            " Exp: " + InActiveSpirits.AllySpiritList_[i].Exp_ +
                            " | Next Level EXP: " + InActiveSpirits.AllySpiritList_[i].ExpToNextLevel_ +
                            " Acc Slot 1: " + InActiveSpirits.AllySpiritList_[i].WeaponSlot +
                            " Acc Slot 2: " + InActiveSpirits.AllySpiritList_[i].AccessorySlot);
                    }
                }
                if (SpiritCounter.SpiritKillList_.Count != 0) {
                    for (int i = 0; i < SpiritCounter.SpiritKillList_.Count; ++i) {
                        Debug.Log((i + 1) + " Spirit Counter Name:" + SpiritCounter.SpiritKillList_[i].Name_ +
                            " Kills: " + SpiritCounter.SpiritKillList_[i].Kills + "/" +
                            SpiritCounter.SpiritKillList_[i].NumberToKill_ +
                            " Locked: " + SpiritCounter.SpiritKillList_[i].IsLocked);
                    }
                }
                if (ActiveSkills.SkillDataList_.Count != 0) {
                    for (int i = 0; i < ActiveSkills.SkillDataList_.Count; ++i) {
                        Debug.Log((i + 1) + " Active Skill Name: " + ActiveSkills.SkillDataList_[i].Name_ +
                            " Points: " + ActiveSkills.SkillDataList_[i].Level_);
                    }
                }
                if (InActiveSkills.SkillDataList_.Count != 0) {
                    for (int i = 0; i < InActiveSkills.SkillDataList_.Count; ++i) {
                        Debug.Log((i + 1) + " InActive Skill Name: " + InActiveSkills.SkillDataList_[i].Name_ +
                            " Points: " + InActiveSkills.SkillDataList_[i].Level_);
                    }
                }
                if (PassiveSkills.SkillDataList_.Count != 0) {
                    for (int i = 0; i < PassiveSkills.SkillDataList_.Count; ++i) {
                        Debug.Log((i + 1) + " Passive Skill Name: " + PassiveSkills.SkillDataList_[i].Name_ +
                            " Points: " + PassiveSkills.SkillDataList_[i].Level_);
                    }
                }
                if (LevelsCompleted._list.Count != 0) {
                    for (int i = 0; i < LevelsCompleted._list.Count; ++i) {
                        Debug.Log((i + 1) + " Levels Completed name: " + LevelsCompleted._list[i].Name_);
                    }
                }
                if (InventoryItems.InventoryList_.Count != 0) {
                    for (int i = 0; i < InventoryItems.InventoryList_.Count; ++i) {
                        Debug.Log((i + 1) + " Item Name: " + InventoryItems.InventoryList_[i].Name_ +
                            " | Buy/Sell Price: " + InventoryItems.InventoryList_[i].BuyPrice + "/" + InventoryItems.InventoryList_[i].SellPrice +
                            " | Quantity: " + InventoryItems.InventoryList_[i].ItemQuantity +
                            " | Type: " + InventoryItems.InventoryList_[i].ItemType_);
                    }
                }
                // Each entrance prints its own details through EntranceData.PrintData.
                Debug.Log("LEVEL DATA " + this.LevelProgressData.Count);
                foreach(EntranceData r in this.LevelProgressData){
                    r.PrintData();
                }
                Debug.Log("Nina: " + TalkNina);
                Debug.Log("Nino: " + TalkNino);
                Debug.Log("Ren: " + TalkRen);
                Debug.Log("Seven: " + TalkSeven);
                Debug.Log("Sleep: " + TalkSleep);
                Debug.Log("Cutscene: " + Cutscene);
                Debug.Log("Sakura Coins: " + SakuraCoin_);
                Debug.Log("Version: " + Version_);
            }
    #endregion

    #region Private methods
        /// <summary>
        /// The requirement for the next level, computed from cumulative experience: 30 plus 20
        /// percent of Exp_, truncated. For example, Exp_ 50 gives 40.
        /// </summary>
        public long GetExpFormula() {
            return (long)((Exp_ * 0.2) + 30);
        }

        /// <summary>
        /// Adds a signed amount and clamps the result to 0 through MAX_COIN. For example, a balance
        /// of 5 plus -10 gives 0.
        /// </summary>
        public void SetSakuraCoin(int amount) {
            SakuraCoin_ += amount;
            if (SakuraCoin_ > MAX_COIN) {
                SakuraCoin_ = MAX_COIN;
            }
            if (SakuraCoin_ < 0) {
                SakuraCoin_ = 0;
            }
        }

        /// <summary>
        /// Separate formula on a given value: 30 plus 10 percent, truncated. For example, 100 gives
        /// 40.
        /// </summary>
        public long GetExpFormula(float theExp) {
            return (long)((theExp * 0.1f) + 30);
        }

        /// <summary>
        /// Raises the level by one and grants skill points: one on each even level except 2, one on
        /// level 3, and one plus achievement 5 at MAX_LEVEL. So going from level 1 to level 4
        /// grants 2 points.
        /// </summary>
        private void LevelUp() {
            Level_++;

            if (Level_ % 2 == 0) {
                if (Level_ != 2) {
                    SkillPoints_++;
                }

            } else if (Level_ == MAX_LEVEL) {
                this.Achievements.UnlockAchievement(5);
                SkillPoints_++;
            } else if (Level_ == 3) {
                //You get your skill points on lvl 2 @Start, for all other levels greater than 2, then it's just one.
                SkillPoints_++;
            }
            // Submits the new level to the leaderboard only when the automatic-submit option is on
            // and the Steam manager reports it is initialized.
            if (WingedSakuraDefence.Instance.GameOptionsAndSettings.AutoSteamLeaderboardSubmit &&
                SteamManager.Initialized) {
                PlayerController.Instance.SteamLeaderboard.SaveLeaderboardScore("LevelUp", this.Level_);
            }

        }

        /// <summary>
        /// Achievement 6 needs exactly 16 entries across both containers, all at MAX_LEVEL. Active
        /// "Empty" placeholders are not filtered out here, so they count as entries.
        /// </summary>
        public void CheckForSpiritAchievement() {
            List<AllySpirit> allySpirits = new List<AllySpirit>();
            allySpirits.AddRange(ActiveSpirits.AllySpiritList_);
            allySpirits.AddRange(InActiveSpirits.AllySpiritList_);
            if (allySpirits.Count == 16) {
                bool isMaxed = true;
                foreach (AllySpirit sp in allySpirits) {
                    if (sp.Level_ < PlayerCharacter.MAX_LEVEL) {
                        isMaxed = false;
                        break;
                    }
                }
                if (isMaxed) {
                    this.Achievements.UnlockAchievement(6);
                }
            }
        }

        /// <summary>
        /// Achievement 16 needs at least eight spirits, counting active placeholders, that have a
        /// weapon equipped.
        /// </summary>
        public void CheckForSpiritAchievementWeapons() {
            List<AllySpirit> allySpirits = new List<AllySpirit>();
            allySpirits.AddRange(ActiveSpirits.AllySpiritList_);
            allySpirits.AddRange(InActiveSpirits.AllySpiritList_);
            if (allySpirits.Count >= 8) {
                int spiritsWithWeapons = 0;
                foreach (AllySpirit sp in allySpirits) {
                    if (sp.WeaponSlot != null) {
                        spiritsWithWeapons++;
                    }
                }
                if (spiritsWithWeapons >= 8) {
                    this.Achievements.UnlockAchievement(16);
                }
            }
        }

        /// <summary>
        /// Achievement 17 needs at least eight spirits with a weapon and at least eight with an
        /// accessory. The two counts are separate, so they need not be the same spirits.
        /// </summary>
        public void CheckForSpiritAchievementWeaponsAndAcc() {
            List<AllySpirit> allySpirits = new List<AllySpirit>();
            allySpirits.AddRange(ActiveSpirits.AllySpiritList_);
            allySpirits.AddRange(InActiveSpirits.AllySpiritList_);
            if (allySpirits.Count >= 8) {
                int spiritsWithWeapons = 0;
                int spiritsWithAccessories = 0;
                foreach (AllySpirit sp in allySpirits) {
                    if (sp.WeaponSlot != null) {
                        spiritsWithWeapons++;
                    }
                    if (sp.AccessorySlot != null) {
                        spiritsWithAccessories++;
                    }
                }
                if (spiritsWithWeapons >= 8 && spiritsWithAccessories >= 8) {
                    this.Achievements.UnlockAchievement(17);
                }
            }
        }

        /// <summary>
        /// Costs one skill point per call and needs both CheckPreReq and at least one point. A
        /// skill not yet held is learned; one already held is upgraded, and the point is charged
        /// only if UpgradeSkill returns true.
        /// </summary>
        public bool AddSkill(bool isPassive, SkillData skill) {
            if (CheckPreReq(skill) && SkillPoints_ > 0) {
                SkillData temp = null;
                if (isPassive) {
                    temp = PassiveSkills.GetSkillByName(skill.Name_);
                    if (temp == null) {
                        PassiveSkills.AddNewSkillToContainer(skill);
                        SkillPoints_ -= 1;
                        return true;
                    }
                } else {
                    temp = ActiveSkills.GetSkillByName(skill.Name_);
                    if (temp == null) {
                        temp = InActiveSkills.GetSkillByName(skill.Name_);
                    }
                    if (temp == null) {
                        //if this is true, this is a new active skill
                        bool added = false;
                        // A new active skill takes the first "Empty" slot by renaming that slot's
                        // object. The passed skill object itself is stored only when every slot is
                        // used and it goes to the inactive list.
                        foreach (SkillData s in ActiveSkills.SkillDataList_) {
                            if (s.Name_.Equals("Empty")) {
                                s.Name_ = skill.Name_;
                                added = true;
                                break;
                            }
                        }
                        if (!added) {
                            InActiveSkills.AddNewSkillToContainer(skill);
                        }
                        SkillPoints_ -= 1;
                        return true;
                    }
                }
                // Reached for a skill that is already held. Returns false, with no point spent,
                // when the upgrade is refused.
                if (temp != null && temp.UpgradeSkill()) {
                    SkillPoints_ -= 1;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lowers a skill by one level and refunds one point, but only if no other learned skill
        /// depends on its current level. A skill that reaches level 0 is removed completely.
        /// </summary>
        public bool RemoveSkill(SkillData skill) {
            if (skill.Level_ > 0 && CheckPreReqFor(skill)) {
                skill.Level_ -= 1;
                SkillPoints_ += 1;
                if (skill.Level_ == 0) {
                    this.DeleteSkill(skill.Name_);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each PreReqFor string is a one-digit level followed by the name of a skill that needs
        /// this one. For example, "2Fire" means Fire needs this skill at level 2. Returns true when
        /// no array is returned, and false for an empty array.
        /// </summary>
        public bool CheckPreReqFor(SkillData skillToRemove) {
            string[] strings = (string[])WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillToRemove.Name_, "PreReqFor");
            bool toReturn = false;
            if (strings == null) {
                //no skill withs this req
                return true;
            }

            foreach (string s in strings) {
                //check if it has the said skill
                string a = string.Empty + s[0];
                // Only the first character is read as the level, so requirements above 9 cannot be
                // expressed in this format.
                int requiredLevel = Convert.ToInt32(a);
                if (skillToRemove.Level_ > requiredLevel) {
                    //this skill wont matter
                    toReturn = true;
                } else {
                    //its equal, but do we have the said skill?
                    SkillData temp = GetSkill(s.Substring(1, s.Length - 1));
                    // Lowering the skill would break a learned dependent skill, so removal is
                    // refused at once.
                    if (temp == null) {
                        //meaning skill doesnt exist
                        //this skill wont matter
                        toReturn = true;
                    } else {
                        return false;
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Checks whether the player may learn or upgrade the skill. PreReqLevels holds the player
        /// level required for each skill level, indexed by the current level. For example,
        /// {"1","5","10"} with the skill at level 1 needs player level 5.
        /// </summary>
        public bool CheckPreReq(SkillData upgradingSkill) {
            bool toReturn = false;
            SkillData temp = this.GetSkill(upgradingSkill.Name_);
            string[] levelP = (string[])WingedSakuraDefence.Instance.InvokeMethod("Skill" + upgradingSkill.Name_, "PreReqLevels");
            
            if (temp != null) {
                int indexOfLevel = temp.Level_;
                // An index past the end of the array passes. The upgrade itself decides whether
                // the skill can go higher.
                if (indexOfLevel >= levelP.Length) {
                    //already maxed the levels
                    return true;
                } else if (this.Level_ >= Convert.ToInt32(levelP[indexOfLevel])) {
                    return true;
                } else {
                    //not maxed, and level < base level
                    return false;
                }
            } else { //newly learnt
                // A new skill needs the first player level in PreReqLevels and every PreReqSkills
                // entry met. Each entry is a one-digit level plus a skill name, and any unmet
                // entry returns false.
                int levelC = Convert.ToInt32(levelP[0]);
                if (this.Level_ < levelC) {
                    return false;
                }
                string[] skillsP = (string[])WingedSakuraDefence.Instance.InvokeMethod("Skill" + upgradingSkill.Name_, "PreReqSkills");
                if (skillsP == null) {
                    return true;
                }
                // If the skill array is empty, toReturn stays false and the skill cannot be
                // learned.
                foreach (string s in skillsP) {
                    string a = string.Empty + s[0];
                    int requiredLevel = Convert.ToInt32(a);
                    string name = s.Substring(1, s.Length - 1);
                    SkillData temp2 = this.GetSkill(name);
                    if (temp2 != null) {
                        //got the right skill
                        if (temp2.Level_ >= requiredLevel) {
                            //met requirements
                            toReturn = true;
                        } else {
                            //level isnt Right!
                            return false;
                        }
                    } else { //totally dont have the skill.
                        return false;
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Lists requirements for display: first the player-level requirement for the next skill
        /// level (or the last one when the skill is maxed), then every skill prerequisite entry not
        /// yet met, in its raw digit-plus-name form.
        /// </summary>
        public string[] GetPreReqForSkill(SkillData upgradingSkill, string skillName) {
            List<string> listP = new List<string>();
            SkillData temp = null;
            if (upgradingSkill != null) {
                temp = this.GetSkill(upgradingSkill.Name_);
            }
            string[] levelP = (string[])WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillName, "PreReqLevels");

            if (temp != null) {
                int indexOfLevel = temp.Level_;
                // At max level the current level would index past the end of the array, so the
                // last entry is shown instead.
                if (indexOfLevel == temp.GetMaxLevel()) {
                    //already maxed the levels
                    listP.Add(levelP[indexOfLevel - 1]);
                } else {
                    //not maxed, and level < base level
                    listP.Add(levelP[indexOfLevel]);
                }
            } else { //newly learnt
                // A null upgradingSkill, or a skill not yet learned, shows the requirement for the
                // first level.
                listP.Add(levelP[0]);
            }
            string[] skillsP = (string[])WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillName, "PreReqSkills");
            if (skillsP == null) {
                return listP.ToArray();
            }
            foreach (string s in skillsP) {
                string a = string.Empty + s[0];
                int requiredLevel = Convert.ToInt32(a);
                string name = s.Substring(1, s.Length - 1);
                SkillData temp2 = this.GetSkill(name);
                if (temp2 != null) {
                    //got the right skill
                    if (temp2.Level_ >= requiredLevel) {
                        //met requirements
                    } else {
                        //level isnt Right!
                        listP.Add(s);
                    }
                } else { //totally dont have the skill.
                    listP.Add(s);
                }
            }
            return listP.ToArray();
        }

        /// <summary>
        /// Searches the active, inactive and passive lists in turn and removes the skill from the
        /// list where it was found. List.Remove does nothing when the item is absent from a list.
        /// </summary>
        private void DeleteSkill(string nameOfSkill) {
            SkillData temp = ActiveSkills.GetSkillByName(nameOfSkill);
            if (temp == null) {
                temp = InActiveSkills.GetSkillByName(nameOfSkill);
            } else {
                ActiveSkills.SkillDataList_.Remove(temp);
            }
            if (temp == null) {
                temp = PassiveSkills.GetSkillByName(nameOfSkill);
            } else {
                InActiveSkills.SkillDataList_.Remove(temp);
            }
            if (temp != null) {
                PassiveSkills.SkillDataList_.Remove(temp);
            }
            // Keeps four hotkey slots by adding one "Empty" after an active skill is removed.
            if (ActiveSkills.SkillDataList_.Count < 4) {
                ActiveSkills.SkillDataList_.Add(new SkillData("Empty"));
            }
        }

        /// <summary>
        /// Searches passive or active depending on the flag and falls back to the inactive list in
        /// either case.
        /// </summary>
        public SkillData GetSkill(string nameOfSkill, bool isPassive) {
            SkillData temp = null;
            if (isPassive) {
                temp = PassiveSkills.GetSkillByName(nameOfSkill);
            } else {
                temp = ActiveSkills.GetSkillByName(nameOfSkill);
            }
            if (temp == null) {
                temp = InActiveSkills.GetSkillByName(nameOfSkill);
            }
            return temp;
        }

        /// <summary>
        /// Counts active and inactive skills together; active "Empty" placeholders are included.
        /// </summary>
        public int GetNumberOfHotkeyableSkills() {
            return ActiveSkills.SkillDataList_.Count + InActiveSkills.SkillDataList_.Count;
        }

        /// <summary>
        /// Searches active, then inactive, then passive, and returns null if none has the name.
        /// </summary>
        public SkillData GetSkill(string nameOfSkill) {
            SkillData temp = ActiveSkills.GetSkillByName(nameOfSkill);
            if (temp == null) {
                temp = InActiveSkills.GetSkillByName(nameOfSkill);
            }
            if (temp == null) {
                temp = PassiveSkills.GetSkillByName(nameOfSkill);
            }
            return temp;
        }

        /// <summary>
        /// Charges one point only when UpgradeSkill succeeds. Unlike AddSkill, it does not check
        /// prerequisites or whether points are available.
        /// </summary>
        public void UpgradeSkill(SkillData skill) {
            if (skill.UpgradeSkill()) {
                // upgraded!
                SkillPoints_ -= 1;
            }

        }

        /// <summary>
        /// Skill points become half the level, rounded down: level 7 gives 3.
        /// </summary>
        public void ResetSkillPoints() {
            if (Level_ == MAX_LEVEL) {
                SkillPoints_ = Level_;
            }
            SkillPoints_ = (Level_ / 2);
        }

        /// <summary>
        /// Counts real spirits: 8 minus the active placeholders, plus every inactive spirit. With 3
        /// real and 5 "Empty" active slots and 2 inactive spirits, the total is 5.
        /// </summary>
        public int GetTotalSpirits() {
            int totalNumber = 8;
            foreach (AllySpirit s in ActiveSpirits.AllySpiritList_) {
                if (s.Name_.Equals("Empty")) {
                    totalNumber -= 1;
                }
            }
            totalNumber += InActiveSpirits.AllySpiritList_.Count;
            return totalNumber;
        }

        /// <summary>
        /// Real spirits in the eight active slots only.
        /// </summary>
        public int GetTotalActiveSpirits() {
            int totalNumber = 8;
            foreach (AllySpirit s in ActiveSpirits.AllySpiritList_) {
                if (s.Name_.Equals("Empty")) {
                    totalNumber -= 1;
                }
            }
            return totalNumber;
        }

        /// <summary>
        /// Equips a weapon, or treats any other item as an accessory. Whatever the slot held before
        /// is returned to the bag.
        /// </summary>
        public void EquipItemForSpirit(AllySpirit spiritToEquip, Item itemToEquip) {
            Item removedItem = null;
            if (itemToEquip.ItemType_ == Item.ItemType.Weapon) {
                if (spiritToEquip.WeaponSlot != null) {
                    //already has item then remove it
                    removedItem = spiritToEquip.WeaponSlot;
                    ((Weapon)removedItem).EquippedBy = String.Empty;
                }
                // EquippedBy records the wearer's formatted name, which UnEquip later uses to find
                // the spirit.
                spiritToEquip.WeaponSlot = (Weapon)itemToEquip;
                ((Weapon)itemToEquip).EquippedBy = spiritToEquip.NameFormated();
            } else {
                if (spiritToEquip.AccessorySlot != null) {
                    //already has item then remove it
                    removedItem = spiritToEquip.AccessorySlot;
                    ((Accessory)removedItem).EquippedBy = String.Empty;
                }
                spiritToEquip.AccessorySlot = (Accessory)itemToEquip;
                ((Accessory)itemToEquip).EquippedBy = spiritToEquip.NameFormated();
            }
            // The new item leaves the bag, and the displaced one is added back with List.Add,
            // which skips the BagSpace_ check in AddItemToBag.
            this.InventoryItems.InventoryList_.Remove(itemToEquip);
            if (removedItem != null) {
                //add to inventory back
                InventoryItems.InventoryList_.Add(removedItem);
                this.RequireItemSort = true;
            }
            if (!this.Achievements.IsAchievementUnlocked(15)) {
                Achievements.UnlockAchievement(15);
            }
            if (!this.Achievements.IsAchievementUnlocked(16)) {
                this.CheckForSpiritAchievementWeapons();
            }
            if (!this.Achievements.IsAchievementUnlocked(17)) {
                this.CheckForSpiritAchievementWeaponsAndAcc();
            }
        }

        /// <summary>
        /// Finds the wearer from the item's EquippedBy and clears the slot, then adds the item back
        /// to the bag. RequireItemSort is not set here.
        /// </summary>
        public void UnEquip(Item item) {
            AllySpirit ally = null;
            Item itemToBeUneq = null;
            if (item.ItemType_ == Item.ItemType.Weapon) {
                // Spaces are stripped from the stored display name before the lookup by name. If
                // no spirit matches, ally is null and the next line throws.
                ally = GetSpirit(((Weapon)item).EquippedBy.Replace(" ", String.Empty));
                itemToBeUneq = ally.WeaponSlot;
                ((Weapon)itemToBeUneq).EquippedBy = String.Empty;
                ally.WeaponSlot = null;
            } else {
                ally = GetSpirit(((Accessory)item).EquippedBy.Replace(" ", String.Empty));
                itemToBeUneq = ally.AccessorySlot;
                ((Accessory)itemToBeUneq).EquippedBy = String.Empty;
                ally.AccessorySlot = null;
            }
            if (itemToBeUneq != null) {
                InventoryItems.AddToInventory(itemToBeUneq);
                //You must swap to see changes in inventory.
            }
        }

        /// <summary>
        /// Searches active spirits first, then inactive ones, and returns null if neither has the
        /// name.
        /// </summary>
        public AllySpirit GetSpirit(string allySpiritName) {
            AllySpirit theSpirit = ActiveSpirits.GetSpiritByName(allySpiritName);
            if (theSpirit == null) {
                theSpirit = InActiveSpirits.GetSpiritByName(allySpiritName);
            }
            return theSpirit;
        }

        /// <summary>
        /// An already active spirit is swapped within the active slots. An inactive one is moved
        /// into the active slot at the index. Returns false if neither step happens.
        /// </summary>
        public bool SwapSpirit(string spiritNameInitSwap, int indexToSwapWith) {
            AllySpirit spiritInit = ActiveSpirits.GetSpiritByName(spiritNameInitSwap);
            if (spiritInit != null) {
                return ActiveSpirits.SwapElement(indexToSwapWith, spiritNameInitSwap);
            } else if (InActiveSpirits.AddToAnotherContainer(ActiveSpirits, spiritNameInitSwap, indexToSwapWith)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as SwapSpirit, applied to active and inactive skills.
        /// </summary>
        public bool SwapSkill(string skillNameInitSwap, int indexToSwapWith) {
            SkillData skillInit = ActiveSkills.GetSkillByName(skillNameInitSwap);
            if (skillInit != null) {
                return ActiveSkills.SwapElement(indexToSwapWith, skillNameInitSwap);
            } else if (InActiveSkills.AddToAnotherContainer(ActiveSkills, skillNameInitSwap, indexToSwapWith)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// All real spirits: active placeholders are filtered out, and the inactive spirits are
        /// appended after them.
        /// </summary>
        public List<AllySpirit> GetAllSpirits() {
            List<AllySpirit> allSpirits = new List<AllySpirit>();
            allSpirits.AddRange(ActiveSpirits.AllySpiritList_);
            allSpirits.RemoveAll(WSStatic.RemoveEmpty);
            allSpirits.AddRange(InActiveSpirits.AllySpiritList_);
            return allSpirits;
        }
    #endregion
    /// <summary>
    /// False in a new profile. SavePlayerData sets it before serializing, so every written file
    /// stores true.
    /// </summary>
    public bool HasSaved_;

    #region Serialization
    /// <summary>
    /// Returns a fresh starting profile whenever the file cannot be opened or read.
    /// </summary>
    public static PlayerCharacter LoadPlayerSaveFile(string saveProfileName) {

        XmlSerializer serializer = new XmlSerializer(typeof(PlayerCharacter));

        FileStream fileStream;
        try {
            // OpenOrCreate makes an empty file when none exists. Reading that empty file fails
            // below and falls back to a new profile.
            fileStream = new FileStream(WSStatic.GetPath() + saveProfileName, FileMode.OpenOrCreate);
        } catch {
            return new PlayerCharacter(true);
        }
        try {
            // The two string arguments are built the same way as in SavePlayerData, and the two
            // must stay in step for saved files to load.
            Stream decryptedStream = WSStatic.Decrypt(fileStream,
                WingedSakuraDefence.Instance.GameOptionsAndSettings.GetNumberOfOptions() +
                FILEEXT + WSStatic.KPP + WingedSakuraDefence.Instance.LU(),
                    Conversation.MINDY + WSStatic.KPP + "1");
            decryptedStream.Flush();
            PlayerCharacter playerC = serializer.Deserialize(decryptedStream) as PlayerCharacter;
            decryptedStream.Close();
            fileStream.Close();
            return playerC;
        } catch (Exception e) {
            // Any failure in decrypting or deserializing is only logged, and the player gets a new
            // default profile.
            Debug.Log("PlayerCharacter Reading: XML Deserializer has failed.");
            Debug.Log(e);
            fileStream.Close();
            return new PlayerCharacter(true);
        }
    }

    /// <summary>
    /// Overwrites the profile file and returns true once the data is written. It returns false only
    /// when the file cannot be created.
    /// </summary>
    public bool SavePlayerData(string saveProfileName) {
        XmlSerializer serializer = new XmlSerializer(typeof(PlayerCharacter));
        FileStream fileStream = null;
        try {
            // FileMode.Create truncates an existing file, so a failure during serialization can
            // leave the file incomplete.
            fileStream = new FileStream(WSStatic.GetPath() + saveProfileName, FileMode.Create);
        } catch {
            return false;
        }
        if (fileStream != null) {
            // Set before serializing so that the saved copy records that it has been saved.
            HasSaved_ = true;

            Stream encryptedStream = WSStatic.Encrypt(fileStream,
                WingedSakuraDefence.Instance.GameOptionsAndSettings.GetNumberOfOptions() +
                FILEEXT + WSStatic.KPP + WingedSakuraDefence.Instance.LU(),
                        Conversation.MINDY + WSStatic.KPP + "1");
            encryptedStream.Flush();
            serializer.Serialize(encryptedStream, this);
            // The serializing stream is closed before the file stream beneath it, so anything it
            // still holds is written first.
            encryptedStream.Close();
            fileStream.Close();
            return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// XmlSerializer stores enum values by member name, so renaming a member stops files containing
    /// it from loading, while reordering or inserting members does not affect files already saved.
    /// </summary>
    public enum StoryEvents {
        Prologue_Tutorial_1,
        Prologue_Tutorial_2,
        After_Prologue_Tutorial_2,
        New_Spirit,
        Prologue_Tutorial_3,
        After_Prologue_Tutorial_3,
        The_Beginning,
        After_The_Beginning, // NINA, NINO RIVALRY and going off into a path of pasts and futures
        After_FE_Level2,
        Begin_FE_Level3,
        After_FE_Level3,
        Begin_FE_Level4,
        After_FE_Level4,
        Begin_FE_Level5,
        After_FE_Level5,
        Begin_FE_Level6,
        After_FE_Level6,
        Begin_FE_Level7,
        After_FE_Level7,
        Begin_FE_Level8,
        After_FE_Level8, /// ITERATION III PROLOGUE
        Begin_FE_Level9,
        After_FE_Level9,
        Begin_FE_Level10,
        After_FE_Level10,
        Begin_FE_Level11,
        After_FE_Level11,
        Begin_FE_Level12, 
        After_FE_Level12, /// Special Event Mode Level 1
        Begin_SE_Level1,
        After_SE_Level1,
        Begin_SE_Level2,
        After_SE_Level2,
        Begin_SE_Level3,
        After_SE_Level3,
        Begin_SE_Level4,
        After_SE_Level4,
        Begin_SE_Level5,
        After_SE_Level5,
        Begin_SE_Level6,
        After_SE_Level6,
        Begin_SE_Level7,
        After_SE_Level7,
        Begin_SE_Level8,
        After_SE_Level8,
        Begin_SE_Level9,
        After_SE_Level9,
        Begin_SE_Level10,
        After_SE_Level10,
        Begin_SE_Level11,
        After_SE_Level11,
        Begin_SE_Level12,
        After_SE_Level12, /// Tales of Insanity Intro
        Begin_TE_Level1,
        After_TE_Level1,
        Begin_TE_Level2,
        After_TE_Level2,
        Begin_TE_Level3,
        After_TE_Level3,
        Begin_TE_Level4,
        After_TE_Level4,
        Begin_TE_Level5,
        After_TE_Level5,
        Begin_TE_Level6,
        After_TE_Level6,
        Begin_TE_Level7,
        After_TE_Level7,
        Begin_TE_Level8,
        After_TE_Level8,
        Begin_TE_Level9,
        After_TE_Level9,
        Begin_TE_Level10,
        After_TE_Level10,
        Begin_TE_Level11,
        After_TE_Level11,
        Begin_TE_Level12,
        After_TE_Level12,/// Colosseum Mode Level 1 CECELIA
        Begin_4E_Level1,
        After_4E_Level1,
        Begin_4E_Level2,
        After_4E_Level2,
        Begin_4E_Level3,
        After_4E_Level3,
        Begin_4E_Level4,
        After_4E_Level4,
        Begin_4E_Level5,
        After_4E_Level5,
        Begin_4E_Level6,
        After_4E_Level6,
        Begin_4E_Level7,
        After_4E_Level7,
        Begin_4E_Level8,
        After_4E_Level8,
        Begin_4E_Level9,
        After_4E_Level9,
        Begin_4E_Level10,
        After_4E_Level10,
        Begin_4E_Level11,
        After_4E_Level11,
        Begin_4E_Level12,
        After_4E_Level12,/// Ending Scenes
        Done
    }
}
