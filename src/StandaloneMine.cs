using UnityEngine;

/// <summary>
/// A mine laid on a field tile, by the Mine skill or by a level script. It occupies its tile and
/// explodes on the first live enemy of its row that touches it, then frees the tile and removes
/// itself.
/// </summary>
public class StandaloneMine : MonoBehaviour
{
    #region Constants

    private const string ANIM_IDLE = "Mine_Idle";
    private const string ANIM_EXPLODE = "Mine_Explode";

    #endregion

    #region Private Variables

    private int _damage;
    private int _rowNumber;
    private TileGenerator _tile;
    private bool _hasExploded;
    private tk2dSpriteAnimator _animation;

    #endregion

    #region Init

    /// <summary>
    /// Lays the mine on the tile at column tileIndex of the row, taken from the map's tiles.
    /// </summary>
    public void Init(int damage, Vector3 position, int rowNumber, int tileIndex)
    {
        MapGenerator map = (MapGenerator) GameObject.FindGameObjectWithTag("Map").GetComponent(typeof(MapGenerator));

        Init(damage, position, rowNumber, map.Tiles[rowNumber - 1, tileIndex]);
    }

    /// <summary>
    /// Lays the mine at position on the given tile, which it occupies until it explodes.
    /// </summary>
    public void Init(int damage, Vector3 position, int rowNumber, TileGenerator tile)
    {
        _damage = damage;
        _rowNumber = rowNumber;
        _tile = tile;
        _hasExploded = false;

        transform.position = position;
        _tile.occupied = true;

        renderer.sortingLayerName = "PRow" + rowNumber;
        collider.enabled = true;

        _animation = (tk2dSpriteAnimator) GetComponent(typeof(tk2dSpriteAnimator));
        _animation.Play(ANIM_IDLE);
        _animation.AnimationCompleted = null;
    }

    #endregion

    #region Collision

    void OnTriggerEnter(Collider other)
    {
        CheckEnemy(other);
    }

    /// <summary>
    /// Also checked while touching, so an enemy that changes row onto the mine still sets it off.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        CheckEnemy(other);
    }

    private void CheckEnemy(Collider other)
    {
        if (_hasExploded || !other.CompareTag("Enemy"))
        {
            return;
        }

        EnemySpirit enemy = (EnemySpirit) other.GetComponent(typeof(EnemySpirit));

        if (enemy != null && !enemy.IsDead && enemy.OnRowNumber == _rowNumber)
        {
            Explode(enemy);
        }
    }

    private void Explode(EnemySpirit enemy)
    {
        _hasExploded = true;
        collider.enabled = false;

        // Mine damage ignores shields and uses the skills' -1 armor rule.
        enemy.DealDamage(_damage, WSDElements.Elements.None, -1);

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.generic_explode,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Generic_Explode, false, false);

        _tile.occupied = false;

        _animation.Play(ANIM_EXPLODE);
        _animation.AnimationCompleted = ExplodeCompleteDelegate;
    }

    private void ExplodeCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _animation.AnimationCompleted = null;
        Destroy(gameObject);
    }

    #endregion
}
