using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

/// <summary>
/// Extends WSRaycast, which supplies the hover and press state used throughout (_button,
/// _heldDownButton, _heldDownButtonNameCache, _buttonHeldDown, _previousHoverButton, _layerMask and
/// the layer numbers) together with HoveredButton, ResetHoveredButton, ScaleButton and the base
/// Update. ExitComplete deactivates the whole GameObject when the menu closes.
/// </summary>
public class ProfileMenu : WSRaycast
{
    //These are the pages IDs found in the ProfileMenu scene
    public enum Page
    {
        /// <summary>
        /// Profile is the landing page of the 'p' mode. Bag, Skills, Spirits and Achievements are
        /// reached from tabs, while SpiritsInfo, ChangeSpirit, ChangeEquip and ChangeSkills are
        /// sub-pages opened from inside another page and left again through BackClicked.
        /// </summary>
        Profile,
        Bag,
        ChangeSkills,
        Skills,
        Spirits,
        SpiritsInfo,
        ChangeSpirit,
        ChangeEquip,
        Achievements,
        Save,
        /// <summary>
        /// P1, P2 and AutoSave are the three slots of the 's' mode. SwitchSaveProfile,
        /// GetSaveLoadFileName and the Load and Save button handlers each map them to a save file,
        /// and P1 is the slot shown first.
        /// </summary>
        P1,
        P2,
        AutoSave
    }
    //General stuffs
    public enum CheapTutorial
    {
        /// <summary>
        /// Any value other than None narrows which clicks go through. SpiritTab and SkillTab allow
        /// only the matching tab to be switched to in UpdateRaycast, and the other values block tab
        /// switching entirely. Leapie and Sneaky allow only that spirit to open from the Spirits
        /// page. WeaponChange keeps the weapon slot clickable in spirit info. Every non-None value
        /// blocks opening spirit info from the Profile page and blocks the accessory slot.
        /// </summary>
        None,
        SpiritTab,
        Leapie,
        Sneaky,
        WeaponChange,
        SkillTab,
    }

    //Constants
    private const int NUMBER_OF_SKILL_TWEENS = 1;
    /// <summary>
    /// Length in seconds of nearly every menu tween and of the cached _waitForSeconds, so a
    /// coroutine that yields _waitForSeconds resumes as the tween it started finishes.
    /// TweenSpiritSectionIn and TweenXPSectionIn compare a tweener's position to this value to
    /// detect the end of a slide-in, so changing it changes both the animation and those waits.
    /// </summary>
    public const float TWEEN_DURATION = 0.13f;
    /// <summary>
    /// Passed to the camera's FadeController.FadeIn in ExitMenu when the menu closes without
    /// loading a file.
    /// </summary>
    public const float FADEOUTPROFILE_DURATION = 0.25f;
    /// <summary>
    /// Slots of _spiritInfoTweenObjects: 0 the spirit button copy, 1 the exp text, 2 the name text,
    /// 3 the stat container. TweenOutDisplaySpiritInfo waits on the last slot, and the switch to
    /// ChangeSpirit reverses slots 0 to 2 separately, so this order matters.
    /// </summary>
    private const int NUMBER_OF_SPIRIT_INFO_TWEENS = 4;
    /// <summary>
    /// Slots of _bagTweenObjects: 0 the item grid fade, 1 the left panel slide, 2 the scroll bar
    /// slide. Slot 2 is played forward or backward on its own depending on whether the list needs
    /// scrolling, and the achievements page reuses it for its own scroll bar.
    /// </summary>
    private const int NUMBER_OF_BAG_TWEENS = 3;

    //Objects inside the scene
    public Alpha[] translateOutOfScreenObjects;
    /// <summary>
    /// One tweener per translateOutOfScreenObjects entry, same index. The first eight entries are
    /// the active spirit buttons, index 8 rises by 300 and the rest slide 500 sideways.
    /// TweenXPSectionIn waits for the last one to reach TWEEN_DURATION before unlocking input.
    /// </summary>
    private Tweener[] _profileTweenObjects;
    private Tweener[] _spiritTweenObjects;
    private Tweener[] _bagTweenObjects;
    /// <summary>
    /// Fade tweener for the spirit scroll bar. It is created only when more than fourteen spirits
    /// are listed, and callers check it for null before playing it.
    /// </summary>
    private Tweener _spiritThumbAlpha;
    private Tweener _botUITweener;
    private Tweener _topUITweener;
    private Tweener _mindyTweener;
    private Tweener _minzyTweener;
    private Tweener[] _spiritInfoTweenObjects;
    private Tweener _loadButtonTweener;
    private Tweener _saveButtonTweener;
    /// <summary>
    /// Optional leaderboard button. Its tweener is built the first time TweenXPSectionIn runs with
    /// the button assigned, and it is played forward only while SteamManager reports it is
    /// initialized.
    /// </summary>
    public Alpha leaderboardButton;
    private Tweener _steamLeaderboardBtnTweener;
    //Where profile and save file objects are, so when page 
    //switches we only have to switch the pageName
    public GameObject profileTextGroup;
    /// <summary>
    /// Tab labels of the 's' mode; profileTextGroup holds the 'p' tabs. Initialize turns on the
    /// group for its mode and ExitComplete turns both off.
    /// </summary>
    public GameObject saveTextGroup;
    /// <summary>
    /// Confirmation dialog for saving and loading. While its GameObject is active, Escape and the
    /// save menu raycast are ignored. Once it closes, UpdateSaveMenu reads and clears its
    /// SaveCompleted and LoadCompleted flags.
    /// </summary>
    public BuySellConfirmation saveLoadConfirmation;

    //Bag and related things
    private bool[] _bagGradeFilter;
    /// <summary>
    /// Grade buttons currently toggled on, kept so ResetBagButtonColors can restore their original
    /// color when the bag is reset.
    /// </summary>
    private List<ButtonInfo> _activeFilterButtons;
    /// <summary>
    /// Fade for the hotkey label container that InitHTMs fills and TweenOutHTM reverses.
    /// </summary>
    private Tweener _htmTween;
    /// <summary>
    /// Two tweeners for the change-equipment view: 0 slides the selected item slot in and 1 moves
    /// the equip label. Opening the view from spirit info plays only slot 0.
    /// </summary>
    private Tweener[] _tweenChangeEquipItems;
    private Tweener _tweenHotkeyButton;
    /// <summary>
    /// Weapon slot at 0 and accessory slot at 1 of the spirit shown in spirit info, re-initialized
    /// on every InitializeDisplaySpiritInfoPage call.
    /// </summary>
    public CommonItemSlotHelper[] equipSlot;
    /// <summary>
    /// Slot created on the first InitChangeEquip call. Later visits re-Init it with the new item
    /// instead of instantiating another one.
    /// </summary>
    private CommonItemSlotHelper _changeEquipItem;
    /// <summary>
    /// Buttons of the Spirits page, in the same order as the sorted _ownedSpirits list.
    /// RefreshSpiritPage rebinds them index by index.
    /// </summary>
    private List<Transform> _spiritPageTransformButton;
    /// <summary>
    /// Bag slots that hold weapons or accessories. After an equip or unequip,
    /// RefreshEquippedItemCapacityLabels rewrites only these slots' quantity labels, so the list is
    /// rebuilt on every allocation of the item list.
    /// </summary>
    private List<Transform> _equippedTransform;

    //Objects about main characters tweening stuffs
    public Alpha botUI;
    public Alpha topUI;
    public Alpha hotkeyButton;
    public Alpha minzyAlpha;
    public Alpha mindyAlpha;
    public Alpha saveButtonAlpha;
    public Alpha loadButtonAlpha;
    /// <summary>
    /// Holds the Save and Load buttons. Only the 's' mode activates it, and TweenSaveSectionOut
    /// turns it off after the buttons slide away.
    /// </summary>
    public GameObject saveLoadButtonContainer;

    //Text fields
    public tk2dTextMesh gameTimer;
    public tk2dTextMesh mainCharLevelText;
    public tk2dTextMesh currencyText;
    public tk2dTextMesh infoExpTextMesh;
    public tk2dTextMesh nameTextMesh;
    public tk2dTextMesh spiritDescriptionTM;
    public tk2dTextMesh directoryTextMesh;
    public tk2dTextMesh bagTitleTextMesh;
    /// <summary>
    /// Twelve slots of which only the odd indices are used. Stat box i stores its value text at i *
    /// 2 + 1 (box 4 at index 9, for example), so later refreshes can rewrite values without
    /// searching children.
    /// </summary>
    private tk2dTextMesh[] _statBoxTextMeshes;

    //Prefabs
    public GameObject profileSpiritButtonPrefab;
    public GameObject itemPrefab;

    //Containers
    public Transform spiritContainer;
    public Transform spiritDisplayContainer;
    public Transform statContainer;
    public Transform htmContainer;
    /// <summary>
    /// Shown on the Profile page and for a save slot that has data; hidden while any other page or
    /// an empty slot is displayed.
    /// </summary>
    public Transform lvlTextContainer;

    /// <summary>
    /// The item grid. Its Alpha is also assigned to every TweenAlpha in each item slot, so fading
    /// the container fades all items.
    /// </summary>
    public Alpha bagContainer;
    public Alpha bagLeftSideContainer;
    public Alpha equipTMAlpha;
    /// <summary>
    /// Parent of bagContainer. It is found on the first InitBag call and switched on and off as the
    /// whole bag page.
    /// </summary>
    private GameObject _bagPageGO;

    //ItemPopup
    public Transform _dragSpiritButton;
    /// <summary>
    /// Item detail popup whose flags are polled each frame. updateItemPopup locks this menu's
    /// raycast while the popup is open. dontDisplayButton keeps raycasting alive and routes right
    /// clicks to unequipping. goClicked jumps straight to the wearer's spirit info.
    /// </summary>
    public ItemPopup itemPopup;
    /// <summary>
    /// Comparison popup that shows a spirit's stats with an item. It is used while hovering in the
    /// change-equipment view and sent off screen on every other page.
    /// </summary>
    public Statpopup statPopup;
    public GameObject xpSectionContainer;
    public Transform changeEquipContainer;

    //SpiritInfoStuff
    public GameObject spiritInfoBox;

    //Scroll
    public Transform scroll;
    /// <summary>
    /// Spirit scroll bar handle; it moves along x between _minSpiritThumbX and _maxSpiritThumbX.
    /// </summary>
    public Transform thumb;

    public Alpha bagScroll;
    /// <summary>
    /// Handle of the vertical scroll bar shared by the bag and achievements pages; it moves down
    /// from _minBagThumbY to _maxBagThumbY.
    /// </summary>
    public Transform bagThumb;

    //Cache
    private ButtonInfo _displaySpiritButtonCache;

    //ProfileMenuController stuff
    private PlayerController _playerController;
    /// <summary>
    /// Save file read for the selected slot by SwitchSaveProfile. Its HasSaved_ decides between the
    /// blank display and the saved spirits, and its inverse is passed on to the confirmation
    /// dialog.
    /// </summary>
    private PlayerCharacter _loadPlayerCharacter;

    //Bools
    private bool _isProfilePageInit;
    private bool _isSpiritPageInit;
    /// <summary>
    /// Set once the spirit info layout and its four tweeners exist. InitStatBoxes also reads it to
    /// choose between creating the stat boxes and only refreshing their values.
    /// </summary>
    private bool _isSpiritDisplayPageInit;
    private bool _isHTMInit;
    private bool _isBagInit;
    /// <summary>
    /// Cleared at the start of the first InitBag call and set once AllocateDisplayItemList places
    /// its first item. TweenInBagPage and TweenInBagWithFilter wait on it before playing the bag
    /// tweens.
    /// </summary>
    private bool _isBagTweenInit;
    private bool _isEquipChangeInit;
    private bool _isHotkeyButtonInit;
    private bool _isChangeSkillInit;
    /// <summary>
    /// _isHotkeyIn, _isCharIn and _isBotTopIn record whether those elements are currently shown, so
    /// their tweens are not played forward or backward twice in a row.
    /// </summary>
    private bool _isHotkeyIn;
    private bool _isCharIn;
    private bool _isBotTopIn;
    /// <summary>
    /// Set while a wheel scroll coroutine runs, so a new wheel tick only updates the destination
    /// instead of starting a second coroutine. _bagContainerTweening is shared by the bag and
    /// achievements scrolls.
    /// </summary>
    private bool _spiritContainerTweening;
    private bool _bagContainerTweening;
    /// <summary>
    /// Direction of the last wheel tick. A running scroll coroutine keeps going only while this
    /// matches its own direction, so reversing the wheel ends it and the next tick starts the
    /// opposite one.
    /// </summary>
    private bool _isLeft;
    private bool _isUp;
    /// <summary>
    /// Main input lock. While it is set, UpdateProfileMenu and UpdateSaveMenu skip raycasting
    /// (except when the item popup asks for it), so clicks during page transitions are ignored.
    /// Most tween-in coroutines set it and clear it when their tweens end.
    /// </summary>
    private bool _turnOffRaycast;
    /// <summary>
    /// Records that _turnOffRaycast was set because the item popup opened, so closing the popup
    /// releases only that lock and not one held by a transition.
    /// </summary>
    private bool _anotherRaycastUpdating;
    private bool _requireSpiritRefresh;
    /// <summary>
    /// Set after equipping or unequipping. The next InitBag calls
    /// RefreshEquippedItemCapacityLabels, which rewrites the EQ and quantity labels and clears this
    /// flag.
    /// </summary>
    private bool _requireBagRefresh;
    /// <summary>
    /// Tells InitBag to run UpdateBagFilters to lay the grid out again; when it is false, InitBag
    /// only scrolls back to the top. Any category other than All, or any active grade toggle, sets
    /// it.
    /// </summary>
    private bool _hasBagFilterChanged;
    /// <summary>
    /// Set when the bag is opened from a spirit's weapon or accessory slot. In that mode the bag
    /// lists only unequipped items that slot can take, hovering previews the spirit's stats, a left
    /// click equips onto _clickedSpirit, and AllocateDisplayItemList builds the list in one frame
    /// without yielding.
    /// </summary>
    private bool _initBagFromSpiritInfo;
    private bool _statPopupIsNotBack;
    private bool _isSaveLoadButtonInit;
    /// <summary>
    /// Set by SwitchSaveProfile, which draws a save file's spirits on the shared profile buttons.
    /// The next TweenXPSectionIn redraws them from the current player before showing the profile.
    /// </summary>
    private bool _profileSpiritsRefresh;
    /// <summary>
    /// Set by Loading so ExitMenu fades out to the Room scene instead of fading the current scene
    /// back in.
    /// </summary>
    private bool _loadedNewFile;
    /// <summary>
    /// True while the cursor rests on the _Help button. Leaving it closes the mini chat tooltip and
    /// resets _tTPageNumber to the first help page.
    /// </summary>
    private bool _helpButtonHovered;
    /// <summary>
    /// Set when a drag starts on an empty slot, so UpdateDrag stops running until the mouse is
    /// released; UpdateLMouseUp clears it.
    /// </summary>
    private bool _stopUpdateMouseDrag;

    //ints and floats
    private Page _page;
    /// <summary>
    /// Target x of the spirit container for wheel scrolling, kept between -_maxSpiritScroll and
    /// _spiritContainerStartX.
    /// </summary>
    private float _spiritContainerDestination;
    private float _bagContainerDestination;
    private float _spiritContainerStartX;
    private float _bagContainerStartY;
    /// <summary>
    /// How far the spirit container may move left. It equals _spiritContainerStartX when the
    /// spirits fit on one screen, and UpdateMouseWheel uses that equality to skip scrolling.
    /// </summary>
    private float _maxSpiritScroll;
    /// <summary>
    /// How far the bag or achievements container may move up, in world units; 0 means everything
    /// fits. The bag and achievements pages share this field, and each recomputes it when shown.
    /// </summary>
    private float _maxBagScroll;
    private float _minSpiritThumbX;
    private float _maxSpiritThumbX;
    private float _minBagThumbY;
    private float _maxBagThumbY;
    /// <summary>
    /// Extra length added to the bag and achievements scroll range: -50 at a 16:10 resolution and
    /// 75 otherwise, set by SixteenTenAspectRatioCheck.
    /// </summary>
    private float _maxBagScrollOffsetY;

    //spiritsInfo things
    private List<AllySpirit> _ownedSpirits;
    /// <summary>
    /// Spirit shown on the spirit info page. Equipping, unequipping and returning from sub-pages
    /// all act on it.
    /// </summary>
    private AllySpirit _clickedSpirit;
    /// <summary>
    /// Tab button currently highlighted through ChangeFontData. It is public so the starting tab
    /// can be assigned in the scene.
    /// </summary>
    public ButtonInfo _previousPage;
    /// <summary>
    /// Tab highlighted when the 's' mode opens, paired with Page.P1 and the tab name
    /// "Profile1Text".
    /// </summary>
    public ButtonInfo savePreviousPage;
    /// <summary>
    /// Copy of the scene-assigned _previousPage, taken on the first Initialize call. The 'p' mode
    /// restores _previousPage from it on every opening, and BackClicked returns the highlight to
    /// it.
    /// </summary>
    private ButtonInfo _startingPageCache;
    /// <summary>
    /// Name of the tab whose page is on screen. LClickedSwapButton ignores clicks on that tab, and
    /// TweenOutPreviousPage and TweenInPreviousPage switch on this name.
    /// </summary>
    private string _previousPageName;

    //Bag things
    public enum BagCategories
    {
        All,
        Equipped,
        Weapons,
        Gifts,
        Accessories,
        Misc,
        UpgradeM
    }

    /// <summary>
    /// Inventory items plus every spirit's equipped weapon and accessory, sorted by name and then
    /// by grade. A bag slot's name starts with its index here, so a slot named "12Sword" maps to
    /// entry 12; this is how clicks and hovers find the item.
    /// </summary>
    private List<Item> _displayItemList;
    /// <summary>
    /// Pool of bag slot transforms, index-aligned with _displayItemList. Slots are reused across
    /// refreshes, and surplus ones are parked at 9999 instead of being destroyed, so the pool does
    /// not shrink.
    /// </summary>
    private List<Transform> _itemsGenerated;
    /// <summary>
    /// Category button highlighted in the bag, or null while the category is All.
    /// </summary>
    private ButtonInfo _selectedBagCategoryBtn;
    /// <summary>
    /// Item being equipped in the change-equipment view; null when an empty slot of the spirit was
    /// clicked.
    /// </summary>
    private Item _selectedItem;
    /// <summary>
    /// Name of the skill whose tooltip is shown, so UpdateSkillHover rebuilds the tooltip only when
    /// the hovered skill changes. It is cleared to force a rebuild.
    /// </summary>
    private string _hoveredButtonName;

    //CheapTutorial
    public CheapTutorial _cheapTutorial;

    //Controller things
    private char _menuIsFor;

    //ToolTip things
    public tk2dSlicedSprite tooltipBorder;
    public tk2dSlicedSprite tooltipBG;
    public tk2dTextMesh tooltipTM;
    /// <summary>
    /// The border's transform, which moves the whole tooltip. Awake sets it only when tooltipBorder
    /// is assigned.
    /// </summary>
    private Transform _tooltipTransform;

    //SkillPage
    public tk2dTextMesh skillPointsTM;
    /// <summary>
    /// Fades and lifts the skill tree. SetLine copies its current AlphaValue into each line color.
    /// </summary>
    public Alpha skillPageAlpha;
    public GameObject lines;
    public Transform skillTreeContainer;
    private Tweener[] _playerSkillTweener;
    /// <summary>
    /// Every line sprite under lines, collected once so RefreshSkillPointThings can recolor them
    /// after a skill point changes.
    /// </summary>
    private List<tk2dSlicedSprite> _lines;
    private bool _isSkillPageInit;
    /// <summary>
    /// Suppresses skill tooltips while a skill is dragged or the tree is panned; UpdateLMouseUp
    /// clears it.
    /// </summary>
    private bool _dontShowToolTip;
    private float _startMouseX;

    //ChangeSkillPage
    public GameObject skillProfileButton;
    public GameObject changeSkillContainer;
    /// <summary>
    /// Set when a skill is first learned or fully removed, which changes the inactive skill list.
    /// The next visit to the assign page rebuilds its buttons.
    /// </summary>
    private bool _changeSkillPageRefresh;
    /// <summary>
    /// Inactive skill buttons of the assign page. They are reused on refresh and the pool grows
    /// when more skills are learned.
    /// </summary>
    private List<Transform> _profileSkillButtons;
    /// <summary>
    /// The four hotkey slot buttons of the assign page; their ButtonInfo index runs from 1 to 4.
    /// </summary>
    private List<Transform> _profileHotkeyButtons;
    private List<Tweener> _changeSkillPageTweeners;
    /// <summary>
    /// Proxy that follows the cursor while a skill is dragged. CheckInput treats its active state
    /// as a skill drag in progress.
    /// </summary>
    public Transform dragSkillButton;

    //Achievemenet Page
    public Transform achievementContainerTransform;
    public GameObject achievementPrefab;
    private bool _hasInitAchievementPage;
    /// <summary>
    /// Sprites gathered from the achievement entries as they are created: every tk2dSprite of each
    /// entry in child order, stopping after the "Sprite" child of an unlocked one. UpdateBlossoms
    /// indexes this list by achievement position.
    /// </summary>
    private List<tk2dSprite> _achievementList;
    /// <summary>
    /// World y of the achievements container when first shown. Scrolling offsets from it and
    /// ResetAchPosition returns to it.
    /// </summary>
    private float _achContainerStartY;

    //Bools
    private bool _isTweening;
    /// <summary>
    /// _isTweening covers the exit animation and _isBusyTweening the opening one. BackClicked does
    /// nothing while either is set.
    /// </summary>
    private bool _isBusyTweening;
    /// <summary>
    /// Set for the length of ExitMenu; both update loops stop raycasting while it is set.
    /// </summary>
    private bool _isExitingMenu;

    /// <summary>
    /// DisableControls blocks Escape and the Back button, DisableSwap blocks tab switching, and
    /// DisableH blocks the spirit info button that opens spirit assignment.
    /// </summary>
    public bool DisableControls;
    public bool DisableSwap;
    public bool DisableH;

    //Counters
    private int _emptyCounter;
    /// <summary>
    /// Running index used to prefix bag slot names. It is reset to 0 on every allocation, so it
    /// equals the item's index in _displayItemList.
    /// </summary>
    private int _itemCounter;

    //Mouse stuffs
    Vector3 _startMousePos;

    //Bag
    BagCategories _bagCategory;

    //Profile menu cycling
    int _tTPageNumber;

    //WaitingSeconds
    WaitForSeconds _waitForSeconds;

    /// <summary>
    /// Exposes the page on screen to other components. The page transition coroutines and click
    /// handlers set it.
    /// </summary>
    public Page CurrentPage
    {
        get { return _page; }
    }

    #region ProfileMenu methods

    /// <summary>
    /// Runs WSRaycast's setup, then assigns the layer mask used by UpdateRaycast and caches the
    /// tooltip transform and a WaitForSeconds of TWEEN_DURATION. _layerMask is assigned after the
    /// base call, so this class's mask is the one in effect.
    /// </summary>
    private void Awake()
    {
        base.Awake();
        _previousPageName = string.Empty;
        _hoveredButtonName = string.Empty;
        // Shift binds tighter than OR, so each layer number becomes its own bit. A ray therefore
        // hits function buttons, tab text buttons, and objects on the raycast-block layer; because
        // the nearest hit wins, a blocker in front keeps the ray from reaching buttons behind it.
        _layerMask = 1 << _buttonLayer | 1 << _textButtonLayer | 1 << _raycastBlockLayer;
        if (tooltipBorder != null)
        {
            _tooltipTransform = tooltipBorder.transform;
        }
        // One WaitForSeconds reused for every wait that lasts a tween's length, so coroutines do
        // not allocate a new one each time.
        _waitForSeconds = new WaitForSeconds(TWEEN_DURATION);
    }

    //Move stuffs only in 16:10 aspect ratio
    public void SixteenTenAspectRatioCheck()
    {
        // Only the override's denominator is checked, so any ratio written over 10 takes this
        // branch. Positions are added to rather than set, so this must run once per scene load.
        // Initialize calls it only inside its one-time block, and a second call would shift
        // everything again.
        if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10F)
        {
            topUI.position = new Vector3(topUI.position.x, topUI.position.y + 120, topUI.position.z);
            minzyAlpha.position = new Vector3(minzyAlpha.position.x, minzyAlpha.position.y + 120, minzyAlpha.position.z);
            mindyAlpha.position = new Vector3(mindyAlpha.position.x, mindyAlpha.position.y + 120, mindyAlpha.position.z);
            xpSectionContainer.transform.position = new Vector3(xpSectionContainer.transform.position.x, xpSectionContainer.transform.position.y + 60, xpSectionContainer.transform.position.z);
            skillTreeContainer.position = new Vector3(skillTreeContainer.position.x, skillTreeContainer.position.y + 100, skillTreeContainer.position.z);
            bagContainer.position = new Vector3(bagContainer.position.x, bagContainer.position.y + 100, bagContainer.position.z);
            bagScroll.position = new Vector3(bagScroll.position.x, bagScroll.position.y + 80, bagScroll.position.z);
            bagLeftSideContainer.position = new Vector3(bagLeftSideContainer.position.x, bagLeftSideContainer.position.y + 50, bagLeftSideContainer.position.z);
            spiritContainer.position = new Vector3(spiritContainer.position.x, spiritContainer.position.y + 50, spiritContainer.position.z);
            spiritDisplayContainer.position = new Vector3(spiritDisplayContainer.position.x, spiritDisplayContainer.position.y + 80, spiritDisplayContainer.position.z);
            changeEquipContainer.position = new Vector3(changeEquipContainer.position.x, changeEquipContainer.position.y + 80, changeEquipContainer.position.z);
            changeSkillContainer.transform.position = new Vector3(changeSkillContainer.transform.position.x, changeSkillContainer.transform.position.y + 150, changeSkillContainer.transform.position.z);
            saveLoadButtonContainer.transform.position = new Vector3(saveLoadButtonContainer.transform.position.x, saveLoadButtonContainer.transform.position.y + 50, saveLoadButtonContainer.transform.position.z);
            
            achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x, achievementContainerTransform.position.y + 60, achievementContainerTransform.position.z);
            // This offset is added to every bag and achievements scroll length. With 23 bag items,
            // for example, the base length of 960 becomes 910 here and 1035 otherwise.
            _maxBagScrollOffsetY = -50.0F;
        }
        else
        {
            _maxBagScrollOffsetY = 75.0F;
        }
    }

    /// <summary>
    /// Initialize the Menu.
    /// </summary>
    /// <param name="menuChar">The menu character, p = profile, s = savereload</param>
    public void Initialize(char menuChar)
    {
        // Stored for Update, which reads it every frame to choose between UpdateProfileMenu and
        // UpdateSaveMenu.
        _menuIsFor = menuChar;

        //Initialize objects if required
        if (!_isProfilePageInit)
        {
            // Every one-time step sits in this block: the 16:10 layout shift, tweeners for the
            // profile objects and bars, and the first draw of the spirit buttons. Later openings
            // only refresh text and choose the mode.
            SixteenTenAspectRatioCheck();
            _emptyCounter = 0;
            // Taken before any tab switch changes _previousPage, so this keeps the starting tab
            // assigned in the scene.
            _startingPageCache = _previousPage;
            //Level
            _playerController = PlayerController.Instance;

            //Allocations
            _profileTweenObjects = new Tweener[translateOutOfScreenObjects.Length];

            //Parse data
            for (int i = 0; i < translateOutOfScreenObjects.Length; i++)
            {
                // The first eight objects mirror active spirit slots 0 to 7, so AllySpiritList_
                // needs at least eight entries; a null slot draws as an empty button.
                if (i < 8) //spirits
                {
                    AllySpirit theSpirit = _playerController.Player.ActiveSpirits.AllySpiritList_[i];
                    InitButton(translateOutOfScreenObjects[i].MyTransform, theSpirit);
                }

                //Open up to the sides
                if (i == 8) //Save
                {
                    // Each tween targets the object's scene position plus an offset and fades the
                    // object in, so the scene places these objects off screen and faded. Pausing
                    // with AutoKill(false) lets the tween be played forward and backward any
                    // number of times. Index 8 rises 300 units, for example from y -900 to -600.
                    _profileTweenObjects[i] = HOTween.To(translateOutOfScreenObjects[i], TWEEN_DURATION
                        , new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x
                        , translateOutOfScreenObjects[i].position.y + 300, translateOutOfScreenObjects[i].position.z))
                        .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
                }
                else if (i == 0 || i == 1 || i == 4 || i == 5) //Spirits and Connsumables
                {
                    // Indices 0, 1, 4 and 5 slide right by 500 (for example x -1200 to -700);
                    // every other index slides left by 500.
                    _profileTweenObjects[i] = HOTween.To(translateOutOfScreenObjects[i], TWEEN_DURATION
                        , new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x + 500
                        , translateOutOfScreenObjects[i].position.y, translateOutOfScreenObjects[i].position.z))
                        .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
                }
                else
                {
                    _profileTweenObjects[i] = HOTween.To(translateOutOfScreenObjects[i], TWEEN_DURATION
                        , new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x - 500
                        , translateOutOfScreenObjects[i].position.y, translateOutOfScreenObjects[i].position.z))
                        .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
                }
            }
            // The bottom bar rises 300 and the top bar drops 300 into view. Of the two character
            // art pieces below, minzyAlpha moves 300 left and mindyAlpha 300 right, each fading
            // in.
            _botUITweener = HOTween.To(botUI, TWEEN_DURATION, new TweenParms().Prop("position",
                                new Vector3(botUI.position.x, botUI.position.y + 300, botUI.position.z))
                                .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            _topUITweener = HOTween.To(topUI, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(topUI.position.x, topUI.position.y - 300, topUI.position.z))
                .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            _minzyTweener = HOTween.To(minzyAlpha, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(minzyAlpha.position.x - 300, minzyAlpha.position.y, minzyAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _mindyTweener = HOTween.To(mindyAlpha, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(mindyAlpha.position.x + 300, mindyAlpha.position.y, mindyAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            _isProfilePageInit = true;
        }

        //Set values (Level and currency)
        mainCharLevelText.text = _playerController.Player.Level_.ToString("00");
        // The level was formatted with "00", so level 7 shows as "07" and 123 stays "123". Each
        // tk2dTextMesh needs Commit after its text changes to rebuild its mesh.
        mainCharLevelText.Commit();
        currencyText.text = _playerController.GetCoins().ToString();
        currencyText.Commit();

        //Spirit buttons are only clickable in the profile menu
        _turnOffRaycast = false;
        // Loops over the eight spirit buttons. Their colliders are on only in 'p' mode, so the
        // save menu shows spirits without making them clickable. The break leaves index 8 onward
        // untouched.
        for (int i = 0; i < translateOutOfScreenObjects.Length; i++)
        {
            if (i == 8)
            {
                break;
            }

            if (menuChar == 'p')
            {
                translateOutOfScreenObjects[i].collider.enabled = true;
            }
            else
            {
                translateOutOfScreenObjects[i].collider.enabled = false;
            }
        }

        //Check for Profile or Save and Reload menu
        if (menuChar == 'p')
        {
            // Each opening of the profile starts the help tooltips at page one, lands on the
            // Profile page and restores the starting tab highlight.
            _tTPageNumber = 1;
            _page = Page.Profile;
            _previousPageName = "ProfileText";
            _previousPage = _startingPageCache;
            profileTextGroup.SetActive(true);
        }
        else if (menuChar == 's')
        {
            // The Save and Load button tweeners are built on the first save-menu opening only,
            // since they offset from the buttons' current positions.
            if (!_isSaveLoadButtonInit)
            {
                saveLoadButtonContainer.SetActive(true);
                _loadButtonTweener = HOTween.To(loadButtonAlpha, TWEEN_DURATION, new TweenParms().Prop("position",
                    new Vector3(loadButtonAlpha.position.x, loadButtonAlpha.position.y + 300, loadButtonAlpha.position.z))
                    .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
                _saveButtonTweener = HOTween.To(saveButtonAlpha, TWEEN_DURATION, new TweenParms().Prop("position",
                    new Vector3(saveButtonAlpha.position.x, saveButtonAlpha.position.y + 300, saveButtonAlpha.position.z))
                    .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
                _isSaveLoadButtonInit = true;
            }

            // The save menu opens on slot P1, whose tab is savePreviousPage.
            _page = Page.P1;
            _previousPageName = "Profile1Text";
            saveTextGroup.SetActive(true);
            _previousPage = savePreviousPage;
        }

        // Highlights the starting tab of the chosen mode.
        _previousPage.ChangeFontData(true);
        // Blocks BackClicked until TweenXPSectionIn or TweenSaveSectionIn finishes the opening
        // animation and clears this flag.
        _isBusyTweening = true;
        if (menuChar == 'p')
        {
            StartCoroutine(TweenXPSectionIn());
        }
        else if (menuChar == 's')
        {
            // The P1 save file is loaded and drawn on the spirit buttons before the section tweens
            // in.
            SwitchSaveProfile();
            StartCoroutine(TweenSaveSectionIn());
        }
    }

    /// <summary>
    /// Initializes a button. Usually during initialization or after swapping.
    /// </summary>
    /// <param name="buttonTransform">Button transform.</param>
    /// <param name="theSpirit">The spirit.</param>
    private void InitButton(Transform buttonTransform, AllySpirit theSpirit)
    {
        // Draws one spirit button from its children: the "SpiritSprite" portrait, the "Fill" exp
        // bar and the first text mesh for the level. It then renames the button to the spirit's
        // name. Click handlers and drags later look the spirit up by that name, so the rename is
        // what ties a button to its spirit.
        Component[] spriteList = buttonTransform.GetComponentsInChildren(typeof(tk2dSprite));
        //Set Spirit Sprite
        foreach (Component theSprite in spriteList)
        {
            // The length check plus Contains amounts to an exact name match. Portrait sprites are
            // named "profile_" plus the lower-case spirit name.
            if (theSprite.name.Length == "SpiritSprite".Length && theSprite.name.Contains("SpiritSprite"))
            {
                if (theSpirit != null)
                {
                    ((tk2dSprite)theSprite).SetSprite("profile_" + theSpirit.Name_.ToLower());
                }
                else
                {
                    ((tk2dSprite)theSprite).SetSprite("profile_empty");
                }
                break;
            }
        }

        //Set fill
        spriteList = buttonTransform.GetComponentsInChildren(typeof(tk2dClippedSprite));
        foreach (Component theSprite in spriteList)
        {
            if (theSprite.name.Length == "Fill".Length && theSprite.name.Contains("Fill"))
            {
                // clipBottomLeft.x clips that fraction of the sprite from the left, so 1 hides the
                // bar of an empty slot. A spirit named exactly "Empty", as SwitchSaveProfile
                // passes for blank saves, also counts as empty.
                if (theSpirit == null || (theSpirit.Name_.Length == "Empty".Length && theSpirit.Name_.Equals("Empty")))
                {
                    ((tk2dClippedSprite)theSprite).clipBottomLeft = new Vector2(1.0F, 0.0F);
                }
                else
                {
                    // ExpToNextLevel_ over TotalExpToNextLevel_, for example 300 / 1000 = 0.3,
                    // clips the left 30% of the bar. The cast keeps the division fractional when
                    // both values are integers.
                    float expPercent = (float)theSpirit.ExpToNextLevel_ / theSpirit.TotalExpToNextLevel_;
                    ((tk2dClippedSprite)theSprite).clipBottomLeft = new Vector2(expPercent, 0.0F);
                }
                break;
            }
        }

        // The first tk2dTextMesh found under the button is taken as its level text.
        tk2dTextMesh lvlTM = (tk2dTextMesh)buttonTransform.GetComponentInChildren(typeof(tk2dTextMesh));
        if (theSpirit == null)
        {
            lvlTM.text = "00";
            buttonTransform.name = "Empty"; //Set empty button name so we can check when clicked we don't click on empty
        }
        else
        {
            lvlTM.text = theSpirit.Level_.ToString("00");
            buttonTransform.name = theSpirit.Name_;
        }
        // Empty buttons get a running suffix (Empty0, Empty1 and so on), so no two share a name;
        // click and drag checks look only at the "Empty" prefix. _emptyCounter is reset only in
        // Initialize's one-time block, so the suffix keeps growing across refreshes.
        if (buttonTransform.name.Length == "Empty".Length && buttonTransform.name.Contains("Empty"))
        {
            buttonTransform.name += _emptyCounter.ToString();
            _emptyCounter++;
        }
    }

    /// <summary>
    /// Inits the skill button with stats. Not TweenAlpha
    /// </summary>
    /// <param name="btnTransform">Button Transform</param>
    private void InitSkillButton(Transform btnTransform)
    {
        // Redraws a skill button purely from its GameObject name. The "Image" child gets the icon
        // and the child whose name contains "Cons" gets the cost, both read by reflection from the
        // class named "Skill" plus the button name, for example "SkillFire" for a button named
        // "Fire". Names containing "Empty" get the empty icon and a hidden cost.
        Component[] spriteList = btnTransform.GetComponentsInChildren(typeof(tk2dSprite));
        foreach (tk2dSprite sprite in spriteList)
        {
            if (sprite.name.Equals("Image"))
            {
                if (!btnTransform.name.Contains("Empty"))
                {
                    sprite.SetSprite(WingedSakuraDefence.Instance.InvokeMethod("Skill" + btnTransform.name, "GetImageName", null).ToString());
                }
                else
                {
                    sprite.SetSprite("empty_icon");
                }
                break;
            }
        }

        spriteList = btnTransform.GetComponentsInChildren(typeof(tk2dTextMesh));
        foreach (tk2dTextMesh tm in spriteList)
        {
            if (tm.name.Contains("Cons"))
            {
                if (!btnTransform.name.Contains("Empty"))
                {
                    // EnergyConversion shows its GetSpritualEnergyCost value; every other skill
                    // shows GetEnergyReflection. Either value is converted to a whole number for
                    // display.
                    if (btnTransform.name.Equals("EnergyConversion"))
                    {
                        tm.text = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + btnTransform.name, "GetSpritualEnergyCost", null)).ToString();
                    }
                    else
                    {
                        tm.text = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + btnTransform.name, "GetEnergyReflection", null)).ToString();
                    }
                    tm.renderer.enabled = true;
                }
                else
                {
                    tm.renderer.enabled = false;
                }
                
                break;
            }
        }
    }

    /// <summary>
    /// Instantiates the spirit page and set the first 14 spirits visible in the scene.
    /// These are not referenced, so programatically instantiated.
    /// </summary>
    private void InstantiateSpiritPage()
    {
        // Built once: a two-row grid of buttons for every owned spirit not named "Empty", each
        // with a fade tweener, plus the scroll range. Later calls only refresh through
        // RefreshSpiritPage.
        if (!_isSpiritPageInit)
        {
            _minSpiritThumbX = thumb.position.x;
            // The thumb travels 540 world units right from its scene position, the span
            // UpdateThumbnail maps onto the scroll range.
            _maxSpiritThumbX = _minSpiritThumbX + 540.0F;
            _spiritPageTransformButton = new List<Transform>();
            _spiritContainerDestination = spiritContainer.localPosition.x;
            _spiritContainerStartX = spiritContainer.localPosition.x;
            int counter = 0;

            // The spirits are then ordered by level, highest first, and within a level by
            // ExpToNextLevel_ ascending. RefreshSpiritPage later re-sorts by Exp_.
            _ownedSpirits = _playerController.Player.GetAllSpirits();
            //Sort by level and exp
            _ownedSpirits = _ownedSpirits.OrderByDescending(a => a.Level_).ThenBy(a => a.ExpToNextLevel_).ToList();

            // Sized by the owned count and filled by counter, which advances only for spirits that
            // get a button.
            _spiritTweenObjects = new Tweener[_ownedSpirits.Count];
            foreach (AllySpirit theSpirit in _ownedSpirits)
            {
                if (theSpirit.Name_.Length != "Empty".Length || !(theSpirit.Name_.Contains("Empty")))
                {
                    Vector3 btnPos = Vector3.zero;
                    // Even counters fill the top row and odd ones the row 275 below. The column is
                    // counter / 2 in integer division, with columns 250 apart starting at x 250;
                    // counter 5, for example, sits in column 2 at (750, -275).
                    if (counter % 2 == 0)
                    {
                        btnPos = new Vector3(((counter / 2) * 250) + 250.0F, 0.0F, 0.0F);
                    }
                    else
                    {
                        btnPos = new Vector3(((counter / 2) * 250) + 250.0F, -275.0F, 0.0F);
                    }

                    //Create button from prefab
                    Transform scrollButtonTransform = ((GameObject)Instantiate(profileSpiritButtonPrefab, Vector3.zero, Quaternion.identity)).transform;
                    // Parenting after instantiating at the origin and then setting localPosition
                    // places the button relative to spiritContainer.
                    _spiritPageTransformButton.Add(scrollButtonTransform);
                    scrollButtonTransform.parent = spiritContainer.transform;
                    scrollButtonTransform.localPosition = btnPos;

                    //Initialize button
                    InitButton(scrollButtonTransform, theSpirit);

                    Alpha buttonAlpha = (Alpha)scrollButtonTransform.GetComponent(typeof(Alpha));
                    // Spirit buttons only fade; the container holds their positions.
                    _spiritTweenObjects[counter] = HOTween.To(buttonAlpha, TWEEN_DURATION, new TweenParms().Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
                    counter++;
                }
            }

            //Init parameters for scrolling
            _maxSpiritScroll = _spiritContainerStartX;
            // Seven columns of two rows, fourteen buttons, fit on screen. Beyond that the
            // multiplier is the number of extra columns, rounded up. With 17 spirits: 3 / 2 = 1.5,
            // odd, so add 0.5 to get 2, and _maxSpiritScroll = 250 * 2 + 75 = 575. With 16 spirits
            // the multiplier is 1 and the range is 325.
            if (counter > 14)
            {
                float multiplier = ((counter - 14.0F) / 2.0F);
                if ((counter - 14.0F) % 2 != 0)
                {
                    multiplier += 0.5F;
                }
                _maxSpiritScroll = 250.0F * multiplier + 75.0F;
                scroll.gameObject.SetActive(true);
                _spiritThumbAlpha = HOTween.To(scroll.GetComponent(typeof(Alpha)), TWEEN_DURATION, new TweenParms().Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            }

            _isSpiritPageInit = true;
        }
        else
        {
            //Don't reinstantiate page, just refresh it if needed
            RefreshSpiritPage();
        }
    }

    /// <summary>
    /// Initializes the display spirit info page, when a spirit is clicked in the spirit page
    /// </summary>
    /// <param name="allySpirit">Clicked spirit</param>
    private void InitializeDisplaySpiritInfoPage(AllySpirit allySpirit)
    {
        // Shows spirit info for allySpirit. The first call builds a button copy, the exp and name
        // texts, the six stat boxes and four tweeners. Later calls redraw the button and texts
        // only when the spirit changed, and rewrite stats and equipment slots every time.
        spiritDisplayContainer.gameObject.SetActive(true);
        if (!_isSpiritDisplayPageInit)
        {
            //Init to main menu
            _spiritInfoTweenObjects = new Tweener[NUMBER_OF_SPIRIT_INFO_TWEENS];
            // A copy of the spirit button prefab, placed at (-300, -150) in the info container.
            // Its collider stays off until the ChangeSpirit view enables it for dragging.
            _displaySpiritButtonCache = (ButtonInfo)((GameObject)Instantiate(profileSpiritButtonPrefab, Vector3.zero, Quaternion.identity)).GetComponent(typeof(ButtonInfo));
            _displaySpiritButtonCache.MyTransform.parent = spiritDisplayContainer.transform;
            _displaySpiritButtonCache.MyTransform.localPosition = new Vector3(-300.0F, -150.0F, 0.0F);
            InitButton(_displaySpiritButtonCache.MyTransform, allySpirit);
            _displaySpiritButtonCache.draggable = true;
            _displaySpiritButtonCache.collider.enabled = false;

            // The button copy, exp text and name text each slide 350 right while fading in; the
            // stat container slides 500 left.
            _spiritInfoTweenObjects[0] = HOTween.To((Alpha)_displaySpiritButtonCache.GetComponent(typeof(Alpha))
                ,TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(_displaySpiritButtonCache.MyTransform.position.x + 350
                , _displaySpiritButtonCache.MyTransform.position.y
                , _displaySpiritButtonCache.MyTransform.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            Alpha tempAlpha = (Alpha)infoExpTextMesh.GetComponent(typeof(Alpha));
            _spiritInfoTweenObjects[1] = HOTween.To(tempAlpha, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(tempAlpha.position.x + 350, tempAlpha.position.y, tempAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            // Level 99 shows MAX. Otherwise "N0" groups thousands, so 12345 becomes "12,345" under
            // an English culture.
            if (allySpirit.Level_ == 99)
            {
                infoExpTextMesh.text = "MAX";
            }
            else
            {
                infoExpTextMesh.text = allySpirit.ExpToNextLevel_.ToString("N0") + " EXP\nTo Next Level";
            }

            Alpha tempAlpha2 = (Alpha)nameTextMesh.GetComponent(typeof(Alpha));
            _spiritInfoTweenObjects[2] = HOTween.To(tempAlpha2, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(tempAlpha2.position.x + 350, tempAlpha2.position.y, tempAlpha2.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            nameTextMesh.text = string.Empty;
            // Puts a space before every capital letter, so a name written as "AbcDef" displays as
            // " Abc Def", leading space included.
            foreach (char c in allySpirit.Name_)
            {
                if (char.IsUpper(c) && allySpirit.Name_.Length > 0)
                {
                    nameTextMesh.text += " " + c;
                }
                else
                {
                    nameTextMesh.text += c;
                }
            }
            nameTextMesh.Commit();

            //Stat stuffs (because not a TweenAlpha must do it separately)
            Alpha statAlpha = (Alpha)statContainer.GetComponent(typeof(Alpha));
            // Twelve slots, sized for InitStatBoxes' i * 2 + 1 indexing of six value texts.
            _statBoxTextMeshes = new tk2dTextMesh[12];
            // Called before _isSpiritDisplayPageInit is set and with a non-null Alpha, which is
            // the case that makes InitStatBoxes create the boxes.
            InitStatBoxes(statAlpha, allySpirit);
            _spiritInfoTweenObjects[3] = HOTween.To(statAlpha, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(statAlpha.position.x - 500, statAlpha.position.y, statAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            _isSpiritDisplayPageInit = true;
        }
        else
        {
            //Just refresh data
            if (_displaySpiritButtonCache != null)
            {
                // Length plus Contains amounts to equality with the spirit's name, which
                // InitButton gave the copy, so only a different spirit triggers the redraw.
                if (_displaySpiritButtonCache.name.Length != allySpirit.Name_.Length
                                 || !_displaySpiritButtonCache.name.Contains(allySpirit.Name_))
                {
                    InitButton(_displaySpiritButtonCache.MyTransform, allySpirit);

                    if (allySpirit.Level_ == 99)
                    {
                        infoExpTextMesh.text = "MAX";
                    }
                    else
                    {
                        infoExpTextMesh.text = allySpirit.ExpToNextLevel_.ToString("N0") + " EXP\nTo Next Level";
                    }

                    nameTextMesh.text = string.Empty;
                    foreach (char c in allySpirit.Name_)
                    {
                        if (char.IsUpper(c) && allySpirit.Name_.Length > 0)
                        {
                            nameTextMesh.text += " " + c;
                        }
                        else
                        {
                            nameTextMesh.text += c;
                        }
                    }
                    nameTextMesh.Commit();
                }
            }
            // Stats depend on current equipment, so they are rewritten on every visit. The null
            // Alpha tells InitStatBoxes not to create boxes.
            InitStatBoxes(null, allySpirit);
        }

        //Equip stuffs regardless
        equipSlot[0].Init(allySpirit.WeaponSlot);
        // Both slots are re-initialized on each call, first-time or not, since equipment can
        // change between visits.
        equipSlot[1].Init(allySpirit.AccessorySlot);
    }

    /// <summary>
    /// Inits the change skill page.
    /// </summary>
    private void InitChangeSkillPage()
    {
        // Builds the assign-skills buttons on first use. Later it rebuilds them only when learning
        // or removing a skill has set _changeSkillPageRefresh.
        if (!_isChangeSkillInit)
        {
            _profileSkillButtons = new List<Transform>();
            _profileHotkeyButtons = new List<Transform>();
            _changeSkillPageTweeners = new List<Tweener>();
            InitChangeSkill(false);
            _isChangeSkillInit = true;
            _changeSkillPageRefresh = false;
        }
        else
        {
            if (_changeSkillPageRefresh)
            {
                InitChangeSkill(true);
                _changeSkillPageRefresh = false;
            }
        }
    }

    /// <summary>
    /// Inits the change skill.
    /// </summary>
    /// <param name="isRefresh">If set to <c>true</c> is refresh.</param>
    private void InitChangeSkill(bool isRefresh)
    {
        // Count of the active skill list, used to hide slot images beyond it.
        int numOfSkills = _playerController.Player.ActiveSkills.SkillDataList_.Count();

        if (isRefresh)
        {
            // A refresh creates new tweeners from the buttons' current positions, so the old ones
            // are killed first to stop two tweens driving the same button.
            foreach (Tweener t in _changeSkillPageTweeners)
            {
                t.Kill();
            }
            _changeSkillPageTweeners.Clear();
        }

        //Active skill page
        for (int i = 0; i < 4; i++)
        {
            Transform hotkeyBtn = null;
            if (!isRefresh)
            {
                hotkeyBtn = ((GameObject)Instantiate(skillProfileButton, Vector3.zero, Quaternion.identity)).transform;
                hotkeyBtn.parent = changeSkillContainer.transform;
                // Hotkey slots sit in one row, 200 apart, starting at x 540 and y 850. The index
                // is 1-based because CheckInput treats index 0 as "not a hotkey slot"; i = 2, for
                // example, gives x 940 and index 3.
                hotkeyBtn.localPosition = new Vector3(200 * i + 540, 850.0F, 0.0F);
                hotkeyBtn.GetComponent<ButtonInfo>().index = i + 1;
            }
            else
            {
                hotkeyBtn = _profileHotkeyButtons[i];
            }
            Alpha tAlpha = (Alpha)hotkeyBtn.GetComponent(typeof(Alpha));
            // Each button, hotkey or inactive, drops 200 and fades in when played forward.
            _changeSkillPageTweeners.Add(HOTween.To(tAlpha, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(tAlpha.position.x, tAlpha.position.y-200, tAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false)));

            Component[] spriteList = hotkeyBtn.GetComponentsInChildren(typeof(tk2dSprite));
            foreach (tk2dSprite sprite in spriteList)
            {
                if (sprite.name.Equals("Image"))
                {
                    // Slots beyond the active list's count get a hidden image. Both empty cases
                    // are named with the slot number followed by "Empty", such as "2Empty": six
                    // characters long, which is what the "#Empty" length checks in UpdateDrag and
                    // UpdateSkillHover match.
                    if (i + 1 <= numOfSkills)
                    {
                        if (!_playerController.Player.ActiveSkills.SkillDataList_[i].Name_.Contains("Empty"))
                        {
                            string skillName = _playerController.Player.ActiveSkills.SkillDataList_[i].Name_;
                            hotkeyBtn.name = skillName;
                            sprite.SetSprite(WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillName, "GetImageName", null).ToString());
                        }
                        else
                        {
                            hotkeyBtn.name = i + "Empty";
                            sprite.SetSprite("empty_icon");
                        }
                    }
                    else
                    {
                        hotkeyBtn.name = i + "Empty";
                        sprite.renderer.enabled = false;
                    }
                    break;
                }
            }

            spriteList = hotkeyBtn.GetComponentsInChildren(typeof(tk2dTextMesh));
            foreach (tk2dTextMesh tm in spriteList)
            {
                // The "Hotkey" text shows the key bound to slot i. Every other text mesh on the
                // button shows the skill's cost, or nothing for an empty slot.
                if (tm.name.Equals("Hotkey"))
                {
                    tm.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSkillHotkeyInString(i);
                    tm.Commit();
                }
                else
                {
                    if (!hotkeyBtn.name.Contains("Empty"))
                    {
                        if (hotkeyBtn.name.Equals("EnergyConversion"))
                        {
                            tm.text = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + hotkeyBtn.name, "GetSpritualEnergyCost", null)).ToString();
                        }
                        else
                        {
                            tm.text = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + hotkeyBtn.name, "GetEnergyReflection", null)).ToString();
                        }

                    }
                    else
                    {
                        tm.text = string.Empty;
                    }
                    tm.Commit();
                }
            }

            if (!isRefresh)
            {
                _profileHotkeyButtons.Add(hotkeyBtn);
            }
        }



        int selectedRow = 0;
        int selectedColumn = 0;

        int numOfInactiveSkills = _playerController.Player.InActiveSkills.SkillDataList_.Count;
        int divideBy = numOfInactiveSkills;
        // At most six buttons per row; divideBy is also used to center the rows below.
        if (numOfInactiveSkills > 6)
        {
            divideBy = 6;
        }

        // On a refresh with fewer inactive skills than pooled buttons, the buttons from the start
        // index on are hidden. Any of them still needed is switched back on by the SetActive(true)
        // in the loop below.
        if (isRefresh && numOfInactiveSkills < _profileSkillButtons.Count)
        {
            if (numOfInactiveSkills == 0)
            {
                for (int i = numOfInactiveSkills; i < _profileSkillButtons.Count; i++)
                {
                    _profileSkillButtons[i].gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = numOfInactiveSkills - 1; i < _profileSkillButtons.Count; i++)
                {
                    _profileSkillButtons[i].gameObject.SetActive(false);
                }
            }
        }

        //Inactive skill pages
        for (int i = 0; i < numOfInactiveSkills; i++)
        {
            // A new row starts every six buttons: i = 6 begins row 1 at column 0.
            if (i != 0 && i % 6 == 0)
            {
                selectedRow++;
                selectedColumn = 0;
            }

            Transform skillBtn = null;
            if (!isRefresh)
            {
                skillBtn = ((GameObject)Instantiate(skillProfileButton, Vector3.zero, Quaternion.identity)).transform;
                skillBtn.parent = changeSkillContainer.transform;
            }
            else if(i >= _profileSkillButtons.Count)
            {
                // On a refresh with more skills than pooled buttons, the pool grows here; the
                // non-refresh path adds its buttons after positioning instead.
                skillBtn = ((GameObject)Instantiate(skillProfileButton, Vector3.zero, Quaternion.identity)).transform;
                skillBtn.parent = changeSkillContainer.transform;
                _profileSkillButtons.Add(skillBtn);
            }
            else
            {
                skillBtn = _profileSkillButtons[i];
            }

            skillBtn.gameObject.SetActive(true);
            // Centers the row with (1920 - 200 * divideBy) / 2 - 20 in integer arithmetic: 4
            // skills give 540, six or more give 340. Each row sits 200 lower, starting at y 647.
            float xOffSet = (1920 - (200 * divideBy))/2 - 20;
            skillBtn.localPosition = new Vector3(200 * selectedColumn++ + xOffSet, 647.0F - (200 * selectedRow), 0.0F);
            if (!isRefresh)
            {
                _profileSkillButtons.Add(skillBtn);
            }

            Alpha tAlpha = (Alpha)skillBtn.GetComponent(typeof(Alpha));
            _changeSkillPageTweeners.Add(HOTween.To(tAlpha, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(tAlpha.position.x, tAlpha.position.y - 200, tAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false)));

            Component[] spriteList = skillBtn.GetComponentsInChildren(typeof(tk2dSprite));
            foreach (tk2dSprite sprite in spriteList)
            {
                if (sprite.name.Equals("Image"))
                {
                    string skillName = _playerController.Player.InActiveSkills.SkillDataList_[i].Name_;
                    skillBtn.name = skillName;
                    // Inactive buttons are named after their skill, which drags, swaps and
                    // tooltips read.
                    sprite.SetSprite(WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillName, "GetImageName", null).ToString());
                    break;
                }
            }

            spriteList = skillBtn.GetComponentsInChildren(typeof(tk2dTextMesh));
            foreach (tk2dTextMesh tm in spriteList)
            {
                if (tm.name.Equals("Hotkey"))
                {
                    // Inactive skills have no hotkey, so that label is hidden.
                    tm.gameObject.SetActive(false);
                }
                else
                {
                    if (skillBtn.name.Equals("EnergyConversion"))
                    {
                        tm.text = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillBtn.name, "GetSpritualEnergyCost", null)).ToString();
                    }
                    else
                    {
                        tm.text = Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + skillBtn.name, "GetEnergyReflection", null)).ToString();
                    }
                    tm.Commit();
                }
            }
        }
        _isChangeSkillInit = true;
        _changeSkillPageRefresh = false;
    }

    /// <summary>
    /// Inits the stat boxes.
    /// </summary>
    /// <param name="a">Must be null after the first wave</param>
    /// <param name="allySpirit">Ally spirit.</param>
    private void InitStatBoxes(Alpha a, AllySpirit allySpirit)
    {
        // Six stat boxes in two rows of three. The first call, made before
        // _isSpiritDisplayPageInit is set and with an Alpha, instantiates the boxes, names them,
        // sets their icons and caches each value text mesh. Later calls only rewrite the cached
        // values. The description text is refreshed either way.
        int selectedRow = 0;
        for (int i = 0; i < 6; i++)
        {

            Transform statBox = null;
            if (!_isSpiritDisplayPageInit && a!=null)
            {
                statBox = ((GameObject)Instantiate(spiritInfoBox, Vector3.zero, Quaternion.identity)).transform;
                //Init alpha
                Component[] list = statBox.GetComponentsInChildren(typeof(TweenAlpha));
                // Binding every TweenAlpha in the box to the container's Alpha makes the boxes
                // fade with the stat container tween.
                foreach (Component comp in list)
                {
                    ((TweenAlpha)comp).alpha = a;
                }
                // selectedRow becomes 1 at i = 0 and 2 at i = 3. Boxes sit 210 apart from x 660,
                // at y -70 or -400, so i = 4 lands at (870, -400).
                if ((i % 3) == 0)
                {
                    selectedRow++;
                }

                statBox.parent = statContainer;
                //Set position
                if (selectedRow == 2)
                {
                    statBox.localPosition = new Vector3(210 * (i - 3) + 660, -330 * selectedRow + 260, 0.0F);
                }
                else
                {
                    statBox.localPosition = new Vector3(210 * i + 660, -330 * selectedRow + 260, 0.0F);
                }
            }
            

            // statBox is assigned only by the creation block above, so this branch relies on that
            // block having run in the same call.
            if (!_isSpiritDisplayPageInit)
            {
                //Set icons
                tk2dSprite icon = (tk2dSprite)statBox.GetComponent(typeof(tk2dSprite));
                switch (i)
                {
                    case 0:
                        icon.SetSprite("atk_icon");
                        statBox.name = "AtkStat";
                        break;
                    case 1:
                        icon.SetSprite("armor_pen_icon");
                        statBox.name = "APenStat";
                        break;
                    case 2:
                        icon.SetSprite("speed_icon");
                        statBox.name = "AtkSpeedStat";
                        break;
                    case 3:
                        icon.SetSprite("cooldown_icon");
                        statBox.name = "CDStat";
                        break;
                    case 4:
                        icon.SetSprite("fieldtime_icon");
                        statBox.name = "FTStat";
                        break;
                    case 5:
                        icon.SetSprite("spiritualenergy_icon");
                        statBox.name = "SEStat";
                        break;
                }

                Component[] list2 = statBox.GetComponentsInChildren(typeof(tk2dTextMesh));
                foreach (Component tm in list2)
                {
                    string value = string.Empty;

                    // Only the text mesh named exactly "RiTM" receives the value; its slot in the
                    // cache is i * 2 + 1.
                    if (tm.name.Length == "RiTM".Length && tm.name.Contains("RiTM"))
                    {
                        switch (i)
                        {
                            case 0:
                                // Damage and armor penetration are whole numbers via "N0". Attack
                                // speed, cooldown and field time show two decimals with an "s"
                                // (1.5 becomes "1.50s"). Spiritual energy uses plain ToString.
                                value = allySpirit.GetDamage(false).ToString("N0");
                                break;
                            case 1:
                                value = allySpirit.GetArmorPen(false).ToString("N0");
                                break;
                            case 2:
                                value = allySpirit.GetAtkSpeed(false).ToString("N2") + "s";
                                break;
                            case 3:
                                value = allySpirit.GetCD(false).ToString("N2") + "s";
                                break;
                            case 4:
                                value = allySpirit.GetFT(false).ToString("N2") + "s";
                                break;
                            case 5:
                                value = allySpirit.GetSE(false).ToString();
                                break;
                        }
                        ((tk2dTextMesh)tm).text = value;
                        ((tk2dTextMesh)tm).Commit();
                        _statBoxTextMeshes[i * 2 + 1] = (tk2dTextMesh)tm;
                    }
                }
            }
            else
            {
                string value = string.Empty;
                switch (i)
                {
                    case 0:
                        value = allySpirit.GetDamage(false).ToString("N0");
                        break;
                    case 1:
                        value = allySpirit.GetArmorPen(false).ToString("N0");
                        break;
                    case 2:
                        value = allySpirit.GetAtkSpeed(false).ToString("N2") + "s";
                        break;
                    case 3:
                        value = allySpirit.GetCD(false).ToString("N2") + "s";
                        break;
                    case 4:
                        value = allySpirit.GetFT(false).ToString("N2") + "s";
                        break;
                    case 5:
                        value = allySpirit.GetSE(false).ToString();
                        break;
                }
                // Writes through the cached mesh, the same odd slot the first call filled.
                _statBoxTextMeshes[i * 2 + 1].text = value;
                _statBoxTextMeshes[i * 2 + 1].Commit();
            }
        }

        spiritDescriptionTM.text = allySpirit.GetDescription();
    }

    /// <summary>
    /// Initializes the HTM.
    /// </summary>
    private void InitHTMs()
    {
        // Fills the eight hotkey labels from the spirit skill slot bindings once, then shows the
        // container and fades it in on every call. Labels 1HTM to 4HTM take SpiritSkillSlot1 to 4,
        // and 5HTM to 8HTM take the _2 variants, each formatted by WSStatic.GetFormatString.
        if (!_isHTMInit)
        {
            htmContainer.gameObject.SetActive(true);
            // This fade lasts TWEEN_DURATION - 0.1, about 0.03 seconds.
            _htmTween = HOTween.To(htmContainer.GetComponent(typeof(Alpha)), TWEEN_DURATION - 0.1F, new TweenParms().Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            Component[] tmList = htmContainer.GetComponentsInChildren(typeof(tk2dTextMesh));
            foreach (tk2dTextMesh tm in tmList)
            {
                switch (tm.name)
                {
                    case "1HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot1.ToString());
                        tm.Commit();
                        break;
                    case "2HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot2.ToString());
                        tm.Commit();
                        break;
                    case "3HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot3.ToString());
                        tm.Commit();
                        break;
                    case "4HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot4.ToString());
                        tm.Commit();
                        break;
                    case "5HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot1_2.ToString());
                        tm.Commit();
                        break;
                    case "6HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot2_2.ToString());
                        tm.Commit();
                        break;
                    case "7HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot3_2.ToString());
                        tm.Commit();
                        break;
                    case "8HTM":
                        tm.text = WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot4_2.ToString());
                        tm.Commit();
                        break;
                }
            }
            _isHTMInit = true;
        }
        else
        {
            htmContainer.gameObject.SetActive(true);
        }
        _htmTween.PlayForward();
    }

    /// <summary>
    /// Inits the bag tween objects.
    /// </summary>
    private void InitBagTweenObjects()
    {
        // Builds the three bag tweeners and the thumb range once. Both the bag and the
        // achievements page call it, since the achievements page uses the same scroll bar.
        if (_bagTweenObjects == null)
        {
            _minBagThumbY = bagThumb.position.y;
            // The bag thumb moves 540 down from its scene position.
            _maxBagThumbY = _minBagThumbY - 540.0F;
            _bagTweenObjects = new Tweener[NUMBER_OF_BAG_TWEENS];
            _bagTweenObjects[0] = HOTween.To(bagContainer, TWEEN_DURATION, new TweenParms().Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            // The left panel slides 500 right and the scroll bar 400 left as they fade in.
            _bagTweenObjects[1] = HOTween.To(bagLeftSideContainer, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(bagLeftSideContainer.position.x + 500, bagLeftSideContainer.position.y, bagLeftSideContainer.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _bagTweenObjects[2] = HOTween.To(bagScroll, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(bagScroll.position.x - 400, bagScroll.position.y, bagScroll.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
        }
    }

    //When book is clicked, don't reallocate this function coz it's expensive
    //bagCategory - 0, All, 1, Equip, 2, Weapons, 3, Gifts, 4. Accessories, 5. Misc, 6 . Upgrade Only
    private IEnumerator InitBag(BagCategories bagCategory)
    {
        // The first call builds the pool and scroll state and allocates the item list. Later calls
        // reuse everything and reallocate only when WingedSakuraDefence.Instance.RefreshBag is
        // set. Both paths end by refreshing the equip labels and then either filtering again or
        // scrolling back to the top.
        if (!_isBagInit)
        {
            // Cleared so TweenInBagPage waits until AllocateDisplayItemList has placed items.
            _isBagTweenInit = false;
            _requireBagRefresh = false;
            _equippedTransform = new List<Transform>();
            //Sort it
            _playerController.Player.SortBag();
            // Input stays locked until the allocation is done.
            _turnOffRaycast = true;
            _bagCategory = bagCategory;

            // The All title is set here. Any other category leaves the title to UpdateBagFilters
            // and marks the filter as changed so the grid is laid out again.
            if (_bagCategory == BagCategories.All)
            {
                bagTitleTextMesh.text = "All";
                bagTitleTextMesh.Commit();
            }
            else
            {
                _hasBagFilterChanged = true;
            }

            _itemsGenerated = new List<Transform>();
            _activeFilterButtons = new List<ButtonInfo>();

            // World y of the grid before any scrolling; the scroll clamps and ResetBagPosition use
            // it.
            _bagContainerStartY = bagContainer.MyTransform.position.y;

            if (_bagPageGO == null)
            {
                _bagPageGO = bagContainer.MyTransform.parent.gameObject;
            }

            //False = not filtered, default
            _bagGradeFilter = new bool[6];
            _bagPageGO.SetActive(true);
            InitBagTweenObjects();

            //Allocate list
            yield return StartCoroutine(AllocateDisplayItemList());

            // The scroll bar is shown only if the allocated list is taller than two rows.
            if (_maxBagScroll != 0)
            {
                _bagTweenObjects[2].PlayForward();
            }
            else
            {
                _bagTweenObjects[2].PlayBackwards();
            }

            _isBagTweenInit = true;
            _turnOffRaycast = false;
            WingedSakuraDefence.Instance.RefreshBag = false;
            _isBagInit = true;

        }
        else
        {
            _bagPageGO.SetActive(true);
            _bagCategory = bagCategory;
            if (_bagCategory == BagCategories.All)
            {
                bagTitleTextMesh.text = "All";
                bagTitleTextMesh.Commit();
            }
            else
            {
                _hasBagFilterChanged = true;
            }

            // Reopening the bag clears the grade toggles and colors from the last visit.
            ResetBagButtonColors();
            _selectedBagCategoryBtn = null;
            //Do not reallocate, unless needed
            if (WingedSakuraDefence.Instance.RefreshBag)
            {
                // Reallocation is needed when items changed elsewhere, which RefreshBag signals.
                yield return StartCoroutine(AllocateDisplayItemList());
            }
        }

        // Runs before filtering so the EQ labels match the current equipment.
        RefreshEquippedItemCapacityLabels();
        //Filter out items
        if (_hasBagFilterChanged)
        {
            StartCoroutine(UpdateBagFilters());
        }
        else
        {
            ResetBagPosition();
        }
    }

    /// <summary>
    /// Fills _displayItemList from the inventory and from each spirit's equipped weapon and
    /// accessory, sorts it, and binds one pooled slot per entry: grid position, name with index
    /// prefix, icon, display name and quantity label. Unless the bag was opened from spirit info,
    /// it yields a frame after items 0, 20, 40 and so on, so large bags spread over frames.
    /// </summary>
    private IEnumerator AllocateDisplayItemList()
    {
        int selectedRow = 0;
        int selectedColumn = 0;
        int counter = 0;
        _itemCounter = 0;

        if (_displayItemList == null)
        {
            _displayItemList = new List<Item>();
        }
        else
        {
            // On later calls both lists are cleared. InitBag creates _equippedTransform before the
            // first call.
            _displayItemList.Clear();
            _equippedTransform.Clear();
        }

        //Iterate through items in the bag & equipped items
        _displayItemList.AddRange(_playerController.Player.InventoryItems.InventoryList_);
        // Equipped items are not in the inventory list, so they are appended from every owned
        // spirit's slots.
        foreach (AllySpirit aSpirit in _playerController.Player.GetAllSpirits())
        {
            if (aSpirit.WeaponSlot != null)
            {
                _displayItemList.Add(aSpirit.WeaponSlot);
            }

            if (aSpirit.AccessorySlot != null)
            {
                _displayItemList.Add(aSpirit.AccessorySlot);
            }
        }

        //Sort
        _displayItemList = _displayItemList.OrderBy(a => a.Name_).ThenByDescending(a => a.Grade_).ToList();
        for (int i = 0; i< _displayItemList.Count ;i++)
        {
            Item item = _displayItemList[i];
            bool _createdNew = false;
            Transform tempItemTransform;
            //Create new
            if (_itemsGenerated.Count > counter)
            {
                // Existing slots are reused by index. New ones are instantiated under the grid and
                // added to the pool after binding.
                tempItemTransform = _itemsGenerated[counter];
            }
            else
            {
                tempItemTransform = ((GameObject)(Instantiate(itemPrefab, Vector3.zero, Quaternion.identity))).transform;
                tempItemTransform.parent = bagContainer.MyTransform;
                _createdNew = true;
            }

            // Five columns per row, 280 apart, with rows 320 down: item 7 is in row 1, column 2,
            // at (560, -320).
            if (i != 0 && i % 5 == 0)
            {
                selectedRow++;
                selectedColumn = 0;
            }
            Vector3 newPos = new Vector3((selectedColumn++ * 280.0F), (selectedRow * -320.0F), 0.0F);
            tempItemTransform.localPosition = newPos;

            // The index is prefixed so handlers can recover the entry: item 12 named Sword becomes
            // "12Sword". _itemCounter equals i here, since both start at 0 and advance once per
            // item.
            tempItemTransform.name = (_itemCounter++) + item.Name_;

            // Binding the slot's TweenAlphas to bagContainer makes them follow the grid fade.
            Component[] comp = tempItemTransform.GetComponentsInChildren(typeof(TweenAlpha));
            foreach (Component tweenAlpha in comp)
            {
                ((TweenAlpha)tweenAlpha).alpha = bagContainer;
            }

            comp = tempItemTransform.GetComponentsInChildren(typeof(tk2dSprite));
            foreach (tk2dSprite icon in comp)
            {
                if (icon.name.Length == "ItemIcon".Length && icon.name.Contains("ItemIcon"))
                {
                    icon.SetSprite(item.GetImageName());
                    break;
                }
            }


            comp = tempItemTransform.GetComponentsInChildren(typeof(tk2dTextMesh));
            foreach (tk2dTextMesh tm in comp)
            {
                switch (tm.name)
                {
                    case "ItemName":
                        // Upgraded equipment gets a prefix, so two upgrades put "+2 " before the
                        // name. The grade color starts fully transparent so the grid fade brings
                        // it in.
                        if (item.ItemType_ == Item.ItemType.Acc || item.ItemType_ == Item.ItemType.Weapon)
                        {
                            int upgradeLvl = ((Equipment)item).NumberOfUpgrades;
                            if (upgradeLvl == 0)
                            {
                                tm.text = item.GetDisplayName();
                            }
                            else
                            {
                                tm.text = "+" + upgradeLvl + " " + item.GetDisplayName();
                            }
                        }
                        else
                        {
                            tm.text = item.GetDisplayName();
                        }
                        Color newGradeColor = item.GradeColor;
                        newGradeColor.a = 0.0F;
                        tm.color = newGradeColor;
                        tm.Commit();
                        break;
                    case "TM":
                        // Quantity shows as x plus the count, such as "x3". A weapon or accessory
                        // with a non-empty EquippedBy shows EQ in the equip color instead.
                        string itemNumberTM = "x" + item.ItemQuantity.ToString();
                        tm.color = Color.white;
                        if (item.ItemType_ == Item.ItemType.Weapon)
                        {
                            if (!string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                            {
                                itemNumberTM = "EQ";
                                tm.color = WSStatic.CAPACITY_EQUIP_COLOR;
                            }
                        }
                        else if (item.ItemType_ == Item.ItemType.Acc)
                        {
                            if (!string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                            {
                                itemNumberTM = "EQ";
                                tm.color = WSStatic.CAPACITY_EQUIP_COLOR;
                            }
                        }
                        tm.text = itemNumberTM;
                        tm.Commit();
                        break;
                }
            }

            // New slots join the pool after binding so the next allocation reuses them.
            if (_createdNew)
            {
                _itemsGenerated.Add(tempItemTransform);
            }

            counter++;
            // Every weapon and accessory slot is tracked, equipped or not, since an equip action
            // can change any of their labels.
            if (item.ItemType_ == Item.ItemType.Acc || item.ItemType_ == Item.ItemType.Weapon)
            {
                _equippedTransform.Add(tempItemTransform);
            }

            //Wait a frame for every 20 allocated
            if (i % 20 == 0)
            {
                // This check runs at i = 0, 20, 40 and so on. Setting _isBagTweenInit at the first
                // batch releases the wait loops in TweenInBagPage and TweenInBagWithFilter as soon
                // as the first item is placed.
                if (counter > 10 && !_isBagTweenInit)
                {
                    float multiplier = (counter - 10.0F) / 5.0F;
                    float toAdd = 1.0F - (multiplier - (int)multiplier);
                    if (toAdd < 1.0F)
                    {
                        multiplier += toAdd;
                    }

                    _bagTweenObjects[2].PlayForward();
                    _maxBagScroll = 320.0F * multiplier + _maxBagScrollOffsetY;
                }
                _isBagTweenInit = true;

                // From spirit info the list is built within one frame, so UpdateBagFilters sees
                // every slot when it runs right afterwards.
                if (!_initBagFromSpiritInfo)
                {
                    yield return null;
                }
            }
        }

        // Recomputes the scroll range from the full count once every item is placed.
        UpdateMaxBagScroll(counter);

        //Kill off unwanted transforms offscreen, for references when items are sold.
        if (counter < _itemsGenerated.Count)
        {
            // Slots left over from a longer earlier list are moved to 9999, out of view but still
            // in the pool.
            for (int i = counter; i < _itemsGenerated.Count; i++)
            {
                _itemsGenerated[i].position = new Vector3(9999, 9999, 9999);
            }
        }

        WingedSakuraDefence.Instance.RefreshBag = false;
        yield return null;
    }

    /// <summary>
    /// Update Scroll Bar
    /// </summary>
    /// <param name="counter">Number of items displayed</param>
    private void UpdateMaxBagScroll(int counter)
    {
        // Two rows of five, ten items, fit without scrolling, and extra rows are rounded up. With
        // 23 items: 13 / 5 = 2.6, toAdd is 0.4, the multiplier is 3 and the range is 960 plus the
        // offset. With 15 items the multiplier is 1.0, toAdd is exactly 1 so nothing is added, and
        // the range is 320 plus the offset.
        _maxBagScroll = 0;
        if (counter > 10)
        {
            float multiplier = (counter - 10.0F) / 5.0F;
            float toAdd = 1.0F - (multiplier - (int)multiplier);
            if (toAdd < 1.0F)
            {
                multiplier += toAdd;
            }

            _maxBagScroll = 320.0F * multiplier + _maxBagScrollOffsetY;
        }
    }

    /// <summary>
    /// Shows the item being changed in the change-equipment view. The first call instantiates a bag
    /// slot at (-300, 570) with its own Alpha, hides its quantity box and builds two tweeners;
    /// later calls re-Init the cached slot. A null item, from an empty spirit slot, hides the icon
    /// and clears the name.
    /// </summary>
    private void InitChangeEquip(Item item, string goName)
    {
        _selectedItem = item;
        if (!_isEquipChangeInit)
        {
            Transform itemTransform = ((GameObject)Instantiate(itemPrefab, new Vector3(-300.0F, 570.0F, 0.0F), Quaternion.identity)).transform;
            itemTransform.parent = changeEquipContainer;
            //Manually add alphas for textMeshes and sprites
            itemTransform.gameObject.AddComponent<Alpha>();
            // The slot has its own Alpha, starting at 0, and every TweenAlpha child is bound to
            // it, so the slot fades with its own tween rather than with the bag grid.
            Alpha itemTransformAlpha = (Alpha)itemTransform.GetComponent(typeof(Alpha));
            itemTransformAlpha.AlphaValue = 0.0F;
            Component[] comp = itemTransform.GetComponentsInChildren(typeof(TweenAlpha));
            foreach (TweenAlpha tweenAlpha in comp)
            {
                tweenAlpha.alpha = itemTransformAlpha;
            }
            itemTransform.name = goName;

            //Get contents
            comp = itemTransform.GetComponentsInChildren(typeof(tk2dSprite));
            foreach (tk2dSprite icon in comp)
            {
                if (icon.name.Length == "ItemIcon".Length && icon.name.Contains("ItemIcon"))
                {
                    if (_selectedItem != null)
                    {
                        icon.SetSprite(item.GetImageName());
                    }
                    else
                    {
                        icon.gameObject.SetActive(false);
                    }
                    break;
                }
            }

            comp = itemTransform.GetComponentsInChildren(typeof(tk2dTextMesh));
            foreach (tk2dTextMesh tm in comp)
            {
                switch (tm.name)
                {
                    case "ItemName":
                        if (_selectedItem != null)
                        {
                            if (item.ItemType_ == Item.ItemType.Acc || item.ItemType_ == Item.ItemType.Weapon)
                            {
                                int upgradeLvl = ((Equipment)item).NumberOfUpgrades;
                                if (upgradeLvl == 0)
                                {
                                    tm.text = item.GetDisplayName();
                                }
                                else
                                {
                                    tm.text = "+" + upgradeLvl + " " + item.GetDisplayName();
                                }
                            }
                            else
                            {
                                tm.text = item.GetDisplayName();
                            }
                            Color newGradeColor = item.GradeColor;
                            newGradeColor.a = 0.0F;
                            tm.color = newGradeColor;
                            tm.Commit();
                        }
                        else
                        {
                            tm.text = string.Empty;
                            tm.Commit();
                        }
                        break;
                    case "TM":
                        // The quantity label's parent is hidden, since the change view shows no
                        // quantity.
                        tm.transform.parent.gameObject.SetActive(false);
                        break;
                }
            }

            _tweenChangeEquipItems = new Tweener[2];
            // The slot slides 500 right and the equip label 500 down while fading in.
            _tweenChangeEquipItems[0] = HOTween.To(itemTransformAlpha, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(itemTransform.position.x + 500, itemTransform.position.y, itemTransform.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _tweenChangeEquipItems[1] = HOTween.To(equipTMAlpha, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(equipTMAlpha.position.x, equipTMAlpha.position.y - 500, equipTMAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            _changeEquipItem = (CommonItemSlotHelper)itemTransform.GetComponent(typeof(CommonItemSlotHelper));
            _isEquipChangeInit = true;
        }
        else
        {
            _changeEquipItem.Init(item);
            _changeEquipItem.name = goName;
        }

        // An open item popup is closed on entering this view.
        if (itemPopup.updateItemPopup)
        {
            itemPopup.ExitItemPopup();
        }
    }

    private void InitHotkeyButton()
    {
        if (!_isHotkeyButtonInit)
        {
            // The hotkey button rises 200 and fades in; the tweener is built once on first use.
            _tweenHotkeyButton = HOTween.To(hotkeyButton, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(hotkeyButton.position.x, hotkeyButton.position.y + 200, hotkeyButton.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
            _isHotkeyButtonInit = true;
        }
    }

    private void InitSkillPage()
    {
        // Builds the skill tree tween once and colors every line sprite under lines according to
        // the current skills.
        if (!_isSkillPageInit)
        {
            _lines = new List<tk2dSlicedSprite>();
            _playerSkillTweener = new Tweener[NUMBER_OF_SKILL_TWEENS];
            _playerSkillTweener[0] = HOTween.To(skillPageAlpha, TWEEN_DURATION, new TweenParms().Prop("position", new Vector3(skillPageAlpha.position.x, skillPageAlpha.position.y + 200, skillPageAlpha.position.z)).Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));

            Component[] lineList = lines.GetComponentsInChildren(typeof(tk2dSlicedSprite));
            foreach (tk2dSlicedSprite comp in lineList)
            {
                _lines.Add(comp);
                UpdateGlowLines(comp);
            }
            _isSkillPageInit = true;
        }
    }

    private void UpdateGlowLines(tk2dSlicedSprite slicedSprite)
    {
        // Each line sprite is matched by its GameObject name to the skill it leads from and the
        // skill it leads to, each with a passive flag. A line whose name is not listed keeps its
        // color, so adding a line to the tree needs a case here.
        switch (slicedSprite.name)
        {
            case "FireToMine":
                SetLine(slicedSprite, "Fire", false, "Mine", false);
                break;
            case "FireToWind":
                SetLine(slicedSprite, "Fire", false, "Wind", false);
                break;
            case "FireToEnergyBoost":
                SetLine(slicedSprite, "Fire", false, "EnergyBoost", true);
                break;
            case "EBoostToSEBoost":
                SetLine(slicedSprite, "EnergyBoost", true, "SpiritualEnergyBoost", true);
                break;
            case "SEBoostToEnergyConversion":
                SetLine(slicedSprite, "SpiritualEnergyBoost", true, "EnergyConversion", false);
                break;
            case "EnergyConversionToSEConversion":
                SetLine(slicedSprite, "EnergyConversion", false, "SpiritualEnergyConversion", false);
                break;
            case "SEConversionToTransformation":
                SetLine(slicedSprite, "SpiritualEnergyConversion", false, "Transformation", true);
                break;
            case "DarkToTornado":
                SetLine(slicedSprite, "Dark", false, "Tornado", false);
                break;
            case "DarkToTransformation":
                SetLine(slicedSprite, "Dark", false, "Transformation", true);
                break;
            case "ResetToTransformation":
                SetLine(slicedSprite, "ResetCooldown", false, "Transformation", true);
                break;
            case "TransformationToERegen":
                SetLine(slicedSprite, "Transformation", true , "EnergyRegeneration", true);
                break;
            case "TransformationToSERegen":
                SetLine(slicedSprite, "Transformation", true, "SpiritualEnergyRegeneration", true);
                break;
            case "TransformationToDRage":
                SetLine(slicedSprite, "Transformation", true, "DemonicRage", true);
                break;
            case "SERegenToSEKill":
                SetLine(slicedSprite, "SpiritualEnergyRegeneration", true, "SpiritualEnergyKill", true);
                break;
            case "ERegenToEKill":
                SetLine(slicedSprite, "EnergyRegeneration", true, "EnergyKill", true);
                break;

            case "MineToFreeze":
                SetLine(slicedSprite, "Mine", false, "FreezeAll", false);
                break;
            case "FreezeToStop":
                SetLine(slicedSprite, "FreezeAll", false, "StopFieldTime", false);
                break;
            case "StopToReset":
                SetLine(slicedSprite, "StopFieldTime", false, "ResetCooldown", false);
                break;

            case "WindToLightning":
                SetLine(slicedSprite, "Wind", false, "Lightning", false);
                break;
            case "LightningToWater":
                SetLine(slicedSprite, "Lightning", false, "Water", false);
                break;
            case "WaterToDark":
                SetLine(slicedSprite, "Water", false, "Dark", false);
                break;
            case "EToL":
                SetLine(slicedSprite, "EnergyBoost", true, "Lightning", false);
                break;
            case "LToERegen":
                SetLine(slicedSprite, "Lightning", false, "EnergyConcentration", true);
                break;
            case "SEToStopTime":
                SetLine(slicedSprite, "SpiritualEnergyBoost", true, "StopTime", false);
                break;
            case "SEToSERegen":
                SetLine(slicedSprite, "SpiritualEnergyBoost", true, "SpiritualEnergyConcentration", true);
                break;
            case "StopTimeToSERegen":
                SetLine(slicedSprite, "StopTime", false, "SpiritualEnergyConcentration", true);
                break;
            case "SERegenToMine":
                SetLine(slicedSprite, "SpiritualEnergyConcentration", true, "Mine", false);
                break;
            case "ERegenToMine":
                SetLine(slicedSprite, "EnergyConcentration", true, "Mine", false);
                break;

            case "SERegenToAtk":
                SetLine(slicedSprite, "SpiritualEnergyConcentration", true, "IncreaseDamage", false);
                break;
            case "IceToWind":
                SetLine(slicedSprite, "Ice", false, "Wind", false);
                break;
            case "IceToReset":
                SetLine(slicedSprite, "Ice", false, "ResetSkillCooldown", false);
                break;
            case "WindToReset":
                SetLine(slicedSprite, "Wind", false, "ResetSkillCooldown", false);
                break;
            case "AtkToReset":
                SetLine(slicedSprite, "IncreaseDamage", false, "ResetSpiritCooldown", false);
                break;
            case "AtkToSpd":
                SetLine(slicedSprite, "IncreaseDamage", false, "IncreaseSpeed", false);
                break;
            case "SpdToReset":
                SetLine(slicedSprite, "IncreaseSpeed", false, "ResetSpiritCooldown", false);
                break;
            case "ResetToRage":
                SetLine(slicedSprite, "ResetSpiritCooldown", false, "DemonicRage", false);
                break;
            case "ResetToDark":
                SetLine(slicedSprite, "ResetSkillCooldown", false, "Dark", false);
                break;
            case "FreezeToTrans":
                SetLine(slicedSprite, "FreezeAll", false, "Transformation", true);
                break;
            case "TransToDark":
                SetLine(slicedSprite, "Transformation", true, "Dark", false);
                break;
            case "TransToRage":
                SetLine(slicedSprite, "Transformation", true, "DemonicRage", false);
                break;
            case "DarkToRegen":
                SetLine(slicedSprite, "Dark", false, "EnergyConcentrationX", true);
                break;
            case "DarkToConvo":
                SetLine(slicedSprite, "Dark", false, "ConvertToSpiritualEnergy", false);
                break;
            case "RageToConvo":
                SetLine(slicedSprite, "DemonicRage", false, "ConvertToEnergy", false);
                break;
            case "RageToRegen":
                SetLine(slicedSprite, "DemonicRage", false, "SpiritualEnergyConcentrationX", true);
                break;
        }
    }

    /// <summary>
    /// Determines the color of the line pieces in the skilltree. Determine if the skills
    /// have been obtained, or all the prerequisite skills have been obtained.
    /// </summary>
    /// <param name="slicedSprite">Line</param>
    /// <param name="preSkillName">Name of Skill before this skill</param>
    /// <param name="isPassive">Is preSkill a passive skill</param>
    /// <param name="skillName">Name of the Skill this skill</param>
    /// <param name="isPassive2">Is this skill a passive skill</param>
    private void SetLine(tk2dSlicedSprite slicedSprite, string preSkillName, bool isPassive, string skillName, bool isPassive2)
    {
        // Three colors. If the target skill is already learned, the line gets PATH_LINE_COLOR.
        // Otherwise it gets AVAILBLE_LINE_COLOR only when the source skill is learned and
        // CheckPreReq accepts a fresh SkillData for the target, and UNAVAILBLE_LINE_COLOR in every
        // other case. Each color takes skillPageAlpha's current AlphaValue, so the lines match the
        // page fade at the time of the call.
        SkillData s = _playerController.Player.GetSkill(skillName, isPassive2);
        if (s != null)
        {
            Color temp = WSStatic.PATH_LINE_COLOR;
            temp.a = skillPageAlpha.AlphaValue;
            slicedSprite.color = temp;
        }
        else
        {
            SkillData preSkillData = _playerController.Player.GetSkill(preSkillName, isPassive);
            if (preSkillData != null)
            {
                if (_playerController.Player.CheckPreReq(new SkillData(skillName)))
                {
                    Color temp = WSStatic.AVAILBLE_LINE_COLOR;
                    temp.a = skillPageAlpha.AlphaValue;
                    slicedSprite.color = temp;
                }
                else
                {
                    Color temp = WSStatic.UNAVAILBLE_LINE_COLOR;
                    temp.a = skillPageAlpha.AlphaValue;
                    slicedSprite.color = temp;
                }
            }
            else
            {
                Color temp = WSStatic.UNAVAILBLE_LINE_COLOR;
                temp.a = skillPageAlpha.AlphaValue;
                slicedSprite.color = temp;
            }
        }
    }

    /// <summary>
    /// Escape acts like Back unless DisableControls is set or the save confirmation is open. With
    /// an item popup open, Escape goes back only on the spirit info page; elsewhere the popup keeps
    /// it.
    /// </summary>
    private void Update()
    {
        //Check for back clicked
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!DisableControls && !saveLoadConfirmation.gameObject.activeSelf)
            {
                if (itemPopup == null)
                {
                    BackClicked();
                }
                else if (!itemPopup.updateItemPopup)
                {
                    BackClicked();
                }
                else if (itemPopup.updateItemPopup && _page == Page.SpiritsInfo)
                {
                    BackClicked();
                }
            }
        }

        // After Escape is handled, the mode chosen in Initialize picks the per-frame loop.
        if (_menuIsFor == 'p')
        {
            UpdateProfileMenu();
        }
        else if (_menuIsFor == 's')
        {
            UpdateSaveMenu();
        }
    }

    /// <summary>
    /// Raycasts only when not exiting, not locked and with no confirmation open; otherwise it
    /// clears hover and closes the help chat. Once the confirmation closes, a finished save redraws
    /// the slot from its file and a finished load starts the exit toward the Room scene.
    /// </summary>
    private void UpdateSaveMenu()
    {
        //Is it Ray casting at all
        if (!_isExitingMenu && !_turnOffRaycast && !saveLoadConfirmation.gameObject.activeSelf)
        {
            UpdateRaycast();
        }
        else
        {
            ResetHoveredButton();
            if (_helpButtonHovered)
            {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _tTPageNumber = 1;
                _helpButtonHovered = false;
            }
        }

        if (!saveLoadConfirmation.gameObject.activeSelf)
        {
            if (saveLoadConfirmation.SaveCompleted)
            {
                saveLoadConfirmation.SaveCompleted = false;
                SwitchSaveProfile();
            }
            else if (saveLoadConfirmation.LoadCompleted)
            {
                saveLoadConfirmation.LoadCompleted = false;
                StartCoroutine(Loading());
            }
        }

        // The base update runs after this class's hover and click handling for the frame.
        base.Update();
    }

    /// <summary>
    /// Per-frame loop of the 'p' mode, in this order: clock, wheel scroll, raycast, popup
    /// bookkeeping, stat popup and hotkey cleanup, base update, then drag.
    /// </summary>
    private void UpdateProfileMenu()
    {
        //Update main clock
        if (gameTimer.gameObject.activeSelf && !gameTimer.text.Contains(_playerController.GetTime()))
        {
            // The clock text is rewritten and committed only when it no longer contains the
            // current time string, so a steady display costs no mesh rebuild.
            gameTimer.text = _playerController.GetTime();
            gameTimer.Commit();
        }

        //Check for scroll wheel
        UpdateMouseWheel();

        //Is it Ray casting at all
        if (!_isExitingMenu && !_turnOffRaycast || (_turnOffRaycast && itemPopup.dontDisplayButton))
        {
            // && binds tighter than ||, so raycasting runs when the menu is neither exiting nor
            // locked, or when it is locked but the item popup sets dontDisplayButton.
            UpdateRaycast();
        }
        else
        {
            ResetHoveredButton();
            if (_helpButtonHovered)
            {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _tTPageNumber = 1;
                _helpButtonHovered = false;
            }
        }

        //if item stat popup is dispalyed, display this thing
        if (itemPopup.updateItemPopup)
        {
            // An open item popup takes over input. The second flag marks this lock as the popup's,
            // so only the popup closing releases it.
            _turnOffRaycast = true;
            _anotherRaycastUpdating = true;
        }
        else
        {
            if (_anotherRaycastUpdating)
            {
                _turnOffRaycast = false;
                _anotherRaycastUpdating = false;
            }

            //Go to stat spirit info immedietly if go is click
            if (itemPopup.goClicked)
            {
                // Go on the popup jumps from the bag to the spirit info of the item's wearer,
                // named by spiritNameNoSpace.
                StartCoroutine(TweenOutBagPage());
                StartCoroutine(TweenInDisplaySpiritInfo(itemPopup.spiritNameNoSpace));
                itemPopup.goClicked = false;
            }
        }

        //Get rid of tooltip if not in spirit menu
        if ((statPopup.IsOnScreen && (_page != Page.ChangeEquip)) || (statPopup.IsOnScreen &&  (_page == Page.ChangeEquip) && itemPopup.updateItemPopup))
        {
            // The stat popup stays only in the change-equipment view and only while no item popup
            // is open.
            statPopup.GoOffScreen();
        }

        //Call hotkeytween if not in skillpage and if hotkey is in
        if (_isHotkeyIn && _page != Page.Skills && _page != Page.SpiritsInfo)
        {
            // The hotkey button belongs to the skill and spirit info pages and is withdrawn on any
            // other page.
            StartCoroutine(TweenOutHotkeyButton());
        }

        base.Update();

        //Check for drag
        if (!_stopUpdateMouseDrag)
        {
            // Drag handling runs after the base update, using this frame's hold state, unless a
            // drag started on an empty slot.
            UpdateDrag();
        }
    }

    /// <summary>
    /// On left release: hide both drag proxies, restore the cursor and let drags and tooltips
    /// resume. Hiding the spirit proxy ends the active state that CheckInput reads as a drag in
    /// progress.
    /// </summary>
    protected override void UpdateLMouseUp()
    {
        //Disable drag so they can go back to original spot if they put it back
        //in the same spot
        _dragSpiritButton.gameObject.SetActive(false);
        if (_page == Page.ChangeSkills)
        {
            // The skill proxy is hidden only when the release happens on the assign page.
            dragSkillButton.gameObject.SetActive(false);
        }

        Screen.showCursor = true;
        _stopUpdateMouseDrag = false;
        _dontShowToolTip = false;
    }

    private void UpdateSkillPageDrag()
    {
        // Pans the skill tree horizontally while a tree or skill button is held. The container
        // moves by the cursor's x change since the last frame and is clamped to [-700, 0], so a
        // cursor moving from x 100 to 60 moves the tree 40 left.
        if (_page == Page.Skills && _buttonHeldDown)
        {
            if (_heldDownButton.filter == ButtonInfo.Filter.ColliderBlock || _heldDownButton.filter == ButtonInfo.Filter.PlayerSkill)
            {
                // Holding on the scroll collider hides skill tooltips until release.
                if (!_dontShowToolTip && _button != null && (_button.name.Length == "ScrollCollider".Length && _button.name.Contains("ScrollCollider")))
                {
                    _dontShowToolTip = true;
                }

                Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                float newX = skillTreeContainer.position.x - (_startMousePos.x - (mousePos2D.x));
                if (newX < -700.0F)
                {
                    newX = -700.0F;
                }
                else if (newX > 0.0F)
                {
                    newX = 0.0F;
                }

                skillTreeContainer.position = new Vector3(newX, skillTreeContainer.position.y, skillTreeContainer.position.z);

                _startMousePos = mousePos2D;
            }
        }
    }
    /// <summary>
    /// Updates the drag when click and holding on button.
    /// </summary>
    private void UpdateDrag()
    {
        // In the assign-spirits view, holding a draggable spirit button shows the proxy that
        // follows the cursor and hides the cursor. On scroll pages, a held draggable scroll bar
        // drives the matching thumbnail instead.
        if (_buttonHeldDown && _page == Page.ChangeSpirit && _heldDownButton.draggable)
        {
            // Buttons whose names start with "Empty" carry no spirit and cannot be dragged;
            // holding one stops drag updates until release.
            if (_heldDownButton.name.Length < "Empty".Length || !(_heldDownButton.name.Substring(0, "Empty".Length).Contains("Empty")))
            {
                if (!_dragSpiritButton.gameObject.activeSelf)
                {
                    _dragSpiritButton.gameObject.SetActive(true);
                    Screen.showCursor = false;
                }

                // The proxy is redrawn only when its name differs from the held button's.
                // InitButton renames it to the spirit, so this runs once per new drag. The lookup
                // uses _button, the button under the cursor.
                if (_heldDownButtonNameCache.Length != _dragSpiritButton.name.Length
                                 || !_heldDownButtonNameCache.Contains(_dragSpiritButton.name))
                {
                    AllySpirit theSpirit = _playerController.Player.GetSpirit(_button.name);
                    InitButton(_dragSpiritButton, theSpirit);
                }
                //Update Drag
                Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos2D.z = 0.0F;
                _dragSpiritButton.position = mousePos2D;
            }
            else
            {
                _stopUpdateMouseDrag = true;
            }
        }
        else if (_buttonHeldDown && _page == Page.Spirits && _heldDownButton.draggable)
        {
            UpdateThumbnail();
        }
        else if (_buttonHeldDown && _page == Page.Bag && _heldDownButton.draggable)
        {
            // Held draggable buttons on the bag and change-equipment pages drive the bag scroll
            // bar, and both pages share UpdateBagThumbnail.
            UpdateBagThumbnail();
        }
        else if (_buttonHeldDown && _page == Page.ChangeEquip && _heldDownButton.draggable)
        {
            UpdateBagThumbnail();
        }
        else if(_buttonHeldDown && _page == Page.Achievements && _heldDownButton.draggable)
        {
            // The achievements page moves its own container with the shared bag thumb.
            UpdateAchievementThumbnail();
        }
        else if (_buttonHeldDown && _page == Page.ChangeSkills && _heldDownButton.draggable)
        {
            // "#Empty" stands for names such as "2Empty" given to empty hotkey slots; a
            // six-character name starting that way is not draggable.
            if (_heldDownButton.name.Length != "#Empty".Length || !(_heldDownButton.name.Substring(0, "#Empty".Length).Contains("Empty")))
            {
                if (!dragSkillButton.gameObject.activeSelf)
                {
                    dragSkillButton.gameObject.SetActive(true);
                    Screen.showCursor = false;
                }
                
                if (_heldDownButtonNameCache.Length != dragSkillButton.name.Length || !(_heldDownButtonNameCache.Contains(dragSkillButton.name)))
                {
                    // The proxy takes the held skill's name, and InitSkillButton redraws it from
                    // that name.
                    dragSkillButton.name = _heldDownButtonNameCache;
                    InitSkillButton(dragSkillButton);
                }

                Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Offsets the proxy 63.5 left and 64 down from the cursor.
                mousePos2D.x -= 63.5F;
                mousePos2D.y -= 64.0F;
                mousePos2D.z = 0.0F;
                dragSkillButton.position = mousePos2D;
                _dontShowToolTip = true;
            }
            else
            {
                _stopUpdateMouseDrag = true;
            }
        }
    }

    //Update the thumbnail scroll bar
    private void UpdateThumbnail()
    {
        // Clamps the cursor x to the thumb's track and maps the thumb's share of the track onto
        // the scroll range. With a 540 track and _maxSpiritScroll of 575, a thumb 270 along puts
        // the container at x -287.5.
        Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float newThumbX = mousePos2D.x;
        if (mousePos2D.x < _minSpiritThumbX)
        {
            newThumbX = _minSpiritThumbX;
        }
        else if (mousePos2D.x > _maxSpiritThumbX)
        {
            newThumbX = _maxSpiritThumbX;
        }
        //update scrollbar
        thumb.position = new Vector3(newThumbX, thumb.position.y, thumb.position.z);

        //Set Direction
        float newContainerX = -_maxSpiritScroll / (_maxSpiritThumbX - _minSpiritThumbX) *
                                (newThumbX - _minSpiritThumbX);

        //Update Container
        spiritContainer.position = new Vector3(newContainerX, spiritContainer.position.y, spiritContainer.position.z);
    }

    //Update thumbnail for bag scroll bar
    private void UpdateBagThumbnail()
    {
        // Clamps the cursor y between the top and bottom of the thumb track and moves the grid up
        // in proportion. With a 540 track and _maxBagScroll of 1035, a thumb 270 below the top
        // puts the grid 517.5 above its start.
        Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float newThumbY = mousePos2D.y;
        if (newThumbY > _minBagThumbY)
        {
            newThumbY = _minBagThumbY;
        }
        else if (newThumbY < _maxBagThumbY)
        {
            newThumbY = _maxBagThumbY;
        }
        //update scrollbar
        bagThumb.position = new Vector3(bagThumb.position.x, newThumbY, bagThumb.position.z);

        //Set Direction
        float newContainerY = _maxBagScroll / (_minBagThumbY - _maxBagThumbY) * (_minBagThumbY - newThumbY) + _bagContainerStartY;

        //Update Container
        bagContainer.MyTransform.position = new Vector3(bagContainer.MyTransform.position.x, newContainerY, bagContainer.MyTransform.position.z);
    }

    /// <summary>
    /// Same mapping as the bag thumbnail, but it moves the achievements container from its own
    /// start y while sharing the bag thumb and _maxBagScroll.
    /// </summary>
    private void UpdateAchievementThumbnail()
    {
        Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float newThumbY = mousePos2D.y;
        if (newThumbY > _minBagThumbY)
        {
            newThumbY = _minBagThumbY;
        }
        else if (newThumbY < _maxBagThumbY)
        {
            newThumbY = _maxBagThumbY;
        }
        //update scrollbar
        bagThumb.position = new Vector3(bagThumb.position.x, newThumbY, bagThumb.position.z);

        //Set Direction
        float newContainerY = _maxBagScroll / (_minBagThumbY - _maxBagThumbY) * (_minBagThumbY - newThumbY) + _achContainerStartY;

        //Update Container
        achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x, newContainerY, achievementContainerTransform.position.z);
    }

    /// <summary>
    /// Updates the mouse wheel scrolling container. Determines direction.
    /// </summary>
    private void UpdateMouseWheel()
    {
        //Spirits Page
        if (_page == Page.Spirits)
        {
            // Each wheel tick moves the target by 125 units on the Spirits page, or by 165 on the
            // bag, change-equipment and achievements pages, clamped to the scroll range, and
            // starts the matching scroll coroutine if none is running. Pages with nothing to
            // scroll skip this.
            if (_maxSpiritScroll != _spiritContainerStartX)
            {
                float scroll = Input.GetAxis("Mouse ScrollWheel");
                if (scroll > 0.0F)
                {
                    _isLeft = false;
                    // Wheel up moves the spirits right, back toward the start; wheel down moves
                    // them left, no further than -_maxSpiritScroll.
                    _spiritContainerDestination = spiritContainer.localPosition.x + 125.0F;
                    if (_spiritContainerDestination > _spiritContainerStartX)
                    {
                        _spiritContainerDestination = _spiritContainerStartX;
                    }
                }
                else if (scroll < 0.0F)
                {
                    _isLeft = true;
                    _spiritContainerDestination = spiritContainer.localPosition.x - 125.0F;
                    if (_spiritContainerDestination < -_maxSpiritScroll)
                    {
                        _spiritContainerDestination = -_maxSpiritScroll;
                    }
                }

                if (scroll != 0)
                {
                    // A running coroutine picks up the new destination on its next frame, so only
                    // an idle state starts one.
                    if (!_spiritContainerTweening && !_isLeft)
                    {
                        StartCoroutine(TweenSpiritContainerRight());
                    }
                    else if (!_spiritContainerTweening && _isLeft)
                    {
                        StartCoroutine(TweenSpiritContainerLeft());
                    }
                }
            }
        }

        //Bag Page
        else if (_page == Page.Bag || _page == Page.ChangeEquip)
        {
            // The bag scrolls only after the bag is built and while its scroll bar is visible.
            if (_maxBagScroll != 0 && _isBagInit && bagScroll.AlphaValue > 0.0F)
            {
                float scroll = Input.GetAxis("Mouse ScrollWheel");
                if (scroll > 0.0F)
                {
                    _isUp = true;
                    // Wheel up lowers the grid toward its start y; wheel down raises it, at most
                    // _maxBagScroll above the start.
                    _bagContainerDestination = bagContainer.MyTransform.position.y - 165.0F;
                    if (_bagContainerDestination < _bagContainerStartY)
                    {
                        _bagContainerDestination = _bagContainerStartY;
                    }
                }
                else if (scroll < 0.0F)
                {
                    _isUp = false;
                    _bagContainerDestination = bagContainer.MyTransform.position.y + 165.0F;
                    if (_bagContainerDestination > _maxBagScroll + _bagContainerStartY)
                    {
                        _bagContainerDestination = _maxBagScroll + _bagContainerStartY;
                    }
                }

                if (scroll != 0)
                {
                    if (!_bagContainerTweening && _isUp)
                    {
                        StartCoroutine(TweenBagContainerUp());
                    }
                    else if(!_bagContainerTweening && !_isUp)
                    {
                        StartCoroutine(TweenBagContainerDown());
                    }
                }
            }
        }

        else if (_page == Page.Achievements)
        {
            // The achievements page reuses the bag's scroll fields and the bag scroll bar's
            // visibility, measured from _achContainerStartY.
            if (_maxBagScroll != 0 && _hasInitAchievementPage && bagScroll.AlphaValue > 0.0F)
            {
                float scroll = Input.GetAxis("Mouse ScrollWheel");
                if (scroll > 0.0F)
                {
                    _isUp = true;
                    _bagContainerDestination = achievementContainerTransform.position.y - 165.0F;
                    if (_bagContainerDestination < _achContainerStartY)
                    {
                        _bagContainerDestination = _achContainerStartY;
                    }
                }
                else if (scroll < 0.0F)
                {
                    _isUp = false;
                    _bagContainerDestination = achievementContainerTransform.position.y + 165.0F;
                    if (_bagContainerDestination > _maxBagScroll + _achContainerStartY)
                    {
                        _bagContainerDestination = _maxBagScroll + _achContainerStartY;
                    }
                }

                if (scroll != 0)
                {
                    if (!_bagContainerTweening && _isUp)
                    {
                        StartCoroutine(TweenAchContainerUp());
                    }
                    else if (!_bagContainerTweening && !_isUp)
                    {
                        StartCoroutine(TweenAchContainerDown());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Updates the filters for basically showing or hiding a button.
    /// </summary>
    /// <returns>The bag filters.</returns>
    private IEnumerator UpdateBagFilters()
    {
        // If any grade toggle is on, only items of the toggled grades are shown. Grade_ indexes
        // _bagGradeFilter directly, with C at 0 up to SSS at 5.
        bool oneIsTrue = false;
        // Lays out the bag grid again for the current category and grade toggles. Matching slots
        // are packed into the five-column grid in list order and the rest are parked at 9999. The
        // scroll bar and range then follow the visible count, and the grid scrolls back to the
        // top.
        for (int j = 0; j < _bagGradeFilter.Length; j++)
        {
            if (_bagGradeFilter[j])
            {
                _hasBagFilterChanged = true;
                oneIsTrue = true;
                break;
            }
        }

        int counter = 0;
        // With a grade toggle on, an item must have a toggled grade and match the category. The
        // Equipped category also requires a weapon or accessory with a wearer.
        if (oneIsTrue)
        {
            // i walks _displayItemList in step with _itemsGenerated, so slot i shows entry i
            // whether or not it is visible.
            int i = 0;
            int selectedRow = 0;
            int selectedColumn = 0;
            counter = 0;
            foreach (Item item in _displayItemList)
            {

                if (_bagCategory == BagCategories.Equipped)
                {
                    if ((_bagGradeFilter[(int)item.Grade_] &&
                             item.ItemType_ == Item.ItemType.Weapon &&
                             !string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                             || (_bagGradeFilter[(int)item.Grade_] &&
                             item.ItemType_ == Item.ItemType.Acc &&
                             !string.IsNullOrEmpty(((Equipment)item).EquippedBy)))
                    {
                        // counter counts visible items only, so the sixth visible item starts the
                        // next row.
                        if (counter != 0 && counter % 5 == 0)
                        {
                            selectedRow++;
                            selectedColumn = 0;
                        }

                        Vector3 newPos = new Vector3((selectedColumn++ * 280.0F), (selectedRow * -320.0F), 0.0F);
                        _itemsGenerated[i].localPosition = newPos;

                        counter++;
                    }
                    else
                    {
                        // Hidden slots are moved to 9999 in world space; their localPosition is
                        // set again when they become visible.
                        _itemsGenerated[i].position = new Vector3(9999, 9999, 9999);
                    }
                }
                else
                {
                    if (_bagGradeFilter[(int)item.Grade_] && IsCorrectCategory(item))
                    {
                        if (counter != 0 && counter % 5 == 0)
                        {
                            selectedRow++;
                            selectedColumn = 0;
                        }

                        Vector3 newPos = new Vector3((selectedColumn++ * 280.0F), (selectedRow * -320.0F), 0.0F);
                        _itemsGenerated[i].localPosition = newPos;

                        counter++;
                    }
                    else
                    {
                        _itemsGenerated[i].position = new Vector3(9999, 9999, 9999);
                    }
                }
                i++;
            }
        }
        else
        {
            int i = 0;
            int selectedRow = 0;
            int selectedColumn = 0;
            counter = 0;
            string oneItemAvailable = String.Empty;

            //This code is to reinit title
            if (_bagCategory == BagCategories.All)
            {
                // With no grade toggle, the All category needs no relayout next time. Any other
                // category keeps the flag set so the next InitBag filters again.
                _hasBagFilterChanged = false;
            }
            else
            {
                _hasBagFilterChanged = true;
            }


            foreach (Item item in _displayItemList)
            {
                bool pass = false;
                //This part is to initliaze bag for replacing equips with spirit info panel
                if (_initBagFromSpiritInfo)
                {
                    
                    // From spirit info, only items the clicked spirit can take pass: unequipped
                    // weapons whose restriction is None or matches the spirit's name by its enum
                    // name, and unequipped accessories. oneItemAvailable records which kind
                    // passed, for the title.
                    if (_bagCategory == BagCategories.Weapons && item.ItemType_ == Item.ItemType.Weapon)
                    {
                        if (string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                        {
                            if (((Weapon)item).Restriction == Weapon.RestrictToSpirit.None || ((Weapon)item).Restriction.ToString().Equals(_clickedSpirit.Name_))
                            {
                                pass = true;
                                oneItemAvailable = "W";
                            }
                        }
                    }
                    else if (_bagCategory == BagCategories.Accessories && item.ItemType_ == Item.ItemType.Acc)
                    {
                        if (string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                        {
                            pass = true;
                            oneItemAvailable = "A";
                        }
                    }
                }

                if (_bagCategory == BagCategories.Equipped)
                {
                    if ((item.ItemType_ == Item.ItemType.Weapon && !string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                             || (item.ItemType_ == Item.ItemType.Acc && !string.IsNullOrEmpty(((Equipment)item).EquippedBy)))
                    {
                        if (counter != 0 && counter % 5 == 0)
                        {
                            selectedRow++;
                            selectedColumn = 0;
                        }

                        Vector3 newPos = new Vector3((selectedColumn++ * 280.0F), (selectedRow * -320.0F), 0.0F);
                        _itemsGenerated[i].localPosition = newPos;

                        counter++;
                    }
                    else
                    {
                        _itemsGenerated[i].position = new Vector3(9999, 9999, 9999);
                    }
                }
                else
                {
                    // From spirit info only the items that passed above are shown; otherwise the
                    // category decides.
                    if (pass || (!_initBagFromSpiritInfo && IsCorrectCategory(item)))
                    {
                        if (counter != 0 && counter % 5 == 0)
                        {
                            selectedRow++;
                            selectedColumn = 0;
                        }

                        Vector3 newPos = new Vector3((selectedColumn++ * 280.0F), (selectedRow * -320.0F), 0.0F);
                        _itemsGenerated[i].localPosition = newPos;

                        counter++;
                    }
                    else
                    {
                        _itemsGenerated[i].position = new Vector3(9999, 9999, 9999);
                    }
                }
                i++;
            }

            //From pass
            if (_initBagFromSpiritInfo)
            {
                // From spirit info the title prompts the player to pick an item, or says that none
                // of that kind is available.
                if (!string.IsNullOrEmpty(oneItemAvailable))
                {
                    if (oneItemAvailable.Contains("W"))
                    {
                        bagTitleTextMesh.text = "Select a Weapon to Equip";
                    }
                    else if (oneItemAvailable.Contains("A"))
                    {
                        bagTitleTextMesh.text = "Select an Accessory to Equip";
                    }
                }
                else if (_bagCategory == BagCategories.Weapons)
                {
                    bagTitleTextMesh.text = "No Weapons Available";
                }
                else if (_bagCategory == BagCategories.Accessories)
                {
                    bagTitleTextMesh.text = "No Accessories Available";
                }
                bagTitleTextMesh.Commit();
            }
        }

        //Update Scroll
        if (counter > 10)
        {
            // Same rounding as UpdateMaxBagScroll, applied to the visible count. Ten or fewer
            // visible items hide the scroll bar without touching _maxBagScroll.
            float multiplier = (counter - 10.0F) / 5.0F;
            float toAdd = 1.0F - (multiplier - (int)multiplier);
            if (toAdd < 1.0F)
            {
                multiplier += toAdd;
            }

            _bagTweenObjects[2].PlayForward();
            _maxBagScroll = 320.0F * multiplier + _maxBagScrollOffsetY;
        }
        else
        {
            _bagTweenObjects[2].PlayBackwards();
        }

        ResetBagPosition();
        yield return null;
    }

    /// <summary>
    /// Category test for the bag. Gifts matches ItemType.BuyBack and UpgradeM matches Enchantments;
    /// Equipped returns false here because callers test it separately.
    /// </summary>
    private bool IsCorrectCategory(Item item)
    {
        bool pass = false;
        switch (_bagCategory)
        {
            case BagCategories.All:
                pass = true;
                break;
            case BagCategories.Weapons:
                if (item.ItemType_ == Item.ItemType.Weapon)
                {
                    pass = true;
                }
                break;
            case BagCategories.Accessories:
                if (item.ItemType_ == Item.ItemType.Acc)
                {
                    pass = true;
                }
                break;
            case BagCategories.Misc:
                if (item.ItemType_ == Item.ItemType.Misc)
                {
                    pass = true;
                }
                break;
            case BagCategories.Gifts:
                if (item.ItemType_ == Item.ItemType.BuyBack)
                {
                    pass = true;
                }
                break;
            case BagCategories.UpgradeM:
                if (item.ItemType_ == Item.ItemType.Enchantments)
                {
                    pass = true;
                }
                break;
        }
        return pass;
    }
    /// <summary>
    /// Casts a ray from the cursor against the menu layers. A hit on a button updates hover, help
    /// state, page tooltips and popups, then hands the click to CheckInput as "Function" for the
    /// button layer or "Swap" for the tab layer. A hit on TopUI or BotUI, or no hit at all, clears
    /// hover, popups and help.
    /// </summary>
    private void UpdateRaycast()
    {
        //Ray
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask))
        {
            string colliderName = hit.collider.name; //I do nothing on top UI, bottom UI
            // "TopUI" and "BotUI" are both five characters, so only a five-character name
            // containing either is treated as bar background; every other name is handled as a
            // button.
            if (colliderName.Length != "TopUI".Length || (!colliderName.Contains("TopUI") && !(colliderName.Contains("BotUI"))))
            {
                Transform goHit = hit.transform;
                int layerHit = goHit.gameObject.layer;
                // The code below reads _button right after this call.
                HoveredButton(goHit);

                // Hovering _Help is remembered so that moving off it closes the help chat and
                // resets the help page counter.
                if (_button.name.Equals("_Help"))
                {
                    _helpButtonHovered = true;
                }
                else if (_helpButtonHovered)
                {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _tTPageNumber = 1;
                    _helpButtonHovered = false;
                }
                
                //If it's a tooltip show
                if (_page == Page.SpiritsInfo)
                {
                    // Spirit info shows item popups for equipped slots and the change view shows
                    // stat previews; on other pages the stat popup is sent away.
                    UpdateSpiritInfoHover();
                }
                else if (_page == Page.ChangeEquip)
                {
                    UpdateChangeEquipHover();
                }
                else
                {
                    statPopup.GoOffScreen();
                }

                if (_page == Page.Skills || _page == Page.ChangeSkills)
                {
                    // Skill tooltips show unless the cursor is on the tree's scroll collider or a
                    // drag is hiding them.
                    if (!(colliderName.Contains("ScrollCollider")) && !_dontShowToolTip)
                    {
                        UpdateSkillHover(goHit);
                    }
                }

                if (_page == Page.Skills && colliderName.Contains("ScrollCollider"))
                {
                    // Over the scroll collider the tooltip hides and the hovered name clears, so
                    // returning to a skill rebuilds the tooltip.
                    _tooltipTransform.gameObject.SetActive(false);
                    _hoveredButtonName = string.Empty;
                }
                else if (_page == Page.ChangeSkills && _dontShowToolTip)
                {
                    _tooltipTransform.gameObject.SetActive(false);
                    _hoveredButtonName = string.Empty;
                }

                if (layerHit == _buttonLayer)
                {
                    // Function buttons act inside the current page.
                    CheckInput("Function");
                }
                else if (layerHit == _textButtonLayer && !DisableSwap)
                {
                    //The only allow click
                    if (_cheapTutorial == CheapTutorial.None)
                    {
                        // With no tutorial running, any tab switches. During SpiritTab only tabs
                        // whose names contain "Spirit" switch, during SkillTab only those
                        // containing "Skill", and the other tutorial values block tab switching.
                        CheckInput("Swap");
                    }
                    else if (_cheapTutorial == CheapTutorial.SpiritTab)
                    {
                        if (_button.name.Contains("Spirit"))
                        {
                            CheckInput("Swap");
                        }
                    }
                    else if(_cheapTutorial == CheapTutorial.SkillTab)
                    {
                        if (_button.name.Contains("Skill"))
                        {
                            CheckInput("Swap");
                        }
                    }
                    
                }
            }
            else
            {
                // Over bar background, the hovered button loses its hover image and is dropped.
                if (_button != null)
                {
                    _button.ChangeImage(false);
                    _button = null;
                }

                statPopup.GoOffScreen();

                if (_helpButtonHovered)
                {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _tTPageNumber = 1;
                    _helpButtonHovered = false;
                }
            }
        }
        else
        {
            // Nothing was hit, so popups, hover and tooltip are cleared.
            statPopup.GoOffScreen();
            ResetHoveredButton();
            // Guards the case where Awake found no tooltipBorder.
            if (_tooltipTransform != null)
            {
                _tooltipTransform.gameObject.SetActive(false);
            }
            _hoveredButtonName = string.Empty;

            if (_helpButtonHovered)
            {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _helpButtonHovered = false;
                _tTPageNumber = 1;
            }
        }
    }

    /// <summary>
    /// Updates the skill hover. Show tooltip only.
    /// </summary>
    /// <param name="collider">Collider.</param>
    private void UpdateSkillHover(Transform collider)
    {
        // Only player skill buttons show tooltips, and the text is rebuilt only when the hovered
        // name changes. GetDescription is read by reflection from "Skill" plus the name, and the
        // tooltip is placed one button width plus 25 to the right. Empty slots such as "2Empty"
        // show none.
        if (_button.filter == ButtonInfo.Filter.PlayerSkill)
        {
            if (_button.name.Length != _hoveredButtonName.Length || !(_button.name.Equals(_hoveredButtonName)))
            {
                if (_button.name.Length != "#Empty".Length || !(_button.name.Contains("Empty")))
                {
                    _hoveredButtonName = _button.name;
                    tooltipTM.text = (string)WingedSakuraDefence.Instance.InvokeMethod("Skill" + _button.name, "GetDescription", null);
                    tooltipTM.Commit();
                    Vector3 newPos = _button.MyTransform.position;
                    newPos.x += _button.collider.bounds.size.x + 25.0F;
                    SetToolTip(newPos);
                }
            }
        }
    }

    private void UpdateSpiritInfoHover()
    {
        // Hovering a filled weapon or accessory slot opens the item popup for that equipment,
        // unless the popup is in its no-button state.
        if (_button.name.Length == "WeaponSlot".Length && _button.name.Contains("WeaponSlot"))
        {
            if (_clickedSpirit.WeaponSlot != null)
            {
                if (!itemPopup.dontDisplayButton)
                {
                    itemPopup.Init(_clickedSpirit.WeaponSlot, true, _button.MyTransform.position);
                }
            }
        }
        else if(_button.name.Length == "AccSlot".Length && _button.name.Contains("AccSlot"))
        {
            if (_clickedSpirit.AccessorySlot != null)
            {
                if (!itemPopup.dontDisplayButton)
                {
                    itemPopup.Init(_clickedSpirit.AccessorySlot, true, _button.MyTransform.position);
                }
            }
        }
    }

    private void UpdateChangeEquipHover()
    {
        // From spirit info, hovering an item shows how the clicked spirit's stats would change
        // with it. Otherwise, with an item chosen from the bag, hovering a spirit shows how that
        // spirit would change.
        if (_button.filter == ButtonInfo.Filter.Items && _initBagFromSpiritInfo)
        {
            // The preview is rebuilt only when none is shown or the hovered button changed,
            // compared by name.
            if (!statPopup.IsOnScreen || (_previousHoverButton == null
                || _previousHoverButton.name.Length != _button.name.Length
                                || !(_previousHoverButton.name.Contains(_button.name))))
            {
                _previousHoverButton = _button;
                statPopup.GoOffScreen();
                int index = 0;
                string buildString = string.Empty;
                // Reads the leading digits of the slot name ("12Sword" gives 12), which is the
                // entry's index in _displayItemList. A name without leading digits shows nothing.
                for (int i = 0; i < _button.name.Length; i++)
                {
                    if (Char.IsDigit(_button.name[i]))
                    {
                        buildString += _button.name[i];
                    }
                    else
                    {
                        break;
                    }
                }

                if (!String.IsNullOrEmpty(buildString))
                {
                    index = Convert.ToInt32(buildString);
                    // The preview pairs the clicked spirit with the hovered entry.
                    statPopup.Init(_clickedSpirit, _displayItemList[index], _button.MyTransform.position);
                }

            }
        }
        else if (_button.filter == ButtonInfo.Filter.Spirit && !_initBagFromSpiritInfo)
        {
            if (!statPopup.IsOnScreen || (_previousHoverButton == null
                || _previousHoverButton.name.Length != _button.name.Length
                                || !(_previousHoverButton.name.Contains(_button.name))))
            {
                _previousHoverButton = _button;
                statPopup.GoOffScreen();
                AllySpirit theSpirit = _playerController.Player.GetSpirit(_button.name);
                if (theSpirit != null)
                {
                    statPopup.Init(theSpirit, _selectedItem, _button.MyTransform.position);
                }
            }
        }
    }

    /// <summary>
    /// Moves the spirit container right toward _spiritContainerDestination at 1500 units per
    /// second, snapping to it on the last step, and keeps the thumb in step. At 60 frames per
    /// second that is 25 units a frame, so one 125-unit wheel tick takes five frames. The loop
    /// stops early if the wheel reverses.
    /// </summary>
    private IEnumerator TweenSpiritContainerRight()
    {
        _spiritContainerTweening = true;
        while (spiritContainer.localPosition.x < _spiritContainerDestination && !_isLeft)
        {
            float newX = 1500 * Time.deltaTime;
            if (newX + spiritContainer.localPosition.x > _spiritContainerDestination)
            {
                spiritContainer.localPosition = new Vector3(_spiritContainerDestination
                , spiritContainer.localPosition.y
                , spiritContainer.localPosition.z);
            }
            else
            {
                spiritContainer.localPosition = new Vector3(spiritContainer.localPosition.x + newX
                , spiritContainer.localPosition.y
                , spiritContainer.localPosition.z);
            }

            // Inverse of UpdateThumbnail: the container's offset past the start is divided by the
            // units per thumb unit, _maxSpiritScroll over the 540 track, to place the thumb.
            float newThumbX = (_minSpiritThumbX + (-spiritContainer.position.x - _spiritContainerStartX)
                            / (_maxSpiritScroll / (_maxSpiritThumbX - _minSpiritThumbX)));
            thumb.position = new Vector3(newThumbX
                                    , thumb.position.y
                                    , thumb.position.z);
            yield return null;
        }

        _spiritContainerTweening = false;
    }

    private IEnumerator TweenSpiritContainerLeft()
    {
        _spiritContainerTweening = true;
        // Mirror of the rightward scroll, moving left until it reaches the destination or the
        // wheel reverses.
        while (spiritContainer.localPosition.x > _spiritContainerDestination && _isLeft)
        {
            float newX = 1500 * Time.deltaTime;
            if ((spiritContainer.localPosition.x - newX) < _spiritContainerDestination)
            {
                spiritContainer.localPosition = new Vector3(_spiritContainerDestination
                , spiritContainer.localPosition.y
                , spiritContainer.localPosition.z);
            }
            else
            {
                spiritContainer.localPosition = new Vector3(spiritContainer.localPosition.x - newX
                , spiritContainer.localPosition.y
                , spiritContainer.localPosition.z);
            }

            float newThumbX = (_minSpiritThumbX + (-spiritContainer.position.x - _spiritContainerStartX)
                            / (_maxSpiritScroll / (_maxSpiritThumbX - _minSpiritThumbX)));
            thumb.position = new Vector3(newThumbX
                                    , thumb.position.y
                                    , thumb.position.z);
            yield return null;
        }

        _spiritContainerTweening = false;
    }

    /// <summary>
    /// Moves the bag grid down toward _bagContainerDestination at 1500 units per second, snapping
    /// on arrival, until it gets there or the wheel reverses.
    /// </summary>
    private IEnumerator TweenBagContainerUp()
    {
        _bagContainerTweening = true;
        while (bagContainer.MyTransform.position.y > _bagContainerDestination && _isUp)
        {
            float newY = 1500 * Time.deltaTime;
            if ((bagContainer.MyTransform.position.y - newY) < _bagContainerDestination)
            {
                bagContainer.MyTransform.position = new Vector3(bagContainer.MyTransform.position.x
                , _bagContainerDestination, bagContainer.MyTransform.position.z);
            }
            else
            {
                bagContainer.MyTransform.position = new Vector3(bagContainer.MyTransform.position.x
                , bagContainer.MyTransform.position.y - newY, bagContainer.MyTransform.position.z);
            }

            // Inverse of UpdateBagThumbnail: a grid 517.5 above its start, with a range of 1035
            // and a 540 track, puts the thumb 270 below its top position.
            float newThumbY = (_minBagThumbY + (_bagContainerStartY - bagContainer.MyTransform.position.y)
                            / (_maxBagScroll / (_minBagThumbY - _maxBagThumbY)));
            bagThumb.position = new Vector3(bagThumb.position.x
                                    , newThumbY
                                    , bagThumb.position.z);
            yield return null;
        }

        _bagContainerTweening = false;
    }

    private IEnumerator TweenBagContainerDown()
    {
        _bagContainerTweening = true;
        // Moves the grid up toward the destination, the scroll-down direction, at the same speed.
        while (bagContainer.MyTransform.position.y < _bagContainerDestination && !_isUp)
        {
            float newY = 1500 * Time.deltaTime;
            if ((newY + bagContainer.MyTransform.position.y) > _bagContainerDestination)
            {
                bagContainer.MyTransform.position = new Vector3(bagContainer.MyTransform.position.x
                , _bagContainerDestination, bagContainer.MyTransform.position.z);
            }
            else
            {
                bagContainer.MyTransform.position = new Vector3(bagContainer.MyTransform.position.x
                , bagContainer.MyTransform.position.y + newY, bagContainer.MyTransform.position.z);
            }

            float newThumbY = (_minBagThumbY + (_bagContainerStartY - bagContainer.MyTransform.position.y)
                            / (_maxBagScroll / (_minBagThumbY - _maxBagThumbY)));
            bagThumb.position = new Vector3(bagThumb.position.x
                                    , newThumbY
                                    , bagThumb.position.z);
            yield return null;
        }

        _bagContainerTweening = false;
    }

    private IEnumerator TweenAchContainerUp()
    {
        // Same scroll as the bag, but it moves the achievements container and measures the thumb
        // from _achContainerStartY.
        _bagContainerTweening = true;
        while (achievementContainerTransform.position.y > _bagContainerDestination && _isUp)
        {
            float newY = 1500 * Time.deltaTime;
            if ((achievementContainerTransform.position.y - newY) < _bagContainerDestination)
            {
                achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x
                , _bagContainerDestination, achievementContainerTransform.position.z);
            }
            else
            {
                achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x
                , achievementContainerTransform.position.y - newY, achievementContainerTransform.position.z);
            }

            float newThumbY = (_minBagThumbY + (_achContainerStartY - achievementContainerTransform.position.y)
                            / (_maxBagScroll / (_minBagThumbY - _maxBagThumbY)));
            bagThumb.position = new Vector3(bagThumb.position.x
                                    , newThumbY
                                    , bagThumb.position.z);
            yield return null;
        }

        _bagContainerTweening = false;
    }

    private IEnumerator TweenAchContainerDown()
    {
        _bagContainerTweening = true;
        while (achievementContainerTransform.position.y < _bagContainerDestination && !_isUp)
        {
            float newY = 1500 * Time.deltaTime;
            if ((newY + achievementContainerTransform.position.y) > _bagContainerDestination)
            {
                achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x
                , _bagContainerDestination, achievementContainerTransform.position.z);
            }
            else
            {
                achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x
                , achievementContainerTransform.position.y + newY, achievementContainerTransform.position.z);
            }

            float newThumbY = (_minBagThumbY + (_achContainerStartY - achievementContainerTransform.position.y)
                            / (_maxBagScroll / (_minBagThumbY - _maxBagThumbY)));
            bagThumb.position = new Vector3(bagThumb.position.x
                                    , newThumbY
                                    , bagThumb.position.z);
            yield return null;
        }

        _bagContainerTweening = false;
    }
    /// <summary>
    /// Handles a press or release on the hovered button, and the branch order matters. A spirit or
    /// skill drag in progress is resolved first on release. Next, a release over the same button
    /// that was pressed counts as a click. Then a press records the held button. Finally, a right
    /// release runs page-specific actions.
    /// </summary>
    protected override void CheckInput(string code)
    {
        //If it's draggable
        if (_dragSpiritButton.gameObject.activeSelf)
        {
            // Dropping on a different button swaps spirits. If the target is a slot (index above
            // 0), the held spirit goes to slot index - 1; if that does not apply or fails and the
            // held button came from a slot, the target's spirit goes into that slot. Index 0 marks
            // buttons that are not slots.
            if (Input.GetMouseButtonUp(0))
            {
                // Length plus Contains amounts to a name inequality test, so dropping back on the
                // same button does nothing.
                if (_heldDownButton != null && (_heldDownButton.name.Length != _button.name.Length
                                 || !(_heldDownButton.name.Contains(_button.name))))
                {
                    if ((_button.index != 0 && _playerController.Player.SwapSpirit(_heldDownButton.name, _button.index - 1)) || (_heldDownButton.index != 0 && _playerController.Player.SwapSpirit(_button.name, _heldDownButton.index - 1)))
                    {
                        RefreshSwappedButtons(_heldDownButton, _button);
                    }
                }
            }
        }
        else if (dragSkillButton.gameObject.activeSelf)
        {
            if (Input.GetMouseButtonUp(0))
            {
                // Skill drops follow the same rule, using SwapSkill and the hotkey slot indices 1
                // to 4.
                if (_heldDownButton != null && (_heldDownButton.name.Length != _button.name.Length
                                || !(_heldDownButton.name.Equals(_button.name))))
                {
                    if ((_button.index != 0 && _playerController.Player.SwapSkill(_heldDownButton.name, _button.index - 1)) || (_heldDownButton.index != 0 && _playerController.Player.SwapSkill(_button.name, _heldDownButton.index - 1)))
                    {
                        RefreshSwappedSkillButtons(_heldDownButton, _button);
                    }
                }
            }
        }
        //Function and swap. Check inputs
        else if (Input.GetMouseButtonUp(0) && _heldDownButton != null && _heldDownButton.name.Length == _button.name.Length
                && _heldDownButton != null && _heldDownButton.name.Contains(_button.name))
        {
            // A press and release on the same button form a click; code tells a function button
            // from a tab.
            switch (code)
            {
                case "Function":
                    // Back gets no menu click sound here; when Back closes the menu, ExitMenu
                    // plays the back sound.
                    if (_button.name.Length != "Back".Length || !(_button.name.Equals("Back")))
                    {
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
                    }
                    LClickedFunctionButton();
                    break;
                case "Swap":
                    WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
                    LClickedSwapButton();
                    break;
            }
            
        }
        else if (Input.GetMouseButtonDown(0))
        {
            // Only the first press of a hold is recorded.
            if (!_buttonHeldDown)
            {
                // The name is cached at press so drags can later tell whether their proxy matches
                // the held button.
                _heldDownButton = _button;
                _heldDownButtonNameCache = _button.name;
                if (_button.allowScale)
                {
                    StartCoroutine(ScaleButton(_button));
                }
                _buttonHeldDown = true;

                // Start point for panning the skill tree.
                _startMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            }
        }
        else if (Input.GetMouseButtonUp(1))
        {
            //Get invoked from item popup
            if (itemPopup.dontDisplayButton && _page == Page.SpiritsInfo)
            {
                // With the popup in its no-button state on spirit info, a right click unequips the
                // shown item, redraws spirit info and marks the bag labels stale.
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
                _playerController.Player.UnEquip(itemPopup.currentItem);
                InitializeDisplaySpiritInfoPage(_clickedSpirit);
                itemPopup.UnEquipFromSpiritInfo();
                _requireBagRefresh = true;
            }
            else if (_page == Page.ChangeEquip && _button.filter == ButtonInfo.Filter.Items)
            {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
                // Right clicking a bag slot in the change view shows that entry's popup. A button
                // whose name has no leading digits shows the selected item, if there is one.
                int index = 0;
                string buildString = string.Empty;
                for (int i = 0; i < _button.name.Length; i++)
                {
                    if (Char.IsDigit(_button.name[i]))
                    {
                        buildString += _button.name[i];
                    }
                    else
                    {
                        break;
                    }
                }

                if (!String.IsNullOrEmpty(buildString))
                {
                    index = Convert.ToInt32(buildString);
                    //ther thing considered hover
                    itemPopup.Init(_displayItemList[index], true, _button.MyTransform.position);
                }
                else
                {
                    if (_selectedItem != null)
                    {
                        itemPopup.Init(_selectedItem, true, _button.MyTransform.position);
                    }
                }

            }
            else if (_page == Page.ChangeEquip && _button.filter == ButtonInfo.Filter.Spirit)
            {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
                // Right clicking a spirit shows what it wears in the slot matching the selected
                // item's type.
                AllySpirit theSpirit = _playerController.Player.GetSpirit(_button.name);
                if (theSpirit != null)
                {
                    if (_selectedItem.ItemType_ == Item.ItemType.Weapon)
                    {
                        if (theSpirit.WeaponSlot != null)
                        {
                            itemPopup.Init(theSpirit.WeaponSlot, true, _button.MyTransform.position);
                        }
                    }
                    else if (_selectedItem.ItemType_ == Item.ItemType.Acc)
                    {
                        if (theSpirit.AccessorySlot != null)
                        {
                            itemPopup.Init(theSpirit.AccessorySlot, true, _button.MyTransform.position);
                        }
                    }
                }
            }
            else if (_page == Page.Skills)//When you're the spirit skill page
            {
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
                // A right click on a learned skill removes one point. Fire at level 1 or lower is
                // kept, so this path leaves Fire at level 1 or more. A skill that drops to level 0
                // marks the assign page for rebuilding.
                if (_button.filter == ButtonInfo.Filter.PlayerSkill)//Unequip skill.
                {
                    SkillData s = _playerController.Player.GetSkill(_button.name);
                    if (s != null)
                    {
                        bool pass = true;

                        if (s.Name_.Equals("Fire") && s.Level_ <= 1)
                        {
                            pass = false;
                        }

                        if (pass && _playerController.Player.RemoveSkill(s))
                        {
                            if (s.Level_ == 0)
                            {
                                _changeSkillPageRefresh = true;
                            }
                            _button.UpdateSkillLvlTM(false);
                            RefreshSkillPointThings();
                        }
                    }
                }
            }
        }
    }
  
    /// <summary>
    /// Dispatches a click on a function button. Back, _Help and _Leaderboards work on every page;
    /// other buttons depend on the mode and, in 'p' mode, on the page.
    /// </summary>
    private void LClickedFunctionButton()
    {
        if (_button.name.Length == "Back".Length && _button.name.Contains("Back"))
        {
            if (!DisableControls)
            {
                BackClicked();
            }
        }
        else if (_button.name.Length == "_Help".Length && _button.name.Contains("_Help"))
        {
            HelpClicked();
        }
        else if (_button.name.Length == "_Leaderboards".Length && _button.name.Contains("_Leaderboards"))
        {
            // The overlay is requested only while SteamManager reports it is initialized.
            if (SteamManager.Initialized)
            {
                PlayerController.Instance.SteamLeaderboard.ActivateLeaderboardOverlay("LevelUp");
            }
        }

        else if (_menuIsFor == 'p')
        {
            if (_page == Page.SpiritsInfo)
            {
                // Clicking the weapon slot opens the change view from spirit info: the current
                // weapon, or an empty slot, is shown, and the bag is filtered to weapons the
                // spirit can take. The accessory slot below does the same for accessories.
                if (_button.name.Length == "WeaponSlot".Length && _button.name.Contains("WeaponSlot"))
                {
                    if (_cheapTutorial == CheapTutorial.None || _cheapTutorial == CheapTutorial.WeaponChange)
                    {
                        _initBagFromSpiritInfo = true;
                        if (_clickedSpirit.WeaponSlot != null)
                        {
                            StartCoroutine(TweenChangeEquipIn(_clickedSpirit.WeaponSlot, _clickedSpirit.WeaponSlot.Name_));
                        }
                        else
                        {
                            StartCoroutine(TweenChangeEquipIn(null, string.Empty));
                        }
                        StartCoroutine(TweenInBagWithFilter(BagCategories.Weapons));
                    }
                }
                else if (_button.name.Length == "AccSlot".Length && _button.name.Contains("AccSlot"))
                {
                    if (_cheapTutorial == CheapTutorial.None)
                    {
                        _initBagFromSpiritInfo = true;
                        if (_clickedSpirit.AccessorySlot != null)
                        {
                            StartCoroutine(TweenChangeEquipIn(_clickedSpirit.AccessorySlot, _clickedSpirit.AccessorySlot.Name_));
                        }
                        else
                        {
                            StartCoroutine(TweenChangeEquipIn(null, string.Empty));
                        }
                        StartCoroutine(TweenInBagWithFilter(BagCategories.Accessories));
                    }
                }
                else if (!DisableH)
                {
                    // Any other function button here opens spirit assignment. The stat boxes slide
                    // out, the eight profile spirit buttons slide in as drop targets, the hotkey
                    // labels appear, and the button copy's collider turns on.
                    StartCoroutine(TweenOutStatContainer());
                    StartCoroutine(TweenProfileSpiritsIn(true));
                    directoryTextMesh.text = "Assign Spirits";
                    directoryTextMesh.Commit();
                    _page = Page.ChangeSpirit;
                    _displaySpiritButtonCache.collider.enabled = true;
                    InitHTMs();

                    //Hide it if it is already an active spirit
                    if (_playerController.Player.ActiveSpirits.GetSpiritByName(_displaySpiritButtonCache.name) != null)
                    {
                        // An active spirit already has a slot, so its draggable copy is hidden.
                        _spiritInfoTweenObjects[0].PlayBackwards();
                    }

                    // The exp and name texts make way for the assignment view.
                    _spiritInfoTweenObjects[1].PlayBackwards();
                    _spiritInfoTweenObjects[2].PlayBackwards();
                }
            }
            else if (_page == Page.ChangeSpirit)
            {
                //Do nothing stuff
            }
            else if (_page == Page.ChangeSkills)
            {
                //Do nothing stuff
            }
            else if (_page == Page.Spirits)
            {
                // Clicking the scroll track jumps the thumb, and the thumbnail itself does nothing
                // on click. Any other button is a spirit and opens its info page, subject to the
                // tutorial.
                if (_button.name.Length == "Scroll".Length && _button.name.Contains("Scroll"))
                {
                    UpdateThumbnail();
                }
                else if (_button.name.Length != "Thumbnail".Length || !(_button.name.Contains("Thumbnail")))
                {
                    if (_cheapTutorial == CheapTutorial.None)
                    {
                        StartCoroutine(TweenInDisplaySpiritInfo(_button.name));
                    }
                    else if (_cheapTutorial == CheapTutorial.Leapie)
                    {
                        if (_button.name.Contains("Leapie"))
                        {
                            StartCoroutine(TweenInDisplaySpiritInfo(_button.name));
                        }
                    }
                    else if (_cheapTutorial == CheapTutorial.Sneaky)
                    {
                        if (_button.name.Contains("Sneaky"))
                        {
                            StartCoroutine(TweenInDisplaySpiritInfo(_button.name));
                        }
                    }
                }
            }
            else if (_page == Page.Bag)
            {
                if (_button.name.Length == "Scroll".Length && _button.name.Contains("Scroll"))
                {
                    UpdateBagThumbnail();
                }
                else if (_button.name.Length != "Thumbnail".Length || !(_button.name.Contains("Thumbnail")))
                {
                    // Grade buttons toggle their entry in _bagGradeFilter, from SSS at 5 down to C
                    // at 0, change their color and are tracked for resetting; the grid is then
                    // filtered again.
                    if (_button.filter == ButtonInfo.Filter.Grade)
                    {
                        switch (_button.name)
                        {
                            case "SSS":
                                _button.ChangeSpriteColor(WSStatic.GRADE_SSS_COLOR);
                                _bagGradeFilter[5] = !_bagGradeFilter[5];
                                if (_bagGradeFilter[5])
                                {
                                    _activeFilterButtons.Add(_button);
                                }
                                else
                                {
                                    _activeFilterButtons.Remove(_button);
                                }
                                break;
                            case "SS":
                                _button.ChangeSpriteColor(WSStatic.GRADE_SS_COLOR);
                                _bagGradeFilter[4] = !_bagGradeFilter[4];
                                if (_bagGradeFilter[4])
                                {
                                    _activeFilterButtons.Add(_button);
                                }
                                else
                                {
                                    _activeFilterButtons.Remove(_button);
                                }
                                break;
                            case "S":
                                _button.ChangeSpriteColor(WSStatic.GRADE_S_COLOR);
                                _bagGradeFilter[3] = !_bagGradeFilter[3];
                                if (_bagGradeFilter[3])
                                {
                                    _activeFilterButtons.Add(_button);
                                }
                                else
                                {
                                    _activeFilterButtons.Remove(_button);
                                }
                                break;
                            case "A":
                                _button.ChangeSpriteColor(WSStatic.GRADE_A_COLOR);
                                _bagGradeFilter[2] = !_bagGradeFilter[2];
                                if (_bagGradeFilter[2])
                                {
                                    _activeFilterButtons.Add(_button);
                                }
                                else
                                {
                                    _activeFilterButtons.Remove(_button);
                                }
                                break;
                            case "B":
                                _button.ChangeSpriteColor(WSStatic.GRADE_B_COLOR);
                                _bagGradeFilter[1] = !_bagGradeFilter[1];
                                if (_bagGradeFilter[1])
                                {
                                    _activeFilterButtons.Add(_button);
                                }
                                else
                                {
                                    _activeFilterButtons.Remove(_button);
                                }
                                break;
                            case "C":
                                _button.ChangeSpriteColor(WSStatic.GRADE_C_COLOR);
                                _bagGradeFilter[0] = !_bagGradeFilter[0];
                                if (_bagGradeFilter[0])
                                {
                                    _activeFilterButtons.Add(_button);
                                }
                                else
                                {
                                    _activeFilterButtons.Remove(_button);
                                }
                                break;
                        }
                        StartCoroutine(UpdateBagFilters());
                    }
                    else if (_button.filter == ButtonInfo.Filter.Categories)
                    {

                        // Category buttons toggle, so clicking the active category returns to All.
                        // The title follows the category.
                        switch (_button.name)
                        {
                            case "EquippedItems":
                                if (_bagCategory == BagCategories.Equipped)
                                {
                                    _bagCategory = BagCategories.All;
                                    bagTitleTextMesh.text = "All";
                                }
                                else
                                {
                                    _bagCategory = BagCategories.Equipped;
                                    bagTitleTextMesh.text = "Equipped Items";
                                }
                                bagTitleTextMesh.Commit();
                                break;
                            case "Accessory":
                                if (_bagCategory == BagCategories.Accessories)
                                {
                                    _bagCategory = BagCategories.All;
                                    bagTitleTextMesh.text = "All";
                                }
                                else
                                {
                                    _bagCategory = BagCategories.Accessories;
                                    bagTitleTextMesh.text = "Accessories";
                                }
                                bagTitleTextMesh.Commit();
                                break;
                            case "Gift":
                                if (_bagCategory == BagCategories.Gifts)
                                {
                                    _bagCategory = BagCategories.All;
                                    bagTitleTextMesh.text = "All";
                                }
                                else
                                {
                                    _bagCategory = BagCategories.Gifts;
                                    bagTitleTextMesh.text = "Gifts";
                                }
                                bagTitleTextMesh.Commit();
                                break;
                            case "Misc":
                                if (_bagCategory == BagCategories.Misc)
                                {
                                    _bagCategory = BagCategories.All;
                                    bagTitleTextMesh.text = "All";
                                }
                                else
                                {
                                    _bagCategory = BagCategories.Misc;
                                    bagTitleTextMesh.text = "Miscellaneous Items";
                                }
                                bagTitleTextMesh.Commit();
                                break;
                            case "Weapon":
                                if (_bagCategory == BagCategories.Weapons)
                                {
                                    _bagCategory = BagCategories.All;
                                    bagTitleTextMesh.text = "All";
                                }
                                else
                                {
                                    _bagCategory = BagCategories.Weapons;
                                    bagTitleTextMesh.text = "Weapons";
                                }
                                bagTitleTextMesh.Commit();
                                break;
                            case "UpgradeM":
                                if (_bagCategory == BagCategories.UpgradeM)
                                {
                                    _bagCategory = BagCategories.All;
                                    bagTitleTextMesh.text = "All";
                                }
                                else
                                {
                                    _bagCategory = BagCategories.UpgradeM;
                                    bagTitleTextMesh.text = "Upgrade Items";
                                }
                                bagTitleTextMesh.Commit();
                                break;
                        }

                        // Highlight bookkeeping: the previous category button is passed to
                        // ChangeSpriteColor before the new one is recorded. Returning to All
                        // clears the reference first, so only the clicked button is passed.
                        if (_bagCategory == BagCategories.All)
                        {
                            _selectedBagCategoryBtn = null;
                        }

                        if (_selectedBagCategoryBtn != null)
                        {
                            _selectedBagCategoryBtn.ChangeSpriteColor(WSStatic.CATEGORY_SELECT_COLOR);
                        }

                        if (!_bagCategory.Equals(BagCategories.All))
                        {
                            _selectedBagCategoryBtn = _button;
                        }

                        _button.ChangeSpriteColor(WSStatic.CATEGORY_SELECT_COLOR);
                        StartCoroutine(UpdateBagFilters());
                    }
                    else if (_button.filter == ButtonInfo.Filter.Items)
                    {
                        // A left click on a bag slot opens the item popup for the entry named by
                        // the slot's leading digits.
                        int index = 0;
                        string buildString = string.Empty;
                        for (int i = 0; i < _button.name.Length; i++)
                        {
                            if (Char.IsDigit(_button.name[i]))
                            {
                                buildString += _button.name[i];
                            }
                            else
                            {
                                break;
                            }
                        }

                        index = Convert.ToInt32(buildString);
                        itemPopup.Init(_displayItemList[index], _button.name, _button.MyTransform.position, true);
                    }
                }
            }

            else if (_page == Page.ChangeEquip)
            {
                // Names starting with "Empty" are placeholders and are ignored. Clicking a spirit
                // equips the selected bag item onto it; from spirit info, clicking a bag slot
                // equips that entry onto the clicked spirit. Both paths mark the bag labels stale
                // and go back.
                if (_button.name.Length < "Empty".Length || !(_button.name.Substring(0, "Empty".Length).Contains("Empty")))
                {
                    //This is new upgrade item is equipped here
                    if (_button.filter == ButtonInfo.Filter.Spirit)
                    {
                        AllySpirit theSpirit = _playerController.Player.GetSpirit(_button.name);
                        _playerController.Player.EquipItemForSpirit(theSpirit, _selectedItem);
                        _requireBagRefresh = true;
                        BackClicked();
                    }
                    else if (_button.filter == ButtonInfo.Filter.Items && _initBagFromSpiritInfo)
                    {
                        int index = 0;
                        string buildString = string.Empty;
                        for (int i = 0; i < _button.name.Length; i++)
                        {
                            if (Char.IsDigit(_button.name[i]))
                            {
                                buildString += _button.name[i];
                            }
                            else
                            {
                                break;
                            }
                        }

                        if (!String.IsNullOrEmpty(buildString))
                        {
                            index = Convert.ToInt32(buildString);
                            _playerController.Player.EquipItemForSpirit(_clickedSpirit, _displayItemList[index]);
                            _requireBagRefresh = true;
                            BackClicked();
                        }
                    }
                }
            }
            else if (_page == Page.Skills)
            {
                if (_button.filter == ButtonInfo.Filter.PlayerSkill)
                {
                    // A left click on a skill adds a point; the SkillPage button opens skill
                    // assignment.
                    ClickedAButtonOnSkillPage();
                }
                else if (_button.filter == ButtonInfo.Filter.SkillPage)//Only 1 atm of this kind
                {
                    StartCoroutine(TweenInChangeSkill());
                }
            }
            else if (_page == Page.Achievements)
            {
                if (_button.name.Length == "Scroll".Length && _button.name.Contains("Scroll"))
                {
                    UpdateAchievementThumbnail();
                }
            }
            else
            {
                // On the Profile page, a non-empty spirit button opens spirit info when no
                // tutorial is running, and leaving Profile also withdraws the character art.
                if (_button.name.Length < "Empty".Length || !(_button.name.Substring(0, "Empty".Length).Contains("Empty")))
                {
                    if (_cheapTutorial == CheapTutorial.None)
                    {
                        if (_page == Page.Profile)
                        {
                            StartCoroutine(TweenMainCharsOut());
                        }
                        StartCoroutine(TweenInDisplaySpiritInfo(_button.name));
                    }
                }
            }
        }
        else if (_menuIsFor == 's')
        {
            // Load and Save pick the file and display name of the current slot. The last argument
            // is true when that slot has no save yet.
            if (_button.name.Length == "LoadButton".Length && _button.name.Equals("LoadButton"))
            {
                string _fileName = string.Empty;
                string saveName = string.Empty;
                switch (_page)
                {
                    case Page.AutoSave:
                        _fileName = "WSMA_AutoSave.wsdat";
                        saveName = "Autosave";
                        break;
                    case Page.P1:
                        _fileName = "WSMA_Profile1.wsdat";
                        saveName = "Profile 1";
                        break;
                    case Page.P2:
                        _fileName = "WSMA_Profile2.wsdat";
                        saveName = "Profile 2";
                        break;
                }

                saveLoadConfirmation.Init(_fileName, saveName, false, !_loadPlayerCharacter.HasSaved_);
            }
            else if (_button.name.Length == "SaveButton".Length && _button.name.Equals("SaveButton"))
            {
                string _fileName = string.Empty;
                string saveName = string.Empty;
                switch (_page)
                {
                    case Page.AutoSave:
                        _fileName = "WSMA_AutoSave.wsdat";
                        saveName = "Autosave";
                        break;
                    case Page.P1:
                        _fileName = "WSMA_Profile1.wsdat";
                        saveName = "Profile 1";
                        break;
                    case Page.P2:
                        _fileName = "WSMA_Profile2.wsdat";
                        saveName = "Profile 2";
                        break;
                }

                saveLoadConfirmation.Init(_fileName, saveName, true, !_loadPlayerCharacter.HasSaved_);
            }
        }
    }

    private string GetSaveLoadFileName()
    {
        string fileName = string.Empty;
        switch (_page)
        {
            case Page.AutoSave:
                fileName = "WSMA_AutoSave.wsdat";
                break;
            case Page.P1:
                fileName = "WSMA_Profile1.wsdat";
                break;
            case Page.P2:
                fileName = "WSMA_Profile2.wsdat";
                break;
        }

        return fileName;
    }

    private IEnumerator Loading()
    {
        _loadedNewFile = true;
        StartCoroutine(TweenSaveSectionOut());
        StartCoroutine(ExitMenu());
        yield return null;
    }
    /// <summary>
    /// Clicked A button On skill page which is either on the active or inactive skill
    /// </summary>
    private void ClickedAButtonOnSkillPage()
    {
        if (_button.filter == ButtonInfo.Filter.PlayerSkill)
        {
            if (_playerController.Player.AddSkill(_button.isPassiveSkill, new SkillData(_button.name)))
            {
                int lvl = _button.UpdateSkillLvlTM(true);
                if (lvl == 1)
                {
                    _changeSkillPageRefresh = true;
                }
                RefreshSkillPointThings();
            }
        }
    }

    private void RefreshSkillPointThings()
    {
        _hoveredButtonName = string.Empty;
        skillPointsTM.text = "Skill Points: " + (_playerController.Player.SkillPoints_);
        skillPointsTM.Commit();
        foreach (tk2dSlicedSprite t in _lines)
        {
            UpdateGlowLines(t);
        }
    }

    private IEnumerator TweenOutStatContainer()
    {
        _spiritInfoTweenObjects[3].PlayBackwards();
        yield return _waitForSeconds;
        if (statContainer.gameObject.activeSelf)
        {
            statContainer.gameObject.SetActive(false);
        }
    }

    private IEnumerator TweenInHotkeyButton()
    {
        hotkeyButton.gameObject.SetActive(true);
        InitHotkeyButton();
        _tweenHotkeyButton.PlayForward();
        _isHotkeyIn = true;
        yield return null;
    }

    private IEnumerator TweenOutHotkeyButton()
    {
        if (_isHotkeyButtonInit)
        {
            _tweenHotkeyButton.PlayBackwards();
            _isHotkeyIn = false;
            yield return _waitForSeconds;
            if (!_isHotkeyIn)
            {
                hotkeyButton.gameObject.SetActive(false);
            }
        }
    }

    private IEnumerator TweenInChangeSkill()
    {
        _page = Page.ChangeSkills;
        changeSkillContainer.SetActive(true);
        directoryTextMesh.text = "Assign Skills";
        directoryTextMesh.Commit();
        InitChangeSkillPage();

        foreach (Tweener t in _changeSkillPageTweeners)
        {
            t.PlayForward();
        }
        
        TweenOutPreviousPage();
        yield return null;
    }

    private IEnumerator TweenOutChangeSkill()
    {
        foreach (Tweener t in _changeSkillPageTweeners)
        {
            t.PlayBackwards();
        }

        yield return _waitForSeconds;
        if (_page != Page.ChangeSkills)
        {
            changeSkillContainer.SetActive(false);
        }
    }

    //These actually has something funky goin on. I needed to do overall start routine
    //at some point during Coroutine. Otherwise, there was a delay when clicking back and forth. It's like give way
    //for a sec, do task, and restart giving way. Ahh this is fun
    private IEnumerator TweenInBagPage()
    {
        _page = Page.Bag;
        StartCoroutine(InitBag(BagCategories.All));
        _turnOffRaycast = true;
        yield return null;

        int numItemsInBag = _playerController.Player.InventoryItems.InventoryList_.Count;
        directoryTextMesh.text = numItemsInBag.ToString() + "/" + _playerController.Player.BagSpace_;
        if (_displayItemList.Count > numItemsInBag)
        {
            directoryTextMesh.text += " +" + (_displayItemList.Count - numItemsInBag).ToString() + " Equipped";
        }
        directoryTextMesh.Commit();
        while (!_isBagTweenInit)
        {
            yield return null;
        }

        UpdateMaxBagScroll(_displayItemList.Count);
        for (int i = 0; i < _bagTweenObjects.Length; i++) 
        {
            if (i == 2)
            {
                if (_maxBagScroll != 0)
                {
                    _bagTweenObjects[i].PlayForward();
                }
                else
                {
                    _bagTweenObjects[i].PlayBackwards();
                }
            }
            else if (i !=2)
            {
                _bagTweenObjects[i].PlayForward();
            }
        }

        yield return _waitForSeconds;
        if (_isBagInit)
        {
            _turnOffRaycast = false;
        }
    }

    private IEnumerator TweenInBagWithFilter(BagCategories bagCategory)
    {
        StartCoroutine(InitBag(bagCategory));
        _turnOffRaycast = true;
        yield return null;
        while (!_isBagTweenInit)
        {
            yield return null;
        }
        _bagTweenObjects[0].PlayForward();

        yield return _waitForSeconds;
        if (_isBagInit)
        {
            _turnOffRaycast = false;
        }
    }

    private IEnumerator TweenOutBagPage()
    {
        _turnOffRaycast = true;
        for (int i = 0; i < _bagTweenObjects.Length; i++)
        {
            if (_page == Page.Achievements && i == 2)
            {
                continue;
            }
            _bagTweenObjects[i].PlayBackwards();
        }

        yield return _waitForSeconds;
        ResetBagButtonColors();
        _bagPageGO.SetActive(false);
        _turnOffRaycast = false;
    }

    private IEnumerator TweenInSkillPage()
    {
        skillPageAlpha.gameObject.SetActive(true);
        skillTreeContainer.position = new Vector3(skillTreeContainer.position.x, skillTreeContainer.position.y, skillTreeContainer.position.z); //Cache skilltree container position
        _page = Page.Skills;
        InitSkillPage();
        directoryTextMesh.text = "Player Skills";
        directoryTextMesh.Commit();
        skillPointsTM.text = "Skill Points: " + (_playerController.Player.SkillPoints_);
        skillPointsTM.Commit();
        if (!_isHotkeyIn)
        {
            StartCoroutine(TweenInHotkeyButton());
        }
        for (int i = 0; i < _playerSkillTweener.Length; i++)
        {
            _playerSkillTweener[i].PlayForward();
        }
        yield return null;
    }

    private IEnumerator TweenOutSkillPage()
    {
        for (int i = 0; i < _playerSkillTweener.Length; i++)
        {
            _playerSkillTweener[i].PlayBackwards();
        }

        yield return _waitForSeconds;
        skillPageAlpha.gameObject.SetActive(false);
    }

    private IEnumerator TweenInDisplaySpiritInfo(string allySpiritName)
    {
        if (_page != Page.SpiritsInfo)
        {
            _turnOffRaycast = true;
            directoryTextMesh.text = "Spirit Information";
            directoryTextMesh.Commit();
            _page = Page.SpiritsInfo;
            yield return null;

            AllySpirit allySpirit = _playerController.Player.ActiveSpirits.GetSpiritByName(allySpiritName);
            bool isDraggable = false;
            if (allySpirit == null)//It's originally from inactive spirit
            {
                allySpirit = _playerController.Player.InActiveSpirits.GetSpiritByName(allySpiritName);
                isDraggable = true;
            }
            else
            {
                isDraggable = false;
            }

            if (!statContainer.gameObject.activeSelf)
            {
                statContainer.gameObject.SetActive(true);
            }

            InitializeDisplaySpiritInfoPage(allySpirit);
            _displaySpiritButtonCache.draggable = isDraggable;
            _clickedSpirit = allySpirit;

            if (!_isHotkeyIn)
            {
                StartCoroutine(TweenInHotkeyButton());
            }
            TweenOutPreviousPage();

            for (int i = 0; i < _spiritInfoTweenObjects.Length; i++)
            {
                _spiritInfoTweenObjects[i].PlayForward();
            }

            yield return _waitForSeconds;
            _turnOffRaycast = false;
        }
        yield return null;
    }

    private IEnumerator TweenOutDisplaySpiritInfo()
    {
        for (int i = 0; i < _spiritInfoTweenObjects.Length; i++)
        {
            _spiritInfoTweenObjects[i].PlayBackwards();
        }

        while (_spiritInfoTweenObjects[_spiritInfoTweenObjects.Length - 1].position != 0.0F)
        {
            yield return null;
        }

        if (statContainer.gameObject.activeSelf)
        {
            statContainer.gameObject.SetActive(false);
        }

        spiritDisplayContainer.gameObject.SetActive(false);
    }

    private void LClickedSwapButton()
    {
        if (_previousPageName.Length != _button.name.Length || !(_previousPageName.Contains(_button.name)))
        {
            bool deleteNulls = false;
            //Clean up last page yo
            if (_menuIsFor == 'p')
            {
                if (_page == Page.SpiritsInfo)
                {
                    deleteNulls = true;
                    StartCoroutine(TweenOutDisplaySpiritInfo());
                }
                else if (_page == Page.ChangeSpirit)
                {
                    deleteNulls = true;
                    StartCoroutine(TweenOutDisplaySpiritInfo());
                    StartCoroutine(TweenOutHTM());

                    if (_button.name.Length != "ProfileText".Length
                        || !(_button.name.Contains("ProfileText")))
                    {
                        StartCoroutine(TweenXPSectionOut());
                    }
                }
                else if (_page == Page.ChangeEquip)
                {
                    deleteNulls = true;
                    if (_initBagFromSpiritInfo)
                    {
                        if (!_button.name.Contains("BagText"))
                        {
                            if (_button.name.Contains("Achievement"))
                            {
                                _page = Page.Achievements;
                            }

                            StartCoroutine(TweenOutBagPage());
                        }

                        _initBagFromSpiritInfo = false;
                    }
                    else
                    {
                        StartCoroutine(TweenXPSectionOut());
                    }

                    StartCoroutine(TweenChangeEquipOut());
                }
                else if (_page == Page.ChangeSkills)
                {
                    deleteNulls = true;
                    StartCoroutine(TweenOutChangeSkill());
                }
            }
            _previousPage.ChangeFontData(false);
            _previousPage = _button;
            _button.ChangeFontData(true);

            if (_menuIsFor == 'p')
            {
                switch (_button.name)
                {
                    case "ProfileText":
                        StartCoroutine(TweenXPSectionIn());
                        break;
                    case "BagText":
                        StartCoroutine(TweenInBagPage());
                        break;
                    case "SkillsText":
                        StartCoroutine(TweenInSkillPage());
                        break;
                    case "SpiritsText":
                        StartCoroutine(TweenSpiritSectionIn());
                        break;
                    case "AchievementsText":
                        StartCoroutine(TweenInAchievementPage());
                        break;
                }
            }
            else if (_menuIsFor == 's')
            {
                switch (_button.name)
                {
                    case "AutoSaveText":
                        _page = Page.AutoSave;
                        SwitchSaveProfile();
                        break;
                    case "Profile1Text":
                        _page = Page.P1;
                        SwitchSaveProfile();
                        break;
                    case "Profile2Text":
                        _page = Page.P2;
                        SwitchSaveProfile();
                        break;
                }
            }
            if (_menuIsFor == 'p' && !deleteNulls)
            {
                TweenOutPreviousPage();
            }
            _previousPageName = _button.name;
        }
    }

    private void TweenOutPreviousPage()
    {
        switch (_previousPageName)
        {
            case "ProfileText":
                StartCoroutine(TweenXPSectionOut());
                break;
            case "BagText":
                StartCoroutine(TweenOutBagPage());
                break;
            case "SkillsText":
                StartCoroutine(TweenOutSkillPage());
                break;
            case "SpiritsText":
                StartCoroutine(TweenSpiritSectionOut());
                break;
            case "AchievementsText":
                StartCoroutine(TweenOutAchievementPage());
                break;
        }
    }

    private void TweenInPreviousPage()
    {
        switch (_previousPageName)
        {
            case "ProfileText":
                StartCoroutine(TweenXPSectionIn());
                break;
            case "BagText":
                StartCoroutine(TweenInBagPage());
                break;
            case "SkillsText":
                StartCoroutine(TweenInSkillPage());
                break;
            case "SpiritsText":
                StartCoroutine(TweenSpiritSectionIn());
                break;
            case "AchievementsText":
                StartCoroutine(TweenInAchievementPage());
                break;
        }
    }

    private void InitAchievementPage()
    {
        //Because of different resolution - recalibrate scrolling
        if (!_hasInitAchievementPage)
        {
            _achievementList = new List<tk2dSprite>();
            _achContainerStartY = achievementContainerTransform.position.y;
            PopulateAchievementList();
            _hasInitAchievementPage = true;
        }
        else
        {
            if (WingedSakuraDefence.Instance.RequireAchievementRefresh)
            {
                UpdateBlossoms();
                WingedSakuraDefence.Instance.RequireAchievementRefresh = false;
            }
            UpdateAchievementScroll(_achievementList.Count);
            ResetAchPosition();
        }
    }

    /// <summary>
    /// Updates the blossoms for alreadu initialized achievement page.
    /// </summary>
    private void UpdateBlossoms()
    {
        for(int i = 0; i< _achievementList.Count; i++)
        {
            if (_playerController.Player.Achievements.achievements[i].isUnlocked)
            {
                _achievementList[i].SetSprite("cherryblossom");
            }
        }
    }

    /// <summary>
    /// Populates the achievement list.
    /// </summary>
    private void PopulateAchievementList()
    {
        List<Achievement> achievements = _playerController.Player.Achievements.achievements;
        int selectedColumn = 0;
        int selectedRow = 0;
        int counter = 0;
        foreach (Achievement a in achievements)
        {
            GameObject go = Instantiate(achievementPrefab, Vector3.zero, Quaternion.identity) as GameObject;
            Transform t = go.transform;
            t.parent = achievementContainerTransform;
            t.localPosition = new Vector3(0 + 850 * selectedColumn, 0 + (-200) * selectedRow, 0.0F);

            foreach (Component c in go.GetComponentsInChildren(typeof(tk2dTextMesh)))
            {
                tk2dTextMesh tm = (tk2dTextMesh)c;
                if (tm.name.Equals("Title"))
                {
                    if (a.id >= 26 && !a.isUnlocked)
                    {
                        tm.text = "???";
                    }
                    else
                    {
                        tm.text = a.achievementName;
                    }
                    
                }
                else if (tm.name.Equals("Desc"))
                {
                    if (a.id >= 26 && !a.isUnlocked)
                    {
                        tm.text = "???";
                    }
                    else
                    {
                        tm.text = a.achievementDescription;
                    }
                    
                }
                tm.Commit();
            }

            foreach (Component c in go.GetComponentsInChildren(typeof(tk2dSprite)))
            {
                tk2dSprite ts = (tk2dSprite)c;
                _achievementList.Add(ts);
                if (a.isUnlocked && ts.name.Equals("Sprite"))
                {
                    ts.SetSprite("cherryblossom");
                    break;
                }
            }

            //Update selectedRow and column
            selectedColumn++;
            if (selectedColumn >= 2)
            {
                selectedColumn = 0;
                selectedRow++;
            }

            counter++;
        }

        //The scroll bar uses the bag tween objects
        if (!_isBagInit)
        {
            InitBagTweenObjects();
        }
        UpdateAchievementScroll(counter);
    }

    private void UpdateAchievementScroll(int counter)
    {
        //Update Scroll
        if (counter > 6)
        {
            float multiplier = (counter - 6.0F) / 2.0F;
            float toAdd = 1.0F - (multiplier - (int)multiplier);
            if (toAdd < 1.0F)
            {
                multiplier += toAdd;
            }

            _bagTweenObjects[2].PlayForward();
            _maxBagScroll = 200.0F * multiplier + _maxBagScrollOffsetY;
        }
        else
        {
            _bagTweenObjects[2].PlayBackwards();
        }

        PlayerController.Instance.Player.Achievements.SyncLocalAchievementWithSteam();
    }

    private IEnumerator TweenInAchievementPage()
    {
        _turnOffRaycast = true;
        _page = Page.Achievements;
        yield return null;

        achievementContainerTransform.gameObject.SetActive(true);
        
        InitAchievementPage();
        directoryTextMesh.text = _playerController.Player.Achievements.NumberOfAchUnlocked() + "/" + _playerController.Player.Achievements.achievements.Count + " Unlocked";
        directoryTextMesh.Commit();

        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }

    private IEnumerator TweenOutAchievementPage()
    {
        _turnOffRaycast = true;
        yield return null;

        if (_page != Page.Bag)
        {
            _bagTweenObjects[2].PlayBackwards();
        }

        achievementContainerTransform.gameObject.SetActive(false);
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }

    private IEnumerator TweenSpiritSectionIn()
    {
        spiritContainer.gameObject.SetActive(true);
        directoryTextMesh.text = "Unlocked Spirits";
        directoryTextMesh.Commit();
        _turnOffRaycast = true;
        yield return null;

        _page = Page.Spirits;
        _playerController.Player.NewSpirit = false;

        InstantiateSpiritPage();
        StartCoroutine(TweenMainCharsOut());
        _spiritContainerDestination = _spiritContainerStartX;
        spiritContainer.localPosition = new Vector3(_spiritContainerStartX
        , spiritContainer.localPosition.y
        , spiritContainer.localPosition.z);
        thumb.position = new Vector3(_minSpiritThumbX, thumb.position.y, thumb.position.z);
        for (int i = 0; i < _spiritTweenObjects.Length; i++)
        {
            _spiritTweenObjects[i].PlayForward();
        }

        if (_spiritThumbAlpha != null)
        {
            scroll.gameObject.SetActive(true);
            _spiritThumbAlpha.PlayForward();
        }

        while (_spiritTweenObjects[_spiritTweenObjects.Length - 1].position != TWEEN_DURATION)
        {
            yield return null;
        }

        _turnOffRaycast = false;
    }

    private IEnumerator TweenSpiritSectionOut()
    {
        for (int i = 0; i < _spiritTweenObjects.Length; i++)
        {
            _spiritTweenObjects[i].PlayBackwards();
        }

        if (_spiritThumbAlpha != null)
        {
            _spiritThumbAlpha.PlayBackwards();
        }

        yield return _waitForSeconds;
        if (_page != Page.Spirits)
        {
            spiritContainer.gameObject.SetActive(false);
            scroll.gameObject.SetActive(false);
        }
    }

    private IEnumerator TweenChangeEquipIn(Item item, string goName)
    {
        changeEquipContainer.gameObject.SetActive(true);
        directoryTextMesh.text = "Change Equipment";
        directoryTextMesh.Commit();
        InitChangeEquip(item, goName);
        _turnOffRaycast = true;
        if (_page == Page.Bag)
        {
            StartCoroutine(TweenOutBagPage());
            
            StartCoroutine(TweenProfileSpiritsIn(true));
            for (int i = 0; i < _tweenChangeEquipItems.Length; i++)
            {
                _tweenChangeEquipItems[i].PlayForward();
            }
        }
        else if (_page == Page.SpiritsInfo)
        {
            StartCoroutine(TweenOutDisplaySpiritInfo());
            _tweenChangeEquipItems[0].PlayForward();
        }
        _page = Page.ChangeEquip;
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }

    private IEnumerator TweenChangeEquipOut()
    {
        for (int i = 0; i < _tweenChangeEquipItems.Length; i++)
        {
            _tweenChangeEquipItems[i].PlayBackwards();
        }

        yield return _waitForSeconds;
        changeEquipContainer.gameObject.SetActive(false);
    }

    /// <summary>
    /// When the back button gets clicked
    /// </summary>
    private void BackClicked()
    {
        if (!_isTweening && !_isBusyTweening)
        {
            if (_menuIsFor == 'p')
            {
                switch (_page)
                {
                    case Page.Profile:
                        StartCoroutine(TweenXPSectionOut());
                        StartCoroutine(ExitMenu());
                        break;
                    case Page.Spirits:
                        StartCoroutine(TweenSpiritSectionOut());
                        StartCoroutine(TweenXPSectionIn());
                        _previousPage.ChangeFontData(false);
                        _previousPage = _startingPageCache;
                        _previousPage.ChangeFontData(true);
                        _previousPageName = _startingPageCache.name;
                        break;
                    case Page.SpiritsInfo:
                        StartCoroutine(TweenOutDisplaySpiritInfo());
                        TweenInPreviousPage();
                        break;
                    case Page.ChangeSpirit:
                        StartCoroutine(TweenXPSectionOut());
                        StartCoroutine(TweenInDisplaySpiritInfo(_clickedSpirit.Name_));
                        StartCoroutine(TweenOutHTM());
                        break;
                    case Page.ChangeEquip:
                        if (_initBagFromSpiritInfo)
                        {
                            _initBagFromSpiritInfo = false;
                            StartCoroutine(TweenOutBagPage());
                            StartCoroutine(TweenChangeEquipOut());
                            StartCoroutine(TweenInDisplaySpiritInfo(_clickedSpirit.Name_));
                        }
                        else
                        {
                            StartCoroutine(TweenXPSectionOut());
                            StartCoroutine(TweenChangeEquipOut());
                            TweenInPreviousPage();
                        }
                        break;
                    case Page.Bag:
                        if (_isBagInit)
                        {
                            StartCoroutine(TweenOutBagPage());
                            StartCoroutine(TweenXPSectionIn());
                            _previousPage.ChangeFontData(false);
                            _previousPage = _startingPageCache;
                            _previousPage.ChangeFontData(true);
                            _previousPageName = _startingPageCache.name;
                        }
                        break;
                    case Page.Skills:
                        StartCoroutine(TweenOutSkillPage());
                        StartCoroutine(TweenXPSectionIn());
                        _previousPage.ChangeFontData(false);
                        _previousPage = _startingPageCache;
                        _previousPage.ChangeFontData(true);
                        _previousPageName = _startingPageCache.name;
                        _tooltipTransform.gameObject.SetActive(false);
                        break;
                    case Page.ChangeSkills:
                        StartCoroutine(TweenOutChangeSkill());
                        StartCoroutine(TweenInSkillPage());
                        break;
                    case Page.Achievements:
                        StartCoroutine(TweenOutAchievementPage());
                        StartCoroutine(TweenXPSectionIn());
                        _previousPage.ChangeFontData(false);
                        _previousPage = _startingPageCache;
                        _previousPage.ChangeFontData(true);
                        _previousPageName = _startingPageCache.name;
                        break;
                }
            }
            else if (_menuIsFor == 's')
            {
                StartCoroutine(TweenSaveSectionOut());
                StartCoroutine(ExitMenu());
            }
        }
    }

    private void HelpClicked()
    {
        switch (_page)
        {
            case Page.Profile:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFProfile Menu^cFFFF\nClick on any Spirits on the center of the\nscreen to see their stats.");
                break;
            case Page.Spirits:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSpirit Menu^cFFFF\nThis menu contains all the Spirit's you've\nunlocked. To unlock more Spirits, you need\nto go to the Store and buy them. Left Click\non any Spirits to view their stats.");
                break;
            case Page.Bag:
                if (_tTPageNumber > 2)
                {
                    _tTPageNumber = 1;
                }

                if (_tTPageNumber == 1)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFBag Menu 1/2^cFFFF\nLeft click on an item to display it's\ninformation. The x# on the top right of each\nitem represent the quantity. If the number is\nx0, it means the item is being equipped by a");
                }
                else if (_tTPageNumber == 2)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFBag Menu 2/2^cFFFF\nSpirit.");
                }
                _tTPageNumber++;
                break;
            case Page.SpiritsInfo:
                if (_tTPageNumber > 5)
                {
                    _tTPageNumber = 1;
                }

                if (_tTPageNumber == 1)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSpirit Information Menu 1/5^cFFFF\nRight click on an equipped item to\nunequip it. Left click on an item slot to\nequip a new item. Left click on the letter\n\"H\" beside this icon to assign Spirits.");
                }
                else if (_tTPageNumber == 2)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSpirit Information Menu 2/5^cFFFF\nSword Icon represents Damage.\nCracked Helm represents Armor Penetration.\nArrow represents Attack Rate.\nFrozen Clock represents Cooldown.");
                }
                else if (_tTPageNumber == 3)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSpirit Information Menu 3/5^cFFFF\nHourglass represents Field Time.\nPurple Potion represents Spiritual Energy.");
                }
                else if (_tTPageNumber == 4)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSpirit Information Menu 4/5^cFFFF\nField Time is the amount of time your\nSpirit can last on the field before it\ndissapears.");
                }
                else if (_tTPageNumber == 5)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSpirit Information Menu 5/5^cFFFF\nSpiritual Energy can be thought as mana.\nYou need a certain amount of Spiritual\nEnergy to summon this Spirit to the field.");
                }
                _tTPageNumber++;
                break;
            case Page.ChangeSpirit:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFAssign Spirit Menu^cFFFF\nDrag Spirits to one of the eight slots to\nassign them to a hotkey.");
                break;
            case Page.ChangeEquip:
                if (_initBagFromSpiritInfo)
                {
                    if (_tTPageNumber > 2)
                    {
                        _tTPageNumber = 1;
                    }

                    if (_tTPageNumber == 1)
                    {
                        _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFChange Equipment Menu 1/2^cFFFF\nHover over an item to see the Spirit's new\nstats. Left click on an item to equip the\nRight click on an item to see its stats.");
                    }
                    else if (_tTPageNumber == 2)
                    {
                        _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFChange Equipment Menu 2/2^cFFFF\nbag.");
                    }
                    _tTPageNumber++;
                }
                else
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFChange Equipment Menu^cFFFF\nHover over a Spirit to see it's new stats. Left\nclick on the Spirit to equip the item. If the\nSpirit has an item equipped, the equipped\nitem will be transferred to your bag.");
                }
                break;
            case Page.ChangeSkills:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFChange Skill Menu^cFFFF\nDrag skill icons to one of the top four slots\nto assign them to a hotkey.");
                break;
            case Page.Skills:
                if (_tTPageNumber > 2)
                {
                    _tTPageNumber = 1;
                }

                if (_tTPageNumber == 1)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFPlayer's Skill Menu 1/2^cFFFF\nTo learn or upgrade a skill, you need to\nmeet its requirements. ^C25D8ECFFLeft click^cFFFF to\nallocate a skill point and ^C25D8ECFFright click^cFFFF to\nremove a skill point.");
                }
                else if (_tTPageNumber == 2)
                {
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFPlayer's Skill Menu 2/2^cFFFF\nLeft click on the \"H\" to assign skills.");
                }
                _tTPageNumber++;
                break;
            case Page.Achievements:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFAchievement Menu^cFFFF\nUnlock all the achievements Winged\nSakura: Mindy's Arc has to offer!");
                break;
            case Page.P1:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSave/Load Menu^cFFFF\nThe game will always attempt to autosave\nafter you complete a level. Please always\nsave the game before you stop playing.");
                break;
            case Page.P2:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSave/Load Menu^cFFFF\nThe game will always attempt to autosave\nafter you complete a level. Please always\nsave the game before you stop playing.");
                break;
            case Page.AutoSave:
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSave/Load Menu^cFFFF\nThe game will always attempt to autosave\nafter you complete a level. Please always\nsave the game before you stop playing.");
                break;
        }
    }

    private IEnumerator TweenOutHTM()
    {
        _htmTween.PlayBackwards();
        yield return _waitForSeconds;
        htmContainer.gameObject.SetActive(false);
    }
    #endregion

    #region TweenControllers

    private IEnumerator TweenXPSectionIn()
    {
        _turnOffRaycast = true;
        yield return null;
        directoryTextMesh.text = string.Empty;
        directoryTextMesh.Commit();
        lvlTextContainer.gameObject.SetActive(true);
        _page = Page.Profile;
        if (_profileSpiritsRefresh)
        {
            xpSectionContainer.SetActive(true);
            for (int i = 0; i < translateOutOfScreenObjects.Length; i++)
            {
                if (i < 8) //spirits
                {
                    AllySpirit theSpirit = _playerController.Player.ActiveSpirits.AllySpiritList_[i];
                    InitButton(translateOutOfScreenObjects[i].MyTransform, theSpirit);
                }
                else
                {
                    break;
                }
            }
            _profileSpiritsRefresh = false;
        }
        StartCoroutine(TweenProfileSpiritsIn(false));
        if (!_isBotTopIn)
        {
            _topUITweener.PlayForward();
            _botUITweener.PlayForward();
            yield return StartCoroutine(_botUITweener.WaitForCompletion());
            _isBotTopIn = true;
        }

        //Leaderboard button
        if (leaderboardButton != null && _steamLeaderboardBtnTweener == null)
        {
            _steamLeaderboardBtnTweener = HOTween.To(leaderboardButton, TWEEN_DURATION, new TweenParms().Prop("position",
                new Vector3(leaderboardButton.position.x, leaderboardButton.position.y + 200, leaderboardButton.position.z))
                .Prop("AlphaValue", 1.0F).Pause(true).AutoKill(false));
        }
        if (SteamManager.Initialized && _steamLeaderboardBtnTweener != null)
        {
            _steamLeaderboardBtnTweener.PlayForward();
        }

        StartCoroutine(TweenMainCharsIn());
        while (_profileTweenObjects[_profileTweenObjects.Length - 1].position != TWEEN_DURATION)
        {
            yield return null;
        }
        _turnOffRaycast = false;
        _isBusyTweening = false;
    }

    private IEnumerator TweenSaveSectionIn()
    {
        _turnOffRaycast = true;
        yield return null;
        
        StartCoroutine(TweenProfileSpiritsIn(true));
        if (!_isBotTopIn)
        {
            _topUITweener.PlayForward();
            _botUITweener.PlayForward();
            yield return StartCoroutine(_botUITweener.WaitForCompletion());
            _isBotTopIn = true;
        }

        saveLoadButtonContainer.SetActive(true);
        _saveButtonTweener.PlayForward();
        _loadButtonTweener.PlayForward();
        StartCoroutine(TweenMainCharsIn());

        yield return _waitForSeconds;
        _turnOffRaycast = false;
        _isBusyTweening = false;
    }

    private IEnumerator TweenProfileSpiritsIn(bool spiritsOnly)
    {
        if (!xpSectionContainer.activeSelf)
        {
            xpSectionContainer.SetActive(true);
        }
        int maxCounter = _profileTweenObjects.Length;
        if (spiritsOnly)
        {
            maxCounter = 8;
        }
        for (int i = 0; i < maxCounter; i++)
        {
            _profileTweenObjects[i].PlayForward();
        }
        yield return null;
    }


    private IEnumerator TweenXPSectionOut()
    {
        lvlTextContainer.gameObject.SetActive(false);
        for (int i = 0; i < _profileTweenObjects.Length; i++)
        {
            _profileTweenObjects[i].PlayBackwards();
        }
        StartCoroutine(TweenMainCharsOut());
        if (_steamLeaderboardBtnTweener != null)
        {
            _steamLeaderboardBtnTweener.PlayBackwards();
        }

        yield return _waitForSeconds;
        if ((_page != Page.Profile) && xpSectionContainer.activeSelf)
        {
            xpSectionContainer.SetActive(false);
        }
    }

    private IEnumerator TweenSaveSectionOut()
    {
        lvlTextContainer.gameObject.SetActive(false);
        for (int i = 0; i < _profileTweenObjects.Length; i++)
        {
            _profileTweenObjects[i].PlayBackwards();
        }
        StartCoroutine(TweenMainCharsOut());

        _saveButtonTweener.PlayBackwards();
        _loadButtonTweener.PlayBackwards();
        yield return _waitForSeconds;
        if (xpSectionContainer.activeSelf)
        {
            xpSectionContainer.SetActive(false);
        }
        
        saveLoadButtonContainer.SetActive(false);
    }

    private IEnumerator TweenMainCharsIn()
    {
        if (!_isCharIn)
        {
            _mindyTweener.PlayForward();
            _minzyTweener.PlayForward();
            _isCharIn = true;
        }
        yield return null;
    }

    private IEnumerator TweenMainCharsOut()
    {
        if (_isCharIn)
        {
            _mindyTweener.PlayBackwards();
            _minzyTweener.PlayBackwards();
            _isCharIn = false;
        }
        yield return null;
    }

    private IEnumerator ExitMenu()
    {
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.back_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Back_Click, true, false);
        _isTweening = true;
        _isExitingMenu = true;
        StartCoroutine(TweenMainCharsOut());
        if (_isBotTopIn)
        {
            _topUITweener.PlayBackwards();
            _botUITweener.PlayBackwards();
            _isBotTopIn = false;
        }

        if (_loadedNewFile)
        {
            WingedSakuraDefence.Instance.TransitioningScreen = true;
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOutFromCurrentAlpha("Room");
        }

        yield return _waitForSeconds;
        if (!_loadedNewFile)
        {
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(FADEOUTPROFILE_DURATION, 0.0F);
        }
        ExitComplete();
    }
    #endregion
    #region RefreshClass
    private void RefreshSwappedButtons(ButtonInfo swapper, ButtonInfo beingSwapped)
    {
        string beingSwappedName = beingSwapped.name;
        if (beingSwapped.name.Length > "Empty".Length && beingSwapped.name.Substring(0, "Empty".Length).Contains("Empty"))
        {
            beingSwappedName = "Empty";
        }

        //Refresh the swap
        AllySpirit inActiveSpirit = _playerController.Player.GetSpirit(swapper.name);
        AllySpirit activeSpirits = _playerController.Player.GetSpirit(beingSwappedName);

        InitButton(swapper.MyTransform, activeSpirits);
        InitButton(beingSwapped.MyTransform, inActiveSpirit);
    }

    private void RefreshSwappedSkillButtons(ButtonInfo swapper, ButtonInfo beingSwapped)
    {
        string beingSwappedName = beingSwapped.name;
        if (beingSwapped.name.Contains("Empty"))
        {
            beingSwappedName = beingSwapped.name;
        }

        beingSwapped.name = swapper.name;
        swapper.name = beingSwappedName;

        InitSkillButton(swapper.MyTransform);
        InitSkillButton(beingSwapped.MyTransform);
    }

    private void RefreshSpiritPage()
    {
        //Apparently stuff can get gained in battle.
        if (_requireSpiritRefresh)
        {
            _ownedSpirits = _ownedSpirits.OrderByDescending(a => a.Level_).ThenBy(a => a.Exp_).ToList();
            for (int i = 0; i < _spiritPageTransformButton.Count; i++)
            {
                InitButton(_spiritPageTransformButton[i], _ownedSpirits[i]);
            }
            _requireSpiritRefresh = false;
        }
    }
    #endregion

    #region Backclick methods
    private void ResetBagPosition()
    {
        bagContainer.position = new Vector3(bagContainer.position.x, _bagContainerStartY, bagContainer.position.z);

        //Update scrollbar
        bagThumb.position = new Vector3(bagThumb.position.x, _minBagThumbY, bagThumb.position.z);
    }

    private void ResetAchPosition()
    {
        achievementContainerTransform.position = new Vector3(achievementContainerTransform.position.x, _achContainerStartY, achievementContainerTransform.position.z);

        //Update scrollbar
        bagThumb.position = new Vector3(bagThumb.position.x, _minBagThumbY, bagThumb.position.z);
    }
    /// <summary>
    /// Resets the bag button colors when back clicked from the bag page.
    /// </summary>
    private void ResetBagButtonColors()
    {
        if (_selectedBagCategoryBtn != null)
        {
            _selectedBagCategoryBtn.ChangeSpriteColor(WSStatic.CATEGORY_SELECT_COLOR);
        }

        foreach (ButtonInfo button in _activeFilterButtons)
        {
            button.ResetOriginalColor();
        }

        for (int i = 0; i < _bagGradeFilter.Length; i++)
        {
            _bagGradeFilter[i] = false;
        }
    }

    private void RefreshEquippedItemCapacityLabels()
    {
        if (_requireBagRefresh)
        {
            foreach (Transform t in _equippedTransform)
            {
                int index = 0;
                string buildString = string.Empty;
                for (int i = 0; i < t.name.Length; i++)
                {
                    if (Char.IsDigit(t.name[i]))
                    {
                        buildString += t.name[i];
                    }
                    else
                    {
                        break;
                    }
                }

                index = Convert.ToInt32(buildString);
                Item item = _displayItemList[index];

                Component[] comp = t.GetComponentsInChildren(typeof(tk2dTextMesh));
                foreach (tk2dTextMesh tm in comp)
                {
                    switch (tm.name)
                    {
                        case "TM":
                            string itemNumberTM = "x" + item.ItemQuantity.ToString();
                            tm.color = Color.white;
                            if (item.ItemType_ == Item.ItemType.Weapon)
                            {
                                if (!string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                                {
                                    itemNumberTM = "EQ";
                                    tm.color = WSStatic.CAPACITY_EQUIP_COLOR;
                                }
                            }
                            else if (item.ItemType_ == Item.ItemType.Acc)
                            {
                                if (!string.IsNullOrEmpty(((Equipment)item).EquippedBy))
                                {
                                    itemNumberTM = "EQ";
                                    tm.color = WSStatic.CAPACITY_EQUIP_COLOR;
                                }
                            }
                            tm.text = itemNumberTM;
                            tm.Commit();
                            break;
                    }
                }
            }
            _requireBagRefresh = false;
        }
    }
    #endregion

    #region ToolTipstuffs
    public void SetToolTip(Vector3 pos)
    {
        _tooltipTransform.gameObject.SetActive(true);
        Vector2 tooltipSize = WSStatic.GetTextSize(tooltipTM);
        tooltipSize.x += 40.0F;
        tooltipSize.y += 40.0F;

        tooltipBorder.dimensions = tooltipSize;
        tooltipBG.dimensions = tooltipSize;

        float newY = pos.y + tooltipSize.y / 2.0F;
        if (newY > 1000.0F)
        {
            newY = 1000.0F;
        }

        float newX = pos.x;
        if (newX + tooltipSize.x > 1920.0F)
        {
            if (_page == Page.ChangeSkills)
            {
                newX -= tooltipSize.x + _button.collider.bounds.size.x;
            }
            else
            {
                newX -= (tooltipSize.x + _button.collider.bounds.size.x * 2.0F);
            }
        }

        _tooltipTransform.position = new Vector3(newX, newY, pos.z);
    }
    #endregion

    /// <summary>
    /// Switchs the save profile.
    /// </summary>
    private void SwitchSaveProfile()
    {
        string fileName = string.Empty;

        switch (_page)
        {
            case Page.AutoSave:
                fileName = "WSMA_AutoSave.wsdat";
                break;
            case Page.P1:
                fileName = "WSMA_Profile1.wsdat";
                break;
            case Page.P2:
                fileName = "WSMA_Profile2.wsdat";
                break;
        }

        xpSectionContainer.SetActive(true);
        _loadPlayerCharacter = PlayerCharacter.LoadPlayerSaveFile(fileName);
        if (!_loadPlayerCharacter.HasSaved_)
        {
            //Initiate blank
            for (int i = 0; i < translateOutOfScreenObjects.Length; i++)
            {
                if (i < 8) //spirits
                {
                    InitButton(translateOutOfScreenObjects[i].MyTransform, new AllySpirit("Empty"));
                }
                else
                {
                    break;
                }
            }
            lvlTextContainer.gameObject.SetActive(false);
            directoryTextMesh.text = "Empty Save File";
            directoryTextMesh.Commit();
        }
        else
        {
            for (int i = 0; i < translateOutOfScreenObjects.Length; i++)
            {
                if (i < 8) //spirits
                {
                    AllySpirit theSpirit = _loadPlayerCharacter.ActiveSpirits.AllySpiritList_[i];
                    InitButton(translateOutOfScreenObjects[i].MyTransform, theSpirit);
                }
                else
                {
                    break;
                }
            }
            lvlTextContainer.gameObject.SetActive(true);
            mainCharLevelText.text = _loadPlayerCharacter.Level_.ToString("00");
            mainCharLevelText.Commit();
            directoryTextMesh.text = string.Empty;
            directoryTextMesh.Commit();
        }

       

        _profileSpiritsRefresh = true;
        gameTimer.text = WSStatic.GetTime(_loadPlayerCharacter.GameTimer);
        gameTimer.Commit();
    }

    private void ExitComplete()
    {
        _isTweening = false;
        _previousPage.ChangeFontData(false);
        profileTextGroup.SetActive(false);
        saveTextGroup.SetActive(false);
        gameObject.SetActive(false);
        _isExitingMenu = false;
    }
}
