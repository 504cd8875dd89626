using UnityEngine;

/// <summary>
/// What ProfileMenu reads in its save/load mode ('s'): the eight spirit slots and the save entry
/// that tween in, the top and bottom bars and the two characters, the preview texts, the slot tabs
/// (AutoSaveText, Profile1Text, Profile2Text on the text button layer), the LoadButton and
/// SaveButton (button layer) and the save/load confirmation with its Confirm and Cancel buttons.
/// The title (Load Game) and the Room (Save) open it.
/// </summary>
public static class SaveMenu
{
    /// <summary>
    /// ProfileMenu's raycast layers: buttons and tabs.
    /// </summary>
    public const int BUTTON_LAYER = 13;
    public const int TEXT_BUTTON_LAYER = 20;

    /// <summary>
    /// Name of the container that marks a menu already laid out here.
    /// </summary>
    private const string SAVE_BUTTONS = "SaveLoadButtons";

    /// <summary>
    /// Lays out the save/load parts of the menu under its object. Fields another layout has already
    /// given real objects are kept; fields left unset, or given a blank by FillUnset, get the
    /// objects below. Laying out the same menu twice does nothing.
    /// </summary>
    public static void LayOut(ProfileMenu menu)
    {
        Transform root = menu.transform;
        if (root.Find(SAVE_BUTTONS) != null)
        {
            return;
        }

        #region Spirit slots
        // Eight spirit slots and the save entry; Initialize tweens them in from the sides and turns
        // the slots' colliders off in save mode.
        if (menu.translateOutOfScreenObjects == null || menu.translateOutOfScreenObjects.Length == 0)
        {
            GameObject slots = Boot.Child(root, "SpiritSlots");
            menu.translateOutOfScreenObjects = new Alpha[9];
            for (int i = 0; i < menu.translateOutOfScreenObjects.Length; i++)
            {
                GameObject slot = Boot.Child(slots.transform, "Slot" + i);
                bool left = i == 0 || i == 1 || i == 4 || i == 5;
                slot.transform.position = new Vector3(left ? -300 : 2220, 700 - (i % 4) * 120, 0);
                Boot.Art<tk2dSprite>(Boot.Child(slot.transform, "SpiritSprite"));
                Boot.Art<tk2dTextMesh>(Boot.Child(slot.transform, "LevelText"));
                slot.AddComponent<BoxCollider>().size = new Vector3(100, 100, 10);
                menu.translateOutOfScreenObjects[i] = slot.AddComponent<Alpha>();
            }
        }
        #endregion

        #region Bars, characters and texts
        menu.topUI = Keep(menu.topUI, "topUI") ?? Panel(root, "TopUI", new Vector3(960, 1380, 0));
        menu.botUI = Keep(menu.botUI, "botUI") ?? Panel(root, "BotUI", new Vector3(960, -300, 0));
        menu.mindyAlpha = Keep(menu.mindyAlpha, "mindyAlpha") ?? Panel(root, "Mindy", new Vector3(-300, 400, 0));
        menu.minzyAlpha = Keep(menu.minzyAlpha, "minzyAlpha") ?? Panel(root, "Minzy", new Vector3(2220, 400, 0));

        if (Keep(menu.xpSectionContainer, "xpSectionContainer") == null)
        {
            menu.xpSectionContainer = Boot.Child(root, "XPSection");
        }
        if (Keep(menu.lvlTextContainer, "lvlTextContainer") == null)
        {
            menu.lvlTextContainer = Boot.Child(menu.xpSectionContainer.transform, "LevelText").transform;
        }
        menu.mainCharLevelText = Keep(menu.mainCharLevelText, "mainCharLevelText") ?? Text(menu.lvlTextContainer, "Level", new Vector3(960, 800, 0));
        menu.currencyText = Keep(menu.currencyText, "currencyText") ?? Text(root, "Coins", new Vector3(1500, 1000, 0));
        menu.gameTimer = Keep(menu.gameTimer, "gameTimer") ?? Text(menu.xpSectionContainer.transform, "GameTimer", new Vector3(960, 750, 0));
        menu.directoryTextMesh = Keep(menu.directoryTextMesh, "directoryTextMesh") ?? Text(menu.xpSectionContainer.transform, "Directory", new Vector3(960, 700, 0));
        if (Keep(menu.profileTextGroup, "profileTextGroup") == null)
        {
            menu.profileTextGroup = Boot.Child(root, "ProfileTextGroup");
            menu.profileTextGroup.SetActive(false);
        }
        #endregion

        #region Slot tabs
        // The tabs are text buttons; Profile1 is the page the menu opens on.
        if (Keep(menu.saveTextGroup, "saveTextGroup") == null || Keep(menu.savePreviousPage, "savePreviousPage") == null)
        {
            GameObject tabs = Boot.Child(root, "SaveTextGroup");
            Button(tabs.transform, "AutoSaveText", TEXT_BUTTON_LAYER, new Vector3(660, 950, 0));
            ButtonInfo profile1 = Button(tabs.transform, "Profile1Text", TEXT_BUTTON_LAYER, new Vector3(960, 950, 0));
            Button(tabs.transform, "Profile2Text", TEXT_BUTTON_LAYER, new Vector3(1260, 950, 0));
            tabs.SetActive(false);
            menu.saveTextGroup = tabs;
            menu.savePreviousPage = profile1;
        }
        #endregion

        #region Load and save buttons
        // Both rise 300 into view when the section tweens in.
        GameObject buttons = Boot.Child(root, SAVE_BUTTONS);
        buttons.SetActive(false);
        if (Keep(menu.saveLoadButtonContainer, "saveLoadButtonContainer") == null)
        {
            menu.saveLoadButtonContainer = buttons;
        }
        if (Keep(menu.loadButtonAlpha, "loadButtonAlpha") == null || Keep(menu.saveButtonAlpha, "saveButtonAlpha") == null)
        {
            menu.loadButtonAlpha = Button(menu.saveLoadButtonContainer.transform, "LoadButton", BUTTON_LAYER, new Vector3(760, -150, 0)).gameObject.AddComponent<Alpha>();
            menu.saveButtonAlpha = Button(menu.saveLoadButtonContainer.transform, "SaveButton", BUTTON_LAYER, new Vector3(1160, -150, 0)).gameObject.AddComponent<Alpha>();
        }
        #endregion

        if (Keep(menu.saveLoadConfirmation, "saveLoadConfirmation") == null)
        {
            menu.saveLoadConfirmation = Confirmation(root, "SaveLoadConfirmation", BuySellConfirmation.ConfirmationFor.SaveLoad);
        }

        #region Drag buttons
        // A drag button that is showing turns every click into a drop, so both rest hidden.
        if (Keep(menu._dragSpiritButton, "_dragSpiritButton") == null)
        {
            menu._dragSpiritButton = Hidden(root, "DragSpiritButton");
        }
        if (Keep(menu.dragSkillButton, "dragSkillButton") == null)
        {
            menu.dragSkillButton = Hidden(root, "DragSkillButton");
        }
        #endregion

        Boot.FillUnset(menu);

        // A blank item popup still wakes with the menu, and its Awake reads its own parts.
        if (IsBlank(menu.itemPopup, "itemPopup"))
        {
            Boot.FillUnset(menu.itemPopup);
        }
    }

    /// <summary>
    /// A popup (BuySellConfirmation) with its title, body and icon, and its Confirm and Cancel
    /// buttons (button layer, each its own text mesh), in front of the menus. Hidden until an Init.
    /// </summary>
    public static BuySellConfirmation Confirmation(Transform parent, string name, BuySellConfirmation.ConfirmationFor use)
    {
        GameObject popup = Boot.Child(parent, name);
        popup.transform.position = new Vector3(960, 9000, -5);
        BuySellConfirmation confirmation = popup.AddComponent<BuySellConfirmation>();
        confirmation.confirmationFor = use;
        confirmation.titleTM = Text(popup.transform, "Title", new Vector3(960, 9080, -5));
        confirmation.bodyTM = Text(popup.transform, "Body", new Vector3(960, 9030, -5));
        confirmation.itemIcon = Boot.Art<tk2dSprite>(Boot.Child(popup.transform, "ItemIcon"));
        confirmation.confirmButtonTM = Button(popup.transform, "Confirm", BUTTON_LAYER, new Vector3(810, 8900, -5)).GetComponent<tk2dTextMesh>();
        confirmation.cancelButtonTM = Button(popup.transform, "Cancel", BUTTON_LAYER, new Vector3(1110, 8900, -5)).GetComponent<tk2dTextMesh>();
        popup.SetActive(false);
        return confirmation;
    }

    /// <summary>
    /// A button: ButtonInfo with a box collider on the layer, and the text mesh it shows.
    /// </summary>
    public static ButtonInfo Button(Transform parent, string name, int layer, Vector3 position)
    {
        GameObject button = Boot.Child(parent, name);
        button.transform.position = position;
        button.layer = layer;
        Boot.Art<tk2dTextMesh>(button).text = name;
        button.AddComponent<BoxCollider>().size = new Vector3(200, 80, 10);
        return button.AddComponent<ButtonInfo>();
    }

    private static tk2dTextMesh Text(Transform parent, string name, Vector3 position)
    {
        GameObject text = Boot.Child(parent, name);
        text.transform.position = position;
        return Boot.Art<tk2dTextMesh>(text);
    }

    private static Alpha Panel(Transform parent, string name, Vector3 position)
    {
        GameObject panel = Boot.Child(parent, name);
        panel.transform.position = position;
        Boot.Art<tk2dSprite>(panel);
        return panel.AddComponent<Alpha>();
    }

    private static Transform Hidden(Transform parent, string name)
    {
        GameObject hidden = Boot.Child(parent, name);
        hidden.SetActive(false);
        return hidden.transform;
    }

    /// <summary>
    /// The field's object when another layout gave it a real one; null when unset or a blank.
    /// </summary>
    private static T Keep<T>(T value, string fieldName) where T : Object
    {
        if (value == null || IsBlank(value, fieldName))
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// A blank from FillUnset: an object named after the field, with nothing under it.
    /// </summary>
    private static bool IsBlank(Object value, string fieldName)
    {
        if (value == null)
        {
            return false;
        }
        GameObject go = value as GameObject;
        if (go == null && value is Component)
        {
            go = ((Component)value).gameObject;
        }
        return go != null && go.name == fieldName && go.transform.childCount == 0;
    }
}
