/*
 * Sends a single hellhound head straight along its row. On meeting a same-row enemy it stops and
 * bites a set number of times. Initialize caches the sprite and animator, stores the attack
 * values, shifts the shadow and computes the x past which the head is destroyed. Update moves the
 * head until _stopMoving is set and destroys it past that x. OnTriggerEnter starts the first bite
 * or, during frame index 2, deals damage. BiteCompleteDelegate chains further bites and destroys
 * the object after the last one.
 */
using UnityEngine;

public class SkeletonHellhoundHeadForward : MonoBehaviour
{
    Vector3 _facingDirection;
    Vector3 _endPosition;
    float _damage;
    int _armorToIgnore;
    int _onRowNumber;
    float _velocity;
    WSDElements.Elements _elementAttack;
    string _finishAnimationName;

    int _totalNumberOfBites;
    int _numberOfBites;
    bool _isReadyForNextBite;

    protected tk2dBaseSprite _sprite;
    protected tk2dSpriteAnimator _animation;

    bool _stopMoving;

    Transform _myTransform;

    public GameObject shadow;

    protected void OnTriggerEnter(Collider collider)
    {
        if(collider.CompareTag("Enemy"))
        {
            EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            if (_onRowNumber == enemy.OnRowNumber)
            {
                // A bite chain starts only when the animator is idle and a bite is allowed.
                // Clearing the flag stops a second overlapping enemy from restarting it.
                if(!_animation.Playing && _isReadyForNextBite)
                {
                    _stopMoving = true;
                    _animation.Play();
                    WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.bite, WingedSakuraDefence.Instance.GameOptionsAndSettings.Bite, false, false);
                    _isReadyForNextBite = false;
                    _animation.AnimationCompleted = BiteCompleteDelegate;
                }
                else if(_animation.Playing && _animation.CurrentFrame == 2)
                {
                    // Shielder enemies get a DealDamage call with 0 damage instead of the head's
                    // damage.
                    if(enemy.Special_Type == EnemySpirit.SpecialType.SHIELDER)
                    {
                        enemy.DealDamage(0, _elementAttack, _armorToIgnore);
                    }
                    else
                    {
                        enemy.DealDamage(_damage, _elementAttack, _armorToIgnore);
                    }
                }
            }
        }
    }

    void BiteCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _numberOfBites++;
        // Later bites start from here with no new contact needed. With a total of 3, three clips
        // play and then the object is destroyed.
        if (_numberOfBites < _totalNumberOfBites)
        {
            _isReadyForNextBite = true;

            _animation.Play();
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.bite, WingedSakuraDefence.Instance.GameOptionsAndSettings.Bite, false, false);
            _animation.AnimationCompleted = BiteCompleteDelegate;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    protected void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            _animation.Resume();
            // Once a bite starts, _stopMoving stays true, and nothing in this class clears it.
            if (!_stopMoving)
            {
                _myTransform.Translate(new Vector3(_facingDirection.x * _velocity * Time.deltaTime, _facingDirection.y * _velocity * Time.deltaTime, 0f));
            }
            // The end check looks at x only and follows the facing sign. Starting at x 100 with
            // distance 500 facing right, the head is destroyed once x passes 600.
            if (_facingDirection.x < 0f)
            {
                if (_myTransform.position.x < _endPosition.x)
                {
                    Destroy(_myTransform.gameObject);
                }
            }
            else
            {
                if (_myTransform.position.x > _endPosition.x)
                {
                    Destroy(_myTransform.gameObject);
                }
            }
        }
        else
            _animation.Pause();
    }

    public void Initialize(Vector3 facingDirection_, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_, float velocity_, float distance_, int rowNumber_, int totalNumberOfBites, Vector3 shadowAdjustment)
    {
        _myTransform = transform;
        _sprite = (tk2dBaseSprite)GetComponent(typeof(tk2dBaseSprite));

        _animation = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));

        _facingDirection = facingDirection_;
        _elementAttack = elementAttack_;
        _damage = damage_;
        _armorToIgnore = armorToIgnore_;
        _velocity = velocity_;
        _onRowNumber = rowNumber_;
        renderer.sortingLayerName = "PRow" + rowNumber_;

        _totalNumberOfBites = totalNumberOfBites;
        _isReadyForNextBite = true;

        _stopMoving = false;

        // The adjustment is added to the shadow's current world position, so each call to
        // Initialize shifts it again.
        shadow.transform.position += shadowAdjustment;

        // Only the sign of the facing x picks the end point. The facing y affects movement but not
        // this check.
        if (facingDirection_.x < 0f)
        {
            _endPosition = _myTransform.position + new Vector3(-distance_, 0f, 0f);
        }
        else
        {
            _endPosition = _myTransform.position + new Vector3(distance_, 0f, 0f);
        }
    }
}
