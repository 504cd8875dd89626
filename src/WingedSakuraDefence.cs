using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game singleton, kept across scenes: the options and settings (loaded at boot, saved when
/// changed), the state of the level being chosen and played, pause flags, reflection helpers for
/// the spirit and skill classes, and the reward data of every level.
/// </summary>
public class WingedSakuraDefence : MonoBehaviour
{
    #region Constants
    private const string LOCAL_USER = "LocalProfile";
    private const string DATA_FRAGMENT_PREFIX = "DFG";
    private const int LEVELS_PER_ENTRANCE = 12;
    #endregion

    #region Singleton
    private static WingedSakuraDefence _instance;
    private bool _isInitialized;

    /// <summary>
    /// The kept instance; found and set up on first use if its Awake has not run yet.
    /// </summary>
    public static WingedSakuraDefence Instance
    {
        get
        {
            if (_instance == null)
            {
                UnityEngine.Object[] found = FindObjectsOfType(typeof(WingedSakuraDefence));
                if (found != null && found.Length > 0)
                    ((WingedSakuraDefence)found[0]).Init();
            }
            return _instance;
        }
    }
    #endregion

    #region Options
    public WSDOptionsAndSettings GameOptionsAndSettings;

    /// <summary>
    /// Set whenever GameOptionsAndSettings changes; the settings file is then written, once the
    /// options menu has closed (its Confirm may wait a frame before it applies every setting).
    /// </summary>
    public bool OptionHasChanged;

    /// <summary>
    /// The options menu object, shared by the title screen and the base.
    /// </summary>
    public GameObject optionsMenu;
    #endregion

    #region Game state
    public Modes.LevelModes LevelMode = Modes.LevelModes.Normal;
    public LevelSelectMenu.Entrance ChosenEntrance;
    /// <summary>
    /// 1-based level of ChosenEntrance.
    /// </summary>
    public int ChosenLevel;
    public LevelSelectMenu.Content ContentBeingPlayed;

    public bool IsPaused;
    public bool IsSPaused;
    public bool DisableSPause;
    public bool DisableNextWave;
    public bool DisablePause;
    public bool NoMoreSmallTalk;
    public bool TransitioningScreen;
    public bool IsTutorial;

    public bool Leaked;
    public bool BossDied;
    public float ClearTime;

    /// <summary>
    /// True until the title screen has shown the logo once.
    /// </summary>
    public bool FirstBoot = true;
    public bool IsNewGame;

    /// <summary>
    /// The spirit whose tooltip descriptions are being shown.
    /// </summary>
    public string SpiritName;
    public bool RequireAchievementRefresh;
    public bool RefreshBag;
    #endregion

    #region Unity methods
    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }

        Init();
    }

    private void Init()
    {
        if (_isInitialized)
            return;
        _isInitialized = true;

        _instance = this;
        DontDestroyOnLoad(gameObject);

        GameOptionsAndSettings = WSDOptionsAndSettings.LoadGameOptions();
        LevelMode = GameOptionsAndSettings.LevelMode;
    }

    void Update()
    {
        if (!optionsMenu.activeSelf)
            SaveOptionsIfChanged();
    }

    void OnApplicationQuit()
    {
        SaveOptionsIfChanged();
    }

    private void SaveOptionsIfChanged()
    {
        if (OptionHasChanged && GameOptionsAndSettings != null)
        {
            OptionHasChanged = false;
            GameOptionsAndSettings.SaveGameOptions();
        }
    }
    #endregion

    #region Reflection
    /// <summary>
    /// Value of a static field or constant of the named class, such as
    /// ("SneakyCat", "DAMAGE") or ("SkillFire", "MAX_LEVEL").
    /// </summary>
    public object InvokeMember(string typeName, string memberName)
    {
        Type type = FindType(typeName);
        const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        FieldInfo field = type.GetField(memberName, flags);
        if (field != null)
            return field.GetValue(null);

        throw new MissingMemberException(typeName, memberName);
    }

    /// <summary>
    /// Calls a static method of the named class, such as ("SkillFire", "GetImageName"), choosing
    /// the overload with as many parameters as there are arguments.
    /// </summary>
    public object InvokeMethod(string typeName, string methodName, object[] parameters = null)
    {
        Type type = FindType(typeName);
        object[] args = parameters ?? new object[0];
        const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        foreach (MethodInfo method in type.GetMethods(flags))
        {
            if (method.Name == methodName && ArgumentsFit(method.GetParameters(), args))
                return method.Invoke(null, args);
        }

        throw new MissingMethodException(typeName, methodName);
    }

    private static bool ArgumentsFit(ParameterInfo[] parameterInfos, object[] args)
    {
        return parameterInfos.Length == args.Length;
    }

    private static Type FindType(string typeName)
    {
        Type type = typeof(WingedSakuraDefence).Assembly.GetType(typeName);
        if (type == null)
            throw new TypeLoadException("No class named " + typeName);
        return type;
    }
    #endregion

    #region Counters and time
    /// <summary>
    /// Restarts the spawn counters that number and sort the spirits of a level.
    /// </summary>
    public static void ResetCounters()
    {
        EnemySpirit.EnemyCounter = 0;
        Spirit.AllyCounter = 0;
    }

    public string GetTime(float seconds)
    {
        return WSStatic.GetTime(seconds);
    }

    /// <summary>
    /// The local user part of the save file key.
    /// </summary>
    public string LU()
    {
        return LOCAL_USER;
    }
    #endregion

    #region Rewards
    /// <summary>
    /// Waves of each level (1 to 12) of each entrance: the wave blocks of the level's coroutine
    /// (LevelN and LevelNEasy have the same count).
    /// </summary>
    private static readonly int[][] WAVES =
    {
        new int[] { 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 1 },
        new int[] { 5, 7, 9, 11, 13, 15, 15, 15, 15, 15, 15, 1 },
        new int[] { 15, 15, 15, 15, 16, 16, 16, 16, 17, 1, 17, 1 },
        new int[] { 17, 17, 17, 17, 18, 18, 18, 18, 1, 1, 1, 1 },
    };

    /// <summary>
    /// The level each entrance plays when ChosenLevel is 0.
    /// </summary>
    private static readonly int[] DEFAULT_LEVEL = { 1, 2, 3, 4 };

    /// <summary>
    /// Crafting and drop items each entrance rewards.
    /// </summary>
    private static readonly string[][] DROPS =
    {
        new string[] { "AppleItem", "CatFurItem", "FeatherItem", "PileOfLeafItem", "CoinItem", "WoodItem" },
        new string[] { "OrangeItem", "SalmonItem", "RiceBowlItem", "JarItem", "RopeItem", "RedCoinItem" },
        new string[] { "BoneItem", "MetalScrapItem", "ScrewItem", "IciclesItem", "SlicedAppleItem", "GoldCoinItem" },
        new string[] { "SlicedOrangeItem", "GoldCoinItem", "KingPlushieItem", "KangarooPlushieItem", "GrimReaperPlushie", "CeciliaPlushieItem" },
    };

    /// <summary>
    /// Equipment each entrance rewards, also as data fragments.
    /// </summary>
    private static readonly string[][] GEAR =
    {
        new string[] { "WoodBow", "ClawItem", "GrimoireItem", "LeapieShieldItem", "SilverRing", "SilverNecklaceItem", "SilverBraceletItem", "HeadbandItem" },
        new string[] { "WoodenCrossbowItem", "GolfBallItem", "KangBoomerangItem", "CannonItem", "GunItem", "ElementalRingItem", "ElementalNecklaceItem", "ElementalBraceletItem" },
        new string[] { "SkeletonWandItem", "SkeletonOrbItem", "SkeletonDogHeadItem", "SkeletonDragonEyeItem", "RoboShieldItem", "RoboRocketItem", "CyborgDragonEyeItem", "BasicOrb" },
        new string[] { "KingWand", "AlistairCrownItem", "AlistairCapeItem", "ReaperScytheItem", "GrimReaperRobe", "CeciliaSwordItem", "CeciliaWingItem", "CeciliaDressItem", "WingedSwordItem" },
    };

    /// <summary>
    /// Materials that upgrade equipment.
    /// </summary>
    private static readonly string[] UPGRADES = { "OreItem", "EnchatStoneItem", "SakuraFlowerItem" };

    /// <summary>
    /// "waves_exp" of a level: the number of waves that ends it and the experience it gives.
    /// </summary>
    public string GetReward(LevelSelectMenu.Entrance entrance, int level, Modes.LevelModes mode)
    {
        int e = (int)entrance;
        int l = RewardLevel(e, level);
        return WAVES[e][l - 1] + "_" + GetExp(e, l, mode);
    }

    /// <summary>
    /// What an item blossom of a level can roll: "ItemClass_Grade", "UnlockRecipe_Grade_ItemClass",
    /// with "DFG" in front for data fragments. Every list holds plain items too, so a blossom whose
    /// fragments are all owned can still roll.
    /// </summary>
    public List<string> GetRewardItemStrings(LevelSelectMenu.Entrance entrance, int level, Modes.LevelModes mode)
    {
        int e = (int)entrance;
        int l = RewardLevel(e, level);
        string grade = GetRewardGrade(e, l, mode).ToString();

        string[] drops = DROPS[e];
        string[] gear = GEAR[e];
        string equipment = gear[(l - 1) % gear.Length];

        List<string> items = new List<string>();
        items.Add(drops[(l - 1) % drops.Length] + "_" + grade);
        items.Add(drops[l % drops.Length] + "_" + grade);
        items.Add(drops[(l + 1) % drops.Length] + "_" + grade);
        items.Add(UPGRADES[(l - 1) % UPGRADES.Length] + "_" + grade);
        items.Add(equipment + "_" + grade);
        items.Add(DATA_FRAGMENT_PREFIX + equipment + "_" + grade);

        // Every third level and the boss level also teach a recipe.
        if (l % 3 == 0 || l == LEVELS_PER_ENTRANCE)
            items.Add(DATA_FRAGMENT_PREFIX + "UnlockRecipe_" + grade + "_" + gear[l % gear.Length]);

        return items;
    }

    private static int RewardLevel(int entrance, int level)
    {
        if (level == 0)
            level = DEFAULT_LEVEL[entrance];
        return Mathf.Clamp(level, 1, LEVELS_PER_ENTRANCE);
    }

    /// <summary>
    /// 75 for the first level, 25 more for each level after it across the entrances, scaled by
    /// the mode (Easy and the tutorial half, Hard 1.5x, Insane double).
    /// </summary>
    private static int GetExp(int entrance, int level, Modes.LevelModes mode)
    {
        int baseExp = 50 + 25 * (entrance * LEVELS_PER_ENTRANCE + level);
        float modifier = 1f;
        switch (mode)
        {
            case Modes.LevelModes.Easy:
            case Modes.LevelModes.Tutorial:
                modifier = 0.5f;
                break;
            case Modes.LevelModes.Hard:
                modifier = 1.5f;
                break;
            case Modes.LevelModes.Insane:
                modifier = 2f;
                break;
        }
        return Mathf.RoundToInt(baseExp * modifier / 5f) * 5;
    }

    /// <summary>
    /// C on the first entrance in Easy and Normal, one grade up for each later entrance, each mode
    /// above Normal and the second half of an entrance, at most SSS.
    /// </summary>
    private static Item.Grade GetRewardGrade(int entrance, int level, Modes.LevelModes mode)
    {
        int modeStep = 0;
        if (mode == Modes.LevelModes.Hard)
            modeStep = 1;
        else if (mode == Modes.LevelModes.Insane)
            modeStep = 2;

        int grade = entrance + modeStep + (level > LEVELS_PER_ENTRANCE / 2 ? 1 : 0);
        return (Item.Grade)Mathf.Clamp(grade, (int)Item.Grade.C, (int)Item.Grade.SSS);
    }
    #endregion
}
