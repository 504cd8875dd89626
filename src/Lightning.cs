/*
 * Keeps a lightning bolt alive that repeatedly damages the enemies standing in its trigger on one
 * row until its clip ends and destroys it. Trigger enter and exit keep a list of same-row enemies.
 * While the game is unpaused, Update ticks a cooldown; when it is ready, Update hits every living
 * listed enemy and queues null or dead entries for removal after the loop. The cooldown restarts
 * only when someone was hit. InitializeMagicatLightning reads the row from the last character of a
 * sorting layer name and moves the bolt to that row's height.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Lightning : MonoBehaviour {

    tk2dSpriteAnimator _animation;

    const string ANIMATION_NAME = "Magicat_Lightning";

    const float STAY_DMG_REDUCTION = 0.75f;

    CooldownHandler _damageCooldown;

    float _damage;

    int _armorPenetration;

    int _rowNumber;

    List<EnemySpirit> _enemyList;

    List<EnemySpirit> _removeQueue;

    private void Start()
    {
        _animation = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));

        // This cooldown spaces the damage ticks. Update resets it only after a tick that actually
        // hit an enemy.
        _damageCooldown = new CooldownHandler(ANIMATION_NAME, 0f, 0.1f);

        if(!_animation.IsPlaying(ANIMATION_NAME))
        {
            _animation.Play(ANIMATION_NAME);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.lightning, WingedSakuraDefence.Instance.GameOptionsAndSettings.Lightning, false, false);
            _animation.AnimationCompleted = LightningCompleteDelegate;
        }

        _enemyList = new List<EnemySpirit>();

        _removeQueue = new List<EnemySpirit>();
    }

    public void InitializeMagicatLightning(float damage, int armorPenentration, string sortingName)
    {
        _damage = damage;
        _armorPenetration = armorPenentration;
        // Only the final character is read, so "PRow4" gives row 4. A two-digit row would give
        // just its last digit, and a non-digit makes Convert.ToInt32 throw a FormatException.
        _rowNumber = Convert.ToInt32(sortingName.Substring(sortingName.Length - 1));
        renderer.sortingLayerName = "PRow" + _rowNumber;

        Transform myTransform = transform;

        // Row 1 sits highest. With y = TILE_HEIGHT * (6 - row), row 1 is at TILE_HEIGHT * 5 and
        // row 5 at TILE_HEIGHT * 1.
        myTransform.position = new Vector3(myTransform.position.x, WSStatic.TILE_HEIGHT * (6 - _rowNumber), myTransform.position.z);
    }

    void LightningCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        Destroy(gameObject);
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            if (enemy.OnRowNumber == _rowNumber)
                _enemyList.Add(enemy);
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            if (enemy.OnRowNumber == _rowNumber)
                _enemyList.Remove(enemy);
        }
    }

    void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            _animation.Resume();
            if(!_damageCooldown.IsReady())
            {
                _damageCooldown.UpdateCD();
            }
            else
            {
                bool select = false;

                // Null or dead entries are queued instead of removed here, because removing from
                // _enemyList inside its own foreach would throw.
                foreach(EnemySpirit enemyInRange in _enemyList)
                {
                    if(enemyInRange != null && !enemyInRange.IsDead)
                    {
                        enemyInRange.DealDamage(_damage, WSDElements.Elements.Lightning, _armorPenetration);
                        select = true;
                    }
                    else
                    {
                        _removeQueue.Add(enemyInRange);
                    }
                }

                if(_removeQueue.Count > 0)
                {
                    foreach(EnemySpirit enemyToRemove in _removeQueue)
                    {
                        _enemyList.Remove(enemyToRemove);
                    }
                }

                // If no living enemy was hit, the cooldown stays ready and the next unpaused frame
                // tries again.
                if(select)
                {
                    _damageCooldown.SetCDToMax();
                }
            }
        }
        else
            _animation.Pause();
    }
}
