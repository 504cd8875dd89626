/*
 * Runs an ally spirit that throws yarn bombs at enemies in its area. It works in one of two modes,
 * chosen in AssignAndCaculateStats by whether the weapon name contains "Golf". Without that
 * weapon, Update starts the single-throw clip once the attack timer is spent and enemies are
 * present. That clip's completion callback launches one bomb, then plays a finishing clip whose
 * own callback restarts the timer. With the golf weapon, the Atk2 clip's completion starts the
 * Attack2 coroutine, which rolls a burst of bombs at least a quarter-second apart. GetSpiritData
 * applies the same stat formulas statically, without a summoned instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KingAlistair : Spirit
{
	public const string NAME = "KingAlistair";
	public const string DESCRIPTION = "Wand: Golf Yarn Bombs\n"+
		"Golf Ball: Drop 5 Yarn Bombs\n" +
			"Element: None\n"+
			"Range: 16x1, 16x1\n"+
			"Special: Shield Pierce, Splash";
	/// <summary>
	/// Describes the transformed behaviour that TRANS_ANIM_SPEED_BONUS and TRANS_NUMBER_OF_BALLS
	/// implement below.
	/// </summary>
	public const string T_DESCRIPTION = "\nTransformation: 3x Speed (Wand),\n" +
		"15 Yarn Bombs (Golf Ball)";
	public const float FIELD_TIME = 25f;
	public const float SUMMON_TIME = 1f;
	public const float ATTACK_RATE = 1f;
	public const int SPIRITUAL_ENERGY = 50;
	public const float DAMAGE = 2f;
	public const int ARMOR_PENETRATION = 1;
	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.None;
	public const int PRICE = 5;
	public const float COOLDOWN = 50f;
	/// <summary>
	/// Passed to _areaCollider.SetArea in Start and copied to the base area fields there.
	/// </summary>
	public const float AREA_WIDTH = 1920f;
	public const float AREA_HEIGHT = 135f;
	public const float AREA_Y_ADJUST = 0f;
	public const string SPECIAL = "Shield Pierce, Splash";

	/// <summary>
	/// Multiplies the current clip's frame rate while transformed, e.g. a 12 fps clip plays at 36
	/// fps. It is applied right after Play, so it affects the clip just started.
	/// </summary>
	public const float TRANS_ANIM_SPEED_BONUS = 3f;
	/// <summary>
	/// Burst sizes for Attack2: 5 bombs normally, 15 while the player is transformed.
	/// </summary>
	public const int MAX_NUMBER_OF_BALLS = 5;
	public const int TRANS_NUMBER_OF_BALLS = 15;

	/// <summary>
	/// Decides which attack path Update takes; set only in AssignAndCaculateStats.
	/// </summary>
	private bool _isGolfEquipped;

	public GameObject yarnBombGO;
	/// <summary>
	/// Lets the throw sound play once per attack. It is cleared after playing on frame 1 and set
	/// again in AtkFinCompleteDelegate.
	/// </summary>
	private bool _canPlayGolfSFX;
    /// <summary>
    /// True from the start of Atk2 until Attack2 finishes. Update needs it because the Atk2 clip
    /// has already ended while the coroutine is still rolling bombs.
    /// </summary>
    private bool _busyBombing;
    private AudioSource _golfSoundSFX;
    /// <summary>
    /// Quarter-second gate between rolled bombs. Update ticks it only in golf mode, and Attack2
    /// waits on IsReady.
    /// </summary>
    private CooldownHandler _nextBombCooldown;
    /// <summary>
    /// Reused for every yield in Attack2 instead of creating a new wait object each time.
    /// </summary>
    private WaitForSeconds _waitForSeconds;
    private int _maxNumberOfBombs;

    /// <summary>
    /// Every bomb this spirit has created. Bombs reporting ReadyToReUse are launched again before
    /// new ones are instantiated.
    /// </summary>
    private List<YarnBomb> _yarnBombs;
    private YarnBomb _currentYarnBomb;

    // Use this for initialization
    void Awake()
    {
        _name = KingAlistair.NAME;
        _summonTime = KingAlistair.SUMMON_TIME;
        // Starting at zero lets the first attack begin as soon as the spirit is on the field with
        // an enemy in range.
        _attackRate = 0f;
        base.Awake();

        // Runs after base.Awake, so anything the base initializes is available to the stat
        // calculation and the position offset.
        AssignAndCaculateStats();
        _myTransform.position += new Vector3(40,-43,0f);
    }

    // Use this for initialization
    void Start()
    {
        base.Start();
        _yarnBombs = new List<YarnBomb>();
        _canPlayGolfSFX = true;
        // Ticked in Update and set to max after each rolled bomb, which spaces the bombs of a
        // burst.
        _nextBombCooldown = new CooldownHandler("nextbomb", 0, .25f);
        _waitForSeconds = new WaitForSeconds(.25f);
        _busyBombing = false;
        _areaCollider.SetArea(KingAlistair.AREA_WIDTH , KingAlistair.AREA_HEIGHT , KingAlistair.AREA_Y_ADJUST);
        areaHeight = KingAlistair.AREA_HEIGHT;
        areaWidth = KingAlistair.AREA_WIDTH;
        areaYAdjust = KingAlistair.AREA_Y_ADJUST;
    }

    // Update is called once per frame
    void Update()
    {
        base.Update();
        // Pausing or being done freezes attacks and the bomb cooldown alike.
        if (!WingedSakuraDefence.Instance.IsPaused && !_isDone)
        {
            if (_summonBar.isOnField)
            {
                // _attackRate counts down in seconds of game time. An attack may start only once
                // it is no longer positive and the area collider holds an enemy.
                if (_attackRate > 0)
                {
                    _attackRate -= Time.deltaTime;
                }
                else if (_areaCollider.EnemiesInCollider.Count > 0)
                {
                    if (!_isGolfEquipped)
                    {
                        // Starts the chain only when neither attack clip is playing, so the Atk,
                        // AtkFin, Idle sequence is never restarted partway through.
                        if (!_animation.IsPlaying("KingAlistair_Atk") && !_animation.IsPlaying("KingAlistair_AtkFin"))
                        {
                            _animation.Play("KingAlistair_Atk");
							if(PlayerController.Instance.IsTransformed)
							{
								_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
							}
                            // Assignment, not +=, replaces any earlier completion handler, so only
                            // one callback fires per clip.
                            _animation.AnimationCompleted = HitCompleteDelegate;
                        }
                        else if (_canPlayGolfSFX && _animation.CurrentFrame == 1)
                        {
							if(PlayerController.Instance.IsTransformed)
							{
								// While transformed, a different sound clip is used to go with the
								// sped-up animation.
								_golfSoundSFX = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.golf_bomb_full_300x, 
                                                                                WingedSakuraDefence.Instance.GameOptionsAndSettings.Golf_Bomb, 
                                                                                false, false);
							}
							else
							{
	                            _golfSoundSFX = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.golf_bomb, 
	                                                                            WingedSakuraDefence.Instance.GameOptionsAndSettings.Golf_Bomb, 
	                                                                            false, false);
							}
                            _canPlayGolfSFX = false;
                        }
                    }
                    else
                    {
                        // Also checks _busyBombing because Atk2 has stopped playing by the time
                        // Attack2 is rolling bombs.
                        if (!_busyBombing && !_animation.IsPlaying("KingAlistair_Atk2") && !_animation.IsPlaying("KingAlistair_AtkFin"))
                        {
                            _animation.Play("KingAlistair_Atk2");
                            _busyBombing = true;
                            _animation.AnimationCompleted = Atk2AnimationCompleteDelegate;
                        }
                    }
                }
            }

            // Ticks on every unpaused frame, even with no enemies, so a waiting Attack2 loop can
            // progress.
            if (_isGolfEquipped)
            {
                if (!_nextBombCooldown.IsReady())
                {
                    _nextBombCooldown.UpdateCD();
                }
            }
        }
    }

    /// <summary>
    /// Fires when the single-throw clip ends. It reuses the first bomb that reports ReadyToReUse,
    /// or else instantiates one and adds it to the pool. It then chains to AtkFin, or to Idle if
    /// the spirit is done.
    /// </summary>
    private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        bool foundBomb = false;
        foreach (YarnBomb bomb in _yarnBombs)
        {
            // Once the spirit is done, the search stops and no bomb is thrown.
            if (IsDone)
            {
                break;
            }
            if (bomb.ReadyToReUse())
            {
                // The bomb starts at a fixed offset of (195, 112) from the spirit and carries the
                // current row, damage and penetration.
                bomb.Init(1, _myTransform.position + new Vector3(195, 112, 0),
                          OnRowNumber, Damage, ArmorPentration, WSDElements.Elements.None);
                foundBomb = true;
                break;
            }
        }

        if (!foundBomb && !IsDone)
        {
            GameObject go= Instantiate(yarnBombGO, Vector3.zero, Quaternion.identity) as GameObject;
            YarnBomb newBomb = (YarnBomb)go.GetComponent(typeof(YarnBomb));
            // Puts the bomb in the spirit's row layer, e.g. row 2 gives "PRow2". The high sorting
            // order draws it above the other sprites in that layer.
            newBomb.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
            newBomb.renderer.sortingOrder = 9999;

            newBomb.Init(1, _myTransform.position + new Vector3(195, 112, 0),
                         OnRowNumber, Damage, ArmorPentration, WSDElements.Elements.None);
            _yarnBombs.Add(newBomb);
        }

        // When done, the handler is cleared so no further callbacks fire.
        if (IsDone)
        {
            _animation.Play("KingAlistair_Idle");
            _animation.AnimationCompleted = null;
        }
        else
        {
            _animation.Play("KingAlistair_AtkFin");
			if(PlayerController.Instance.IsTransformed)
			{
				_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
			}
            _animation.AnimationCompleted = AtkFinCompleteDelegate;
        }
    }

    /// <summary>
    /// Closes an attack cycle: it re-arms the sound and restarts the countdown. Attacks therefore
    /// repeat every RealAttackRate seconds plus the clip lengths.
    /// </summary>
    private void AtkFinCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _canPlayGolfSFX = true;
        _golfSoundSFX = null;
        _animation.Play("KingAlistair_Idle");
        _animation.AnimationCompleted = null;
        _attackRate = RealAttackRate;
    }

    /// <summary>
    /// Stops a throw sound that may still be playing when the spirit is destroyed.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (_golfSoundSFX != null)
        {
            WSAudioManager.Instance.StopSFX(_golfSoundSFX);
            _golfSoundSFX = null;
        }
    }

    /// <summary>
    /// Uses a coroutine because the burst is spread over many frames.
    /// </summary>
    private void Atk2AnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        this.StartCoroutine(Attack2());
    }
    
    
    /// <summary>
    /// Rolls a burst. First it reuses ready pooled bombs in list order, then it instantiates any
    /// still needed. Each bomb waits for the cooldown and then 0.25 s. For example, with two
    /// reusable bombs and no transformation, it rolls those two and then creates three new ones.
    /// IsDone aborts at any wait.
    /// </summary>
    IEnumerator Attack2()
    {
        bool goodToGo = false;
        int numberOfBombsCreated = 0;
        foreach (YarnBomb ybombs in _yarnBombs)
        {
            if (ybombs.ReadyToReUse())
            {
                // The break inside only leaves the wait loop; the IsDone check after it leaves the
                // foreach.
                while (!_nextBombCooldown.IsReady())
                {
                    if (IsDone)
                    {
                        break;
                    }
                    yield return null;
                }

                if (IsDone)
                {
                    break;
                }

                // Rolled bombs start at (92, 146) from the spirit and use InitRoll rather than the
                // single throw's Init.
                ybombs.InitRoll(1, _myTransform.position + new Vector3(92, 146, 0),
                               OnRowNumber, Damage, ArmorPentration, WSDElements.Elements.None);

                numberOfBombsCreated++;
                _nextBombCooldown.SetCDToMax();
     			// The target is re-read for each bomb, so transforming partway through a burst
     			// changes how many bombs are rolled.
     			if(PlayerController.Instance.IsTransformed)
				{
					_maxNumberOfBombs = TRANS_NUMBER_OF_BALLS;
				}
				else
				{
					_maxNumberOfBombs = MAX_NUMBER_OF_BALLS;
				}
                // Reaching the target ends the burst after the usual pause.
                if (numberOfBombsCreated == _maxNumberOfBombs)
                {
                    goodToGo = true;
                    yield return _waitForSeconds;
                    break;
                }
                yield return _waitForSeconds;
            }
        }

        // Reached when the pool ran out before the target count.
        if (!goodToGo)
        {
				if(PlayerController.Instance.IsTransformed)
				{
					_maxNumberOfBombs = TRANS_NUMBER_OF_BALLS;
				}
				else
				{
					_maxNumberOfBombs = MAX_NUMBER_OF_BALLS;
				}
            // Continues counting from the reused bombs, e.g. 2 reused with a target of 5 runs i =
            // 2, 3, 4 and creates three bombs.
            for (int i=numberOfBombsCreated; i<_maxNumberOfBombs; i++)
            {
                while (!_nextBombCooldown.IsReady())
                {
                    if (IsDone)
                    {
                        break;
                    }
                    yield return null;
                }

                if (IsDone)
                {
                    break;
                }

                GameObject yarnBomb = Instantiate(yarnBombGO, Vector3.zero, Quaternion.identity) as GameObject;
                YarnBomb yb = (YarnBomb)yarnBomb.GetComponent(typeof(YarnBomb));
                yb.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
                yb.renderer.sortingOrder = 9999;

                yb.InitRoll(1, _myTransform.position + new Vector3(92, 146, 0),
                            OnRowNumber, Damage, ArmorPentration, WSDElements.Elements.None);
            
                _yarnBombs.Add(yb);
                _nextBombCooldown.SetCDToMax();
                yield return _waitForSeconds;
            }
        }

        // Runs whether the burst completed or was cut short by IsDone. It frees Update to start
        // another burst after the timer runs out.
        _busyBombing = false;
        _animation.Play("KingAlistair_Idle");
        _animation.AnimationCompleted = null;
        _attackRate = RealAttackRate;
    }
    
    /// <summary>
    /// Damage is 2 × level plus both slot bonuses, e.g. level 3 with weapon damage 1 gives 7.
    /// Penetration is truncated to an int. Energy and field time are clamped at 0 here, but damage
    /// and penetration are not.
    /// </summary>
    protected override void AssignAndCaculateStats()
    {
        float damageBonus = 0.0f;
        float pentrationBonus = 0.0f;

        float damageBonus2 = 0.0f;
        float pentrationBonus2 = 0.0f;

        float timeBonus = 0.0f;

        float timeBonus2 = 0.0f;

        int manaBonus = 0;
        int manaBonus2 = 0;

        float forSpeed = 0.0f;
        float forSpeed2 = 0.0f;

		// Reset first so recalculating with a non-golf weapon leaves golf mode.
		_isGolfEquipped = false;
        if (_spirit.WeaponSlot != null)
        {
            damageBonus = _spirit.WeaponSlot.Damage;
			// string.Contains is an ordinal, case-sensitive match, so only the exact substring
			// "Golf" enables golf mode.
			if(_spirit.WeaponSlot.Name_.Contains("Golf"))
			{
				_isGolfEquipped = true;
			}
            pentrationBonus = _spirit.WeaponSlot.Apen;
            timeBonus = _spirit.WeaponSlot.FT;
            manaBonus = _spirit.WeaponSlot.SE;
            forSpeed = _spirit.WeaponSlot.Speed;
        }

        if (_spirit.AccessorySlot != null)
        {
            damageBonus2 = _spirit.AccessorySlot.Damage;
            pentrationBonus2 = _spirit.AccessorySlot.Apen;
            timeBonus2 = _spirit.AccessorySlot.FT;
            manaBonus2 = _spirit.AccessorySlot.SE;
            forSpeed2 = _spirit.AccessorySlot.Speed;
        }

        Damage = KingAlistair.DAMAGE * _spirit.Level_ + damageBonus + damageBonus2;

        ArmorPentration = (int) (KingAlistair.ARMOR_PENETRATION * _spirit.Level_ +pentrationBonus + pentrationBonus2);

        _spiritualEnergy = KingAlistair.SPIRITUAL_ENERGY + manaBonus + manaBonus2;
        if (_spiritualEnergy < 0)
        {
            _spiritualEnergy = 0;
        }

        _fieldTime = KingAlistair.FIELD_TIME + timeBonus + timeBonus2;
        if (_fieldTime < 0)
        {
            _fieldTime = 0;
        }

        // Becomes the seconds loaded into _attackRate after each attack, e.g. speed bonuses
        // totalling -0.5 give 0.5 s.
        RealAttackRate = 1 + forSpeed + forSpeed2;
    }

    /// <summary>
    /// Computes stats from the player's saved spirit without a scene instance. It adds cooldown as
    /// 50 plus the CD bonuses and clamps each value at 0. It returns a default struct when the
    /// player has no spirit under NAME.
    /// </summary>
    public static SpiritInfoStruct GetSpiritData()
    {
        AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(NAME);
        if (spirit == null)
        {
            return new SpiritInfoStruct();
        }

        float damageBonus = 0.0f;
        float damageBonus2 = 0.0f;
        float pentrationBonus = 0.0f;
        float pentrationBonus2 = 0.0f;
        float cdBonus = 0.0f;
        float cdBonus2 = 0.0f;
        float timeBonus = 0.0f;
        float timeBonus2 = 0.0f;
        int manaBonus = 0;
        int manaBonus2 = 0;

        float forSpeed = 0.0f;
        float forSpeed2 = 0.0f;

        if (spirit.WeaponSlot != null)
        {
            damageBonus = spirit.WeaponSlot.Damage;
            cdBonus = spirit.WeaponSlot.CD;
            pentrationBonus = spirit.WeaponSlot.Apen;
            timeBonus = spirit.WeaponSlot.FT;
            manaBonus = spirit.WeaponSlot.SE;
            forSpeed = spirit.WeaponSlot.Speed;
        }

        if (spirit.AccessorySlot != null)
        {
            damageBonus2 = spirit.AccessorySlot.Damage;
            pentrationBonus2 = spirit.AccessorySlot.Apen;
            cdBonus2 = spirit.AccessorySlot.CD;
            timeBonus2 = spirit.AccessorySlot.FT;
            manaBonus2 = spirit.AccessorySlot.SE;
            forSpeed2 = spirit.AccessorySlot.Speed;
        }

        float damage = KingAlistair.DAMAGE * spirit.Level_ + damageBonus + damageBonus2;
        if (damage < 0)
        {
            damage = 0.0f;
        }

        // The cast truncates toward zero, e.g. 2.7 becomes 2, before the clamp.
        int armorPentration = (int) (KingAlistair.ARMOR_PENETRATION * spirit.Level_ + pentrationBonus + pentrationBonus2);
        if (armorPentration < 0)
        {
            armorPentration = 0;
        }

        float manaCost = KingAlistair.SPIRITUAL_ENERGY + manaBonus + manaBonus2;
        if (manaCost < 0)
        {
            manaCost = 0.0f;
        }

        float fieldTime = KingAlistair.FIELD_TIME + timeBonus + timeBonus2;
        if (manaCost < 0)
        {
            manaCost = 0.0f;
        }

        float speed = 1.0f + forSpeed + forSpeed2;
        if (speed < 0)
        {
            speed = 0.0f;
        }

        float cooldown = KingAlistair.COOLDOWN + cdBonus + cdBonus2;
        if (cooldown < 0)
        {
            cooldown = 0.0f;
        }

        return new SpiritInfoStruct(damage, armorPentration, cooldown, fieldTime, manaCost, speed, SPECIAL);
    }
    
    public static string GetImageName()
    {
        return "2king_alistair_idle_01";
    }
}
