/*
 * Runs a hovering ally spirit that strikes enemies in its area with lightning through a separate
 * Orb component. While summoning, the orb and its shadow fade in with the summon bar. On the
 * field, Update drifts the spirit up and down and counts down the attack timer, resetting the orb
 * from the halfway point. When the timer is spent and enemies are present, the orb animation
 * plays. Its completion starts Magicat's attack clip, frame 1 of that clip casts lightning once,
 * and the clip's completion restarts the timer. Stats come from level and slot bonuses.
 */
using UnityEngine;

public class Magicat : Spirit
{
	public const string NAME = "Magicat";
	public const string DESCRIPTION = "Cast Lightning\n"+
		"Element: Lightning\n" +
			"Range: 8x3\n" +
			"Special: Splash";
	public const string T_DESCRIPTION = "\nTransformation: None";
	public const float FIELD_TIME = 20f;
	public const float SUMMON_TIME = 1f;
	public const float ATTACK_RATE = 2.5f;
	public const int SPIRITUAL_ENERGY = 15;
	public const int DAMAGE = 1;
	public const int ARMOR_PENETRATION = 1;
	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Lightning;
	public const int PRICE = 15;
	public const float COOLDOWN = 18.5f;
	public const float AREA_WIDTH = 1024f;
	public const float AREA_HEIGHT = 405f;
	/// <summary>
	/// Given to SetArea with the width and height in Start to place the area relative to the
	/// spirit.
	/// </summary>
	public const float AREA_Y_ADJUST = -135f;
	public const string SPECIAL = "Shield Pierce, Splash";
	private const string MAGICAT_ATK_ANIMATION_NAME = "Magicat_NORMAL_Atk";
	private const string MAGICAT_IDLE_ANIMATION_NAME = "Magicat_NORMAL_Idle";

	/// <summary>
	/// Sprite holding the Orb component that Awake fetches; its shadow is faded and hidden
	/// alongside it.
	/// </summary>
	public tk2dBaseSprite orb;
	public tk2dBaseSprite orbsShadow;
	private Orb _orb;

    /// <summary>
    /// Vertical bounds of the hover, fixed in Awake from the position after the offset.
    /// </summary>
    private float _minFloatingYPos;
    private float _maxFloatingYPos;
    /// <summary>
    /// Hover direction: 1 means rising, any other value means falling.
    /// </summary>
    private int _floating;
	/// <summary>
	/// Makes lightning fire once per attack clip. It is set on frame 1 and cleared when the clip
	/// completes.
	/// </summary>
	private bool _isLightningCasted;

    // Use this for initialization
    void Awake()
    {
        _name = Magicat.NAME;
        _summonTime = Magicat.SUMMON_TIME;
        _attackRate = 0f;
        base.Awake();

        AssignAndCaculateStats();
        _myTransform.position += new Vector3(74,25,0);

        _floating = 1;
        _minFloatingYPos = _myTransform.position.y;
        // The upper bound adds FIELD_TIME, so the hover spans 20 units. At 10 units per second,
        // one full up-and-down cycle takes about 4 seconds.
        _maxFloatingYPos = _minFloatingYPos + Magicat.FIELD_TIME;
        _orb = (Orb)orb.GetComponent(typeof(Orb));
        // Orb and shadow start half transparent; Update raises their alpha during summoning.
        orb.color = new Color(orb.color.r, orb.color.g, orb.color.b, .5f);
        orbsShadow.color = new Color(orbsShadow.color.r, orbsShadow.color.g, orbsShadow.color.b, .5f);
    }

    // Use this for initialization
    void Start()
    {
        base.Start();
        // Draws the orb in this spirit's row layer.
        _orb.renderer.sortingLayerName = "PRow" + this.OnRowNumber;
        _areaCollider.SetArea(Magicat.AREA_WIDTH, Magicat.AREA_HEIGHT, Magicat.AREA_Y_ADJUST);
        areaWidth = Magicat.AREA_WIDTH;
        areaHeight = Magicat.AREA_HEIGHT;
        areaYAdjust = Magicat.AREA_Y_ADJUST;
    }


    /// <summary>
    /// Fires when the orb animation ends. It finishes the orb and starts the spirit's own attack
    /// clip, which leads to AtkCompleteDelegate.
    /// </summary>
    private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _orb.OrbComplete();
        _animation.Play(MAGICAT_ATK_ANIMATION_NAME);
        _animation.AnimationCompleted = AtkCompleteDelegate;
    }

    /// <summary>
    /// Returns to idle, reloads the timer from RealAttackRate and re-arms the single lightning
    /// cast.
    /// </summary>
    private void AtkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.Play(MAGICAT_IDLE_ANIMATION_NAME);
        _animation.AnimationCompleted = null;
        _attackRate = RealAttackRate;
		_isLightningCasted = false;
    }
    
    // Update is called once per frame
    void Update()
    {
        base.Update();
        if (!WingedSakuraDefence.Instance.IsPaused && !_isDone)
        {
            if (_summonBar.isSummoning)
            {
                // SummonTime is used directly as alpha, e.g. 0.4 gives 40% opacity. It is pinned
                // to 1 once the summon time is reached.
                if (_summonBar.SummonTime >= _summonTime)
                {
                    orbsShadow.color = new Color(orbsShadow.color.r, orbsShadow.color.g, orbsShadow.color.b, 1);
                    orb.color = new Color(orb.color.r, orb.color.g, orb.color.b, 1);
                }
                else
                {
                    orbsShadow.color = new Color(orbsShadow.color.r, orbsShadow.color.g, orbsShadow.color.b, _summonBar.SummonTime);
                    orb.color = new Color(orb.color.r, orb.color.g, orb.color.b, _summonBar.SummonTime);
                }
            }
            
            if (_summonBar.isOnField)
            {
                UpdateFloating();
                if (_attackRate > 0)
                {
                    // With the base rate of 2.5, ReInitOrb is called every frame once the timer
                    // falls below 1.25 until it reaches 0.
                    if (_attackRate < (RealAttackRate / 2))
                    {
                        _orb.ReInitOrb();
                    }
                    _attackRate -= Time.deltaTime;
                }
                else
                {
                    // Once the timer is spent, resets the orb if it is neither back nor returning
                    // and no attack or cast is in progress.
                    if (!_orb.IsOrbBack && !_orb.Animator.IsPlaying("Magicat_Lightning_Orb_Re") &&
						!_animation.IsPlaying(MAGICAT_ATK_ANIMATION_NAME) && !_isLightningCasted)
                    {
							_orb.ReInitOrb();
                    }
                    
                    if (_areaCollider.EnemiesInCollider.Count > 0)
                    {
						// Lightning is tied to frame 1 of the attack clip; the flag stops it from
						// repeating while that frame is shown.
						if(_animation.IsPlaying(MAGICAT_ATK_ANIMATION_NAME) && _animation.CurrentFrame == 1 && 
						   !_isLightningCasted)
						{
							_orb.SummonLightning(Damage, ArmorPentration);
							_isLightningCasted = true;
						}

                        // The completion handler is hooked only when PlayOrbAnimation returns true
                        // and the attack clip is not already running.
                        if (_orb.PlayOrbAnimation() && !_animation.IsPlaying(MAGICAT_ATK_ANIMATION_NAME))
                        {
                            _orb.Animator.AnimationCompleted = HitCompleteDelegate;
                        }
                    }
                }
            }
        }
        else if (_isDone)
        {
            _orb.renderer.enabled = false;
            orbsShadow.renderer.enabled = false;
        }
    }
    
    /// <summary>
    /// Moves 10 units per second toward the current bound and reverses at it. The shadow shrinks by
    /// 0.1 per second while rising and grows while falling. At 60 fps, each frame moves about 0.17
    /// units.
    /// </summary>
    private void UpdateFloating()
    {
        if (_floating == 1)
        {
            _myTransform.Translate(0f, 10 * Time.deltaTime, 0f);
            shadow.scale = new Vector3(shadow.scale.x - .1f * Time.deltaTime, 
                                      shadow.scale.y - .1f * Time.deltaTime, 
                                      shadow.scale.z - .1f * Time.deltaTime);
            
            if (_myTransform.position.y >= _maxFloatingYPos)
            {
                _floating = 0;
            }
        }
        else
        {
            _myTransform.Translate(0f, -10f * Time.deltaTime, 0f);
            shadow.scale = new Vector3(shadow.scale.x + .1f * Time.deltaTime, 
                                      shadow.scale.y + .1f * Time.deltaTime, 
                                      shadow.scale.z + .1f * Time.deltaTime);
            
            if (_myTransform.position.y <= _minFloatingYPos)
            {
                _floating = 1;
            }
        }
        // Lets the orb update its own float after the spirit has moved.
        _orb.UpdateFloatingOrb();
    }

    public static string GetImageName()
    {
        return "1magicat_normal_idle_01";
    }
    
    /// <summary>
    /// Damage is 1 × level plus both damage bonuses, e.g. level 4 with weapon damage 2 gives 6.
    /// RealAttackRate is 2.5 plus the speed bonuses and becomes the seconds between attacks. Energy
    /// and field time are clamped at 0.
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
        if (_spirit.WeaponSlot != null)
        {
            damageBonus = _spirit.WeaponSlot.Damage;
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

        Damage = Magicat.DAMAGE * _spirit.Level_ + damageBonus + damageBonus2;

        ArmorPentration = (int) (Magicat.ARMOR_PENETRATION * _spirit.Level_ +pentrationBonus + pentrationBonus2);

        _spiritualEnergy = Magicat.SPIRITUAL_ENERGY + manaBonus + manaBonus2;
        if (_spiritualEnergy < 0)
        {
            _spiritualEnergy = 0;
        }

        _fieldTime = Magicat.FIELD_TIME + timeBonus + timeBonus2;
        if (_fieldTime < 0)
        {
            _fieldTime = 0;
        }

		RealAttackRate = Magicat.ATTACK_RATE + forSpeed + forSpeed2;
    }

    /// <summary>
    /// Mirrors the instance formulas for a spirit the player owns, with cooldown as 18.5 plus the
    /// CD bonuses. Each value is clamped at 0, and a default struct is returned when the spirit is
    /// missing.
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

        float damage = Magicat.DAMAGE * spirit.Level_ + damageBonus + damageBonus2;
        if (damage < 0)
        {
            damage = 0.0f;
        }

        int armorPentration = (int) (Magicat.ARMOR_PENETRATION * spirit.Level_ + pentrationBonus + pentrationBonus2);
        if (armorPentration < 0)
        {
            armorPentration = 0;
        }

        float manaCost = Magicat.SPIRITUAL_ENERGY + manaBonus + manaBonus2;
        if (manaCost < 0)
        {
            manaCost = 0.0f;
        }

        float fieldTime = Magicat.FIELD_TIME + timeBonus + timeBonus2;
        if (manaCost < 0)
        {
            manaCost = 0.0f;
        }


		// Reports the attack interval, not a speed multiplier, e.g. 2.5 with no bonuses.
		float speed = Magicat.ATTACK_RATE + forSpeed + forSpeed2;
        if (speed < 0)
        {
			speed = 0.0f;
        }
	
        float cooldown = Magicat.COOLDOWN + cdBonus + cdBonus2;
        if (cooldown < 0)
        {
            cooldown = 0.0f;
        }

        return new SpiritInfoStruct(damage, armorPentration, cooldown, fieldTime, manaCost, speed, SPECIAL);
    }
}
