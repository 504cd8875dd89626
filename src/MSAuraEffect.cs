using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mystic Squirrel's 3x3 slow aura: a trigger area around the squirrel. Live enemies inside it on
/// its own row or a neighbouring one move slower until they leave, die, or the squirrel is gone.
/// </summary>
public class MSAuraEffect : MonoBehaviour
{
    #region Constants

    /// <summary>
    /// Taken off the enemy's SlowSpeed factor while it is inside, and given back when it leaves.
    /// </summary>
    private const float SLOW_AMOUNT = 0.3f;

    #endregion

    /// <summary>
    /// The squirrel's row, set by MysticSquirrel when it starts.
    /// </summary>
    [HideInInspector]
    public int rowNumber;

    private List<EnemySpirit> _slowedEnemies = new List<EnemySpirit>();

    #region MonoBehaviour callbacks

    void Update()
    {
        // An enemy that died inside gets fresh speeds when it is reused, so it is only dropped.
        _slowedEnemies.RemoveAll(e => e == null || e.IsDead);
    }

    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("Enemy"))
        {
            return;
        }

        EnemySpirit enemy = (EnemySpirit) other.GetComponent(typeof(EnemySpirit));

        if (enemy != null && !enemy.IsDead && Mathf.Abs(enemy.OnRowNumber - rowNumber) <= 1 && !_slowedEnemies.Contains(enemy))
        {
            enemy.SlowSpeed -= SLOW_AMOUNT;
            _slowedEnemies.Add(enemy);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (!other.CompareTag("Enemy"))
        {
            return;
        }

        EnemySpirit enemy = (EnemySpirit) other.GetComponent(typeof(EnemySpirit));

        if (enemy != null && _slowedEnemies.Remove(enemy) && !enemy.IsDead)
        {
            enemy.SlowSpeed += SLOW_AMOUNT;
        }
    }

    /// <summary>
    /// When the squirrel leaves the field, every enemy still inside gets its speed back.
    /// </summary>
    void OnDestroy()
    {
        foreach (EnemySpirit enemy in _slowedEnemies)
        {
            if (enemy != null && !enemy.IsDead)
            {
                enemy.SlowSpeed += SLOW_AMOUNT;
            }
        }

        _slowedEnemies.Clear();
    }

    #endregion
}
