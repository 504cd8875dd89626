/*
 * Forwards Start and Update to Skill and makes subclasses implement TimerAtZero.
 */
using UnityEngine;

public abstract class SkillSupport : Skill {
    void Start()
    {
        base.Start();
    }

    void Update()
    {
        base.Update();
    }

    protected abstract override void TimerAtZero();    
}
