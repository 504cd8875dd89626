/*
 * Spawns a one-shot water attack that freezes same-row enemies touching its trigger, then removes
 * itself when its clip ends. InitializeGlacier stores the damage, armor penetration and row. Start
 * begins the clip and sound once and hooks the completion callback that destroys the object.
 * Update pauses or resumes the clip with the game's pause flag.
 */
using UnityEngine;

public class Glacier : MonoBehaviour {

    tk2dSpriteAnimator _animation;

    const float AILMENT_DURATION = 3f;

    const string ANIMATION_NAME = "Glacier";

    float _damage;
    int _armorPenetration;
    int _rowNumber;

    float _duration;

    private void Start()
    {
        // Each hit passes this as the Frozen ailment length, 3 seconds.
        _duration = AILMENT_DURATION;
        _animation = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
        // The guard keeps the clip, the sound and the completion hook from starting a second time
        // if the animator is already playing this clip.
        if(!_animation.IsPlaying(ANIMATION_NAME))
        {
            _animation.Play(ANIMATION_NAME);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.glacier, WingedSakuraDefence.Instance.GameOptionsAndSettings.Glacier, false, false);
            _animation.AnimationCompleted = GlacierCompleteDelegate;
        }
    }

    public void InitializeGlacier(float damage, int armorPenentration, int rowNumber)
    {
        _damage = damage;
        _armorPenetration = armorPenentration;
        _rowNumber = rowNumber;
        // The sorting layer follows the row, so row 3 draws on layer PRow3.
        gameObject.renderer.sortingLayerName = "PRow" + rowNumber;
    }

    void GlacierCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        Destroy(gameObject);
    }

    void OnTriggerEnter(Collider collider)
    {
        DamageTarget(collider, _damage);
    }

    void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
            _animation.Resume();
        else
            _animation.Pause();
    }

    void DamageTarget(Collider collider, float damage)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            // Only enemies on the glacier's own row are hit, even when the trigger overlaps an
            // enemy on another row.
            if (enemy.OnRowNumber == _rowNumber)
            {
                enemy.DealDamage(damage, WSDElements.Elements.Water, _armorPenetration, StatusEffect.Ailment.Frozen, _duration);
            }
        }
    }
}
