/*
 * Base class for summoned ally units. Awake tags the object, fades it to half alpha, loads its
 * saved data and gives it a sorting order and numbered display name; Start sets up the summon bar
 * and area collider; Update fades the unit in while summoning, switches it to the Ally layer
 * afterward and hides it partway through death. Die runs once, frees the tile and destroys the
 * object when the death clip ends. Subclasses must set _name and _summonTime before calling
 * base.Awake and supply AssignAndCaculateStats.
 */
using UnityEngine;

public abstract class Spirit : MonoBehaviour {

    /// <summary>
    /// Shared by all allies; each Awake increments it, so every ally gets its own sorting order and
    /// name number.
    /// </summary>
    public static int AllyCounter;

    protected string _name;
    protected float _fieldTime;

    protected float _summonTime;
    protected float _attackRate;
    protected float _attackRateBonus;
    protected float _realAttackRate;      //Second Per Attack
	protected int _spiritualEnergy;  //Spiritual Energy cost

    protected SummonBar _summonBar;

    [HideInInspector]
    public Vector3 FacingDirection;
    [HideInInspector]
    public float Damage;
    [HideInInspector]
    public int ArmorPentration;
    [HideInInspector]
    public int OnRowNumber;

    [HideInInspector]
    public float areaHeight;
    [HideInInspector]
    public float areaWidth;
    [HideInInspector]
    public float areaYAdjust;

    protected AllySpirit _spirit;
    protected tk2dSpriteAnimator _animation;
    public tk2dSpriteAnimator _deathAnimation;

    protected Transform _myTransform;

    public tk2dSprite shadow;

    protected abstract void AssignAndCaculateStats();

    #region GETTERS


    public string Name {
        get { 
            
            return _name;   
        }
    }


    public float FieldTime {
        get { 
			// Both values come from the summon bar, which Start looks up, so reading them before
			// Start would use a null bar.
			return _summonBar.FieldTime;        
        }
    }


    public float SummonTime {
        get { 
			
           return _summonBar.SummonTime; 
        }
    }

    public bool IsOnField{
        get{
            return _summonBar.isOnField;
        }
    }

    public float AttackRateBonus {
        get { 
            return _attackRateBonus;        
        }
        set {
            _attackRateBonus = value;
            if(_attackRateBonus < 0.0f){
                _attackRateBonus = 0.0f;
            }
        }
    }

    /// <summary>
    /// While the player is transformed this returns 0, ending any countdown at once; otherwise e.g.
    /// 1.1 s with a bonus of 0.5 gives 0.55 s between attacks.
    /// </summary>
    public float RealAttackRate {
        get { 
			if(PlayerController.Instance.IsTransformed){
                return 0.0f;
			}
            return _realAttackRate * AttackRateBonus;           
        }
        set {
            _realAttackRate = value;
            if(_realAttackRate < 0.0f){
                _realAttackRate = 0.0f;
            }
        }
    }

	public int SpiritualEnergy {
		get {
			return _spiritualEnergy;
		}
	}
	#endregion

    public Transform MyTransform {
        get {
            if (_myTransform == null)
                _myTransform = transform;

            return _myTransform;
        }
    }

    protected bool _isDone;

    public bool IsDone {
        get {
            return _isDone;
        }
    }

    protected virtual void Awake()
    {

        tag = "Ally";
        _myTransform = transform;
        _animation = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
        // Half alpha marks the unit as still summoning until Update fades it in.
        _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 0.5f);
        shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, 0.5f);
        _spirit = PlayerController.Instance.Player.ActiveSpirits.GetSpiritByName(_name);

        _attackRateBonus = 1.0f;

        // Listed names are drawn above other allies by adding 8000 to the order.
        if (_name.Contains("King") || _name.Contains("Cecilia") || _name.Contains("Kangaroo") || _name.Contains("Reaper"))
            renderer.sortingOrder = 8000 + AllyCounter;
        else
            renderer.sortingOrder = AllyCounter;

        AllyCounter++;

        // Builds the display name by spacing before each inner capital and appending the counter
        // after the increment; e.g. a SneakyCat made when the counter was 0 becomes "Sneaky Cat
        // No.1".
        name = string.Empty;
        foreach (char c in _name)
        {
            if (char.IsUpper(c) && name.Length > 0)
                name += " " + c;
            else
                name += c;
        }

        name = name + " No." + AllyCounter;
        _layerCheck = LayerMask.NameToLayer("Ally");
    }

    protected virtual void Start()
    {
        _summonBar = (SummonBar)GetComponentInChildren(typeof(SummonBar));
        // Uses _summonTime and _fieldTime set during the subclass's Awake.
        _summonBar.SetUp(_summonTime, _fieldTime);
        _animation = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
        // Init runs here so subclasses can call SetArea after base.Start.
        _areaCollider.Init(OnRowNumber);
		_deathAnimation.renderer.sortingLayerName = "PRow" + OnRowNumber;
		Transform deathAnimationTransform = _deathAnimation.transform;
		// Centers the death clip on the tile horizontally, at the height of the unit's row.
		deathAnimationTransform.position = new Vector3(this.tile.MyTransform.position.x + WSStatic.TILE_WIDTH / 2.0f,
			WSStatic.TILE_HEIGHT * (6 - OnRowNumber),
			deathAnimationTransform.position.z);
        // False until Die frees the tile, so OnDestroy frees it only if Die never ran.
        _hasSetTile = false;
        _hasPlayedSummonSFX = false;
    }

    [HideInInspector]
    public TileGenerator tile;
    public AreaColliderScript _areaCollider;
    int _layerCheck;
    protected virtual void Update()
    {
        if (!WingedSakuraDefence.Instance.IsPaused)
        {
            if (!_hasPlayedSummonSFX)
            {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.summon, WingedSakuraDefence.Instance.GameOptionsAndSettings.Summon, false, false);
                _hasPlayedSummonSFX = true;
            }
            _animation.Resume();
            if (!_isDone)
            {
                if (_summonBar.isSummoning)
                {
                    // Alpha equals the elapsed summon time, e.g. 0.4 s gives 0.4, until it reaches
                    // _summonTime and the unit becomes opaque.
                    if (_summonBar.SummonTime >= _summonTime)
                    {
                        _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 1.0f);
                        shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, 1.0f);
                    }
                    else
                    {

                        _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, _summonBar.SummonTime);
                        shadow.color = new Color(shadow.color.r, shadow.color.g, shadow.color.b, _summonBar.SummonTime);
                    }
                }

                else if (gameObject.layer != _layerCheck)
                {
                    // Once summoning ends the object moves to the Ally layer.
                    gameObject.layer = _layerCheck;
                }
            }

            else
            {

                // From frame 3 of the death clip the unit's sprite and shadow are hidden, leaving
                // only the death animation.
                if(_deathAnimation.IsPlaying("Death") && _deathAnimation.CurrentFrame >= 3){
                    
                    if (_animation.Sprite.color.a > 0.0f)
                    {
                        _animation.Sprite.color = new Color(_animation.Sprite.color.r, _animation.Sprite.color.g, _animation.Sprite.color.b, 0);

                    }

                    if (shadow.gameObject.activeSelf)
                    {
                        shadow.gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            _animation.Pause();
        }
    }


    protected virtual void OnTriggerStay(Collider collider)
    {
        //if collide with enemy
        //	activate death
        //else
        //	do nothing

        if (collider.CompareTag("Enemy") && !_isDone)
        {
            EnemySpirit enemySpirit = (EnemySpirit)collider.GetComponent(typeof(EnemySpirit));
            // Only an enemy on the same row kills the unit.
            if (enemySpirit.OnRowNumber == this.OnRowNumber)
            {
                Die();
            }
        }

    }
    public void Die()
    {
        // The guard makes later calls do nothing; disabling the collider stops further triggers.
        if (!_isDone)
        {
            collider.enabled = false;
            _isDone = true;
            _deathAnimation.gameObject.SetActive(true);
            _deathAnimation.Play("Death");
            // Hook for subclasses, run after the death clip starts and before the summon bar is
            // told.
            ExtraDieCode();
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.die, WingedSakuraDefence.Instance.GameOptionsAndSettings.Die, false, false);
            _summonBar.SpiritIsDead();
            _deathAnimation.AnimationCompleted = DeathCompleteDelegate;
            // Freeing the tile here and setting _hasSetTile keeps OnDestroy from freeing it again.
            tile.occupied = false;
            tile.occupiedBy = null;
            _hasSetTile = true;
        }
    }

    protected virtual void ExtraDieCode()
    {
    }

    protected virtual void OnDestroy()
    {
        if (!this._hasSetTile)
        {
            tile.occupied = false;
            tile.occupiedBy = null;
        }
    }


    private bool _hasSetTile;
    private bool _hasPlayedSummonSFX;

    void DeathCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        _deathAnimation.gameObject.SetActive(false);
        // The whole unit is destroyed only after the death clip finishes.
        Destroy(this.gameObject);
    }


    public Color ChangeColor(Color newColor)
    {
        Color oldColor = _animation.Sprite.color;
        // The returned color is forced opaque, so restoring it later yields full alpha even if the
        // sprite was faded.
        oldColor.a = 1;
        _animation.Sprite.color = newColor;
        return oldColor;
    }


	#region TARGETING STUFF
	private Color _enemySpiritOriginalColor;
	private EnemySpirit _oldEnemySpirit;
	/// <summary>
	/// Returns false when the area has no target; otherwise tints that target red and remembers its
	/// prior color, or restores the last tinted enemy when isSelected is false.
	/// </summary>
	public bool ChangeTargetColor(bool isSelected)
	{
		if(_areaCollider.GetTargetEnemySpirit() != null)
		{
            //If user have pressed a key to show the target
            if (isSelected)
            {
                
                _oldEnemySpirit = _areaCollider.GetTargetEnemySpirit();
                _enemySpiritOriginalColor = _oldEnemySpirit.ChangeColor(Color.red);
                return true;
            }
            
            // if user do not pressed any key, change the target back to normal.
            else
            {
                
                if (_oldEnemySpirit != null)
                {
                    _oldEnemySpirit.ChangeColor(_enemySpiritOriginalColor);
                }
                
                return true;
            }
		}

		return false;
    }

    public EnemySpirit GetTarget(){
		return _areaCollider.GetTargetEnemySpirit();
	}

	public Color GetTargetOldColor()
	{
		return _enemySpiritOriginalColor;
	}
	#endregion

	/// <summary>
	/// Builds a tooltip with the unit name, remaining field time to two decimals and the target's
	/// name and health; without a target the HP line is empty.
	/// </summary>
	public string GetQuickToolTipInfo(){
        string targetInfo = "^C25D8ECFFTargeting: ^CF71E1EFF";
		string hpInfo = string.Empty;
		EnemySpirit es = this._areaCollider.GetTargetEnemySpirit();
		if(es != null)
		{
			targetInfo += es.name;
			hpInfo = "^C25D8ECFFHP: ^cFFFF" + es.CurrentHealth + "/" + es.MaxHealth; 
		}
		else
		{
			targetInfo += "No target";
		}
        return "^C25D8ECFFControlling: ^C00FF6BFF" + this.name + "\n" +
            "^C25D8ECFFRemaining Field Time: ^cFFFF" + this.FieldTime.ToString("0.00") + "s\n" +
            targetInfo + "\n" + hpInfo;
    }
}
