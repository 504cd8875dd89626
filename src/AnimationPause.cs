using UnityEngine;

/// <summary>
/// Keeps a tk2d animator in step with the game pause: it resumes on unpaused frames and pauses
/// otherwise.
/// </summary>
public class AnimationPause : MonoBehaviour {

    tk2dSpriteAnimator _animator;

    // Use this for initialization
    void Start()
    {
        _animator = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            _animator.Resume();
        }
        else
        {
            _animator.Pause();
        }
    }
}
