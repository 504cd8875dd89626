/*
 * Drives a summoned ground spirit that attacks when enemies are in its single-row area and its
 * interval has elapsed. It plays an attack clip and, when the clip completes, launches three head
 * projectiles along its row. A coroutine then holds a follow-up clip until a head is gone, after
 * which the spirit returns to idle. The interval restarts as soon as an attack begins. Stats come
 * from level plus weapon and accessory slots, computed on Awake for the live instance and
 * statically for display.
 */
using System.Collections;
using UnityEngine;

public class SkeletonHellhound : Spirit {

	public const string NAME = "SkeletonHellhound";

  public const string DESCRIPTION = "Shoot 3 Heads, Bite 2 Times\n" +
                                    "Element: None\n" +
                                    "Range: 8x1\n" +
                                    "Special: Splash";

  public const string T_DESCRIPTION = "\nTransformation: None";
	
  public const float FIELD_TIME = 9.0f;
  public const float SUMMON_TIME = 1.0f;
  public const float ATTACK_RATE = 2.3f;
  public const int SPIRITUAL_ENERGY = 18;
  public const int DAMAGE = 1;
  public const int ARMOR_PENETRATION = 1;
  public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.None;
  public const int PRICE = 4;
  public const float COOLDOWN = 6.0f;
	
  public const float AREA_WIDTH = 1024f;
  public const float AREA_HEIGHT = 135.0f;
  public const float AREA_Y_ADJUST = 0f;
  
  public const string SPECIAL = "Splash";

  private const string SKELETONHELLHOUND_ATK_ANIMATION_NAME = "SkeletonHellhound_Atk";
  private const string SKELETONHELLHOUND_ATK_ANIMATION_NAME2 = "SkeletonHellhound_Atk3";
  private const string SKELETONHELLHOUND_ATK_ANIMATION_NAME3 = "SkeletonHellhound_Atk3-3";
  private const string SKELETONHELLHOUND_IDLE_ANIMATION_NAME = "SkeletonHellhound_Idle";

  /// <summary>
  /// One prefab serves all three heads.
  /// </summary>
  public GameObject skeletonHellhoundHeadPrefab;
  /// <summary>
  /// References to the most recently launched heads; WaitForHead polls them, and Unity's null
  /// comparison becomes true once a head's object is destroyed.
  /// </summary>
  private SkeletonHellhoundHeadForward head1;
  private SkeletonHellhoundHeadForward head2;
  private SkeletonHellhoundHeadForward head3;
	
  void Awake() {
    _name = NAME;
    _summonTime = SUMMON_TIME;
    // Zero lets the first attack start as soon as an enemy enters range.
    _attackRate = 0f;

    base.Awake();

    AssignAndCaculateStats();

    _myTransform.position += new Vector3(94, 10, 0);
  }
	
  void Start() {
    base.Start();
    _areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, 0f);
    areaWidth = AREA_WIDTH;
    areaHeight = AREA_HEIGHT;
    areaYAdjust = AREA_Y_ADJUST;
  }

  /// <summary>
  /// Runs when the Atk3 clip completes. It spawns three heads at stacked offsets in front of the
  /// body, plays one launch sound for all three, and initializes each to travel along +x on this
  /// row with the current damage and armor penetration.
  /// </summary>
  void AtkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
		GameObject go1 = (GameObject) Instantiate(skeletonHellhoundHeadPrefab, _myTransform.position + new Vector3(61, 126, 0), Quaternion.identity);
		head1 = (SkeletonHellhoundHeadForward) go1.GetComponent(typeof(SkeletonHellhoundHeadForward));

    GameObject go2 = (GameObject) Instantiate(skeletonHellhoundHeadPrefab, _myTransform.position + new Vector3(102, 84, 0), Quaternion.identity);
    head2 = (SkeletonHellhoundHeadForward)go2.GetComponent(typeof(SkeletonHellhoundHeadForward));

    GameObject go3 = (GameObject)Instantiate(skeletonHellhoundHeadPrefab, _myTransform.position + new Vector3(112, 7, 0), Quaternion.identity);
    head3 = (SkeletonHellhoundHeadForward)go3.GetComponent(typeof(SkeletonHellhoundHeadForward));

    WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.head_launch, WingedSakuraDefence.Instance.GameOptionsAndSettings.Head_Launch, false, false);

    head1.Initialize(new Vector3(1, 0, 0), ELEMENT_ATTACK, Damage, ArmorPentration, 1000f, 1000f, OnRowNumber, 2, new Vector3(0, -110.5f, 0));
    head2.Initialize(new Vector3(1, 0, 0), ELEMENT_ATTACK, Damage, ArmorPentration, 1000f, 1000f, OnRowNumber, 2, new Vector3(0, -67.5f, 0));
    head3.Initialize(new Vector3(1, 0, 0), ELEMENT_ATTACK, Damage, ArmorPentration, 1000f, 1000f, OnRowNumber, 2, new Vector3(0, 10, 0));

    // A higher sortingOrder renders on top, so the lowest, frontmost head draws over the middle
    // one, and the middle one over the top one.
    head1.renderer.sortingOrder = 1;
    head2.renderer.sortingOrder = 2;
    head3.renderer.sortingOrder = 3;

    // Cleared so that Atk3-3 completing does not launch another set of heads.
    _animation.AnimationCompleted = null;

    StartCoroutine(WaitForHead());
  }

  /// <summary>
  /// Plays the hold clip and yields one frame at a time while all three heads exist. It switches to
  /// idle as soon as any one of them is destroyed, not when all are gone.
  /// </summary>
  private IEnumerator WaitForHead () {
    _animation.Play(SKELETONHELLHOUND_ATK_ANIMATION_NAME3);

    while ((head1 != null) && (head2 != null) && (head3 != null)) {
      yield return null;
    }

    _animation.Play(SKELETONHELLHOUND_IDLE_ANIMATION_NAME);
    _animation.AnimationCompleted = null;
  }

  void Update() {
    base.Update();

    if ((!WingedSakuraDefence.Instance.IsPaused) && (!_isDone)) {
      if (_summonBar.isOnField) {

        if (_attackRate > 0) {
          _attackRate -= Time.deltaTime;
        } else if ((_areaCollider.EnemiesInCollider.Count > 0) && (!_animation.IsPlaying(SKELETONHELLHOUND_ATK_ANIMATION_NAME2))) {
          // Only the Atk3 clip blocks a new attack; neither the hold clip nor live heads do.
          _animation.Play(SKELETONHELLHOUND_ATK_ANIMATION_NAME2);
          _animation.AnimationCompleted = AtkCompleteDelegate;
          // The interval resets when the attack starts, so with RealAttackRate 2.3, attacks begin
          // about 2.3 seconds apart, counting the clip's own length.
          _attackRate = RealAttackRate;
        }

      }
    }
  }

  /// <summary>
  /// Sets live stats from level plus weapon and accessory bonuses, with a missing slot adding 0.
  /// For example, level 2 with no gear gives Damage 2 and ArmorPentration 2. Only spiritual energy
  /// and field time are floored at zero, and the int cast truncates armor penetration.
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

    // Example: base 2.3 with a speed of -1 from the accessory gives 1.3, so it is not floored.
    float realAs = ATTACK_RATE + WSSpeed + ACCSpeed;
    if (realAs < 0) realAs = 0;

    float realCd = COOLDOWN + WSCD + ACCCD;
    if (realCd < 0) realCd = 0;
    /*********************************************************************/

    return new SpiritInfoStruct(realDamage, realApen, realCd, realFt, realSe, realAs, SPECIAL);
  }

  public static string GetImageName () {
    return "1Skeleton_Hellhound_Idle_01";
  }
}
