/*
 * Runs one level: it resets shared game state when the scene starts, moves waves forward on a
 * 30-second timer, places enemy spawners on five fixed rows, and decides when the level is won or
 * lost. Update drives everything. While the game is unpaused and the level has begun, it ticks the
 * wave timer and calls NextWave, runs the win check once the counter passes _numberOfWaves and
 * _allWavesSpawned is set, and checks the field generator for a loss. Both outcomes go through
 * CommonLevelFinishStuff, which pauses the game. After a loss, _hasInit is set, so later Update
 * calls wait out a 0.25 cooldown, read the popup answer and fade to the same scene or to Room.
 * Survival mode runs coroutines started by PrepareSurvivalMode; each one polls until _waveCounter
 * moves ahead of _currentWave and then spawns one wave, often through pattern coroutines started
 * by name, while derived classes supply PlayBGM.
 */
#region

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

#endregion

/// <summary>
/// 	<para>
/// 		This is the base class for the levels in the game. Takes care of enemy spawning, updating
/// 		wave counters, and level finishing and level initialization
/// 	</para>
/// </summary>
public abstract class LevelManager : MonoBehaviour
{
    #region Constants

    /// <summary>
    /// Start passes this as both arguments of the wave CooldownHandler. Update calls NextWave
    /// whenever that handler reports ready, and NextWave refills it with SetCDToMax, so this value
    /// sets the spacing between automatic wave advances.
    /// </summary>
    protected const float WAVE_TIMER = 30.0f;

    #endregion

    #region Public Variables

    /// <summary>
    /// 	<para>
    /// 		The gameobject prefab that spawns enemies
    /// 	</para>
    /// </summary>
    public GameObject spawnerPrefab;

    /// <summary>
    /// 	<para>
    /// 		This is important for entrance-levels just so that there will be no null reference exceptions
    /// 	</para>
    /// </summary>
    public Conversation convo;

    /// <summary>
    /// 	<para>
    /// 		The page that appears when you win or lose a level
    /// 	</para>
    /// </summary>
    public LevelFinish levelFinishPage;

    /// <summary>
    /// 	<para>
    /// 		The gameobject that changes the wave number at the top left corner
    /// 	</para>
    /// </summary>
    public WaveText waveText;

    /// <summary>
    /// 	<para>
    /// 		The gameobject that Informs how much Additional SE and Energy you have gained before entering the next wave
    /// 	</para>
    /// </summary>
    public SENextLevelText seNextLevelText;

    /// <summary>
    /// 	<para>
    /// 		This is the Resume Pause Button,  which is turned off during the ColorScene.
    /// 	</para>
    /// </summary>
    public GameObject uiStuff;

    /// <summary>
    /// 	<para>
    /// 		This is activated when f the Skill UI is enabled
    /// 	</para>
    /// </summary>
    public GameObject skillUiStuff;

    /// <summary>
    /// 	<para>
    /// 		This is the Restart or Back to Main popup window.
    /// 	</para>
    /// </summary>
    public BuySellConfirmation yesNoPopup;

    #endregion

    #region Private Variables

    /// <summary>
    /// Row numbers 1 to 5, filled once in Awake. The pattern coroutines shuffle it in place and
    /// read indices 0 to 4, so the groups spawned between two shuffles land on distinct rows. Boss
    /// spawns read randomRow[0]. RngSpawn15 declares a local list with the same name, so its
    /// shuffles never touch this field.
    /// </summary>
    private List<int> randomRow;

    /// <summary>
    /// Enemy names for survival, taken from the player's saved list in Start and left unset for
    /// other content. The RngSpawn coroutines may take entry 6 out as the boss and reshuffle the
    /// list once per wave. Patterns index it directly up to index 5, so those patterns need at
    /// least six names.
    /// </summary>
    private List<string> _randomEnemiesToSpawn;
    /// <summary>
    /// Set by CommonLevelFinishStuff after a loss. While it is true, Update handles the restart
    /// popup. It is cleared as soon as the popup answer has been acted on, so the fade and the
    /// controller shutdown are issued only once.
    /// </summary>
    private bool _hasInit    = false;
    /// <summary>
    /// Set when Yes is acted on. The No branch in Update tests only that the popup is hidden, so
    /// without this flag the popup closing after Yes would also start the No path.
    /// </summary>
    private bool _clickedYes = false;

    #endregion

    /// <summary>
    /// 	<para>
    /// 		This is true when the FieldGenerator is destroyed
    /// 	</para>
    /// </summary>
    [HideInInspector]
    public bool FieldGeneratorDestroyed = false;

    /// <summary>
    /// 	<para>
    /// 		This is the element that weights 100 weight when all enemies touch it. The level does not end if this element
    /// 		still has health and there are no monsters.
    /// 	</para>
    /// </summary>
    public FieldGenerator FieldGen;

    /// <summary>
    /// 	<para>
    /// 		This represents the amount of Exp the player will earn if the level is completed conditionally (Killing all
    /// 		monsters or defeating a boss)
    /// 	</para>
    /// </summary>
    [HideInInspector]
    public long Exp;

    /// <summary>
    /// 	<para>
    /// 		This is the bonus exp the player will get depending on level time completion
    /// 	</para>
    /// </summary>
    [HideInInspector]
    public float BonusExp = 0f;

    /// <summary>
    /// 	<para>
    /// 		This is used for tutorials in which popups appear, all of them either disable or enable pausing via this
    /// 		property
    /// 	</para>
    /// </summary>
    [HideInInspector]
    public bool DisablePause = false;

    /// <summary>
    /// 	<para>
    /// 		This is the bonus number acquired from losing and retaining a streak of wins
    /// 	</para>
    /// </summary>
    [HideInInspector]
    public int SakuraCoin;

    /// <summary>
    /// 	<para>
    /// 		This is preventing the sudden restarts;
    /// 	</para>
    ///	</summary>
    private CooldownHandler _initCD;

    public bool LevelStarted;

    /// <summary>
    /// The counter stays one ahead of the wave the player sees: UpdateWaveTextMesh shows
    /// _waveCounter - 1, and the survival results save the same value, so a counter of 8 is shown
    /// and saved as wave 7. Start sets it, and in this class only NextWave increments it.
    /// </summary>
    protected int _waveCounter;
    /// <summary>
    /// The last wave of the level. Update stops ticking the wave timer once _waveCounter passes it,
    /// and the survival coroutines stop once _currentWave reaches _numberOfWaves + 1. Start assigns
    /// it only for survival content.
    /// </summary>
    protected int _numberOfWaves;
    /// <summary>
    /// The wave the survival coroutines last spawned for. It starts equal to _waveCounter, and each
    /// coroutine waits until the counter moves past it, spawns, and then catches it up.
    /// PrepareSurvivalMode and BossSummonFromSurvival choose their pattern set from this value.
    /// </summary>
    protected int _currentWave;
    /// <summary>
    /// Appended to _levelName to form the key used in LevelsCompleted. For example, a _levelName of
    /// A with level 2 gives the key A2.
    /// </summary>
    protected int _levelChosen;

    /// <summary>
    /// 	<para>
    /// 		This is used for the outcome when the player Clears a level
    /// 	</para>
    /// </summary>
    protected string _levelName;

    /// <summary>
    /// 	<para>
    /// 		This is the time youll have to deafeat all enemies before commencing to next wave
    /// 	</para>
    /// </summary>
    protected CooldownHandler _waveTimer;

    /// <summary>
    /// 	<para>
    /// 		This is accessing certain PlayerController scripts
    /// 	</para>
    /// </summary>
    protected PlayerController _playerController;

    /// <summary>
    /// 	<para>
    /// 		Simple feature to see how fast you've cleared a certain level.
    /// 	</para>
    /// </summary>
    protected float _clearTimer;

    /// <summary>
    /// 	<para>
    /// 		Used for EntranceBack Button which is only enabled when a level is cleared or is still in progress or if it is
    /// 		on a survival mode.
    /// 	</para>
    ///	</summary>
    protected bool _allWavesSpawned = false;

    /// <summary>
    /// Taken in Start from the object tagged Map, but only when it is not already assigned.
    /// </summary>
    protected MapGenerator _mapGenerator;

    /// <summary>
    /// A single 0.05-second wait, created in Start and yielded by every survival polling loop.
    /// Because the same instance is reused, a poll does not allocate a new wait object each time.
    /// </summary>
    protected WaitForSeconds _waitForSeconds;

    /// <summary>
    /// Cache behind MyTransform, filled on first access.
    /// </summary>
    protected Transform _myTransform;

    /// <summary>
    /// 	<para>
    /// 		All level managers will play their own background music, this is the only method that most classes derived
    /// 		from this class will need to override
    /// 	</para>
    /// </summary>
    public abstract void PlayBGM();

    /// <summary>
    /// 	<para>
    /// 		The current number of monster waves (Spawners) that have been spawned
    /// 	</para>
    /// </summary>
    public int WaveCounter
    {
        get { return _waveCounter; }
    }

    /// <summary>
    /// 	<para>
    /// 		Gets a reference to the WaveTimer CooldownHandler
    /// 	</para>
    /// </summary>
    public CooldownHandler WaveTimer
    {
        get { return _waveTimer; }
    }

    /// <summary>
    /// Fetches the component's transform on first access and returns the cached value on later
    /// calls.
    /// </summary>
    public Transform MyTransform
    {
        get
        {
            if (_myTransform == null)
            {
                _myTransform = transform;
            }

            return _myTransform;
        }
    }

    /// <summary>
    /// Spawner positions share x = 1920 and are 135 units apart in y, from 135 for row 5 up to 675
    /// for row 1. SpawnEnemySpirit maps row numbers onto these and sends each spawner the direction
    /// (-1, 0, 0), toward smaller x.
    /// </summary>
    protected Vector3 ROW_5_POSITION = new Vector3(1920.0f, 135.0f, 0.0f);
    protected Vector3 ROW_4_POSITION = new Vector3(1920.0f, 270.0f, 0.0f);
    protected Vector3 ROW_3_POSITION = new Vector3(1920.0f, 405.0f, 0.0f);
    protected Vector3 ROW_2_POSITION = new Vector3(1920.0f, 540.0f, 0.0f);
    protected Vector3 ROW_1_POSITION = new Vector3(1920.0f, 675.0f, 0.0f);

    #region MonoBehaviour callbacks

    /// <summary>
    /// 	<para>
    /// 		This moves all the rewusable objects (Sword slash and Attack projectiles) so that no amount of those remain
    /// 		to ruin a new level.
    /// 	</para>
    /// </summary>
    protected void Awake()
    {
        // Awake runs before this component's Start, so pooled objects are moved aside before any
        // of the level setup below takes place.
        ReusableObjects.Instance.MoveAllObjectsToUnsedPosition();

        // random int list that contains 1-5, this is for a method that spawns enemies randomly at certain rows
        randomRow = new List<int> ();
        // Five entries, one per row, so the patterns can read indices 0 to 4 after any shuffle.
        randomRow.Add (1);
        randomRow.Add (2);
        randomRow.Add (3);
        randomRow.Add (4);
        randomRow.Add (5);
    }

    /// <summary>
    /// 	<para>
    /// 		Initializes variables and accesses certain scripts and such, also shuffles list of enemies if it is a survival
    /// 		level
    /// 	</para>
    /// </summary>
    protected void Start()
    {
        _waitForSeconds = new WaitForSeconds (0.05f);

        // Clears the shared transition and leak flags before the first Update of this level,
        // because Update's finish paths and other objects read the shared WingedSakuraDefence
        // instance.
        WingedSakuraDefence.Instance.TransitioningScreen = false;
        WingedSakuraDefence.Instance.Leaked              = false;

        // Audio files are reloaded first and then every source is stopped. Music for this level is
        // left to PlayBGM in the derived class.
        WSAudioManager.Instance.ReloadAudioFiles();

        WSAudioManager.Instance.StopAllAudioSources();

        // Each Start creates a new object named PassiveSkills that carries a
        // PlayerPassiveSkillController.
        var psc = new GameObject ("PassiveSkills");
        psc.AddComponent<PlayerPassiveSkillController>();

        WingedSakuraDefence.ResetCounters();

        // Finds the player by object name. The scene must contain an object named Player with a
        // PlayerController, because GameObject.Find returns null when there is none and the
        // GetComponent call would then throw. BeginLevel starts false; in the shown code, the
        // survival coroutines set it true after the first wave advance.
        _playerController               = (PlayerController) GameObject.Find ("Player").GetComponent (typeof (PlayerController));
        _playerController.BeginLevel    = false;

        // Controllers are switched on at the start of each level. Both restart paths in Update
        // switch them off again before fading out.
        _playerController.ActivateControllers (true);

        // Survival resumes from the saved wave number and plays a block of 15 waves in this scene.
        if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
        {
            // At int.MaxValue, adding 14 would overflow, so the block is placed below the cap
            // instead: the counter becomes MaxValue - 14 and the last wave MaxValue, which is
            // still fifteen waves.
            if (_playerController.Player.SurvivalCurrentWaveNumber == int.MaxValue)
            {
                _waveCounter   = _playerController.Player.SurvivalCurrentWaveNumber - 14;
                _numberOfWaves = _playerController.Player.SurvivalCurrentWaveNumber;
            }
            else
            {
                // Otherwise the block starts at the saved wave. A saved wave of 31 gives counter
                // 31 and last wave 45, so waves 31 to 45 are played.
                _waveCounter   = _playerController.Player.SurvivalCurrentWaveNumber;
                _numberOfWaves = _playerController.Player.SurvivalCurrentWaveNumber + 14;
            }

            // Survival experience comes from the player's ExpToNextLevel_ value.
            Exp = _playerController.Player.ExpToNextLevel_;

            // The saved survival SE and energy are added to the controller's bonus fields rather
            // than assigned, so they stack on whatever those fields already hold.
            _playerController.BonusSE     += _playerController.Player.SurvivalSE;
            _playerController.BonusEnergy += _playerController.Player.SurvivalE;

            // Supplies the enemy names the survival spawners draw from. Only survival content gets
            // names here for the RngSpawn coroutines and patterns to index.
            _randomEnemiesToSpawn = _playerController.Player.ContinueSurvivalEnemyPrefabStrings;
        }
        else
        {
            // Other content starts at counter 1 with no experience. _numberOfWaves is not assigned
            // here for these levels.
            _waveCounter = 1;
            Exp          = 0;
        }

        // Starting _currentWave equal to the counter is what makes each survival coroutine wait
        // for the first NextWave before it spawns anything.
        _currentWave = _waveCounter;

        // A new wave timer is built every Start, with WAVE_TIMER for both values.
        _waveTimer = new CooldownHandler ("WaveTimer", WAVE_TIMER, WAVE_TIMER);

        // Bonus experience, the clear timer and the shared ClearTime all start at zero. On a win,
        // _clearTimer is copied into ClearTime and submitted as the leaderboard time.
        BonusExp   = 0;
        _clearTimer = 0;

        WingedSakuraDefence.Instance.IsPaused  = false;
        WingedSakuraDefence.Instance.ClearTime = 0f;

        // Guard for the restart popup. After a loss, Update ticks it with UpdateCDWhilePaused and
        // reads the popup only once it is ready, so a click in that first short span is not acted
        // on until the cooldown ends.
        _initCD = new CooldownHandler ("PreventRestart", 0.25f, 0.25f);

        if (_mapGenerator == null)
        {
            // The map must carry the tag Map when this runs; otherwise the lookup returns null
            // before GetComponent is called.
            _mapGenerator = (MapGenerator) GameObject.FindGameObjectWithTag ("Map").GetComponent (typeof (MapGenerator));
        }

        // Cleared so that Update's win check cannot pass until a spawning coroutine sets it again
        // after its last wave.
        _allWavesSpawned = false;

        // No restart prompt is pending when the level starts.
        _hasInit = false;
    }

    /// <summary>
    /// 	<para>
    /// 		Updates the level timer if the level has been in-progress, spawns the next wave when the wave timer hits a
    /// 		maximum amount during normal levels, spawns enemies for survival mode, and finishes the level when conditions
    /// 		have been met.
    /// 	</para>
    /// </summary>
    protected void Update()
    {
        // The clear timer grows by the frame time whenever BeginLevel is true. This runs before
        // the pause test, so IsPaused does not stop it here; CommonLevelFinishStuff sets
        // BeginLevel false only on a loss.
        if (_playerController.BeginLevel)
        {
            _clearTimer += Time.deltaTime;
        }

        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            // Wave progress and the win check need the field generator not flagged destroyed and
            // the level already begun.
            if (!FieldGeneratorDestroyed && _playerController.BeginLevel)
            {
                // Counter 1 gets no timer here, so the first advance past 1 has to come from a
                // NextWave call made elsewhere. From counter 2 up to the last wave, each time the
                // timer is ready, NextWave raises the counter by one and refills the timer.
                if (_waveCounter > 1 && _waveCounter <= _numberOfWaves)
                {
                    _waveTimer.UpdateCD();

                    if (_waveTimer.IsReady())
                    {
                        NextWave();
                    }
                }
                else
                {
                    // Win check. The counter must have passed the last wave, this object must have
                    // no child transforms, a coroutine must have flagged all waves spawned, and no
                    // object named Spawner may be found. With 15 waves, this can first pass at
                    // counter 16.
                    if (_waveCounter > _numberOfWaves && transform.childCount == 0 && _allWavesSpawned &&
                        GameObject.Find ("Spawner") == null)
                    {
                        // The completion record is added only when none exists under this key, so
                        // replaying a level keeps a single entry. CheckLevelCompletion reads the
                        // same key.
                        if (_playerController.Player.LevelsCompleted.GetLevelStatsByName (_levelName + _levelChosen) ==
                            null)
                        {
                            _playerController.Player.LevelsCompleted.AddToList (new LevelStats (_levelName + _levelChosen));
                        }

                        if (_playerController.BeginLevel)
                        {
                            // The spirit counter's list is transferred and both UI groups are
                            // hidden before the finish page opens. CommonLevelFinishStuff then
                            // sets IsPaused, which stops this branch from running again on later
                            // frames.
                            _playerController.Player.SpiritCounter.TransferList();
                            skillUiStuff.SetActive (false);
                            uiStuff.SetActive (false);
                            CommonLevelFinishStuff (true);
                        }
                    }
                }
            }

            // The loss check groups as (FieldGeneratorDestroyed and BeginLevel) or (FieldGen
            // present with health at or below 0), because && binds tighter than ||. A zero-health
            // generator triggers the loss even before BeginLevel is true. After
            // CommonLevelFinishStuff sets IsPaused, later frames skip this block.
            if (FieldGeneratorDestroyed && _playerController.BeginLevel ||
                FieldGen != null && FieldGen.GetHealth() <= 0)
            {
                CommonLevelFinishStuff (false);
            }
        }

        // This part sits outside the pause test. It has to, because the loss path pauses the game
        // and the popup must still be answered.
        if (_hasInit)
        {
            // Until the cooldown is ready, the else branch ticks it with UpdateCDWhilePaused
            // rather than UpdateCD. Neither popup answer is read before then.
            if (_initCD.IsReady())
            {
                // Yes reloads the current scene: audio stops, the camera's FadeController fades
                // out to the loaded level name, the controllers are switched off, and mini chats
                // 1, 2 and 3 are tweened back.
                if (yesNoPopup.yesClicked)
                {
                    WSAudioManager.Instance.StopAllAudioSources();

                    ( (FadeController) Camera.main.GetComponent (typeof (FadeController))).FadeLevelOutFromCurrentAlpha (
                        Application.loadedLevelName);
                    PlayerController.Instance.ActivateControllers (false);
                    PlayerController.Instance.miniChatHandler.TweenBackwards (1);
                    PlayerController.Instance.miniChatHandler.TweenBackwards (2);
                    PlayerController.Instance.miniChatHandler.TweenBackwards (3);

                    // yesClicked is reset so later checks do not see the same click. _clickedYes
                    // keeps the No branch below from running in this frame or any later one, and
                    // clearing _hasInit ends the popup handling.
                    yesNoPopup.yesClicked = false;
                    _clickedYes           = true;

                    _hasInit = false;
                }

                // If YES has been clicked, this will never be accessed. This condition is only met when it is clicked NO.
                if (!yesNoPopup.gameObject.activeSelf && !_clickedYes)
                {
                    // Tutorials reload the current scene, while other content fades out to the
                    // scene named Room. The controller shutdown and the mini chat tweens match the
                    // Yes path.
                    WSAudioManager.Instance.StopAllAudioSources();

                    if (WingedSakuraDefence.Instance.IsTutorial)
                    {
                        ( (FadeController) Camera.main.GetComponent (typeof (FadeController))).FadeLevelOutFromCurrentAlpha (
                            Application.loadedLevelName);
                    }
                    else
                    {
                        ( (FadeController) Camera.main.GetComponent (typeof (FadeController))).FadeLevelOutFromCurrentAlpha (
                            "Room");
                    }

                    PlayerController.Instance.ActivateControllers (false);
                    PlayerController.Instance.miniChatHandler.TweenBackwards (1);
                    PlayerController.Instance.miniChatHandler.TweenBackwards (2);
                    PlayerController.Instance.miniChatHandler.TweenBackwards (3);

                    // Cleared so that the fade and the shutdown are issued once, not on every
                    // frame while the popup stays hidden.
                    _hasInit = false;
                }
            }
            else
            {
                _initCD.UpdateCDWhilePaused();
            }
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Creates one spawner that releases amount copies of the given prefab on one row. Instantiate
    /// is called without a parent, so the spawner sits at the scene root and does not count toward
    /// transform.childCount in the win check.
    /// </summary>
    public void SpawnEnemySpirit (GameObject enemyPrefab, int amount, int rowNumber, float spawnInterval, float initialSpawnDelay,
                                  int enemyLevel, float mSpeed)
    {
        // Every slot holds the same prefab, and an amount of 0 gives an empty array.
        var arrayOfprefabs = new GameObject[amount];

        for (var i = 0; i < arrayOfprefabs.Length; i++)
        {
            arrayOfprefabs[i] = enemyPrefab;
        }

        var positionOfSpawnPoint = Vector3.zero;

        // The position starts at Vector3.zero and stays there for any row number outside 1 to 5,
        // because no case matches.
        switch (rowNumber)
        {
            case 1:
                positionOfSpawnPoint = ROW_1_POSITION;
                break;
            case 2:
                positionOfSpawnPoint = ROW_2_POSITION;
                break;
            case 3:
                positionOfSpawnPoint = ROW_3_POSITION;
                break;
            case 4:
                positionOfSpawnPoint = ROW_4_POSITION;
                break;
            case 5:
                positionOfSpawnPoint = ROW_5_POSITION;
                break;
        }

        // SetUpSpawnPoint receives the array, the interval, the direction (-1, 0, 0), the row, the
        // initial delay, the level and the speed. Spawn timing and movement are handled by
        // Spawner.
        var _newSpawnPoint = Instantiate (spawnerPrefab, positionOfSpawnPoint, Quaternion.identity) as GameObject;
        ( (Spawner) _newSpawnPoint.GetComponent (typeof (Spawner))).SetUpSpawnPoint (arrayOfprefabs, spawnInterval, new Vector3 (-1, 0, 0),
                                                                                            rowNumber, initialSpawnDelay, enemyLevel, mSpeed);
    }

    /// <summary>
    /// Same as the prefab overload, but it passes enemy names instead of prefabs. All the named
    /// pattern coroutines use this form, while boss spawns use the prefab form. mSpeed defaults to
    /// 1.
    /// </summary>
    public void SpawnEnemySpirit (string enemyName, int amount, int rowNumber, float spawnInterval, float initialSpawnDelay, int enemyLevel, float mSpeed = 1f)
    {
        var arrayOfStrings = new string[amount];

        for (var i = 0; i < arrayOfStrings.Length; i++)
        {
            arrayOfStrings[i] = enemyName;
        }

        var positionOfSpawnPoint = Vector3.zero;

        // Uses the same row-to-position mapping as the prefab overload, with Vector3.zero for rows
        // outside 1 to 5.
        switch (rowNumber)
        {
            case 1:
                positionOfSpawnPoint = ROW_1_POSITION;
                break;
            case 2:
                positionOfSpawnPoint = ROW_2_POSITION;
                break;
            case 3:
                positionOfSpawnPoint = ROW_3_POSITION;
                break;
            case 4:
                positionOfSpawnPoint = ROW_4_POSITION;
                break;
            case 5:
                positionOfSpawnPoint = ROW_5_POSITION;
                break;
        }

        // Also instantiated at the scene root rather than under this object.
        var newSpawnPoint = Instantiate (spawnerPrefab, positionOfSpawnPoint, Quaternion.identity) as GameObject;
        ( (Spawner) newSpawnPoint.GetComponent (typeof (Spawner))).SetUpSpawnPoint (arrayOfStrings, spawnInterval, new Vector3 (-1, 0, 0), rowNumber,
                                                                                          initialSpawnDelay, enemyLevel, mSpeed);
    }

    /// <summary>
    /// 	<para>
    /// 		This method activates the win or lose html and pause the game, also show tutorial messages if it is a
    /// 		tutorial level and the player has lost
    /// 	</para>
    /// </summary>
    /// <param name="finished"> True if level is wayyyy completed, false if its lost </param>
    public void CommonLevelFinishStuff (bool finished)
    {
        // Survival records the result on both a win and a loss. The highest wave is saved as
        // _waveCounter - 1, matching the wave text, so counter 24 saves 23. The same number goes
        // to a Steam board named after the level mode when auto-submit is on and SteamManager is
        // initialized.
        if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
        {
            _playerController.Player.SaveHighestWave (WingedSakuraDefence.Instance.LevelMode, _waveCounter - 1);

            if (WingedSakuraDefence.Instance.GameOptionsAndSettings.AutoSteamLeaderboardSubmit && SteamManager.Initialized)
            {
                var boardName = "Survival Mode (" + WingedSakuraDefence.Instance.LevelMode + ")";
                PlayerController.Instance.SteamLeaderboard.SaveLeaderboardScore (boardName, _waveCounter - 1);
            }
        }

        // Loss path: it stops the level, pauses, marks the screen as transitioning, fades, and
        // starts the game-over conversation coroutine before choosing the retry popup. The convo
        // reference must be set on every level for this call.
        if (!finished)
        {
            _playerController.BeginLevel              = false;
            WingedSakuraDefence.Instance.IsPaused     = true;
            WingedSakuraDefence.Instance.TransitioningScreen = true;
            ( (FadeController) Camera.main.GetComponent (typeof (FadeController))).FadeOut (0.25f, 0.85f, -10);
            StartCoroutine (convo.Initialize (ChapterOneScripts.GameOver()));

            if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
            {
                // A tutorial loss always shows the same fixed message.
                if (WingedSakuraDefence.Instance.IsTutorial)
                {
                    yesNoPopup.InitYesNo ("Try Again!", Color.white, "Use Strategic Pause as much\nas you can until you get used\nto the game.", false,
                                          true, true);
                }
                else
                {
                    // The list holds four general tips, three more when the player CanTransform,
                    // and one more unless the mode is Insane, so it has between 4 and 8 entries.
                    var messages = new List<string> ();

                    messages.Add ("If you're struggling, try\nupgrading your Weapons.");
                    messages.Add ("Don't underestimate your\nspells. Remember to use them.");
                    messages.Add ("Pay attention to enemies'\nWeakness. If they're weak\nagainst Fire, use Fire attacks.");
                    messages.Add ("Pay attention to enemies'\nElement. If they're Fire,\ndon't use Fire attacks on them.");

                    if (_playerController.Player.CanTransform)
                    {
                        messages.Add ("While transformed, you deal 4x\nmore damage to bosses.");
                        messages.Add ("While transformed, your SE\nwill rapidly deplete.");
                        messages.Add ("Transformation is fun and\npowerful, but you should only\nuse it if you really need to.");
                    }

                    if (WingedSakuraDefence.Instance.LevelMode != Modes.LevelModes.Insane)
                    {
                        messages.Add ("Use Strategic Pause as much\nas you can until you get used\nto the game.");
                    }

                    // Random.Range with int bounds excludes the upper value, so the index runs
                    // from 0 to Count - 1. With all eight tips present, any of indices 0 to 7 can
                    // be shown.
                    yesNoPopup.InitYesNo ("Try Again?", Color.white, messages[Random.Range (0, messages.Count)], true, true, true);
                }
            }
            else
            {
                // SaveHighestWave has already run at the top of this method, so the best wave is
                // stored before StartNewSurvivalGame is called with FirstEntrance.
                if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
                {
                    _playerController.Player.StartNewSurvivalGame (WingedSakuraDefence.Instance.LevelMode, LevelSelectMenu.Entrance.FirstEntrance);
                }

                // Content that is neither story nor survival also reaches this popup. It reports
                // _waveCounter - 1, so counter 12 reads as wave 11.
                yesNoPopup.InitYesNo ("Keep Trying!", Color.white, "Nice try! You got to wave\n" + (_waveCounter - 1) + "!", false, true, true);
            }


            // Turns on the popup handling in Update. Any answer is acted on only after _initCD is
            // ready.
            _hasInit = true;
        }
        else
        {
            // Win path. Existing projectiles and every child of the allies container are
            // destroyed, and the reusable stacks are emptied, before the finish page appears. The
            // Unity bool test on proj skips objects that are already destroyed.
            var clearProjectiles = GameObject.FindGameObjectsWithTag ("Projectile");

            foreach (var proj in clearProjectiles)
            {
                if (proj)
                {
                    Destroy (proj);
                }
            }

            // Destroy is deferred until the end of the frame, so destroying children while looping
            // over the container's transform does not change the loop.
            foreach (Transform trans in _playerController.AlliesInPlayfieldContainer.transform)
            {
                if (trans != null && trans.gameObject != null)
                {
                    Destroy (trans.gameObject);
                }
            }

            ReusableObjects.Instance.EmptyAllStack();

            // Apart from the reset to 0 in Start, this is the only place in this class that
            // assigns ClearTime.
            WingedSakuraDefence.Instance.IsPaused  = true;
            WingedSakuraDefence.Instance.ClearTime = _clearTimer;

            ( (FadeController) Camera.main.GetComponent (typeof (FadeController))).FadeOut (0.25f, 0.85f, -10);

            levelFinishPage.gameObject.SetActive (true);
            // The bonus is Exp times BonusExp, truncated to a long. Exp 1000 with BonusExp 0.25
            // gives 250, and Exp 999 with 0.1 gives 99.
            levelFinishPage.Initialize (Exp, (long) ( Exp * BonusExp ), finished);

            // Achievement 8 unlocks only when it is not already unlocked and the field generator's
            // health, truncated to int, is exactly 10. A health of 10.9 therefore also counts, and
            // 9.9 does not.
            if (!_playerController.Player.Achievements.IsAchievementUnlocked (8) && (int) FieldGen.GetHealth() == 10)
            {
                _playerController.Player.Achievements.UnlockAchievement (8);
            }

            // survival
            if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
            {
                // A survival win saves the run together with the controller's current Energy and
                // SpiritualEnergy.
                _playerController.Player.SaveSurvivalGame (_playerController.Energy, _playerController.SpiritualEnergy);
            }
            // save and submit time
            else
            {
                // A clear time is only submitted when the auto-submit option is on, story progress
                // is at After_Prologue_Tutorial_2 or later, and SteamManager is initialized.
                if (WingedSakuraDefence.Instance.GameOptionsAndSettings.AutoSteamLeaderboardSubmit &&
                    _playerController.Player.StoryEvent >= PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2 &&
                    SteamManager.Initialized)
                {
                    // Easy and Normal share one board per entrance and level, with (Easy and
                    // Normal) in the parentheses. Every other mode gets its own board with the
                    // mode name in the parentheses.
                    var boardName = string.Empty;

                    if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy ||
                        WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
                    {
                        boardName = WSStatic.FormatEntranceString(WingedSakuraDefence.Instance.ChosenEntrance) + " Level " +
                                    WingedSakuraDefence.Instance.ChosenLevel + " (Easy and Normal)";
                    }
                    else
                    {
                        boardName = WSStatic.FormatEntranceString(WingedSakuraDefence.Instance.ChosenEntrance) + " Level " +
                                    WingedSakuraDefence.Instance.ChosenLevel + " (" + WingedSakuraDefence.Instance.LevelMode + ")";
                    }

                    // Leaderboard scores are ints, so the float time is clamped. Anything above
                    // int.MaxValue becomes int.MaxValue, anything below 0 becomes 0, and
                    // everything else is truncated, so 83.7 becomes 83.
                    var convertedTime = 0;

                    if (_clearTimer > int.MaxValue)
                    {
                        convertedTime = int.MaxValue;
                    }
                    else if (_clearTimer < 0)
                    {
                        convertedTime = 0;
                    }
                    else
                    {
                        convertedTime = (int) _clearTimer;
                    }

                    PlayerController.Instance.SteamLeaderboard.SaveLeaderboardScore(boardName, convertedTime);
                }
            }
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// 	<para>
    /// 		Updates the wave number shown at the top left player playfield
    /// 	</para>
    /// </summary>
    protected void UpdateWaveTextMesh()
    {
        // Shows one less than the counter, so after NextWave moves the counter from 5 to 6 the
        // display reads 5.
        waveText.SetWave(_waveCounter - 1);
    }

    /// <summary>
    /// 	<para>
    /// 		Calls the SetSEBasedOnTime and SetEnergyBasedOnTime in player controller and puts it in a BonusSENextLevelText
    /// 	</para>
    /// </summary>
    public void GiveBonus()
    {
        // There is no bonus at counter 1. Otherwise, the wave timer's Cooldown is passed to both
        // controller methods, the energy result is cast to int, and seNextLevelText is activated
        // before it receives the two values.
        if (_waveCounter != 1)
        {
            var bonusSE     = _playerController.SetSEBasedOnTime (_waveTimer.Cooldown);
            var bonusEnergy = (int) _playerController.SetEnergyBasedOnTime (_waveTimer.Cooldown);

            seNextLevelText.gameObject.SetActive (true);
            seNextLevelText.ChangeValues (bonusSE, bonusEnergy);
        }
    }

    /// <summary>
    /// Returns true when LevelsCompleted already holds a record under _levelName + _levelChosen,
    /// the same key Update adds on a win. A null lookup means the level is not completed.
    /// </summary>
    protected bool CheckLevelCompletion()
    {
        if (_playerController.Player.LevelsCompleted.GetLevelStatsByName (_levelName + _levelChosen) == null)
        {
            return false;
        }

        return true;
    }

    #endregion

    #region SpawnNextWave

    /// <summary>
    /// 	<para>
    /// 		Returns true when the wave counter has just gone past the last wave
    /// 	</para>
    /// </summary>
    public bool IsLastWave()
    {
        // With 15 waves, this is true only at counter 16, the value NextWave reaches after the
        // fifteenth advance.
        return ( _waveCounter - 1 == _numberOfWaves );
    }

    /// <summary>
    /// Advances one wave: it raises the counter, refills the wave timer so the next automatic
    /// advance is a full period away, and refreshes the wave text. Update calls it when the timer
    /// is ready, and the survival coroutines watch for the counter change to know when to spawn.
    /// </summary>
    public void NextWave()
    {
        _waveCounter++;
        _waveTimer.SetCDToMax();
        UpdateWaveTextMesh();
    }

    #endregion

    #region Survival Mode

    /// <summary>
    /// 	<para>
    /// 		Checks what segment of the survival mode rounds you're in, initiates certain spawning methods
    /// 	</para>
    /// </summary>
    public void PrepareSurvivalMode()
    {
        // Chooses the coroutine from _currentWave: up to 15 gives RngSpawn15, 16 to 30 RngSpawn30,
        // 31 to 60 RngSpawn60, 61 to 90 RngSpawn90, and anything higher RngSpawnInfinite. A run
        // resumed at wave 46 uses RngSpawn60 for its whole block of 46 to 60.
        if (_currentWave <= 15)
        {
            StartCoroutine (RngSpawn15());
        }
        else if (_currentWave <= 30)
        {
            StartCoroutine (RngSpawn30());
        }
        else if (_currentWave <= 60)
        {
            StartCoroutine (RngSpawn60());
        }
        else if (_currentWave <= 90)
        {
            StartCoroutine (RngSpawn90());
        }
        else
        {
            StartCoroutine (RngSpawnInfinite());
        }
    }

    /// <summary>
    /// Spawns the early survival waves with fixed group sizes. It works on a local row list, so its
    /// shuffles do not affect the randomRow field used by the pattern coroutines.
    /// </summary>
    public IEnumerator RngSpawn15()
    {
        var randomRow = new List<int> ();
        randomRow.Add (1);
        randomRow.Add (2);
        randomRow.Add (3);
        randomRow.Add (4);
        randomRow.Add (5);

        // Waits until the first NextWave moves _waveCounter off its starting value, then marks the
        // level begun. Each poll waits the cached 0.05 seconds.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        _playerController.BeginLevel = true;

        // Loops until _currentWave passes the last wave. With 15 waves, it ends once _currentWave
        // becomes 16, and _allWavesSpawned is then set for the win check.
        while (_currentWave != _numberOfWaves + 1)
        {
            // On the first pass this does not wait, because the counter has already moved. On
            // later passes it waits for the next advance, so one wave is spawned each time the
            // counter is seen to have moved.
            while (_currentWave == _waveCounter)
            {
                yield return _waitForSeconds;
            }

            // Rows and enemy names are reshuffled before each wave, so the groups get different
            // rows and different enemies from wave to wave.
            WSStatic.Shuffle (ref randomRow);
            WSStatic.Shuffle (ref _randomEnemiesToSpawn);

            // Group sizes use the wave just finished rather than the new counter. _currentWave 1
            // to 5 gives groups of 10, 5 and 10 (25 enemies), and 6 to 10 gives three groups of 10
            // (30). Later waves release three waves of groups at delays 0, 6 and 12, for 15 + 25 +
            // 15 = 55 enemies, reading names and rows up to index 4.
            if (_currentWave <= 5)
            {
                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[0], 10, randomRow[0], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f
                    );

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f
                    );

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[2], 10, randomRow[2], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);
            }
            else if (_currentWave <= 10)
            {
                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[0], 10, randomRow[0], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[1], 10, randomRow[1], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[2], 10, randomRow[2], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);
            }
            else
            {
                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 0f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 6f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 6f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 6f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[3], 5, randomRow[3], 1f, 6f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[4], 5, randomRow[4], 1f, 6f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 12f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 12f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);

                SpawnEnemySpirit (
                    _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 12f,
                    WSStatic.GetScaleSpiritLevel (1), 1f);
            }

            // Catches up to the counter, so the next pass waits for a new advance.
            _currentWave = _waveCounter;
        }

        // Set only after the loop ends, which is what allows Update's win check to pass.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Same waiting flow as RngSpawn15, but each wave is one of five random patterns, and a boss
    /// may replace the pattern on a wave divisible by 30.
    /// </summary>
    public IEnumerator RngSpawn30()
    {
        var bossPrefab = default (GameObject);

        // With more than six names, index 6 is turned into the boss prefab through ReusableObjects
        // and removed from the list, leaving indices 0 to 5 for the patterns. With six or fewer
        // names there is no boss, and waves divisible by 30 get a normal pattern.
        if (_randomEnemiesToSpawn.Count > 6)
        {
            bossPrefab = ReusableObjects.Instance.GetEnemySpiritPrefab (_randomEnemiesToSpawn[6]);
            _randomEnemiesToSpawn.Remove (_randomEnemiesToSpawn[6]);
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        _playerController.BeginLevel = true;

        while (_currentWave != _numberOfWaves + 1)
        {
            while (_currentWave == _waveCounter)
            {
                yield return _waitForSeconds;
            }

            WSStatic.Shuffle (ref _randomEnemiesToSpawn);

            // A boss wave needs _currentWave divisible by 30 and a boss prefab. It spawns one
            // enemy on randomRow[0] of the shared field. In a block of 16 to 30, this happens
            // once, when _currentWave is 30.
            if (_currentWave % 30 == 0 && bossPrefab != null)
            {
                SpawnEnemySpirit (bossPrefab, 1, randomRow[0], 1f, 0f, WSStatic.GetScaleSpiritLevel (1), 1f);
            }
            else
            {
                // Random.Range(1, 6) with ints gives 1 to 5, naming SpawnPatterns30_1 to
                // SpawnPatterns30_5. StartCoroutine with a string finds the method by name on this
                // component, so renaming a pattern breaks this call at run time, not at compile
                // time. Yielding on it waits for the pattern to finish, which takes one frame.
                yield return StartCoroutine ("SpawnPatterns30_" + Random.Range (1, 6));
            }

            _currentWave = _waveCounter;
        }

        _allWavesSpawned = true;
    }

    /// <summary>
    /// Same flow as RngSpawn30, drawing from the SpawnPatterns60_ set. A block of 46 to 60 has its
    /// boss wave at 60, while a block of 31 to 45 has none.
    /// </summary>
    public IEnumerator RngSpawn60()
    {
        GameObject bossPrefab = null;

        if (_randomEnemiesToSpawn.Count > 6)
        {
            bossPrefab = ReusableObjects.Instance.GetEnemySpiritPrefab (_randomEnemiesToSpawn[6]);
            _randomEnemiesToSpawn.Remove (_randomEnemiesToSpawn[6]);
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        _playerController.BeginLevel = true;

        while (_currentWave != _numberOfWaves + 1)
        {
            while (_currentWave == _waveCounter)
            {
                yield return _waitForSeconds;
            }

            WSStatic.Shuffle (ref _randomEnemiesToSpawn);

            if (_currentWave % 30 == 0 && bossPrefab != null)
            {
                SpawnEnemySpirit (bossPrefab, 1, randomRow[0], 1f, 0f, WSStatic.GetScaleSpiritLevel (1), 1f);
            }
            else
            {
                yield return StartCoroutine ("SpawnPatterns60_" + Random.Range (1, 6));
            }

            _currentWave = _waveCounter;
        }

        _allWavesSpawned = true;
    }

    /// <summary>
    /// Same flow with the SpawnPatterns90_ set. A block of 76 to 90 has its boss wave at 90, while
    /// 61 to 75 has none.
    /// </summary>
    public IEnumerator RngSpawn90()
    {
        GameObject bossPrefab = null;

        if (_randomEnemiesToSpawn.Count > 6)
        {
            bossPrefab = ReusableObjects.Instance.GetEnemySpiritPrefab (_randomEnemiesToSpawn[6]);
            _randomEnemiesToSpawn.Remove (_randomEnemiesToSpawn[6]);
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        _playerController.BeginLevel = true;

        while (_currentWave != _numberOfWaves + 1)
        {
            while (_currentWave == _waveCounter)
            {
                yield return _waitForSeconds;
            }

            WSStatic.Shuffle (ref _randomEnemiesToSpawn);

            if (_currentWave % 30 == 0 && bossPrefab != null)
            {
                SpawnEnemySpirit (bossPrefab, 1, randomRow[0], 1f, 0f, WSStatic.GetScaleSpiritLevel (1), 1f);
            }
            else
            {
                yield return StartCoroutine ("SpawnPatterns90_" + Random.Range (1, 6));
            }

            _currentWave = _waveCounter;
        }

        _allWavesSpawned = true;
    }

    /// <summary>
    /// Used above wave 90. Same flow, but Random.Range(1, 11) picks among ten
    /// SpawnPatternsInfinite_ methods, numbered 1 to 10. A block of 91 to 105 has no boss, while
    /// 106 to 120 has one at 120.
    /// </summary>
    public IEnumerator RngSpawnInfinite()
    {
        GameObject bossPrefab = null;

        if (_randomEnemiesToSpawn.Count > 6)
        {
            bossPrefab = ReusableObjects.Instance.GetEnemySpiritPrefab (_randomEnemiesToSpawn[6]);
            _randomEnemiesToSpawn.Remove (_randomEnemiesToSpawn[6]);
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        _playerController.BeginLevel = true;

        while (_currentWave != _numberOfWaves + 1)
        {
            while (_currentWave == _waveCounter)
            {
                yield return _waitForSeconds;
            }

            WSStatic.Shuffle (ref _randomEnemiesToSpawn);

            if (_currentWave % 30 == 0 && bossPrefab != null)
            {
                SpawnEnemySpirit (bossPrefab, 1, randomRow[0], 1f, 0f, WSStatic.GetScaleSpiritLevel (1), 1f);
            }
            else
            {
                yield return StartCoroutine ("SpawnPatternsInfinite_" + Random.Range (1, 11));
            }

            _currentWave = _waveCounter;
        }

        _allWavesSpawned = true;
    }

    #region Continuation Mode 30 Patterns

    /// <summary>
    /// Each pattern reshuffles the shared randomRow, starts all its spawners at once, staggered
    /// only by their initial delays, and yields a single frame. This one places three groups of 5
    /// at delay 0, five groups of 5 at delay 6 and three groups of 5 at delay 12, 55 enemies, using
    /// names 0 to 4.
    /// </summary>
    private IEnumerator SpawnPatterns30_1()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 5, randomRow[3], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 5, randomRow[4], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Groups of 2 on three rows at delay 0, groups of 5 on the same rows at delay 3, then 5 and 8
    /// on the other two rows at delay 8: 34 enemies from names 0 to 4.
    /// </summary>
    private IEnumerator SpawnPatterns30_2()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 2, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 2, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 2, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 5, randomRow[3], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 8, randomRow[4], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Single enemies on all five rows at delay 0, then groups of 10, 5, 10, 5 and 10 at delay 5:
    /// 45 enemies. It reads name index 5, so the list needs six names.
    /// </summary>
    private IEnumerator SpawnPatterns30_3()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 1, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 10, randomRow[0], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[1], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 10, randomRow[2], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 5, randomRow[3], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 10, randomRow[4], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Groups of 3, 1, 3, 1 and 3 at delay 0, then three groups of 10 at delay 5 on randomRow[0],
    /// [2] and [4] only: 41 enemies, using names 0 to 4.
    /// </summary>
    private IEnumerator SpawnPatterns30_4()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 3, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 3, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 3, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 10, randomRow[0], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 10, randomRow[2], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 10, randomRow[4], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Single enemies across all five rows at delays 0, 1 and 2, with names rotating by one
    /// position each time, then groups of 8 on every row at delay 3: 15 + 40 = 55 enemies,
    /// including name index 5.
    /// </summary>
    private IEnumerator SpawnPatterns30_5()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 1, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 1, randomRow[0], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[1], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[2], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[3], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[4], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 1, randomRow[0], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 1, randomRow[1], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[2], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[3], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[4], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 8, randomRow[0], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 8, randomRow[1], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 8, randomRow[2], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 8, randomRow[3], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 8, randomRow[4], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    #endregion

    #region Continuation Mode 60 Patterns

    /// <summary>
    /// A heavier form of SpawnPatterns30_1: three groups of 5 at delay 0, five groups of 5 at delay
    /// 6 and three groups of 10 at delay 12, 70 enemies.
    /// </summary>
    private IEnumerator SpawnPatterns60_1()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 5, randomRow[0], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 5, randomRow[1], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 5, randomRow[2], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 5, randomRow[3], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 5, randomRow[4], 1f, 6f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 10, randomRow[0], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 10, randomRow[1], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 10, randomRow[2], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Groups of 4 on three rows at delay 0, groups of 6 on the same rows at delay 5 (one using
    /// name 5), and groups of 9 on the last two rows at delay 11: 12 + 18 + 18 = 48 enemies.
    /// </summary>
    private IEnumerator SpawnPatterns60_2()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 4, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 4, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 4, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 6, randomRow[0], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 6, randomRow[1], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 6, randomRow[2], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 9, randomRow[3], 1f, 11f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 9, randomRow[4], 1f, 11f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Single enemies on all rows at delay 0, then groups of 15 on every row at delay 5: 80
    /// enemies, reading name index 5.
    /// </summary>
    private IEnumerator SpawnPatterns60_3()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 1, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 15, randomRow[0], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[1], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[2], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 15, randomRow[3], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 15, randomRow[4], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Groups of 3, 1, 3, 1 and 3 at delay 0, then three groups of 15 at delay 5 on randomRow[0],
    /// [2] and [4]: 56 enemies.
    /// </summary>
    private IEnumerator SpawnPatterns60_4()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 3, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 3, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 3, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[0], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 15, randomRow[2], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 15, randomRow[4], 1f, 5f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Same counts, delays and name rotation as SpawnPatterns30_5: 55 enemies from names 0 to 5.
    /// </summary>
    private IEnumerator SpawnPatterns60_5()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 1, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 1, randomRow[0], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[1], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[2], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[3], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 1, randomRow[4], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 1, randomRow[0], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 1, randomRow[1], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 1, randomRow[2], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 1, randomRow[3], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[2], 1, randomRow[4], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[3], 8, randomRow[0], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 8, randomRow[1], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[5], 8, randomRow[2], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[4], 8, randomRow[3], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 8, randomRow[4], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    #endregion

    #region Continuation Mode 90 Patterns

    /// <summary>
    /// Five groups of 15, one per row, all at delay 0: 75 enemies. The 90 patterns differ only in
    /// how names 0 and 1 are spread over the shuffled rows; this one alternates 0, 1, 0, 1, 0.
    /// </summary>
    private IEnumerator SpawnPatterns90_1()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Name 0 on all five rows: 75 enemies at delay 0, all of one kind.
    /// </summary>
    private IEnumerator SpawnPatterns90_2()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Name 1 on the first and last shuffled rows and name 0 on the middle three: 75 enemies.
    /// </summary>
    private IEnumerator SpawnPatterns90_3()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Name 1 on the first two shuffled rows and name 0 on the other three: 75 enemies.
    /// </summary>
    private IEnumerator SpawnPatterns90_4()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Name 0 on the first three shuffled rows and name 1 on the last two: 75 enemies.
    /// </summary>
    private IEnumerator SpawnPatterns90_5()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[0], 15, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[1], 15, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    #endregion

    #region Infinite Mode Patterns

    /// <summary>
    /// The Infinite patterns pick each group's name separately with Random.Range(0, 6), indices 0
    /// to 5, so names can repeat within a wave and the list needs six entries. This one puts a
    /// group of 20 on every row at delay 0: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_1()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Groups of 10 on every row at delay 0 and again at delay 12: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_2()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[0], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[1], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[2], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[3], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[4], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Three waves per row, of 5, 10 and 5, at delays 0, 7 and 18: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_3()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[0], 1f, 7f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[1], 1f, 7f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[2], 1f, 7f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[3], 1f, 7f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[4], 1f, 7f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[0], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[1], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[2], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[3], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[4], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Three waves per row, of 7, 5 and 7, at delays 0, 8 and 13: 95 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_4()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[0], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[1], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[2], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[3], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[4], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[0], 1f, 13f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[1], 1f, 13f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[2], 1f, 13f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[3], 1f, 13f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[4], 1f, 13f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Same layout as SpawnPatternsInfinite_1, with 20 per row at delay 0 and 100 enemies, but its
    /// own random names.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_5()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[1], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[2], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// 20 per row with delays 0, 1, 2, 3 and 4 down the shuffled rows, so the rows start one after
    /// another: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_6()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[0], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[1], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[2], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[3], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[4], 1f, 4f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Two waves of 10 per row whose delays run backward across the shuffled rows, 4 down to 0 and
    /// then 16 down to 12: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_7()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[0], 1f, 4f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[1], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[2], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[3], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[0], 1f, 16f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[1], 1f, 15f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[2], 1f, 14f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[3], 1f, 13f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[4], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Three waves per row: 5 at delays 4, 1, 3, 2 and 0; 10 at delays 11, 8, 10, 9 and 7; and 5 at
    /// delays 22, 19, 21, 20 and 18. Every row adds 7 and then 11 more to its first delay, so the
    /// uneven start order holds: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_8()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[0], 1f, 4f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[1], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[2], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[3], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[0], 1f, 11f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[1], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[2], 1f, 10f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[3], 1f, 9f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 10, randomRow[4], 1f, 7f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[0], 1f, 22f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[1], 1f, 19f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[2], 1f, 21f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[3], 1f, 20f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[4], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// Waves of 7, 5 and 7 per row. The second wave's delays are the first's plus 8, and the third
    /// runs 22 down to 18 across the shuffled rows: 95 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_9()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[0], 1f, 4f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[1], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[2], 1f, 3f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[3], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[4], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[0], 1f, 12f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[1], 1f, 9f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[2], 1f, 11f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[3], 1f, 10f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 5, randomRow[4], 1f, 8f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[0], 1f, 22f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[1], 1f, 21f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[2], 1f, 20f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[3], 1f, 19f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 7, randomRow[4], 1f, 18f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    /// <summary>
    /// 20 per row with delays 1, 1, 2, 0 and 2 across the shuffled rows: 100 enemies.
    /// </summary>
    private IEnumerator SpawnPatternsInfinite_10()
    {
        WSStatic.Shuffle (ref randomRow);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[0], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[1], 1f, 1f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[2], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[3], 1f, 0f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        SpawnEnemySpirit (
            _randomEnemiesToSpawn[Random.Range (0, 6)], 20, randomRow[4], 1f, 2f,
            WSStatic.GetScaleSpiritLevel (1), 1f);

        yield return null;
    }

    #endregion

    /// <summary>
    /// 	<para>
    /// 		Called in SurvivalStatistics when summoning boss
    /// 	</para>
    /// </summary>
    public void BossSummonFromSurvival()
    {
        // Starts one random pattern for the current segment without waiting for it and without
        // touching the RngSpawn loops. Every wave up to 30, including 1 to 15, uses the 30 set,
        // where patterns 3 and 5 read name index 5. It uses the same method-name strings as the
        // RngSpawn coroutines, so renaming a pattern breaks both.
        if (_currentWave <= 30)
        {
            StartCoroutine ("SpawnPatterns30_" + Random.Range (1, 6));
        }
        else if (_currentWave <= 60)
        {
            StartCoroutine ("SpawnPatterns60_" + Random.Range (1, 6));
        }
        else if (_currentWave <= 90)
        {
            StartCoroutine ("SpawnPatterns90_" + Random.Range (1, 6));
        }
        else
        {
            StartCoroutine ("SpawnPatternsInfinite_" + Random.Range (1, 11));
        }
    }

    #endregion
}
