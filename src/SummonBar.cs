/*
 * Drives a bar sprite or a countdown text under a parent object through two timed phases, tracked
 * by one CooldownHandler whose Name picks the phase. A "Summon" handler counts down _summonTime.
 * When it runs out, Update replaces it with a "Field" handler counting down _fieldTime, and when
 * that runs out the parent object is destroyed. The SummoningOption and DesummonOption setters,
 * the game settings read in Start and RefreshBars, choose between a filling bar, a timer text or
 * nothing for each phase. SpiritIsDead freezes everything and hides the display.
 */
using UnityEngine;

public class SummonBar : MonoBehaviour
{
    #region For Bar Sprite Index
    /// <summary>
    /// Sprite ids for the clipped bar: Update switches to SUMMON_BAR_ID while summoning with the
    /// bar shown, and to DEPLETE_BAR_ID while on the field.
    /// </summary>
    private const int    DEPLETE_BAR_ID = 54;
    private const int    SUMMON_BAR_ID  = 55;
    #endregion

    #region Attributes
    [HideInInspector]
    public bool isSummoning;
    [HideInInspector]
    public bool isOnField;
    private float        _summonTime;
    private float        _fieldTime;
    /// <summary>
    /// Set only by SpiritIsDead. Once true, Update does nothing, and no code here clears it.
    /// </summary>
    private bool         _isDone;
    private tk2dClippedSprite _bar;
    private SummoningOptions   _summoningOption;
    private DesummonOptions    _desummonOption;
    private CooldownHandler    _cooldownHandler;
    private tk2dTextMesh       _timerTextMesh;
    private WSDOptionsAndSettings.Draw _draw;
    private Transform          _parentTransform;
    #endregion

    #region Public Enume
    public enum SummoningOptions
    {
        Off,
        On,
        Timer
    }

    public enum DesummonOptions
    {
        Off,
        On,
        Timer
    }
    #endregion

    #region Modifiers
    /// <summary>
    /// Elapsed summoning time. With _summonTime 5 and 2 seconds left it returns 3. After summoning
    /// ends it returns 0.
    /// </summary>
    public float SummonTime
    {
        get
        {
            if (isSummoning)
            {
                return _summonTime - _cooldownHandler.Cooldown;
            }
            else
                return 0f;
        }
    }
    /// <summary>
    /// Remaining field time while on the field. Otherwise it returns _summonTime, not the field
    /// duration.
    /// </summary>
    public float FieldTime
    {
        get
        {
            if(isOnField)
            {
                return _cooldownHandler.Cooldown;
            }
            else
                return _summonTime;
        }
    }

    public SummoningOptions SummoningOption
    {
        get
        {
            return _summoningOption;
        }

        // Each case changes visuals only while the unit is not on the field, so a mid-field
        // settings change leaves the field display alone. The Timer case writes the text only if
        // the text renderer was off.
        set
        {
            _summoningOption = value;
            switch (_summoningOption)
            {
                case SummoningOptions.Off:
                    if(!isOnField)
                    {
                        SetBarRender(false);
                        // The null check covers an object with no tk2dTextMesh child. SetBarRender
                        // still needs the _bar child.
                        if(_timerTextMesh != null && _timerTextMesh.renderer.enabled)
                        {
                           _timerTextMesh.renderer.enabled = false;
                        }
                    }
                    break;
                case SummoningOptions.On:
                    if (!isOnField)
                    {
                        SetBarRender(true);
                        if (_timerTextMesh != null && _timerTextMesh.renderer.enabled)
                        {
                            _timerTextMesh.renderer.enabled = false;
                        }
                    }
                    break;
                case SummoningOptions.Timer:
                    if (!isOnField)
                    {
                        SetBarRender(false);
                        if (_timerTextMesh != null && !_timerTextMesh.renderer.enabled)
                        {
                            _timerTextMesh.renderer.enabled = true;
                            _timerTextMesh.text = "^1" + _cooldownHandler.Cooldown.ToString();
                        }
                    }
                    break;
            }
        }
    }

    public DesummonOptions DesummonOption
    {
        get
        {
            return _desummonOption;
        }

        // Mirrors SummoningOption but acts only when not summoning. In Start, isSummoning is
        // already true, so this setter changes no visuals at start.
        set
        {
            _desummonOption = value;
            switch (_desummonOption)
            {
                case DesummonOptions.Off:
                    if(!isSummoning)
                    {
                        SetBarRender(false);
                        if (_timerTextMesh != null && _timerTextMesh.renderer.enabled)
                        {
                            _timerTextMesh.renderer.enabled = false;
                        }
                    }
                    break;
                case DesummonOptions.On:
                    if (!isSummoning)
                    {
                        SetBarRender(true);
                        if (_timerTextMesh != null && _timerTextMesh.renderer.enabled)
                        {
                            _timerTextMesh.renderer.enabled = false;
                        }
                    }
                    break;
                case DesummonOptions.Timer:
                    if (!isSummoning)
                    {
                        SetBarRender(false);
                        if (_timerTextMesh != null && !_timerTextMesh.renderer.enabled)
                        {
                            _timerTextMesh.renderer.enabled = true;
                            _timerTextMesh.text = "^0" + _cooldownHandler.Cooldown.ToString();
                        }
                    }
                    break;
            }
        }
    }
    #endregion

    #region Initialize
    void Start()
    {
	    _bar              = (tk2dClippedSprite) gameObject.GetComponentInChildren       (typeof (tk2dClippedSprite));
        _timerTextMesh    = (tk2dTextMesh)      gameObject.GetComponentInChildren       (typeof(tk2dTextMesh));
        // Start reads _summonTime here, so SetUp must have run before Start. Update identifies the
        // phase by the "Summon" name.
        _cooldownHandler  = new CooldownHandler("Summon", _summonTime, _summonTime);
        // This must be true before the option setters below, so the desummon setter skips its
        // display changes and the summon setter applies its own.
        isSummoning       = true;

        SummoningOption   = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedSummoningOption;
        DesummonOption    = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedDesummonOption;
        _draw             = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedDrawOrder;
        // InitLayer reads the parent's renderer, so it needs this field set first.
        _parentTransform  = transform.parent;

        InitLayer();
    }

    /// <summary>
    /// Under puts the background at the parent's sorting order plus WSStatic.BAR_LAYER on the
    /// parent's layer. Over uses order 0 on "InGameUI". In both, the bar draws one above the
    /// background and the text shares the background's order.
    /// </summary>
    void InitLayer()
    {
        switch (_draw)
        {
            case WSDOptionsAndSettings.Draw.Under:
                renderer.sortingLayerName       = _parentTransform.renderer.sortingLayerName;
                _bar.renderer.sortingLayerName  = _parentTransform.renderer.sortingLayerName;
                _timerTextMesh.renderer.sortingLayerName = _parentTransform.renderer.sortingLayerName;
                renderer.sortingOrder       = _parentTransform.renderer.sortingOrder + WSStatic.BAR_LAYER;
                _bar.renderer.sortingOrder  = renderer.sortingOrder + 1;
                _timerTextMesh.renderer.sortingOrder = renderer.sortingOrder;
                break;
            case WSDOptionsAndSettings.Draw.Over:
                renderer.sortingLayerName       = "InGameUI";
                _bar.renderer.sortingLayerName  = "InGameUI";
                _timerTextMesh.renderer.sortingLayerName = "InGameUI";
                renderer.sortingOrder       = 0;
                _bar.renderer.sortingOrder  = renderer.sortingOrder + 1;
                _timerTextMesh.renderer.sortingOrder = renderer.sortingOrder;
                break;
        }
    }
    #endregion

    #region Update
    void Update()
    {
        // Pausing stops both countdowns.
        if (!WingedSakuraDefence.Instance.IsPaused && !_isDone)
        {
            #region Field Time
            // The field block comes before the summon block. A handler swapped to "Field" later in
            // this frame is therefore not counted down until the next frame. StopFieldTime holds
            // only the field countdown.
            if (_cooldownHandler.Name.Length.Equals("Field".Length) &&
                _cooldownHandler.Name.Equals("Field"))
            {
                if(!PlayerController.Instance.StopFieldTime)
                {
                    _cooldownHandler.UpdateCD();
                }
                if (_cooldownHandler.Cooldown <= 0f)
                {
                    isOnField   = false;
                    // Unity destroys the object at the end of the frame, so the rest of this
                    // Update still runs.
                    Destroy(_parentTransform.gameObject);
                }
            }
            #endregion
            #region Summon Time
            if (_cooldownHandler.Name.Length.Equals("Summon".Length) &&
                _cooldownHandler.Name.Equals("Summon"))
            {
                _cooldownHandler.UpdateCD();
                if (_cooldownHandler.Cooldown <= 0f)
                {
                    isSummoning = false;
                    // The summon handler is dropped here. From now on, only the field branch
                    // matches.
                    _cooldownHandler = new CooldownHandler("Field", _fieldTime, _fieldTime);
                    isOnField = true;
                    // Switches the display to the desummon setting at once. In the Timer case the
                    // text is left as it is, and the field block below turns it on.
                    if(_desummonOption == DesummonOptions.Off)
                    {
                        SetBarRender(false);
                        if(_timerTextMesh.renderer.enabled)
                        {
                           _timerTextMesh.renderer.enabled = false;
                        }
                    }
                    else if(_desummonOption == DesummonOptions.On)
                    {
                        if (_timerTextMesh.renderer.enabled)
                        {
                            _timerTextMesh.renderer.enabled = false;
                        }
                        SetBarRender(true);
                    }
                    else if(_desummonOption == DesummonOptions.Timer)
                    {
                        SetBarRender(false);
                    }
                }
            }
            #endregion

            #region Enable BarFilling if SummonMode On
            if(_summoningOption != SummoningOptions.Off && isSummoning && _cooldownHandler.Cooldown > 0f)
            {
                // The bar's clip width is the elapsed fraction. With a 4 s summon and 1 s left it
                // is (4 - 1) / 4 = 0.75.
                if(_summoningOption == SummoningOptions.On)
                {
                    if (!_bar.spriteId.Equals(SUMMON_BAR_ID))
                    {
                        _bar.SetSprite(SUMMON_BAR_ID);
                    }
                    // Fill the bar during the summon time
                    _bar.ClipRect = new Rect(_bar.ClipRect.x, _bar.ClipRect.y, (_summonTime - _cooldownHandler.Cooldown) / _summonTime, _bar.ClipRect.height);
                }
                else if(_summoningOption == SummoningOptions.Timer)
                {
                    _timerTextMesh.text = "^1" + (_summonTime - _cooldownHandler.Cooldown).ToString();
                }    
            }
            #endregion

            #region Enable BarFilling if DesummonMode On
            if(_desummonOption != DesummonOptions.Off && isOnField)
            {
                // The bar's clip width is the remaining fraction. With a 10 s field time and 2.5 s
                // left it is 0.25.
                if (_desummonOption == DesummonOptions.On)
                {
                    if (!_bar.spriteId.Equals(DEPLETE_BAR_ID))
                    {
                        _bar.SetSprite(DEPLETE_BAR_ID);
                    }
                    // Decrease the bar during the field time
                    _bar.ClipRect = new Rect(_bar.ClipRect.x, _bar.ClipRect.y, _cooldownHandler.Cooldown / _fieldTime, _bar.ClipRect.height);
                }
                else if(_desummonOption == DesummonOptions.Timer)
                {
                    // The text may still be off if the setter skipped it during summoning, so it
                    // is switched on here.
                    if(!_timerTextMesh.renderer.enabled)
                    {
                       _timerTextMesh.renderer.enabled = true;
                    }
                    _timerTextMesh.text = "^0" + _cooldownHandler.Cooldown.ToString();
                }
            }
            #endregion
        }
    }
    #endregion

    #region Functions
    /// <summary>
    /// Toggles this object's renderer and the clipped bar together. The timer text is handled
    /// separately.
    /// </summary>
    public void SetBarRender(bool isRender)
    {
        renderer.enabled       = isRender;
        _bar.renderer.enabled  = isRender;
    }

    /// <summary>
    /// Hides the display and stops Update for good. The parent object is not destroyed here.
    /// </summary>
    public void SpiritIsDead()
    {
        if (_timerTextMesh != null && _timerTextMesh.renderer.enabled)
        {
            _timerTextMesh.renderer.enabled = false;
        }
        _isDone = true;
        SetBarRender(false);
    }

    /// <summary>
    /// Stores both durations. _fieldTime is used only when the field handler is created in Update.
    /// </summary>
    public void SetUp(float summonTime_, float fieldTime_, float xOffSet_ = 0f)
    {
        _summonTime = summonTime_;
        _fieldTime  = fieldTime_;
    }

    /// <summary>
    /// Reapplies the current settings. The setters check the current phase, so only the active
    /// phase's display changes.
    /// </summary>
    public void RefreshBars()
    {
        SummoningOption = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedSummoningOption;
        DesummonOption  = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedDesummonOption;
        InitLayer();
    }
    #endregion
}
