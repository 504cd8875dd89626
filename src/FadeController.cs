using UnityEngine;
using System.Collections;

/// <summary>
/// Full-screen fade on the main camera: fades a coloured overlay in and out, and fades out before
/// loading another scene.
/// </summary>
public class FadeController : MonoBehaviour
{
    #region Constants
    private const float LEVEL_FADE_DURATION = 0.5f;
    private static readonly Color DEFAULT_FADE_COLOR = Color.black;
    #endregion

    #region Inspector fields
    /// <summary>
    /// The overlay.
    /// </summary>
    public tk2dBaseSprite fadeSprite;
    #endregion

    #region Private fields
    private Color _fadeColor;
    private float _fadeAlpha = 1f;
    private bool _tweenComplete = true;
    private bool _disableFade;
    private bool _isLoadingLevel;
    private bool _hasFadeStarted;
    #endregion

    #region Properties
    /// <summary>
    /// False from a fade's start until it has reached its alpha.
    /// </summary>
    public bool TweenComplete
    {
        get { return _tweenComplete; }
    }

    /// <summary>
    /// Hides the overlay while true (the logo on first boot); fades still run and time out.
    /// </summary>
    public bool DisableFade
    {
        get { return _disableFade; }
        set
        {
            _disableFade = value;
            ApplyOverlay();
        }
    }

    private float FadeAlpha
    {
        get { return _fadeAlpha; }
        set
        {
            _fadeAlpha = value;
            ApplyOverlay();
        }
    }
    #endregion

    #region Unity methods
    void Awake()
    {
        _fadeColor = DEFAULT_FADE_COLOR;

        // The first boot shows the logo without the overlay; the title screen turns it back on.
        _disableFade = WingedSakuraDefence.Instance != null && WingedSakuraDefence.Instance.FirstBoot;
        ApplyOverlay();
    }

    /// <summary>
    /// A scene starts black and fades in by itself, unless a script has already asked for a fade
    /// or the overlay is disabled (then the title screen fades in after the logo).
    /// </summary>
    void Start()
    {
        if (!_hasFadeStarted && !_disableFade)
            FadeIn();
    }
    #endregion

    #region Fades
    /// <summary>
    /// Fades the overlay out of sight, after the delay. Fades asked for while a scene change is
    /// fading out are ignored, so they cannot cancel the load.
    /// </summary>
    public void FadeIn(float duration = 0.5f, float delay = 0f)
    {
        if (_isLoadingLevel)
            return;
        StartFade(_fadeAlpha, 0f, duration, delay, null);
    }

    /// <summary>
    /// Fades the overlay in up to the given alpha; depth is its sorting order, so menus drawn
    /// above it stay visible.
    /// </summary>
    public void FadeOut(float duration, float alpha, int depth = 0)
    {
        if (_isLoadingLevel)
            return;
        fadeSprite.renderer.sortingOrder = depth;
        StartFade(_fadeAlpha, alpha, duration, 0f, null);
    }

    /// <summary>
    /// Fades from clear to full, then loads the scene.
    /// </summary>
    public void FadeLevelOut(string levelName)
    {
        if (_isLoadingLevel)
            return;
        StartFade(0f, 1f, LEVEL_FADE_DURATION, 0f, levelName);
    }

    /// <summary>
    /// Fades from the overlay's current alpha to full, then loads the scene.
    /// </summary>
    public void FadeLevelOutFromCurrentAlpha(string levelName)
    {
        if (_isLoadingLevel)
            return;
        StartFade(_fadeAlpha, 1f, LEVEL_FADE_DURATION, 0f, levelName);
    }

    public void SetFadeColor(Color color)
    {
        _fadeColor = color;
        ApplyOverlay();
    }

    public void ResetFadeColor()
    {
        SetFadeColor(DEFAULT_FADE_COLOR);
    }

    private void StartFade(float from, float to, float duration, float delay, string levelName)
    {
        StopAllCoroutines();
        _hasFadeStarted = true;
        _tweenComplete = false;
        _isLoadingLevel = levelName != null;

        if (duration <= 0f && delay <= 0f && levelName == null)
        {
            FadeAlpha = to;
            _tweenComplete = true;
            return;
        }

        StartCoroutine(Fade(from, to, duration, delay, levelName));
    }

    private IEnumerator Fade(float from, float to, float duration, float delay, string levelName)
    {
        FadeAlpha = from;

        float elapsed = 0f;
        while (elapsed < delay)
        {
            yield return null;
            elapsed += Time.deltaTime;
        }

        yield return StartCoroutine(Tween(from, to, duration));
        _tweenComplete = true;

        if (levelName != null)
        {
            Application.LoadLevel(levelName);
            // The load is under way: a fade that the new scene asks for at its start runs (and
            // replaces the fade-in below).
            _isLoadingLevel = false;

            // Reached only when this camera outlives the load; the new scene is then faded in
            // here.
            yield return null;
            _tweenComplete = false;
            yield return StartCoroutine(Tween(_fadeAlpha, 0f, LEVEL_FADE_DURATION));
            _tweenComplete = true;
        }
    }

    private IEnumerator Tween(float from, float to, float duration)
    {
        float elapsed = 0f;
        while (elapsed < duration)
        {
            FadeAlpha = Mathf.Lerp(from, to, elapsed / duration);
            yield return null;
            elapsed += Time.deltaTime;
        }

        FadeAlpha = to;
    }

    private void ApplyOverlay()
    {
        fadeSprite.color = new Color(_fadeColor.r, _fadeColor.g, _fadeColor.b, _fadeAlpha);
        fadeSprite.renderer.enabled = !_disableFade && _fadeAlpha > 0f;
    }
    #endregion
}
