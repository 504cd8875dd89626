/*
 * Elementless summoned ally that, while on the field, swipes at enemies inside a 512-by-135 area
 * by spawning a claw-swipe object. Update counts down _attackRate. When the countdown has run out
 * and an enemy is in range, Update starts the attack clip with AtkCompleteDelegate as its
 * completion handler. That handler plays the sound, spawns and initialises the swipe on this
 * spirit's row, returns to idle and refills the countdown. Stats are level-scaled constants plus
 * weapon and accessory bonuses, computed per instance in AssignAndCaculateStats and statically in
 * GetSpiritData.
 */
using UnityEngine;

public class Fury : Spirit
{
	public const string NAME = "Fury";
	public const string DESCRIPTION = "Swipe" + "\n" +
										"Element: None" + "\n" +
										"Range: 4x1" + "\n" +
										"Special: Splash";
	public const string T_DESCRIPTION = "\n" +
										"Transformation: " + "None";
	public const float FIELD_TIME 				= 2.4f;
	public const float SUMMON_TIME 				= 1f;
	public const float ATTACK_RATE 				= 0.3f;
	public const int SPIRITUAL_ENERGY 			= 3;
	public const int DAMAGE 					= 1;
	public const int ARMOR_PENETRATION 			= 1;
	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.None;
	public const int PRICE 						= 4;
	public const float COOLDOWN 				= 1.5f;
	public const float AREA_WIDTH 				= 512f; // World Coordinate Unit
	public const float AREA_HEIGHT 				= 135f; // World Coordinate Unit
	public const float AREA_Y_ADJUST 			= 0f; // World Coordinate Unit
	public const string SPECIAL					= "Splash";
	
	private const string FURY_ATK_ANIMATION_NAME	= "Fury_NORMAL_Atk";
	private const string FURY_IDLE_ANIMATION_NAME	= "Fury_NORMAL_Idle";

	/// <summary>
	/// Prefab cloned for each swipe; the clone must carry a FuryClawSwipe component and a renderer.
	/// </summary>
	public GameObject furyClawSwipePrefab;

	#region Mono

	/// <summary>
	/// _name, _summonTime and _attackRate are set before base.Awake runs, and the stats are
	/// calculated after it. An _attackRate of 0 lets the first swipe start as soon as an enemy is
	/// in range.
	/// </summary>
	private void Awake()
	{
		_name 			= NAME;
		_summonTime 	= SUMMON_TIME;
		_attackRate 	= 0f;

		base.Awake();

		// Load Spirit Data
		AssignAndCaculateStats();

		// Re-assigning an initial position
		_myTransform.position 	+= new Vector3(94f, 0, 0F);
	}

	/// <summary>
	/// Sizes the area collider after base.Start has run and copies the same constants into the
	/// public area fields.
	/// </summary>
	private void Start () 
	{
		base.Start ();
		
		// Setup Area Collider
		_areaCollider.SetArea(AREA_WIDTH, AREA_HEIGHT, AREA_Y_ADJUST);
		
		// Assign Value to Area Collider
		areaWidth 		= AREA_WIDTH;
		areaHeight 		= AREA_HEIGHT;
		areaYAdjust 	= AREA_Y_ADJUST;
		
	}

	/// <summary>
	/// Runs when the attack clip ends. The swipe spawns 10 units above the spirit and receives
	/// Damage, ArmorPentration and the row. Its sorting layer name is built from the row number;
	/// for example, row 2 gives "PRow2".
	/// </summary>
	private void AtkCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fury_atk, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fury_Atk, false, false);
		
		GameObject furyClawSwipe = (GameObject)Instantiate(furyClawSwipePrefab, _myTransform.position + new Vector3(0F, 10F, 0F), Quaternion.identity);
		((FuryClawSwipe)furyClawSwipe.GetComponent(typeof(FuryClawSwipe))).Initialize(Damage, ArmorPentration, OnRowNumber);
		furyClawSwipe.renderer.sortingLayerName = "PRow" + OnRowNumber;

		_animation.Play(FURY_IDLE_ANIMATION_NAME);
		
		_animation.AnimationCompleted = AtkCompleteDelegate;
		
		// The countdown is refilled only here, so the wait between swipes starts after the attack
		// clip has finished. Example: a RealAttackRate of 0.3 allows the next swipe about 0.3
		// seconds later.
		_attackRate = RealAttackRate;
	}

	private void Update () 
	{
		base.Update ();
		
		if (!WingedSakuraDefence.Instance.IsPaused && !_isDone) {
			if (_summonBar.isOnField) {
				// While the countdown is at or below zero, the check on the attack clip keeps a
				// second swipe from starting mid-animation.
				if (_attackRate > 0) {
					_attackRate -= Time.deltaTime;
						
				} else {
					if (_areaCollider.EnemiesInCollider.Count > 0 && !_animation.IsPlaying(FURY_ATK_ANIMATION_NAME)) {
						_animation.Play(FURY_ATK_ANIMATION_NAME);
						
						_animation.AnimationCompleted = AtkCompleteDelegate;
					}
				}
			}
		}
	}
	
	#endregion Mono

	#region Method

	/// <summary>
	/// Damage and ArmorPentration are base times level plus the slot bonuses, with no clamp.
	/// Spiritual energy and field time are clamped at 0, and RealAttackRate is stored as summed.
	/// Example: level 4 with both slots empty gives Damage 4, ArmorPentration 4, spiritual energy
	/// 3, field time 2.4 and RealAttackRate 0.3.
	/// </summary>
	protected override void AssignAndCaculateStats()
	{
		// Assign weapon and accessory stats.
		float weaponDamageS 		= 0f;
		float weaponCarrierS 		= 0f;
		float accDamageS 			= 0f;
		float accCarrierS 			= 0f;
		float weaponFieldTimeS 		= 0f;
		float accFieldTimeS 		= 0f;
		int weaponSpiritualEnergyS 	= 0;
		int accSpiritualEnergyS 	= 0;
		float weaponAttackRateS		= 0f;
		float accAttackRateS		= 0f;
		
		if (_spirit.WeaponSlot != null) {
			weaponDamageS 			= _spirit.WeaponSlot.Damage;
			weaponCarrierS 			= _spirit.WeaponSlot.Apen;
			weaponFieldTimeS 		= _spirit.WeaponSlot.FT;
			weaponSpiritualEnergyS 	= _spirit.WeaponSlot.SE;
			weaponAttackRateS		= _spirit.WeaponSlot.Speed;
		}

		if (_spirit.AccessorySlot != null) {
			accDamageS 			= _spirit.AccessorySlot.Damage;
			accCarrierS 		= _spirit.AccessorySlot.Apen;
			accFieldTimeS 		= _spirit.AccessorySlot.FT;
			accSpiritualEnergyS = _spirit.AccessorySlot.SE;
			accAttackRateS		= _spirit.AccessorySlot.Speed;
		}

		Damage 				= (DAMAGE * _spirit.Level_) + weaponDamageS + accDamageS;
		ArmorPentration 	= (int)((ARMOR_PENETRATION * _spirit.Level_) + weaponCarrierS + accCarrierS);
		
		// Caculate special stats.
		_spiritualEnergy 	= SPIRITUAL_ENERGY + weaponSpiritualEnergyS + accSpiritualEnergyS;
		if (_spiritualEnergy < 0) {
			_spiritualEnergy = 0;
		}

		_fieldTime 			= FIELD_TIME + weaponFieldTimeS + accFieldTimeS;
		if (_fieldTime < 0f) {
			_fieldTime = 0f;
		}

		RealAttackRate 		= ATTACK_RATE + weaponAttackRateS + accAttackRateS;

	}

	/// <summary>
	/// Static counterpart of AssignAndCaculateStats for the player's saved spirit of this NAME. It
	/// also sums cooldown and clamps every value at 0. If the player lacks this spirit, a default
	/// struct is returned.
	/// </summary>
	public static SpiritInfoStruct GetSpiritData()
	{
		SpiritInfoStruct retStruct;
		
		AllySpirit spirit = PlayerController.Instance.Player.GetSpirit(NAME);
		if (spirit == null) {
			return new SpiritInfoStruct();
		}
		
		float weaponDamageS 		= 0;
		float weaponCarrierS 		= 0;
		float accDamageS 			= 0;
		float accCarrierS 			= 0;
		
		float weaponFieldTimeS 		= 0f;
		float accFieldTimeS 		= 0f;
		float weaponCoolDownS 		= 0f;
		float accCoolDownS 			= 0f;
		
		int weaponSpiritualEnergyS 	= 0;
		int accSpiritualEnergyS 	= 0;
		
		float weaponAttackRateS		= 0f;
		float accAttackRateS		= 0f;
		
		if (spirit.WeaponSlot != null) {
			weaponDamageS 			= spirit.WeaponSlot.Damage;
			weaponCarrierS 			= spirit.WeaponSlot.Apen;
			weaponCoolDownS 		= spirit.WeaponSlot.CD;
			weaponFieldTimeS 		= spirit.WeaponSlot.FT;
			weaponSpiritualEnergyS 	= spirit.WeaponSlot.SE;
			weaponAttackRateS		= spirit.WeaponSlot.Speed;
		}
		
		if (spirit.AccessorySlot != null) {
			accDamageS 			= spirit.AccessorySlot.Damage;
			accCarrierS 		= spirit.AccessorySlot.Apen;
			accCoolDownS 		= spirit.AccessorySlot.CD;
			accFieldTimeS 		= spirit.AccessorySlot.FT;
			accSpiritualEnergyS = spirit.AccessorySlot.SE;
			accAttackRateS		= spirit.AccessorySlot.Speed;
		}
		
		float damageS 			= (DAMAGE * spirit.Level_) + weaponDamageS + accDamageS;
		if (damageS < 0) {
			damageS = 0;
		}
		
		int armorPenetrationS 	= (int)((ARMOR_PENETRATION * spirit.Level_) + weaponCarrierS + accCarrierS);
		if (armorPenetrationS < 0) {
			armorPenetrationS = 0;
		}
		
		// Caculate special stats.
		float spiritualEnergyS 	= SPIRITUAL_ENERGY + weaponSpiritualEnergyS + accSpiritualEnergyS;
		if (spiritualEnergyS < 0) {
			spiritualEnergyS = 0;
		}
		
		float fieldTimeS 		= FIELD_TIME + weaponFieldTimeS + accFieldTimeS;
		if (fieldTimeS < 0) {
			fieldTimeS = 0;
		}
		
		float attackRateS 		= ATTACK_RATE + weaponAttackRateS + accAttackRateS;
		if (attackRateS < 0) {
			attackRateS = 0;
		}
		
		// Example: base 1.5 with a weapon CD of -2 and no accessory gives -0.5, which is clamped
		// to 0.
		float cooldownS		= COOLDOWN + weaponCoolDownS + accCoolDownS;
		if (cooldownS < 0) {
			cooldownS = 0;
		}
		
		retStruct = new SpiritInfoStruct(damageS, armorPenetrationS, cooldownS, fieldTimeS, spiritualEnergyS, attackRateS, SPECIAL);
		
		return retStruct;
	}

	/// <summary>
	/// Sprite name for this spirit, available without an instance.
	/// </summary>
	public static string GetImageName()
	{
		return "1fury_normal_idle_01";
	}
	
	#endregion Method
}
