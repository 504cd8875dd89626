using UnityEngine;

/// <summary>
/// Magicat's floating orb. An attack plays the orb clip, after which the orb is spent until
/// ReInitOrb brings it back with the return clip. SummonLightning strikes Magicat's current target
/// and splashes the enemies of that row next to it.
/// </summary>
public class Orb : MonoBehaviour
{
    #region Constants

    private const string ANIM_ORB = "Magicat_Lightning_Orb";
    private const string ANIM_ORB_RETURN = "Magicat_Lightning_Orb_Re";

    /// <summary>
    /// Enemies of the target's row within this distance of it are struck too.
    /// </summary>
    private const float SPLASH_RANGE = 128f;

    /// <summary>
    /// The orb bobs this many units above and below its resting place, once every two seconds.
    /// </summary>
    private const float FLOAT_HEIGHT = 5f;

    #endregion

    #region Private Variables

    private tk2dSpriteAnimator _animator;
    private bool _isOrbBack = true;
    private Spirit _owner;
    private Transform _myTransform;
    private Vector3 _restingLocalPosition;
    private float _floatTime;
    private bool _hasRestingPosition;

    #endregion

    #region Properties

    public tk2dSpriteAnimator Animator
    {
        get
        {
            if (_animator == null)
            {
                _animator = (tk2dSpriteAnimator) GetComponent(typeof(tk2dSpriteAnimator));
            }

            return _animator;
        }
    }

    /// <summary>
    /// True while the orb hovers ready for the next attack.
    /// </summary>
    public bool IsOrbBack
    {
        get { return _isOrbBack; }
    }

    private Spirit Owner
    {
        get
        {
            if (_owner == null)
            {
                _owner = (Spirit) transform.parent.GetComponent(typeof(Spirit));
            }

            return _owner;
        }
    }

    #endregion

    #region Orb

    /// <summary>
    /// Starts the orb clip when the orb is ready and not already playing it. Returns true only on
    /// that frame, so the owner hooks the clip's end once.
    /// </summary>
    public bool PlayOrbAnimation()
    {
        if (_isOrbBack && !Animator.IsPlaying(ANIM_ORB))
        {
            Animator.Play(ANIM_ORB);
            Animator.AnimationCompleted = null;
            return true;
        }

        return false;
    }

    /// <summary>
    /// The orb clip has ended: the orb is spent and vanishes.
    /// </summary>
    public void OrbComplete()
    {
        _isOrbBack = false;
        Animator.AnimationCompleted = null;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.orb_disappear,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Orb_Disappear, false, false);
    }

    /// <summary>
    /// Brings a spent orb back with the return clip. Called every frame while Magicat waits, so it
    /// only acts when the orb is spent and neither of its clips is playing.
    /// </summary>
    public void ReInitOrb()
    {
        if (!_isOrbBack && !Animator.IsPlaying(ANIM_ORB_RETURN) && !Animator.IsPlaying(ANIM_ORB))
        {
            Animator.Play(ANIM_ORB_RETURN);
            Animator.AnimationCompleted = OrbReturnCompleteDelegate;

            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.orb_appear,
                                            WingedSakuraDefence.Instance.GameOptionsAndSettings.Orb_Appear, false, false);
        }
    }

    private void OrbReturnCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        Animator.AnimationCompleted = null;
        _isOrbBack = true;
    }

    /// <summary>
    /// Strikes Magicat's target with Lightning, and every other live enemy of its row within
    /// SPLASH_RANGE of it.
    /// </summary>
    public void SummonLightning(float damage, int armorPenetration)
    {
        EnemySpirit target = Owner.GetTarget();

        if (target == null || target.IsDead)
        {
            return;
        }

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.lightning,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning, false, false);

        float targetX = target.MyTransform.position.x;

        foreach (EnemySpirit enemy in Owner._areaCollider.EnemiesInCollider.ToArray())
        {
            if (enemy != null && !enemy.IsDead && enemy != target && enemy.OnRowNumber == target.OnRowNumber &&
                Mathf.Abs(enemy.MyTransform.position.x - targetX) <= SPLASH_RANGE)
            {
                enemy.DealDamage(damage, WSDElements.Elements.Lightning, armorPenetration);
            }
        }

        target.DealDamage(damage, WSDElements.Elements.Lightning, armorPenetration);
    }

    /// <summary>
    /// Called each frame Magicat floats: the orb bobs gently around its resting place.
    /// </summary>
    public void UpdateFloatingOrb()
    {
        if (_myTransform == null)
        {
            _myTransform = transform;
        }

        if (!_hasRestingPosition)
        {
            _restingLocalPosition = _myTransform.localPosition;
            _hasRestingPosition = true;
        }

        _floatTime += Time.deltaTime;
        _myTransform.localPosition = _restingLocalPosition + new Vector3(0f, (float) System.Math.Sin(_floatTime * System.Math.PI) * FLOAT_HEIGHT, 0f);
    }

    #endregion
}
