using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Tornado skill's projectile. It moves like a Projectile along its row, but it passes through
/// the enemies, damaging each one of its row once, and is destroyed at the end of its distance
/// instead of going back to ReusableObjects.
/// </summary>
public class TornadoProjectile : Projectile
{
    /// <summary>
    /// Enemies already hit by this tornado.
    /// </summary>
    private List<EnemySpirit> _enemiesHit = new List<EnemySpirit>();

    /// <summary>
    /// Same arguments as Projectile.Initialize; the starting clip is the skill name ("Tornado").
    /// </summary>
    public override void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_,
                                    float velocity_, float distance_, string finishAnimationName_, string startingAnimationName_,
                                    int rowNumber_, Vector3 shadowAdjustment, Vector3 shadowScale, bool pierceShield)
    {
        _enemiesHit.Clear();
        base.Initialize(facingDirection_, elementAttack_, damage_, armorToIgnore_, velocity_, distance_, finishAnimationName_,
                        startingAnimationName_, rowNumber_, shadowAdjustment, shadowScale, pierceShield);
    }

    /// <summary>
    /// Runs inside Initialize after the loop sound is cleared: the tornado is never pooled and
    /// howls until it ends.
    /// </summary>
    protected override void ExtraInitCode()
    {
        _dontRecycle = true;
        _audioLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.tornado_loop,
                                                     WingedSakuraDefence.Instance.GameOptionsAndSettings.Tornado_Loop, false, true);
    }

    /// <summary>
    /// Each enemy of the row is damaged once as the tornado passes; a shielder takes no damage
    /// unless the shot pierces shields. The tornado keeps going.
    /// </summary>
    protected override IEnumerator OnTriggerEnter(Collider collider)
    {
        if (!CanReuse && collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = collider.GetComponent(typeof(EnemySpirit)) as EnemySpirit;

            if (enemy != null && enemy.OnRowNumber == _onRowNumber && !enemy.IsDead && !_enemiesHit.Contains(enemy))
            {
                _enemiesHit.Add(enemy);

                if (enemy.Special_Type == EnemySpirit.SpecialType.SHIELDER && !_pierceShield)
                {
                    enemy.DealDamage(0, _elementAttack, _armorToIgnore);
                }
                else
                {
                    enemy.DealDamage(_damage, _elementAttack, _armorToIgnore);
                }
            }
        }

        yield return null;
    }
}
