/*
 * Drives a reusable rising-ghost effect. Initialize restores the sprite's first-seen colour and
 * builds a random three-point curved path that ends 400 units above the start. It tweens along
 * that path over 2 seconds while growing to 1.25 scale, starts a fade to transparent after a
 * 1-second delay, and plays one of three random clips. When the fade completes, both tweens are
 * killed, Reuseable becomes true and the ghost is parked far away. Update pauses the animator and
 * the tweens while the game is paused, and also whenever Reuseable is true.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ReaperGhost : MonoBehaviour {

    public tk2dSpriteAnimator animator;

    Transform _myTransform;

    float maxY;
    Color _startingColor;
    bool _gotStartingColor;

    public bool Reuseable;

    Tweener _tweener;
    Tweener _colorTweener;

    Vector3[] _tweenPath;

    public Transform MyTransform
    {
        get
        {
            if(_myTransform == null)
                _myTransform = transform;

            return _myTransform;
        }
    }

    void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused && !Reuseable)
        {
            animator.Resume();
            if (_tweener != null)
                _tweener.Play();
            if (_colorTweener != null)
                _colorTweener.Play();
        }
        else
        {
            animator.Pause();
            if (_tweener != null)
                _tweener.Pause();
            if (_colorTweener != null)
                _colorTweener.Pause();
        }
    }

    public void Initialize(Vector3 pos)
    {
        Reuseable = false;

        // The colour is captured once, before any fade, so later reuses restore the original alpha
        // instead of a faded one.
        if(!_gotStartingColor)
        {
            _startingColor = animator.Sprite.color;
            _gotStartingColor = true;
        }

        animator.Sprite.color = _startingColor;

        if (_tweenPath == null)
        {
            _tweenPath = new Vector3[3];
        }

        MyTransform.position = pos;

        maxY = pos.y + 400f;

        // The integer Random.Range excludes its upper bound, so this is 1 or 2 and decides which
        // side the path swings to first.
        int randomDirectionForX = UnityEngine.Random.Range(1, 3);

        float x1 = 0, x2 = 0;

        if (randomDirectionForX == 1)
        {
            // The middle point swings 100 to 199 units to one side, and the end point lands 100 to
            // 199 units past the start on the other side.
            x1 = _myTransform.position.x + UnityEngine.Random.Range(100, 200);
            x2 = _myTransform.position.x - UnityEngine.Random.Range(100, 200);
        }
        else
        {
            x1 = _myTransform.position.x - UnityEngine.Random.Range(100, 200);
            x2 = _myTransform.position.x + UnityEngine.Random.Range(100, 200);
        }

        _tweenPath[0] = _myTransform.position;

        _tweenPath[1] = new Vector3(x1, _myTransform.position.y + UnityEngine.Random.Range(100, 200), _myTransform.position.z);

        _tweenPath[2] = new Vector3(x2, maxY, _myTransform.position.z);

        // Both tweens run 2 seconds. The fade starts after a 1-second delay, so it finishes at
        // about 3 seconds, after the movement, and its OnComplete cleans up both tweens.
        _tweener = HOTween.To(_myTransform, 2f, new TweenParms()
            .Prop("position", new PlugVector3Path(_tweenPath, PathType.Curved))
            .Prop("localScale", new Vector3(1.25f, 1.25f, 1f)));

        _colorTweener = HOTween.To(animator.Sprite, 2f, new TweenParms()
            .Prop("color", new Color(animator.Sprite.color.r, animator.Sprite.color.g, 
                                    animator.Sprite.color.b, 0f))
            .Delay(1f)
            .OnComplete(PathCycleComplete));

        // The integer range 1 to 4 excludes 4, so this picks clip ReaperGhost_1, ReaperGhost_2 or
        // ReaperGhost_3.
        animator.Play("ReaperGhost_" + UnityEngine.Random.Range(1, 4));

    }

    void PathCycleComplete()
    {
        if(_tweener != null)
        {
            _tweener.Kill();
            _tweener = null;
        }
        if(_colorTweener != null)
        {
            _colorTweener.Kill();
            _colorTweener = null;
        }

        Reuseable = true;

        // The ghost is parked far out of view instead of destroyed, so Initialize can run on it
        // again.
        MyTransform.position = new Vector3(9999f, 9999f, 9999f);
    }
}
