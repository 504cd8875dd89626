using UnityEngine;

/// <summary>
/// The ice block put on an enemy by a freeze. It stops the enemy where it stands for the duration
/// (counted only while the game runs), then shatters and lets it walk on. A Lightning hit on the
/// frozen enemy shatters it at once.
/// </summary>
public class FreezeEffect : MonoBehaviour
{
    #region Constants

    private const string ANIM_FREEZE = "Freeze";

    #endregion

    #region Private Variables

    private EnemySpirit _enemy;
    private float _timeLeft;
    private bool _isActive;

    #endregion

    #region Freeze

    /// <summary>
    /// Freezes enemy for duration seconds. Named like Object.Instantiate, which it hides here.
    /// </summary>
    public void Instantiate(float duration, EnemySpirit enemy)
    {
        _enemy = enemy;
        _timeLeft = duration;

        _enemy.isFrozen = true;
        _enemy.HaltSpeed = 0f;

        tk2dSpriteAnimator animator = (tk2dSpriteAnimator) GetComponent(typeof(tk2dSpriteAnimator));
        if (animator != null)
        {
            animator.Play(ANIM_FREEZE);
        }

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.freeze,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Freeze, false, false);

        _isActive = true;
    }

    void Update()
    {
        if (!_isActive || WingedSakuraDefence.Instance.IsPaused)
        {
            return;
        }

        // A dead or pooled enemy takes its ice with it.
        if (_enemy == null || _enemy.IsDead)
        {
            _isActive = false;
            Destroy(gameObject);
            return;
        }

        _timeLeft -= Time.deltaTime;

        if (_timeLeft <= 0f || _enemy.struckByLightning)
        {
            Shatter();
        }
    }

    private void Shatter()
    {
        _isActive = false;

        _enemy.isFrozen = false;
        _enemy.struckByLightning = false;
        _enemy.HaltSpeed = 1f;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.ice_shatter,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Ice_Shatter, false, false);

        Destroy(gameObject);
    }

    /// <summary>
    /// An enemy that dies frozen is reused later, so it must not stay frozen.
    /// </summary>
    void OnDestroy()
    {
        if (_isActive && _enemy != null)
        {
            _enemy.isFrozen = false;
            _enemy.HaltSpeed = 1f;
        }
    }

    #endregion
}
