using UnityEngine;

/// <summary>
/// Base for passive skills. Every subclass must implement TimerAtZero.
/// </summary>
public abstract class SkillPassive : Skill
{
	protected SkillPassive() : base()
	{
	}
	
	private void Start()
	{
		base.Update();
	}

	private void Update()
	{
		base.Update();
	}

	protected abstract override void TimerAtZero();
}
