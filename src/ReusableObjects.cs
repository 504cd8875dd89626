using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Persistent object pool and prefab registry. Projectiles, damage texts and dead enemies are kept
/// under this object at an unused position and handed out again instead of being instantiated.
/// Enemy and ally prefabs are looked up by their GameObject name, which is the spirit name without
/// "Enemy" (for example "EvilBunny", the key EnemySpirit returns itself under).
/// </summary>
public class ReusableObjects : MonoBehaviour
{
    #region Constants

    /// <summary>
    /// Far below the field. A projectile still flying there ends itself on its row floor check.
    /// </summary>
    public static readonly Vector3 UNUSED_POSITION = new Vector3(-5000f, -5000f, 0f);

    #endregion

    #region Public Variables

    /// <summary>
    /// Enemy prefabs, named like the spirit. GetEnemySpiritPrefabString reads this order: 0 to 11
    /// are the regular enemies (1 to 5 the early ones), 12 KingAlistair, 13 Kangaroo, 14 GrimReaper
    /// and 15 Cecilia.
    /// </summary>
    public GameObject[] enemySpiritPrefabs;

    /// <summary>
    /// Ally prefabs, named like the spirit (AllySpirit.Name_).
    /// </summary>
    public GameObject[] allySpiritPrefabs;

    /// <summary>
    /// Instantiated when the projectile stack is empty. Needs a Projectile component.
    /// </summary>
    public GameObject projectilePrefab;

    /// <summary>
    /// Instantiated when the damage text stack is empty. Needs a DamageText component.
    /// </summary>
    public GameObject damageTextPrefab;

    /// <summary>
    /// The ice block put on a frozen enemy. Needs a FreezeEffect component.
    /// </summary>
    public GameObject frozenPrefab;

    /// <summary>
    /// The Tornado skill's projectile. Needs a TornadoProjectile component.
    /// </summary>
    public GameObject tornadoPrefab;

    #endregion

    #region Private Variables

    private static ReusableObjects _instance;

    private Stack<Projectile> _projectileStack = new Stack<Projectile>();
    private Stack<DamageText> _damageTextStack = new Stack<DamageText>();
    private Dictionary<string, Stack<EnemySpirit>> _enemyStacks = new Dictionary<string, Stack<EnemySpirit>>();

    /// <summary>
    /// Every projectile and damage text made here, in use or not, so they can all be moved away.
    /// </summary>
    private List<Projectile> _allProjectiles = new List<Projectile>();
    private List<DamageText> _allDamageTexts = new List<DamageText>();

    private Transform _myTransform;

    #endregion

    #region Properties

    /// <summary>
    /// Creates the pool from the "ReusableObjects" prefab in Resources if none exists yet.
    /// </summary>
    public static ReusableObjects Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = Instantiate(Resources.Load("ReusableObjects")) as GameObject;
                _instance = go.GetComponent<ReusableObjects>();
                go.name = "ReusableObjects";
            }

            return _instance;
        }
    }

    public Transform MyTransform
    {
        get
        {
            if (_myTransform == null)
            {
                _myTransform = transform;
            }

            return _myTransform;
        }
    }

    #endregion

    #region MonoBehaviour callbacks

    /// <summary>
    /// The first pool owns the objects and lives through scene loads; a later copy destroys itself.
    /// </summary>
    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    #endregion

    #region Prefabs

    /// <summary>
    /// The enemy prefab whose name is enemyName, or null.
    /// </summary>
    public GameObject GetEnemySpiritPrefab(string enemyName)
    {
        return FindPrefab(enemySpiritPrefabs, enemyName);
    }

    /// <summary>
    /// The ally prefab whose name is allyName, or null.
    /// </summary>
    public GameObject GetAllySpiritPrefab(string allyName)
    {
        return FindPrefab(allySpiritPrefabs, allyName);
    }

    /// <summary>
    /// The name of the enemy prefab at index, for the survival enemy lists.
    /// </summary>
    public string GetEnemySpiritPrefabString(int index)
    {
        return enemySpiritPrefabs[index].name;
    }

    private GameObject FindPrefab(GameObject[] prefabs, string prefabName)
    {
        if (prefabs != null)
        {
            foreach (GameObject prefab in prefabs)
            {
                if (prefab != null && prefab.name.Equals(prefabName))
                {
                    return prefab;
                }
            }
        }

        return null;
    }

    #endregion

    #region Projectiles

    /// <summary>
    /// An active projectile from the stack, or a new one. The caller positions it and calls
    /// Initialize.
    /// </summary>
    public Projectile CreateProjectile()
    {
        Projectile projectile = null;

        // Pooled shots tagged "Projectile" are destroyed when a level is won, so dead entries are
        // skipped.
        while (_projectileStack.Count > 0 && projectile == null)
        {
            projectile = _projectileStack.Pop();
        }

        if (projectile == null)
        {
            GameObject go = Instantiate(projectilePrefab, UNUSED_POSITION, Quaternion.identity) as GameObject;
            go.transform.parent = MyTransform;
            projectile = (Projectile) go.GetComponent(typeof(Projectile));
            _allProjectiles.Add(projectile);
        }

        projectile.gameObject.SetActive(true);

        return projectile;
    }

    /// <summary>
    /// Called by Projectile.BallFinish. The shot is hidden at the unused position until reused.
    /// </summary>
    public void AddProjectileBackToStack(Projectile projectile)
    {
        projectile.MyTransform.position = UNUSED_POSITION;
        projectile.gameObject.SetActive(false);

        if (!_projectileStack.Contains(projectile))
        {
            _projectileStack.Push(projectile);
        }
    }

    #endregion

    #region Damage Texts

    /// <summary>
    /// An active damage text from the stack, or a new one. The caller calls Init.
    /// </summary>
    public DamageText CreateDamageText()
    {
        DamageText damageText = null;

        while (_damageTextStack.Count > 0 && damageText == null)
        {
            damageText = _damageTextStack.Pop();
        }

        if (damageText == null)
        {
            GameObject go = Instantiate(damageTextPrefab, UNUSED_POSITION, Quaternion.identity) as GameObject;
            go.transform.parent = MyTransform;
            damageText = (DamageText) go.GetComponent(typeof(DamageText));
            _allDamageTexts.Add(damageText);
        }

        damageText.gameObject.SetActive(true);

        return damageText;
    }

    /// <summary>
    /// Called by DamageText when its path ends.
    /// </summary>
    public void AddDamageTextBackToStack(DamageText damageText)
    {
        damageText.MyTransform.position = UNUSED_POSITION;
        damageText.gameObject.SetActive(false);

        if (!_damageTextStack.Contains(damageText))
        {
            _damageTextStack.Push(damageText);
        }
    }

    #endregion

    #region Enemies

    /// <summary>
    /// Called by EnemySpirit when its death clip ends. The enemy leaves the LevelManager (whose
    /// child count decides the win) and waits here, inactive, until a Spawner asks for that name.
    /// </summary>
    public void AddEnemyBackToStack(string enemyName, EnemySpirit enemy)
    {
        Stack<EnemySpirit> stack;

        if (!_enemyStacks.TryGetValue(enemyName, out stack))
        {
            stack = new Stack<EnemySpirit>();
            _enemyStacks.Add(enemyName, stack);
        }

        enemy.MyTransform.parent = MyTransform;
        enemy.MyTransform.position = UNUSED_POSITION;
        enemy.gameObject.SetActive(false);

        if (!stack.Contains(enemy))
        {
            stack.Push(enemy);
        }
    }

    /// <summary>
    /// A pooled enemy of that name, still inactive, or null when there is none.
    /// </summary>
    public EnemySpirit GetEnemyFromStack(string enemyName)
    {
        Stack<EnemySpirit> stack;

        if (_enemyStacks.TryGetValue(enemyName, out stack))
        {
            while (stack.Count > 0)
            {
                EnemySpirit enemy = stack.Pop();

                if (enemy != null)
                {
                    return enemy;
                }
            }
        }

        return null;
    }

    #endregion

    #region Level Start and End

    /// <summary>
    /// Called when a level wakes: every pooled object, including shots and texts still in flight
    /// from the last scene, is moved to the unused position.
    /// </summary>
    public void MoveAllObjectsToUnsedPosition()
    {
        _allProjectiles.RemoveAll(p => p == null);
        _allDamageTexts.RemoveAll(d => d == null);

        foreach (Projectile projectile in _allProjectiles)
        {
            projectile.MyTransform.position = UNUSED_POSITION;
        }

        foreach (DamageText damageText in _allDamageTexts)
        {
            damageText.MyTransform.position = UNUSED_POSITION;
        }

        foreach (Stack<EnemySpirit> stack in _enemyStacks.Values)
        {
            foreach (EnemySpirit enemy in stack)
            {
                if (enemy != null)
                {
                    enemy.MyTransform.position = UNUSED_POSITION;
                }
            }
        }
    }

    /// <summary>
    /// Called when a level is won: every pooled object is destroyed and the stacks are cleared.
    /// </summary>
    public void EmptyAllStack()
    {
        foreach (Projectile projectile in _allProjectiles)
        {
            if (projectile != null)
            {
                Destroy(projectile.gameObject);
            }
        }

        foreach (DamageText damageText in _allDamageTexts)
        {
            if (damageText != null)
            {
                Destroy(damageText.gameObject);
            }
        }

        foreach (Stack<EnemySpirit> stack in _enemyStacks.Values)
        {
            foreach (EnemySpirit enemy in stack)
            {
                if (enemy != null)
                {
                    Destroy(enemy.gameObject);
                }
            }
        }

        _allProjectiles.Clear();
        _allDamageTexts.Clear();
        _projectileStack.Clear();
        _damageTextStack.Clear();
        _enemyStacks.Clear();
    }

    #endregion
}
