/*
 * Runs the level-select menu: the player picks a story entrance, then a level and a mode, or sets
 * up a survival session, and the chosen values are written to WingedSakuraDefence.Instance and the
 * player data before a fade starts the level. Each frame Update raycasts under the mouse, tracks
 * the hovered button, shows tooltips and passes clicks to CheckInput, which dispatches by button
 * name or filter. Pages are switched by coroutines that set _page, show or hide containers, play
 * paused HOTween tweeners, and turn raycasting off for TWEEN_DURATION. Initialize caches the
 * PlayerController and builds the top and bottom UI tweeners, so it has to run before the pages
 * are used; other parts are built lazily on first use behind the _is...Init flags.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween; 
using Holoville.HOTween.Core;

/// <summary>
/// Hover state (_button, _heldDownButton, _buttonHeldDown), the layer numbers, _layerMask,
/// HoveredButton and ResetHoveredButton are used here but declared in WSRaycast.
/// </summary>
public class LevelSelectMenu : WSRaycast {
    /// <summary>
    /// Used both as the length of every tween and as the wait in _waitForSeconds, so changing it
    /// changes animation time and raycast lock time together.
    /// </summary>
    private const float TWEEN_DURATION =  0.25f;
    public GameObject leaderboardButton;
    public Transform entranceLBButton;
    public Transform entranceBeginButton;
    /// <summary>
    /// Created only on the first InitConfirmationPage call while SteamManager is initialized; they
    /// stay null otherwise, which is why every use checks for null.
    /// </summary>
    private Tweener _entranceLBButtonTweener;
    private Tweener _entranceBeginButtonTweener;
    
    public Alpha botUI;
    public Alpha topUI;
    
    public tk2dTextMesh gameTimer;
    public tk2dTextMesh directoryTextMesh;
    
    /// <summary>
    /// Built paused with AutoKill off, so they can be played forward (UI slides in and fades up)
    /// and backwards (UI slides out) any number of times.
    /// </summary>
    private Tweener _botUITweener;
    private Tweener _topUITweener;
    
    private PlayerController _playerController;
    private bool _isLevelSelectMenuInit;
    private bool _isExitingMenu;
    /// <summary>
    /// True while a page coroutine is running; Update then clears hover state instead of
    /// raycasting, so clicks cannot land mid-transition.
    /// </summary>
    private bool _turnOffRaycast;
    private bool _helpButtonHovered;
    private bool _isRewardHovered;
    /// <summary>
    /// Page of the three-part help text on the confirmation page; HelpClicked cycles it through 1,
    /// 2, 3, and leaving the help button resets it to 1.
    /// </summary>
    private int _tTPageNumber;
    
    private Page _page;
    /// <summary>
    /// The highlighted tab text button (Story or Survival); LClickedSwapButton moves the highlight
    /// and ExitComplete removes it.
    /// </summary>
    public ButtonInfo _previousPage;
    /// <summary>
    /// Keeps the inspector value of _previousPage so each Initialize call can restore the starting
    /// tab.
    /// </summary>
    private ButtonInfo _startingPageCache;
    /// <summary>
    /// Name of the current tab, compared against the clicked text button and used by
    /// TweenOutPreviousPage to know which page to close.
    /// </summary>
    private string _previousPageName;
    /// <summary>
    /// One instance shared by all page coroutines instead of a new one per yield.
    /// </summary>
    private WaitForSeconds _waitForSeconds;
    
    
    public Alpha entranceContainer;
    /// <summary>
    /// Indexed the same way as Player.LevelProgressData; InitEntrances hides entries whose entrance
    /// is locked.
    /// </summary>
    public GameObject[] entrances;
    private bool _isEntranceInit;
    private Tweener _entranceTweener;
    
    /// <summary>
    /// Set from the Categories button index; its int value indexes LevelProgressData and its name
    /// is passed to the level fade.
    /// </summary>
    private Entrance _chosenEntrance;
    
    public Transform levelSelectingContainerTransform;
    public GameObject levelSelectingGO;
    public LevelConfirmationHelper levelConfirmationPage;
    public Transform topSectionContainerInConfirmationPage;
    public Transform modeContainer;
    
    private bool _isLevelSelectingInit;
    private bool _isConfirmationInit;
    private bool _modeHover;
    /// <summary>
    /// One tweener and one helper per level tile, twelve of each, created once by
    /// InitLevelSelecting and kept in the same order as the tile names.
    /// </summary>
    private List<Tweener> _levelSelectingTweeners;
    private List<LevelSelectingHelper> _levelSelectingHelpers;
    // SURVIVAL CONTENT
    public Transform survivalModeContentTransform;
    public Transform survivalModeContentTransformTwo;
    private bool _isSurvivalInit;
    private bool _isSurvivalConfirmInit;
    /// <summary>
    /// When true, ExitMenu stops after hiding the UI and leaves the transition to the level fade
    /// started in LClickedFunctionButton.
    /// </summary>
    private bool _beginSurvivalMode;
    private tk2dTextMesh _survivalDataTM;
    private tk2dTextMesh _enemySetupTM;
    /// <summary>
    /// Holds "Hard", "Insane" or "Continue" after a survival option is clicked;
    /// GenerateEnemyButtons and the BeginButton branch branch on it.
    /// </summary>
    private string _selectedOption;
    /// <summary>
    /// Name of the survival icon whose large tooltip is open, or empty when none; it stops the
    /// tooltip being rebuilt every frame.
    /// </summary>
    private string _toolTipName;
    
    public GameObject enemyIconPrefab;
    public GameObject allyIconPrefab;
    public GameObject skillIconPrefab;
    /// <summary>
    /// Pools of icon sprites under survivalModeContentTransformTwo; GenerateEnemyButtons reuses
    /// existing entries before instantiating new ones.
    /// </summary>
    private List<tk2dSprite> _generatedEnemyIcons;
    private List<tk2dSprite> _generatedAllyIcons;
    private List<tk2dSprite> _generatedSkillIcons;
    
    public GameObject newEnemiesButton;
    public tk2dBaseSprite insaneButtonSprite;
    public tk2dBaseSprite hardbuttonSprite;
    public tk2dBaseSprite continueButtonSprite;
    
    /// <summary>
    /// Extra height applied to generated survival icons: 60 on a 16:10 override, matching the shift
    /// given to survivalModeContentTransformTwo, otherwise 0.
    /// </summary>
    private float _yAdjust;
    
    // DISPLAYING TOOLTIPS
    public tk2dSlicedSprite tooltipBorder;
    public tk2dSlicedSprite tooltipBG;
    public tk2dTextMesh tooltipTM;
    /// <summary>
    /// The reward tooltip is shown, hidden and placed through this transform of tooltipBorder.
    /// </summary>
    private Transform _tooltipTransform;
    
    /// CONTENT
    public enum Content {
        Story,
        Survival,
    }
    
    // Levels
    public enum Entrance {
        FirstEntrance,
        SecondEntrance,
        ThirdEntrance,
        FourthEntrance,
    }
    
    /// <summary>
    /// The page currently shown; Back, Help, the Begin button and the icon tooltips all act on this
    /// value.
    /// </summary>
    public enum Page {
        EntranceSelect,
        LevelSelect,
        ConfirmationPage,
        SurvivalPage,
        SurvivalConfirmPage,
    }
    
    /// <summary>
    /// Besides running the base Awake, stores the starting tab and builds the raycast mask and the
    /// shared wait object.
    /// </summary>
    private void Awake() {
        base.Awake();
        _startingPageCache = _previousPage;
        _previousPageName = string.Empty;
        _isRewardHovered = false;
        
        // Raycasts hit only these four layers; everything else under the mouse is ignored.
        _layerMask = 1 << _buttonLayer | 1 << _textButtonLayer | 1 << _raycastBlockLayer | 1 << _allowToolTipLayer;
        _waitForSeconds = new WaitForSeconds(TWEEN_DURATION);
        if (tooltipBorder != null)
            _tooltipTransform = tooltipBorder.transform;
    }
    
    /// <summary>
    /// For a tk2d resolution override with denominator 10 (16:10), moves every page container up:
    /// the top UI by 120, entrance, level and mode containers by 55, the confirmation top section
    /// by 125 and both survival containers by 60. The shifts add to the current positions, so
    /// Initialize calls this only once, behind _isLevelSelectMenuInit.
    /// </summary>
    public void SixteenTenAspectRatioCheck() {
        if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10f) {
            topUI.position = new Vector3(topUI.position.x, topUI.position.y + 120f, topUI.position.z);
            entranceContainer.position = new Vector3(entranceContainer.position.x, entranceContainer.position.y + 55f, entranceContainer.position.z);
            levelSelectingContainerTransform.position = new Vector3(levelSelectingContainerTransform.position.x, levelSelectingContainerTransform.position.y + 55f, levelSelectingContainerTransform.position.z);
            modeContainer.position = new Vector3(modeContainer.position.x, modeContainer.position.y + 55f, modeContainer.position.z);
            topSectionContainerInConfirmationPage.position = new Vector3(topSectionContainerInConfirmationPage.position.x, topSectionContainerInConfirmationPage.position.y + 125f, topSectionContainerInConfirmationPage.position.z);
            
            survivalModeContentTransform.position = new Vector3(survivalModeContentTransform.position.x, survivalModeContentTransform.position.y + 60f, survivalModeContentTransform.position.z);
            survivalModeContentTransformTwo.position = new Vector3(survivalModeContentTransformTwo.position.x, survivalModeContentTransformTwo.position.y + 60f, survivalModeContentTransformTwo.position.z);
            
            _yAdjust = 60f;
        } else { _yAdjust = 0f; }
    }
    
    /// <summary>
    /// Opens the menu. The first call shifts layout and builds the top and bottom tweeners; every
    /// call resets the help page, restores and highlights the starting tab, turns raycasts on and
    /// slides in the UI and the entrance page.
    /// </summary>
    public void Initialize() {
        if (!_isLevelSelectMenuInit) {
            SixteenTenAspectRatioCheck();
            
            // initialize player's data & some UI tweeners
            _playerController = PlayerController.Instance;
            // Targets come from the current positions, so the tweener has to be built after
            // SixteenTenAspectRatioCheck has moved topUI; botUI ends 300 higher and topUI 300
            // lower, both fully opaque.
            _botUITweener = HOTween.To(botUI, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(botUI.position.x, botUI.position.y + 300f, botUI.position.z))
                        .Prop("AlphaValue", 1f).Pause(true).AutoKill(false));
                    
            _topUITweener = HOTween.To(topUI, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(topUI.position.x, topUI.position.y - 300f, topUI.position.z))
                        .Prop("AlphaValue", 1f).Pause(true).AutoKill(false));
            _isLevelSelectMenuInit = true;
        }
        
        _tTPageNumber = 1;
        _previousPageName = "StoryText";
        // Resetting to the cached tab means the menu always reopens on the Story tab state that
        // TweenInEntrancePage below matches.
        _previousPage = _startingPageCache;
        _previousPage.ChangeFontData(true);
        _turnOffRaycast = false;
        
        _topUITweener.PlayForward();
        _botUITweener.PlayForward();
        StartCoroutine(TweenInEntrancePage());
    }
    
    /// <summary>
    /// The entrance tweener slides the container 500 left and fades it in. Lock state is read only
    /// on the first call, so entrances are hidden by the unlock data as it stood then.
    /// </summary>
    private void InitEntrances() {
        if (!_isEntranceInit) {
            _entranceTweener = HOTween.To(entranceContainer, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(entranceContainer.position.x - 500f, entranceContainer.position.y, entranceContainer.position.z))
                        .Prop("AlphaValue", 1f).Pause(true).AutoKill(false));
            _isEntranceInit = true;
            
            for (int i = 0; i < entrances.Length; ++i) {
                if (!_playerController.Player.LevelProgressData[i].IsEntranceUnlocked) {
                    entrances[i].gameObject.SetActive(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Builds the twelve level tiles once, three rows of four, then refreshes all of them for the
    /// current entrance on every call.
    /// </summary>
    private void InitLevelSelecting() {
        if (!_isLevelSelectingInit) {
            _levelSelectingTweeners = new List<Tweener>();
            _levelSelectingHelpers = new List<LevelSelectingHelper>();
            
            int factorX = 0;
            int factorY = 0;
            for (int i = 0; i < 12; ++i) {
                // Starts a new row every fourth tile. Example: i = 5 is reached after the reset at
                // i = 4, so factorX = 1 and factorY = 1, placing the tile at (945, 545).
                if (i != 0 && i % 4 == 0) {
                    factorX = 0;
                    ++factorY;
                }
                
                Transform temp = ((GameObject)GameObject.Instantiate(levelSelectingGO, Vector3.zero, Quaternion.identity)).transform;
                temp.parent = levelSelectingContainerTransform;
                temp.localPosition = new Vector3(475 + 470 * factorX, 800 - 255 * factorY, 0f);
                Alpha alpha = (Alpha)temp.GetComponent(typeof(Alpha));
                // Each tile slides 230 left and fades in when its tweener plays forward.
                _levelSelectingTweeners.Add(HOTween.To(alpha, TWEEN_DURATION, new TweenParms()
                            .Prop("position", new Vector3(alpha.position.x - 230f, alpha.position.y, alpha.position.z))
                            .Prop("AlphaValue", 1f).Pause(true).AutoKill(false)));
                // The tile's name is its index; the LevelSelecting click converts it back to a
                // level number.
                temp.name = i.ToString();
                
                LevelSelectingHelper lshTemp = (LevelSelectingHelper)temp.GetComponent(typeof(LevelSelectingHelper));
                ReInitLevelSelectings(lshTemp);
                _levelSelectingHelpers.Add(lshTemp);
                
                ++factorX;
            }
            _isLevelSelectingInit = true;
        }
        // The null argument makes ReInitLevelSelectings update every helper from
        // _levelSelectingHelpers.
        ReInitLevelSelectings(null);
    }
    
    /// <summary>
    /// Sets lock state, level number, challenge marks and entrance image for tiles 0 to 11; with a
    /// null argument each pass uses the helper at that index, otherwise every pass targets the
    /// given helper.
    /// </summary>
    private void ReInitLevelSelectings(LevelSelectingHelper lsh_) {
        for (int i = 0; i < 12; ++i) {
            LevelSelectingHelper lsh = lsh_;
            if (lsh == null) {
                lsh = _levelSelectingHelpers[i];
            }
            
            bool[] lockDisplayData = _playerController.Player.LevelProgressData[(int)_chosenEntrance].GetChallengesDataForALevel(i);
            
            // The first level is locked only when the entrance itself is locked; each later level
            // is locked until the level before it is completed.
            if (i == 0) {
                lsh.Init(!_playerController.Player.LevelProgressData[(int)_chosenEntrance].IsEntranceUnlocked, i + 1, lockDisplayData);
            } else {
                lsh.Init(true, i + 1, lockDisplayData);
                lsh.Init(!_playerController.Player.LevelProgressData[(int)_chosenEntrance].IsLevelCompleted(i - 1), i + 1, lockDisplayData);
            }
            
            // The image number is one-based: FirstEntrance gives 1.
            lsh.ChangeImage((int)_chosenEntrance+1);
            // Hides each tile whose previous level is not completed. This reads
            // WingedSakuraDefence.Instance.ChosenEntrance, which the Categories click sets equal
            // to _chosenEntrance. Example: with levels 0 to 2 completed, tiles 0 to 3 show and 4
            // to 11 are hidden.
            if (i != 0 && !_playerController.Player.LevelProgressData[(int)WingedSakuraDefence.Instance.ChosenEntrance].IsLevelCompleted(i - 1)) {
                lsh.gameObject.SetActive(false);
            } else {
                lsh.gameObject.SetActive(true);
            }
        }
    }
    
    /// <summary>
    /// Prepares the confirmation page; the Begin and leaderboard buttons get their 68-unit
    /// left-slide tweeners and the leaderboard button is shown only while Steam is initialized.
    /// </summary>
    private void InitConfirmationPage() {
        if (!_isConfirmationInit) {
            _isConfirmationInit = true;
        }
        if (SteamManager.Initialized) {
            if (_entranceBeginButtonTweener == null) {
                _entranceBeginButtonTweener = HOTween.To(entranceBeginButton, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(entranceBeginButton.position.x - 68f, entranceBeginButton.position.y, entranceBeginButton.position.z))
                        .Pause(true).AutoKill(false));
            }
            
            entranceLBButton.gameObject.SetActive(true);
            if (_entranceLBButtonTweener == null) {
                _entranceLBButtonTweener = HOTween.To(entranceLBButton, TWEEN_DURATION, new TweenParms()
                        .Prop("position", new Vector3(entranceLBButton.position.x - 68f, entranceLBButton.position.y, entranceLBButton.position.z))
                        .Pause(true).AutoKill(false));
            }
            
        }
        
        levelConfirmationPage.Init((int)_chosenEntrance);
    }
    
    /// <summary>
    /// Escape is handled before the raycast lock is checked, so it acts even while a page
    /// transition runs.
    /// </summary>
    void Update() {
        if (Input.GetKeyUp(KeyCode.Escape)) BackClicked();
        
        // While locked or exiting, hover is cleared and any help or mode tooltip is closed instead
        // of raycasting.
        if (!_turnOffRaycast && !_isExitingMenu) { UpdateRaycast(); }
        else {
            ResetHoveredButton();
            
            if (_helpButtonHovered) {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _tTPageNumber = 1;
                _helpButtonHovered = false;
            }
            
            if (_modeHover) {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _modeHover = false;
            }
        }
        base.Update();
    }
    
    /// <summary>
    /// Empty override: the base class's mouse-up step does nothing here, and clicks go through
    /// CheckInput called from UpdateRaycast.
    /// </summary>
    protected override void UpdateLMouseUp() { }
    
    /// <summary>
    /// Per-frame hover and click handling for whatever collider is under the mouse on the masked
    /// layers.
    /// </summary>
    private void UpdateRaycast()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask)) {
            string hitName = hit.collider.name;
            // The length check plus Contains matches exactly "TopUI" or "BotUI"; these bars act as
            // blockers that clear hover, tooltips and help state.
            if (hitName.Length == "TopUI".Length && (hitName.Contains("TopUI") || hitName.Contains("BotUI"))) {
                _isRewardHovered = false;
                _tooltipTransform.gameObject.SetActive(false);
                if (_button != null) { _button.ChangeImage(false); _button = null; }
                if (_helpButtonHovered) {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _tTPageNumber = 1;
                    _helpButtonHovered = false;
                }
                
                if (_modeHover) {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _modeHover = false;
                }
                
                return;
            } else {
                Transform checkingObj = hit.transform;
                int hitLayer = checkingObj.gameObject.layer;
                
                // Sets _button to the hovered button; the name checks below rely on it.
                HoveredButton(checkingObj); // hovering
                
                if (_button.name.Equals("_Help")) {
                    _helpButtonHovered = true;
                } else if (_helpButtonHovered) {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _tTPageNumber = 1;
                    _helpButtonHovered = false;
                }

                // _toolTipName is first set in InitSurvivalTwoPage, which runs before _page
                // becomes SurvivalConfirmPage, so it is not null here.
                if (hitLayer == _allowToolTipLayer && _page == Page.SurvivalConfirmPage) {  // Allows tooltips only when in SurvivalConfirmPage
                    // The tooltip is rebuilt only when the hovered icon differs from the one
                    // already shown.
                    if (!_toolTipName.Contains(checkingObj.name)) {
                        // Only the first character of the icon name is read: GenerateEnemyButtons
                        // prefixes names with the slot index, so "2..." gives 2, and a two-digit
                        // index would be read as its first digit only.
                        int index = Convert.ToInt32(hit.transform.name.Substring(0, 1));
                        // Skill-tagged icons index SkillDataList_; Spirit-filtered icons read
                        // their own EnemyIconForDisplay; other icons index AllySpiritList_.
                        if (!checkingObj.tag.Equals("Skill")) {
                            if (_button.filter == ButtonInfo.Filter.Spirit) {
                                _playerController.miniChatHandler.SetLargeTooltip(new Vector3(400f, 290f, 0f), checkingObj.GetComponent<EnemyIconForDisplay>().enemySpiritToDisplay.GetQuickToolTipInfoIcon());
                            } else {
                                AllySpirit aSpirit = _playerController.Player.ActiveSpirits.AllySpiritList_[index];
                                _playerController.miniChatHandler.SetLargeTooltip(new Vector3(400f, 290f, 0f), aSpirit.GetQuickToolTipInfo());
                            }
                        } else {
                            SkillData sData = _playerController.Player.ActiveSkills.SkillDataList_[index];
                            _playerController.miniChatHandler.SetLargeTooltip(new Vector3(400f, 290f, 0f), sData.GetQuickToolTipInfo());
                        }
                        
                        _toolTipName = checkingObj.name;
                    }
                    _playerController.miniChatHandler.SetLargeCounter(false);
                } else if (!string.IsNullOrEmpty(_toolTipName))  {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _toolTipName = string.Empty;
                }

                // Hovering the Hard or Insane mode buttons shows their description each frame and
                // sets _modeHover so leaving closes it.
                if (_button.name.Equals("Hard")) {
                    _modeHover = true; 

                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFHard Mode^cFFFF\nAll lower level enemies are now one level\n" +
                        "above your level. Enemies health modifier\nincreased by 5%.");
                } else if (_button.name.Equals("Insane")) {
                    _modeHover = true;
                    _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFInsane Mode^cFFFF\nHard Mode + Strategic Pause disabled.\n" +
                        "Requires high APM (Actions Per Minute)\nor fairly decent geared Spirits.");
                } else if (_modeHover) {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _modeHover = false;
                }
                
                // Button layer clicks dispatch as "Function", text buttons as "Swap"; the tooltip
                // layer shows the reward list instead of taking clicks.
                if (hitLayer == _buttonLayer) {
                    CheckInput("Function");
                } else if (hitLayer == _textButtonLayer) {
                    CheckInput("Swap");
                } else if (hitLayer == _allowToolTipLayer) {
                    // The reward text is built once per hover from the current entrance, level and
                    // mode, then placed to the right of the button by its collider width plus 200.
                    if (!_isRewardHovered) {
                        _isRewardHovered = true;
                        tooltipTM.text = "^C25D8ECFFRewards [" + WingedSakuraDefence.Instance.LevelMode.ToString() + " Mode]^cFFFF\n\n" + WSStatic.GetFormatedRewardList(WingedSakuraDefence.Instance.GetRewardItemStrings(WingedSakuraDefence.Instance.ChosenEntrance, WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode));
                        tooltipTM.Commit();
                        
                        Vector3 tooltipPos = _button.MyTransform.position;
                        tooltipPos.x += _button.collider.bounds.size.x + 200f;
                        SetToolTip(tooltipPos);
                    }
                } else {
                    _isRewardHovered = false;
                    _tooltipTransform.gameObject.SetActive(false);
                }
            }
        } else {
            // Nothing hit: clear hover, both tooltips and any help or mode tooltip.
            _isRewardHovered = false;
            _tooltipTransform.gameObject.SetActive(false);
            ResetHoveredButton();
            if (!string.IsNullOrEmpty(_toolTipName))  {
                    _playerController.miniChatHandler.SetNeedToClose(true);
                    _toolTipName = string.Empty;
                }
            if (_helpButtonHovered) {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _tTPageNumber = 1;
                _helpButtonHovered = false;
            }
            
            if (_modeHover) {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _modeHover = false;
            }
        }
    }

    /// <summary>
    /// Sizes the reward tooltip to its text plus 40 in each direction and keeps it on a 1920 by
    /// 1040 screen. Example: a 320 by 200 text becomes 360 by 240; at x 1700 the right edge would
    /// be 2060, so with a 100-wide button x moves to 1700 - 360 - 200 = 1140.
    /// </summary>
    public void SetToolTip(Vector3 pos) {
        _tooltipTransform.gameObject.SetActive(true);
        Vector2 textSize = WSStatic.GetTextSize(tooltipTM);
        textSize.x += 40f;
        textSize.y += 40f;
        tooltipBorder.dimensions = textSize;
        tooltipBG.dimensions = textSize;
        
        // Raises the tooltip by half its height, but never above y 1040.
        float finalY = pos.y + (textSize.y / 2f);
        if (finalY > 1040f) {
            finalY = 1040f;
        }
        
        float finalX = pos.x;
        if (finalX + textSize.x > 1920f) {
            finalX -= textSize.x + _button.collider.bounds.size.x * 2f;
        }
        
        _tooltipTransform.position = new Vector3(finalX, finalY, pos.z);
    }

    /// <summary>
    /// A click fires on mouse-up only over the same button (equal name) that was pressed;
    /// mouse-down records that button and starts its scale effect.
    /// </summary>
    protected override void CheckInput(string code)
    {
        if (Input.GetMouseButtonUp(0) && _heldDownButton != null && 
                    _heldDownButton.name.Length == _button.name.Length && _heldDownButton != null && _heldDownButton.name.Contains(_button.name)) {
            switch (code) {
            case "Function":
                // The Back button skips the menu click sound.
                if (_button.name.Length != "Back".Length || !_button.name.Equals("Back"))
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
        } else if (Input.GetMouseButtonDown(0) && !_buttonHeldDown) {
            _heldDownButton = _button;
            _heldDownButtonNameCache = _button.name;
            if (_button.allowScale) {
                StartCoroutine(ScaleButton(_button));
            }
            _buttonHeldDown = true;
        }
    }
    
    /// <summary>
    /// Handles button-layer clicks: first by exact button name (length check plus Contains), then
    /// by button filter for entrance, level and mode choices.
    /// </summary>
    private void LClickedFunctionButton() {
        if (_button.name.Length == "Back".Length && _button.name.Contains("Back")){
            BackClicked();
        } else if ((_button.name.Length == "_Help".Length && _button.name.Contains("_Help"))){
            HelpClicked();
        } else if ((_button.name.Length == "_Leaderboards".Length && _button.name.Contains("_Leaderboards"))){
            LeaderboardClicked();
        } else if ((_button.name.Length == "Begin".Length && _button.name.Contains("Begin"))) {
            // Begin works only on the confirmation page. ExitMenu does not finish with
            // ExitComplete on this page; the level fade named by the entrance takes over.
            if (_page == Page.ConfirmationPage){
                StartCoroutine(TweenOutConfirmationPage());
                StartCoroutine(ExitMenu());
                if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Insane) {
                    WingedSakuraDefence.Instance.DisableSPause = true;
                }
                // Stores the chosen mode in the options and flags them as changed, only when it
                // differs.
                if (WingedSakuraDefence.Instance.GameOptionsAndSettings.LevelMode != WingedSakuraDefence.Instance.LevelMode) {
                    WingedSakuraDefence.Instance.GameOptionsAndSettings.LevelMode = WingedSakuraDefence.Instance.LevelMode;
                    WingedSakuraDefence.Instance.OptionHasChanged = true;
                }
                ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOutFromCurrentAlpha(_chosenEntrance.ToString());
            }
        } else if (_button.name.Length == "LB".Length && _button.name.Contains("LB")) {
            if (SteamManager.Initialized) {
                string levelCatToLookFor = string.Empty;
                // Mode value 0 and Normal share one leaderboard whose name ends "(Easy and
                // Normal)"; other modes end with their own name, for example "(Hard)".
                if (WingedSakuraDefence.Instance.LevelMode == 0 || WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal) {
                    levelCatToLookFor = WSStatic.FormatEntranceString(WingedSakuraDefence.Instance.ChosenEntrance) + " Level " + WingedSakuraDefence.Instance.ChosenLevel + " (Easy and Normal)";
                } else {
                    levelCatToLookFor = WSStatic.FormatEntranceString(WingedSakuraDefence.Instance.ChosenEntrance) + " Level " + WingedSakuraDefence.Instance.ChosenLevel + " (" + WingedSakuraDefence.Instance.LevelMode.ToString() + ")";
                }
                PlayerController.Instance.SteamLeaderboard.ActivateLeaderboardOverlay(levelCatToLookFor);
            }
        } else if (_button.name.Length == "HardSurvival".Length && _button.name.Contains("HardSurvival")) {
            // Starting a new Hard or Insane session records the choice and moves to the second
            // survival page; the session itself starts only on BeginButton.
            if (_page == Page.SurvivalPage) {
                _selectedOption = "Hard";
                WingedSakuraDefence.Instance.LevelMode = global::Modes.LevelModes.Hard;
                StartCoroutine(TweenOutSurvivalPage());
                StartCoroutine(TweenInSurvivalTwoPage());
            }
        } else if (_button.name.Length == "InsaneSurvival".Length && _button.name.Contains("InsaneSurvival")) {
            if (_page == Page.SurvivalPage) {
                _selectedOption = "Insane";
                WingedSakuraDefence.Instance.LevelMode = global::Modes.LevelModes.Insane;
                StartCoroutine(TweenOutSurvivalPage());
                StartCoroutine(TweenInSurvivalTwoPage());
            } 
        } else if (_button.name.Length == "ContinueSurvival".Length && _button.name.Contains("ContinueSurvival")) {
            if (_page == Page.SurvivalPage) {
                // Continue needs a saved session past wave 1 and reuses its difficulty.
                if (_playerController.Player.SurvivalCurrentWaveNumber > 1) {
                    _selectedOption = "Continue";
                    WingedSakuraDefence.Instance.LevelMode = _playerController.Player.SurvivalDifficulty;
                    StartCoroutine(TweenOutSurvivalPage());
                    StartCoroutine(TweenInSurvivalTwoPage());
                }
            }
        } else if (_button.name.Length == "NewEnemiesButton".Length && _button.name.Contains("NewEnemiesButton")) {
            // Draws new random enemies and rebuilds the icons.
            _playerController.Player.GenerateRandomEnemyPrefabStrings();
            GenerateEnemyButtons();
        } else if (_button.name.Length == "BeginButton".Length && _button.name.Contains("BeginButton")) {
            // Set before ExitMenu starts so that coroutine stops after hiding the UI.
            _beginSurvivalMode = true;
            StartCoroutine(TweenOutSurvivalTwoPage());
            StartCoroutine(ExitMenu());
            
            // figure out what entrance to use
            Entrance finalEntrance = (Entrance) UnityEngine.Random.Range(0, 4);
            while (finalEntrance == _playerController.Player.SurvivalEntrance) {
                finalEntrance = (Entrance) UnityEngine.Random.Range(0, 4);
            }
            WingedSakuraDefence.Instance.ChosenEntrance = finalEntrance;
            _playerController.Player.SurvivalEntrance = finalEntrance;
            
            // Continue keeps the saved game; Hard and Insane start a new survival game on the
            // chosen entrance.
            if (_selectedOption.Equals("Continue")) {
                WingedSakuraDefence.Instance.LevelMode = _playerController.Player.SurvivalDifficulty;
            } else if (_selectedOption.Equals("Hard")) {
                WingedSakuraDefence.Instance.LevelMode = global::Modes.LevelModes.Hard;
                _playerController.Player.StartNewSurvivalGame(WingedSakuraDefence.Instance.LevelMode, finalEntrance);
            } else if (_selectedOption.Equals("Insane")) {
                WingedSakuraDefence.Instance.LevelMode = global::Modes.LevelModes.Insane;
                _playerController.Player.StartNewSurvivalGame(WingedSakuraDefence.Instance.LevelMode, finalEntrance);
            }
            
            if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Insane) {
                WingedSakuraDefence.Instance.DisableSPause = true;
            }
            ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOutFromCurrentAlpha(finalEntrance.ToString());
        } else if (_button.filter == ButtonInfo.Filter.Categories) {
            // Both the local and global entrance are set; ReInitLevelSelectings and
            // TweenInLevelSelecting read the global one.
            _chosenEntrance = (Entrance)_button.index;
            WingedSakuraDefence.Instance.ChosenEntrance = _chosenEntrance;
            StartCoroutine(TweenOutEntrancePage());
            StartCoroutine(TweenInLevelSelecting());
            ResetHoveredButton();
        } else if (_button.filter == ButtonInfo.Filter.LevelSelecting) {
            if (_button.index >= 0) {
                // Tile names are zero-based indices, so tile "0" selects level 1.
                WingedSakuraDefence.Instance.ChosenLevel = Convert.ToInt32(_button.name) + 1;
                StartCoroutine(TweenOutLevelSelecting());
                StartCoroutine(TweenInConfirmationPage());
            }
        } else if (_button.filter == ButtonInfo.Filter.ModeSelecting) {
            // Only a different mode is applied; the confirmation page then updates its title, mode
            // colour and rewards.
            if (_button.index >= 0 && (int)WingedSakuraDefence.Instance.LevelMode != _button.index) {
                WingedSakuraDefence.Instance.LevelMode = (Modes.LevelModes)_button.index;
                levelConfirmationPage.UpdateTitleDifficulty();
                levelConfirmationPage.ChangeModeColor(_button.index, true, true);
                levelConfirmationPage.UpdateRewards();
            }
        }
    }
    
    /// <summary>
    /// Switches between the Story and Survival tabs; clicking the current tab does nothing.
    /// </summary>
    private void LClickedSwapButton() {
        if (_previousPageName.Length != _button.name.Length || !_previousPageName.Contains(_button.name)) {
            _previousPage.ChangeFontData(false);
            _previousPage = _button;
            _button.ChangeFontData(true);   
            
            // If we are in Level_Select, this section here is to close that page before we open up Story or Survival
            bool isOutside = false; // have to do this due to coroutines
            // From level select the entrance page is already gone, so the level tiles are closed
            // instead of the previous tab's page.
            if (_page == Page.LevelSelect) {
                StartCoroutine(TweenOutLevelSelecting());
                isOutside = true;
            }
            
            switch (_button.name) {
                case "StoryText": StartCoroutine(TweenInEntrancePage()); break;
                case "SurvivalText": StartCoroutine(TweenInSurvivalPage()); break;
            }
            // Close Entrance | Survival | Level_Select Page Section
            if (!isOutside) {
                // _previousPageName still holds the old tab here; it is updated only on the next
                // line after this.
                TweenOutPreviousPage();
            }
            
            _previousPageName = _button.name;
        }
    }
    
    /// <summary>
    /// Closes the page of the tab being left; the Survival tab closes both survival pages since
    /// either may be open.
    /// </summary>
    private void TweenOutPreviousPage() {
        switch (_previousPageName) {
        case "StoryText":
            StartCoroutine(TweenOutEntrancePage());
            break;
        case "SurvivalText":
            StartCoroutine(TweenOutSurvivalPage());
            StartCoroutine(TweenOutSurvivalTwoPage());
            break;
        }
    }
    
    /// <summary>
    /// Marks survival content, finds the HighestWaveTM text once, then writes the best waves and
    /// the current session.
    /// </summary>
    private void InitSurvivalPage() {
        WingedSakuraDefence.Instance.ContentBeingPlayed = Content.Survival;
        if (!_isSurvivalInit) {
            foreach (Transform child in survivalModeContentTransform) {
                if (child.name.Equals("HighestWaveTM")) {
                    _survivalDataTM = child.GetComponent<tk2dTextMesh>();
                    break;
                }
            }
            _isSurvivalInit = true;
        }
        string currentContinueSessionData = "Current Session: Wave " + PlayerController.Instance.Player.SurvivalCurrentWaveNumber + " on " + PlayerController.Instance.Player.SurvivalDifficulty.ToString() + " Mode";
        // Wave 1 means no session is in progress.
        if (PlayerController.Instance.Player.SurvivalCurrentWaveNumber == 1) {
            currentContinueSessionData = "Current Session: No Data";
        }
        _survivalDataTM.text = "Highest wave on Hard Mode: " + PlayerController.Instance.Player.SurvivalHighestWaveNumberHard 
            + "\nHighest wave on Insane Mode: " + PlayerController.Instance.Player.SurvivalHighestWaveNumberInsane + "\n" + currentContinueSessionData;
        _survivalDataTM.Commit();
    }
    
    /// <summary>
    /// Builds the icon pools once, then sets the wave range shown and regenerates icons. Example:
    /// continuing at wave 16 shows "Enemies for Waves 16-30".
    /// </summary>
    private void InitSurvivalTwoPage() {
        if (!_isSurvivalConfirmInit) {
            _generatedAllyIcons = new List<tk2dSprite>();
            _generatedEnemyIcons = new List<tk2dSprite>();
            _generatedSkillIcons = new List<tk2dSprite>();
            foreach (Transform child in survivalModeContentTransformTwo) {
                if (child.name.Equals("DescriptionTitle")) {
                    _enemySetupTM = child.GetComponent<tk2dTextMesh>();
                    break;
                }
            }
            _isSurvivalConfirmInit = true;
            // Initialised here because UpdateRaycast calls Contains on it once this page is open.
            _toolTipName = string.Empty;
        }
        if (_selectedOption.Equals("Continue")) {
            newEnemiesButton.SetActive(false);
            _enemySetupTM.text = "Enemies for Waves " + PlayerController.Instance.Player.SurvivalCurrentWaveNumber + "-" + (PlayerController.Instance.Player.SurvivalCurrentWaveNumber + 14);
        } else {
            newEnemiesButton.SetActive(true);
            _enemySetupTM.text = "Enemies for Waves 1-15";
        }
        _enemySetupTM.Commit();
        GenerateEnemyButtons();
    }
    
    /// <summary>
    /// Fills the survival page with enemy icons (row at y 675), ally icons and skill icons (row at
    /// y 472), reusing pooled sprites and hiding spare enemy icons.
    /// </summary>
    private void GenerateEnemyButtons() {
        int i = 0;
        if (_selectedOption.Equals("Continue")) {
            _playerController.Player.DoubleCheckBoss();
            foreach (string eName in _playerController.Player.ContinueSurvivalEnemyPrefabStrings) {
                if (_generatedEnemyIcons.Count > i) {
                    _generatedEnemyIcons[i].transform.parent.gameObject.SetActive(true);
                    _generatedEnemyIcons[i].SetSprite(eName.ToLower() + "_gicon");
                    _generatedEnemyIcons[i].transform.parent.name = i + eName;
                } else {
                    // New enemy icons are spaced 120 apart from x 40; their name "index + enemy
                    // name" is what UpdateRaycast reads for tooltips.
                    GameObject go = (GameObject) GameObject.Instantiate(enemyIconPrefab, new Vector3(40 + i * 120, 675 + _yAdjust, 0f), Quaternion.identity);
                    tk2dSprite sprite = go.GetComponentInChildren<tk2dSprite>();
                    sprite.SetSprite(eName.ToLower() + "_gicon");
                    go.transform.parent = survivalModeContentTransformTwo;
                    go.name = i + eName;
                    _generatedEnemyIcons.Add(sprite);
                }
                ++i;
            }
            if (_generatedEnemyIcons.Count > i) {
                for (int index = i; index < _generatedEnemyIcons.Count; ++index) {
                    _generatedEnemyIcons[index].transform.parent.gameObject.SetActive(false);
                }
            }
            i = 0;
        } else {
            _playerController.Player.GenerateRandomEnemyPrefabStrings();
            i = 0;
            foreach (string eName in _playerController.Player.NewSurvivalEnemyPrefabStrings) {
                if (_generatedEnemyIcons.Count > i) {
                    _generatedEnemyIcons[i].transform.parent.gameObject.SetActive(true);
                    _generatedEnemyIcons[i].SetSprite(eName.ToLower() + "_gicon");
                    _generatedEnemyIcons[i].transform.parent.name = i + eName;
                } else {
                    GameObject go = (GameObject) GameObject.Instantiate(enemyIconPrefab, new Vector3(40 + i * 120, 675 + _yAdjust, 0f), Quaternion.identity);
                    tk2dSprite sprite = go.GetComponentInChildren<tk2dSprite>();
                    sprite.SetSprite(eName.ToLower() + "_gicon");
                    go.transform.parent = survivalModeContentTransformTwo;
                    go.name = i + eName;
                    _generatedEnemyIcons.Add(sprite);
                }
                ++i;
            }
            if (_generatedEnemyIcons.Count > i) {
                for (int index = i; index < _generatedEnemyIcons.Count; ++index) {
                    _generatedEnemyIcons[index].transform.parent.gameObject.SetActive(false);
                }
            }
        }
        
        // i counts every ally slot, Empty ones included, while j counts placed icons. Example:
        // slots [A, Empty, B] give icons at x 40 and 160 named "0A" and "2B", so the name prefix
        // and hotkey match the slot index in AllySpiritList_.
        i = 0;
        int j = 0;
        foreach (AllySpirit aSpirit in _playerController.Player.ActiveSpirits.AllySpiritList_) {
            if (aSpirit.Name_.Contains("Empty")) {
                ++i;
            } else {
                tk2dSprite sprite;
                if (_generatedAllyIcons.Count > j) {
                    sprite = _generatedAllyIcons[j];
                } else {
                    GameObject go = (GameObject) GameObject.Instantiate(allyIconPrefab, new Vector3(40 + j * 120, 472 + _yAdjust, 0f), Quaternion.identity);
                    sprite = go.GetComponentInChildren<tk2dSprite>();
                    go.transform.parent = survivalModeContentTransformTwo;
                    _generatedAllyIcons.Add(sprite);
                }
                sprite.SetSprite(aSpirit.Name_.ToLower().Replace(" ", string.Empty) + "_gicon");
                sprite.transform.parent.name = i + aSpirit.Name_.Replace(" ", string.Empty);
                UnityEngine.Component[] txts = sprite.GetComponentsInChildren<tk2dTextMesh>();
                foreach (tk2dTextMesh txt in txts) {
                    if (txt.name.Equals("Hotkey")) {
                        txt.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSpiritHotkeyInString(i);
                        txt.Commit();
                    } else if (txt.name.Contains("SECons")) {
                        txt.text = aSpirit.GetSE(false).ToString();
                        txt.Commit();
                    }
                }
                ++j;
                ++i;
            }
        }
        // Skill icons start after as many places as there are ally slots; with three slots the
        // first skill sits at x 400.
        int resetX = i;
        i = 0;
        j = 0;
        foreach (SkillData sData in _playerController.Player.ActiveSkills.SkillDataList_) {
            if (sData.Name_.Contains("Empty")) {
                ++i;
            } else {
                tk2dSprite sprite;
                if (_generatedSkillIcons.Count > j) {
                    sprite = _generatedSkillIcons[j];
                    // Reused skill icons are moved because resetX can change between calls.
                    sprite.transform.parent.position = new Vector3(40 + resetX * 120 + j * 120, 472 + _yAdjust, 0f);
                } else {
                    GameObject go = (GameObject) GameObject.Instantiate(skillIconPrefab, 
                        new Vector3(40 + resetX * 120 + j * 120, 472 + _yAdjust, 0f), Quaternion.identity);
                    sprite = go.GetComponentInChildren<tk2dSprite>();
                    go.transform.parent = survivalModeContentTransformTwo;
                    _generatedSkillIcons.Add(sprite);
                }
                // The image name and energy text come from methods named after the skill's class
                // ("Skill" + name) via InvokeMethod.
                sprite.SetSprite(WingedSakuraDefence.Instance.InvokeMethod("Skill" + sData.Name_, "GetImageName", null).ToString());
                sprite.transform.parent.name = i + "Skill" + sData.Name_;
                UnityEngine.Component[] txts = sprite.GetComponentsInChildren<tk2dTextMesh>();
                foreach (tk2dTextMesh txt in txts) {
                    if (txt.name.Equals("Hotkey")) {
                        txt.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSkillHotkeyInString(i);
                        txt.Commit();
                    } else if (txt.name.Contains("ECons")) {
                        // EnergyConversion shows its spiritual energy cost instead of the invoked
                        // energy value.
                        if (sData.Name_.Length > 2 && sData.Name_.Length == "EnergyConversion".Length && sData.Name_.Equals("EnergyConversion")) {
                            txt.text = SkillEnergyConversion.GetSpritualEnergyCost().ToString();
                        } else {
                            txt.text = WingedSakuraDefence.Instance.InvokeMethod("Skill" + sData.Name_, "GetEnergyReflection", null).ToString();
                        }
                        txt.Commit();
                    }
                }
                ++j;
                ++i;
            }
        }
    }
    
    /// <summary>
    /// Opens the first survival page with raycasts locked for TWEEN_DURATION. Before story event
    /// 100 all three mode buttons are dimmed to half alpha and their colliders disabled; afterwards
    /// only Continue is disabled when no session is past wave 1.
    /// </summary>
    private IEnumerator TweenInSurvivalPage() {
        _page = Page.SurvivalPage;
        _turnOffRaycast = true;
        survivalModeContentTransform.gameObject.SetActive(true);
        InitSurvivalPage();
        if ((int)PlayerController.Instance.Player.StoryEvent < 100) {
            insaneButtonSprite.color = new Color(insaneButtonSprite.color.r, insaneButtonSprite.color.g, insaneButtonSprite.color.b, 0.5f);
            hardbuttonSprite.color = new Color(hardbuttonSprite.color.r, hardbuttonSprite.color.g, hardbuttonSprite.color.b, 0.5f);
            continueButtonSprite.color = new Color(continueButtonSprite.color.r, continueButtonSprite.color.g, continueButtonSprite.color.b, 0.5f);
            insaneButtonSprite.transform.parent.gameObject.collider.enabled = false;
            hardbuttonSprite.transform.parent.gameObject.collider.enabled = false;
            continueButtonSprite.transform.parent.gameObject.collider.enabled = false;
            directoryTextMesh.text = "Content Locked";
            directoryTextMesh.Commit();
        } else {
            if (PlayerController.Instance.Player.SurvivalCurrentWaveNumber <= 1) {
                continueButtonSprite.color = new Color(continueButtonSprite.color.r, continueButtonSprite.color.g, continueButtonSprite.color.b, 0.5f);
                continueButtonSprite.transform.parent.gameObject.collider.enabled = false;
            }
            directoryTextMesh.text = "End Game Content";
            directoryTextMesh.Commit();
        }
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// Opens the second survival page; the leaderboard button appears only while Steam is
    /// initialized.
    /// </summary>
    private IEnumerator TweenInSurvivalTwoPage() {
        _page = Page.SurvivalConfirmPage;
        _turnOffRaycast = true;
        survivalModeContentTransformTwo.gameObject.SetActive(true);
        InitSurvivalTwoPage();
        directoryTextMesh.text = "End Game Content";
        directoryTextMesh.Commit();
        if (SteamManager.Initialized) {
            leaderboardButton.gameObject.SetActive(true);
        }
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// Hides the page at once; the wait only keeps raycasts locked for the tween time.
    /// </summary>
    private IEnumerator TweenOutSurvivalPage() {
        _turnOffRaycast = true;
        survivalModeContentTransform.gameObject.SetActive(false);
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    private IEnumerator TweenOutSurvivalTwoPage() {
        leaderboardButton.gameObject.SetActive(false);
        _turnOffRaycast = true;
        survivalModeContentTransformTwo.gameObject.SetActive(false);
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// InitEntrances must run before PlayForward because it creates _entranceTweener on first use.
    /// </summary>
    private IEnumerator TweenInEntrancePage() {
        WingedSakuraDefence.Instance.ContentBeingPlayed = Content.Story;
        _page = Page.EntranceSelect;
        entranceContainer.gameObject.SetActive(true);
        _turnOffRaycast = true;
        InitEntrances();
        _entranceTweener.PlayForward();
        directoryTextMesh.text = "Select an Entrance";
        directoryTextMesh.Commit();
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// Rewind returns the tween to its start at once; the container is deactivated only after the
    /// wait.
    /// </summary>
    private IEnumerator TweenOutEntrancePage() {
        _turnOffRaycast = true;
        _entranceTweener.Rewind();
        yield return _waitForSeconds;
        _turnOffRaycast = false;
        entranceContainer.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Plays tile tweens in order and stops at the first tile whose previous level is not
    /// completed, the same rule ReInitLevelSelectings uses to hide tiles.
    /// </summary>
    private IEnumerator TweenInLevelSelecting() {
        _page = Page.LevelSelect;
        levelSelectingContainerTransform.gameObject.SetActive(true);
        _turnOffRaycast = true;
        InitLevelSelecting();
        int i = 0;
        foreach (Tweener tween in _levelSelectingTweeners) {
            if (i != 0 && !_playerController.Player.LevelProgressData[(int)WingedSakuraDefence.Instance.ChosenEntrance].IsLevelCompleted(i - 1)) {
                break;
            }
            ++i;
            tween.PlayForward();
        }
        directoryTextMesh.text = "Select a Level";
        directoryTextMesh.Commit();
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// Rewinds every tile and deactivates the container after the wait.
    /// </summary>
    private IEnumerator TweenOutLevelSelecting() {
        _turnOffRaycast = true;
        foreach (Tweener tween in _levelSelectingTweeners) {
            tween.Rewind();
        }
        yield return _waitForSeconds;
        levelSelectingContainerTransform.gameObject.SetActive(false);
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// InitConfirmationPage runs first so the Begin and leaderboard tweeners exist before they
    /// play; the top and bottom UI slide out while this page is shown.
    /// </summary>
    private IEnumerator TweenInConfirmationPage() {
        _page = Page.ConfirmationPage;
        InitConfirmationPage();
        _turnOffRaycast = true;
        _topUITweener.PlayBackwards();
        _botUITweener.PlayBackwards();
        levelConfirmationPage.gameObject.SetActive(true);
        if (SteamManager.Initialized) {
            if (_entranceBeginButtonTweener != null) {
                _entranceBeginButtonTweener.PlayForward();
            }
            if (_entranceLBButtonTweener != null) {
                _entranceLBButtonTweener.PlayForward();
            }
        }
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }
    
    /// <summary>
    /// Reverses the confirmation page: top and bottom UI slide back in and the Begin and
    /// leaderboard buttons slide back.
    /// </summary>
    private IEnumerator TweenOutConfirmationPage() {
        _turnOffRaycast = true;
        _topUITweener.PlayForward();
        _botUITweener.PlayForward();
        if (_entranceBeginButtonTweener != null) {
            _entranceBeginButtonTweener.PlayBackwards();
        }
        if (_entranceLBButtonTweener != null) {
            _entranceLBButtonTweener.PlayBackwards();
        }
        entranceLBButton.gameObject.SetActive(false);
        levelConfirmationPage.gameObject.SetActive(false);
        yield return _waitForSeconds;
        _turnOffRaycast = false;
    }

    /// <summary>
    /// Shows help for the current page; on the confirmation page each click advances one of three
    /// texts.
    /// </summary>
    private void HelpClicked() {
        switch (_page)
        {
            case Page.EntranceSelect: {
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFStory Menu^cFFFF\nNew Entrances are available as you\nprogress through the story.");
                break;
            }
            case Page.LevelSelect: {
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFLevel Selecting Menu^cFFFF\nNew levels are available as you\nprogress through the story.");
                break;
            }
            case Page.SurvivalPage: {
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSurvival Menu^cFFFF\nTo continue your session, click on\n\"Continue\". Start a new session by selecting\n a mode.");
                break;
            }
            case Page.SurvivalConfirmPage: {
                _playerController.miniChatHandler.SetLargeTooltip(WSStatic.MENU_TOOLTIP_MAIN_LOCATION, "^C25D8ECFFSurvival Menu^cFFFF\nEnemy Spirits are randomized and they gain\none extra level after every 15 waves cleared.\n" + 
                  "Upgrading your gears will allow you to\ndefeat higher level enemies.");
                break;
            }
            case Page.ConfirmationPage: {
                // Wraps the counter: the fourth click sees 4, resets to 1 and shows the first text
                // again.
                if (_tTPageNumber > 3) {
                    _tTPageNumber = 1;
                }
                if (_tTPageNumber == 1) {
                    _playerController.miniChatHandler.SetLargeTooltip(new Vector3(1550f, WSStatic.MENU_TOOLTIP_MAIN_LOCATION.y, 0f), "^C25D8ECFFRewards 1/3^cFFFF\n1 Item Blossom has a chance to roll on\nevery listed item [Hover over Rewards(?)].\nData Fragments are unique and can\nonly be rewarded once.");
                } else if (_tTPageNumber == 2) {
                    _playerController.miniChatHandler.SetLargeTooltip(new Vector3(1550f, WSStatic.MENU_TOOLTIP_MAIN_LOCATION.y, 0f), "^C25D8ECFFDifficulty (Mode) 2/3^cFFFF\nTo unlock the next mode, you have to beat\nthe last boss. The higher the mode,\nthe better the reward.");
                } else if (_tTPageNumber == 3) {
                    _playerController.miniChatHandler.SetLargeTooltip(new Vector3(1550f, WSStatic.MENU_TOOLTIP_MAIN_LOCATION.y, 0f), "^C25D8ECFFDifficulty (Mode) 3/3^cFFFF\nHard mode and Insane mode is extremely\ndifficult. If you're having trouble, try\nleveling up or get new equipments. Use\nStrategic Pause Mode as much as you can.");
                }
                ++_tTPageNumber;
                break;
            }
        }
    }

    /// <summary>
    /// Goes back one step: entrance and first survival page leave the menu, level select returns to
    /// entrances, confirmation to level select, and the second survival page to the first.
    /// </summary>
    private void BackClicked() {
        switch (_page) {
        case Page.EntranceSelect:
            StartCoroutine(TweenOutEntrancePage());
            StartCoroutine(ExitMenu());
            break;
        case Page.LevelSelect:
            StartCoroutine(TweenOutLevelSelecting());
            StartCoroutine(TweenInEntrancePage());
            break;
        case Page.ConfirmationPage:
            StartCoroutine(TweenOutConfirmationPage());
            StartCoroutine(TweenInLevelSelecting());
            break;
        case Page.SurvivalPage:
            StartCoroutine(TweenOutSurvivalPage());
            StartCoroutine(ExitMenu());
            break;
        case Page.SurvivalConfirmPage:
            StartCoroutine(TweenOutSurvivalTwoPage());
            StartCoroutine(TweenInSurvivalPage());
            break;
        }
    }
    
    /// <summary>
    /// Opens the survival leaderboard for the current mode, for example "Survival Mode (Hard)".
    /// </summary>
    private void LeaderboardClicked() {
        if (SteamManager.Initialized) {
            string levelCatToLookFor = string.Empty;
            levelCatToLookFor = "Survival Mode (" +  WingedSakuraDefence.Instance.LevelMode.ToString() + ")";
            
            PlayerController.Instance.SteamLeaderboard.ActivateLeaderboardOverlay(levelCatToLookFor);
        }
    }
    
    /// <summary>
    /// Plays the back sound, closes tooltips, blocks raycasts via _isExitingMenu and slides the UI
    /// out. Only when not starting a level does it wait, fade the camera and call ExitComplete.
    /// </summary>
    private IEnumerator ExitMenu() {
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.back_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Back_Click, true, false);
        _playerController.miniChatHandler.SetNeedToClose(true);
        _isExitingMenu = true;
        _topUITweener.PlayBackwards();
        _botUITweener.PlayBackwards();
        if (_page != Page.ConfirmationPage && !_beginSurvivalMode) {
            yield return _waitForSeconds;
            ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeIn(0.13f, 0f);
            ExitComplete();
        }
    }
    
    /// <summary>
    /// Removes the tab highlight, deactivates the menu and clears _isExitingMenu so raycasting
    /// works when the menu is opened again.
    /// </summary>
    private void ExitComplete() {
        _previousPage.ChangeFontData(false);
        gameObject.SetActive(false);
        _isExitingMenu = false;
    }
}
