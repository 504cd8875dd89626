using UnityEngine;

/// <summary>
/// Hover popup of the profile menu's change-equipment page. It lists a spirit's six stats and what
/// each becomes when the item takes the slot of its type. Off screen it waits at Y 9000.
/// </summary>
public class Statpopup : MonoBehaviour
{
    #region Constants
    private const float OFF_SCREEN_Y = 9000.0F;
    private const float OFFSET_X = 150.0F;
    private const float PADDING = 40.0F;
    #endregion

    #region Inspector Variables
    public tk2dTextMesh statTM;
    public tk2dSlicedSprite background;
    #endregion

    #region Private Variables
    private Transform _myTransform;
    private bool _isOnScreen;
    #endregion

    #region Properties
    public bool IsOnScreen
    {
        get { return _isOnScreen; }
    }
    #endregion

    #region Init
    /// <summary>
    /// A weapon is previewed in the weapon slot and an accessory in the accessory slot. Any other
    /// item, or none, shows the current stats only.
    /// </summary>
    public void Init(AllySpirit spirit, Item item, Vector3 position)
    {
        if (_myTransform == null)
        {
            _myTransform = transform;
        }

        string[] names = { "Damage", "APen", "Atk Speed", "Cooldown", "Field Time", "SE" };
        string[] current = GetStats(spirit);
        string[] preview = null;

        // The item is put into the slot for the reading only; the spirit keeps its own gear.
        Weapon weapon = item as Weapon;
        Accessory accessory = item as Accessory;
        if (weapon != null)
        {
            Weapon oldWeapon = spirit.WeaponSlot;
            spirit.WeaponSlot = weapon;
            preview = GetStats(spirit);
            spirit.WeaponSlot = oldWeapon;
        }
        else if (accessory != null)
        {
            Accessory oldAccessory = spirit.AccessorySlot;
            spirit.AccessorySlot = accessory;
            preview = GetStats(spirit);
            spirit.AccessorySlot = oldAccessory;
        }

        string text = spirit.NameFormated() + " Lv " + spirit.Level_.ToString("00");
        for (int i = 0; i < names.Length; i++)
        {
            text += "\n" + names[i] + ": " + current[i];
            if (preview != null && !preview[i].Equals(current[i]))
            {
                text += " > " + preview[i];
            }
        }
        statTM.text = text;
        statTM.Commit();

        Vector2 textSize = WSStatic.GetTextSize(statTM);
        textSize.x += PADDING;
        textSize.y += PADDING;
        background.dimensions = textSize;

        // Shown to the right of the hovered button, or to its left when it would pass X 1920.
        float finalX = position.x + OFFSET_X;
        if (finalX + textSize.x > 1920.0F)
        {
            finalX = position.x - OFFSET_X - textSize.x;
        }
        _myTransform.position = new Vector3(finalX, position.y, _myTransform.position.z);
        _isOnScreen = true;
    }

    private string[] GetStats(AllySpirit spirit)
    {
        return new string[]
        {
            spirit.GetDamage(false).ToString("N0"),
            spirit.GetArmorPen(false).ToString("N0"),
            spirit.GetAtkSpeed(false).ToString("N2") + "s",
            spirit.GetCD(false).ToString("N2") + "s",
            spirit.GetFT(false).ToString("N2") + "s",
            spirit.GetSE(false).ToString()
        };
    }
    #endregion

    #region Off Screen
    public void GoOffScreen()
    {
        if (_myTransform == null)
        {
            _myTransform = transform;
        }

        _myTransform.position = new Vector3(960.0F, OFF_SCREEN_Y, _myTransform.position.z);
        _isOnScreen = false;
    }
    #endregion
}
