/*
 * Heals enemy spirits inside this object's trigger collider on a cooldown. Trigger enter and exit
 * keep a list of enemies within one row of rowNumber; Update heals each living one whenever the
 * cooldown is ready and queues null or dead entries, which are removed after the loop because
 * changing a list inside foreach throws. CleanUpAndDisable empties the list and stops Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class HealAura : MonoBehaviour
{
    
	// Use this for initialization
	private void Start ()
    {
        _healCooldown = new CooldownHandler("Heal", 5f, 5f);

        // A public list may already be assigned by serialization, so it is only created when
        // missing.
        if (_enemiesInCollider == null)
        {
            _enemiesInCollider = new List<EnemySpirit>();
        }

        _removeQueue = new List<EnemySpirit>();
	}
	
	// Update is called once per frame
	private void Update ()
    {
        if (_healCooldown.IsReady())
        {
            foreach (EnemySpirit enemy in _enemiesInCollider)
            {
                if (enemy != null && !enemy.IsDead)
                {
                    // Slow health regen for 5% hp
                    if (enemy.HealthPercent < 100f)
                    {
                        if (enemy.Type == EnemySpirit.SpiritType.BOSS)
                        {
                            // The cast truncates: MaxHealth 8000 heals 10, but any boss under 800
                            // MaxHealth heals 0.
                            enemy.Heal((int)(0.00125f * enemy.MaxHealth));
                        }
                        else
                        {
                            // MaxHealth 150 gives 7.5, truncated to 7.
                            enemy.Heal((int)(0.05f * enemy.MaxHealth));
                        }
                    }
                }
                else
                {
                    // Remove from list if they are dead
                    _removeQueue.Add(enemy);
                }
            }

            // The countdown restarts only after a heal tick; otherwise UpdateCD advances it.
            _healCooldown.SetCDToMax();
        }
        else
        {
            _healCooldown.UpdateCD();
        }

        if (_removeQueue.Count > 0)
        {
            foreach (EnemySpirit enemy in _removeQueue)
            {
                _enemiesInCollider.Remove(enemy);
            }

            _removeQueue.Clear();
        }
	}

    /// <summary>
    /// Call to clean up and disable
    /// </summary>
    public void CleanUpAndDisable()
    {
        _enemiesInCollider.Clear();

        // Disable
        enabled = false;
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));

            // With rowNumber 3, rows 2 to 4 qualify.
            if (enemy.OnRowNumber <= rowNumber + 1 && enemy.OnRowNumber >= rowNumber - 1 && !enemy.IsDead)
            {
                // Add these enemies to the list
                _enemiesInCollider.Add(enemy);
            }
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));

            // No IsDead check here, so dead enemies leaving in range are still removed.
            if (enemy.OnRowNumber <= rowNumber + 1 && enemy.OnRowNumber >= rowNumber - 1)
            {
                // Remove these enemies from the list
                _enemiesInCollider.Remove(enemy);
            }
        }
    }

    public List<EnemySpirit> _enemiesInCollider;
    public int rowNumber;
    private List<EnemySpirit> _removeQueue;
    private CooldownHandler _healCooldown;
}
