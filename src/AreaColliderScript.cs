/*
 * Keeps a list of enemies inside a box trigger whose row falls within the band of rows the area
 * covers, and picks one of them as the current target. Init or Start creates the lists once;
 * SetArea then sizes the box, snaps it to the tile grid and derives the row band that
 * OnTriggerEnter checks. Entries found dead or disabled during GetTarget are queued and dropped in
 * the next Update, and the target is cleared whenever its enemy leaves or is dropped.
 */
using UnityEngine;
using System.Collections.Generic;

public class AreaColliderScript : MonoBehaviour {


    // Use this for initialization
    void Start()
    {
        // The guard lets Init run Start early without Unity's own later Start call replacing the
        // lists.
        if (!_hasStarted)
        {
            if (_myTransform == null)
                _myTransform = transform;

            _enemiesInCollider = new List<EnemySpirit>();
            _removeQueue = new List<EnemySpirit>();
            _hasStarted = true;
        }
    }

    public void Init(int rowNumber)
    {
        Start();
        _onRowNumber = rowNumber;
    }

    private List<EnemySpirit> _enemiesInCollider;
    public List<EnemySpirit> EnemiesInCollider
    {
        get
        {
            return _enemiesInCollider;
        }
    }

    private EnemySpirit _target;
    private List<EnemySpirit> _removeQueue;

    private int _onRowNumber;
    private int _numberOfRows;
    private int _rowsMovedDown;

    private Transform _myTransform;
    private bool _hasStarted;

    // Update is called once per frame
    void Update()
    {
        if (_removeQueue.Count > 0)
        {
            foreach (var enemy in _removeQueue)
            {
                _enemiesInCollider.Remove(enemy);
                if (enemy == _target)
                {
                    _target = null;
                }
            }
            _removeQueue.Clear();
        }
    }

    private void RemoveQueue(EnemySpirit enemy_)
    {
        try
        {
            _removeQueue.Add(enemy_);
        }
        catch (System.Exception)
        {
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemySpirit = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            // Accepted rows run from _onRowNumber - (_numberOfRows - _rowsMovedDown) to
            // _onRowNumber + _rowsMovedDown; e.g. an area three tiles tall shifted down one tile
            // gives 2 and 1, so rows row-1 to row+1 pass. The row is checked only on entry.
            if (enemySpirit.OnRowNumber >= _onRowNumber - (_numberOfRows - _rowsMovedDown) && enemySpirit.OnRowNumber <= _onRowNumber + _rowsMovedDown && !enemySpirit.IsDead)
            {
                _enemiesInCollider.Add(enemySpirit);
            }
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag("Enemy"))
        {
            EnemySpirit enemySpirit = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            _enemiesInCollider.Remove(enemySpirit);
            if (enemySpirit == _target)
            {
                _target = null;
            }
        }
    }


	public GameObject GetTarget(){
        
        
        if (_target != null && !_target.IsDead && _target.collider.enabled){
            return _target.gameObject;
        }

		foreach(EnemySpirit enemy in _enemiesInCollider)
		{
			if(enemy != null && !enemy.IsDead && enemy.collider.enabled)
			{
				_target = enemy;
				return _target.gameObject;
			}
            // Failed entries are queued rather than removed because removing from the list inside
            // this foreach would throw.
            _removeQueue.Add(enemy);
		}
		return null;
	}

	public EnemySpirit GetTargetEnemySpirit()
	{
		// Unlike GetTarget, this ignores collider state and queues nothing; if no live enemy is
		// found the old target is returned as is.
		if(_target == null || _target.IsDead)
		{
			foreach(EnemySpirit enemySpirit in _enemiesInCollider)
			{
				if(enemySpirit != null && !enemySpirit.IsDead)
				{
					_target = enemySpirit;
                    return _target;
				}
			}
        }

        return _target;

	}

    public bool SetTarget(EnemySpirit enemyToTarget)
    {
        // Only an enemy already tracked in the area can become the target.
        EnemySpirit temp = _enemiesInCollider.Find(
            delegate(EnemySpirit enemyInCollider_)
            {
                return object.Equals(enemyToTarget, enemyInCollider_);
            });

        if (temp != null && !temp.IsDead)
        {
            _target = temp;
            return true;
        }

        return false;
    }

    public void SetRowNumber(int rowNumber)
    {
        _onRowNumber = rowNumber;
    }

    public void SetArea(float sizeX, float sizeY, float yAdjust)
    {
        BoxCollider boxCollider = collider as BoxCollider;
        boxCollider.size = new Vector3(sizeX, sizeY, 0.3f);
        boxCollider.center = new Vector3(sizeX / 2.0f, sizeY / 2.0f, 0.0f);
        // X is rounded toward zero to a multiple of TILE_WIDTH and y is set from the row, so row 6
        // sits at yAdjust and each lower row number is one tile higher; Init must run first so the
        // row and transform are set.
        _myTransform.position = new Vector3(_myTransform.position.x - _myTransform.position.x % WSStatic.TILE_WIDTH,
            (6 - _onRowNumber) * WSStatic.TILE_HEIGHT + yAdjust,
            _myTransform.position.z);
        // For a one-tile-tall area with no adjust both values are 0, so only the area's own row
        // passes the entry check.
        _numberOfRows = (int)(sizeY / WSStatic.TILE_HEIGHT) - 1;
        _rowsMovedDown = (int)(yAdjust / WSStatic.TILE_HEIGHT) * -1;
    }

    public void SetArea(float sizeX, float sizeY, float centerX, float centerY)
    {
        BoxCollider boxCollider = collider as BoxCollider;
        boxCollider.size = new Vector3(sizeX, sizeY, 0.3f);
        boxCollider.center = new Vector3(centerX, centerY, 0.0f);
    }

}
