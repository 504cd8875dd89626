using UnityEngine;

/// <summary>
/// King Alistair's yarn bomb. Init golfs it along its row and InitRoll rolls it along the ground,
/// both in the direction of the sign of speed: rightwards it is an ally's bomb that explodes on
/// the first enemy of its row and splashes the enemies near it, leftwards it is the boss's bomb
/// that kills the first ally of its row. Owners keep their bombs and reuse the ready ones.
/// </summary>
public class YarnBomb : MonoBehaviour
{
    #region Constants

    private const float GOLF_SPEED = 1200f;
    private const float ROLL_SPEED = 600f;
    /// <summary>
    /// Enemies of the row within this distance of the impact take the damage too.
    /// </summary>
    private const float SPLASH_RANGE = 128f;
    private const float MIN_X = -256f;
    private const float MAX_X = 2176f;

    private const string ANIM_GOLF = "YarnBomb_Golf";
    private const string ANIM_ROLL = "YarnBomb_Roll";
    private const string ANIM_EXPLODE = "YarnBomb_Explode";

    #endregion

    #region Private Variables

    private float _direction;
    private float _velocity;
    private int _rowNumber;
    private float _damage;
    private int _armorPenetration;
    private WSDElements.Elements _element;

    private bool _isFlying;
    private bool _isDone = true;
    private bool _hasCollided;

    private Transform _myTransform;
    private tk2dSpriteAnimator _animation;

    #endregion

    #region Init

    /// <summary>
    /// Golfs the bomb from position along the row. The boss passes only the first three values.
    /// </summary>
    public void Init(float speed, Vector3 position, int rowNumber, float damage = 0, int armorPenetration = 0,
                     WSDElements.Elements element = WSDElements.Elements.None)
    {
        Launch(speed, GOLF_SPEED, ANIM_GOLF, position, rowNumber, damage, armorPenetration, element);
    }

    /// <summary>
    /// Rolls the bomb from position along the row, slower than a golfed one.
    /// </summary>
    public void InitRoll(float speed, Vector3 position, int rowNumber, float damage = 0, int armorPenetration = 0,
                         WSDElements.Elements element = WSDElements.Elements.None)
    {
        Launch(speed, ROLL_SPEED, ANIM_ROLL, position, rowNumber, damage, armorPenetration, element);
    }

    private void Launch(float direction, float velocity, string clip, Vector3 position, int rowNumber, float damage,
                        int armorPenetration, WSDElements.Elements element)
    {
        if (_myTransform == null)
        {
            _myTransform = transform;
        }

        if (_animation == null)
        {
            _animation = (tk2dSpriteAnimator) GetComponent(typeof(tk2dSpriteAnimator));
        }

        _direction = direction < 0f ? -1f : 1f;
        _velocity = velocity;
        _rowNumber = rowNumber;
        _damage = damage;
        _armorPenetration = armorPenetration;
        _element = element;

        _myTransform.position = position;
        renderer.sortingLayerName = "PRow" + rowNumber;
        renderer.enabled = true;
        collider.enabled = true;

        _hasCollided = false;
        _isDone = false;
        _isFlying = true;

        _animation.Play(clip);
        _animation.AnimationCompleted = null;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.golf_bomb,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Golf_Bomb, false, false);
    }

    #endregion

    #region State

    public bool ReadyToReUse()
    {
        return _isDone;
    }

    public bool GetIsDone()
    {
        return _isDone;
    }

    public bool GetDidBombHitSomething()
    {
        return _hasCollided;
    }

    /// <summary>
    /// Marks the bomb as having hit, so it no longer counts as a miss.
    /// </summary>
    public void ResetHasCollidedToTrue()
    {
        _hasCollided = true;
    }

    #endregion

    #region Flight

    void Update()
    {
        if (_isDone || _animation == null)
        {
            return;
        }

        if (WingedSakuraDefence.Instance.IsPaused)
        {
            _animation.Pause();
            return;
        }

        _animation.Resume();

        if (_isFlying)
        {
            _myTransform.Translate(_direction * _velocity * Time.deltaTime, 0f, 0f);

            // Leaving the field without a hit ends the bomb as a miss.
            if (_myTransform.position.x > MAX_X || _myTransform.position.x < MIN_X)
            {
                Finish();
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (!_isFlying)
        {
            return;
        }

        if (_direction > 0f)
        {
            if (other.CompareTag("Enemy"))
            {
                EnemySpirit enemy = (EnemySpirit) other.GetComponent(typeof(EnemySpirit));

                if (enemy != null && !enemy.IsDead && enemy.OnRowNumber == _rowNumber)
                {
                    Explode();
                    DamageEnemiesAround(enemy);
                }
            }
        }
        else
        {
            if (other.CompareTag("Ally"))
            {
                Spirit ally = (Spirit) other.GetComponent(typeof(Spirit));

                if (ally != null && !ally.IsDone && ally.OnRowNumber == _rowNumber)
                {
                    Explode();
                    ally.Die();
                }
            }
        }
    }

    /// <summary>
    /// The struck enemy and every live enemy of the row within SPLASH_RANGE of it take the damage.
    /// </summary>
    private void DamageEnemiesAround(EnemySpirit struck)
    {
        float impactX = struck.MyTransform.position.x;

        foreach (GameObject enemyGO in GameObject.FindGameObjectsWithTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit) enemyGO.GetComponent(typeof(EnemySpirit));

            if (enemy != null && !enemy.IsDead && enemy.OnRowNumber == _rowNumber &&
                Mathf.Abs(enemy.MyTransform.position.x - impactX) <= SPLASH_RANGE)
            {
                enemy.DealDamage(_damage, _element, _armorPenetration);
            }
        }
    }

    private void Explode()
    {
        _isFlying = false;
        _hasCollided = true;
        collider.enabled = false;

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.generic_explode,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Generic_Explode, false, false);

        _animation.Play(ANIM_EXPLODE);
        _animation.AnimationCompleted = ExplodeCompleteDelegate;
    }

    private void ExplodeCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        Finish();
    }

    /// <summary>
    /// Hides the bomb; it waits for its owner to launch it again.
    /// </summary>
    private void Finish()
    {
        _isFlying = false;
        _isDone = true;
        _animation.AnimationCompleted = null;
        renderer.enabled = false;
        collider.enabled = false;
    }

    #endregion
}
