/*
 * Keeps one persistent player controller alive across scenes and runs each level's Energy and
 * SpiritualEnergy economy. Awake makes the first instance the static Instance, marks it
 * DontDestroyOnLoad and destroys any later copy; LoadData or NewGame then supply the
 * PlayerCharacter. Setting BeginLevel to true restarts the regen timers and starting values, and
 * Update then ticks those timers, applies regeneration or transformation drain, and handles the
 * transform key. Setting it to false runs Reset, which clears level state and deactivates the
 * spirit and skill controllers. The Energy and SpiritualEnergy setters clamp every write to
 * 0..NUMBER_CAP.
 */
using System.IO;
using UnityEngine;
using System.Collections.Generic;

public class PlayerController : MonoBehaviour {

    /// <summary>
    /// Upper bound used by the Energy and SpiritualEnergy setters; setting Energy to 1200, for
    /// example, stores 999.
    /// </summary>
    private const int NUMBER_CAP = 999;

#region variables
    public GameObject playerSpiritController;
    public GameObject playerSkillController;
    public SkillObjectsCache skillObjectCache;
    public Minichat miniChatHandler;
    /// <summary>
    /// Filled by the SteamLeaderboard property on its first non-null lookup.
    /// </summary>
    private SteamLeaderboards _steamLeaderboards;
    
    /// <summary>
    /// Backing field for Instance, assigned by the first Awake, or found by the "Player" tag if
    /// Instance is read before that.
    /// </summary>
    private static PlayerController instance_ = null;
    private bool _isTransformed = false;
    /// <summary>
    /// Created lazily by AccidentlySoldItems and emptied each time a level begins.
    /// </summary>
    private List<Item> _accidentlySoldItems = null;
    private PlayerCharacter _player;
    
    /// <summary>
    /// Static guard shared by every PlayerController: the first Awake sets it so later instances
    /// destroy themselves, and OnApplicationQuit clears it.
    /// </summary>
    public static bool IsAwake = false;
    private bool _beginLevel = false;
    private bool _stopFieldTime = false;
    /// <summary>
    /// Counts down the StopFieldTime effect; it is created or restarted when a level begins, so
    /// SetStopFieldTime needs BeginLevel to have been set true first.
    /// </summary>
    private CooldownHandler _stopFieldTimeCD = null;
    /// <summary>
    /// Paces SE regeneration or transformation drain, with a period of 1 set in BeginLevel.
    /// </summary>
    private CooldownHandler _spiritualEnergyTimer = null;
    /// <summary>
    /// Paces Energy regeneration, with a period of 2 set in BeginLevel; it is not created for the
    /// tutorial.
    /// </summary>
    private CooldownHandler _energyTimer = null;

    // character stats
    public int TransformationCost;
    /// <summary>
    /// Awake and Reset set these to 100/25/250/85 when the player has no "Transformation" skill,
    /// and to 0 when it has one.
    /// </summary>
    public int TransformationDepleteRate;
    public int TransformationSERequirement;
    public int DeTransformationSE;
    // temp control doesn't go into savefile
    [HideInInspector]
    public bool DisableKeys = false;
    /// <summary>
    /// Written through the Energy property so it stays in 0..999, except in Reset, which zeroes the
    /// field directly.
    /// </summary>
    private double _energy;
    // additional variables to make enemies "drop sp, etc on dyings"
    public int SpiritualEnergyKill = 0;
    public double EnergyKill = 0;
    // bonus stats
    private double _bonusEnergy;
    private double _bonusEnergyRegen;
    private int _spiritaulEnergy;
    private int _bonusSE;
    private int _bonusSERegen;
    // helper var - after certain clear stage prevent transformation
    public bool ForbiddenTransformation = false;
    // store the gameObject of this
    [HideInInspector]
    public GameObject AlliesInPlayfieldContainer;

#endregion

    #region Steam Leaderboards
    /// <summary>
    /// Looks up the SteamLeaderboards component on this GameObject lazily and keeps it once found;
    /// if none is attached it returns null and looks again on the next read.
    /// </summary>
    public SteamLeaderboards SteamLeaderboard
    {
        get
        {
            if(_steamLeaderboards == null)
            {
                _steamLeaderboards = (SteamLeaderboards)GetComponent(typeof(SteamLeaderboards));
            }

            return _steamLeaderboards;
        }
    }
    #endregion

    /// <summary>
    /// Returns the cached controller; if none is cached yet, it searches for the object tagged
    /// "Player" and takes its PlayerController, which stays null if no such object exists.
    /// </summary>
    public static PlayerController Instance
    {
        get
        {
            if(instance_ == null)
            {
                GameObject playerObject_ = GameObject.FindGameObjectWithTag("Player");

                if(playerObject_ != null)
                {
                    instance_ = playerObject_.GetComponent<PlayerController>();
                }
                print("Error - Should already be included in scene");
            }

            return instance_;
        }
    }

    public bool IsTransformed
    {
        get
        {
            return _isTransformed;
        }
    }

    public List<Item> AccidentlySoldItems 
    {
        get
        {
            if(_accidentlySoldItems == null)
            {
                _accidentlySoldItems = new List<Item>();
            }

            return _accidentlySoldItems;
        }
    }

    public PlayerCharacter Player
    {
        get
        {
            return _player;
        }
    }

    /// <summary>
    /// True starts a level: it re-enables keys, refreshes the spirit counter, restarts the timers
    /// and seeds Energy from BonusEnergy and SpiritualEnergy from BonusSE. False runs Reset.
    /// </summary>
    public bool BeginLevel
    {
        get
        {
            return _beginLevel;
        }

        set
        {
            _beginLevel = value;

            if(_beginLevel)
            {
                DisableKeys = false;

                // Player must already exist (from Awake, LoadData or NewGame), since it is
                // dereferenced here.
                Player.SpiritCounter.UpdateTempList();

                if(_spiritualEnergyTimer != null)
                {
                    // Existing handlers are reused: their max is restored and their current
                    // cooldown zeroed instead of allocating new ones.
                    _spiritualEnergyTimer.SetMaxCD(1);
                    _spiritualEnergyTimer.Cooldown = 0;
                }
                else
                {
                    _spiritualEnergyTimer = new CooldownHandler("SpiritualEnergyTimer", 0, 1);
                }

                if (_stopFieldTimeCD != null)
                {
                    _stopFieldTimeCD.SetMaxCD(1);
                    _stopFieldTimeCD.Cooldown = 0;
                }
                else
                {
                    _stopFieldTimeCD = new CooldownHandler("StopFieldTime", 0, 1);
                }

                // In the tutorial Energy starts at zero and the energy timer is neither created
                // nor restarted, so a timer left from an earlier level keeps its state.
                if(WingedSakuraDefence.Instance.IsTutorial)
                {
                    Energy = 0d;
                }
                else
                {
                    Energy = BonusEnergy;

                    if (_energyTimer != null)
                    {
                        _energyTimer.SetMaxCD(2);
                        _energyTimer.Cooldown = 0;
                    }
                    else
                    {
                        _energyTimer = new CooldownHandler("EnergyTimer", 0, 2);
                    }
                }

                SpiritualEnergy = BonusSE;
                SixteenTenAspectRatioCheck();
                // Once cleared, items sold during an earlier level no longer match in
                // GetBuyBackItemIsMatch.
                AccidentlySoldItems.Clear();
            }
            else
            {
                Reset();
            }
        }
    }

    public bool StopFieldTime
    {
        get
        {
            return _stopFieldTime;
        }
    }

#region Load/New Data File
    /// <summary>
    /// Loads into a temporary PlayerCharacter and adopts it only when HasSaved_ is true, then
    /// upgrades items, patches the save and initializes achievements; on false the current Player
    /// is left unchanged and the caller can fall back to NewGame.
    /// </summary>
    public bool LoadData(string fileName)
    {
        PlayerCharacter pChar = PlayerCharacter.LoadPlayerSaveFile(fileName);

        if (pChar.HasSaved_)
        {
            _player = pChar;
            _player.CallUpgradeOnAllItems();
            _player.PatchSaveFile();
            _player.Achievements.InitSteamStuff();
        }

        return pChar.HasSaved_;
    }

    public void NewGame()
    {
        _player = new PlayerCharacter(true);
        _player.Achievements.InitSteamStuff();
    }
#endregion

#region Properties
    /// <summary>
    /// Writes are clamped, so 1200 becomes 999 and -5 becomes 0; += and -= go through the same
    /// clamp.
    /// </summary>
    public double Energy
    {
        get
        {
            return _energy;
        }

        set
        {
            _energy = value;

            if(_energy > NUMBER_CAP)
            {
                _energy = NUMBER_CAP;
            }
            else if(_energy < 0)
            {
                _energy = 0;
            }
        }
    }

    /// <summary>
    /// Bonus values are only floored at 0 and have no upper cap.
    /// </summary>
    public double BonusEnergy
    {
        get
        {
            return _bonusEnergy;
        }

        set
        {
            _bonusEnergy = value;

            if(_bonusEnergy < 0)
            {
                _bonusEnergy = 0;
            }
        }
    }

    public double BonusEnergyRegen
    {
        get
        {
            return _bonusEnergyRegen;
        }

        set
        {
            _bonusEnergyRegen = value;

            if (_bonusEnergyRegen < 0)
            {
                _bonusEnergyRegen = 0;
            }
        }
    }

    /// <summary>
    /// Same 0..999 clamp as Energy, applied to an int.
    /// </summary>
    public int SpiritualEnergy
    {
        get
        {
            return _spiritaulEnergy;
        }

        set
        {
            _spiritaulEnergy = value;

            if(_spiritaulEnergy > NUMBER_CAP)
            {
                _spiritaulEnergy = NUMBER_CAP;
            }
            else if(_spiritaulEnergy < 0)
            {
                _spiritaulEnergy = 0;
            }
        }
    }

    public int BonusSE
    {
        get
        {
            return _bonusSE;
        }

        set
        {
            _bonusSE = value;

            if(_bonusSE < 0)
            {
                _bonusSE = 0;
            }
        }
    }

    public int BonusSERegen
    {
        get
        {
            return _bonusSERegen;
        }

        set
        {
            _bonusSERegen = value;

            if(_bonusSERegen < 0)
            {
                _bonusSERegen = 0;
            }
        }
    }
#endregion

    /// <summary>
    /// Only the first instance initializes: it becomes Instance, gets a fresh PlayerCharacter,
    /// zeroes energies and bonuses, chooses transformation stats and survives scene loads. Any
    /// later copy destroys its own GameObject.
    /// </summary>
    public void Awake()
    {
        if(!IsAwake)
        {
            IsAwake = true;
            instance_ = this;
            _player = new PlayerCharacter(false);

            SpiritualEnergy = 0;
            Energy = 0;

            BonusEnergy = 0;
            BonusEnergyRegen = 0;

            BonusSE = 0;
            BonusSERegen = 0;
            
            // Same stat choice as in Reset: defaults when the player lacks the "Transformation"
            // skill, zeros when it has it.
            if(Player.GetSkill("Transformation", true) == null)
            {
                TransformationCost = 100;
                TransformationDepleteRate = 25;
                TransformationSERequirement = 250;
                DeTransformationSE = 85;
            }
            else
            {
                TransformationCost = 0;
                TransformationDepleteRate = 0;
                TransformationSERequirement = 0;
                DeTransformationSE = 0;
            }

            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyObject(gameObject);
        }
    }

    private void OnApplicationQuit()
    {
        // Autosaves to a fixed file name only when StoryEvent, cast to int, exceeds 4; clearing
        // IsAwake afterwards lets a new instance initialize.
        if(_player != null && (int)_player.StoryEvent > 4)
        {
            _player.SavePlayerData("WSMA_AutoSave.wsdat");
        }

        IsAwake = false;
    }

    public void SixteenTenAspectRatioCheck()
    {
        miniChatHandler.ResetMiniChatPositions();
    }

#region Game Loop Update
    /// <summary>
    /// Player.Update and GameTimer advance every frame whatever the level or pause state. Level
    /// logic runs only while BeginLevel is true, and that setter guarantees _spiritualEnergyTimer
    /// exists for the unchecked calls below.
    /// </summary>
    void Update()
    {
        if(_player != null)
        {
            _player.Update();
            _player.GameTimer += Time.deltaTime;
        }

        if(_beginLevel)
        {
            // Transform keybind press key
            if(Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerTransform) 
                && _player.CanTransform)
            {
                PerformTransformation();
            }

            if(!WingedSakuraDefence.Instance.IsPaused)
            {
                // de-transform when SE too low
                if(_isTransformed && _spiritaulEnergy < DeTransformationSE)
                {
                    _isTransformed = false;
                }

                // Called only while unpaused, so paused time does not run down the stop-field
                // countdown.
                UpdateStopFieldTime();
                _spiritualEnergyTimer.UpdateCD();

                if(_energyTimer != null)
                {
                    _energyTimer.UpdateCD();
                    if (_energyTimer.IsReady())
                    {
                        // Adds the Energy regen once per ready tick of the energy timer, then
                        // refills the timer.
                        Energy += _bonusEnergyRegen;
                        _energyTimer.SetCDToMax();
                    }
                }

                // Each ready tick either drains TransformationDepleteRate while transformed and
                // not forbidden, or adds the SE regen. With defaults, transformed at 200 SE, five
                // ticks leave 75, which is below 85, so the next update ends the transformation.
                if(_spiritualEnergyTimer.IsReady())
                {
                    // subtract the deplementation rate and add the regeneration
                    if (_isTransformed && !ForbiddenTransformation)
                    {
                        SpiritualEnergy -= TransformationDepleteRate;
                    }
                    else
                    {
                        SpiritualEnergy += _bonusSERegen;
                    }

                    _spiritualEnergyTimer.SetCDToMax();
                }
            }
        }
    }
#endregion

    /// <summary>
    /// Acts when not paused or when IsSPaused is set. Entering needs SE strictly above
    /// TransformationSERequirement and subtracts TransformationCost from the field, so with
    /// defaults 300 SE becomes 200. Leaving costs nothing; any other case plays the error sound.
    /// </summary>
    public void PerformTransformation()
    {
        if (!WingedSakuraDefence.Instance.IsPaused || WingedSakuraDefence.Instance.IsSPaused)
        {
            // check to see if it is already transformed
            if (!_isTransformed && _spiritaulEnergy > TransformationSERequirement)
            {
                _spiritaulEnergy -= TransformationCost;
                _isTransformed = true;
            }
            else if (_isTransformed)
            {
                _isTransformed = false;
            }
            else
            {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error);
            }
        }
    }

    /// <summary>
    /// While the flag is on, the handler is advanced each update and the flag is cleared once the
    /// handler reports ready.
    /// </summary>
    private void UpdateStopFieldTime()
    {
        if(StopFieldTime)
        {
            if(_stopFieldTimeCD.IsReady())
            {
                _stopFieldTime = false;
            }
            else
            {
                _stopFieldTimeCD.UpdateCD();
            }           
        }
    }

#region Stuff - Clear Time/Get Coins
    public string GetCoins()
    {
        return _player.SakuraCoin_.ToString("N0");
    }

    public string GetTime()
    {
        return WSStatic.GetTime((int)Player.GameTimer);
    }

    /// <summary>
    /// Splits FastestClearTime in whole seconds into hours, minutes and seconds: 3725 gives 1 h
    /// with 125 left, then 2 min with 5 left, so "01:02:05". If the game was never completed it
    /// returns "Not Cleared", whatever time is stored.
    /// </summary>
    public string GetClearTime()
    {
        int hh = 0;
        int mm = 0;
        int ss = 0;

        ss = (int)Player.FastestClearTime;
        if(ss/3600 >= 1)
        {
            hh = ss/3600;
            ss -= (hh*3600);
        }
        
        if(ss/60 >= 1)
        {
            mm = ss/60;
            ss -= (mm*60);
        }

        if(Player.NumberOfTimesCompleted == 0)
        {
            return "Not Cleared";
        }

        return hh.ToString("00") + ":" + mm.ToString("00") + ":" + ss.ToString("00");
    }
#endregion

    /// <summary>
    /// Runs when BeginLevel is set false. The regen fields are set to 1 directly, controllers are
    /// turned off, energies and kill rewards zeroed, the minichat closed, transformation stats
    /// chosen again, and CanTransform recomputed from level progress.
    /// </summary>
    private void Reset()
    {
        _bonusEnergyRegen = 1;
        _bonusSERegen = 1;

        // The indicator is hidden before ActivateControllers(false) deactivates its parent.
        GetAllySpiritIndicatorObject().SetActive(false);
        AlliesInPlayfieldContainer = null;
        ActivateControllers(false);
        _energy = 0;
        BonusEnergy = 0;
        SpiritualEnergy = 0;
        SpiritualEnergyKill = 0;
        EnergyKill = 0;
        BonusSE = 0;
        miniChatHandler.SetNeedToClose(false);
        miniChatHandler.SetStartCounter(false);
        miniChatHandler.SetLargeCounter(false);
        miniChatHandler.TweenBackwards(1);
        miniChatHandler.TweenBackwards(2);
        miniChatHandler.TweenBackwards(3);

        if(Player.GetSkill("Transformation", true) == null)
        {
            TransformationCost = 100;
            TransformationDepleteRate = 25;
            TransformationSERequirement = 250;
            DeTransformationSE = 85;
        }
        else
        {
            TransformationCost = 0;
            TransformationDepleteRate = 0;
            TransformationSERequirement = 0;
            DeTransformationSE = 0;
        }
        if(WingedSakuraDefence.Instance.BossDied)
        {
            WingedSakuraDefence.Instance.BossDied = false;
        }

        _stopFieldTime = false;
        ForbiddenTransformation = false;
        _isTransformed = false;

        // CanTransform depends only on this progress entry and is recomputed at every level end.
        if(_player.LevelProgressData[2].IsLevelCompleted(9))
        {
            _player.CanTransform = true;
        }
        else
        {
            _player.CanTransform = false;
        }
    }

    /// <summary>
    /// Truncates toward zero before adding: 12.7 adds 12 SE (subject to the 999 cap) and returns 12
    /// even if the cap cut the gain.
    /// </summary>
    public int SetSEBasedOnTime(float time_)
    {
        int timeSE = (int)time_;
        SpiritualEnergy += timeSE;
        return timeSE;
    }

    /// <summary>
    /// Truncates, then halves with integer division: 7.9 becomes 7, then 3, so Energy rises by 3
    /// and 3 is returned.
    /// </summary>
    public double SetEnergyBasedOnTime(float time_)
    {
        double timeSE = (int)time_ / 2;
        Energy += timeSE;
        return timeSE;
    }

    /// <summary>
    /// Sets the countdown length to duration and starts it full; UpdateStopFieldTime clears the
    /// flag when it runs out.
    /// </summary>
    public void SetStopFieldTime(float duration)
    {
        _stopFieldTimeCD.SetMaxCD(duration);
        _stopFieldTimeCD.SetCDToMax();
        _stopFieldTime = true;
    }

#region Scripts Activation
    /// <summary>
    /// Objects are activated before ManualStart runs on their components; turning them off only
    /// clears HasStarted.
    /// </summary>
    public void ActivateControllers(bool on)
    {
        playerSpiritController.SetActive(on);
        playerSkillController.SetActive(on);

        if(on)
        {
            GetPlayerSpiritControllerComponent().ManualStart();
            GetPlayerSkillControllerComponent().ManualStart();
        }
        else
        {
            GetPlayerSpiritControllerComponent().HasStarted = false;
            GetPlayerSkillControllerComponent().HasStarted = false;
        }
    }

#endregion

    /// <summary>
    /// True when any item in the sold list compares equal to item with ==.
    /// </summary>
    public bool GetBuyBackItemIsMatch(Item item)
    {
        foreach(Item curItem in AccidentlySoldItems)
        {
            if(item == curItem)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The indicator must be the first child of the spirit controller object.
    /// </summary>
    public GameObject GetAllySpiritIndicatorObject()
    {
        return playerSpiritController.transform.GetChild(0).gameObject;
    }

    public PlayerSpiritController GetPlayerSpiritControllerComponent()
    {
        return (PlayerSpiritController)playerSpiritController.GetComponent(typeof(PlayerSpiritController)); 
    }

    public PlayerSkillController GetPlayerSkillControllerComponent()
    {
        return (PlayerSkillController)playerSkillController.GetComponent(typeof(PlayerSkillController));
    }
}
