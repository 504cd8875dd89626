/*
 * Plays a scythe strike over a target and acts once while the clip shows frame index 2, then parks
 * the object far away. Initialize(Spirit) sets up a strike that calls Die on the target. The
 * EnemySpirit overload deals damage with the given element and armor penetration instead. Both
 * overloads set the sign of the x scale, place the strike 70 units below the target's row line,
 * copy the target's sorting layer and order, and call Play. CompleteDelegate then sets
 * FinishedScytheAttack back to true. Start runs its body only once and is also called from
 * Initialize and IsPlayingAnimation, so the fields are cached before Unity calls Start.
 */
using UnityEngine;

public class ReaperScytheAttack : MonoBehaviour {

    tk2dSpriteAnimator _animation;

    const string ANIMATION_NAME = "ReaperScythe";

    Transform _myTransform;

    bool _hasStarted;

    bool _finishedScytheAttack;

    public bool FinishedScytheAttack
    {
        get {
            return _finishedScytheAttack;
        }
    }

    bool _isFromAlly;
    Spirit _target;
    EnemySpirit _eTarget;

    float _damage;
    int _armorPen;
    WSDElements.Elements _element;

    void Start()
    {
        if(!_hasStarted)
        {
            if (_animation == null)
            {
                _animation = GetComponent<tk2dSpriteAnimator>();
            }

            if (_myTransform == null)
            {
                _myTransform = transform;
            }

            // The object starts out finished, so Update does nothing until Play clears the flag.
            _finishedScytheAttack = true;
            _hasStarted = true;
        }
    }

    void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            _animation.Resume();

            if (!_finishedScytheAttack && _hasStarted)
            {
                if (!_isFromAlly)
                {
                    // The hit lands while frame index 2 shows. Clearing the target afterwards
                    // stops later Updates on the same frame from repeating it.
                    if (IsPlayingAnimation() && (_animation.CurrentFrame == 2))
                    {
                        if (_target != null)
                        {
                            _target.Die();
                            _target = null;
                        }
                    }
                }
                else
                {
                    if (IsPlayingAnimation() && (_animation.CurrentFrame == 2))
                    {
                        if (_eTarget != null)
                        {
                            _eTarget.DealDamage(_damage, _element, _armorPen);
                            _eTarget = null;
                        }
                    }
                }
            }
        }
        else
            _animation.Pause();
    }

    public void Initialize(EnemySpirit target, float dmg, int armorPen, WSDElements.Elements element)
    {
        Start();
        _damage = dmg;
        _armorPen = armorPen;
        _element = element;
        _isFromAlly = true;

        _eTarget = target;

        // Ally strikes force a negative x scale and enemy strikes force a positive one.
        // Multiplying by -1 only when the sign is wrong keeps the magnitude.
        if (_myTransform.localScale.x > 0f)
        {
            _myTransform.localScale = new Vector3(_myTransform.localScale.x * -1f, _myTransform.localScale.y, _myTransform.localScale.z);
        }

        // The height comes from the target's row, not its y. For row 2, y = TILE_HEIGHT * 4 - 70.
        _myTransform.position = new Vector3(target.MyTransform.position.x, WSStatic.TILE_HEIGHT * (6 - target.OnRowNumber) - 70, target.MyTransform.position.z);

        renderer.sortingLayerName = "PRow" + target.OnRowNumber;

        renderer.sortingOrder = target.renderer.sortingOrder;

        Play();
    }

    public void Initialize(Spirit target)
    {
        Start();

        _isFromAlly = false;

        _target = target;

        if (_myTransform.localScale.x < 0f)
        {
            _myTransform.localScale = new Vector3(_myTransform.localScale.x * -1f, _myTransform.localScale.y, _myTransform.localScale.z);
        }

        _myTransform.position = new Vector3(target.MyTransform.position.x, WSStatic.TILE_HEIGHT * (6 - target.OnRowNumber) - 70, target.MyTransform.position.z);

        renderer.sortingLayerName = "PRow" + target.OnRowNumber;

        renderer.sortingOrder = target.renderer.sortingOrder;
        
        Play();
    }

    void Play()
    {
        _finishedScytheAttack = false;

        _animation.Play(ANIMATION_NAME);

        // When the player is transformed, the clip's frame rate is doubled after Play starts it.
        if(PlayerController.Instance.IsTransformed)
            _animation.ClipFps *= 2f;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.reaper_scythe_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Reaper_Scythe_Impact, false, false);
        // The hook is set again on every Play because CompleteDelegate clears it.
        _animation.AnimationCompleted = CompleteDelegate;
    }

    void CompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _finishedScytheAttack = true;
        _animation.AnimationCompleted = null;
        // The object is parked far away instead of destroyed, so Initialize can reuse it.
        _myTransform.position = new Vector3(9999, 9999, 9999);
    }

    /// <summary>
    /// This can be called before Unity has run Start. A null animator makes it call Start first to
    /// cache the components.
    /// </summary>
    public bool IsPlayingAnimation()
    {
        if(_animation == null)
        {
            Start();
        }

        return _animation.IsPlaying(ANIMATION_NAME);
    }
}
