/*
 * Defines a water spirit with two modes chosen by its weapon. In gun mode it fires bursts of
 * bullets at enemies up to 10 tiles ahead; in shield mode, picked when the weapon name contains
 * "Shield", it never shoots and uses a 200-wide area. Enemies it stops while idling are halted
 * through their Move component, then released on trigger exit or when the guard is destroyed.
 * Update rescans for close enemies and holds the idle pose while one is near; otherwise it runs
 * the chain of setup clip, Shoot coroutine and reverse clip, with delegates passing control along
 * and restoring the attack timer. Transformation adds 10 shots to each burst.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class RoboGuard : Spirit
{
    public const string NAME = "RoboGuard";
    public const string DESCRIPTION = "Gun: Shoot 3 Bullets & Block Ground\nShield: Block Air & Ground\nElement: Water\nRange: 10x1, 0\nSpecial: Shield Pierce, Block";
    public const string T_DESCRIPTION = "\nTransformation: 10 Bullets (Gun)";
    public const float FIELD_TIME = 8.0f;
    public const float SUMMON_TIME = 1.0f;
    public const float ATTACK_RATE = 2.0f; //Time between each attack
    public const int SPIRITUAL_ENERGY = 15;
    public const float DAMAGE = 1;
    public const int ARMOR_PENETRATION = 1;
    public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Water;
    public const int PRICE = 5;
    public const float COOLDOWN = 10.0f;
    public const float AREA_WIDTH = 1280.0f; //10 Tiles
    public const float AREA_HEIGHT = 135.0f; //1 Tile
    public const float AREA_Y_ADJUST = 0.0f;
    

    /// <summary>
    /// Width of the close range used by the block scan in Update and of the shield-mode area in
    /// Start.
    /// </summary>
    public const float AREA_WIDTH2 = 200.0f;
    public const float AREA_HEIGHT2 = 135.0f; //1 Tile
    public const float AREA_Y_ADJUST2 = 0.0f;

    public const string SPECIAL = "Block, Shield Pierce";

    private const string IDLE_NAME = "RoboGuard_Idle";
    private const string ATK_SETUP_NAME = "RoboGuard_Atk_SetUp";
    private const string ATK_REVERSE_NAME = "RoboGuard_Atk_Reverse";
    private const string ATK_NAME = "RoboGuard_Atk";

    public const int TRANSFORMED_BULLETS = 10;

    public GameObject shooteffect01;
    public GameObject shooteffect02;

    /// <summary>
    /// Move components this guard has stopped. Entries are never removed, and OnTriggerStay may add
    /// the same one on every physics step while contact lasts.
    /// </summary>
    private List<Move> _list;
    /// <summary>
    /// Set by the block scan in Update; while it is true the gun is held idle and the Shoot loop
    /// ends.
    /// </summary>
    private bool _forceBlock;
    private CooldownHandler _blockCheck;
    /// <summary>
    /// Records whether the 10 extra shots are applied, so the bonus is added or removed only once
    /// per change of transformation state.
    /// </summary>
    private bool _activatedTransformBenefits;
    private bool _isUsingShield;

    /// <summary>
    /// Bullets fired in the current burst; Shoot resets it to zero when it starts and compares it
    /// with _maxNumberOfShots.
    /// </summary>
    private int _numberOfShots;
    private int _maxNumberOfShots;

    void Awake()
    {
        _name = NAME;
        _summonTime = SUMMON_TIME;
        // Starts at zero, so the first attack can begin as soon as the summon delay ends.
        _attackRate = 0.0f;

        base.Awake();

        // Runs in Awake, before Start, because it sets _isUsingShield, which Start reads to size
        // the area.
        AssignAndCaculateStats();

        //Sync
        _myTransform.position += new Vector3(84.5f, 15.7f, 0);
    }

    void Start()
    {
        base.Start();

        _list = new List<Move>();

        // Paces the close-range scan in Update: the scan runs when this is ready, then SetCDToMax
        // restarts the wait and UpdateCD counts it down on later frames.
        _blockCheck = new CooldownHandler("BlockCheck", 0.0f, 0.1f);

        if (!_isUsingShield)
        {
            _areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
            areaHeight = AREA_HEIGHT; areaWidth = AREA_WIDTH; areaYAdjust = AREA_Y_ADJUST;
        }
        else
        {
            _areaCollider.SetArea(AREA_WIDTH2, AREA_HEIGHT, AREA_Y_ADJUST);
            areaHeight = AREA_HEIGHT; areaWidth = AREA_WIDTH2; areaYAdjust = AREA_Y_ADJUST;
        }

        _numberOfShots = 0;
        // Base burst size; Update raises it to 13 while the player is transformed and lowers it
        // back to 3 afterwards.
        _maxNumberOfShots = 3;

        // Both muzzle effects draw on the "PRow" layer of this guard's row, for example "PRow1"
        // for row 1.
        shooteffect01.renderer.sortingLayerName = "PRow" + OnRowNumber;
        shooteffect02.renderer.sortingLayerName = "PRow" + OnRowNumber;

        this._activatedTransformBenefits = false;
    }

    void Update()
    {
        base.Update();

        if (!this._isDone && !WingedSakuraDefence.Instance.IsPaused)
        {
            // Transformation is checked on every unpaused frame, and the flag makes the +10 and
            // -10 steps happen once per switch, so 3 becomes 13 and then 3 again.
            if (PlayerController.Instance.IsTransformed)
            {
                if (!this._activatedTransformBenefits)
                {
                    _maxNumberOfShots += 10;
                    this._activatedTransformBenefits = true;
                }
            }
            else
            {
                if (this._activatedTransformBenefits)
                {
                    _maxNumberOfShots -= 10;
                    this._activatedTransformBenefits = false;
                }
            }
            //Delay for onField is done
            if (_summonBar.isOnField)
            {
                if (_blockCheck.IsReady())
                {
                    // The x difference is signed, so any listed enemy with a smaller x counts as
                    // close, as does one less than 200 ahead. If no listed enemy is close, the
                    // loop ends with false; if the list is empty, the body never runs and
                    // _forceBlock keeps its previous value.
                    foreach (EnemySpirit spirit in _areaCollider.EnemiesInCollider)
                    {
                        if ((spirit.MyTransform.position.x - MyTransform.position.x) < AREA_WIDTH2)
                        {
                            _forceBlock = true;
                            break;
                        }
                        _forceBlock = false;
                    }
                    _blockCheck.SetCDToMax();
                }
                else {
                    _blockCheck.UpdateCD();
                }
                if (_forceBlock)
                {
                    //Running or finish the ending animation for shooting only
                    if (_animation.IsPlaying(ATK_NAME) && !_animation.IsPlaying(ATK_REVERSE_NAME))
                    {
                        shooteffect01.SetActive(false);
                        shooteffect02.SetActive(false);
                        _animation.Play(ATK_REVERSE_NAME);
                        _animation.AnimationCompleted = AtkReverseCompleteDelegate;
                    }
                    //if animation complete
                    else if (!_animation.IsPlaying(IDLE_NAME) && !_animation.IsPlaying(ATK_REVERSE_NAME))
                    {
                        shooteffect01.SetActive(false);
                        shooteffect02.SetActive(false);
                        _animation.Play(IDLE_NAME);
                    }
                }
                #region ATTACK_MOTION
                else if (_attackRate > 0)
                {
                    if (!_animation.IsPlaying(IDLE_NAME))
                    {
                        shooteffect01.SetActive(false);
                        shooteffect02.SetActive(false);
                        _animation.Play(IDLE_NAME);
                    }
                    _attackRate -= Time.deltaTime;

                }
                else
                {
                    //Check if there is any enemies in collider
                    if (_areaCollider.EnemiesInCollider.Count > 0 && !_isUsingShield)
                    {
                        // Skipped while any part of the attack chain is playing, so a burst is
                        // never restarted partway through.
                        if (!_animation.IsPlaying(ATK_SETUP_NAME) && !_animation.IsPlaying(ATK_REVERSE_NAME) && !_animation.IsPlaying(ATK_NAME))
                        {
                            _animation.Play(ATK_SETUP_NAME);
                            _animation.AnimationCompleted = SetUpCompleteDelegate;
                        }
                    }
                    else
                    {
                        if (!_animation.IsPlaying(IDLE_NAME))
                        {
                            shooteffect01.SetActive(false);
                            shooteffect02.SetActive(false);
                            _animation.Play(IDLE_NAME);
                        }
                    }
                      
                }
                #endregion
            }

        }
    }

    /// <summary>
    /// Starts the burst once the setup clip ends, and clears the delegate so it does not run again
    /// for later clips.
    /// </summary>
    private void SetUpCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        StartCoroutine(Shoot());
        _animation.AnimationCompleted = null;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Runs after the base teardown to release every enemy this guard had stopped.
        this.ExtraDieCode();
    }

    /// <summary>
    /// Runs once per frame until the guard is blocked, done, out of targets or the burst is full. A
    /// bullet spawns when the attack clip is on frame 0 and shootNumber is 0; frame 1 flips
    /// shootNumber back. Each pass through frames 0 and 1 therefore fires one bullet and swaps the
    /// muzzle effects. With a maximum of 3, the reverse clip is queued right after the third
    /// bullet.
    /// </summary>
    IEnumerator Shoot()
    {
        int shootNumber = 0;
        _numberOfShots = 0;
        while (!_forceBlock && !IsDone && _areaCollider.EnemiesInCollider.Count > 0)
        {

            if (!_animation.IsPlaying(ATK_NAME))
            {
                _animation.Play(ATK_NAME);
            }
            //Frame 1
            if (_animation.CurrentFrame == 0 && shootNumber == 0)
            {
                shooteffect01.SetActive(true);
                shooteffect02.SetActive(false);
                // Bullets come from the shared ReusableObjects pool and start 243 to the right of
                // and 21.5 above the guard.
                Projectile bullet = ReusableObjects.Instance.CreateProjectile();
                bullet.MyTransform.position = _myTransform.position + new Vector3(243.0f, 21.5f, 0);
                bullet.Initialize(FacingDirection, WSDElements.Elements.Water, Damage, ArmorPentration, 1200.0f, 2500.0f, "Bullet_Impact", "Bullet", OnRowNumber, new Vector3(-4.5f, -1.5f, 0), new Vector3(0.25f, 0.25f, 0.25f), true);
                bullet.PlaySound(WSAudioManager.SfxAudioName.guard_shoot, WingedSakuraDefence.Instance.GameOptionsAndSettings.Guard_Shoot);
                bullet.SetImpactSFX(WSAudioManager.SfxAudioName.guard_shoot_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Guard_Shoot_Impact);
                shootNumber = 1;
                _numberOfShots++;
            }
            else if (_animation.CurrentFrame == 1 && shootNumber == 1)
            {
                shooteffect01.SetActive(false);
                shooteffect02.SetActive(true);
                shootNumber = 0;
            }
            // Only this exit queues the reverse clip and, through its delegate, resets
            // _attackRate; when the loop ends for another reason, neither happens here.
            if (this._numberOfShots >= this._maxNumberOfShots)
            {
                if (_animation.IsPlaying(ATK_NAME) && !_animation.IsPlaying(ATK_REVERSE_NAME))
                {
                    _animation.Play(ATK_REVERSE_NAME);
                    shooteffect01.SetActive(false);
                    shooteffect02.SetActive(false);
                    _animation.AnimationCompleted = AtkReverseCompleteDelegate;
                }
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Ends every burst: hides both effects, returns to idle, clears the delegate and restarts the
    /// wait between bursts at RealAttackRate.
    /// </summary>
    private void AtkReverseCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        shooteffect01.SetActive(false);
        shooteffect02.SetActive(false);
        _animation.Play(IDLE_NAME);
        _animation.AnimationCompleted = null;
        _attackRate = RealAttackRate;
    }

    /// <summary>
    /// Only enemies on this guard's row count. A shield guard stops flyers, but a boss kills it on
    /// contact in either mode, and a flyer does too when there is no shield. A ground enemy that is
    /// not a boss is stopped while the guard idles, and kills the guard if any other clip is
    /// playing.
    /// </summary>
    protected override void OnTriggerStay(Collider collider)
    {
        if (collider.CompareTag("Enemy") && !_isDone)
        {
            EnemySpirit enemySpirit = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));

            //Only do it to the spirit that is on the same row with this RoboGuard
            if (enemySpirit.OnRowNumber == OnRowNumber)
            {

				#region ACTION

				//Boss and Flyer
				if (enemySpirit.Special_Type == EnemySpirit.SpecialType.FLYER || enemySpirit.Type == EnemySpirit.SpiritType.BOSS)
				{
                    if (_isUsingShield && enemySpirit.Special_Type == EnemySpirit.SpecialType.FLYER)
                    {
                        // Adds the component, then sets isStopped on that same entry through the
                        // last index.
                        _list.Add((Move)enemySpirit.GetComponent(typeof(Move)));
                        //Stop the thing you collided with
                        _list[_list.Count - 1].isStopped = true;
                        
                    }
                    else
                    {
                        this.Die();
                    }
				}
				else
				{
					//If robo is above the tile where an enemy is attacking
					if (_animation.IsPlaying(IDLE_NAME))
					{
						//if not boss or flyer
						if (enemySpirit.Type != EnemySpirit.SpiritType.BOSS && enemySpirit.Special_Type != EnemySpirit.SpecialType.FLYER)
						{
							_list.Add((Move)enemySpirit.GetComponent(typeof(Move)));
							//Stop the thing you collided with
							_list[_list.Count - 1].isStopped = true;
						}
						else
						{
                            this.Die();
						}


					}
					//If setting up to attack...
					else if (!_animation.IsPlaying(IDLE_NAME))
					{
						if (enemySpirit.OnRowNumber == OnRowNumber)
						{
							this.Die();
						}
					}
				}

                #endregion
            }

        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            // Releases every _list entry that matches the leaving enemy's Move, including repeats,
            // but leaves the entries in the list.
            EnemySpirit eChar = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            Move moveScript = (Move)eChar.GetComponent(typeof(Move));
            foreach (Move m in _list)
            {
                if (m != null && moveScript == m)
                {
                    ((Move)m.GetComponent(typeof(Move))).isStopped = false;
                }
            }
        }
    }

    /// <summary>
    /// The null check skips Move components whose objects have already been destroyed.
    /// </summary>
    protected override void ExtraDieCode()
    {
        foreach (Move m in _list)
        {
            if (m != null)
            {
                m.isStopped = false;
            }
        }
    }

    /// <summary>
    /// Uses the same sums as the other spirits, and also sets _isUsingShield when the weapon name
    /// contains "Shield", a case-sensitive match. The flag is reset first, so having no weapon
    /// means gun mode. For example, level 4 with weapon Damage 1 and accessory Damage 2 gives
    /// Damage 1*4+1+2 = 7.
    /// </summary>
    protected override void AssignAndCaculateStats()
    {
        float damage_sum = 0;
        float damage_sum2 = 0;
        float apen_sum = 0;
        float apen_sum2 = 0;
        float ft_sum = 0;
        int se_sum = 0;
        int se_sum2 = 0;
        float ft_sum2 = 0;
        float speed_sum = 0;
        float speed_sum2 = 0;

        _isUsingShield = false;

        if (_spirit.WeaponSlot != null)
        {
            if (_spirit.WeaponSlot.Name_.Contains("Shield"))
            {
                _isUsingShield = true;
            }
            damage_sum = _spirit.WeaponSlot.Damage;
            apen_sum = _spirit.WeaponSlot.Apen;
            ft_sum = _spirit.WeaponSlot.FT;
            se_sum = _spirit.WeaponSlot.SE;
            speed_sum = _spirit.WeaponSlot.Speed;
        }
        if (_spirit.AccessorySlot != null)
        {
            damage_sum2 = _spirit.AccessorySlot.Damage;
            apen_sum2 = _spirit.AccessorySlot.Apen;
            ft_sum2 = _spirit.AccessorySlot.FT;
            se_sum2 = _spirit.AccessorySlot.SE;
            speed_sum2 = _spirit.AccessorySlot.Speed;
        }

        //Caculate Damage
        Damage = DAMAGE * _spirit.Level_ + damage_sum +damage_sum2;
        ArmorPentration = (int)(ARMOR_PENETRATION * _spirit.Level_ + apen_sum + apen_sum2);

        //Caculate SE
        _spiritualEnergy = SPIRITUAL_ENERGY + se_sum + se_sum2;
        if (_spiritualEnergy < 0)
        {
            _spiritualEnergy = 0;
        }

        //Time
        _fieldTime = FIELD_TIME + ft_sum + ft_sum2;
        if (_fieldTime < 0)
            _fieldTime = 0;
        // ATTACK_RATE 2 plus the Speed bonuses, so bonuses of -0.5 and -0.5 give a 1 second wait
        // between bursts; this value is not floored here.
        RealAttackRate = ATTACK_RATE + speed_sum + speed_sum2;
    }

    /// <summary>
    /// Builds the display stats for the owned RoboGuard, or returns an empty SpiritInfoStruct when
    /// it is not owned. Each value is floored at zero, and the special text switches to the shield
    /// wording by the same "Shield" name test that AssignAndCaculateStats uses.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData()
    {
        AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(RoboGuard.NAME);
        if (spirit == null)
        {
            return new SpiritInfoStruct();
        }
        float damage_sum = 0, apen_sum = 0, cd_sum = 0, ft_sum = 0, speed_sum = 0;
        int se_sum = 0;
        float damage_sum2 = 0, apen_sum2 = 0, cd_sum2 = 0, ft_sum2 = 0, speed_sum2 = 0;
        int se_sum2 = 0;
        
        bool usingShield = false;

        if (spirit.WeaponSlot != null)
        {
            if (spirit.WeaponSlot.Name_.Contains("Shield"))
            {
                usingShield = true;
            }
            damage_sum = spirit.WeaponSlot.Damage;
            apen_sum = spirit.WeaponSlot.Apen;
            cd_sum = spirit.WeaponSlot.CD;
            ft_sum = spirit.WeaponSlot.FT;
            speed_sum = spirit.WeaponSlot.Speed;
            se_sum = spirit.WeaponSlot.SE;
        }
        if (spirit.AccessorySlot != null)
        {
            damage_sum2 = spirit.AccessorySlot.Damage;
            apen_sum2 = spirit.AccessorySlot.Apen;
            cd_sum2 = spirit.AccessorySlot.CD;
            ft_sum2 = spirit.AccessorySlot.FT;
            speed_sum2 = spirit.AccessorySlot.Speed;
            se_sum2 = spirit.AccessorySlot.SE;
        }

        float damage = DAMAGE * spirit.Level_ + (float)damage_sum + (float)damage_sum2;
        if (damage < 0)
        {
            damage = 0;
        }
        int apen = (int)(ARMOR_PENETRATION * spirit.Level_ + (float)apen_sum + (float)apen_sum2);
        if (apen < 0)
        {
            apen = 0;
        }
        float spiritualEnergy = SPIRITUAL_ENERGY + se_sum + se_sum2;
        if (spiritualEnergy < 0)
        {
            spiritualEnergy = 0;
        }
        float fieldTime = (float)(FIELD_TIME + (float)ft_sum + (float)ft_sum2);
        if (fieldTime < 0)
            fieldTime = 0;
        float cd = (float)(COOLDOWN + cd_sum + cd_sum2);
        if (cd < 0)
        {
            cd = 0;
        }
        float speed = (float)(ATTACK_RATE + speed_sum + speed_sum2);
        if (speed < 0)
        {
            speed = 0;
        }

        if (usingShield)
            return new SpiritInfoStruct(damage, apen, cd, fieldTime, spiritualEnergy, speed, "Block, Block Air");
        else
            return new SpiritInfoStruct(damage, apen, cd, fieldTime, spiritualEnergy, speed, SPECIAL);
    }

    public static string GetImageName()
    {
        return "2robo_guard_idle_01";
    }
}
