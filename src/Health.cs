/*
 * Keeps a unit's hit points between zero and a maximum and shows them on a clipped tk2d bar sprite
 * found among its children, drawn one sorting order above this object's own renderer. Every write
 * to HitPoints redraws the bar, so changing the display mode and Refresh work by writing the
 * current value back. Awake reads the bar mode and draw order from the game options, and SetUp
 * then gives the real maximum. RefreshHealthBar puts both renderers into sorting layers for the
 * chosen draw order.
 */
using UnityEngine;

/// <summary>
/// Health object
/// </summary>
public class Health : MonoBehaviour
{
    /// <summary>
    /// Sprite ids passed to SetSprite on the bar: green above 70 percent, orange above 35 up to 70,
    /// red at 35 or below.
    /// </summary>
    public const int HEALTHBAR_GREEN_ID = 51;
    public const int HEALTHBAR_ORANGE_ID = 52;
    public const int HEALTHBAR_RED_ID = 53;
    private tk2dClippedSprite _healthBar;
    private HealthBarOptions _healthBarOptions;
    public enum HealthBarOptions { Off, Damage, On }
    private float _health;
    private float _maxHealth;
    private int _level;
    private WSDOptionsAndSettings.Draw _draw;
    private Transform _parentTransform;

    public HealthBarOptions HealthBarOption
    {
        get { return _healthBarOptions; }
        set 
        {
            _healthBarOptions = value;
            // Writing the value back through HitPoints applies the new mode at once, showing or
            // hiding the bar.
            HitPoints = HitPoints;
        }
    }

    private Transform _myTransform;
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

    void Awake()
    {
        // Starting at 1 of 1 keeps the division in HitPoints finite when the HealthBarOption
        // assignment below runs it before SetUp.
        _health = 1;
        _maxHealth = 1;
        _healthBar = (tk2dClippedSprite)GetComponentInChildren(typeof(tk2dClippedSprite));
        HealthBarOption = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedHealthBarOption;
        _draw = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedDrawOrder;
        // The parent is captured once here, and RefreshHealthBar reads its renderer, so it needs a
        // parent with a renderer.
        _parentTransform = transform.parent;
    }

    /// <summary>
    /// Call this if you have a parent that has a changed sorting layer and order
    /// </summary>
    public void RefreshHealthBar()
    {
        switch (_draw)
        {
            case WSDOptionsAndSettings.Draw.Under:
                // The row number is the last character of the parent's layer name, so a parent on
                // "PRow3" gives "PRow3". Only one trailing character is read, and a non-digit
                // there makes Convert.ToInt32 throw.
                renderer.sortingLayerName = "PRow" + System.Convert.ToInt32(
                    _parentTransform.renderer.sortingLayerName.Substring(
                    _parentTransform.renderer.sortingLayerName.Length - 1));

                _healthBar.renderer.sortingLayerName = renderer.sortingLayerName;
                // Both renderers sit BAR_LAYER orders above the parent, with the bar one order
                // higher so it draws on top.
                renderer.sortingOrder = _parentTransform.renderer.sortingOrder + WSStatic.BAR_LAYER;
                _healthBar.renderer.sortingOrder = renderer.sortingOrder + 1;
                break;
            case WSDOptionsAndSettings.Draw.Over:
                // Over puts both in the InGameUI layer at orders 0 and 1, whatever the parent's
                // layer.
                renderer.sortingLayerName = "InGameUI";

                _healthBar.renderer.sortingLayerName = "InGameUI";
                renderer.sortingOrder = 0;
                _healthBar.renderer.sortingOrder = renderer.sortingOrder + 1;
                break;
        }
    }

    public void SetUp(float hp_, float xOffSet_ = 0f)
    {    
        // The unit starts full, but the bar is not redrawn until HitPoints is next written.
        _maxHealth = hp_;
        _health = hp_;
    }

    public float HitPoints
    {
        get { return _health; }
        set
        {
            _health = value;
            // Clamps to 0 through _maxHealth, so overkill damage or overhealing stores the bound.
            if (_health < 0)
            {
                _health = 0;
            }
            else if (_health > _maxHealth)
            {
                _health = _maxHealth;
            }

            if (_healthBarOptions != HealthBarOptions.Off)
            {
                bool healthOn = false;
                float healthPercent = _health / _maxHealth;

                if (_healthBarOptions == HealthBarOptions.Damage)
                {
                    // In Damage mode the bar shows only below full health, and at full both
                    // renderers are hidden if visible.
                    if (healthPercent < 1)
                    {
                        healthOn = true;
                    }
                    else if (renderer != null && renderer.enabled == true)
                    {
                        renderer.enabled = false;
                        _healthBar.renderer.enabled = false;
                    }
                }
                else if (_healthBarOptions == HealthBarOptions.On)
                {
                    healthOn = true;
                }

                if (healthOn)
                {
                    if (renderer != null && renderer.enabled == false)
                    {
                        renderer.enabled = true;
                        _healthBar.renderer.enabled = true;
                    }
                    //change the healthBar scale
                    if(healthPercent < 0.1f && _health > 0)
                    {
                        _healthBar.ClipRect = new Rect(_healthBar.ClipRect.x, _healthBar.ClipRect.y, 0.1f, _healthBar.ClipRect.height);
                    }
                    else
                    {
                        _healthBar.ClipRect = new Rect(_healthBar.ClipRect.x, _healthBar.ClipRect.y, healthPercent, _healthBar.ClipRect.height);
                    }

                    healthPercent *= 100;

                    //change the healthBar color when it gets lower
                    if (healthPercent > 70)
                    {
                        if (_healthBar.spriteId != HEALTHBAR_GREEN_ID)
                        {
                            _healthBar.SetSprite(HEALTHBAR_GREEN_ID);
                        }
                    }
                    else if (healthPercent <= 70 && healthPercent > 35)
                    {
                        if (_healthBar.spriteId != HEALTHBAR_ORANGE_ID)
                        {
                            _healthBar.SetSprite(HEALTHBAR_ORANGE_ID);
                        }
                    }
                    else
                    {
                        if (_healthBar.spriteId != HEALTHBAR_RED_ID)
                        {
                            _healthBar.SetSprite(HEALTHBAR_RED_ID);
                        }
                    }
                }
            }
            else
            {
                if (renderer != null && renderer.enabled == true)
                {
                    renderer.enabled = false;
                    _healthBar.renderer.enabled = false;
                }
            }
            // At zero hit points this object's renderer is hidden whatever the mode, and the bar
            // renderer stays as the branches above left it.
            if(_health <= 0 && renderer != null)
            {
                renderer.enabled = false;
            }
        }
    }

    public float MaxHitPoints
    {
        get { return _maxHealth; }
    }

    public float HitPointPercent
    {
        get { return (_health / _maxHealth) * 100; }
    }

    public void Refresh()
    {
        HitPoints = HitPoints;
    }

    /// <summary>
    /// Use this to refresh the bars
    /// </summary>
    public void RefreshBars()
    {
        HealthBarOption = WingedSakuraDefence.Instance.GameOptionsAndSettings.SelectedHealthBarOption;
    }
}
