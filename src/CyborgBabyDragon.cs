/*
 * Water-element summoned ally that, once on the field, fires a laser at enemies inside a
 * 1920-by-135 area and bobs up and down between attacks. Animation-completion callbacks drive each
 * attack. When the Atk clip ends, HitCompleteDelegate spawns the laser and starts a short breath
 * timer. When that timer is ready, Update plays AtkFin2 and calls Renew on the laser.
 * Hit2CompleteDelegate then returns the spirit to idle and restarts the attack countdown. Stats
 * are level-scaled constants plus weapon and accessory bonuses, computed per instance in
 * AssignAndCaculateStats and statically from the player's stored spirit in GetSpiritData.
 */
using UnityEngine;

public class CyborgBabyDragon : Spirit
{
	public const string NAME = "CyborgBabyDragon";
	public const string DESCRIPTION = "Shoot Laser" + "\n" +
										"Element: Water" + "\n" +
										"Range: 16x1";
	public const string T_DESCRIPTION = "\n" +
										"Transformation: " + "None";
	/// <summary>
	/// Besides the base field time, this value sets the floating height (10 units above the start)
	/// in Awake and the upward float speed (10 units per second) in UpdateFloating.
	/// </summary>
	public const float FIELD_TIME				= 10f;
	public const float SUMMON_TIME				= 1f;
	public const float ATTACK_RATE				= 2f;
	public const int SPIRITUAL_ENERGY			= 20;
	public const int DAMAGE						= 1;
	public const int ARMOR_PENETRATION			= 1;
	public const WSDElements.Elements ELEMENT_ATTACK = WSDElements.Elements.Water;
	public const int PRICE						= 15;
	public const float COOLDOWN					= 7f;
	/// <summary>
	/// The area constants are passed to the area collider in Start and copied into the public area
	/// fields there.
	/// </summary>
	public const float AREA_WIDTH				= 1920f; // World Coordinate Unit
	public const float AREA_HEIGHT				= 135f; // World Coordinate Unit
	public const float AREA_Y_ADJUST			= 0f; // World Coordinate Unit
	public const string SPECIAL					= "Shield Pierce" + ", " + "Splash";

	// Animation Clip Name
	private const string ATK1_ANIMATION_NAME	= "CyborgBabyDragon_Atk";
	private const string ATKFIN_ANIMATION_NAME	= "CyborgBabyDragon_AtkFin";
	private const string ATKFIN2_ANIMATION_NAME	= "CyborgBabyDragon_AtkFin2";
	private const string IDLE_ANIMATION_NAME	= "CyborgBabyDragon_Idle";

	/// <summary>
	/// Prefab cloned in HitCompleteDelegate; the clone must carry a BlueLaser component, because
	/// the cast result is used at once.
	/// </summary>
	public GameObject 	blueLaser;
	/// <summary>
	/// The laser currently in play, or null. It is set when the Atk clip ends and cleared right
	/// after Renew is called, so Renew runs at most once per laser.
	/// </summary>
	private BlueLaser 	_blueLaser;
	
	/// <summary>
	/// Vertical bounds of the bob, fixed in Awake after the spawn offset has been applied.
	/// </summary>
	private float		_minFloatingYPos;
	private float		_maxFloatingYPos;
	/// <summary>
	/// 1 while rising, any other value while sinking; UpdateFloating flips it at the bounds.
	/// </summary>
	private int			_floating;

	/// <summary>
	/// True from the moment the laser is fired until the AtkFin2 clip finishes. While it is set,
	/// Update steps the breath timer and blocks both floating and new attacks.
	/// </summary>
	private bool		_onFinalAtkFrame;
	/// <summary>
	/// Times how long the laser is held before the stop animation starts; it is filled in
	/// HitCompleteDelegate and stepped in Update.
	/// </summary>
	private CooldownHandler _breathDuration;

	#region Mono

	/// <summary>
	/// _name, _summonTime and _attackRate are set before base.Awake runs, and the stats are
	/// calculated after it. An _attackRate of 0 lets the first attack start as soon as an enemy is
	/// in range.
	/// </summary>
	private void Awake ()
	{
		_name 			= NAME;
		_summonTime 	= SUMMON_TIME;
		_attackRate 	= 0f;

		base.Awake();

		// Load Spirit Data
		AssignAndCaculateStats();

		// CD
		_breathDuration = new CooldownHandler("Atk", 1f * 0.1f, 1f * 0.1f);

		// Adjust Transform
		_myTransform.position 	+= new Vector3(73.5f, 16, 0F);

		// Setup of Floating Effect
		_floating 				= 1;
		_minFloatingYPos 		= _myTransform.position.y;
		// Example: a spirit that lands at y = 100 bobs between 100 and 110.
		_maxFloatingYPos 		= _minFloatingYPos + FIELD_TIME; // Change the height of floating here

	}

	/// <summary>
	/// The area collider is sized only after base.Start has run.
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
	/// Runs when the Atk clip ends. It switches to AtkFin, fires the laser from an offset of (89,
	/// 12) off the spirit, and fills the breath timer. Clearing AnimationCompleted stops this
	/// handler from running again when AtkFin ends. _onFinalAtkFrame then hands control to Update.
	/// </summary>
	private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(ATKFIN_ANIMATION_NAME);

		_blueLaser = (BlueLaser)((GameObject)Instantiate(blueLaser, _myTransform.position + new Vector3(89f, 12f, 0f), Quaternion.identity)).GetComponent(typeof(BlueLaser));
		// The laser receives this spirit, its row, the current Damage and ArmorPentration, and the
		// water element.
		_blueLaser.Instantiate(this, OnRowNumber, 15000f, Damage, ArmorPentration, ELEMENT_ATTACK);
	
		_breathDuration.SetCDToMax();
		
		_animation.AnimationCompleted = null;

		_onFinalAtkFrame = true;

	}

	/// <summary>
	/// Runs when AtkFin2 ends. It returns to idle, clears _onFinalAtkFrame and refills the
	/// countdown from RealAttackRate, so the wait before the next laser starts only after the stop
	/// animation.
	/// </summary>
	private void Hit2CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_animation.Play(IDLE_ANIMATION_NAME);

		_attackRate = RealAttackRate;
		_onFinalAtkFrame = false;

		// Cleared so that the idle clip does not call this handler again.
		_animation.AnimationCompleted = null;
	}

	/// <summary>
	/// Acts only while the game is not paused, the spirit is not done and its summon bar reports it
	/// on the field. Each frame it may, in order: float, advance or end the laser hold, then count
	/// down or start an attack.
	/// </summary>
	private void Update () 
	{
		base.Update ();

		if (!WingedSakuraDefence.Instance.IsPaused && !_isDone) {
			if (_summonBar.isOnField) {
				// Floating pauses while the Atk clip or the laser hold runs, so the spirit stays
				// still while it fires.
				if (!_onFinalAtkFrame && !_animation.IsPlaying(ATK1_ANIMATION_NAME)) {
					UpdateFloating();
				}

				// The breath timer is stepped each frame until it is ready. From then on, AtkFin2
				// is played with Hit2CompleteDelegate as its completion handler.
				if (_onFinalAtkFrame) {
					if(_breathDuration.IsReady() == false) {
						_breathDuration.UpdateCD();
					}
					else {
						// Play an animation to stop shooting blue laser
						_animation.Play(ATKFIN2_ANIMATION_NAME);
						_animation.AnimationCompleted = Hit2CompleteDelegate;

						// This branch keeps being entered until Hit2CompleteDelegate clears
						// _onFinalAtkFrame, so the null check and reset make the renew happen only
						// on the first ready frame.
						if(_blueLaser != null) {
							_blueLaser.Renew();
							_blueLaser = null;
						}
					}
				}

				// _attackRate is refilled only in Hit2CompleteDelegate, so it stays at or below
				// zero for a whole attack. During that time, the clip checks below are what stop a
				// second attack from starting mid-cycle.
				if (_attackRate > 0) {
					_attackRate -= Time.deltaTime;

				} else {
					// An attack needs at least one enemy in the area collider, no laser hold, and
					// none of the three attack clips playing. The laser sound plays when the Atk
					// clip starts, not when the laser spawns.
					if (_areaCollider.EnemiesInCollider.Count > 0 && !_onFinalAtkFrame && !_animation.IsPlaying(ATK1_ANIMATION_NAME) 
					    && !_animation.IsPlaying(ATKFIN_ANIMATION_NAME) && !_animation.IsPlaying(ATKFIN2_ANIMATION_NAME)) {
						_animation.Play(ATK1_ANIMATION_NAME);
						
						WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.blue_laser, WingedSakuraDefence.Instance.GameOptionsAndSettings.Damage_Generic_BlueLaser, false, false);

						_animation.AnimationCompleted = HitCompleteDelegate;
					}
				}
			}
		}
		else if (_isDone && _blueLaser != null) {
			// If the spirit is done while a laser is still active, the laser is renewed once and
			// dropped.
			_blueLaser.Renew();
			_blueLaser = null;
		}
	}

	/// <summary>
	/// The spirit rises at 10 units per second while each shadow axis shrinks by 0.1 per second. It
	/// sinks at the same speed while the shadow grows back. Example: going from 100 to 110 takes
	/// about one second each way, so the shadow ends each cycle near its starting scale. The bound
	/// checks run after each move, so a bound can be overshot by one frame's step.
	/// </summary>
	private void UpdateFloating()
	{
		if (_floating == 1) { // Move Up
			_myTransform.Translate(0, (FIELD_TIME) * Time.deltaTime, 0);

			shadow.scale = new Vector3(shadow.scale.x - 0.1f * Time.deltaTime, shadow.scale.y - 0.1f * Time.deltaTime, shadow.scale.z - 0.1f * Time.deltaTime);

			if (_myTransform.position.y >= _maxFloatingYPos) {
				_floating = 0;
			}

		} else { // Move Down
			_myTransform.Translate(0, -10f * Time.deltaTime, 0);

			shadow.scale = new Vector3(shadow.scale.x + 0.1f * Time.deltaTime, shadow.scale.y + 0.1f * Time.deltaTime, shadow.scale.z + 0.1f * Time.deltaTime);

			if (_myTransform.position.y <= _minFloatingYPos) {
				_floating = 1;
			}
		}
	}

	/// <summary>
	/// Static sprite name for this spirit, usable without an instance.
	/// </summary>
	public static string GetImageName()
	{
		return "2cyborg_baby_dragon_idle_01";
	}

	#endregion Mono

	#region Method

	/// <summary>
	/// Damage and ArmorPentration are base times level plus the slot bonuses, with no clamp. Only
	/// spiritual energy and field time are clamped at 0 here, and RealAttackRate is stored as
	/// summed. Example: level 3 with a weapon Damage of 2 and no accessory gives Damage = 1 × 3 + 2
	/// = 5.
	/// </summary>
	protected override void AssignAndCaculateStats()
	{
		// Assign weapon and accessory stats.
		float weaponDamageS 		= 0;
		float weaponCarrierS 		= 0;
		float accDamageS 			= 0;
		float accCarrierS 			= 0;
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
		// The cast truncates toward zero; for example, 3 + 0.5 becomes 3.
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

		// Used as the wait, in seconds, after each full attack cycle before the next attack may
		// start.
		RealAttackRate 		= ATTACK_RATE + weaponAttackRateS + accAttackRateS;

	}

	/// <summary>
	/// Computes the same stats as AssignAndCaculateStats, plus cooldown, from the player's saved
	/// spirit of this NAME, without needing an instance. Every value is clamped at 0. If the player
	/// has no such spirit, a default struct is returned.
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

		float weaponAttackRateS			= 0f;
		float accAttackRateS			= 0f;
		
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

		// Example: base 7 with a weapon CD of -2 and an accessory CD of -6 gives -1, which is
		// clamped to 0.
		float cooldownS		= COOLDOWN + weaponCoolDownS + accCoolDownS;
		if (cooldownS < 0) {
			cooldownS = 0;
		}

		// The struct also carries the SPECIAL string.
		retStruct = new SpiritInfoStruct(damageS, armorPenetrationS, cooldownS, fieldTimeS, spiritualEnergyS, attackRateS, SPECIAL);

		return retStruct;
	}
	
	#endregion Method
}
