/*
 * Controls one of several biting heads that fade in beside a target enemy and bite a set number of
 * times before destroying the object. Initialize stores the target, damage and bite count, reads
 * the target's row, makes the sprite transparent, and places and orients the head by headNumber
 * (1, 2 or 3). While the game is unpaused, Update raises alpha over 0.2 seconds and then starts a
 * bite whenever _isReadyForNextBite is set. BiteCompleteDelegate counts each bite and either
 * re-arms for the next one or destroys the object. OnTriggerEnter deals damage only while frame
 * index 2 shows, and only to enemies on the stored row.
 */
using UnityEngine;

public class SkeletonHellhoundHead : MonoBehaviour {

    public enum Head
    {
        Top = 0, Middle, Bottom
    }

    const float SPEED = 1000f;

    const float FADE_DURATION = 0.2f;

    public Head _head;

    Transform _myTransform;
    Transform _targetTransform;

    tk2dSpriteAnimator _animator;

    int _totalNumberOfBites;
    int _numberOfBites;

    WSDElements.Elements _element;
    float _damage;
    int _armorPen;

    int _rowNumber;

    int _headNumber;

    bool _isReady; //checks if the fade effect is done

    bool _isReadyForNextBite;

    float _timer;

    public void Initialize(Transform targetTransform, int totalNumberOfBites, WSDElements.Elements elementAttack_, float damage_, int armorToIgnore_, int headNumber)
    {
        _targetTransform = targetTransform;
        _totalNumberOfBites = totalNumberOfBites;

        _numberOfBites = 0;

        _element = elementAttack_;

        _damage = damage_;

        _armorPen = armorToIgnore_;

        _headNumber = headNumber;

        _myTransform = transform;

        _isReady = false;

        _isReadyForNextBite = false;

        _timer = 0f;

        // The row is read once here, and later hits compare against this stored value.
        _rowNumber = ((EnemySpirit)_targetTransform.GetComponent(typeof(EnemySpirit))).OnRowNumber;

        _animator = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));

        // The head starts fully transparent, and Update fades it in.
        _animator.Sprite.color = new Color(1f, 1f, 1f, 0f);

        switch (headNumber)
        {
            case 1:
                // The x offset adds the target's left bound to this sprite's left bound. The 60 *
                // (headNumber - 1) term is 0 for head 1 and 120 for head 3.
                _myTransform.position = _targetTransform.position + new Vector3(_targetTransform.GetComponent<tk2dBaseSprite>().GetBounds().min.x + _animator.Sprite.GetBounds().min.x + 60 * (_headNumber - 1), 0f, 0f);
            break;

            case 2:
                // Head 2 is turned -90 degrees about z and placed 120 units up. Its child
                // StayStill gets offSet (40, 135).
                _myTransform.rotation = Quaternion.AngleAxis(-90f, Vector3.forward);
                _myTransform.position = _targetTransform.position + new Vector3(_targetTransform.GetComponent<tk2dBaseSprite>().GetBounds().min.x + _animator.Sprite.GetBounds().min.x, 120f, 0f);
                ((StayStill)(GetComponentInChildren(typeof(StayStill)))).offSet = new Vector2(40f, 135f);
            break;

            case 3:
                _animator.Sprite.FlipX = true;
                _myTransform.position = _targetTransform.position + new Vector3(_targetTransform.GetComponent<tk2dBaseSprite>().GetBounds().min.x + _animator.Sprite.GetBounds().min.x + 60 * (_headNumber - 1), 0f, 0f);
            break;
        }
    }

    private void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            if (_timer < FADE_DURATION)
            {
                _timer += Time.deltaTime;
                // Alpha is timer * 5, so it reaches 1 at the 0.2-second fade length. At 0.1
                // seconds it is 0.5.
                _animator.Sprite.color = new Color(1f, 1f, 1f, _timer * 5f);
            }
            else
            {
                if (!_isReady)
                {
                    // This snaps alpha to exactly 1, since the last fade step can stop above or
                    // below it.
                    if (_animator.Sprite.color.a != 1f)
                        _animator.Sprite.color = new Color(1f, 1f, 1f, 1f);

                    _isReady = true;
                    _isReadyForNextBite = true;
                }
            }

            if (!_isReady)
            {
                return;
            }

            _animator.Resume();
            // Waking the rigidbody every frame keeps it from sleeping while the head stays in
            // place.
            rigidbody.WakeUp();

            if (_isReadyForNextBite)
            {
                // Play without a name restarts the animator's clip. The completion hook is set
                // again each time because BiteCompleteDelegate clears it.
                _animator.Play();
                _isReadyForNextBite = false;
                _animator.AnimationCompleted = BiteCompleteDelegate;
            }
        }
        else
            _animator.Pause();
    }

    void BiteCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _numberOfBites++;

        _animator.AnimationCompleted = null;

        // With a total of 3, bites 1 and 2 re-arm and bite 3 destroys the object. A total of 0 or
        // less still allows exactly one bite.
        if (_numberOfBites < _totalNumberOfBites)
        {
            _isReadyForNextBite = true;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            // OnTriggerEnter fires on first contact, so damage needs the enemy to enter while
            // frame index 2 is showing.
            if (_animator.Playing && _animator.CurrentFrame == 2)
            {
                EnemySpirit enemy = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
                if (_rowNumber == enemy.OnRowNumber)
                {
                    enemy.DealDamage(_damage, _element, _armorPen);
                }
            }
        }
    }
}
