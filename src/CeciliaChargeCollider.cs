/*
 * Handles an enemy spirit's charge hitting ally spirits in the same row. When an Ally-tagged
 * Spirit on cecilia's row enters the trigger, it becomes target, an explosion plays from a reused
 * or new animator, a sound plays and the spirit dies. GetATarget returns a listed spirit that is
 * not done, and Update clears the spirits it queued and resets isCollided once the target is gone.
 */
using UnityEngine;
using System.Collections.Generic;

public class CeciliaChargeCollider : MonoBehaviour
{
    private const string ANIM_CHARGEEXPLOSION = "ChargeCollide";

    // get reference to this spirit
    public bool isCollided;
    public EnemySpirit cecilia;

    // collided spirit
    public Spirit target;

    public GameObject chargeCollideExplosion;
    /// <summary>
    /// Pool of explosion animators; ExplosionAnimationCompleteDelegate deactivates finished ones so
    /// they can be played again.
    /// </summary>
    private List<tk2dSpriteAnimator> _chargeCollideExplosionAnimation;

    private List<Spirit> _collidedSpirits;
    /// <summary>
    /// Spirits to drop from _collidedSpirits. Removal is deferred to Update because GetATarget
    /// queues them while enumerating that list, where removing directly would throw.
    /// </summary>
    private List<Spirit> _removeQueue;

    private void Start()
    {
        _chargeCollideExplosionAnimation = new List<tk2dSpriteAnimator>();
        _collidedSpirits = new List<Spirit>();
        _removeQueue = new List<Spirit>();
        isCollided = false;
    }

    private void Update()
    {
        // check if spirit is destroyed
        if(target == null)
        {
            // Unity's overloaded equality also makes a destroyed target compare equal to null.
            isCollided = false;
        }
        
        if(_removeQueue.Count > 0)
        {
            foreach(Spirit spirit in _removeQueue)
            {
                _collidedSpirits.Remove(spirit);
            }
            _removeQueue.Clear();
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Ally"))
        {
            Spirit col = (Spirit)collider.GetComponent(typeof(Spirit));
            if (col != null)
            {
                // Colliders in other rows are ignored, so only spirits sharing cecilia's row are
                // hit.
                if(col.OnRowNumber == cecilia.OnRowNumber)
                {
                    target = col;
                    _collidedSpirits.Add(target);
                    isCollided = true;
                    if(chargeCollideExplosion != null)
                    {
                        bool created = false;
                        Vector3 pos = target.tile.MyTransform.position;
                        // The explosion sits 50 units right of and 100 units above the target's
                        // tile.
                        pos.x += 50;
                        pos.y += 100;

                        // let a pre-made explosion be used
                        if(_chargeCollideExplosionAnimation.Count > 0)
                        {
                            // Inactive animators are reused; the sorting layer follows the row,
                            // such as PRow2 for row 2.
                            foreach (tk2dSpriteAnimator spr in _chargeCollideExplosionAnimation)
                            {
                                if (!spr.gameObject.activeSelf)
                                {
                                    spr.gameObject.SetActive(true);
                                    spr.renderer.sortingLayerName = "PRow" + cecilia.OnRowNumber;
                                    spr.transform.position = pos;
                                    spr.Play(ANIM_CHARGEEXPLOSION);
                                    spr.AnimationCompleted = ExplosionAnimationCompleteDelegate;

                                    created = true;
                                }
                            }
                        }
                        
                        // create a new explosion
                        if(!created)
                        {
                            // A new animator is instantiated and added to the pool only when none
                            // was reused.
                            GameObject go = Instantiate(chargeCollideExplosion, pos, Quaternion.identity) as GameObject;
                            tk2dSpriteAnimator anim = (tk2dSpriteAnimator)go.GetComponent(typeof(tk2dSpriteAnimator));

                            if(anim != null)
                            {
                                anim.renderer.sortingLayerName = "PRow" + cecilia.OnRowNumber;
                                anim.Play(ANIM_CHARGEEXPLOSION);
                                anim.AnimationCompleted = ExplosionAnimationCompleteDelegate;
                                
                                _chargeCollideExplosionAnimation.Add(anim);
							}
                        }
                        
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cecilia_charge_collide,
                                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Cecilia_Charge_Collide, false, false);
                        // Die is reached only when an explosion prefab is assigned, since it sits
                        // inside that check.
                        target.Die();
                    }
                }
            }
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag("Ally"))
        {
            target = (Spirit)collider.GetComponent(typeof(Spirit));
            if (target != null)
            {
                // Only same-row spirits are taken off the list, matching how they were added.
                if(target.OnRowNumber == cecilia.OnRowNumber)
                {
                    _collidedSpirits.Remove(target);
                }
            }
        }
    }

    // return the target if exists
    public Spirit GetATarget()
    {
        // check if we have a target in the list
        foreach(Spirit spirit in _collidedSpirits)
        {
            // Spirits that are done or in another row are queued for removal; the first spirit
            // that qualifies becomes target and is returned, and null comes back when none
            // qualify.
            if(!spirit.IsDone && spirit.OnRowNumber == cecilia.OnRowNumber)
            {
                target = spirit;
                return spirit;
            }
            _removeQueue.Add(spirit);
        }
        return null;
    }

    private void ExplosionAnimationCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        // Deactivating returns the animator to the pool; each reuse assigns the callback again.
        sprite.gameObject.SetActive(false);
        sprite.AnimationCompleted = null;
    }
}
