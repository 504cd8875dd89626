// Stand-in for 2D Toolkit's tk2dSpriteAnimator (plays named sprite clips on the sprite of its object).
// The clips' art is absent, so every named clip is a placeholder of PlaceholderFrameCount frames at
// PlaceholderFps (0.5 s of scaled time). A clip named in LoopingClips (the host names them) wraps and plays
// on without raising AnimationCompleted, as a tk2d clip of wrap mode Loop does; at the end of any other
// clip the animator stops and raises AnimationCompleted once.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    private const int PlaceholderFrameCount = 6;
    private const float PlaceholderFps = 12.0f;
    private const string DefaultClipName = "Default";

    /// <summary>
    /// Names of the clips that loop (the host names them, as the absent art would).
    /// </summary>
    public static HashSet<string> LoopingClips = new HashSet<string>();

    /// <summary>
    /// Raised once when a clip that does not loop reaches its end.
    /// </summary>
    public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

    private tk2dSpriteAnimationClip _currentClip;
    private tk2dBaseSprite _sprite;
    private bool _playing;
    private bool _paused;
    private float _clipTime;
    private float _clipFps = PlaceholderFps;

    public tk2dBaseSprite Sprite
    {
        get
        {
            if (_sprite == null)
            {
                _sprite = (tk2dBaseSprite)GetComponent(typeof(tk2dBaseSprite));
            }
            return _sprite;
        }
    }

    public bool Playing
    {
        get { return _playing; }
    }

    public float ClipFps
    {
        get { return _clipFps; }
        set { _clipFps = value; }
    }

    public int CurrentFrame
    {
        get
        {
            if (_currentClip == null)
            {
                return 0;
            }
            return System.Math.Min((int)_clipTime, _currentClip.frameCount - 1);
        }
    }

    /// <summary>
    /// Seconds played of the current clip.
    /// </summary>
    public float ClipTimeSeconds
    {
        get { return _clipFps > 0.0f ? _clipTime / _clipFps : 0.0f; }
    }

    public bool IsPlaying(string name)
    {
        return _playing && _currentClip != null && _currentClip.name == name;
    }

    /// <summary>
    /// Plays the current clip (or the default one) from its start.
    /// </summary>
    public void Play()
    {
        Play(_currentClip != null ? _currentClip.name : DefaultClipName);
    }

    /// <summary>
    /// Plays the named clip from its start; a clip that is already playing carries on.
    /// </summary>
    public void Play(string name)
    {
        if (IsPlaying(name))
        {
            return;
        }
        _currentClip = new tk2dSpriteAnimationClip();
        _currentClip.name = name;
        _currentClip.fps = PlaceholderFps;
        _currentClip.frameCount = PlaceholderFrameCount;
        _clipFps = _currentClip.fps;
        _clipTime = 0.0f;
        _playing = true;
        _paused = false;
    }

    public void Pause()
    {
        _paused = true;
    }

    public void Resume()
    {
        _paused = false;
    }

    public void StopAndResetFrame()
    {
        _playing = false;
        _clipTime = 0.0f;
    }

    private void Update()
    {
        if (!_playing || _paused || _currentClip == null)
        {
            return;
        }
        _clipTime += Time.deltaTime * _clipFps;
        if (_clipTime >= _currentClip.frameCount)
        {
            if (LoopingClips.Contains(_currentClip.name))
            {
                _clipTime %= _currentClip.frameCount;
                return;
            }
            _clipTime = _currentClip.frameCount;
            _playing = false;
            if (AnimationCompleted != null)
            {
                AnimationCompleted(this, _currentClip);
            }
        }
    }
}
