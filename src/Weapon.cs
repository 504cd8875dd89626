/*
 * Adds a spirit restriction to Equipment. Each subclass sets it in its constructors, and callers
 * read it through Restriction.
 */
using System.Xml.Serialization;	// Allows XML data-conversion
using UnityEngine;

/// <summary>
/// Registers each subclass with XmlSerializer, so a Weapon-typed member can be written and read
/// back as its concrete class. A subclass left off this list cannot be serialized through such a
/// member.
/// </summary>
[XmlInclude(typeof(SkeletonWandItem)), XmlInclude(typeof(ReaperScytheItem)), XmlInclude(typeof(KangBoomerangItem)), XmlInclude(typeof(WingedSwordItem)), XmlInclude(typeof(SkeletonOrbItem)), XmlInclude(typeof(RoboRocketItem)), XmlInclude(typeof(LeapieShieldItem)), XmlInclude(typeof(GolfBallItem)), XmlInclude(typeof(CyborgDragonEyeItem)), XmlInclude(typeof(CeciliaSwordItem)), XmlInclude(typeof(WoodenCrossbowItem)), XmlInclude(typeof(GunItem)), XmlInclude(typeof(GrimoireItem)), XmlInclude(typeof(KingWand)), XmlInclude(typeof(RoboShieldItem)), XmlInclude(typeof(WoodBow)), XmlInclude(typeof(CannonItem)), XmlInclude(typeof(SkeletonDogHeadItem)), XmlInclude(typeof(ClawItem)), XmlInclude(typeof(BasicOrb)), XmlInclude(typeof(SkeletonDragonEyeItem))]
public abstract class Weapon : Equipment {
	#region Variables
	/// <summary>
	/// Holds None, the enum's first and default member, unless a subclass constructor assigns it.
	/// </summary>
	protected RestrictToSpirit _restrictToSpirit;
	#endregion
	
	#region Constructors
	protected Weapon() {
	}
	#endregion
	
	#region Properties
	public RestrictToSpirit Restriction {
		get { return _restrictToSpirit; }
	}
	#endregion
	
	#region Data
	public enum RestrictToSpirit {None, SneakyCat, Magicat, Fury, KingAlistair, SkeletonIceMage, EvilBunny, Cecilia, CyborgBabyDragon, Kangaroo, GrimReaper, SkeletonDragon, RoboRocketeer, Leapie, SkeletonHellhound, MysticSquirrel, RoboGuard}
	#endregion
}
