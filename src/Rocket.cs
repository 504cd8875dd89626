/*
 * Runs a rocket projectile that can hit several targets. Update runs the base movement only after
 * Initialize has set things up and played the launch sound. On impact it plays a collision clip
 * and an explosion sound, yields each frame until the clip's completion callback fires, then moves
 * 54 units forward and halves its velocity.
 */
using UnityEngine;
using System.Collections;

public class Rocket : Projectile {

    const string IMPACT_NAME = "Rocket_Collide";

    const string EXPLOSION_NAME = "Rocket_Explosion";

    bool _isReady;

    bool _impactFinished;

    private void Update()
    {
        if(_isReady)
        {
            base.Update();
        }
    }

    public void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_, float velocity_, float distance_, int rowNumber_)
    {
        base.Initialize(facingDirection_, elementAttack_, damage_, armorToIgnore_, velocity_, distance_, EXPLOSION_NAME, string.Empty, rowNumber_, new Vector3(48f, 5f, 0f), Vector3.one, false);

        renderer.sortingLayerName = "PRow" + rowNumber_;

        _dontRecycle = true;

        _isReady = true;
        // _impactFinished must start false, or the wait in ExtraCodeDuringImpact would end at
        // once.
        _impactFinished = false;
        _canHitMultiple = true;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.rocket_launch, WingedSakuraDefence.Instance.GameOptionsAndSettings.Rocket_Launch, false, false);
    }

    protected override IEnumerator ExtraCodeDuringImpact()
    {
        _animation.Play(IMPACT_NAME);
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.rocket_explosion, WingedSakuraDefence.Instance.GameOptionsAndSettings.Rocket_Explosion, false, false);
        _animation.AnimationCompleted = ImpactCompleteDelegate;

        // The loop yields one frame at a time until ImpactCompleteDelegate reports the clip's end.
        while (!_impactFinished)
            yield return null;

        // Translate works in local space, so this is 54 units along the rocket's own x axis.
        _myTransform.Translate(new Vector3(54f, 0f, 0f));
        // A velocity of 800 becomes 400 after this step.
        _velocity /= 2f;

    }

    protected void ImpactCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _impactFinished = true;
    }
    
}
