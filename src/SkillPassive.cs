/*
 * Abstract base for passive skills; Start and Update only forward to Skill.
 */
using UnityEngine;

public abstract class SkillPassive : Skill
{
	protected SkillPassive() : base()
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
