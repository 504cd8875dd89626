/*
 * Abstract base for offensive skills, holding the damage and energy values that subclasses set in
 * Start.
 */
using UnityEngine;

public abstract class SkillOffense : Skill
{
	protected int _damage;
	protected int _energy;

	protected SkillOffense() : base()
	{
	}
	
	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	protected abstract override void TimerAtZero();
}
