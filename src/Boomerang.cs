/*
 * Throws a spinning boomerang that flies across the field, turns around at a fixed x and
 * disappears once it passes its catch point. Init places it and uses the sign of speed to choose
 * the ally or enemy side. Update steers it through the side's turn-and-return routine and moves
 * it. For an ally throw, OnTriggerEnter only registers same-row enemies. Update then damages each
 * registered enemy on every 0.1 s damage tick, up to a per-enemy hit cap. An enemy throw instead
 * kills same-row allies on contact. A finished boomerang is hidden and sets IsDone rather than
 * being destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class Boomerang : MonoBehaviour 
{
	#region Variables
    /// <summary>
    /// Hit caps per enemy per pass: Update re-reads which one applies every frame from the player's
    /// transformed state.
    /// </summary>
    public const int MAX_NUMBER_OF_ATKS = 2;
    public const int TRANS_NUMBER_OF_ATKS = 5;

	private Transform _myTransform;
	private Vector3 _retrievePos;
	private bool _reachedDestination;
	private bool _hasStarted;

	private tk2dSpriteAnimator _boomerangEffectAnimator;
	private CooldownHandler _boomerangCDEffect;
	public Transform shadowTransform;

	private float _damage;
	private int _armorPen;
    private int _maxNumberOfTimeToAttack;
	private WSDElements.Elements _element;

	private float _speed;
	private int _onRowNumber;

	private bool _fromAllyKangaroo;

    private Dictionary<EnemySpirit, int> _spiritsCollidedWith;
    private List<EnemySpirit> _enemyToRemove;
    private List<EnemySpirit> _keysInDictionary;

	private CooldownHandler _dmgCD;

    private bool _isDone;
    #endregion

    /// <summary>
    /// Init does not reset _isDone, so a reused boomerang only runs again after this setter clears
    /// it.
    /// </summary>
    public bool IsDone { get { return _isDone; } set { _isDone = value; } }

	private void Start()
	{
		// Init calls Start directly, and Unity may call it again later, so the guard keeps the
		// collections and cooldowns from being recreated mid-flight.
		if(!_hasStarted)
		{
			_myTransform = transform;
			_hasStarted = true;
			_boomerangEffectAnimator = GetComponentInChildren<tk2dSpriteAnimator>();
			_boomerangCDEffect = new CooldownHandler("EffectDuration", 0f, .25f);

			_dmgCD = new CooldownHandler("dmgCD", .1f, .1f);

			_spiritsCollidedWith = new Dictionary<EnemySpirit, int>();
			_enemyToRemove = new List<EnemySpirit>();
			_keysInDictionary = new List<EnemySpirit>();
		}
	}
	
	public void Init(Vector3 pos, float speed, int rowNumber, float dmg, int armorPen, WSDElements.Elements element)
	{
		_damage = dmg;
		_armorPen = armorPen;
		_element = element;
		Init(pos, speed, rowNumber);
	}
	
	public void Init(Vector3 pos, float speed, int rowNumber)
	{
		Start();

		// The catch point sits 50 units past the start in the throw direction. Thrown right from x
		// 300, it flies until x passes 1856, reverses, and finishes once x is 350 or less.
		if(speed > 0)
		{
			_retrievePos = pos + new Vector3(50,0,0);
			_fromAllyKangaroo = true;
		}
		else
		{
			_retrievePos = pos + new Vector3(-50,0,0);
			_fromAllyKangaroo = false;
		}
		_speed = speed;
		_myTransform.position = pos;
		_onRowNumber = rowNumber;
		collider.enabled = true;
		_reachedDestination = false;
		renderer.enabled = true;
		renderer.sortingLayerName = "PRow" + rowNumber;
        // A very high order inside the row's layer keeps the boomerang drawn above that row's
        // other sprites.
        renderer.sortingOrder = 9999;
		shadowTransform.gameObject.SetActive(true);
		_boomerangEffectAnimator.renderer.enabled = false;

		// The starting tilt is mirrored for the two sides, and the same angles are restored when a
		// flight ends.
		if(_fromAllyKangaroo)
			_myTransform.localEulerAngles = new Vector3(0,0,-20);
		else
			_myTransform.localEulerAngles = new Vector3(0,0,170);

		// The shadow stays 90 units below and upright, independent of the boomerang's spin.
		shadowTransform.position = new Vector3(_myTransform.position.x, _myTransform.position.y - 90, 0);
		shadowTransform.rotation = Quaternion.identity;

		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.boomerang_throw, WingedSakuraDefence.Instance.GameOptionsAndSettings.Boomerang_Throw, false, false);
	}
	
	private void Update()
	{
		// While paused or done, only the impact effect animator is paused; the boomerang keeps its
		// position and spin.
		if(!WingedSakuraDefence.Instance.IsPaused && !_isDone)
		{
			//update max number of hits
			if(PlayerController.Instance.IsTransformed)
				_maxNumberOfTimeToAttack = TRANS_NUMBER_OF_ATKS;
			else
				_maxNumberOfTimeToAttack = MAX_NUMBER_OF_ATKS;

			_boomerangEffectAnimator.Resume();
			UpdateBoomerangEffect();

			if(_fromAllyKangaroo)
				UpdateAllyKangaroo();
			else
				UpdateEnemyKangaroo();
			
			// Checked again because the turn-and-return routine just above may have finished the
			// flight this frame.
			if(!_isDone)
			{
				// Only ally boomerangs deal damage here; enemy boomerangs act solely through
				// OnTriggerEnter.
				if(_dmgCD.IsReady() && _fromAllyKangaroo)
				{
                    bool haveSpirit = false;

                    // Entries that can no longer be hit are gathered into _enemyToRemove and
                    // removed after the loop, because removing from _keysInDictionary while
                    // iterating it would throw.
                    foreach (var item in _keysInDictionary)
                    {
                        //Make sure that we haven't hit it too many times
                        //and then make them "vulnerable" to the boomerang.
                        if (_onRowNumber == item.OnRowNumber && !item.IsDead)
                        {
                            // The impact sound plays at most once per damage tick, however many
                            // enemies are hit.
                            if (!haveSpirit)
                            {
                                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.boomerang_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Boomerang_Impact, false, false);
                                haveSpirit = true;
                            }

                            _boomerangCDEffect.SetCDToMax();
                            item.DealDamage(_damage, _element, _armorPen);
                            //keeping track how many time this particular enemy spirit has collided with our boomerang
                            if (_spiritsCollidedWith.ContainsKey(item)) //repeatedly hitting the same enemy spirit!
                            {
                                //don't allow him to get hit too many time
                                _spiritsCollidedWith[item]++;
                                // An enemy registers at 0, so with a cap of 2 it is hit twice
                                // (counts 1 and 2) before being dropped. It can be registered
                                // again only by a fresh trigger entry.
                                if (_spiritsCollidedWith[item] >= _maxNumberOfTimeToAttack)
                                {
									_enemyToRemove.Add(item);
                                }
                            }
                            else
                            {
								_enemyToRemove.Add(item);
                            }
                        }
                        else //dead or not in the way anyway!
                        {
							// Dead enemies, and any that have changed rows, are dropped without
							// damage.
							_enemyToRemove.Add(item);
                        }
					}

					if(_enemyToRemove.Count > 0)
					{
						foreach (var item in _enemyToRemove)
						{
							_spiritsCollidedWith.Remove(item);
							_keysInDictionary.Remove(item);
						}
						_enemyToRemove.Clear();
					}
					
					_dmgCD.SetCDToMax();
				}

				//move!
				_myTransform.position += new Vector3(_speed*Time.deltaTime,0,0);
				// Spins at 1300 degrees per second while moving.
				_myTransform.localEulerAngles += new Vector3(0,0,1300*Time.deltaTime);
			}
			
			_dmgCD.UpdateCD();

			shadowTransform.position = new Vector3(_myTransform.position.x, _myTransform.position.y - 90, 0);
			shadowTransform.rotation = Quaternion.identity;
		}
		else
		{
			_boomerangEffectAnimator.Pause();
		}
	}

	private void UpdateAllyKangaroo()
	{
		// Ally throws turn at x 1856. _reachedDestination keeps the speed from being flipped again
		// on later frames past that line.
		if(_myTransform.position.x > 1856 && !_reachedDestination)
		{
			_speed *= -1;
			_reachedDestination = true;
		}
		if(_reachedDestination && !_isDone)
		{
			if(_myTransform.position.x <= _retrievePos.x)
			{
                _isDone = true;
				shadowTransform.gameObject.SetActive(false);
				_reachedDestination = false;
				renderer.enabled = false;
				collider.enabled = false;
                // Tracking is cleared so the next throw starts with no registered enemies; the
                // enemy routine never fills these collections.
                _spiritsCollidedWith.Clear();
                _keysInDictionary.Clear();
				_boomerangEffectAnimator.renderer.enabled = false;
				_myTransform.localEulerAngles = new Vector3(0,0,-20);
			}
			
		}
	}
	
	private void UpdateEnemyKangaroo()
	{
		// Enemy throws turn at x 64 and are caught once x climbs back to their catch point.
		if(_myTransform.position.x < 64 && !_reachedDestination)
		{
			_speed *= -1;
			_reachedDestination = true;
		}
		if(_reachedDestination && !_isDone)
		{
			if(_myTransform.position.x >= _retrievePos.x)
			{
                _isDone = true;
				shadowTransform.gameObject.SetActive(false);
				_reachedDestination = false;
				renderer.enabled = false;
				collider.enabled = false;
				_boomerangEffectAnimator.renderer.enabled = false;
				_myTransform.localEulerAngles = new Vector3(0,0,170);
			}
			
		}
	}
	
	/// <summary>
	/// The effect sprite stays visible while its 0.25 s cooldown runs after an impact resets it to
	/// max, and is hidden once the cooldown reports ready.
	/// </summary>
	private void UpdateBoomerangEffect()
	{
		if(_boomerangCDEffect.IsReady())
		{
			if(_boomerangEffectAnimator.renderer.enabled)
				_boomerangEffectAnimator.renderer.enabled = false;
		}
		else
		{
			if(!_boomerangEffectAnimator.renderer.enabled)
				_boomerangEffectAnimator.renderer.enabled = true;
			_boomerangCDEffect.UpdateCD();
		}
	}
	
	private void OnTriggerEnter(Collider collider)
	{
		if(!_fromAllyKangaroo) //if we are from the enemy
		{
			if(collider.CompareTag("Ally"))
			{
				Spirit spirit = collider.GetComponent(typeof(Spirit)) as Spirit;
				
				if(_onRowNumber == spirit.OnRowNumber)
				{
					spirit.Die();
				}
			}
		}
        else
        {
            if(collider.CompareTag("Enemy")) //if we are from the ally player kangaroo
            {
                EnemySpirit enemy = collider.GetComponent(typeof(EnemySpirit)) as EnemySpirit;
                if(_onRowNumber == enemy.OnRowNumber)
                {
                    // Registration only: the first contact plays a sound and starts tracking, and
                    // damage is applied later by Update's tick loop.
                    bool doesKeyExistInDict = _spiritsCollidedWith.ContainsKey(enemy);

                    if (!doesKeyExistInDict) //avoid doing to someone over and over!
                    {
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.boomerang_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Boomerang_Impact, false, false);
                        _boomerangCDEffect.SetCDToMax();

                        _spiritsCollidedWith.Add(enemy, 0);
                        _keysInDictionary.Add(enemy);
                    }
                }
            }
        }
	}
}
