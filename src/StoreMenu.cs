/*
 * Runs the store screen, where the player buys, sells, buys back, crafts and upgrades items from
 * one scrolling list of eight pooled rows. Each frame Update raycasts the hovered button, and
 * CheckInput turns a press and release on the same button into a tab change, a category filter, a
 * row click, the action button or Back. A row or action either runs at once through BuyItem,
 * SellItem, CraftItem or UpgradeItem, or opens buySellConfirmation and records a pending action.
 * That pending action is read on the first frame after the popup closes. Every finished action
 * goes through AfterStoreAction, which rebuilds the current page while keeping the scroll
 * position. Initialize must run before Update, because it creates the rows, the tweeners and the
 * display list that the rest of the code reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// The Room's store: buy, sell, buy back, craft and upgrade pages over one list of item rows. A
/// chosen row or action goes to buySellConfirmation, whose flags are read once it closes. A page's
/// one-click option, read from the settings on every open, skips the confirmation.
/// </summary>
public class StoreMenu : WSRaycast
{
    #region Enums
    /// <summary>
    /// Craft_Two and Upgrade_Two are the craft and upgrade pages with an item chosen.
    /// </summary>
    public enum Page
    {
        Buy,
        Sell,
        BuyBack,
        Craft,
        Craft_Two,
        Upgrade,
        Upgrade_Two
    }

    /// <summary>
    /// While not None, only the tutorial's tab, rows and action button take clicks, and Back and
    /// Escape are ignored.
    /// </summary>
    public enum CheapTutorial
    {
        None,
        Upgrade
    }

    private enum PendingAction
    {
        None,
        Buy,
        Sell,
        BuyBack,
        Craft,
        Upgrade
    }
    #endregion

    #region Constants
    private const float TWEEN_DURATION = 0.25f;
    private const int VISIBLE_ROWS = 8;
    private const float ROW_HEIGHT = 95.0F;
    private const int ALL_CATEGORIES = -1;
    private const int BAGS_FOR_A_BIGGER_BAG = 10;
    private const int ENCHANTS_FOR_ADDICT = 10;
    #endregion

    #region Inspector Variables
    public BuySellConfirmation buySellConfirmation;
    public GameObject storeItemSlotPrefab;
    public Alpha itemList;
    public Alpha botUI;
    public Alpha topUI;
    public ButtonInfo startingTab;
    public GameObject actionButton;
    public tk2dTextMesh actionButtonTM;
    public tk2dTextMesh currencyText;
    public tk2dTextMesh directoryTextMesh;
    public tk2dTextMesh detailTextMesh;
    #endregion

    #region Public Variables
    public Page _page;
    public CheapTutorial cheapTutorial;
    [HideInInspector]
    public Item UpgradingItem;
    #endregion

    #region Private Variables
    private PlayerController _playerController;
    private bool _isStoreMenuInit;
    private bool _isExitingMenu;
    private Tweener _botUITweener;
    private Tweener _topUITweener;
    private Tweener _itemListTweener;
    private WaitForSeconds _waitForSeconds;

    private ButtonInfo _currentTab;
    private StoreItemSlot[] _rows;
    private List<Item> _displayItems;
    private int _scrollIndex;
    private int _category;
    private string _hoveredButtonName;
    private Item _craftingItem;
    private UnlockBagSpace _bag;

    private PendingAction _pendingAction;
    private Item _pendingItem;

    private bool _oneClickBuy;
    private bool _oneClickSell;
    private bool _oneClickCraft;
    private bool _oneClickUpgrade;
    #endregion

    #region Init
    private void Awake()
    {
        base.Awake();
        _hoveredButtonName = string.Empty;
        // Tabs sit on the text button layer and everything else clickable on the button layer.
        _layerMask = 1 << _buttonLayer | 1 << _textButtonLayer | 1 << _raycastBlockLayer;
        _waitForSeconds = new WaitForSeconds(TWEEN_DURATION);
    }

    /// <summary>
    /// Called by RoomHandler.SetMenuVisible on opening and on hiding. Each call starts on the Buy
    /// page with the one-click defaults from the settings.
    /// </summary>
    public void Initialize()
    {
        if (!_isStoreMenuInit)
        {
            _playerController = PlayerController.Instance;
            _displayItems = new List<Item>();

            // A fixed pool of rows shows the list from _scrollIndex on.
            _rows = new StoreItemSlot[VISIBLE_ROWS];
            for (int i = 0; i < VISIBLE_ROWS; i++)
            {
                // Row i sits ROW_HEIGHT below the one before it, so row 3 is at local y -285. The
                // rows are created once and only re-filled as the list scrolls.
                Transform rowTransform = ((GameObject)Instantiate(storeItemSlotPrefab, Vector3.zero, Quaternion.identity)).transform;
                rowTransform.parent = itemList.MyTransform;
                rowTransform.localPosition = new Vector3(0.0F, -ROW_HEIGHT * i, 0.0F);
                _rows[i] = (StoreItemSlot)rowTransform.GetComponent(typeof(StoreItemSlot));
                _rows[i].InitAlphas(itemList);
                _rows[i].buttonInfo.filter = ButtonInfo.Filter.Items;
            }

            // The tweeners keep the target positions taken at first init, 300 units away from
            // where the bars start. With AutoKill off they can be played forward on every open and
            // backward on exit without being rebuilt.
            _botUITweener = HOTween.To(botUI, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(botUI.position.x, botUI.position.y + 300.0F, botUI.position.z))
                        .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _topUITweener = HOTween.To(topUI, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(topUI.position.x, topUI.position.y - 300.0F, topUI.position.z))
                        .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _itemListTweener = HOTween.To(itemList, TWEEN_DURATION, new TweenParms()
                        .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _isStoreMenuInit = true;
        }

        // The one-click flags are copied on each Initialize, so a change in the settings takes
        // effect the next time the store opens.
        WSDOptionsAndSettings settings = WingedSakuraDefence.Instance.GameOptionsAndSettings;
        _oneClickBuy = settings.OneClickBuy;
        _oneClickSell = settings.OneClickSell;
        _oneClickCraft = settings.OneClickCraft;
        _oneClickUpgrade = settings.OneClickUpgrade;

        _pendingAction = PendingAction.None;
        _pendingItem = null;
        _isExitingMenu = false;
        _category = ALL_CATEGORIES;
        UpgradingItem = null;
        _craftingItem = null;

        // After ExitComplete the tab is null, so nothing is unhighlighted. On a call while the
        // store is already showing, the old tab loses its highlight before the starting tab takes
        // it.
        if (_currentTab != null)
        {
            _currentTab.ChangeFontData(false);
        }
        _currentTab = startingTab;
        _currentTab.ChangeFontData(true);
        ChangePage(Page.Buy);

        _topUITweener.PlayForward();
        _botUITweener.PlayForward();
        _itemListTweener.PlayForward();
    }
    #endregion

    #region Update
    void Update()
    {
        // The popup raycasts on its own while open; its result is read once it has closed.
        if (buySellConfirmation.gameObject.activeSelf)
        {
            ResetHoveredButton();
        }
        else
        {
            // The pending action is checked before any new input is read, so the popup's flags are
            // used on the first frame after it closes, before another click can open it again.
            if (_pendingAction != PendingAction.None)
            {
                ResolvePendingAction();
            }

            // Escape is ignored during the exit tween, so ExitMenu cannot be started a second
            // time.
            if (Input.GetKeyUp(KeyCode.Escape) && cheapTutorial == CheapTutorial.None && !_isExitingMenu)
            {
                BackClicked();
            }

            if (!_isExitingMenu)
            {
                UpdateRaycast();
                UpdateScroll();
            }
            else
            {
                ResetHoveredButton();
            }
        }
        base.Update();
    }

    /// <summary>
    /// Left empty: clicks are handled in CheckInput on mouse-up.
    /// </summary>
    protected override void UpdateLMouseUp() { }

    private void UpdateRaycast()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Colliders without a ButtonInfo (background blocks) only clear the hover.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask) && hit.transform.GetComponent(typeof(ButtonInfo)) != null)
        {
            Transform goHit = hit.transform;
            HoveredButton(goHit);
            UpdateItemHover();

            if (goHit.gameObject.layer == _buttonLayer)
            {
                // While the tutorial runs, a button on the button layer passes only if
                // IsTutorialButton allows it, and a tab passes only if its name contains
                // "Upgrade".
                if (cheapTutorial == CheapTutorial.None || IsTutorialButton())
                {
                    CheckInput("Function");
                }
            }
            else if (goHit.gameObject.layer == _textButtonLayer)
            {
                if (cheapTutorial == CheapTutorial.None || _button.name.Contains("Upgrade"))
                {
                    CheckInput("Swap");
                }
            }
        }
        else
        {
            ResetHoveredButton();
        }
    }

    /// <summary>
    /// In the upgrade tutorial only the item rows of the upgrade pages and the action button on
    /// Upgrade_Two take clicks.
    /// </summary>
    private bool IsTutorialButton()
    {
        if (_button.filter == ButtonInfo.Filter.Items)
        {
            return _page == Page.Upgrade || _page == Page.Upgrade_Two;
        }

        // Any other non-row button, such as Back or a category button, is refused during the
        // tutorial.
        return _page == Page.Upgrade_Two && _button.name.Equals("Action");
    }

    /// <summary>
    /// On the list pages the hovered row's description is shown; the *_Two pages keep the chosen
    /// item's details.
    /// </summary>
    private void UpdateItemHover()
    {
        if (_page == Page.Craft_Two || _page == Page.Upgrade_Two)
        {
            return;
        }

        // The name check keeps the description from being rebuilt every frame while the cursor
        // rests on one row. ChangePage clears the stored name, so the same row name shows the
        // right description after the list changes.
        if (_button.filter == ButtonInfo.Filter.Items && !_button.name.Equals(_hoveredButtonName))
        {
            _hoveredButtonName = _button.name;
            detailTextMesh.text = _displayItems[_button.index].GetDescription();
            detailTextMesh.Commit();
        }
    }

    private void UpdateScroll()
    {
        float scroll = Input.GetAxis("Mouse ScrollWheel");
        // With 12 items the last start index is 4, so rows 4 to 11 are visible. With 8 or fewer
        // items it is 0, and the wheel does nothing.
        int maxScrollIndex = Mathf.Max(0, _displayItems.Count - VISIBLE_ROWS);
        // A negative wheel value scrolls down one row per frame that has wheel input.
        if (scroll < 0 && _scrollIndex < maxScrollIndex)
        {
            _scrollIndex++;
            RefreshRows();
        }
        else if (scroll > 0 && _scrollIndex > 0)
        {
            _scrollIndex--;
            RefreshRows();
        }
    }
    #endregion

    #region Check Clicks
    protected override void CheckInput(string code)
    {
        // Fires on release only over the button that was pressed.
        if (Input.GetMouseButtonUp(0) && _heldDownButton != null &&
            _heldDownButton.name.Length == _button.name.Length && _heldDownButton.name.Contains(_button.name))
        {
            // Back gets no click sound here; ExitMenu plays its own back sound when Back leaves
            // the store.
            if (!_button.name.Equals("Back"))
            {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
            }

            switch (code)
            {
            case "Function":
                LClickedFunctionButton();
                break;
            case "Swap":
                LClickedSwapButton();
                break;
            }
        }
        else if (Input.GetMouseButtonDown(0) && !_buttonHeldDown)
        {
            // The name is cached along with the button, for use by WSRaycast's own button-handling
            // code.
            _heldDownButton = _button;
            _heldDownButtonNameCache = _button.name;
            if (_button.allowScale)
            {
                StartCoroutine(ScaleButton(_button));
            }
            _buttonHeldDown = true;
        }
    }

    private void LClickedFunctionButton()
    {
        if (_button.name.Equals("Back"))
        {
            if (cheapTutorial == CheapTutorial.None)
            {
                BackClicked();
            }
        }
        else if (_button.name.Equals("Action"))
        {
            ActionClicked();
        }
        else if (_button.filter == ButtonInfo.Filter.Categories)
        {
            // index is an Item.ItemType value, or -1 for every category.
            _category = _button.index;
            // The category is only applied through AddIfInCategory, so the filter changes the Buy
            // and Sell lists. The other pages rebuild the same full list.
            ChangePage(_page);
        }
        else if (_button.filter == ButtonInfo.Filter.Items)
        {
            // Row indices come from RefreshRows and are positions in _displayItems, not row
            // positions, so scrolling needs no offset here.
            ItemClicked(_displayItems[_button.index]);
        }
    }

    /// <summary>
    /// Tabs are named after their page: BuyText, SellText, BuyBackText, CraftText, UpgradeText.
    /// </summary>
    private void LClickedSwapButton()
    {
        Page newPage;
        switch (_button.name)
        {
        case "BuyText":
            newPage = Page.Buy;
            break;
        case "SellText":
            newPage = Page.Sell;
            break;
        case "BuyBackText":
            newPage = Page.BuyBack;
            break;
        case "CraftText":
            newPage = Page.Craft;
            break;
        case "UpgradeText":
            newPage = Page.Upgrade;
            break;
        default:
            return;
        }

        _currentTab.ChangeFontData(false);
        _currentTab = _button;
        _currentTab.ChangeFontData(true);
        // A tab change always clears the category filter. A category click keeps the page and
        // changes only the filter.
        _category = ALL_CATEGORIES;
        ChangePage(newPage);
    }

    private void BackClicked()
    {
        // On a chosen-item page, Back first returns to that page's list. It leaves the store only
        // from a list page.
        switch (_page)
        {
        case Page.Craft_Two:
            _craftingItem = null;
            ChangePage(Page.Craft);
            break;
        case Page.Upgrade_Two:
            UpgradingItem = null;
            ChangePage(Page.Upgrade);
            break;
        default:
            StartCoroutine(ExitMenu());
            break;
        }
    }
    #endregion

    #region Pages
    private void ChangePage(Page page)
    {
        _page = page;
        // A new page or a rebuilt list always starts at the top. AfterStoreAction restores the
        // scroll position when the page is the same.
        _scrollIndex = 0;
        _hoveredButtonName = string.Empty;

        switch (_page)
        {
        case Page.Buy:
            directoryTextMesh.text = "Buy";
            break;
        case Page.Sell:
            directoryTextMesh.text = "Sell";
            break;
        case Page.BuyBack:
            directoryTextMesh.text = "Buy Back";
            break;
        case Page.Craft:
        case Page.Craft_Two:
            directoryTextMesh.text = "Craft";
            break;
        case Page.Upgrade:
        case Page.Upgrade_Two:
            directoryTextMesh.text = "Upgrade";
            break;
        }
        directoryTextMesh.Commit();

        // The order matters: rows index into the rebuilt list, and the details read the chosen
        // item that the caller set before calling.
        BuildDisplayList();
        RefreshRows();
        RefreshDetails();
    }

    private void BuildDisplayList()
    {
        _displayItems.Clear();
        PlayerCharacter player = _playerController.Player;

        switch (_page)
        {
        case Page.Buy:
            // The store sells what its data fragments hold; recipes already learned are left out.
            foreach (Item item in player.UnlockedDataFragments.InventoryList_)
            {
                // Items other than recipes are always offered if they are in the category. A
                // recipe is offered only while the player cannot yet craft what it makes.
                UnlockRecipe recipe = item as UnlockRecipe;
                if (recipe == null || !player.CanAlreadyCraft(recipe.recipeItem))
                {
                    AddIfInCategory(item);
                }
            }
            // The bag offer is made once and reused, so the repricing from bag.Refresh after a
            // purchase carries over to the next offer. It stops appearing once bag space reaches
            // the maximum.
            if (player.BagSpace_ < PlayerCharacter.MAX_BAG_SPACE)
            {
                if (_bag == null)
                {
                    _bag = new UnlockBagSpace(1);
                }
                AddIfInCategory(_bag);
            }
            // Each unlocked kill counter ("EvilBunny") offers its spirit ("Evil Bunny") until the
            // player has it.
            foreach (SpiritKillCounter counter in player.SpiritCounter.SpiritKillList_)
            {
                if (!counter.IsLocked && player.GetSpirit(counter.Name_) == null)
                {
                    AddIfInCategory(new UnlockSpiritItem(counter.Name_.AddSpaceBetweenCapitalLetters()));
                }
            }
            break;
        case Page.Sell:
            // The bag is sorted first, so the sell rows follow the sorted bag order.
            player.SortBag();
            foreach (Item item in player.InventoryItems.InventoryList_)
            {
                AddIfInCategory(item);
            }
            break;
        case Page.BuyBack:
            // The buy-back list gets the sold items themselves, not copies. ResolvePendingAction
            // removes the bought-back item from the controller's list, and the page rebuild then
            // drops it here.
            _displayItems.AddRange(_playerController.AccidentlySoldItems);
            break;
        case Page.Craft:
        case Page.Craft_Two:
            _displayItems.AddRange(player.CraftableItems.InventoryList_);
            break;
        case Page.Upgrade:
        case Page.Upgrade_Two:
            // Equipped gear first, then weapons and accessories in the bag.
            foreach (AllySpirit spirit in player.GetAllSpirits())
            {
                if (spirit.WeaponSlot != null)
                {
                    _displayItems.Add(spirit.WeaponSlot);
                }
                if (spirit.AccessorySlot != null)
                {
                    _displayItems.Add(spirit.AccessorySlot);
                }
            }
            foreach (Item item in player.InventoryItems.InventoryList_)
            {
                // Only bag items of type Equipment are added, which keeps the Equipment cast in
                // RefreshDetails and ActionClicked valid for bag items.
                if (item is Equipment)
                {
                    _displayItems.Add(item);
                }
            }
            break;
        }
    }

    private void AddIfInCategory(Item item)
    {
        // A category value is compared with the item type's integer value, so the category button
        // with index 2 keeps only items whose ItemType_ is 2.
        if (_category == ALL_CATEGORIES || (int)item.ItemType_ == _category)
        {
            _displayItems.Add(item);
        }
    }

    /// <summary>
    /// Row names start with the item's list index, which is also the row's ButtonInfo.index.
    /// </summary>
    private void RefreshRows()
    {
        int coins = _playerController.Player.SakuraCoin_;
        for (int i = 0; i < VISIBLE_ROWS; i++)
        {
            int index = _scrollIndex + i;
            StoreItemSlot row = _rows[i];
            // With 5 items and no scroll, rows 5 to 7 are switched off, so an empty list shows no
            // rows.
            if (index >= _displayItems.Count)
            {
                row.gameObject.SetActive(false);
                continue;
            }

            row.gameObject.SetActive(true);
            Item item = _displayItems[index];
            row.buttonInfo.index = index;
            switch (_page)
            {
            // Buy and Sell pass true or false to the same overload, and Buy Back uses a different
            // overload. The coin total is read once and handed to each row.
            case Page.Buy:
                row.UpdateItemSlot(item, true, index.ToString(), coins);
                break;
            case Page.Sell:
                row.UpdateItemSlot(item, false, index.ToString(), coins);
                break;
            case Page.BuyBack:
                row.UpdateItemSlot(item, index.ToString(), coins);
                break;
            default:
                // Craft and upgrade rows show who wears the item instead of a price.
                row.UpdateItemSlot(item, false, index.ToString(), coins);
                Equipment equipment = item as Equipment;
                // The price text set by UpdateItemSlot is replaced. On craft pages it is always
                // blank, and on upgrade pages it holds the wearer's name when the item is
                // equipped.
                row.priceTM.text = (_page == Page.Upgrade || _page == Page.Upgrade_Two) && equipment != null && !string.IsNullOrEmpty(equipment.EquippedBy)
                    ? equipment.EquippedBy : string.Empty;
                row.priceTM.Commit();
                break;
            }
        }

        currencyText.text = _playerController.GetCoins();
        currencyText.Commit();
    }

    /// <summary>
    /// The *_Two pages show the chosen item with its materials (held / needed) and the action
    /// button; the other pages hide the button.
    /// </summary>
    private void RefreshDetails()
    {
        Item selected = null;
        List<Item> materials = null;
        // The craft materials are read from the chosen item itself, so ItemClicked must set
        // _craftingItem before switching to Craft_Two.
        if (_page == Page.Craft_Two)
        {
            selected = _craftingItem;
            materials = _craftingItem.GetCraftingItems();
            actionButtonTM.text = "Craft";
        }
        else if (_page == Page.Upgrade_Two)
        {
            selected = UpgradingItem;
            materials = ((Equipment)UpgradingItem).GetUpgradeMaterials();
            actionButtonTM.text = "Upgrade";
        }

        // The action button is shown only on the *_Two pages, since only they set selected.
        actionButton.SetActive(selected != null);
        if (selected == null)
        {
            detailTextMesh.text = string.Empty;
            detailTextMesh.Commit();
            return;
        }
        actionButtonTM.Commit();

        string text = selected.Name_ + " (" + selected.Grade_ + ")\n" + selected.GetDescription() + "\n\nMaterials:";
        List<Item> listed = new List<Item>();
        foreach (Item material in materials)
        {
            // A material that appears in several entries is listed once. Its needed count sums
            // them all: two entries of the same item with quantity 2 each show "held/4".
            if (listed.Exists(m => IsSameItem(m, material)))
            {
                continue;
            }
            listed.Add(material);
            text += "\n" + material.Name_ + " (" + material.Grade_ + ")  " + CountInBag(material) + "/" + CountInList(materials, material);
        }
        detailTextMesh.text = text;
        detailTextMesh.Commit();
    }
    #endregion

    #region Store Actions
    private void ItemClicked(Item item)
    {
        PlayerCharacter player = _playerController.Player;
        switch (_page)
        {
        case Page.Buy:
            // The price is per unit times the stack size: a stack of 3 at 50 coins needs 150.
            if (player.SakuraCoin_ < item.BuyPrice * item.ItemQuantity)
            {
                ShowMessage("Not enough Sakura Coins", "You can't afford\n" + item.Name_ + ".");
            }
            else if (_oneClickBuy && (item.ItemType_ == Item.ItemType.Unlockables || !player.IsBagFull()))
            {
                BuyItem(item);
            }
            else
            {
                buySellConfirmation.confirmationFor = BuySellConfirmation.ConfirmationFor.BuySell;
                buySellConfirmation.Init(item, true);
                SetPending(PendingAction.Buy, item);
            }
            break;
        case Page.Sell:
            if (_oneClickSell)
            {
                SellItem(item);
            }
            else
            {
                buySellConfirmation.confirmationFor = BuySellConfirmation.ConfirmationFor.BuySell;
                buySellConfirmation.Init(item, false);
                SetPending(PendingAction.Sell, item);
            }
            break;
        case Page.BuyBack:
            // The buy-back check uses the item's sell price times its quantity. Buy back has no
            // one-click option and always confirms.
            if (player.SakuraCoin_ < item.SellPrice * item.ItemQuantity)
            {
                ShowMessage("Not enough Sakura Coins", "You can't afford\n" + item.Name_ + ".");
            }
            else
            {
                buySellConfirmation.confirmationFor = BuySellConfirmation.ConfirmationFor.BuySell;
                buySellConfirmation.InitBuyBack(item);
                SetPending(PendingAction.BuyBack, item);
            }
            break;
        case Page.Craft:
        case Page.Craft_Two:
            // Clicking a row on Craft_Two or Upgrade_Two swaps the chosen item and redraws its
            // details.
            _craftingItem = item;
            ChangePage(Page.Craft_Two);
            break;
        case Page.Upgrade:
        case Page.Upgrade_Two:
            UpgradingItem = item;
            ChangePage(Page.Upgrade_Two);
            break;
        }
    }

    private void ActionClicked()
    {
        if (_page == Page.Craft_Two)
        {
            if (!HasMaterials(_craftingItem.GetCraftingItems()))
            {
                ShowMessage("Missing materials", "You don't have the materials\nto craft " + _craftingItem.Name_ + ".");
            }
            else if (_oneClickCraft)
            {
                CraftItem(_craftingItem);
            }
            else
            {
                buySellConfirmation.confirmationFor = BuySellConfirmation.ConfirmationFor.YesNo;
                buySellConfirmation.InitYesNo(_craftingItem.Name_, _craftingItem.GradeColor, "Craft this item?", true, false, _craftingItem.GetImageName());
                SetPending(PendingAction.Craft, _craftingItem);
            }
        }
        else if (_page == Page.Upgrade_Two)
        {
            Equipment equipment = (Equipment)UpgradingItem;
            // 99 is the highest upgrade count. At 99 or more only the message is shown.
            if (equipment.NumberOfUpgrades >= 99)
            {
                ShowMessage("Max upgrades", equipment.Name_ + " can't be\nupgraded any further.");
            }
            else if (!HasMaterials(equipment.GetUpgradeMaterials()))
            {
                ShowMessage("Missing materials", "You don't have the materials\nto upgrade " + equipment.Name_ + ".");
            }
            else if (_oneClickUpgrade)
            {
                UpgradeItem(equipment);
            }
            else
            {
                buySellConfirmation.confirmationFor = BuySellConfirmation.ConfirmationFor.YesNo;
                // The prompt names the level the item would reach: at +4 it asks "Upgrade to +5?".
                buySellConfirmation.InitYesNo(equipment.Name_, equipment.GradeColor, "Upgrade to +" + (equipment.NumberOfUpgrades + 1) + "?", true, false, equipment.GetImageName());
                SetPending(PendingAction.Upgrade, equipment);
            }
        }
    }

    private void ShowMessage(string title, string message)
    {
        buySellConfirmation.confirmationFor = BuySellConfirmation.ConfirmationFor.YesNo;
        // A message opens the popup without a pending action, so closing it runs nothing.
        buySellConfirmation.InitYesNo(title, Color.white, message, false, false);
    }

    private void SetPending(PendingAction action, Item item)
    {
        _pendingAction = action;
        _pendingItem = item;
    }

    /// <summary>
    /// Runs the action the closed popup was opened for, if its confirm button was clicked.
    /// </summary>
    private void ResolvePendingAction()
    {
        PendingAction action = _pendingAction;
        Item item = _pendingItem;
        // The pending state is cleared before the action runs, so it fires at most once. Closing
        // without confirming clears it as well.
        _pendingAction = PendingAction.None;
        _pendingItem = null;

        switch (action)
        {
        case PendingAction.Buy:
            if (buySellConfirmation.buyClicked)
            {
                BuyItem(item);
            }
            break;
        case PendingAction.Sell:
            if (buySellConfirmation.sellClicked)
            {
                SellItem(item);
            }
            break;
        case PendingAction.BuyBack:
            if (buySellConfirmation.buyClicked)
            {
                _playerController.Player.BuyBackItem(item);
                // The item leaves the buy-back list only after BuyBackItem has been called with
                // it.
                _playerController.AccidentlySoldItems.Remove(item);
                AfterStoreAction();
            }
            break;
        case PendingAction.Craft:
            if (buySellConfirmation.yesClicked)
            {
                CraftItem(item);
            }
            break;
        case PendingAction.Upgrade:
            if (buySellConfirmation.yesClicked)
            {
                UpgradeItem((Equipment)item);
            }
            break;
        }
    }

    /// <summary>
    /// A bag raises the bag space, is repriced for the next one and counts towards the bag
    /// achievements.
    /// </summary>
    private void BuyItem(Item item)
    {
        PlayerCharacter player = _playerController.Player;
        // player.BuyItem is handed the row's item itself. For the shared bag offer, that is the
        // same object that is then repriced.
        player.BuyItem(item);

        UnlockBagSpace bag = item as UnlockBagSpace;
        if (bag != null)
        {
            bag.Refresh();
            UnlockAchievement(Achievement.AchievementName.ACH_NOT_ENOUGH_ROOM);
            // The bigger-bag achievement needs bag space at least 10 above the starting space.
            if (player.BagSpace_ - PlayerCharacter.STARTING_BAG_SPACE >= BAGS_FOR_A_BIGGER_BAG)
            {
                UnlockAchievement(Achievement.AchievementName.ACH_A_BIGGER_BAG);
            }
        }
        AfterStoreAction();
    }

    /// <summary>
    /// Sold items can be bought back at their sell price from the Buy Back page.
    /// </summary>
    private void SellItem(Item item)
    {
        _playerController.Player.SellItem(item);
        _playerController.AccidentlySoldItems.Add(item);
        AfterStoreAction();
    }

    /// <summary>
    /// Uses up the recipe's materials and adds a new item of its type and grade.
    /// </summary>
    private void CraftItem(Item recipe)
    {
        RemoveFromBag(recipe.GetCraftingItems());
        // The crafted item is a new object of the recipe's runtime type, built from a constructor
        // that takes one grade argument. Activator throws a MissingMethodException for a type with
        // no such constructor.
        _playerController.Player.AddItemToBag((Item)Activator.CreateInstance(recipe.GetType(), new object[] { recipe.Grade_ }));

        UnlockAchievement(Achievement.AchievementName.ACH_CRAFTING_TIME);
        if (recipe.Grade_ == Item.Grade.SSS)
        {
            UnlockAchievement(Achievement.AchievementName.ACH_CRAFTING_PRO);
        }
        AfterStoreAction();
    }

    /// <summary>
    /// Uses up the upgrade materials and enchants the item once.
    /// </summary>
    private void UpgradeItem(Equipment equipment)
    {
        // The materials depend on the upgrade count, so they are taken before Enchant raises it.
        RemoveFromBag(equipment.GetUpgradeMaterials());
        equipment.Enchant();

        UnlockAchievement(Achievement.AchievementName.ACH_ENCHANTING_TIME);
        // At 10 or more upgrades the addict achievement unlocks. The pro achievement also needs an
        // SSS-grade item.
        if (equipment.NumberOfUpgrades >= ENCHANTS_FOR_ADDICT)
        {
            UnlockAchievement(Achievement.AchievementName.ACH_ENCHANTING_ADDICT);
            if (equipment.Grade_ == Item.Grade.SSS)
            {
                UnlockAchievement(Achievement.AchievementName.ACH_ENCHANTING_PRO);
            }
        }
        AfterStoreAction();
    }

    /// <summary>
    /// The achievement id is the name's value plus one.
    /// </summary>
    private void UnlockAchievement(Achievement.AchievementName achievementName)
    {
        // The name with value 0 unlocks achievement 1.
        _playerController.Player.Achievements.UnlockAchievement((int)achievementName + 1);
    }

    /// <summary>
    /// The profile menu's bag is rebuilt on its next open, and this page shows the new state.
    /// </summary>
    private void AfterStoreAction()
    {
        // The flag tells the profile menu that the bag has changed.
        WingedSakuraDefence.Instance.RefreshBag = true;
        int scrollIndex = _scrollIndex;
        // ChangePage rebuilds the list and resets the scroll, so the old index is restored,
        // clamped to the new last start. Scrolled to 5 with 10 items left, the view lands on 2.
        ChangePage(_page);
        _scrollIndex = Mathf.Min(scrollIndex, Mathf.Max(0, _displayItems.Count - VISIBLE_ROWS));
        RefreshRows();
    }
    #endregion

    #region Materials
    private static bool IsSameItem(Item a, Item b)
    {
        // Items match by type, grade and name, not by reference, so stacks that are separate
        // objects count together.
        return a.ItemType_ == b.ItemType_ && a.Grade_ == b.Grade_ && a.Name_.Equals(b.Name_);
    }

    private static int CountInList(List<Item> items, Item item)
    {
        int count = 0;
        foreach (Item i in items)
        {
            if (IsSameItem(i, item))
            {
                // The count adds up quantities, not entries: bag stacks of 3 and 2 of one material
                // count as 5.
                count += i.ItemQuantity;
            }
        }
        return count;
    }

    private int CountInBag(Item item)
    {
        return CountInList(_playerController.Player.InventoryItems.InventoryList_, item);
    }

    private bool HasMaterials(List<Item> materials)
    {
        foreach (Item material in materials)
        {
            // Each material is checked against the total of all its matching entries. A repeated
            // material is checked again with the same result.
            if (CountInBag(material) < CountInList(materials, material))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Takes each material's quantity from matching bag entries, dropping entries that run out.
    /// </summary>
    private void RemoveFromBag(List<Item> materials)
    {
        List<Item> bag = _playerController.Player.InventoryItems.InventoryList_;
        foreach (Item material in materials)
        {
            int toRemove = material.ItemQuantity;
            // The walk runs from the end of the list, so RemoveAt never shifts an entry that is
            // still to be visited. It stops once the quantity is covered.
            for (int i = bag.Count - 1; i >= 0 && toRemove > 0; i--)
            {
                if (IsSameItem(bag[i], material))
                {
                    // Needing 5 with stacks of 4 and then 3 from the end, the 4-stack is removed
                    // and the 3-stack keeps 2.
                    int taken = Mathf.Min(toRemove, bag[i].ItemQuantity);
                    toRemove -= taken;
                    if (taken >= bag[i].ItemQuantity)
                    {
                        bag.RemoveAt(i);
                    }
                    else
                    {
                        bag[i].ItemQuantity -= taken;
                    }
                }
            }
        }
    }
    #endregion

    #region Exit
    private IEnumerator ExitMenu()
    {
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.back_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Back_Click, true, false);
        // The flag stops raycasts, scrolling and Escape while the bars tween out.
        _isExitingMenu = true;
        _topUITweener.PlayBackwards();
        _botUITweener.PlayBackwards();
        _itemListTweener.PlayBackwards();

        // The wait lasts as long as the tweens, so the bars finish moving out before the menu is
        // switched off.
        yield return _waitForSeconds;
        ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeIn(0.13f, 0.0F);
        // ExitComplete deactivates the object, which stops its coroutines, so it has to be the
        // last step.
        ExitComplete();
    }

    private void ExitComplete()
    {
        _currentTab.ChangeFontData(false);
        // The tab is cleared so that the next Initialize skips unhighlighting a tab that is
        // already plain.
        _currentTab = null;
        gameObject.SetActive(false);
        _isExitingMenu = false;
    }
    #endregion
}
