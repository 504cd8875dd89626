/*
 * Runs a boss that walks its lane and, whenever its jump cooldown comes ready, leaps onto up to
 * three live allies in turn, killing each one it lands on, then jumps to a random row at its
 * current x. Update starts the sequence and SmashAllies runs it: it stops movement, turns the
 * collider off and keeps _isSmashing true until the last landing. That flag stops Update from
 * starting a second sequence or ticking the cooldown. JumpTo moves the body over JUMP_TIME of
 * unpaused time and switches its row on landing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kangaroo boss. It walks in slowly; every JUMP_INTERVAL seconds it leaps onto up to three allies
/// on the field one after another, crushing each, then jumps to a random row and walks on.
/// IsSmashing is true for the whole sequence, while it is in the air and cannot be hit.
/// </summary>
public class KangarooEnemy : EnemySpirit
{
    #region Constants

    public const int MAX_HEALTH = 1500;
    public const int SPIRIT_LEVEL = 1;
    public const int ARMOR = 1;
    public const int EXP_WORTH_AMOUNT = 0;
    public const int KILLS_TO_UNLOCK = 9999;
    public const WSDElements.Elements ELEMENT = WSDElements.Elements.None;
    public const WSDElements.Elements WEAKNESS = WSDElements.Elements.Lightning;
    public const SpiritType SPIRIT_TYPE = SpiritType.BOSS;
    public const int TILE_SPACE = 1;
    public const int SPIRITUAL_ENERGY_WORTH = 999;
    public const int SAKURA_COIN = 0;
    public const string SPECIAL = "Nothing special.";
    private const SpecialType SPECIALTYPE = SpecialType.NONE;
    public const float ARMOR_PER_LEVEL_MODIFIER = 1.125f;
    public const float HP_PER_LEVEL_MODIFIER = 1.25f;
    public const string NAME = "KangarooEnemy";

    private const float MOVEMENT_SPEED = 20f;
    private const float JUMP_INTERVAL = 15f;
    private const float JUMP_TIME = 0.5f;
    private const int ALLIES_PER_SMASH = 3;

    private const string ANIM_WALK = "Kangaroo_Walk";
    private const string ANIM_JUMP = "Kangaroo_Jump";
    private const string ANIM_SMASH = "Kangaroo_Smash";

    #endregion

    #region Private Variables

    private CooldownHandler _jumpCooldown;
    private bool _isSmashing;
    private Transform _alliesParent;

    #endregion

    /// <summary>
    /// True from the first leap until it lands on its new row.
    /// </summary>
    public bool IsSmashing
    {
        get { return _isSmashing; }
    }

    #region MonoBehaviour callbacks

    void Start()
    {
        Instantiate(NAME, MAX_HEALTH, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE, MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE,
                    WEAKNESS, SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);

        _jumpCooldown = new CooldownHandler("KangarooJump", JUMP_INTERVAL, JUMP_INTERVAL);
        _isSmashing = false;
        _animation.Play(ANIM_WALK);
    }

    void Update()
    {
        base.Update();

        // While inactive, paused, dead or mid-sequence nothing ticks, so the cooldown only counts
        // down between smashes.
        if (!_isActive || WingedSakuraDefence.Instance.IsPaused || IsDead || _isSmashing)
        {
            return;
        }

        if (_jumpCooldown.IsReady())
        {
            // SmashAllies sets _isSmashing before its first yield, so the next frame already
            // returns early and only one sequence runs at a time.
            StartCoroutine(SmashAllies());
        }
        else
        {
            _jumpCooldown.UpdateCD();
        }
    }

    #endregion

    #region Smash

    private IEnumerator SmashAllies()
    {
        _isSmashing = true;
        _movementSpeed = 0f;
        // With the collider off it cannot be hit or raycast during the sequence; the collider
        // comes back only if it is still alive at the end.
        collider.enabled = false;

        for (int i = 0; i < ALLIES_PER_SMASH; i++)
        {
            // A fresh pick for each leap means an ally killed by the previous landing is no longer
            // a candidate; an empty field skips to the final jump.
            Spirit target = PickAlly();

            if (target == null)
            {
                break;
            }

            yield return StartCoroutine(JumpTo(target.MyTransform.position.x, target.OnRowNumber));

            // The target can die or be removed during the flight, so it is checked again before
            // Die.
            if (target != null && !target.IsDone)
            {
                target.Die();
            }
        }

        // Int bounds exclude 6, so the landing row is 1 to 5.
        yield return StartCoroutine(JumpTo(MyTransform.position.x, Random.Range(1, 6)));

        if (!IsDead)
        {
            collider.enabled = true;
            _movementSpeed = MOVEMENT_SPEED;
            _animation.Play(ANIM_WALK);
            _animation.AnimationCompleted = null;
        }

        _jumpCooldown.SetCDToMax();
        _isSmashing = false;
    }

    /// <summary>
    /// A random ally that is on the field and alive, or null.
    /// </summary>
    private Spirit PickAlly()
    {
        // The parent is found by tag once and cached; if it is not in the scene, no target is
        // picked and the next call tries again.
        if (_alliesParent == null)
        {
            GameObject alliesParentGO = GameObject.FindGameObjectWithTag("AlliesInPlayfield");

            if (alliesParentGO == null)
            {
                return null;
            }

            _alliesParent = alliesParentGO.transform;
        }

        List<Spirit> allies = new List<Spirit>();

        foreach (Transform child in _alliesParent)
        {
            Spirit ally = (Spirit) child.GetComponent(typeof(Spirit));

            if (ally != null && !ally.IsDone && ally.IsOnField)
            {
                allies.Add(ally);
            }
        }

        if (allies.Count == 0)
        {
            return null;
        }

        return allies[Random.Range(0, allies.Count)];
    }

    /// <summary>
    /// Leaps in JUMP_TIME seconds of unpaused time onto x of the row, and lands there.
    /// </summary>
    private IEnumerator JumpTo(float x, int row)
    {
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.kangaroo_jump,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Kangaroo_Jump, false, false);
        _animation.Play(ANIM_JUMP);
        _animation.AnimationCompleted = null;

        Vector3 start = MyTransform.position;
        // Rows count down from the top: row 1 lands 5 tile heights up, row 5 one tile height up.
        Vector3 end = new Vector3(x, WSStatic.TILE_HEIGHT * (6 - row), start.z);
        float elapsed = 0f;

        while (elapsed < JUMP_TIME)
        {
            // Paused time is not counted, so the flight holds still and resumes where it was.
            if (!WingedSakuraDefence.Instance.IsPaused)
            {
                elapsed += Time.deltaTime;
                // On the last frame t is set to 1, so it lands exactly on the end point even when
                // elapsed overshoots JUMP_TIME.
                float t = elapsed < JUMP_TIME ? elapsed / JUMP_TIME : 1f;
                MyTransform.position = new Vector3(start.x + (end.x - start.x) * t, start.y + (end.y - start.y) * t, start.z);
            }

            yield return null;
        }

        // Row and sorting layer change only on landing, so during the flight it still counts as
        // being on the row it left.
        OnRowNumber = row;
        renderer.sortingLayerName = "ERow" + row;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.kangaroo_smash,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Kangaroo_Smash, false, false);
        _animation.Play(ANIM_SMASH);
    }

    #endregion
}
