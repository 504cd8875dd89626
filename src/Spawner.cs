using UnityEngine;

/// <summary>
/// Spawn point made by LevelManager.SpawnEnemySpirit at the right edge of a row. After the initial
/// delay it sends its enemies one by one, spawnInterval seconds apart, then destroys itself. It is
/// named "Spawner", so the level is not won while one is left.
/// </summary>
public class Spawner : MonoBehaviour
{
    #region Private Variables

    private GameObject[] _prefabs;
    private string[] _prefabNames;
    private int _numberToSpawn;
    private int _numberSpawned;

    private float _spawnInterval;
    private Vector3 _direction;
    private int _rowNumber;
    private int _enemyLevel;
    private float _mSpeed;

    /// <summary>
    /// Seconds left until the next enemy. It starts at the initial delay and only runs while the
    /// game is not paused.
    /// </summary>
    private float _timeToNextSpawn;

    private bool _isSetUp;

    private Transform _myTransform;
    private LevelManager _levelManager;

    #endregion

    #region Set Up

    /// <summary>
    /// Spawns these prefabs in order (bosses come this way, straight from ReusableObjects).
    /// </summary>
    public void SetUpSpawnPoint(GameObject[] prefabs, float spawnInterval, Vector3 direction, int rowNumber,
                                float initialSpawnDelay, int enemyLevel, float mSpeed)
    {
        _prefabs = prefabs;
        _prefabNames = null;
        _numberToSpawn = prefabs.Length;
        SetUp(spawnInterval, direction, rowNumber, initialSpawnDelay, enemyLevel, mSpeed);
    }

    /// <summary>
    /// Spawns enemies by name, reusing pooled enemies of that name before instantiating the prefab.
    /// </summary>
    public void SetUpSpawnPoint(string[] prefabNames, float spawnInterval, Vector3 direction, int rowNumber,
                                float initialSpawnDelay, int enemyLevel, float mSpeed)
    {
        _prefabs = null;
        _prefabNames = prefabNames;
        _numberToSpawn = prefabNames.Length;
        SetUp(spawnInterval, direction, rowNumber, initialSpawnDelay, enemyLevel, mSpeed);
    }

    private void SetUp(float spawnInterval, Vector3 direction, int rowNumber, float initialSpawnDelay, int enemyLevel, float mSpeed)
    {
        // The win check in LevelManager.Update looks for this exact name.
        name = "Spawner";

        _myTransform = transform;
        _spawnInterval = spawnInterval;
        _direction = direction;
        _rowNumber = rowNumber;
        _enemyLevel = enemyLevel;
        _mSpeed = mSpeed;
        _numberSpawned = 0;
        // The first enemy leaves on the first unpaused frame after the delay, never during this
        // call, so the level has begun by then.
        _timeToNextSpawn = initialSpawnDelay;
        _levelManager = (LevelManager) GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
        _isSetUp = true;
    }

    #endregion

    #region MonoBehaviour callbacks

    void Update()
    {
        if (!_isSetUp || WingedSakuraDefence.Instance.IsPaused)
        {
            return;
        }

        _timeToNextSpawn -= Time.deltaTime;

        if (_timeToNextSpawn <= 0f)
        {
            SpawnNext();
            _numberSpawned++;
            _timeToNextSpawn += _spawnInterval;

            if (_numberSpawned >= _numberToSpawn)
            {
                Destroy(gameObject);
            }
        }
    }

    #endregion

    #region Spawning

    /// <summary>
    /// Places one enemy at this spawn point under the LevelManager and readies it for its row,
    /// level and speed bonus.
    /// </summary>
    private void SpawnNext()
    {
        EnemySpirit enemy = null;

        if (_prefabNames != null)
        {
            enemy = ReusableObjects.Instance.GetEnemyFromStack(_prefabNames[_numberSpawned]);

            if (enemy == null)
            {
                enemy = CreateEnemy(ReusableObjects.Instance.GetEnemySpiritPrefab(_prefabNames[_numberSpawned]));
            }
        }
        else
        {
            enemy = CreateEnemy(_prefabs[_numberSpawned]);
        }

        enemy.MyTransform.parent = _levelManager.MyTransform;
        enemy.MyTransform.position = _myTransform.position;
        enemy.gameObject.SetActive(true);

        enemy.FacingDirection = _direction;
        enemy.OnRowNumber = _rowNumber;
        enemy.renderer.sortingLayerName = "ERow" + _rowNumber;
        enemy.SetLevelAndBonusMSpeed(_enemyLevel, _mSpeed);

        // Regular enemies set up their stats here; bosses set them up in their own Start.
        enemy.ReInstantiate();
    }

    private EnemySpirit CreateEnemy(GameObject prefab)
    {
        GameObject go = Instantiate(prefab, _myTransform.position, Quaternion.identity) as GameObject;

        return (EnemySpirit) go.GetComponent(typeof(EnemySpirit));
    }

    #endregion
}
