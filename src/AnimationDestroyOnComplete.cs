/*
 * Destroys its own game object once the attached tk2d animator finishes a clip, and each frame
 * pauses or resumes that animator to match the game's global pause flag.
 */
using UnityEngine;

public class AnimationDestroyOnComplete : MonoBehaviour {

    private tk2dSpriteAnimator _spriteAnimator;

    // Use this for initialization
    void Start()
    {
        _spriteAnimator = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
        _spriteAnimator.AnimationCompleted = AniCompleteDelegate;
    }

    void AniCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        Destroy(gameObject);
    }


    void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            _spriteAnimator.Resume();
        }
        else
        {
            _spriteAnimator.Pause();
        }
    }

}
