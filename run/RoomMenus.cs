using UnityEngine;

/// <summary>
/// The Room scene's menus: the profile menu (its profile and save modes) and the store menu, laid
/// out under the Room and assigned to the RoomHandler's fields. Both start closed; the Room's
/// "Profile", "Save" and "Store" buttons open them through RoomHandler.SetMenuVisible.
/// Positions are world (screen) units; each menu's colliders start in front of the Room's, its
/// blocker between the two, and its popups' buttons in front of the menu.
/// </summary>
public static class RoomMenus
{
    #region Layers and depths
    /// <summary>
    /// Layers the menus raycast (WSRaycast): buttons, text buttons (tabs) and raycast blockers.
    /// </summary>
    public const int BUTTON_LAYER = 13;
    public const int TEXT_BUTTON_LAYER = 20;
    public const int BLOCK_LAYER = 21;

    /// <summary>
    /// The game places what it instantiates, and its popups, at z 0, as the Room's own buttons are;
    /// the raycast takes the collider whose front is nearest. So the menus' colliders are deeper
    /// than the Room's (their fronts nearer), the blocker's front lies between, and the popups'
    /// buttons are deeper still.
    /// </summary>
    private const float MENU_Z = 0.0F;
    private const float BLOCK_Z = -8.0F;
    private const float POPUP_Z = 0.0F;
    private const float DEPTH = 30.0F;
    private const float POPUP_DEPTH = 60.0F;
    #endregion

    /// <summary>
    /// Lays out the Room's profile and store menus and wires them to the handler.
    /// </summary>
    public static void LayOut(RoomHandler handler)
    {
        handler.profileMenu = ProfileMenu(handler.transform);
        handler.storeMenu = StoreMenu(handler.transform);
    }

    #region Profile menu
    /// <summary>
    /// The profile menu: tabs, the eight team slots, the spirit, spirit info, bag, change equipment,
    /// skill, change skill and achievement pages, the item and stat popups, and the save mode's tabs,
    /// buttons and confirmation. Starts inactive.
    /// </summary>
    public static ProfileMenu ProfileMenu(Transform parent)
    {
        GameObject root = Root(parent, "ProfileMenu");
        ProfileMenu menu = root.AddComponent<ProfileMenu>();
        Transform t = root.transform;
        // The profile menu's raycast passes over colliders named TopUI or BotUI.
        Blocker(t, "BotUI");

        // Page title, back, help and the level-up leaderboard (tweened up into view when Steam runs).
        menu.directoryTextMesh = Boot.Text(t, "DirectoryText", new Vector3(960, 900, MENU_Z), Space.World);
        Button(t, "Back", BUTTON_LAYER, new Vector3(1800, 60, MENU_Z), new Vector3(160, 80, DEPTH));
        Button(t, "_Help", BUTTON_LAYER, new Vector3(1620, 60, MENU_Z), new Vector3(80, 80, DEPTH));
        GameObject leaderboard = Button(t, "_Leaderboards", BUTTON_LAYER, new Vector3(1400, -140, MENU_Z), new Vector3(160, 80, DEPTH));
        menu.leaderboardButton = leaderboard.AddComponent<Alpha>();

        // Bars and the two main characters, tweened in as the menu opens.
        menu.topUI = Boot.Sprite(t, "TopUI", new Vector3(960, 1380, MENU_Z), Space.World).AddComponent<Alpha>();
        menu.botUI = Boot.Sprite(t, "BotUI", new Vector3(960, -300, MENU_Z), Space.World).AddComponent<Alpha>();
        menu.minzyAlpha = Boot.Sprite(t, "Minzy", new Vector3(2100, 500, MENU_Z), Space.World).AddComponent<Alpha>();
        menu.mindyAlpha = Boot.Sprite(t, "Mindy", new Vector3(-180, 500, MENU_Z), Space.World).AddComponent<Alpha>();

        // Tabs: the profile tabs, and the save mode's slot tabs.
        GameObject profileTabs = Boot.Child(t, "ProfileTextGroup");
        string[] tabs = { "ProfileText", "BagText", "SkillsText", "SpiritsText", "AchievementsText" };
        for (int i = 0; i < tabs.Length; i++)
        {
            GameObject tab = TextButton(profileTabs.transform, tabs[i], new Vector3(300 + 300 * i, 1000, MENU_Z));
            if (i == 0)
            {
                menu._previousPage = tab.GetComponent<ButtonInfo>();
            }
        }
        profileTabs.SetActive(false);
        menu.profileTextGroup = profileTabs;

        GameObject saveTabs = Boot.Child(t, "SaveTextGroup");
        string[] saveTabNames = { "AutoSaveText", "Profile1Text", "Profile2Text" };
        for (int i = 0; i < saveTabNames.Length; i++)
        {
            GameObject tab = TextButton(saveTabs.transform, saveTabNames[i], new Vector3(600 + 300 * i, 1000, MENU_Z));
            if (i == 1)
            {
                menu.savePreviousPage = tab.GetComponent<ButtonInfo>();
            }
        }
        saveTabs.SetActive(false);
        menu.saveTextGroup = saveTabs;

        LayOutProfileSection(menu, t);
        LayOutSpiritPages(menu, t);
        LayOutBagPages(menu, t);
        LayOutSkillPages(menu, t);
        LayOutAchievementPage(menu, t);
        LayOutSaveSection(menu, t);
        menu.itemPopup = ItemPopup(t);
        menu.statPopup = Statpopup(t);

        // Tooltip of the skill pages.
        GameObject tooltip = Boot.Child(t, "Tooltip");
        tooltip.transform.position = new Vector3(960, 540, POPUP_Z);
        menu.tooltipBorder = tooltip.AddComponent<tk2dSlicedSprite>();
        menu.tooltipBG = (Boot.Child(tooltip.transform, "TooltipBG")).AddComponent<tk2dSlicedSprite>();
        menu.tooltipTM = Boot.Text(tooltip.transform, "TooltipTM");
        tooltip.SetActive(false);

        Boot.FillUnset(menu);
        return menu;
    }

    /// <summary>
    /// The profile page: the eight team slots (entries 0-7 of translateOutOfScreenObjects, each a
    /// draggable spirit button whose index is its slot + 1), level, coins and game time.
    /// </summary>
    private static void LayOutProfileSection(ProfileMenu menu, Transform t)
    {
        GameObject xp = Boot.Child(t, "XPSection");
        menu.xpSectionContainer = xp;
        menu.translateOutOfScreenObjects = new Alpha[8];
        for (int i = 0; i < 8; i++)
        {
            // Slots 0, 1, 4 and 5 tween in 500 to the right, the others 500 to the left.
            float x = 300 + 190 * i;
            float start = (i == 0 || i == 1 || i == 4 || i == 5) ? x - 500 : x + 500;
            GameObject slot = SpiritButton(xp.transform, "Slot" + i, new Vector3(start, 250, MENU_Z));
            ButtonInfo info = slot.GetComponent<ButtonInfo>();
            info.filter = ButtonInfo.Filter.Spirit;
            info.index = i + 1;
            info.draggable = true;
            Alpha alpha = slot.GetComponent<Alpha>();
            alpha.AlphaValue = 0.0F;
            menu.translateOutOfScreenObjects[i] = alpha;
        }

        GameObject lvlText = Boot.Child(xp.transform, "LevelText");
        menu.lvlTextContainer = lvlText.transform;
        menu.mainCharLevelText = Boot.Text(lvlText.transform, "MainCharLevel", new Vector3(300, 500, MENU_Z), Space.World);
        menu.currencyText = Boot.Text(xp.transform, "Currency", new Vector3(800, 500, MENU_Z), Space.World);
        menu.gameTimer = Boot.Text(xp.transform, "GameTimer", new Vector3(1300, 500, MENU_Z), Space.World);
    }

    /// <summary>
    /// The spirit page (a button per owned spirit, built from profileSpiritButtonPrefab), the spirit
    /// info page (display button, name, experience, six stat boxes, weapon and accessory slots, the
    /// "H" button to assign spirits), the hotkey labels of the assign page and the drag proxy.
    /// </summary>
    private static void LayOutSpiritPages(ProfileMenu menu, Transform t)
    {
        menu.profileSpiritButtonPrefab = EngineHost.Prefab(SpiritButton(null, "ProfileSpiritButton", Vector3.zero));
        menu.profileSpiritButtonPrefab.GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.Spirit;

        GameObject spirits = Boot.Child(t, "SpiritContainer");
        spirits.transform.position = new Vector3(0, 700, MENU_Z);
        menu.spiritContainer = spirits.transform;
        spirits.SetActive(false);

        GameObject scroll = Button(t, "Scroll", BUTTON_LAYER, new Vector3(960, 150, MENU_Z), new Vector3(700, 40, DEPTH));
        scroll.AddComponent<Alpha>();
        scroll.GetComponent<ButtonInfo>().draggable = true;
        menu.scroll = scroll.transform;
        GameObject thumb = Boot.Sprite(scroll.transform, "Thumbnail", new Vector3(690, 150, MENU_Z - 1), Space.World);
        menu.thumb = thumb.transform;
        scroll.SetActive(false);

        GameObject display = Boot.Child(t, "SpiritDisplayContainer");
        display.transform.position = new Vector3(600, 700, MENU_Z);
        menu.spiritDisplayContainer = display.transform;
        menu.infoExpTextMesh = Boot.Text(display.transform, "InfoExp", new Vector3(300, 400, MENU_Z), Space.World);
        menu.infoExpTextMesh.gameObject.AddComponent<Alpha>();
        menu.nameTextMesh = Boot.Text(display.transform, "Name", new Vector3(300, 800, MENU_Z), Space.World);
        menu.nameTextMesh.gameObject.AddComponent<Alpha>();
        menu.spiritDescriptionTM = Boot.Text(display.transform, "SpiritDescription", new Vector3(960, 100, MENU_Z), Space.World);

        // Stat boxes are instantiated under the stat container, which tweens 500 to the left.
        GameObject stats = Boot.Child(display.transform, "StatContainer");
        stats.transform.position = new Vector3(500, 700, MENU_Z);
        stats.AddComponent<Alpha>();
        menu.statContainer = stats.transform;
        menu.spiritInfoBox = EngineHost.Prefab(StatBox());

        menu.equipSlot = new CommonItemSlotHelper[2];
        menu.equipSlot[0] = EquipSlot(display.transform, "WeaponSlot", new Vector3(1400, 600, MENU_Z));
        menu.equipSlot[1] = EquipSlot(display.transform, "AccSlot", new Vector3(1650, 600, MENU_Z));
        display.SetActive(false);

        // "H": assigns the shown spirit (spirit info) or opens the hotbar page (skills).
        GameObject hotkey = Button(t, "H", BUTTON_LAYER, new Vector3(100, 650, MENU_Z), new Vector3(100, 100, DEPTH));
        hotkey.GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.SkillPage;
        menu.hotkeyButton = hotkey.AddComponent<Alpha>();
        hotkey.SetActive(false);

        GameObject htm = Boot.Child(t, "HTMContainer");
        htm.AddComponent<Alpha>();
        for (int i = 1; i <= 8; i++)
        {
            Boot.Text(htm.transform, i + "HTM", new Vector3(300 + 190 * (i - 1), 120, MENU_Z), Space.World);
        }
        menu.htmContainer = htm.transform;
        htm.SetActive(false);

        // The drag proxy follows the mouse; it has no collider, so the drop target stays hittable.
        GameObject drag = SpiritButton(t, "DragSpiritButton", new Vector3(0, 0, POPUP_Z), false);
        menu._dragSpiritButton = drag.transform;
        drag.SetActive(false);
    }

    /// <summary>
    /// The bag page: its container of item tiles (itemPrefab), the filter column (grades C-SSS and
    /// categories), scroll bar and title; and the change-equipment container.
    /// </summary>
    private static void LayOutBagPages(ProfileMenu menu, Transform t)
    {
        menu.itemPrefab = EngineHost.Prefab(ItemTile());

        GameObject bagPage = Boot.Child(t, "BagPage");
        GameObject bag = Boot.Child(bagPage.transform, "BagContainer");
        bag.transform.position = new Vector3(300, 800, MENU_Z);
        menu.bagContainer = bag.AddComponent<Alpha>();
        menu.bagTitleTextMesh = Boot.Text(bagPage.transform, "BagTitle", new Vector3(960, 960, MENU_Z), Space.World);

        GameObject left = Boot.Child(bagPage.transform, "BagLeftSide");
        left.transform.position = new Vector3(-400, 0, MENU_Z);
        menu.bagLeftSideContainer = left.AddComponent<Alpha>();
        string[] grades = { "C", "B", "A", "S", "SS", "SSS" };
        string[] categories = { "EquippedItems", "Weapon", "Accessory", "Gift", "Misc", "UpgradeM" };
        for (int i = 0; i < 6; i++)
        {
            Button(left.transform, grades[i], BUTTON_LAYER, new Vector3(-400, 900 - 60 * i, MENU_Z), new Vector3(140, 50, DEPTH))
                .GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.Grade;
            Button(left.transform, categories[i], BUTTON_LAYER, new Vector3(-400, 520 - 60 * i, MENU_Z), new Vector3(140, 50, DEPTH))
                .GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.Categories;
        }

        GameObject bagScroll = Boot.Sprite(bagPage.transform, "BagScroll", new Vector3(2100, 500, MENU_Z), Space.World);
        menu.bagScroll = bagScroll.AddComponent<Alpha>();
        menu.bagThumb = Boot.Sprite(bagScroll.transform, "BagThumb", new Vector3(2100, 800, MENU_Z - 1), Space.World).transform;
        bagPage.SetActive(false);

        GameObject change = Boot.Child(t, "ChangeEquipContainer");
        menu.changeEquipContainer = change.transform;
        GameObject equipTM = Boot.Text(change.transform, "EquipTM", new Vector3(200, 1300, MENU_Z), Space.World).gameObject;
        menu.equipTMAlpha = equipTM.AddComponent<Alpha>();
        change.SetActive(false);
    }

    /// <summary>
    /// The skill tree (a button per skill, named after it, over prerequisite lines named as
    /// UpdateGlowLines reads them), the skill points, and the hotbar page (skillProfileButton) with
    /// its drag proxy.
    /// </summary>
    private static void LayOutSkillPages(ProfileMenu menu, Transform t)
    {
        // Children are placed where the page shows them; the page then starts 200 lower and tweens up.
        GameObject page = Boot.Child(t, "SkillPage");
        page.transform.position = new Vector3(0, 0, MENU_Z);
        menu.skillPageAlpha = page.AddComponent<Alpha>();
        GameObject tree = Boot.Child(page.transform, "SkillTree");
        menu.skillTreeContainer = tree.transform;
        menu.skillPointsTM = Boot.Text(page.transform, "SkillPoints", new Vector3(960, 1050, MENU_Z), Space.World);

        // The tree's first columns; passive skills carry isPassiveSkill.
        SkillTreeButton(tree.transform, "Fire", false, new Vector3(300, 850, MENU_Z));
        SkillTreeButton(tree.transform, "Wind", false, new Vector3(600, 850, MENU_Z));
        SkillTreeButton(tree.transform, "Lightning", false, new Vector3(900, 850, MENU_Z));
        SkillTreeButton(tree.transform, "Mine", false, new Vector3(600, 600, MENU_Z));
        SkillTreeButton(tree.transform, "FreezeAll", false, new Vector3(900, 600, MENU_Z));
        SkillTreeButton(tree.transform, "EnergyBoost", true, new Vector3(600, 350, MENU_Z));
        SkillTreeButton(tree.transform, "SpiritualEnergyBoost", true, new Vector3(900, 350, MENU_Z));

        GameObject lines = Boot.Child(tree.transform, "Lines");
        string[] lineNames = { "FireToMine", "FireToWind", "FireToEnergyBoost", "WindToLightning", "MineToFreeze", "EBoostToSEBoost" };
        foreach (string line in lineNames)
        {
            (Boot.Child(lines.transform, line)).AddComponent<tk2dSlicedSprite>();
        }
        menu.lines = lines;
        page.transform.position = new Vector3(0, -200, MENU_Z);
        page.SetActive(false);

        menu.skillProfileButton = EngineHost.Prefab(SkillSlotButton("SkillProfileButton", true));
        GameObject change = Boot.Child(t, "ChangeSkillContainer");
        menu.changeSkillContainer = change;
        change.SetActive(false);

        GameObject drag = SkillSlotButton("DragSkillButton", false);
        drag.transform.parent = t;
        drag.transform.position = new Vector3(0, 0, POPUP_Z);
        menu.dragSkillButton = drag.transform;
        drag.SetActive(false);
    }

    /// <summary>
    /// The achievement page: a container of entries built from achievementPrefab (Title, Desc and a
    /// Sprite that shows the blossom when unlocked).
    /// </summary>
    private static void LayOutAchievementPage(ProfileMenu menu, Transform t)
    {
        GameObject container = Boot.Child(t, "AchievementContainer");
        container.transform.position = new Vector3(200, 800, MENU_Z);
        menu.achievementContainerTransform = container.transform;
        container.SetActive(false);

        GameObject prefab = new GameObject("Achievement");
        (Boot.Child(prefab.transform, "Sprite")).AddComponent<tk2dSprite>();
        Boot.Text(prefab.transform, "Title").transform.localPosition = new Vector3(150, 30, 0);
        Boot.Text(prefab.transform, "Desc").transform.localPosition = new Vector3(150, -30, 0);
        menu.achievementPrefab = EngineHost.Prefab(prefab);
    }

    /// <summary>
    /// The save mode: Save and Load buttons (tweened up 300) and the save/load confirmation.
    /// </summary>
    private static void LayOutSaveSection(ProfileMenu menu, Transform t)
    {
        GameObject container = Boot.Child(t, "SaveLoadButtons");
        GameObject save = Button(container.transform, "SaveButton", BUTTON_LAYER, new Vector3(700, 100, MENU_Z), new Vector3(250, 80, DEPTH));
        menu.saveButtonAlpha = save.AddComponent<Alpha>();
        GameObject load = Button(container.transform, "LoadButton", BUTTON_LAYER, new Vector3(1220, 100, MENU_Z), new Vector3(250, 80, DEPTH));
        menu.loadButtonAlpha = load.AddComponent<Alpha>();
        menu.saveLoadButtonContainer = container;
        container.SetActive(false);

        menu.saveLoadConfirmation = Confirmation(t, "SaveLoadConfirmation", BuySellConfirmation.ConfirmationFor.SaveLoad);
    }
    #endregion

    #region Store menu
    /// <summary>
    /// The store: tabs (text buttons), the item list (eight StoreItemSlot rows built from
    /// storeItemSlotPrefab), Back and Action, the texts and the buy/sell confirmation. Starts
    /// inactive.
    /// </summary>
    public static StoreMenu StoreMenu(Transform parent)
    {
        GameObject root = Root(parent, "StoreMenu");
        StoreMenu store = root.AddComponent<StoreMenu>();
        Transform t = root.transform;
        // The store's raycast passes over colliders without a ButtonInfo.
        Blocker(t, "Blocker");

        string[] tabs = { "BuyText", "SellText", "BuyBackText", "CraftText", "UpgradeText" };
        for (int i = 0; i < tabs.Length; i++)
        {
            GameObject tab = TextButton(t, tabs[i], new Vector3(300 + 300 * i, 1000, MENU_Z));
            if (i == 0)
            {
                store.startingTab = tab.GetComponent<ButtonInfo>();
            }
        }

        store.topUI = Boot.Sprite(t, "TopUI", new Vector3(960, 1380, MENU_Z), Space.World).AddComponent<Alpha>();
        store.botUI = Boot.Sprite(t, "BotUI", new Vector3(960, -300, MENU_Z), Space.World).AddComponent<Alpha>();

        GameObject list = Boot.Child(t, "ItemList");
        list.transform.position = new Vector3(350, 800, MENU_Z);
        store.itemList = list.AddComponent<Alpha>();
        store.storeItemSlotPrefab = EngineHost.Prefab(StoreItemSlot());

        // Category filters: each button's index is an Item.ItemType value, or -1 for all of them.
        GameObject categories = Boot.Child(t, "Categories");
        Category(categories.transform, "AllItems", -1, 0);
        string[] types = System.Enum.GetNames(typeof(Item.ItemType));
        for (int i = 0; i < types.Length; i++)
        {
            Category(categories.transform, types[i], i, i + 1);
        }

        Button(t, "Back", BUTTON_LAYER, new Vector3(1800, 70, MENU_Z), new Vector3(160, 80, DEPTH));
        GameObject action = Button(t, "Action", BUTTON_LAYER, new Vector3(525, 70, MENU_Z), new Vector3(200, 60, DEPTH));
        store.actionButton = action;
        store.actionButtonTM = action.GetComponent<tk2dTextMesh>();
        action.SetActive(false);

        store.currencyText = Boot.Text(t, "Currency", new Vector3(1600, 900, MENU_Z), Space.World);
        store.directoryTextMesh = Boot.Text(t, "DirectoryText", new Vector3(960, 900, MENU_Z), Space.World);
        store.detailTextMesh = Boot.Text(t, "DetailText", new Vector3(1300, 600, MENU_Z), Space.World);

        store.buySellConfirmation = Confirmation(t, "BuySellConfirmation", BuySellConfirmation.ConfirmationFor.BuySell);
        return store;
    }

    private static void Category(Transform parent, string name, int index, int position)
    {
        GameObject button = Button(parent, name, BUTTON_LAYER, new Vector3(1050 + 110 * position, 180, MENU_Z), new Vector3(100, 60, DEPTH));
        ButtonInfo info = button.GetComponent<ButtonInfo>();
        info.filter = ButtonInfo.Filter.Categories;
        info.index = index;
    }

    /// <summary>
    /// A store row: StoreItemSlot with its ButtonInfo and collider, icon, name, price and quantity.
    /// </summary>
    private static GameObject StoreItemSlot()
    {
        GameObject row = Boot.Child(null, "StoreItemSlot", BUTTON_LAYER, Vector3.zero);
        row.AddComponent<tk2dSprite>();
        Boot.Box(row, new Vector3(500, 80, DEPTH), new Vector3(250, 0, 0), false);
        StoreItemSlot slot = row.AddComponent<StoreItemSlot>();
        slot.buttonInfo = row.AddComponent<ButtonInfo>();
        slot.itemIcon = (Boot.Child(row.transform, "ItemIcon")).AddComponent<tk2dSprite>();
        slot.itemNameTM = Boot.Text(row.transform, "ItemName");
        slot.itemNameTM.transform.localPosition = new Vector3(100, 0, 0);
        slot.priceTM = Boot.Text(row.transform, "Price");
        slot.priceTM.transform.localPosition = new Vector3(400, 0, 0);
        slot.itemQuantityTM = Boot.Text(row.transform, "Quantity");
        slot.tweenAlphas = new TweenAlpha[]
        {
            slot.itemIcon.gameObject.AddComponent<TweenAlpha>(),
            slot.itemNameTM.gameObject.AddComponent<TweenAlpha>(),
            slot.priceTM.gameObject.AddComponent<TweenAlpha>(),
            slot.itemQuantityTM.gameObject.AddComponent<TweenAlpha>()
        };
        return row;
    }
    #endregion

    #region Popups
    /// <summary>
    /// The shared confirmation popup (parked off screen, inactive): title, body and icon, and the
    /// Confirm and Cancel buttons, each a collider with ButtonInfo and its own text mesh.
    /// </summary>
    public static BuySellConfirmation Confirmation(Transform parent, string name, BuySellConfirmation.ConfirmationFor confirmationFor)
    {
        GameObject popup = Boot.Child(parent, name);
        popup.transform.position = new Vector3(960, 9000, POPUP_Z);
        BuySellConfirmation confirmation = popup.AddComponent<BuySellConfirmation>();
        confirmation.confirmationFor = confirmationFor;
        popup.AddComponent<tk2dSprite>();
        confirmation.titleTM = Boot.Text(popup.transform, "Title");
        confirmation.bodyTM = Boot.Text(popup.transform, "Body");
        confirmation.itemIcon = (Boot.Child(popup.transform, "ItemIcon")).AddComponent<tk2dSprite>();
        GameObject confirm = Button(popup.transform, "Confirm", BUTTON_LAYER, Vector3.zero, new Vector3(200, 80, POPUP_DEPTH));
        confirm.transform.localPosition = new Vector3(-150, -150, 0);
        confirmation.confirmButtonTM = confirm.GetComponent<tk2dTextMesh>();
        GameObject cancel = Button(popup.transform, "Cancel", BUTTON_LAYER, Vector3.zero, new Vector3(200, 80, POPUP_DEPTH));
        cancel.transform.localPosition = new Vector3(150, -150, 0);
        confirmation.cancelButtonTM = cancel.GetComponent<tk2dTextMesh>();
        popup.SetActive(false);
        return confirmation;
    }

    /// <summary>
    /// The item popup (parked off screen): item art and texts, the Go and Cancel buttons (each a
    /// parent of its image and glow) and the Go tooltip.
    /// </summary>
    private static ItemPopup ItemPopup(Transform parent)
    {
        GameObject popupObject = Boot.Child(parent, "ItemPopup");
        popupObject.transform.position = new Vector3(960, 9000, POPUP_Z);
        ItemPopup popup = popupObject.AddComponent<ItemPopup>();
        Transform t = popupObject.transform;
        popup.itemSprite = (Boot.Child(t, "ItemSprite")).AddComponent<tk2dSprite>();
        popup.borderSprite = (Boot.Child(t, "Border")).AddComponent<tk2dSlicedSprite>();
        popup.titleTextmesh = Boot.Text(t, "Title");
        popup.typeTextmesh = Boot.Text(t, "Type");
        popup.bodyTextMesh = Boot.Text(t, "Body");
        popup.quantityTextMesh = Boot.Text(t, "Quantity");
        popup.equipBTextMesh = Boot.Text(t, "EquipB");

        GameObject go = Button(t, "GoB", BUTTON_LAYER, Vector3.zero, new Vector3(120, 60, POPUP_DEPTH));
        go.transform.localPosition = new Vector3(-100, -200, 0);
        go.GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.ItemPopupOnly;
        popup.goButtonImage = (Boot.Child(go.transform, "GoImage")).AddComponent<tk2dSprite>();
        popup.goGlow = (Boot.Child(go.transform, "GoGlow")).AddComponent<tk2dSprite>();
        GameObject cancel = Button(t, "CancelB", BUTTON_LAYER, Vector3.zero, new Vector3(120, 60, POPUP_DEPTH));
        cancel.transform.localPosition = new Vector3(100, -200, 0);
        cancel.GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.ItemPopupOnly;
        popup.cancelButtonImage = (Boot.Child(cancel.transform, "CancelImage")).AddComponent<tk2dSprite>();
        popup.cancelGlow = (Boot.Child(cancel.transform, "CancelGlow")).AddComponent<tk2dSprite>();

        GameObject tooltip = Boot.Child(t, "GoTooltip");
        popup.tooltipBorder = tooltip.AddComponent<tk2dSlicedSprite>();
        popup.tooltipBG = (Boot.Child(tooltip.transform, "GoTooltipBG")).AddComponent<tk2dSlicedSprite>();
        popup.tooltipTM = Boot.Text(tooltip.transform, "GoTooltipTM");
        tooltip.SetActive(false);
        return popup;
    }

    /// <summary>
    /// The stat popup of the change-equipment page (parked off screen): its text and background.
    /// </summary>
    private static Statpopup Statpopup(Transform parent)
    {
        GameObject popupObject = Boot.Child(parent, "StatPopup");
        popupObject.transform.position = new Vector3(960, 9000, POPUP_Z);
        Statpopup popup = popupObject.AddComponent<Statpopup>();
        popup.background = (Boot.Child(popupObject.transform, "Background")).AddComponent<tk2dSlicedSprite>();
        popup.statTM = Boot.Text(popupObject.transform, "StatTM");
        return popup;
    }
    #endregion

    #region Pieces
    /// <summary>
    /// A menu's root: inactive, at the world origin, under the Room.
    /// </summary>
    private static GameObject Root(Transform parent, string name)
    {
        GameObject root = Boot.Child(parent, name);
        root.transform.position = Vector3.zero;
        root.SetActive(false);
        return root;
    }

    /// <summary>
    /// A screen-wide collider on the raycast block layer, between the menu and the Room, so that the
    /// menu's raycast never reaches the Room's buttons.
    /// </summary>
    private static void Blocker(Transform parent, string name)
    {
        GameObject blocker = Boot.Child(parent, name, BLOCK_LAYER, new Vector3(960, 540, BLOCK_Z), Space.World);
        Boot.Box(blocker, new Vector3(1920, 1080, 1));
    }

    /// <summary>
    /// A button: sprite, label (its name), box collider and ButtonInfo on the given layer, at a
    /// world position.
    /// </summary>
    private static GameObject Button(Transform parent, string name, int layer, Vector3 position, Vector3 size)
    {
        return Boot.Button(parent, name, layer, position, size, Space.World, name);
    }

    /// <summary>
    /// A tab: a text button on the text button layer.
    /// </summary>
    private static GameObject TextButton(Transform parent, string name, Vector3 position)
    {
        return Button(parent, name, TEXT_BUTTON_LAYER, position, new Vector3(250, 60, DEPTH));
    }

    /// <summary>
    /// A spirit button as InitButton reads it: its level text first, the SpiritSprite and the Fill
    /// experience bar; Alpha for its tweens.
    /// </summary>
    private static GameObject SpiritButton(Transform parent, string name, Vector3 position, bool clickable = true)
    {
        GameObject button = Boot.Child(parent, name, BUTTON_LAYER, position, Space.World);
        Boot.Text(button.transform, "Level");
        (Boot.Child(button.transform, "SpiritSprite")).AddComponent<tk2dSprite>();
        (Boot.Child(button.transform, "Fill")).AddComponent<tk2dClippedSprite>();
        if (!clickable)
        {
            return button;
        }
        Boot.Box(button, new Vector3(160, 200, DEPTH));
        button.AddComponent<ButtonInfo>();
        button.AddComponent<Alpha>();
        return button;
    }

    /// <summary>
    /// A stat box of the spirit info page: its icon and the RiTM value, following the stat
    /// container's alpha.
    /// </summary>
    private static GameObject StatBox()
    {
        GameObject box = Boot.Sprite(null, "StatBox");
        GameObject value = Boot.Child(box.transform, "RiTM");
        value.AddComponent<tk2dTextMesh>();
        value.AddComponent<TweenAlpha>();
        return box;
    }

    /// <summary>
    /// A weapon or accessory slot button: the equipped item's icon and name in children, so that an
    /// empty slot hides only its icon.
    /// </summary>
    private static CommonItemSlotHelper EquipSlot(Transform parent, string name, Vector3 position)
    {
        GameObject slot = Boot.Button(parent, name, BUTTON_LAYER, position, new Vector3(200, 200, DEPTH), Space.World);
        CommonItemSlotHelper helper = slot.AddComponent<CommonItemSlotHelper>();
        helper.iconSprite = (Boot.Child(slot.transform, "Icon")).AddComponent<tk2dSprite>();
        helper.itemName = Boot.Text(slot.transform, "ItemName");
        return helper;
    }

    /// <summary>
    /// A bag tile (itemPrefab): ItemIcon, ItemName and the "TM" quantity inside its badge, all
    /// following an Alpha; an Items button on the button layer.
    /// </summary>
    private static GameObject ItemTile()
    {
        GameObject tile = Boot.Button(null, "Item", BUTTON_LAYER, Vector3.zero, new Vector3(250, 290, DEPTH));
        tile.GetComponent<ButtonInfo>().filter = ButtonInfo.Filter.Items;
        CommonItemSlotHelper helper = tile.AddComponent<CommonItemSlotHelper>();
        helper.iconSprite = (Boot.Child(tile.transform, "ItemIcon")).AddComponent<tk2dSprite>();
        helper.itemName = Boot.Text(tile.transform, "ItemName");
        GameObject badge = Boot.Child(tile.transform, "Badge");
        Boot.Text(badge.transform, "TM");
        foreach (tk2dBaseSprite sprite in tile.GetComponentsInChildren<tk2dBaseSprite>())
        {
            sprite.gameObject.AddComponent<TweenAlpha>();
        }
        foreach (tk2dTextMesh tm in tile.GetComponentsInChildren<tk2dTextMesh>())
        {
            tm.gameObject.AddComponent<TweenAlpha>();
        }
        return tile;
    }

    /// <summary>
    /// A skill of the tree: a PlayerSkill button named after the skill, with its level text.
    /// </summary>
    private static void SkillTreeButton(Transform parent, string skill, bool isPassive, Vector3 position)
    {
        GameObject button = Button(parent, skill, BUTTON_LAYER, position, new Vector3(180, 180, DEPTH));
        ButtonInfo info = button.GetComponent<ButtonInfo>();
        info.filter = ButtonInfo.Filter.PlayerSkill;
        info.isPassiveSkill = isPassive;
        info.skillLevelTextMesh = Boot.Text(button.transform, "Lvl", position + new Vector3(60, -60, 0), Space.World);
    }

    /// <summary>
    /// A hotbar or learned-skill button of the change-skill page: Image, Hotkey and the cost (Cons)
    /// text; draggable.
    /// </summary>
    private static GameObject SkillSlotButton(string name, bool clickable)
    {
        GameObject button = Boot.Child(null, name, BUTTON_LAYER, Vector3.zero);
        (Boot.Child(button.transform, "Image")).AddComponent<tk2dSprite>();
        Boot.Text(button.transform, "Hotkey");
        Boot.Text(button.transform, "Cons");
        if (!clickable)
        {
            return button;
        }
        Boot.Box(button, new Vector3(180, 180, DEPTH));
        ButtonInfo info = button.AddComponent<ButtonInfo>();
        info.filter = ButtonInfo.Filter.PlayerSkill;
        info.draggable = true;
        button.AddComponent<Alpha>();
        return button;
    }
    #endregion
}
