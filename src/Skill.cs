using UnityEngine;

/// <summary>
/// Abstract class for a skill. This abstract class just contains the most general members, methods, and enums.
/// </summary>
public abstract class Skill : MonoBehaviour {
	/// <summary>
	/// Skill names.
	/// </summary>
	public enum SkillNames
	{
		/// <summary>
		/// Explicit values keep each name's number fixed if entries are reordered.
		/// </summary>
		Multishot = 0,
		Teleport = 1,
		Greed = 2,
		Enegreed = 3,
		Second_Chance = 4,
		Explosive_Shot = 5,
		Paralyze = 6,
		Unite = 7,
		Slow_Aura = 8,
		Spike = 9,
		Lightning_Death = 10,
		Surprise_Shot = 11,
		Triple_Row_Shot = 12,
		Greed_X = 13,
		Arc = 14,
		Egg_Bomb = 15,
		Transformation = 16,
		Increase_Armor_Penetration = 17,
		Increase_Armor_Penetration_X = 18,
		Increase_Damage = 19,
		Increase_Damage_X = 20,
		Increase_Field_Time = 21,
		Increase_Field_Time_X = 22,
		Increase_Range = 23,
		Increase_Row = 24,
		Decrease_Attack_Rate = 25,
		Decrease_Cooldown = 26,
		Increase_SE_Regeneration = 27,
		Increase_Energy_Regeneration = 28
	}
	
	/// <summary>
	/// Skill types
	/// </summary>
	public enum Type
	{
		PASSIVE, ACTIVE, SUPPORT, OFFENSIVE
	}

	/// <summary>
	/// The player controller.
	/// </summary>
	protected PlayerController _playerController;

	/// <summary>
	/// The timer. in seconds.
	/// </summary>
	protected CooldownHandler _timer;

	/// <summary>
	/// To prevent the class from calling TimerAtZero at every update call when timer is zero.
	/// </summary>
	protected bool _activated;

	/// <summary>
	/// Called when timer reaches zero.
	/// </summary>
	protected abstract void TimerAtZero();

	/// <summary>
	/// Called the first time when the object has been created.
	/// </summary>
	protected void Start()
	{
		// Not virtual. Subclasses that declare their own Start hide this one and must call
		// base.Start themselves.
		_playerController = PlayerController.Instance;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	protected void Update () {
		// Once the timer has reach zero, we call the method TimerAtZero and set the activated state to true.
		if(!_activated && _timer != null)
		{
			_timer.UpdateCD();
			if(_timer.IsReady())
			{
				TimerAtZero();
				_activated = true;
			}
		}
	}
}
