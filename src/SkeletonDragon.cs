/*
 * Drives a summoned fire-breathing spirit that floats while idle. When enemies enter its wide
 * single-row area, it plays a wind-up clip, holds a fire beam for a timed breath, then returns to
 * idle and its attack interval. Update polls every frame and starts the wind-up. The animator's
 * completion callback spawns or reuses one beam child and arms the breath timer, and Update then
 * counts that timer down and ends the breath. Stats come from level plus weapon and accessory
 * slots: Awake computes them for the live instance, and GetSpiritData computes them statically for
 * display.
 */
using UnityEngine;

public class SkeletonDragon : Spirit {

	public const string NAME = "SkeletonDragon";

  public const string DESCRIPTION = "Breathe Fire for 2 Seconds\n" +
                                    "Element: Fire\n" +
                                    "Range: 16x1\n" +
                                    "Special: Splash";

  public const string T_DESCRIPTION = "\nTransformation: Shield Pierce,\n" + 
                                      "Deal Damage every 0.1s (from 0.2s)";
	
  public const float FIELD_TIME = 16.0f;
  public const float SUMMON_TIME = 1.0f;
  public const float ATTACK_RATE = 2.5f;
  public const int SPIRITUAL_ENERGY = 20;
  public const int DAMAGE = 1;
  public const int ARMOR_PENETRATION = 1;
  public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Fire;
  public const int PRICE = 20;
  public const float COOLDOWN = 6.0f;
	
  public const float AREA_WIDTH = 1920f;
  public const float AREA_HEIGHT = 135.0f;
  public const float AREA_Y_ADJUST = 0f;
  
  public const string SPECIAL = "Splash";

  private const string ATK1_ANIMATION_NAME = "SkeletonDragon_Atk1";
  private const string ATK1_1_ANIMATION_NAME = "SkeletonDragon_Atk1-1";
  private const string IDLE_ANIMATION_NAME = "SkeletonDragon_Idle";
	
  /// <summary>
  /// Prefab for the beam; it is instantiated only on the first breath and the same object is reused
  /// afterwards.
  /// </summary>
  public GameObject fireBeam;
  /// <summary>
  /// Cached beam component, created lazily in HitCompleteDelegate and parented to the dragon; it is
  /// cleared only once the spirit is done.
  /// </summary>
  private FireBeam _fireBeam;
  /// <summary>
  /// Reset each time a wind-up starts, so the shoot sound plays once per attack.
  /// </summary>
  private bool _playedBeamSFX;

  //for simulating dragon floating effect
  private float _minFloatingYPos;
  private float _maxFloatingYPos;
  /// <summary>
  /// 1 moves the body up and any other value moves it down; UpdateFloating flips it at the bounds.
  /// </summary>
  private int _floating;

  /// <summary>
  /// True from the end of the wind-up until the breath timer is ready; while set, it blocks both
  /// new attacks and floating.
  /// </summary>
  private bool _onFinalAtkFrame;
  /// <summary>
  /// Times one breath of 2 seconds, refilled by SetCDToMax each time the beam fires.
  /// </summary>
  private CooldownHandler _breathDuration;

  void Awake() {
    _name = NAME;
    _summonTime = SUMMON_TIME;
    // Zero lets the first wind-up start as soon as an enemy is in range; RealAttackRate is applied
    // only after a breath ends.
    _attackRate = 0f;

    base.Awake();

    // Runs after base.Awake because it reads _spirit.
    AssignAndCaculateStats();
    _breathDuration = new CooldownHandler("Atk", 2.0f, 2.0f);

    _myTransform.position += new Vector3(74, FIELD_TIME, 0);

    _floating = 1;
    // The float range is captured after the spawn offset is applied, so the dragon bobs between
    // this y and 10 units above it.
    _minFloatingYPos = _myTransform.position.y;
    _maxFloatingYPos = _minFloatingYPos + 10;
  }
	
  void Start() {
    base.Start();
    _areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, 0f);
    areaWidth = AREA_WIDTH;
    areaHeight = AREA_HEIGHT;
    areaYAdjust = AREA_Y_ADJUST;
  }

  /// <summary>
  /// Animator callback at the end of the wind-up: switches to the breath clip, fires the beam and
  /// starts the breath timer. Clearing AnimationCompleted keeps this from running again when the
  /// breath clip completes.
  /// </summary>
  void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
    _animation.Play(ATK1_1_ANIMATION_NAME);

    // Only the first breath instantiates the beam; later breaths reuse the same object after Renew
    // was called on it at the end of the previous breath.
    if (_fireBeam == null) {
      _fireBeam = (FireBeam)((GameObject)Instantiate(fireBeam, _myTransform.position + new Vector3(144, 20, 0), Quaternion.identity)).GetComponent(typeof(FireBeam));

      // Parenting keeps the beam at its (144, 20) offset from the dragon while the body floats.
      _fireBeam.transform.parent = _myTransform;
    }
    _fireBeam.Instantiate(this, OnRowNumber, 1000f, Damage, ArmorPentration, ELEMENT_ATTACK);

    _animation.AnimationCompleted = null;
    _onFinalAtkFrame = true;

    _breathDuration.SetCDToMax();
  }

  void Update() {
    base.Update();

    // While paused nothing advances, not even the breath timer; once done, the else branch tears
    // the beam down instead.
    if ((!WingedSakuraDefence.Instance.IsPaused) && (!_isDone)) {
      if (_summonBar.isOnField) {
				
        //this portion is for the floaty effect..meaning no other animation is taying
        if (!_onFinalAtkFrame && !_animation.IsPlaying(ATK1_ANIMATION_NAME)) {
          UpdateFloating();
        }

        //if last atk frame, start counting down
        if (_onFinalAtkFrame) {
          if (!_breathDuration.IsReady()) {
            _breathDuration.UpdateCD();

            // With no enemy in the area, the remaining breath time is set to 0, so the breath
            // stops early instead of running its full 2 seconds.
            if (_areaCollider.EnemiesInCollider.Count == 0) {
              _breathDuration.Cooldown = 0f;
            }
          } else {
            //if done, proceed to regular attack
            _attackRate = RealAttackRate;
            // The attack interval restarts here, after the breath. With RealAttackRate 2.5, the
            // next wind-up can begin 2.5 seconds after the beam stops, not after it started.
            _onFinalAtkFrame = false;

            _animation.Play(IDLE_ANIMATION_NAME);

            if (_fireBeam != null) {
              _fireBeam.Renew();
            }
          }
        }

        //Attack run
        if (_attackRate > 0) {
          // _attackRate stays at or below 0 for the whole attack, so the else branch must check
          // _onFinalAtkFrame and the wind-up clip to avoid restarting mid-attack.
          _attackRate -= Time.deltaTime;
        } else if ((_areaCollider.EnemiesInCollider.Count > 0) && (!_onFinalAtkFrame) && (!_animation.IsPlaying(ATK1_ANIMATION_NAME))) {
          _playedBeamSFX = false;
          _animation.Play(ATK1_ANIMATION_NAME);
          _animation.AnimationCompleted = HitCompleteDelegate;
        }

        // Frame 2 of the wind-up triggers the shoot sound. That frame spans several Updates, so
        // the flag limits it to one play.
        if ((_animation.IsPlaying(ATK1_ANIMATION_NAME)) && (_animation.CurrentFrame == 2) && (!_playedBeamSFX)) {
          WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam_shoot, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam_Shoot, false, false);
          _playedBeamSFX = true;
        }
      }
    } else if (_isDone) {
      //destroy beam
      if (_fireBeam != null) {
        // The beam is torn down and the reference dropped, so this runs only once after the spirit
        // is done.
        _fireBeam.RenewAndDestroy();
        _fireBeam = null;
      }
    }
  }

  /// <summary>
  /// Moves 10 units per second up or down and changes the shadow scale by 0.1 per second in the
  /// opposite direction, so the shadow shrinks as the body rises; a full 10-unit rise takes one
  /// second. The bound check comes after the move, so y can pass a bound by up to one frame's step
  /// before the direction flips.
  /// </summary>
  private void UpdateFloating() {
    if (_floating == 1) {
      _myTransform.Translate(0f, 10.0f * Time.deltaTime, 0f);

      shadow.scale = new Vector3(shadow.scale.x - 0.1f * Time.deltaTime, shadow.scale.y - 0.1f * Time.deltaTime, shadow.scale.z - 0.1f * Time.deltaTime);
      if (_myTransform.position.y >= _maxFloatingYPos) {
        _floating = 0;
      }
    } else {
      _myTransform.Translate(0f, -10.0f * Time.deltaTime, 0f);

      shadow.scale = new Vector3(shadow.scale.x + 0.1f * Time.deltaTime, shadow.scale.y + 0.1f * Time.deltaTime, shadow.scale.z + 0.1f * Time.deltaTime);
      if (_myTransform.position.y <= _minFloatingYPos) {
        _floating = 1;
      }
    }
  }

  public static string GetImageName() {
    return "1skeletondragon_idle_01";
  }

  /// <summary>
  /// Sets live stats from level plus weapon and accessory bonuses, with a missing slot adding 0.
  /// For example, level 3 with a +2 weapon and no accessory gives Damage 1*3+2 = 5. Here only
  /// spiritual energy and field time are floored at zero, and the int cast truncates armor
  /// penetration.
  /// </summary>
  protected override void AssignAndCaculateStats() {
    float WSDamage = 0f;//db-driven
    float WSApen = 0f;//db-driven
    float ACCDamage = 0f;//db-driven
    float ACCApen = 0f;//db-driven
    float WSFT = 0;
    float ACCFT = 0;
    int WSSE = 0;
    int ACCSE = 0;
    float WSSpeed = 0;//db-driven
    float ACCSpeed = 0;

    if (_spirit.WeaponSlot != null) {
      WSDamage = _spirit.WeaponSlot.Damage;
      WSApen = _spirit.WeaponSlot.Apen;
      WSFT = _spirit.WeaponSlot.FT;
      WSSE = _spirit.WeaponSlot.SE;
      WSSpeed = _spirit.WeaponSlot.Speed;
    }

    if (_spirit.AccessorySlot != null) {
      ACCDamage = _spirit.AccessorySlot.Damage;
      ACCApen = _spirit.AccessorySlot.Apen;
      ACCFT = _spirit.AccessorySlot.FT;
      ACCSE = _spirit.AccessorySlot.SE;
      ACCSpeed = _spirit.AccessorySlot.Speed;
    }

    Damage = DAMAGE * _spirit.Level_ + WSDamage + ACCDamage;
    ArmorPentration = (int)(ARMOR_PENETRATION * _spirit.Level_ + WSApen + ACCApen);
    _spiritualEnergy = SPIRITUAL_ENERGY + WSSE + ACCSE;
    if (_spiritualEnergy < 0) _spiritualEnergy = 0;
    _fieldTime = FIELD_TIME + WSFT + ACCFT;
    if (_fieldTime < 0) _fieldTime = 0;
    RealAttackRate = ATTACK_RATE + WSSpeed + ACCSpeed;
  }

  /// <summary>
  /// Computes display stats for the player's owned copy without needing a live instance. It uses
  /// the same formulas plus cooldown, each floored at zero; if the player does not own the spirit,
  /// it returns a default struct.
  /// </summary>
  public static SpiritInfoStruct GetSpiritData() {
    AllySpirit aSpirit = PlayerController.Instance.Player.GetSpirit(NAME);

    if (aSpirit == null) return new SpiritInfoStruct();

    /********************************************************************/
    //info from Spirit Data
    float WSDamage = 0f;
    float WSApen = 0f;
    float ACCDamage = 0f;
    float ACCApen = 0f;
    float WSCD = 0f;
    float ACCCD = 0f;
    float WSFT = 0f;
    float ACCFT = 0f;
    int WSSE = 0;
    int ACCSE = 0;
    float WSSpeed = 0f;
    float ACCSpeed = 0f;

    //get wpn/acc info from current spirit
    if (aSpirit.WeaponSlot != null) {
      WSDamage = (float)aSpirit.WeaponSlot.Damage;
      WSApen = aSpirit.WeaponSlot.Apen;
      WSCD = aSpirit.WeaponSlot.CD;
      WSFT = aSpirit.WeaponSlot.FT;
      WSSE = aSpirit.WeaponSlot.SE;
      WSSpeed = aSpirit.WeaponSlot.Speed;
    }

    if (aSpirit.AccessorySlot != null) {
      ACCDamage = (float)aSpirit.AccessorySlot.Damage;
      ACCApen = aSpirit.AccessorySlot.Apen;
      ACCCD = aSpirit.AccessorySlot.CD;
      ACCFT = aSpirit.AccessorySlot.FT;
      ACCSE = aSpirit.AccessorySlot.SE;
      ACCSpeed = (float)aSpirit.AccessorySlot.Speed;
    }

    float realDamage = (DAMAGE * aSpirit.Level_ + WSDamage + ACCDamage);
    if (realDamage < 0) realDamage = 0;

    int realApen = (int)(ARMOR_PENETRATION * aSpirit.Level_ + WSApen + ACCApen);
    if (realApen < 0) realApen = 0;

    float realSe = SPIRITUAL_ENERGY + WSSE + ACCSE;
    if (realSe < 0) realSe = 0;

    float realFt = FIELD_TIME + WSFT + ACCFT;
    if (realFt < 0) realFt = 0;

    // Example: base 2.5 with a weapon speed of -3 gives -0.5, which is floored to 0.
    float realAs = ATTACK_RATE + WSSpeed + ACCSpeed;
    if (realAs < 0) realAs = 0;

    float realCd = COOLDOWN + WSCD + ACCCD;
    if (realCd < 0) realCd = 0;
    /*********************************************************************/

    return new SpiritInfoStruct(realDamage, realApen, realCd, realFt, realSe, realAs, SPECIAL);
  }
}
