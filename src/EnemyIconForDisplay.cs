using UnityEngine;

/// <summary>
/// On the survival enemy icon prefab, whose object is named slot index + enemy name (for example
/// "3EvilBunny"). Whenever that name changes it keeps a hidden copy of the named enemy, set up at
/// the level survival spawns it at, so its tooltip can show that enemy's stats.
/// </summary>
public class EnemyIconForDisplay : MonoBehaviour
{
    private EnemySpirit _enemySpiritToDisplay;

    private string _displayedName = string.Empty;

    /// <summary>
    /// The hidden enemy whose GetQuickToolTipInfoIcon the icon's tooltip shows; made on first
    /// read too, as a tooltip may ask before the icon's first Update.
    /// </summary>
    public EnemySpirit enemySpiritToDisplay
    {
        get
        {
            UpdateDisplayEnemy();
            return _enemySpiritToDisplay;
        }
    }

    void Update()
    {
        UpdateDisplayEnemy();
    }

    private void UpdateDisplayEnemy()
    {
        if (!name.Equals(_displayedName))
        {
            _displayedName = name;
            CreateDisplayEnemy(name.TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9'));
        }
    }

    private void CreateDisplayEnemy(string enemyName)
    {
        if (_enemySpiritToDisplay != null)
        {
            Destroy(_enemySpiritToDisplay.gameObject);
            _enemySpiritToDisplay = null;
        }

        GameObject prefab = ReusableObjects.Instance.GetEnemySpiritPrefab(enemyName);

        if (prefab == null)
        {
            return;
        }

        GameObject go = Instantiate(prefab, ReusableObjects.UNUSED_POSITION, Quaternion.identity) as GameObject;
        go.transform.parent = transform;
        go.transform.position = ReusableObjects.UNUSED_POSITION;

        _enemySpiritToDisplay = (EnemySpirit) go.GetComponent(typeof(EnemySpirit));
        // Survival spawns every enemy at scale level 1. Regular enemies set their stats in
        // ReInstantiate and bosses in Start, so both are run before the copy is hidden.
        _enemySpiritToDisplay.SetLevelAndBonusMSpeed(WSStatic.GetScaleSpiritLevel(1), 1f);
        _enemySpiritToDisplay.ReInstantiate();
        go.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
        go.SetActive(false);
    }

    void OnDestroy()
    {
        if (_enemySpiritToDisplay != null)
        {
            Destroy(_enemySpiritToDisplay.gameObject);
        }
    }
}
