using UnityEngine;

/// <summary>
/// Walks an enemy spirit along its row each frame at its MovementSpeed (positive speed goes
/// toward smaller x), unless stopped or the game is paused.
/// </summary>
public class Move : MonoBehaviour
{
    #region Fields
    /// <summary>
    /// Set by allies that block the enemy (Leapie, RoboGuard).
    /// </summary>
    public bool isStopped;

    /// <summary>
    /// While walking toward smaller x, the enemy goes no further than this x; reaching it clears
    /// the limit.
    /// </summary>
    public float stopAtThisValue = float.NegativeInfinity;

    private EnemySpirit _enemySpirit;
    private Transform _myTransform;
    #endregion

    void Awake()
    {
        _enemySpirit = (EnemySpirit)GetComponent(typeof(EnemySpirit));
        _myTransform = transform;
    }

    void Update()
    {
        if (isStopped || _enemySpirit == null || WingedSakuraDefence.Instance.IsPaused)
            return;

        Vector3 position = _myTransform.position;
        Vector3 step = _enemySpirit.FacingDirection * (_enemySpirit.MovementSpeed * Time.deltaTime);
        position += step;

        if (step.x < 0f && position.x <= stopAtThisValue)
        {
            position.x = stopAtThisValue;
            stopAtThisValue = float.NegativeInfinity;
        }

        _myTransform.position = position;
    }
}
