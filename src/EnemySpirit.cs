/*
 * Shared base for pooled enemies: a subclass's ReInstantiate calls Instantiate with its constants
 * to scale health and armor, reset status factors and build the object's name, then the base
 * ReInstantiate re-enables rendering, collision, movement and the shadow. Each frame Update drives
 * the frozen tint, the short hit or heal flash, the leak check past x = 0 and the death fade.
 * DealDamage and Heal change Health and start the flash; once hit points reach zero, Died grants
 * kill rewards and plays the death animation, whose completion callback adds experience and either
 * pools the enemy or destroys a boss. The static EnemyCounter is shared by all enemies for sorting
 * and naming.
 */
using System;
using UnityEngine;

public class EnemySpirit : MonoBehaviour
{
    #region Class Properties

    /// <summary>
    /// Shared by every enemy and only incremented in the shown code, once per Instantiate; it feeds
    /// both the sorting order and the "No.N" name suffix.
    /// </summary>
    public static int EnemyCounter;

    public tk2dSpriteAnimator deathAnimation;

    // References
    protected int _spiritLevel;

    protected string _name;
    protected int _armor;
    protected Health _health;
    protected WSDElements.Elements _defaultElement;
    protected WSDElements.Elements _defaultWeakness;
    private WSDElements.Elements _element;
    private WSDElements.Elements _weakness;
    protected SpiritType _type;
    protected float _movementSpeed;
    /// <summary>
    /// These three are multipliers applied by MovementSpeed; Instantiate resets slow and halt to 1.
    /// </summary>
    protected float _bonusMovementSpeed;
    protected float _slowSpeed;
    protected float _haltSpeed;

    protected int _expWorthAmount;
    /// <summary>
    /// Scales incoming damage in both DealDamage paths but not heals; Instantiate resets it to 1.
    /// </summary>
    protected float _dmgMultiplier;
    protected int _killsToUnlock;
    protected int _tileSpace;
    protected int _spiritualEnergyWorth;
    protected int _sakuraCoin;
    protected SpecialType _specialType;
    protected tk2dSpriteAnimator _animation;
    protected int _onRowNumber;
    protected Transform _myTransform;
    [HideInInspector]
    public bool Blocked;
    [HideInInspector]
    public bool isFrozen;
    [HideInInspector]
    public bool struckByLightning;

    // shows that damage was taken by briefly changing the colour
    private tk2dBaseSprite _sprite;
    /// <summary>
    /// Times how long a hit or heal tint stays before Update paints _defaultColor back.
    /// </summary>
    private CooldownHandler _colorChangeCD;
    private bool _colorChanged;
    /// <summary>
    /// The colour restored after a flash, switched by Update between the frozen and default
    /// colours.
    /// </summary>
    private Color _defaultColor;

    public tk2dBaseSprite shadow;

    /// <summary>
    /// (-1, 0, 0), (1, 0, 0)
    /// </summary>
    [HideInInspector]
    public Vector3 FacingDirection;

    protected LevelManager _levelManager;
    /// <summary>
    /// While false, passing below x = 0 counts as a leak in Update; Instantiate always sets it to
    /// false.
    /// </summary>
    protected bool _allowNegativeX;
    protected string _formatedDisplayName;

    /// <summary>
    /// True - the death has to be animated first.
    ///	
    /// False - whether it is disabled.
    /// </summary>
    private bool _isDead;

    /// <summary>
    /// Gates all of Update; set true at the end of Instantiate and false when the death animation
    /// completes.
    /// </summary>
    protected bool _isActive = false;

    private Move _moveScript;
    /// <summary>
    /// While true, Instantiate keeps the level and bonus speed given to SetLevelAndBonusMSpeed
    /// instead of the subclass defaults; nothing shown clears it, so the override persists across
    /// reuse.
    /// </summary>
    private bool _levelMSpeedHasBeenSet;

    #endregion Class Properties

    #region Fields

    public enum SpiritType
    {
        NORMAL,
        ELITE,
        BOSS
    }

    public enum SpecialType
    {
        NONE,
        SHIELDER,
        FLYER
    }

    public int Level
    {
        get { return _spiritLevel; }
    }

    public int CurrentHealth
    {
        // Truncates the float hit points, so 0.7 HP reads as 0 although Update still treats the
        // enemy as alive.
        get { return (int) _health.HitPoints; }
    }

    public float HealthPercent
    {
        get { return _health.HitPointPercent; }
    }

    public float MaxHealth
    {
        get { return _health.MaxHitPoints; }
    }

    public WSDElements.Elements Element
    {
        get { return _element; }
        set { _element = value; }
    }

    public WSDElements.Elements Weakness
    {
        get { return _weakness; }
        set { _weakness = value; }
    }

    public SpiritType Type
    {
        get { return _type; }
    }

    public float MovementSpeed
    {
        // Effective speed is the product of all four factors, e.g. 60 * 1 * 0.5 * 1 = 30; a halt
        // factor of 0 stops the enemy.
        get { return _movementSpeed*_bonusMovementSpeed*_slowSpeed*_haltSpeed; }
        set { _movementSpeed = value; }
    }

    public float BonusMovementSpeed
    {
        get { return _bonusMovementSpeed; }
        set
        {
            _bonusMovementSpeed = value;
            // Negative values are clamped to 0 so the product in MovementSpeed cannot turn
            // negative; the slow and halt setters do the same.
            if (_bonusMovementSpeed < 0.0f)
                _bonusMovementSpeed = 0.0f;
        }
    }

    public float SlowSpeed
    {
        get { return _slowSpeed; }
        set
        {
            _slowSpeed = value;
            if (_slowSpeed < 0.0f)
                _slowSpeed = 0.0f;
        }
    }

    public float HaltSpeed
    {
        get { return _haltSpeed; }
        set
        {
            _haltSpeed = value;
            if (_haltSpeed < 0.0f)
                _haltSpeed = 0.0f;
        }
    }

    public SpecialType Special_Type
    {
        get { return _specialType; }
    }

    public Transform MyTransform
    {
        get
        {
            if (_myTransform == null)
                _myTransform = transform;
            return _myTransform;
        }
    }

    public int OnRowNumber
    {
        get { return _onRowNumber; }
        set { _onRowNumber = value; }
    }

    public bool IsDead
    {
        get { return _isDead; }
    }

    /// <summary>
    /// Reference to the move script
    /// </summary>
    protected Move MoveScript
    {
        get
        {
            if (_moveScript == null)
                _moveScript = (Move) GetComponent(typeof (Move));
            return _moveScript;
        }
    }

    #endregion Fields

    #region Core methods

    /// <summary>
    /// Must run before the next Instantiate to take effect, since Instantiate falls back to the
    /// subclass level and a bonus of 1 only while the flag is unset.
    /// </summary>
    public void SetLevelAndBonusMSpeed(int newLevel, float newBonusMSpeed)
    {
        _spiritLevel = newLevel;
        BonusMovementSpeed = newBonusMSpeed;
        _levelMSpeedHasBeenSet = true;
    }

    /// <summary>
    /// Resets every per-spawn value from the subclass constants; subclasses call it first in
    /// ReInstantiate because it also assigns _myTransform.
    /// </summary>
    protected void Instantiate(string name_, float hp_, int spiritLevel_, int armor_, WSDElements.Elements element_,
        SpiritType type_,
        float movementSpeed_, int expWorthAmount_, int killsToUnlock_, int tileSpace_, WSDElements.Elements weakness_,
        int spiritualEnergyWorth_, SpecialType specialType_, float armorPerLevelModifier_, float hpPerLevelModifier_,
        int sakuraCoin_)
    {
        if (_sprite == null)
            _sprite = (tk2dBaseSprite) GetComponent(typeof (tk2dBaseSprite));

        if (!_levelMSpeedHasBeenSet)
        {
            _spiritLevel = spiritLevel_;
        }

        if (_health == null)
            _health = gameObject.GetComponentInChildren<Health>();

        // Hit points are hp * modifier * level, truncated: at level 1 in Normal mode, 13 * 1.05 =
        // 13.65 is stored as 13; other modes add 0.05, so 13 * 1.10 = 14.3 is stored as 14.
        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal ||
            WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Tutorial)
        {
            _health.SetUp((int) (hp_*(hpPerLevelModifier_*_spiritLevel)));
        }
        else
        {
            _health.SetUp((int) (hp_*((hpPerLevelModifier_ + 0.05f)*_spiritLevel)));
        }

        // Only a zero x gets the left-facing default, so a direction already set survives reuse.
        if (FacingDirection.x == 0)
            FacingDirection = new Vector3(-1, 0, 0);
        // Strips "Enemy" from the type name, e.g. "EvilBunnyEnemy" becomes "EvilBunny"; this key
        // is used for the kill counter and for returning the object to the pool.
        _name = name_.Replace("Enemy", string.Empty);
        // Armor is truncated too: 1 * 0.5 * 1 = 0.5 gives 0 armor, while 1 * 1.25 * 2 = 2.5 gives
        // 2.
        _armor = (int) (armor_*(armorPerLevelModifier_*_spiritLevel));
        _defaultElement = element_;
        _element = element_;
        _type = type_;
        _movementSpeed = movementSpeed_;
        if (!_levelMSpeedHasBeenSet)
        {
            _bonusMovementSpeed = 1;
        }
        _expWorthAmount = expWorthAmount_;
        _killsToUnlock = killsToUnlock_;
        _tileSpace = tileSpace_;
        _defaultWeakness = weakness_;
        _weakness = weakness_;
        _spiritualEnergyWorth = spiritualEnergyWorth_;
        _specialType = specialType_;
        _sakuraCoin = sakuraCoin_;

        // Clears status effects left from a previous life: no slow, no halt, not frozen, not
        // struck by lightning.
        _haltSpeed = 1;
        _slowSpeed = 1;
        isFrozen = false;
        struckByLightning = false;

        gameObject.layer = LayerMask.NameToLayer("Enemy");
        gameObject.tag = "Enemy";

        // These lazy lookups run once, so a pooled object keeps its cached cooldown and
        // components.
        if (_colorChangeCD == null)
            _colorChangeCD = new CooldownHandler("ColorChange", 0, 0.1f);

        if (_animation == null)
            _animation = (tk2dSpriteAnimator) GetComponent(typeof (tk2dSpriteAnimator));

        if (_myTransform == null)
            _myTransform = transform;

        // Later spawns draw above earlier ones, and bosses get 9000 added so they draw above the
        // normal enemies.
        if (_type == SpiritType.BOSS)
            renderer.sortingOrder = EnemyCounter + (9000);
        else
            renderer.sortingOrder = EnemyCounter;

        _allowNegativeX = false;

        // Rebuilds the GameObject name with a space before each capital after the first, e.g.
        // "CyborgBabyDragon" becomes "Cyborg Baby Dragon".
        name = string.Empty;

        foreach (var symb in _name)
        {
            if (char.IsUpper(symb) && name.Length > 0)
                name += " " + symb;
            else
                name += symb;
        }

        _dmgMultiplier = 1;

        // The counter rises after the sorting order is set, so the suffix is one above it; the
        // display name is captured before the suffix, giving names like "Evil Bunny No.5".
        EnemyCounter++;
        _formatedDisplayName = name;
        name += " No." + EnemyCounter;

        // Outside a started level the object is deactivated and _levelManager is not looked up,
        // yet the death and reward paths rely on it.
        if (PlayerController.Instance.BeginLevel)
        {
            if (_levelManager == null)
                _levelManager = (LevelManager) GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof (LevelManager));
        }
        else
            gameObject.SetActive(false);

        _health.RefreshHealthBar();
        _isActive = true;
    }

    /// <summary>
    /// Restores what death turned off: the dead flag, renderer, collider, full sprite alpha,
    /// movement and shadow. Subclasses call it after Instantiate.
    /// </summary>
    public virtual void ReInstantiate()
    {
        _isDead = false;
        renderer.enabled = true;
        collider.enabled = true;
        if (_animation != null)
            _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g,
                _animation.Sprite.color.b, 1.0f);
        MoveScript.isStopped = false;
        shadow.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does nothing until Instantiate has run; while the game is paused it only holds the
    /// animation.
    /// </summary>
    protected void Update()
    {
        if (_isActive == true)
        {
            if (!WingedSakuraDefence.Instance.IsPaused)
            {
                // Entering or leaving the frozen state only swaps _defaultColor and marks a
                // change, so the new tint is painted by the flash block below once the cooldown is
                // ready.
                if (isFrozen == true)
                {
                    _animation.Pause();
                    if (_defaultColor != WSStatic.COLOR_SPRITE_FROZEN)
                    {
                        _defaultColor = WSStatic.COLOR_SPRITE_FROZEN;
                        _colorChanged = true;
                    }
                }
                else
                {
                    if (_defaultColor != WSStatic.COLOR_SPRITE_DEFAULT)
                    {
                        _defaultColor = WSStatic.COLOR_SPRITE_DEFAULT;
                        _colorChanged = true;
                    }
                    _animation.Resume();
                }

                #region Color change

                if (_colorChanged)
                {
                    // A hit or heal tint stays until the cooldown reports ready; only then is the
                    // sprite repainted with _defaultColor.
                    if (_colorChangeCD.IsReady())
                    {
                        _colorChanged = false;
                        _sprite.color = _defaultColor;
                    }
                    else
                    {
                        _colorChangeCD.UpdateCD();
                    }
                }

                #endregion Color change

                // A living enemy that passes x = 0 leaks: it damages the field generator and then
                // dies.
                if (_health.HitPoints > 0 && !IsDead)
                {
                    if (_myTransform.position.x < 0 && !deathAnimation.IsPlaying("Death") && _allowNegativeX == false)
                    {
                        DealDamageToFieldGenerator();

                        Died();
                    }
                }
                else
                {
                    // Died sets hit points to 0, so a leaked enemy also takes this branch on later
                    // frames and stops moving.
                    if (!_isDead)
                        Died();

                    _movementSpeed = 0;

                    // From frame 3 of the death animation on, the body is hidden by zero alpha and
                    // the shadow is switched off, leaving only the death animation visible.
                    if (deathAnimation.IsPlaying("Death") && deathAnimation.CurrentFrame >= 3)
                    {
                        if (_animation.Sprite.color.a > 0.0f)
                        {
                            _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g,
                                _animation.Sprite.color.b, 0);
                        }
                        if (shadow.gameObject.activeSelf == true)
                            shadow.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                _animation.Pause();
            }
        }
    }

    /// <summary>
    /// Guarded by _isDead so it runs once per life: it zeroes health, disables the collider, plays
    /// the death animation on this row's sorting layer, tells allies to drop it from their queues
    /// and grants kill rewards; experience waits for DeathCompleteDelegate.
    /// </summary>
    protected virtual void Died()
    {
        if (!_isDead)
        {
            if (_health != null)
                _health.HitPoints = 0;

            _isDead = true;

            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.die,
                WingedSakuraDefence.Instance.GameOptionsAndSettings.Die);

            collider.enabled = false;

            deathAnimation.renderer.sortingLayerName = "PRow" + OnRowNumber;

            Transform tran = deathAnimation.transform;

            // Places the animation at the row's height, e.g. row 2 sits at 4 * TILE_HEIGHT.
            tran.position = new Vector3(tran.position.x, WSStatic.TILE_HEIGHT*(6 - OnRowNumber), tran.position.z);

            deathAnimation.gameObject.SetActive(true);
            deathAnimation.Play("Death");

            var alliesInPlayfieldGO = GameObject.FindGameObjectWithTag("AlliesInPlayfield");

            if (alliesInPlayfieldGO != null)
                alliesInPlayfieldGO.BroadcastMessage("RemoveQueue", this);

            AddKillAndSpiritualEnergy();

            // The callback clears itself when it runs, so it fires once per death.
            deathAnimation.AnimationCompleted = DeathCompleteDelegate;
        }
    }

    /// <summary>
    /// Runs when the death animation finishes: adds experience, hides and deactivates the enemy,
    /// then pools non-bosses under their stripped name and destroys bosses.
    /// </summary>
    private void DeathCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _levelManager.Exp += _expWorthAmount;
        deathAnimation.AnimationCompleted = null;
        deathAnimation.gameObject.SetActive(false);
        renderer.enabled = false;
        _isActive = false;
        _animation.Pause();

        if (_type != SpiritType.BOSS)
            ReusableObjects.Instance.AddEnemyBackToStack(_name, this);
        else
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Counts the kill toward unlocking, adds spiritual energy plus the player's per-kill bonus
    /// and, when positive, the energy bonus, optionally shows both as floating text and adds sakura
    /// coins; e.g. worth 12 with a bonus of 3 shows "+15".
    /// </summary>
    private void AddKillAndSpiritualEnergy()
    {
        PlayerController playerController = PlayerController.Instance;

        playerController.Player.SpiritCounter.UpdateSpiritKillCounter(_name, _killsToUnlock);

        playerController.SpiritualEnergy += _spiritualEnergyWorth + playerController.SpiritualEnergyKill;

        if (playerController.EnergyKill > 0)
        {
            playerController.Energy += playerController.EnergyKill;
        }

        if (WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritualEnergyFont)
        {
            DamageText damageMonstersFont = ReusableObjects.Instance.CreateDamageText();
            damageMonstersFont.Init(new Vector3(_health.MyTransform.position.x - 20, _health.MyTransform.position.y + 50, 0));
            damageMonstersFont.CommitString("+" + (_spiritualEnergyWorth + playerController.SpiritualEnergyKill));
            damageMonstersFont.TextMeshColor = (new Color(1f, 0.40392157f, 0.9843137f));
        }

        if (playerController.EnergyKill > 0 && WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritualEnergyFont)
        {
            DamageText damageMonstersFont = ReusableObjects.Instance.CreateDamageText();
            damageMonstersFont.Init(new Vector3(_health.MyTransform.position.x + 40, _health.MyTransform.position.y + 50, 0));
            damageMonstersFont.CommitString("+" + playerController.EnergyKill);
            damageMonstersFont.TextMeshColor = (new Color(0.5058824f, 0.8980392f, 1f));
        }

        _levelManager.SakuraCoin += _sakuraCoin;
    }

    /// <summary>
    /// Marks the level as leaked and damages the generator by enemy type: normal 1, elite 3, boss
    /// -10, otherwise 0; nothing happens if no object has the FieldGenerator tag.
    /// </summary>
    private void DealDamageToFieldGenerator()
    {
        GameObject fieldGenerator = GameObject.FindGameObjectWithTag("FieldGenerator");

        if (fieldGenerator != null)
        {
            WingedSakuraDefence.Instance.Leaked = true;

            int generatorDamage;

            switch (_type)
            {
                case SpiritType.NORMAL:
                    generatorDamage = 1;
                    break;
                case SpiritType.ELITE:
                    generatorDamage = 3;
                    break;
                case SpiritType.BOSS:
                    generatorDamage = -10;
                    break;
                default:
                    generatorDamage = 0;
                    break;
            }

            ((FieldGenerator) fieldGenerator.GetComponent(typeof (FieldGenerator))).DealDamage(generatorDamage);
        }
    }

    /// <summary>
    /// Negative amounts become 0, so a same-element hit weaker than the armor heals nothing; the
    /// green flash starts only when no flash is running and the enemy is alive.
    /// </summary>
    public void Heal(float amount_)
    {
        if (amount_ < 0)
            amount_ = 0;

        _health.HitPoints += amount_;
        if (!_colorChanged && !_isDead)
        {
            _sprite.color = (new Color(0.0f, 0.28f, 0f));
            _colorChanged = true;
            _colorChangeCD.SetCDToMax();
        }
    
        if (WingedSakuraDefence.Instance.GameOptionsAndSettings.HealFont)
        {
            DamageText damageMonstersFont = ReusableObjects.Instance.CreateDamageText();
            damageMonstersFont.Init(new Vector3(_health.MyTransform.position.x, _health.MyTransform.position.y + 50, 0));
            damageMonstersFont.CommitString(WSStatic.FormatNumberString(amount_));

            damageMonstersFont.TextMeshColor = (new Color(0f, 1f, 0.5019608f));
        }
    }

    /// <summary>
    /// Steps run in order: multiplier, armor reduction, then a heal for a same-element hit, or else
    /// double for the weakness, minus armor, floored at 0, times 4 for a boss against a transformed
    /// player. E.g. 10 damage against armor 1: weakness deals 19, same element heals 9, others deal
    /// 9.
    /// </summary>
    public void DealDamage(float amount_, WSDElements.Elements elementAttackType_, int ignoreArmorAmount_)
    {
        float dmgAmount = amount_*_dmgMultiplier;

        Color textColor = Color.white;
        int armorReduction;

        // -1 Sets it to 65%
        if (ignoreArmorAmount_ == -1)
        {
            // Bosses lose 65% of the scaled damage, e.g. 20 gives a reduction of 13, leaving 7;
            // other enemies get no reduction.
            if (Type == SpiritType.BOSS)
                armorReduction = Mathf.RoundToInt(dmgAmount*0.65f);
            else
                armorReduction = 0;
        }
        else
        {
            // Armor minus the ignored amount, floored at 0: armor 3 with 5 ignored gives no
            // reduction.
            armorReduction = _armor - ignoreArmorAmount_;
            if (armorReduction < 0)
                armorReduction = 0;
        }

        if (elementAttackType_ == _element && elementAttackType_ != WSDElements.Elements.None)
        {
            // The heal uses the raw amount, without _dmgMultiplier.
            Heal(amount_ - armorReduction);
        }
        else
        {
            if (elementAttackType_ == _weakness && elementAttackType_ != WSDElements.Elements.None)
            {
                dmgAmount *= 2;
                textColor = new Color(1, 0.21960784f, 0.21960784f);
            }

            dmgAmount -= armorReduction;

            if (dmgAmount < 0)
                dmgAmount = 0;

            if (Type == SpiritType.BOSS && PlayerController.Instance.IsTransformed)
            {
                dmgAmount *= 4;
            }

            if (_health != null)
                _health.HitPoints -= dmgAmount;

            // Starts only if no flash is running, so repeated hits don't restart the timer.
            if (!_colorChanged && !_isDead)
            {
                _sprite.color = (new Color(0.28f, 0.28f, 0.28f));
                _colorChanged = true;
                _colorChangeCD.SetCDToMax();
            }

            if (WingedSakuraDefence.Instance.GameOptionsAndSettings.DamageFont)
            {
                DamageText damageMonstersFont = ReusableObjects.Instance.CreateDamageText();
                damageMonstersFont.Init(new Vector3(_health.MyTransform.position.x, _health.MyTransform.position.y + 50, 0));
                damageMonstersFont.CommitString(WSStatic.FormatNumberString(dmgAmount));
                damageMonstersFont.TextMeshColor = textColor;
            }

            // Instantiate clears this flag on reuse.
            if (elementAttackType_ == WSDElements.Elements.Lightning && isFrozen)
            {
                struckByLightning = true;
            }
        }
        // Runs for heals and damage alike; the base version is empty for subclasses to override.
        PlayASoundWhenHit();
    }
    /// <summary>
    /// Applies the hit first; a Frozen ailment then spawns a freeze effect exactly as Freeze does,
    /// skipping bosses, Water-element enemies and already frozen ones. Other ailments do nothing
    /// here.
    /// </summary>
    public void DealDamage(float amount_, WSDElements.Elements elementAttackType_, int ignoreArmorAmount_, StatusEffect.Ailment ailment, float effectDuration)
    {
        DealDamage(amount_, elementAttackType_, ignoreArmorAmount_);

        if ((_type != SpiritType.BOSS) && (_element != WSDElements.Elements.Water))
        {
            switch (ailment)
            {
                case StatusEffect.Ailment.Frozen://freeze apointment
                    if (!isFrozen)
                    {
                        Transform freeze =
                            (Instantiate(ReusableObjects.Instance.frozenPrefab) as GameObject).GetComponent(typeof(Transform)) as Transform;

                        freeze.parent = _myTransform;
                        // The effect sits 10 units below the row's height and draws on this
                        // enemy's sorting layer, FREEZE_LAYER above its order.
                        freeze.position = new Vector3(_myTransform.position.x, (6 - OnRowNumber) * WSStatic.TILE_HEIGHT - 10, 0);
                        freeze.renderer.sortingLayerName = renderer.sortingLayerName;
                        freeze.renderer.sortingOrder = renderer.sortingOrder + WSStatic.FREEZE_LAYER;

                        ((FreezeEffect)freeze.GetComponent(typeof(FreezeEffect))).Instantiate(effectDuration, this);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Spawns the same freeze effect as the Frozen ailment, without dealing a hit.
    /// </summary>
    public void Freeze(float effectDuration)
    {
        if ((_type != SpiritType.BOSS) && (_element != WSDElements.Elements.Water) && (isFrozen == false))
        {
            Transform freeze =
            (Instantiate(ReusableObjects.Instance.frozenPrefab) as GameObject).GetComponent(typeof(Transform)) as Transform;

            freeze.parent = _myTransform;
            freeze.position = new Vector3(_myTransform.position.x, (6 - OnRowNumber) * WSStatic.TILE_HEIGHT - 10, 0);
            freeze.renderer.sortingLayerName = renderer.sortingLayerName;
            freeze.renderer.sortingOrder = renderer.sortingOrder + WSStatic.FREEZE_LAYER;

            ((FreezeEffect)freeze.GetComponent(typeof(FreezeEffect))).Instantiate(effectDuration, this);
        }
    }

    /// <summary>
    /// Plain damage: only the multiplier and the boss ×4 apply, with no armor, element, lightning
    /// check or hit sound; it does nothing without Health.
    /// </summary>
    public void DealDamage(float amount_)
    {
        if (_health != null)
        {
            float dmgAmount = amount_ * _dmgMultiplier;

            if (Type == SpiritType.BOSS && PlayerController.Instance.IsTransformed)
            {
                dmgAmount *= 4;
            }

            if (_health != null)
                _health.HitPoints -= dmgAmount;

            if (!_colorChanged && !_isDead)
            {
                _sprite.color = (new Color(0.28f, 0.28f, 0.28f));
                _colorChanged = true;
                _colorChangeCD.SetCDToMax();
            }

            if (WingedSakuraDefence.Instance.GameOptionsAndSettings.DamageFont)
            {
                DamageText damageMonstersFont = ReusableObjects.Instance.CreateDamageText();
                damageMonstersFont.Init(new Vector3(_health.MyTransform.position.x, _health.MyTransform.position.y + 50, 0));
                damageMonstersFont.CommitString(WSStatic.FormatNumberString(dmgAmount));
                damageMonstersFont.TextMeshColor = Color.white;
                
            }
        }
    }

    /// <summary>
    /// Undoes changes made through Element and Weakness, back to the values from the last
    /// Instantiate.
    /// </summary>
    public void ResetElementAndWeaknessToDefault()
    {
        _weakness = _defaultWeakness;
        _element = _defaultElement;
    }

    /// <summary>
    /// Non-bosses show the GameObject name with its "No.N" suffix and bosses the formatted name;
    /// hit points are truncated and grouped with N0.
    /// </summary>
    public string GetQuickToolTipInfo()
    {
        string nameDisplay = name;

        if (_type == SpiritType.BOSS)
            nameDisplay = _formatedDisplayName;

        return "^C25D8ECFF^CF71E1EFFLv." + _spiritLevel + " " + nameDisplay + "\n^C25D8ECFFHP: ^cFFFF" +
               ((int) _health.HitPoints).ToString("N0")
               + " / " + ((int) _health.MaxHitPoints).ToString("N0") + "\n^C25D8ECFFArmor: ^cFFFF" +
               _armor.ToString("N0") + "\n^C25D8ECFFElement: ^cFFFF" + _element + "\n^C25D8ECFFWeakness: ^cFFFF" +
               _weakness;
    }

    /// <summary>
    /// Like GetQuickToolTipInfo but always uses the formatted name and leaves out the max HP.
    /// </summary>
    public string GetQuickToolTipInfoIcon()
    {
        return "^C25D8ECFF^CF71E1EFFLv." + _spiritLevel + " " + _formatedDisplayName + "\n^C25D8ECFFHP: ^cFFFF" +
               ((int) _health.HitPoints).ToString("N0")
               + "\n^C25D8ECFFArmor: ^cFFFF" +
               _armor.ToString("N0") + "\n^C25D8ECFFElement: ^cFFFF" + _element + "\n^C25D8ECFFWeakness: ^cFFFF" +
               _weakness;
    }

    /// <summary>
    /// Returns the replaced colour so the caller can restore it; a pending flash will still repaint
    /// _defaultColor later.
    /// </summary>
    public Color ChangeColor(Color newColor)
    {
        Color previousColor = _sprite.color;

        _sprite.color = newColor;

        return (previousColor);
    }

    protected virtual void PlayASoundWhenHit()
    {
    }

    #endregion Core methods
}
