/*
 * Defines a fire spirit that launches rockets at enemies up to 13 tiles ahead, with a one-in-three
 * chance of firing a second rocket in the same attack. Update starts an attack only when the timer
 * has run out, an enemy is in range and no attack clip is playing. From there, animation-completed
 * delegates pass control clip by clip: the single attack, its finish clip with the first rocket,
 * optionally the double attack and its finish with the second rocket, then idle, where the timer
 * and the double-shot flag are reset. While the player is transformed, each clip in the chain
 * plays at double its frame rate.
 */
using UnityEngine;

public class RoboRocketeer : Spirit
{
    public const string NAME = "RoboRocketeer";
    public const string DESCRIPTION = "Shoots a Rocket\nElement: Fire\nRange: 13x1\nSpecial: Splash, 33% Double Rocket";
    public const string T_DESCRIPTION = "\nTransformation: 2x Speed";
    public const float FIELD_TIME = 7.0f;
    public const float SUMMON_TIME = 1.0f;
    public const float ATTACK_RATE = 1.0f; //Time between each attack
    public const int SPIRITUAL_ENERGY = 7;
    public const float DAMAGE = 1;
    public const int ARMOR_PENETRATION = 1;
    public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Fire;
    public const int PRICE = 5;
    public const float COOLDOWN = 2.0f;
    public const float AREA_WIDTH = 1664; //13 Tiles
    public const float AREA_HEIGHT = 135.0f; //1 Tiles
    public const float AREA_Y_ADJUST = 0.0f;
    public const string SPECIAL = "Spash, 33% Chance: Double Rocket";

    public const float TRANS_ANIM_SPEED_BONUS = 2.0f;

    private const string ATK_NAME = "RoboRocketeer_SingleAtk";
    private const string ATKFIN_NAME = "RoboRocketeer_SingleAtkFin";
    private const string ATK2_NAME = "RoboRocketeer_DoubleAtk";
    private const string ATK2FIN_NAME = "RoboRocketeer_DoubleAtkFin";
    private const string IDLE_NAME = "RoboRocketeer_Idle";

    /// <summary>
    /// Prefab instantiated for each rocket; its Rocket component may sit on the root or on a child.
    /// </summary>
    public GameObject projectile;

    /// <summary>
    /// Set in Update when the roll hits, read by HitCompleteDelegate to choose the next step, and
    /// cleared in AtkFinCompleteDelegate.
    /// </summary>
    private bool _doubleShot;

    void Awake()
    {
        _name = NAME;
        _summonTime = SUMMON_TIME;
        _attackRate = 0.0f;

        base.Awake();

        AssignAndCaculateStats();

        //Sync
        _myTransform.position += new Vector3(64.5f, 16.0f, 0);

        this._doubleShot = false;
    }

    void Start()
    {
        base.Start();

        _areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
        areaWidth = AREA_WIDTH; areaHeight = AREA_HEIGHT; areaYAdjust = AREA_Y_ADJUST;
    }

    /// <summary>
    /// Runs when the single attack clip ends. It plays the finish clip, spawns the first rocket 44
    /// to the right of and 3 below the spirit, and then chains either to the double attack or
    /// straight to the end step.
    /// </summary>
    private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(ATKFIN_NAME);
        if (PlayerController.Instance.IsTransformed)
        {
            // The speed-up is applied after each Play call in the chain, so every clip runs at
            // twice its rate while transformed.
            _animation.ClipFps = _animation.ClipFps * 2.0f;
        }

        GameObject missile_object = Instantiate(projectile, _myTransform.position + new Vector3(44, -3, 0), Quaternion.identity) as GameObject;
        Rocket missile = (Rocket)missile_object.GetComponentInChildren(typeof(Rocket));
        // The rocket is passed 700 and AREA_WIDTH, which is 1664, the same width as the detection
        // area.
        missile.Initialize(FacingDirection, WSDElements.Elements.Fire, Damage, ArmorPentration, 700, AREA_WIDTH, OnRowNumber);

        if (_doubleShot)
        {
            _animation.AnimationCompleted = DoubleAtkStartDelegate;
        }
        else
        {
            _animation.AnimationCompleted = AtkFinCompleteDelegate;
        }
    }

    /// <summary>
    /// Reached only when _doubleShot is set, once the first finish clip has ended.
    /// </summary>
    private void DoubleAtkStartDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(ATK2_NAME);
        if (PlayerController.Instance.IsTransformed)
        {
            _animation.ClipFps = _animation.ClipFps * 2.0f;
        }
        _animation.AnimationCompleted = DoubleAtkCompleteDelegate;
    }

    /// <summary>
    /// Fires the second rocket from the same offset, then hands over to the shared end step.
    /// </summary>
    private void DoubleAtkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(ATK2FIN_NAME);
        if (PlayerController.Instance.IsTransformed)
        {
            _animation.ClipFps = _animation.ClipFps * 2.0f;
        }

        GameObject missile_object = Instantiate(projectile, _myTransform.position + new Vector3(44, -3, 0), Quaternion.identity) as GameObject;
        Rocket missile = (Rocket)missile_object.GetComponentInChildren(typeof(Rocket));
        missile.Initialize(FacingDirection, WSDElements.Elements.Fire, Damage, ArmorPentration, 700, AREA_WIDTH, OnRowNumber);

        _animation.AnimationCompleted = AtkFinCompleteDelegate;
    }

    /// <summary>
    /// Shared end of both paths. It returns to idle, clears the delegate so no stale step runs,
    /// restarts the wait at RealAttackRate and clears the double-shot roll for the next attack.
    /// </summary>
    private void AtkFinCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(IDLE_NAME);
        _animation.AnimationCompleted = null;
        _attackRate = RealAttackRate;
        this._doubleShot = false;
    }

    // Update is called once per frame
    void Update()
    {
        base.Update();

        if (!this._isDone && !WingedSakuraDefence.Instance.IsPaused)
        {
            //Delay for onField is done
            if (_summonBar.isOnField)
            {
                #region ATTACK_MOTION

                //Check CoolDown
                if (_attackRate > 0)
                {
                    // The timer counts down only here; it is reloaded by AtkFinCompleteDelegate,
                    // not when the attack starts.
                    _attackRate -= Time.deltaTime;
                }

                else
                {
                    // Checking all four attack clips keeps a new attack from starting while a
                    // chain is still running.
                    if (_areaCollider.EnemiesInCollider.Count > 0 && !_animation.IsPlaying(ATK_NAME) && !_animation.IsPlaying(ATKFIN_NAME) && !_animation.IsPlaying(ATK2_NAME) && !_animation.IsPlaying(ATK2FIN_NAME))
                    {
                        // Random.Range with int arguments excludes the upper bound, so num is 0, 1
                        // or 2, and only 2, one case in three, sets a double shot.
                        int num = Random.Range(0, 3);
                        if (num == 2)
                        {
                            this._doubleShot = true;
                        }
                        _animation.Play(ATK_NAME);
                        if (PlayerController.Instance.IsTransformed)
                        {
                            _animation.ClipFps = _animation.ClipFps * 2.0f;
                        }
                        _animation.AnimationCompleted = HitCompleteDelegate;
                    }
                }
                #endregion
            }

        }
    }

    /// <summary>
    /// Adds level-scaled base values to the weapon and accessory bonuses, with an empty slot
    /// counting as zero; for example, level 2 with weapon Damage 1 gives Damage 1*2+1 = 3. Only
    /// spiritual energy and field time are floored at zero.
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

        if (_spirit.WeaponSlot != null)
        {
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
        Damage = DAMAGE * _spirit.Level_ + damage_sum + damage_sum2;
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
        // ATTACK_RATE 1 plus the Speed bonuses, so -0.25 and 0 give 0.75 seconds between attacks.
        RealAttackRate = ATTACK_RATE + speed_sum + speed_sum2;
    }

    /// <summary>
    /// Builds the display stats for the owned RoboRocketeer, or returns an empty SpiritInfoStruct
    /// if it is not owned. The cooldown comes from COOLDOWN 2 plus the CD bonuses, and every value
    /// is floored at zero, so CD bonuses of -1.5 and -1 give 0.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData()
    {
        AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(RoboRocketeer.NAME);
        if (spirit == null)
        {
            return new SpiritInfoStruct();
        }
        float damage_sum = 0, apen_sum = 0, cd_sum = 0, ft_sum = 0, speed_sum = 0;
        int se_sum = 0;
        float damage_sum2 = 0, apen_sum2 = 0, cd_sum2 = 0, ft_sum2 = 0, speed_sum2 = 0;
        int se_sum2 = 0;

        if (spirit.WeaponSlot != null)
        {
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
        float speed = (float)(ATTACK_RATE + speed_sum + speed_sum2);
        if (speed < 0)
        {
            speed = 0;
        }
        float cd = (float)(COOLDOWN + cd_sum + cd_sum2);
        if (cd < 0)
        {
            cd = 0;
        }

        return new SpiritInfoStruct(damage, apen, cd, fieldTime, spiritualEnergy, speed, SPECIAL);
    }

    public static string GetImageName()
    {
        return "1robo_rocketeer_idle_01";
    }
}
