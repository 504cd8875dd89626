/*
 * Drives a boss enemy through four health-based phases, each a per-frame chain of teleport,
 * golf-bomb attack, bouncing-bomb attack, summoning call and walk/idle steps. Update picks the
 * phase from the health percentage while the boss is on the field, and otherwise hands control to
 * the teleport-in step. All steps share _canPerformAction as a single action lock: it is taken
 * when an action starts and given back by tk2d animation-completion callbacks or coroutines.
 * Teleports fade him out while the summoning circle plays in reverse, park him far off to the
 * side, then fade him back in on a new row or beside a random ally. A golf bomb that hits nothing
 * makes him briefly angry, which shrinks the golf cooldown, and calls spawn enemy waves chosen by
 * phase, battle and level mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Fields used here without a declaration, such as _animation, _health, _onRowNumber,
/// _movementSpeed, _levelManager, _myTransform and _dmgMultiplier, come from the EnemySpirit base
/// class chain.
/// </summary>
public class KingAlistairEnemy : EnemySpirit
{
    //Spirit Stats
    public const int MAX_HEALTH = 800;
    /// <summary>
    /// These stats, with MAX_HEALTH above, go unchanged into the inherited Instantiate call in
    /// Start, except that Start may replace MAX_HEALTH with a battle-specific amount.
    /// </summary>
    public const int SPIRIT_LEVEL = 1;
    public const int ARMOR = 1;
    public const int EXP_WORTH_AMOUNT = 0;
    public const int KILLS_TO_UNLOCK = 9999;
    public const WSDElements.Elements ELEMENT = WSDElements.Elements.None;
    public const WSDElements.Elements WEAKNESS = WSDElements.Elements.Wind;
    public const EnemySpirit.SpiritType SPIRIT_TYPE = EnemySpirit.SpiritType.BOSS;
    public const int TILE_SPACE = 1;
    public const int SPIRITUAL_ENERGY_WORTH = 999;
    public const int SAKURA_COIN = 0;
    public const string SPECIAL = "Nothing special.";
    const EnemySpirit.SpecialType SPECIALTYPE = EnemySpirit.SpecialType.NONE;

    //Armor and Hp modifier
    public const float ARMOR_PER_LEVEL_MODIFIER = 1.125f;
    /// <summary>
    /// Per-level armor and HP modifiers, passed with the other stats to Instantiate in Start.
    /// </summary>
    public const float HP_PER_LEVEL_MODIFIER = 1.25f;

    /// <summary>
    /// Passed as the first argument to Instantiate in Start.
    /// </summary>
    public const string NAME = "KingAlistairEnemy";

    /// <summary>
    /// Idle is the only clip a teleport can start from: UpdateTeleportOut and
    /// UpdateTeleportToSomeonesFace both check for it, which is why every forced teleport also
    /// forces idle.
    /// </summary>
    public const string ANIM_IDLE = "KingAlistair_Idle";
    const string ANIM_WALK = "KingAlistair_Walk";
    /// <summary>
    /// On the way into a summon the call clips play P1, P2, P3. After the summon, P2 and then P1
    /// are played again on the way out, driven by the chain of Call*CompleteDelegate callbacks.
    /// </summary>
    const string ANIM_CALL_P1 = "KingAlistair_Call_P1";
    const string ANIM_CALL_P2 = "KingAlistair_Call_P2";
    const string ANIM_CALL_P3 = "KingAlistair_Call_P3";
    /// <summary>
    /// One transition clip serves both directions between walk and idle. The completion callback
    /// attached when it starts decides which clip follows it.
    /// </summary>
    const string ANIM_WALKTRANS = "KingAlistair_WalkTrans";
    /// <summary>
    /// Golf attack: ATK1 is the swing, the bomb is launched when it completes, and ATKFIN plays
    /// before control returns.
    /// </summary>
    public const string ANIM_ATK1 = "KingAlistair_Atk";
    public const string ANIM_ATKFIN = "KingAlistair_AtkFin";
    /// <summary>
    /// Bouncing-bomb attack. The bombs are launched by the Attack2 coroutine after this clip
    /// completes.
    /// </summary>
    public const string ANIM_ATK2 = "KingAlistair_Atk2";

    /// <summary>
    /// Applied to _movementSpeed only while the walk clip plays. Attacks, calls, idling and
    /// teleports all set it to 0.
    /// </summary>
    const float MOVEMENT_SPEED = 20f;
    /// <summary>
    /// Shift applied once in Start and built into every row-to-height formula, (6 - row) *
    /// WSStatic.TILE_HEIGHT + Y_OFFSET, so positions after a teleport carry the same offset as the
    /// spawn position.
    /// </summary>
    const float Y_OFFSET = -44.5f;

    /// <summary>
    /// Each handler is counted down with UpdateCD only by the step that owns it, and only while its
    /// value is not ready. A step that is not called in a phase therefore freezes its handler.
    /// SetCDToMax restarts a handler after its action fires.
    /// </summary>
    CooldownHandler _walkTimer;
    CooldownHandler _idleTimer;
    CooldownHandler _atkCooldown;
    CooldownHandler _atk2Cooldown;
    CooldownHandler _callCooldown;
    CooldownHandler _callHoldCooldown;
    CooldownHandler _teleportCooldown;
    CooldownHandler _teleportToFieldCooldown;
    /// <summary>
    /// Spaces out the bouncing bombs. It is counted down in UpdateAttack2 and polled by the Attack2
    /// coroutine.
    /// </summary>
    CooldownHandler _nextBombCooldown;
    /// <summary>
    /// _angerCooldown measures how long one anger spell lasts. _nextAngerCooldown is the gap after
    /// a spell before another bomb can be tracked for anger.
    /// </summary>
    CooldownHandler _angerCooldown;
    CooldownHandler _nextAngerCooldown;
    /// <summary>
    /// Spacing between teleports that land beside an ally. Only phases that call
    /// UpdateTeleportToSomeonesFace count it down.
    /// </summary>
    CooldownHandler _teleportToSomeonesFace;

    /// <summary>
    /// Prefab instantiated whenever no pooled yarn bomb reports ReadyToReUse.
    /// </summary>
    public GameObject yarnBombGO;
    /// <summary>
    /// Glow shown during the call poses. Its local position is moved between the P2 and P3 pose
    /// spots by the call callbacks.
    /// </summary>
    public Transform callGlow;
    tk2dSpriteAnimator _callGlowAnimator;

    /// <summary>
    /// Cached on first use from the AlliesInPlayfield tag. Its children are the candidate allies
    /// for a face teleport, and it receives the RemoveQueue broadcast.
    /// </summary>
    Transform _alliesParent;
    /// <summary>
    /// Pool of every yarn bomb this boss has created. Both attacks re-initialise any bomb reporting
    /// ReadyToReUse before instantiating a new one, so the list only grows.
    /// </summary>
    List<YarnBomb> _yarnBombs;
    /// <summary>
    /// Golf bomb being watched for anger. It is set only when a golf bomb launches while anger
    /// tracking is allowed, and UpdateAngerLevel clears it once the bomb is done.
    /// </summary>
    YarnBomb _currentYarnBomb;

    /// <summary>
    /// _isTeleportingToField is true while TeleportToField runs, so UpdateTeleportIn does not start
    /// that coroutine a second time.
    /// </summary>
    bool _isTeleportingToField;
    /// <summary>
    /// _isTeleporting is true while the fade-out coroutine runs. _isOnField goes false when the
    /// fade-out ends and true again when the fade-in ends. Update runs the phase logic only when
    /// both say he is settled on the field.
    /// </summary>
    bool _isTeleporting;
    bool _isOnField;
    /// <summary>
    /// Set when a golf attack's finisher ends while anger tracking is allowed. Cleared once the
    /// tracked bomb has been judged.
    /// </summary>
    bool _performedGolfAttack;
    //Teleport to field and teleport out
    bool _forceTeleport;

    //force an idle position and an idle animation
    bool _forceIdle;

    //Force Call
    bool _forceCall;

    //bool teleport to someones face
    bool _teleportedToSomeonesFace;
    /// <summary>
    /// _teleportedToSomeonesFace is set when a teleport beside an ally starts and cleared once he
    /// has attacked there. _attackedSomeonesFace stays set through the return trip and tells
    /// Teleport and TeleportToField to restore the saved position and row.
    /// </summary>
    bool _attackedSomeonesFace;

    /// <summary>
    /// Set in Start for level 9 entered through the fourth entrance. It selects the SE wave set and
    /// enables face teleports in phase 2.
    /// </summary>
    bool _isSecondBattle4EL09;
    /// <summary>
    /// Set in Start for survival content. It enables face teleports in phase 2 and replaces the
    /// phase waves with the level manager's survival summon.
    /// </summary>
    bool _isSurvival;

    /// <summary>
    /// Row chosen or saved on teleport-out. It is applied when he reappears at _holdPosition.
    /// </summary>
    int _holdRowNumber;

    //Per phase modifications
    int _phaseNumber;

    //Anger level
    bool _isAngry;

    //Animations
    string _previousAnimation;

    //Blocker, used when any form of attack is in progress
    bool _canPerformAction;

    //this bool is used to allow the animation to play fully to prevent sticking
    bool _readyToSummon;

    //Golf SFX
    bool _canPlayGolfSFX;

    //Hold the position before teleport
    Vector3 _holdPosition;

    //Game Objects
    public tk2dSpriteAnimator summoningCircle;

    //Attack 2 Stuff
    int _numberOfBouncingBombs;
    /// <summary>
    /// Cached once and yielded after each bouncing bomb, so a single WaitForSeconds instance serves
    /// every 0.25 second pause instead of a new one being allocated per bomb.
    /// </summary>
    WaitForSeconds _waitForSeconds;

    /// <summary>
    /// Looping call SFX handle. Null means no loop is held. It is stopped at the end of a call or
    /// while the death clip plays.
    /// </summary>
    AudioSource _emergencyCallLoop;
    /// <summary>
    /// Golf swing SFX handle. Died stops it if it is still referenced, and the reference is dropped
    /// when ATKFIN completes.
    /// </summary>
    AudioSource _golfSFX;

    /// <summary>
    /// Ally picked for a face teleport. TeleportToField reads its position and row, and picks
    /// another ally if this one has become null.
    /// </summary>
    Spirit _target;

    //PROPERTIES
    public bool IsTeleporting { get { return _isTeleporting; } }

    /// <summary>
    /// Sets up stats, timers, sorting and flags before the first Update. The health branches are
    /// checked in order: level 9 by the fourth entrance comes first, so it uses 7300 even when
    /// survival content is also being played. Otherwise survival uses 8100 and every other battle
    /// uses MAX_HEALTH, 800.
    /// </summary>
    private void Start()
    {
        int amount = MAX_HEALTH;
        if (WingedSakuraDefence.Instance.ChosenLevel == 9 && WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.FourthEntrance)
        {
            amount = 7300;
            _isSecondBattle4EL09 = true;
        }
        else if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
        {
            amount = 8100;
            _isSurvival = true;
        }
        // The inherited Instantiate receives every stat constant plus the health amount chosen
        // above.
        Instantiate(NAME, amount, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE, MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE, WEAKNESS, SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);
        // Shifts the boss down by Y_OFFSET once. Later position formulas include the offset
        // themselves.
        _myTransform.Translate(0f, Y_OFFSET, 0f);
        // The attack, call, anger and teleport maxima set here are changed later by
        // AdjustCDHandler when phases start or anger changes. Only the walk, idle, hold, teleport
        // and anger-gap values stay as built here.
        _walkTimer = new CooldownHandler("KingAlistairWalk", 4f, 4f);
        _idleTimer = new CooldownHandler("KingAlistairIdle", 6f, 6f);
        _atkCooldown = new CooldownHandler("KingAlistairAtk1", 20f, 20f);
        _atk2Cooldown = new CooldownHandler("KingAlistairAtk2", 0f, 20f);
        _callCooldown = new CooldownHandler("KingAlistairCall", 0f, 15f);
        _callHoldCooldown = new CooldownHandler("KingAlistairCallHold", 2f, 2f);
        _teleportCooldown = new CooldownHandler("Teleport", 15f, 15f);
        _teleportToFieldCooldown = new CooldownHandler("TeleportToField", 1f, 1f);
        _angerCooldown = new CooldownHandler("AngerCooldown", 5f, 5f);
        _nextAngerCooldown = new CooldownHandler("AngerCooldown2", 10f, 10f);
        // Face-teleport spacing handler. Phase 1 never counts it down, and phase 2 counts it only
        // in the two special battles.
        _teleportToSomeonesFace = new CooldownHandler("TeleportToFace", 0, 30f);

        // The glow draws one order behind the boss and the summoning circle two behind, on his
        // sorting layer. TeleportToField copies the layer again whenever his row changes.
        callGlow.renderer.sortingLayerName = renderer.sortingLayerName;
        callGlow.renderer.sortingOrder = renderer.sortingOrder - 1;
        _callGlowAnimator = (tk2dSpriteAnimator)callGlow.GetComponent(typeof(tk2dSpriteAnimator));

        summoningCircle.renderer.sortingLayerName = renderer.sortingLayerName;
        summoningCircle.renderer.sortingOrder = renderer.sortingOrder - 2;

        // Attacks and calls return to _previousAnimation when they finish. It starts as walk, and
        // only the walk/idle transition callbacks update it.
        _previousAnimation = ANIM_WALK;

        _yarnBombs = new List<YarnBomb>();

        // The start position is the first return point for teleports until Teleport overwrites it.
        _holdPosition = _myTransform.position;

        // He starts on the field with no teleport running, so Update runs phase logic from the
        // first frame.
        _isOnField = true;
        _isTeleportingToField = false;
        _isTeleporting = false;
        _forceTeleport = false;
        _forceCall = false;

        //Attack 2 Stuff
        _numberOfBouncingBombs = 5;
        // Five bouncing bombs per attack, 0.25 apart. Both the cached wait after each bomb and the
        // bomb-spacing handler use 0.25.
        _waitForSeconds = new WaitForSeconds(0.25f);
        _nextBombCooldown = new CooldownHandler("KingAlistairBombCD", 0f, 0.25f);
        _canPlayGolfSFX = true;

        _isAngry = false;
        // Phase number starts at 1, so UpdatePhase2, UpdatePhase3 and UpdatePhase4 each detect
        // their first frame by comparing against it.
        _phaseNumber = 1;
    }

    /// <summary>
    /// Runs the inherited update, then, unless the game is paused, runs either the phase logic or
    /// the teleport-in step. While the fade-out coroutine runs, _isTeleporting routes control to
    /// UpdateTeleportIn, which does nothing until _isOnField turns false.
    /// </summary>
    void Update()
    {
        base.Update();
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            // The glow animator is resumed on every unpaused frame and paused in the else branch,
            // so it freezes along with the game.
            _callGlowAnimator.Resume();
            if (_isOnField && !_isTeleporting && !_isTeleportingToField)
            {
                // Anger is updated before the phase step, so that frame's AdjustCDHandler calls
                // see the current anger state.
                UpdateAngerLevel();
                // Bands: above 75 percent runs phase 1, from 75 down to just above 50 runs phase
                // 2, from 50 to just above 25 runs phase 3, and from 25 to just above 0 runs phase
                // 4. For example, exactly 50 runs phase 3, and 0 or less runs no phase at all.
                if (_health.HitPointPercent > 75)
                    UpdatePhase1();
                else if (_health.HitPointPercent <= 75 && _health.HitPointPercent > 50)
                    UpdatePhase2();
                else if (_health.HitPointPercent <= 50 && _health.HitPointPercent > 25)
                    UpdatePhase3();
                else if (_health.HitPointPercent <= 25 && _health.HitPointPercent > 0)
                    UpdatePhase4();
                // Runs after the phase step. Every phase method does nothing while
                // _teleportedToSomeonesFace is set, so this is the only logic that drives him
                // while he is beside an ally.
                if (_teleportedToSomeonesFace)
                    UpdateAtSomeonesFace();
            }
            else
                UpdateTeleportIn();

            // While the death clip plays, the glow is hidden and any held call loop is stopped, so
            // a call cut short by death does not leave them running.
            if (deathAnimation.IsPlaying("Death"))
            {
                callGlow.renderer.enabled = false;

                if (_emergencyCallLoop != null)
                {
                    WSAudioManager.Instance.StopSFX(_emergencyCallLoop);
                    _emergencyCallLoop = null;
                }
            }
        }
        else
            _callGlowAnimator.Pause();
    }

    /// <summary>
    /// Stops a golf swing sound that was still playing when he died. The call loop is handled in
    /// Update while the death clip plays.
    /// </summary>
    protected override void Died()
    {
        base.Died();
        if (_golfSFX != null)
        {
            WSAudioManager.Instance.StopSFX(_golfSFX);
            _golfSFX = null;
        }
    }

    /// <summary>
    /// Beside an ally, the golf attack is forced first. Once it has fired, he is sent home through
    /// a forced idle and a forced teleport out.
    /// </summary>
    void UpdateAtSomeonesFace()
    {
        if (!_attackedSomeonesFace)
        {
            // Zeroing the remaining time lets UpdateAttack1 swing as soon as the action lock is
            // free, instead of waiting out the phase's golf cooldown.
            _atkCooldown.Cooldown = 0f;
            UpdateAttack1();
        }
        else
        {
            // Teleport out needs the idle clip, so idle is forced first. Clearing
            // _teleportedToSomeonesFace before calling UpdateTeleportOut gets past that method's
            // guard. If the teleport cannot start this frame, _forceTeleport stays set and the
            // phase methods, which run again now that the flag is clear, retry it.
            _forceIdle = true;
            UpdateWalkAndIdle();
            _forceTeleport = true;
            _teleportedToSomeonesFace = false;
            UpdateTeleportOut();
        }
    }

    /// <summary>
    /// Starts a teleport that lands beside a random ally. With the cooldown ready, it waits until
    /// he is idle with the lock free and at least one ally exists. With no allies it keeps checking
    /// each frame and does not restart the cooldown.
    /// </summary>
    void UpdateTeleportToSomeonesFace()
    {
        if (_teleportToSomeonesFace.IsReady())
        {
            // Requiring idle with the lock free keeps a face teleport from cutting into an attack,
            // a call or a walk transition.
            if (_canPerformAction && _animation.IsPlaying(ANIM_IDLE))
            {
                // Looked up by tag on first use. If no object has the tag, the field stays null
                // and the lookup is repeated on later frames.
                if (_alliesParent == null)
                {
                    GameObject alliesParentGO = GameObject.FindGameObjectWithTag("AlliesInPlayfield");
                    if (alliesParentGO != null)
                    {
                        _alliesParent = alliesParentGO.transform;
                    }
                }
                if (_alliesParent != null && _alliesParent.childCount > 0)
                {
                    // Random.Range with int arguments excludes the upper bound, so the index runs
                    // from 0 to childCount - 1. With three allies it is 0, 1 or 2.
                    Transform allyToTeleportTo = _alliesParent.GetChild(Random.Range(0, _alliesParent.childCount));
                    _target = (Spirit)allyToTeleportTo.GetComponent(typeof(Spirit));
                    //Set movespeed here to 0f
                    _movementSpeed = 0f;
                    // Must be set before StartCoroutine. Teleport reads the flag before its first
                    // yield, and with it set the coroutine keeps the current row as the return row
                    // instead of picking a new one.
                    _teleportedToSomeonesFace = true;
                    StartCoroutine(Teleport());
                    _isTeleporting = true;
                    _canPerformAction = false;
                    _forceTeleport = false;
                    // The collider stays off for the whole trip and is turned back on at the end
                    // of TeleportToField.
                    collider.enabled = false;
                    if (_alliesParent != null)
                    {
                        // Sends RemoveQueue to every object under the allies parent, with this
                        // boss as the argument, before he leaves the field.
                        _alliesParent.BroadcastMessage("RemoveQueue", this);
                    }
                    _teleportToSomeonesFace.SetCDToMax();
                }
            }
        }
        else
            _teleportToSomeonesFace.UpdateCD();
    }

    /// <summary>
    /// Anger starts when a tracked golf bomb finishes without hitting anything. It lasts while
    /// _angerCooldown runs down, then ends with a forced idle and teleport out. After that,
    /// _nextAngerCooldown has to run down, which happens only while he is not angry, before another
    /// bomb is tracked. A bomb that does hit only clears the tracking, so the next golf attack is
    /// tracked straight away.
    /// </summary>
    void UpdateAngerLevel()
    {
        if (_performedGolfAttack && !_isAngry && _currentYarnBomb != null && _currentYarnBomb.GetIsDone() && _nextAngerCooldown.IsReady())
        {
            // The flag and the bomb reference are dropped in both outcomes, so each tracked golf
            // bomb is judged only once.
            if (!_currentYarnBomb.GetDidBombHitSomething())
            {
                _isAngry = true;
                _currentYarnBomb.ResetHasCollidedToTrue();
                _nextAngerCooldown.SetCDToMax();
            }
            _performedGolfAttack = false;
            _currentYarnBomb = null;
        }
        else if (_isAngry)
        {
            // The anger duration counts down only while he is angry. When it runs out it is
            // refilled for the next spell.
            if (_angerCooldown.IsReady())
            {
                _angerCooldown.SetCDToMax();
                _isAngry = false;
                //Restore state
                _performedGolfAttack = false;
                // Teleport out only starts from idle, so ending anger forces both.
                _forceTeleport = true;
                _forceIdle = true;
            }
            else
                _angerCooldown.UpdateCD();
        }
        else if (!_isAngry && !_nextAngerCooldown.IsReady())
            _nextAngerCooldown.UpdateCD();
    }

    /// <summary>
    /// Sets the handler's maximum to the value for the current anger state and cuts the remaining
    /// time down to it when it is larger. Example in phase 1: 12 left of 15 when anger starts, the
    /// max becomes 0.5, and since 12 &gt; 0.5 the handler is reset to 0.5. When anger ends the max
    /// returns to 15, but the remaining time is left as it is. Because nothing happens while MaxCD
    /// already matches, calling this every frame does no further work.
    /// </summary>
    void AdjustCDHandler(ref CooldownHandler cdHandlerToAdjust, float whenNotAngry, float whenAngry)
    {
        if (!_isAngry)
        {
            if (cdHandlerToAdjust.MaxCD != whenNotAngry)
            {
                cdHandlerToAdjust.SetMaxCD(whenNotAngry);
                // Clamp: a remaining time above the new maximum is cut to the maximum. A smaller
                // one is kept.
                if (cdHandlerToAdjust.Cooldown > whenNotAngry)
                {
                    cdHandlerToAdjust.SetCDToMax();
                }
            }
        }
        else
        {
            if (_isAngry && cdHandlerToAdjust.MaxCD != whenAngry)
            {
                cdHandlerToAdjust.SetMaxCD(whenAngry);
                if (cdHandlerToAdjust.Cooldown > whenAngry)
                {
                    cdHandlerToAdjust.SetCDToMax();
                }
            }
        }
    }

    /// <summary>
    /// Phase 1 has golf attacks, calls and walking only. The timed teleport runs only when forced,
    /// so _teleportCooldown is not counted here, and the bouncing-bomb step is not called, so its
    /// handler keeps its starting value.
    /// </summary>
    void UpdatePhase1()
    {
        if (!_teleportedToSomeonesFace)
        {
            // Golf cooldown maximum: 15 normally, 0.5 while angry.
            AdjustCDHandler(ref _atkCooldown, 15f, 0.5f);

            if (_forceTeleport)
                UpdateTeleportOut();
            // The call order sets priority. A step that fires takes the action lock, and the steps
            // after it see the lock held for the rest of the frame.
            UpdateAttack1();
            UpdateCall();
            UpdateWalkAndIdle();
        }
    }

    /// <summary>
    /// On its first frame, phase 2 forces idle and a teleport out and sets the bouncing-bomb
    /// maximum to 15 in both anger states. From then on, teleports, both attacks, calls and walking
    /// all run every frame.
    /// </summary>
    void UpdatePhase2()
    {
        if (!_teleportedToSomeonesFace)
        {
            if (_phaseNumber != 2)
            {
                _phaseNumber = 2;
                //Force a teleport out and restore his state
                _forceTeleport = true;
                _forceIdle = true;
                // Using the same value for both anger states means anger never changes this
                // handler. Only its maximum changes here; a remaining time above 15 would be
                // clamped.
                AdjustCDHandler(ref _atk2Cooldown, 15f, 15f);
            }
            // Golf cooldown maximum: 10 normally, 0.1 while angry.
            AdjustCDHandler(ref _atkCooldown, 10f, 0.1f);

            // Face teleports run in phase 2 only for the special level 9 battle and survival. They
            // are checked before the timed teleport; once one starts, UpdateTeleportOut sees
            // _teleportedToSomeonesFace and does nothing.
            if (_isSecondBattle4EL09 || _isSurvival)
                UpdateTeleportToSomeonesFace();
            UpdateTeleportOut();
            UpdateAttack1();
            UpdateAttack2();
            UpdateCall();
            UpdateWalkAndIdle();
        }
    }

    /// <summary>
    /// On entry, phase 3 forces idle and a teleport out, and sets the bouncing-bomb maximum to 12,
    /// the anger duration to 7 and the call maximum to 15. Face teleports run in every battle from
    /// here on.
    /// </summary>
    void UpdatePhase3()
    {
        if (!_teleportedToSomeonesFace)
        {
            if (_phaseNumber != 3)
            {
                _phaseNumber = 3;
                //Force a teleport out and restore his state
                _forceTeleport = true;
                _forceIdle = true;
                AdjustCDHandler(ref _atk2Cooldown, 12f, 12f);
                AdjustCDHandler(ref _angerCooldown, 7f, 7f);
                AdjustCDHandler(ref _callCooldown, 15f, 15f);
            }
            // Golf cooldown maximum: 8 normally, 0.01 while angry.
            AdjustCDHandler(ref _atkCooldown, 8f, 0.01f);
            
            UpdateTeleportToSomeonesFace();
            UpdateTeleportOut();
            UpdateAttack1();
            UpdateAttack2();
            UpdateCall();
            UpdateWalkAndIdle();
        }
    }

    /// <summary>
    /// Same structure as phase 3, with a bouncing-bomb maximum of 10 and an anger duration of 8.
    /// The inherited _dmgMultiplier is raised to 1.5 once, on entry.
    /// </summary>
    void UpdatePhase4()
    {
        if (!_teleportedToSomeonesFace)
        {
            if (_phaseNumber != 4)
            {
                _phaseNumber = 4;
                //Force a teleport out and restore his state
                _forceTeleport = true;
                _forceIdle = true;
                _dmgMultiplier = 1.5f;
                AdjustCDHandler(ref _atk2Cooldown, 10f, 10f);
                AdjustCDHandler(ref _angerCooldown, 8f, 8f);
                AdjustCDHandler(ref _callCooldown, 15f, 15f);
            }
            // Golf cooldown maximum: 5 normally, 0.05 while angry.
            AdjustCDHandler(ref _atkCooldown, 5f, 0.05f);
            
            UpdateTeleportToSomeonesFace();
            UpdateTeleportOut();
            UpdateAttack1();
            UpdateAttack2();
            UpdateCall();
            UpdateWalkAndIdle();
        }
    }

    /// <summary>
    /// While the swing clip is not playing, counts the golf cooldown down and starts a swing once
    /// the cooldown is ready and the lock is free. The bomb itself is launched by
    /// AtkAnimationCompleteDelegate. While the clip plays, the swing SFX starts on frame 1, once
    /// per swing, guarded by _canPlayGolfSFX, which ATKFIN completion re-arms.
    /// </summary>
    void UpdateAttack1()
    {
        if (!_animation.IsPlaying(ANIM_ATK1))
        {
            if (_atkCooldown.IsReady())
            {
                if (_canPerformAction)
                {
                    _movementSpeed = 0f;
                    _animation.Play(ANIM_ATK1);
                    // The callback is assigned right after Play, so the completion handler that
                    // runs is this swing's.
                    _animation.AnimationCompleted = AtkAnimationCompleteDelegate;
                    _atkCooldown.SetCDToMax();
                    _canPerformAction = false;
                    // Marks the face visit as used, so UpdateAtSomeonesFace sends him home on its
                    // next run.
                    if (_teleportedToSomeonesFace)
                        _attackedSomeonesFace = true;
                }
            }
            else
                _atkCooldown.UpdateCD();
        }
        else
        {
            if (_canPlayGolfSFX)
            {
                if (_animation.CurrentFrame == 1)
                {
                    // The returned source is kept so Died can stop a swing sound that is still
                    // playing.
                    _golfSFX = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.golf_bomb, WingedSakuraDefence.Instance.GameOptionsAndSettings.Golf_Bomb);
                    _canPlayGolfSFX = false;
                }
            }
        }
    }

    /// <summary>
    /// Starts the bouncing-bomb clip under the same cooldown and lock rules as the golf attack; the
    /// bombs follow in the Attack2 coroutine. The bomb-spacing handler is counted here every frame,
    /// whether or not the clip plays, and that is what lets the coroutine's waits end.
    /// </summary>
    void UpdateAttack2()
    {
        if (!_animation.IsPlaying(ANIM_ATK2))
        {
            if (_atk2Cooldown.IsReady())
            {
                if (_canPerformAction)
                {
                    _movementSpeed = 0f;
                    _animation.Play(ANIM_ATK2);
                    _animation.AnimationCompleted = Atk2AnimationCompleteDelegate;
                    _atk2Cooldown.SetCDToMax();
                    _canPerformAction = false;
                }
            }
            else
                _atk2Cooldown.UpdateCD();
        }

        // Attack2 only polls _nextBombCooldown. If this step stops being called, the coroutine
        // waits at its next bomb.
        if (!_nextBombCooldown.IsReady())
            _nextBombCooldown.UpdateCD();
    }

    /// <summary>
    /// Launches one golf bomb when the swing clip ends. The first pooled bomb reporting
    /// ReadyToReUse is re-initialised; otherwise a new one is instantiated, given the player-row
    /// sorting layer and added to the pool. The bomb starts at (-195, 112) from the boss. Then
    /// ATKFIN plays, and its callback releases the lock.
    /// </summary>
    void AtkAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        bool yarnBombCreated = false;
        foreach (YarnBomb yarnBomb in _yarnBombs)
        {
            if (yarnBomb.ReadyToReUse())
            {
                yarnBomb.Init(-1f, _myTransform.position + new Vector3(-97.5f * 2, 56f * 2, 0), OnRowNumber);
                // The bomb is tracked for anger only when no spell is running and the gap since
                // the last spell is over.
                if (_nextAngerCooldown.IsReady() && !_isAngry) 
                    _currentYarnBomb = yarnBomb;
                yarnBombCreated = true;
                // Only the first free bomb is used; the break ends the search.
                break;
            }
        }

        if (!yarnBombCreated)
        {
            GameObject yarnBombCreated2 = Instantiate(yarnBombGO, Vector3.zero, Quaternion.identity) as GameObject;
            YarnBomb yarnBomb = (YarnBomb)yarnBombCreated2.GetComponent(typeof(YarnBomb));
            // Sorting layer and order are set here only for newly created bombs.
            yarnBomb.renderer.sortingLayerName = "PRow" + OnRowNumber;
            yarnBomb.renderer.sortingOrder = 9999;
            yarnBomb.Init(-1f, _myTransform.position + new Vector3(-97.5f * 2, 56f * 2, 0), OnRowNumber);

            _yarnBombs.Add(yarnBomb);
            if (_nextAngerCooldown.IsReady() && !_isAngry) 
                _currentYarnBomb = yarnBomb;
        }

        _animation.Play(ANIM_ATKFIN);
        _animation.AnimationCompleted = AtkFinAnimationCompleteDelegate;
    }

    /// <summary>
    /// The clip end hands over to the coroutine, which keeps the action lock until every bomb is
    /// out.
    /// </summary>
    void Atk2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        StartCoroutine(Attack2());
    }

    /// <summary>
    /// Rolls _numberOfBouncingBombs bombs (5) from (-92, 146) relative to the boss. Each bomb waits
    /// for _nextBombCooldown and is followed by a 0.25 second wait. Free pooled bombs are used
    /// first, and the second loop instantiates only the shortfall. Example: with two free bombs,
    /// two are reused, then i runs 2, 3, 4 and three new ones are created.
    /// </summary>
    IEnumerator Attack2()
    {
        bool goodToGo = false;
        int numberOfBombsCreated = 0;

        foreach (YarnBomb ybombs in _yarnBombs)
        {
            if (ybombs.ReadyToReUse())
            {
                // Polls once per frame; UpdateAttack2 counts the handler down.
                while (!_nextBombCooldown.IsReady())
                {
                    yield return null;
                }
                ybombs.InitRoll(-1f, _myTransform.position + new Vector3(-46f * 2, 73f * 2, 0), OnRowNumber);
                numberOfBombsCreated++;
                _nextBombCooldown.SetCDToMax();
                // Stops once enough bombs are out, leaving any other free bombs in the pool and
                // skipping the creation loop.
                if (numberOfBombsCreated == _numberOfBouncingBombs)
                {
                    goodToGo = true;
                    yield return _waitForSeconds;
                    break;
                }
                yield return _waitForSeconds;
            }
        }

        if (!goodToGo)
        {
            // Starting at the number already launched makes the total come to
            // _numberOfBouncingBombs.
            for (int i = numberOfBombsCreated; i < _numberOfBouncingBombs; i++)
            {
                while (!_nextBombCooldown.IsReady())
                {
                    yield return null;
                }

                GameObject yarnBomb = Instantiate(yarnBombGO, Vector3.zero, Quaternion.identity) as GameObject;
                YarnBomb yb = (YarnBomb)yarnBomb.GetComponent(typeof(YarnBomb));
                yb.renderer.sortingLayerName = "PRow" + OnRowNumber;
                yb.renderer.sortingOrder = 9999;
                yb.InitRoll(-1f, _myTransform.position + new Vector3(-46f * 2, 73f * 2, 0), OnRowNumber);
                // New bombs join the pool only here, after the foreach over _yarnBombs has ended.
                // The held lock keeps golf attacks from adding to the list in the meantime.
                _yarnBombs.Add(yb);
                _nextBombCooldown.SetCDToMax();
                yield return _waitForSeconds;
            }
        }

        // Returns to walk or idle and releases the lock only after the last wait.
        _animation.Play(_previousAnimation);
        _animation.AnimationCompleted = null;
        _canPerformAction = true;
    }

    /// <summary>
    /// Ends a golf attack: restores the previous clip, releases the lock, re-arms the swing SFX and
    /// drops the SFX reference without stopping it. UpdateAngerLevel judges the tracked bomb only
    /// once _performedGolfAttack is set, so anger can start only after this finisher clip ends.
    /// </summary>
    void AtkFinAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(_previousAnimation);
        _animation.AnimationCompleted = null;
        _canPerformAction = true;
        _canPlayGolfSFX = true;
        _golfSFX = null;

        if (_nextAngerCooldown.IsReady() && !_isAngry)
            _performedGolfAttack = true;
    }

    /// <summary>
    /// Has two halves. While _readyToSummon is set, which happens when P3 ends, the hold timer runs
    /// down, then the wave is summoned and the exit sequence starts. Otherwise, when no call clip
    /// is playing, the call cooldown is counted down, and a new call starts once it is ready and
    /// the lock is free.
    /// </summary>
    void UpdateCall()
    {
        if (_readyToSummon)
        {
            if (_callHoldCooldown.IsReady())
            {
                if (!_isSurvival)
                {
                    // Random.Range(1, 4) yields 1, 2 or 3, one value per wave method. The phase
                    // number picks the wave set.
                    if (_phaseNumber == 1)
                        SummonWave(Random.Range(1, 4));
                    else if (_phaseNumber == 2)
                        SummonWave_75(Random.Range(1, 4));
                    else if (_phaseNumber == 3)
                        SummonWave_50(Random.Range(1, 4));
                    else
                        SummonWave_25(Random.Range(1, 4));
                }
                else
                {
                    // In survival the phase waves are replaced by the level manager's own summon.
                    _levelManager.BossSummonFromSurvival();
                }

                _callHoldCooldown.SetCDToMax();
                _readyToSummon = false;
                // The glow goes back to the P2 pose spot, since P2 plays again on the way out.
                callGlow.localPosition = new Vector3(89.25f * 2, 155 * 2, 0f);
                _animation.Play(ANIM_CALL_P2);
                _animation.AnimationCompleted = CallP2BACKCompleteDelegate;
            }
            else
                _callHoldCooldown.UpdateCD();
        }
        // Skipped while any call clip plays or a summon is pending, so a call cannot restart in
        // the middle of its sequence.
        if (!_animation.IsPlaying(ANIM_CALL_P1) && !_animation.IsPlaying(ANIM_CALL_P2) && !_animation.IsPlaying(ANIM_CALL_P3) && !_readyToSummon)
        {
            if (_callCooldown.IsReady() || _forceCall)
            {
                if (_canPerformAction)
                {
                    _movementSpeed = 0f;
                    // The cast SFX plays once at the start. The looping call SFX starts later, at
                    // the end of P1.
                    WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.emergency_cast, WingedSakuraDefence.Instance.GameOptionsAndSettings.Emergency_Cast);
                    _animation.Play(ANIM_CALL_P1);
                    _animation.AnimationCompleted = CallP1CompleteDelegate;
                    _callCooldown.SetCDToMax();
                    _canPerformAction = false;
                    _forceCall = false;
                }
            }
            else
                _callCooldown.UpdateCD();
        }
    }

    /// <summary>
    /// At the end of P1: shows the glow, starts the looping call SFX unless a loop is already held,
    /// loops the glow animation through CallGlowCompleteDelegate, and moves on to P2.
    /// </summary>
    void CallP1CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        callGlow.localPosition = new Vector3(89.25f * 2, 155 * 2, 0f);
        callGlow.renderer.enabled = true;
        if (_emergencyCallLoop == null)
        {
            _emergencyCallLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.emergency_call, WingedSakuraDefence.Instance.GameOptionsAndSettings.Emergency_Call, false, true);
        }
        _callGlowAnimator.Play();
        _callGlowAnimator.AnimationCompleted = CallGlowCompleteDelegate;
        _animation.Play(ANIM_CALL_P2);
        _animation.AnimationCompleted = CallP2CompleteDelegate;
    }

    /// <summary>
    /// At the end of P2: moves the glow to the P3 pose spot and plays P3.
    /// </summary>
    void CallP2CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        callGlow.localPosition = new Vector3(97 * 2, 167.5f * 2, 0f);
        _animation.Play(ANIM_CALL_P3);
        _animation.AnimationCompleted = CallP3CompleteDelegate;
    }
    /// <summary>
    /// At the end of P3: clears the callback and raises _readyToSummon. UpdateCall then runs the
    /// hold timer before summoning.
    /// </summary>
    void CallP3CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.AnimationCompleted = null;
        _readyToSummon = true;
    }

    /// <summary>
    /// First exit step after the summon: stops the loop SFX, hides the glow, removes the callback
    /// that keeps restarting the glow, and plays P1 again.
    /// </summary>
    void CallP2BACKCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        if (_emergencyCallLoop != null)
        {
            WSAudioManager.Instance.StopSFX(_emergencyCallLoop);
            _emergencyCallLoop = null;
        }
        callGlow.renderer.enabled = false;
        _callGlowAnimator.AnimationCompleted = null;
        _animation.Play(ANIM_CALL_P1);
        _animation.AnimationCompleted = CallP1BACKCompleteDelegate;
    }
    /// <summary>
    /// Final exit step: releases the lock and returns to walk or idle.
    /// </summary>
    void CallP1BACKCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _canPerformAction = true;
        _animation.Play(_previousAnimation);
        _animation.AnimationCompleted = null;
    }
    /// <summary>
    /// Restarts the glow clip each time it ends, so it loops until CallP2BACKCompleteDelegate
    /// removes this callback.
    /// </summary>
    void CallGlowCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _callGlowAnimator.Play();
    }

    /// <summary>
    /// Alternates walking and idling through the shared transition clip. Walking moves at
    /// MOVEMENT_SPEED until the walk timer is ready or idle is forced. Idling stands still until
    /// the idle timer, counted only while he is on the field, is ready. While any other clip plays
    /// neither branch runs, so both timers pause during attacks and calls.
    /// </summary>
    void UpdateWalkAndIdle()
    {
        if (_animation.IsPlaying(ANIM_WALK))
        {
            // Speed is reapplied on every walking frame because attacks, calls and teleports set
            // it to 0.
            _movementSpeed = MOVEMENT_SPEED;
            if (_walkTimer.IsReady() || _forceIdle)
            {
                _walkTimer.SetCDToMax();
                _animation.Play(ANIM_WALKTRANS);
                _animation.AnimationCompleted = WalkTransToIdleCompleteDelegate;
                // The lock is held during the transition and handed back by its completion
                // callback.
                _canPerformAction = false;
                _forceIdle = false;
            }
            else
                _walkTimer.UpdateCD();
        }
        else if (_animation.IsPlaying(ANIM_IDLE))
        {
            _movementSpeed = 0f;
            if (_idleTimer.IsReady())
            {
                _idleTimer.SetCDToMax();
                _animation.Play(ANIM_WALKTRANS);
                _animation.AnimationCompleted = IdleTransToWalkCompleteDelegate;
                _canPerformAction = false;
            }
            else if (_isOnField)
                _idleTimer.UpdateCD();
            // A force-idle request is cleared once he is idle, so a leftover request cannot cut
            // his next walk short.
            _forceIdle = false;
        }
    }

    /// <summary>
    /// Records idle as the clip that attacks and calls return to.
    /// </summary>
    void WalkTransToIdleCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(ANIM_IDLE);
        _previousAnimation = ANIM_IDLE;
        _animation.AnimationCompleted = null;
        _canPerformAction = true;
    }

    /// <summary>
    /// Records walk as the clip that attacks and calls return to.
    /// </summary>
    void IdleTransToWalkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(ANIM_WALK);
        _previousAnimation = ANIM_WALK;
        _animation.AnimationCompleted = null;
        _canPerformAction = true;
    }

    /// <summary>
    /// Timed or forced teleport to a new row. It fires only from idle with the lock free; until
    /// then a forced request stays pending, and the timer is counted down only while it is not
    /// ready. The allies parent is looked up on demand here as well, and RemoveQueue is broadcast
    /// to it as in the face teleport.
    /// </summary>
    void UpdateTeleportOut()
    {
        if (!_teleportedToSomeonesFace)
        {
            if (_teleportCooldown.IsReady() || _forceTeleport)
            {
                if (_canPerformAction && _animation.IsPlaying(ANIM_IDLE))
                {
                    //Set movespeed here to 0f
                    _movementSpeed = 0f;
                    StartCoroutine(Teleport());
                    _isTeleporting = true;
                    _canPerformAction = false;
                    _forceTeleport = false;
                    collider.enabled = false;

                    if (_alliesParent == null)
                    {
                        GameObject alliesParentGO = GameObject.FindGameObjectWithTag("AlliesInPlayfield");
                        if (alliesParentGO != null)
                            _alliesParent = alliesParentGO.transform;
                    }

                    if (_alliesParent != null)
                    {
                        _alliesParent.BroadcastMessage("RemoveQueue", this);
                    }
                }
            }
            else
                _teleportCooldown.UpdateCD();
        }
    }

    /// <summary>
    /// Once he is off the field, waits for _teleportToFieldCooldown and then starts
    /// TeleportToField. The flag stops a second start while the coroutine runs.
    /// </summary>
    void UpdateTeleportIn()
    {
        if (!_isOnField && !_isTeleportingToField)
        {
            if (_teleportToFieldCooldown.IsReady())
            {
                //Set movespeed here to 0f
                _movementSpeed = 0f;
                StartCoroutine(TeleportToField());
                _isTeleportingToField = true;
            }
            else
                _teleportToFieldCooldown.UpdateCD();
        }
    }

    /// <summary>
    /// Chooses where he reappears, fades him in, then releases the lock. For a face teleport he
    /// lands at the ally's x + 300, on the ally's row. If the chosen ally has become null another
    /// is picked, and if none are left he goes back to the saved position. Every other case returns
    /// him to _holdPosition and _holdRowNumber and clears _attackedSomeonesFace, which completes a
    /// face visit.
    /// </summary>
    IEnumerator TeleportToField()
    {
        //Update Teleport position
        if (_teleportedToSomeonesFace && _target != null)
        {
            // Row to height: (6 - row) * TILE_HEIGHT + Y_OFFSET. Row 1 sits 5 tiles up and row 5
            // one tile up, before the offset is added.
            _myTransform.position = new Vector3(_target.MyTransform.position.x + 300f, (6 - _target.OnRowNumber) * WSStatic.TILE_HEIGHT + Y_OFFSET, _myTransform.position.z);
            _onRowNumber = _target.OnRowNumber;
        }
        else if (_teleportedToSomeonesFace)
        {
            if (_alliesParent.childCount > 0)
            {
                Transform allyToTeleportTo = _alliesParent.GetChild(Random.Range(0, _alliesParent.childCount));
                _target = (Spirit)allyToTeleportTo.GetComponent(typeof(Spirit));
                _myTransform.position = new Vector3(_target.MyTransform.position.x + 300f, (6 - _target.OnRowNumber) * WSStatic.TILE_HEIGHT + Y_OFFSET, _myTransform.position.z);
                _onRowNumber = _target.OnRowNumber;
            }
            else
            {
                _attackedSomeonesFace = false;
                _myTransform.position = _holdPosition;
                _onRowNumber = _holdRowNumber;
            }
        }
        else
        {
            _attackedSomeonesFace = false;
            _myTransform.position = _holdPosition;
            _onRowNumber = _holdRowNumber;
        }
        
        // The sorting layer follows the new row, and the glow and circle copy it so they keep
        // drawing with the boss.
        renderer.sortingLayerName = "ERow" + OnRowNumber;
        callGlow.renderer.sortingLayerName = renderer.sortingLayerName;
        summoningCircle.renderer.sortingLayerName = renderer.sortingLayerName;
        _health.RefreshHealthBar();
        summoningCircle.renderer.sortingOrder = renderer.sortingOrder - 2;
        summoningCircle.gameObject.SetActive(true);
        summoningCircle.Play("SummoningFull");
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.teleport_in, WingedSakuraDefence.Instance.GameOptionsAndSettings.Teleport_In);
        summoningCircle.AnimationCompleted = SummoningFullComplete;
        // Alpha follows the seconds elapsed in the circle clip; for example, 0.4 seconds in gives
        // alpha 0.4. The loop polls once per frame, and alpha is set to 1 afterwards in case the
        // clip ended below that.
        while (summoningCircle.Playing) 
        { 
            _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, summoningCircle.ClipTimeSeconds);
            shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, summoningCircle.ClipTimeSeconds);
            yield return null; 
        }

        _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 1f);
        shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, 1f);
        // Restarts the off-field wait for the next teleport, then hands control back to the phase
        // logic through _isOnField.
        _teleportToFieldCooldown.SetCDToMax();
        _isTeleportingToField = false;
        _isOnField = true;
        _canPerformAction = true;
        collider.enabled = true;
    }

    /// <summary>
    /// Fade-out half of a teleport. A plain teleport picks a new row from 1 to 5 that differs from
    /// the current one. A face teleport keeps the current row as the return row. Both set his row
    /// to -1 while he is away. A trip home from a face visit leaves the saved row, the saved
    /// position and his current row untouched.
    /// </summary>
    IEnumerator Teleport()
    {
        if (!_teleportedToSomeonesFace && !_attackedSomeonesFace)
        {
            int newRowNumber = _onRowNumber;
            // Random.Range(1, 6) gives 1 to 5. Because the yield sits inside the loop, each retry
            // waits one frame.
            while (newRowNumber == _onRowNumber)
            {
                newRowNumber = Random.Range(1, 6);
                yield return null;
            }
            _holdRowNumber = newRowNumber;
            // His row reads -1 until TeleportToField assigns the saved row or an ally's row.
            _onRowNumber = -1;
        }
        else if (!_attackedSomeonesFace)
        {
            _holdRowNumber = _onRowNumber;
            _onRowNumber = -1;
        }
        // Plays the circle in reverse and fades the boss and his shadow as 1 minus the clip's
        // elapsed seconds, then forces alpha to 0.
        summoningCircle.gameObject.SetActive(true);
        summoningCircle.renderer.sortingOrder = renderer.sortingOrder - 2;
        summoningCircle.Play("SummoningReverse");
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.teleport_out, WingedSakuraDefence.Instance.GameOptionsAndSettings.Teleport_Out);

        summoningCircle.AnimationCompleted = SummoningReverseComplete;
        while (summoningCircle.Playing) 
        {
            _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 1f - summoningCircle.ClipTimeSeconds);
            shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, 1f - summoningCircle.ClipTimeSeconds);
            yield return null; 
        }

        _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 0f);
        shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, 0f);
        // Restarts the timed-teleport cooldown. Setting _isOnField to false hands Update over to
        // UpdateTeleportIn.
        _teleportCooldown.SetCDToMax();
        _isTeleporting = false;
        _isOnField = false;

        // The return point for a plain teleport is the new row's height at the current x. A face
        // teleport saves the exact current position. A trip home from a face visit keeps the
        // position saved before the visit.
        if (!_teleportedToSomeonesFace && !_attackedSomeonesFace)
            _holdPosition = new Vector3(_myTransform.position.x, (6 - _holdRowNumber) * WSStatic.TILE_HEIGHT + Y_OFFSET, _myTransform.position.z);
        else if (!_attackedSomeonesFace)
            _holdPosition = _myTransform.position;

        //Move him off the field
        _myTransform.position = new Vector3(9999f, _holdPosition.y, _myTransform.position.z);
    }

    /// <summary>
    /// Both circle callbacks deactivate the circle when its clip ends and clear the boss animator's
    /// completion callback. The fade loops end by polling Playing, not through these callbacks.
    /// </summary>
    void SummoningFullComplete(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        summoningCircle.gameObject.SetActive(false);
        _animation.AnimationCompleted = null;
    }
    void SummoningReverseComplete(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        summoningCircle.gameObject.SetActive(false);
        _animation.AnimationCompleted = null;
    }

    /// <summary>
    /// Phase 1 wave choice: the value from UpdateCall picks one of three waves, taken from the SE
    /// set in the special level 9 battle. Any other value summons nothing.
    /// </summary>
    void SummonWave(int randomNumber)
    {
        if (_isSecondBattle4EL09)
        {
            switch (randomNumber)
            {
                case 1: Wave1SE(); break;
                case 2: Wave2SE(); break;
                case 3: Wave3SE(); break;
            }
        }
        else
        {
            switch (randomNumber)
            {
                case 1: Wave1(); break;
                case 2: Wave2(); break;
                case 3: Wave3(); break;
            }
        }
    }
    /// <summary>
    /// Phase 2 wave choice, using the same scheme with the _75 waves.
    /// </summary>
    void SummonWave_75(int randomNumber)
    {
        if (_isSecondBattle4EL09)
        {
            switch (randomNumber)
            {
                case 1: Wave1_75SE(); break;
                case 2: Wave2_75SE(); break;
                case 3: Wave3_75SE(); break;
            }
        }
        else
        {
            switch (randomNumber)
            {
                case 1: Wave1_75(); break;
                case 2: Wave2_75(); break;
                case 3: Wave3_75(); break;
            }
        }
    }
    /// <summary>
    /// Phase 3 wave choice, using the same scheme with the _50 waves.
    /// </summary>
    void SummonWave_50(int randomNumber)
    {
        if (_isSecondBattle4EL09)
        {
            switch (randomNumber)
            {
                case 1: Wave1_50SE(); break;
                case 2: Wave2_50SE(); break;
                case 3: Wave3_50SE(); break;
            }
        }
        else
        {
            switch (randomNumber)
            {
                case 1: Wave1_50(); break;
                case 2: Wave2_50(); break;
                case 3: Wave3_50(); break;
            }
        }
    }
    /// <summary>
    /// Phase 4 wave choice, using the same scheme with the _25 waves.
    /// </summary>
    void SummonWave_25(int randomNumber)
    {
        if (_isSecondBattle4EL09)
        {
            switch (randomNumber)
            {
                case 1: Wave1_25SE(); break;
                case 2: Wave2_25SE(); break;
                case 3: Wave3_25SE(); break;
            }
        }
        else
        {
            switch (randomNumber)
            {
                case 1: Wave1_25(); break;
                case 2: Wave2_25(); break;
                case 3: Wave3_25(); break;
            }
        }
    }

    /// <summary>
    /// A single spawn on a random row from 1 to 5 that is not the boss's own row. Normal mode
    /// passes 8 and GetScaleSpiritLevel(8); any other mode passes 10 and GetScaleSpiritLevel(13).
    /// </summary>
    void Wave1()
    {
        int randomRow = Random.Range(1, 6);

        // Rerolls until the row differs from his. With him on one of five rows, four rows remain
        // possible.
        while (randomRow == _onRowNumber)
            randomRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
            _levelManager.SpawnEnemySpirit("Fury", 8, randomRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
        else
            _levelManager.SpawnEnemySpirit("Fury", 10, randomRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
    }

    /// <summary>
    /// Same as Wave1, spawning Magicat.
    /// </summary>
    void Wave2()
    {
        int randomRow = Random.Range(1, 6);

        while (randomRow == _onRowNumber)
            randomRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
            _levelManager.SpawnEnemySpirit("Magicat", 8, randomRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
        else
            _levelManager.SpawnEnemySpirit("Magicat", 10, randomRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
    }

    /// <summary>
    /// Same as Wave1, spawning SneakyCat.
    /// </summary>
    void Wave3()
    {
        int randomRow = Random.Range(1, 6);

        while (randomRow == _onRowNumber)
            randomRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
            _levelManager.SpawnEnemySpirit("SneakyCat", 8, randomRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
        else
            _levelManager.SpawnEnemySpirit("SneakyCat", 10, randomRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
    }

    /// <summary>
    /// Two spawns on two different rows. Only firstRow avoids the boss's row, so secondRow may land
    /// on his row.
    /// </summary>
    void Wave1_75()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        // secondRow starts equal to firstRow so that its loop always draws at least once.
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Fury", 8, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("SneakyCat", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Fury", 10, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("SneakyCat", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));
        }
    }

    /// <summary>
    /// Same row scheme as Wave1_75: Magicat on firstRow and Fury on secondRow.
    /// </summary>
    void Wave2_75()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Magicat", 8, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Magicat", 10, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));
        }

    }

    /// <summary>
    /// Same row scheme as Wave1_75: Magicat on firstRow and SneakyCat on secondRow.
    /// </summary>
    void Wave3_75()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Magicat", 8, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("SneakyCat", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Magicat", 10, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("SneakyCat", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));
        }
    }

    /// <summary>
    /// Three spawns: two share firstRow, the second of them passing 2f where the first passes 0f,
    /// and one goes on secondRow with the larger GetScaleSpiritLevel argument.
    /// </summary>
    void Wave1_50()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 8, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("EvilBunny", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("EvilBunny", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));
        }
    }

    /// <summary>
    /// Same layout as Wave1_50. In Normal mode it spawns the same three as Wave1_50, while other
    /// modes put EvilBunny on firstRow and Fury on secondRow.
    /// </summary>
    void Wave2_50()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 8, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("EvilBunny", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("EvilBunny", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));
        }
    }

    /// <summary>
    /// Same layout as Wave1_50, with Magicat sharing firstRow and Fury on secondRow.
    /// </summary>
    void Wave3_50()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Magicat", 8, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Magicat", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));
        }
    }

    /// <summary>
    /// Adds a third row, distinct from the other two, with a fourth spawn there that passes
    /// GetScaleSpiritLevel(1) and an extra 3f argument in both modes.
    /// </summary>
    void Wave1_25()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        // thirdRow starts equal to firstRow so its loop draws at least once. It rejects both
        // earlier rows, leaving three of the five.
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("EvilBunny", 8, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));

            _levelManager.SpawnEnemySpirit("Leapie", 1, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("EvilBunny", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));

            _levelManager.SpawnEnemySpirit("Leapie", 1, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
        }
    }

    /// <summary>
    /// Same layout as Wave1_25, with Magicat on firstRow and EvilBunny as the extra spawn on
    /// thirdRow.
    /// </summary>
    void Wave2_25()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Magicat", 8, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));

            _levelManager.SpawnEnemySpirit("EvilBunny", 1, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Magicat", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));

            _levelManager.SpawnEnemySpirit("EvilBunny", 1, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
        }
    }

    /// <summary>
    /// Same layout as Wave1_25, with Fury on both firstRow and secondRow.
    /// </summary>
    void Wave3_25()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 8, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(8));
            _levelManager.SpawnEnemySpirit("Fury", 3, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(9));

            _levelManager.SpawnEnemySpirit("Leapie", 1, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(13));
            _levelManager.SpawnEnemySpirit("Fury", 5, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(14));

            _levelManager.SpawnEnemySpirit("Leapie", 1, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
        }
    }

    /// <summary>
    /// The SE waves pass GetScaleSpiritLevel(30) in Normal mode and 38 otherwise; the spawns are
    /// otherwise identical in both modes. Here Fury and Leapie share firstRow and CyborgBabyDragon
    /// takes secondRow.
    /// </summary>
    void Wave1SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Fury", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Fury", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same as Wave1SE, with SneakyCat in place of Fury.
    /// </summary>
    void Wave2SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("SneakyCat", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("SneakyCat", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same as Wave1SE, with Magicat in place of Fury.
    /// </summary>
    void Wave3SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Magicat", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Magicat", 10, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Four spawns over three distinct rows: two on firstRow, then one each on secondRow and
    /// thirdRow.
    /// </summary>
    void Wave1_75SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("RoboGuard", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("SneakyCat", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("RoboGuard", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("SneakyCat", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout as Wave1_75SE, with Leapie and Magicat sharing firstRow.
    /// </summary>
    void Wave2_75SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Magicat", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Magicat", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout as Wave1_75SE, with Leapie and MysticSquirrel sharing firstRow.
    /// </summary>
    void Wave3_75SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout and spawns as Wave2_75SE.
    /// </summary>
    void Wave1_50SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Magicat", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Magicat", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Fury", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout as Wave1_75SE, with Leapie and EvilBunny on firstRow and Magicat on secondRow.
    /// </summary>
    void Wave2_50SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("EvilBunny", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Magicat", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("EvilBunny", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Magicat", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout as Wave1_75SE, with Leapie and MysticSquirrel on firstRow and Magicat on
    /// secondRow.
    /// </summary>
    void Wave3_50SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("Magicat", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("Magicat", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Leapie and MysticSquirrel share firstRow, and two CyborgBabyDragon spawns with argument 10
    /// go to thirdRow and secondRow, the thirdRow one passing 2f.
    /// </summary>
    void Wave1_25SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, thirdRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, thirdRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 10, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout as Wave1_25SE, but both CyborgBabyDragon spawns pass 15.
    /// </summary>
    void Wave2_25SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }

    /// <summary>
    /// Same layout and spawns as Wave2_25SE.
    /// </summary>
    void Wave3_25SE()
    {
        int firstRow = Random.Range(1, 6);
        while (firstRow == _onRowNumber)
            firstRow = Random.Range(1, 6);
        int secondRow = firstRow;
        int thirdRow = firstRow;
        while (secondRow == firstRow)
            secondRow = Random.Range(1, 6);
        while (thirdRow == firstRow || thirdRow == secondRow)
            thirdRow = Random.Range(1, 6);

        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 2f, WSStatic.GetScaleSpiritLevel(30));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(30));
        }
        else
        {
            _levelManager.SpawnEnemySpirit("Leapie", 1, firstRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("MysticSquirrel", 5, firstRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, thirdRow, 1, 2f, WSStatic.GetScaleSpiritLevel(38));
            _levelManager.SpawnEnemySpirit("CyborgBabyDragon", 15, secondRow, 1, 0f, WSStatic.GetScaleSpiritLevel(38));
        }
    }
}
