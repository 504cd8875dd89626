/*
 * Wind-element summoned ally that, once on the field, shoots a wind-tipped bolt at enemies inside
 * a 1024-by-135 area. Update counts down _attackRate. When the countdown has run out and an enemy
 * is in range, Update starts the Atk clip. The Atk handler plays AtkFin, spawns the projectile and
 * chains AtkFinCompleteDelegate, which returns to idle and refills the countdown. While the player
 * is transformed, both attack clips play at double frame rate. Stats are level-scaled constants
 * plus weapon and accessory bonuses, computed per instance in AssignAndCaculateStats and
 * statically in GetSpiritData.
 */
using UnityEngine;

public class EvilBunny : Spirit
{
	public const string NAME 				= "EvilBunny";
	public const string DESCRIPTION 		= "Shoots a Wind Bolt" + "\n" +
										"Element: Wind" + "\n" +
										"Range: 8x1" + "\n" +
										"Special: Shield Pierce";
	public const string T_DESCRIPTION 		= "\n" +
										"Transformation: " + "2x Speed";
	public const float FIELD_TIME 			= 5f;
	public const float SUMMON_TIME 			= 1f;
	public const float ATTACK_RATE 			= 1.1f;
	public const int SPIRITUAL_ENERGY 		= 5;
	public const float DAMAGE 				= 1f;
	public const int ARMOR_PENETRATION 		= 2;
	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Wind;
	public const int PRICE 					= 5;
	public const float COOLDOWN 			= 1.5f;	
	// For collider
	public const float AREA_WIDTH 			= 1024f; // World Coordinate Unit
	public const float AREA_HEIGHT 			= 135f; // World Coordinate Unit
	public const float AREA_Y_ADJUST 		= 0f; // World Coordinate Unit
	public const string SPECIAL				= "Shield Pierce";
	
	/// <summary>
	/// Multiplier applied to ClipFps for the Atk and AtkFin clips while the player is transformed;
	/// the idle clip is not sped up.
	/// </summary>
	public const float TRANS_ANIM_SPEED_BONUS	= 2f;

	/// <summary>
	/// Prefab cloned for each shot; a ProjectileWithTip component must sit on it or on one of its
	/// children.
	/// </summary>
	public GameObject projectile;

	#region Mono

	/// <summary>
	/// _name, _summonTime and _attackRate are set before base.Awake runs, and the stats are
	/// calculated after it. An _attackRate of 0 lets the first shot start as soon as an enemy is in
	/// range.
	/// </summary>
	private void Awake()
	{
		_name 			= NAME;
		_summonTime 	= SUMMON_TIME; // 1 sec
		_attackRate 	= 0f;

		base.Awake();

		// Load Spirit Data
		AssignAndCaculateStats();

		// Re-assigning an initial position
		_myTransform.position 	+= new Vector3(84.5f, 10, 0F);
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
	/// Runs when the Atk clip ends. The speed bonus is applied after Play, so it acts on the AtkFin
	/// clip just started. The bolt spawns at an offset of (100, 75) from the spirit, slightly
	/// forward in z, and receives this spirit's facing, row, Damage and ArmorPentration.
	/// </summary>
	private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play("EvilBunny_AtkFin");

		if( PlayerController.Instance.IsTransformed == true ) {
			_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
		}

		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.crossbow_atk, WingedSakuraDefence.Instance.GameOptionsAndSettings.Crossbow_Atk, false, false);		
		
		GameObject proj;
		proj = (GameObject)Instantiate(projectile, _myTransform.position + new Vector3(100F, 75F, -0.002F), Quaternion.identity);
		((ProjectileWithTip)proj.GetComponentInChildren(typeof(ProjectileWithTip))).Initialize(ProjectileWithTip.ProjectileType.Bolt, ProjectileWithTip.TipType.Wind, FacingDirection, WSDElements.Elements.Wind, Damage, ArmorPentration, 700f, 2500f, OnRowNumber, new Vector3(34f, -55, 0.001f));

		// Setting the next handler here replaces this one, so the shot logic runs once per Atk
		// clip.
		_animation.AnimationCompleted = AtkFinCompleteDelegate;

	}

	/// <summary>
	/// Runs when AtkFin ends. It returns to idle, clears the handler and refills the countdown from
	/// RealAttackRate, so the wait starts after the full attack.
	/// </summary>
	private void AtkFinCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play("EvilBunny_Idle");
		_animation.AnimationCompleted = null;

		_attackRate = RealAttackRate;
		
	}

	private void Update () 
	{
		base.Update ();
		
		if (!WingedSakuraDefence.Instance.IsPaused && !_isDone) {
			if (_summonBar.isOnField) {
				// _attackRate stays at or below zero from the start of Atk until AtkFin ends; the
				// clip checks below keep a second shot from starting in that window.
				if (_attackRate > 0) {
					_attackRate -= Time.deltaTime;

				} else {
					
					// Example: with RealAttackRate 1.1 and an enemy always in range, a new Atk
					// starts about 1.1 seconds after the previous AtkFin ended.
					if (_areaCollider.EnemiesInCollider.Count > 0 && !_animation.IsPlaying("EvilBunny_Atk") && !_animation.IsPlaying("EvilBunny_AtkFin")) {
						_animation.Play("EvilBunny_Atk");

						if( PlayerController.Instance.IsTransformed == true ) {
							_animation.ClipFps *= TRANS_ANIM_SPEED_BONUS;
						}

						_animation.AnimationCompleted = HitCompleteDelegate;
						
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
	/// Example: level 2 with a weapon Apen of 1.5 gives ArmorPentration = (int)(2 × 2 + 1.5) = 5.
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
		
		// Example: base 1.5 with slot CD bonuses of -1 and -1 gives -0.5, which is clamped to 0.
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
		return "1EvilBunny_Idle_01";
	}
	
	#endregion Method
}
