/*
 * Drives a floating summoned spirit that targets one enemy in a three-tile-wide, tall area and
 * drops a glacier on that enemy's row. Update bobs the body and, once the interval has elapsed and
 * enemies are present, starts the cast clip. The cast's completion callback spawns the glacier and
 * chains the finishing clip, whose own callback returns to idle and restarts the interval. Stats
 * come from level plus weapon and accessory slots, computed on Awake for the live instance and
 * statically for display.
 */
using UnityEngine;

public class SkeletonIceMage : Spirit {

	public const string NAME = "SkeletonIceMage";

  public const string DESCRIPTION = "Freeze Enemies for 3 Seconds.\n" +
                                    "Element: Water\n" +
                                    "Range: 6x3\n" +
                                    "Special: Freeze, Shield Pierce, Splash";

  public const string T_DESCRIPTION = "\nTransformation: None";
	
  public const float FIELD_TIME = 15.0f;
  public const float SUMMON_TIME = 1.0f;
  public const float ATTACK_RATE = 3.5f;
  public const int SPIRITUAL_ENERGY = 25;
  public const int DAMAGE = 1;
  public const int ARMOR_PENETRATION = 1;
  public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Water;
  public const int PRICE = 30;
  public const float COOLDOWN = 15.0f;
	
  public const float AREA_WIDTH = 768f;//colliderWidth = 3 tiles
  public const float AREA_HEIGHT = 405.0f;//kill entire field vertically
  /// <summary>
  /// Applied through SetArea in Start as the vertical offset of the 405-high area.
  /// </summary>
  public const float AREA_Y_ADJUST = -270f;
  
  public const string SPECIAL = "Freeze, Shield Pierce, Splash";

  private const string ATK_ANIMATION_NAME = "SkeletonIceMage_Atk";
  private const string ATKFIN_ANIMATION_NAME = "SkeletonIceMage_AtkFin";
  private const string IDLE_ANIMATION_NAME = "SkeletonIceMage_Idle";
  
  /// <summary>
  /// Glacier prefab; one is instantiated per cast, placed on the target's row.
  /// </summary>
  public GameObject glacier;

  //for simulating floating effect
  private float _minFloatingYPos;
  private float _maxFloatingYPos;
  /// <summary>
  /// 1 rises and any other value sinks; UpdateFloating flips it at the bounds.
  /// </summary>
  private int _floating;
	
  void Awake() {
    _name = NAME;
    _summonTime = SUMMON_TIME;
    _attackRate = 0f;

    base.Awake();

    AssignAndCaculateStats();

    _myTransform.position += new Vector3(74, 15, 0);

    _floating = 1;
    _minFloatingYPos = _myTransform.position.y;
    // The float range is 20 units above the offset spawn height; at 10 units per second, one rise
    // takes 2 seconds.
    _maxFloatingYPos = _myTransform.position.y + 20;
  }
	
  void Start() {
    base.Start();
    _areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
    areaWidth = AREA_WIDTH;
    areaHeight = AREA_HEIGHT;
    areaYAdjust = AREA_Y_ADJUST;
  }

  /// <summary>
  /// Runs when the cast clip completes: takes the collider's current target, places a glacier at
  /// its x on its row, and passes damage, armor penetration and row to it. The finishing clip plays
  /// even when no target is left.
  /// </summary>
  void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
    GameObject go = _areaCollider.GetTarget();

    if (go != null) {
      // The target must carry an EnemySpirit component. The glacier's height comes from that
      // enemy's row number, not from its own y: row 2 gives 4 tile heights minus 30.
      EnemySpirit es = (EnemySpirit)go.GetComponent(typeof(EnemySpirit));
      Vector3 pos = es.transform.position;
      pos.y = ((6 - es.OnRowNumber) * WSStatic.TILE_HEIGHT) - PRICE;

      GameObject newGlacier = (GameObject)Instantiate(glacier, pos, Quaternion.identity);
      Glacier glacierComponent = (Glacier)newGlacier.GetComponent(typeof(Glacier));
      glacierComponent.InitializeGlacier(Damage, ArmorPentration, es.OnRowNumber);
    }

    _animation.Play(ATKFIN_ANIMATION_NAME);
    // Chaining through this callback means the interval restarts only after both clips have
    // finished.
    _animation.AnimationCompleted = AtkCompleteDelegate;
  }

  void AtkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
    _animation.Play(IDLE_ANIMATION_NAME);
    _animation.AnimationCompleted = null;
    // Reset here, at the end of the finishing clip, so the gap between casts is RealAttackRate
    // plus the length of both clips.
    _attackRate = RealAttackRate;
  }

  void Update() {
    base.Update();

    if ((!WingedSakuraDefence.Instance.IsPaused) && (!_isDone) ) {
      if (_summonBar.isOnField) {
        // Floating runs every frame while on field, including during casts.
        UpdateFloating();

        if (_attackRate > 0) {
          _attackRate -= Time.deltaTime;
        } else if ((_areaCollider.EnemiesInCollider.Count > 0) && (!_animation.IsPlaying(ATK_ANIMATION_NAME)) && (!_animation.IsPlaying(ATKFIN_ANIMATION_NAME))) {
          // _attackRate stays at or below 0 until AtkCompleteDelegate resets it, so both clips
          // must block a new cast or it would restart every frame.
          _animation.Play(ATK_ANIMATION_NAME);
          _animation.AnimationCompleted = HitCompleteDelegate;
        }

      }
    }
  }

  /// <summary>
  /// Bobs at 10 units per second between the two bounds, changing the shadow scale by 0.1 per
  /// second in the opposite direction. Because the check follows the move, y can overshoot a bound
  /// by one frame's step.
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

  /// <summary>
  /// Sets live stats from level plus weapon and accessory bonuses, with a missing slot adding 0.
  /// Only spiritual energy and field time are floored at zero, and the int cast truncates armor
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
  /// Computes display stats for the player's owned copy using the same formulas plus cooldown, each
  /// floored at zero; if the player does not own the spirit, it returns a default struct.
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

    float realAs = ATTACK_RATE + WSSpeed + ACCSpeed;
    if (realAs < 0) realAs = 0;

    // Example: base cooldown 15 with -20 from gear gives -5, which is floored to 0.
    float realCd = COOLDOWN + WSCD + ACCCD;
    if (realCd < 0) realCd = 0;
    /*********************************************************************/

    return new SpiritInfoStruct(realDamage, realApen, realCd, realFt, realSe, realAs, SPECIAL);
  }

  public static string GetImageName() {
    return "1Skeleton_Ice_Mage_Idle_01";
  }
}
