/*
 * Runs the end-of-level results screen as a sequence of stages kept in _tweenStage. Initialize
 * works out the reward, seeds the EXP counters, applies the experience, and starts
 * BeginFinishPage, which slides the XP section in with HOTween; the last entry tween moves the
 * stage to 1 so the counters start. Next at stage 1 swaps the XP section for the item blossoms
 * (stage 2); Next at stage 2, or a yes on the leftover-blossoms question, moves to stage 3. Story
 * play then runs the matching cutscene coroutine and fades to another scene, while other content
 * opens a second page of enemy, ally and skill icons whose Room and Continue buttons end the
 * screen. Update raycasts the mouse each frame to drive hover, press, click and tooltip handling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;


/// <summary>
/// Each animated element starts displaced by a fixed amount that Awake applies. Every in or out
/// tween then adds or subtracts that same amount from the position the element has when the tween
/// starts. Layouts therefore stay correct only while each in-tween is paired with exactly one
/// out-tween.
/// </summary>
public class LevelFinish : MonoBehaviour {
    /// <summary>
    /// Horizontal distance the title travels. TweenXPSectionIn adds it and TweenXPSectionOut
    /// subtracts it, matching the literal 755 that Awake moves the title to the left.
    /// </summary>
    private const float TITLE_X = 755f;
    
    //Buttons
    public tk2dSprite nextButtonSprite;
    /// <summary>
    /// The colliders of both button sprites are switched on and off by the tween-complete
    /// callbacks. A button cannot be hit by the raycast until its fade-in callback has enabled its
    /// collider.
    /// </summary>
    public tk2dSprite leaderboardButtonSprite;
    
    //TextMash Objects
        //Overall Text Mesh
    public tk2dTextMesh titleTextMesh;
    
        //General Text Mesh
    public tk2dTextMesh baseExpTextMesh;
    public tk2dTextMesh bonusExpTextMesh;
    /// <summary>
    /// Shows the player's level as two digits, so level 7 reads "07". It is filled in Initialize
    /// from the level before CalculateExp applies the reward.
    /// </summary>
    public tk2dTextMesh characterLevelTextMesh;
    public tk2dTextMesh timeTextMesh;
    
        //Item Selection Text Mesh
    public tk2dTextMesh itemSelectionTextMesh;
    
    //Level Increase Objects
    public IncreaseNumber mainCharacter;
    /// <summary>
    /// Counts from 0 up to the base exp passed to Initialize, without the bonus. The player and
    /// spirit counters receive the combined total instead.
    /// </summary>
    public IncreaseNumber expIncNumber;
    /// <summary>
    /// Kept parallel to Player.ActiveSpirits.AllySpiritList_: element n belongs to slot n.
    /// Initialize, StartProgressBar and StopProgressBar index the slot list with the same counter
    /// as this list, so it must not hold more entries than there are slots.
    /// </summary>
    public List<IncreaseNumber> allySpirits;
    
    //Transform Objects
        //XP Section and UI Section
    public Transform[] translateOutOfScreenObjects;
    /// <summary>
    /// The item blossoms. TweenInItemBlossoms and TweenOutItemBlossoms give target offsets only to
    /// indices 0 to 5, which form a grid of two rows by three columns.
    /// </summary>
    public Transform[] translateOutOfScreenObjectsItems;
    public Transform cherryBlossomsTransform;
    
    //HUD stuff
    public Alpha minzyAlpha;
    public Alpha mindyAlpha;
    
    /// <summary>
    /// Alternative character pair. It is used instead of the minzy/mindy pair when PlayerController
    /// reports IsTransformed at the moment BotUICompleted runs.
    /// </summary>
    public Alpha minzyV2Alpha;
    public Alpha mindyV2Alpha;

    /// <summary>
    /// The completion callback of this bar's fade-in is what moves _tweenStage from 0 to 1.
    /// </summary>
    public Alpha mainCharLvlBar;
    
    //Alphas
    public Alpha nextButtonAlpha;
    /// <summary>
    /// Faded in and made clickable only in ItemSectionReady. That happens when Steam is initialized
    /// and the story has passed the second prologue tutorial.
    /// </summary>
    public Alpha leaderboardButtonAlpha;
    public Alpha cherryBlossomAlpha;
    public Alpha titleTextMeshAlpha;
    public Alpha itemSelectionTextMeshAlpha;
    
    //Background images
    public Alpha botUI;
    public Alpha topUI;
    /// <summary>
    /// The renderers of the top corner images are disabled in Awake. TweenXPSectionOut enables them
    /// and fades them in as the XP section leaves.
    /// </summary>
    public Alpha topRightUIAlpha;
    public Alpha topLeftUIAlpha;

    //Popup Prefabs
    public ItemPopup itemPopup;
    /// <summary>
    /// One popup is shared by the bag-full notice, the Steam notice and the leftover-blossoms
    /// question. Update polls its yesClicked flag and clears it after acting on it.
    /// </summary>
    public BuySellConfirmation yesNoPopup;

	/// <summary>
	/// Root of the second page. It stays inactive until TweenInSurvivalPageTwo enables it, and
	/// every icon built by GenerateEnemyButtons is parented to it.
	/// </summary>
	public Transform survivalModeContentTransformTwo;

	/// <summary>
	/// Guards the one-time setup in InitSurvivalTwoPage: creating the icon pools, finding the
	/// DescriptionTitle text mesh and setting _toolTipName to empty.
	/// </summary>
	bool _isSurvivalConfirmInit = false;
    private tk2dTextMesh _enemySetupTM;
	/// <summary>
	/// Holds "Room" or "Continue", set in Update just before SurvivalButtonActions reads it.
	/// </summary>
	private string _selectedOption;
	
	/// <summary>
	/// Name of the icon whose large tooltip is showing, or empty when none is shown. It first
	/// receives a value in InitSurvivalTwoPage.
	/// </summary>
	string _toolTipName;
    
    public GameObject enemyIconPrefab;
    public GameObject allyIconPrefab;
    public GameObject skillIconPrefab;

    /// <summary>
    /// Sprite pools for the second page's icons. Each stores the sprite found inside an
    /// instantiated prefab, and entries are added but never removed.
    /// </summary>
    List<tk2dSprite> _generatedEnemyIcons;
    List<tk2dSprite> _generatedAllyIcons;
    List<tk2dSprite> _generatedSkillIcons;

    /// <summary>
    /// Transforms cached in Awake for every element that is moved both there and by the tweens.
    /// </summary>
    Transform _minzyTransform;
    Transform _mindyTransform;
    Transform _minzyV2Transform;
    Transform _mindyV2Transform;
    Transform _titleTransform;
    Transform _mainCharLvlBarTransform;
    Transform _itemSelectionTextMeshTransform;
    
    PlayerController _playerController;
    
    /// <summary>
    /// Remember which sprite each button shows, so that SetSprite is only called when the hover
    /// state actually changes.
    /// </summary>
    private bool _nextButtonHovered;
    private bool _leaderboardButtonHovered;

    /// <summary>
    /// HeldDown is true from a mouse-down over the button until release or until the cursor leaves
    /// every raycast target. _nextButtonClicked blocks repeat Next clicks until
    /// NextButtonTweenCompleteInActive clears it.
    /// </summary>
    private bool _nextButtonClicked;
    private bool _nextButtonHeldDown;
    private bool _leaderboardButtonClicked;
    private bool _leaderboardButtonHeldDown;

    /// <summary>
    /// Records which character pair BotUICompleted brought in, so that TweenOutMainChar removes
    /// that same pair even if IsTransformed changes in the meantime.
    /// </summary>
    private bool _wasTransformed;
    /// <summary>
    /// Later stages: 2 means the item blossoms are shown, 3 means Next has left the items
    /// (second-page tooltips and buttons are live), and 4 means Room or Continue was chosen.
    /// </summary>
    private int _tweenStage; //0 = Moving in XP, 1 = Ready for MouseClick

    /// <summary>
    /// Holds exp plus bonus on a win and 0 on a loss. The same total goes to the player and to
    /// every spirit, active or inactive.
    /// </summary>
    private long _totalExp;
    /// <summary>
    /// Remaining free item picks. Initialize sets it, and each blossom that produces an item lowers
    /// it by one.
    /// </summary>
    private int _numberOfItemBlossoms;

    /// <summary>
    /// Name of the blossom under the cursor, and of the one whose popup was last built. The popup
    /// is rebuilt only when these differ, so clearing _previousBtnName forces a rebuild the next
    /// time a blossom is hovered.
    /// </summary>
    private string _currentBtnName;
    private string _previousBtnName;
    /// <summary>
    /// Raycast mask built in Awake from the Button layer, layer 22 and the AllowToolTip layer.
    /// Update ignores objects on any other layer.
    /// </summary>
    LayerMask _detectThisLayerOnly;

    /// <summary>
    /// Caches transforms, clears the press state and moves every animated element off-screen by the
    /// amounts that the entry tweens later reverse. For example, the title goes 755 left here and
    /// TweenXPSectionIn adds TITLE_X back.
    /// </summary>
    void Awake () 
    {
        _tweenStage = 0;
        _detectThisLayerOnly = (1 << LayerMask.NameToLayer("Button")) | (1 << 22) | (1 << LayerMask.NameToLayer("AllowToolTip"));
        _nextButtonClicked = false;
        _nextButtonHeldDown = false;
        _leaderboardButtonClicked = false;
        _leaderboardButtonHeldDown = false;
        _titleTransform = titleTextMesh.transform;
        _mainCharLvlBarTransform = mainCharLvlBar.transform;
        _mindyTransform = mindyAlpha.transform;
        _minzyTransform = minzyAlpha.transform;
        _mindyV2Transform = mindyV2Alpha.transform;
        _minzyV2Transform = minzyV2Alpha.transform;
        _itemSelectionTextMeshTransform = itemSelectionTextMeshAlpha.transform;
        _currentBtnName = string.Empty;
        _previousBtnName = string.Empty;

        //Going to move xp section off the screen to give it an animation to come in
        for(int i = 0; i < translateOutOfScreenObjects.Length; i ++)
        {
            // This left/right split must match TweenXPSectionIn and TweenXPSectionOut, which test
            // the same indices and use the opposite sign.
            if(i==0 || i==1 || i==4 || i==5 || i==8)
                translateOutOfScreenObjects[i].Translate(new Vector3(-500,0,0));
            else
                translateOutOfScreenObjects[i].Translate(new Vector3(500,0,0));
        }

        // The top corner images stay invisible during the XP section and appear only in
        // TweenXPSectionOut.
        topRightUIAlpha.renderer.enabled = false;
        topLeftUIAlpha.renderer.enabled = false;
        // The two characters of each pair start 300 units off to opposite sides; BotUICompleted
        // slides them back toward the centre.
        _mindyTransform.Translate(-300,0,0);
        _minzyTransform.Translate(300,0,0);
        _mindyV2Transform.Translate(-300,0,0);
        _minzyV2Transform.Translate(300,0,0);
        // These literal offsets are undone by TITLE_X and by the 666 and 500 amounts in the entry
        // tweens, so any change here must be made there too.
        _titleTransform.Translate(-755,0,0);
        _mainCharLvlBarTransform.Translate(-666,0,0);
        cherryBlossomsTransform.Translate(666,0,0);
        _itemSelectionTextMeshTransform.Translate(-500,0,0);
    }

    //TWEEN METHODS//
    private void PathCycleComplete()
    {
        //A Tween Method
    }

    /// <summary>
    /// Called from TweenInItemBlossoms once the XP section has left. Disabling the collider keeps
    /// the faded-out button from being hit by the raycast, and clearing _nextButtonClicked lets the
    /// next fade-in accept one new click.
    /// </summary>
    private void NextButtonTweenCompleteInActive()
    {
        nextButtonSprite.collider.enabled = false;
        _nextButtonClicked = false;
    }

    /// <summary>
    /// OnComplete target of each Next button fade-in. Until it runs, the raycast cannot hit the
    /// button.
    /// </summary>
    private void NextButtonTweenCompleteActive()
    {
        nextButtonSprite.collider.enabled = true;
    }

    /// <summary>
    /// Counterpart of NextButtonTweenCompleteInActive for the leaderboard button, called at the
    /// same moment.
    /// </summary>
    private void LeaderboardButtonTweenCompleteInActive()
    {
        leaderboardButtonSprite.collider.enabled = false;
        _leaderboardButtonClicked = false;
    }

    /// <summary>
    /// OnComplete target of the leaderboard fade-in in ItemSectionReady.
    /// </summary>
    private void LeaderboardButtonTweenCompleteActive()
    {
        leaderboardButtonSprite.collider.enabled = true;
    }
           
    /// <summary>
    /// Per-frame input handling. It first acts on a confirmed leftover-blossom popup, then raycasts
    /// the mouse to handle tooltips, the second-page buttons, Next, Leaderboard and the item
    /// blossoms. Last, it clears the press state on release and lets Escape stop the counters. The
    /// release checks inside the raycast branch run before the global release reset at the end,
    /// which is why a release over a held button still counts as a click.
    /// </summary>
    void Update()
    {
        //Did we choose yes for both popups?
        if(!itemPopup.updateItemPopup && yesNoPopup.yesClicked)
        {
            // Reached when the player answered yes to the leftover-blossoms question from stage 2.
            // The stage moves from 2 to 3 exactly as NextButtonClicked does when no question is
            // asked, and yesClicked is cleared below so this does not repeat next frame.
            _tweenStage++; //Chances are we should only enter this once

            //Check if story mode, otherwise switch to a different screen
            if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
                LastNextButtonAction();
            else
            {
                // For non-story content, the characters and blossoms slide out and the second page
                // opens. No scene change happens until Room or Continue is clicked.
                TweenOutMainChar();
                TweenOutItemBlossoms();

                StartCoroutine(TweenInSurvivalPageTwo());
            }

            yesNoPopup.yesClicked = false;
        }
        
        // The ray comes from the main camera through the mouse position and is tested only against
        // the layers in _detectThisLayerOnly.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        //Raycast and wait for mouse click here
        if(Physics.Raycast(ray, out hit, Mathf.Infinity, _detectThisLayerOnly))
        {
            string currentName = hit.transform.name;

            //ToolTip
            if(_tweenStage==3 && hit.transform.gameObject.layer == LayerMask.NameToLayer("AllowToolTip"))
            {
                // Tooltips appear only at stage 3, over AllowToolTip objects. The tooltip is
                // rebuilt only when the stored name does not contain the hovered name, so staying
                // on one icon does not rebuild it every frame.
                if(!_toolTipName.Contains(currentName))
                {
                    // Icon names built in GenerateEnemyButtons begin with their slot index, so the
                    // first character is parsed back as that index. For example, an ally icon
                    // named from slot 2 gives index 2, which selects AllySpiritList_[2]. Only one
                    // character is read.
                    int index = System.Convert.ToInt32(hit.transform.name.Substring(0,1));
                    if(!hit.transform.tag.Equals("Skill"))
                    {
                        ButtonInfo buttonInfo = hit.transform.GetComponent<ButtonInfo>();
                        // Untagged hits are either enemy icons (Spirit filter, with the tooltip
                        // taken from EnemyIconForDisplay) or ally icons (tooltip taken from the
                        // ally in the parsed slot).
                        if(buttonInfo.filter == ButtonInfo.Filter.Spirit)
						    _playerController.miniChatHandler.SetLargeTooltip(new Vector3(400,290,0), 
                                hit.transform.GetComponent<EnemyIconForDisplay>().enemySpiritToDisplay.GetQuickToolTipInfoIcon());
                        else
                        {
                            // The index is the slot position including empty slots, which matches
                            // the i used when the ally icon was named.
                            AllySpirit ally = _playerController.Player.ActiveSpirits.AllySpiritList_[index];
						    _playerController.miniChatHandler.SetLargeTooltip(new Vector3(400,290,0), ally.GetQuickToolTipInfo());
                        }
                    }
                    else
                    {
                        // Skill icons carry the skill slot index, counted with empty skill slots
                        // included, so it maps straight into SkillDataList_.
                        SkillData skill = _playerController.Player.ActiveSkills.SkillDataList_[index];
						_playerController.miniChatHandler.SetLargeTooltip(new Vector3(400,290,0),
						                                                  skill.GetQuickToolTipInfo());
                    }

                    // Storing the name stops the tooltip from being rebuilt on the following
                    // frames while the cursor stays on the same icon.
                    _toolTipName = currentName;
                }
                            
                _playerController.miniChatHandler.SetLargeCounter(false);
                            
            }
            else if(!string.IsNullOrEmpty(_toolTipName))
            {
                // The ray hit something that is not a tooltip target, so the open tooltip is
                // closed once. Clearing the name makes this branch run only on the first such
                // frame.
                _playerController.miniChatHandler.SetNeedToClose(true);
                _toolTipName = string.Empty;
            }
           
            // The second-page buttons react on release only, at stage 3, and not while a Next or
            // Leaderboard press is held. Moving to stage 4 keeps the action from firing again.
            if(_tweenStage == 3 && Input.GetMouseButtonUp(0) && !_nextButtonHeldDown && !_leaderboardButtonHeldDown)
            {
                if(currentName.Equals("RoomButton"))
                {
					_selectedOption = "Room";
                    _tweenStage++;
					SurvivalButtonActions();
                }
                else if(currentName.Equals("ContinueButton"))
                {
					_selectedOption = "Continue";
                    _tweenStage++;
					SurvivalButtonActions();
                }
            }

            // Next and Leaderboard share one press pattern. A mouse-down over the button starts a
            // scale coroutine that sets the held flag, and a mouse-up over it while it is held
            // counts as a click. Both are ignored while the item popup is open.
            if(currentName.Contains("NextButton"))
            {
                if(!itemPopup.updateItemPopup)
                {
                    NextButtonHoveredOver();
                    if(Input.GetMouseButtonDown(0) && !_nextButtonHeldDown)
                        StartCoroutine(ScaleNextButton());
                    // _nextButtonClicked stays true through the XP-out tween, so a second release
                    // before NextButtonTweenCompleteInActive runs does nothing.
                    if(Input.GetMouseButtonUp(0) && !_nextButtonClicked)
                        if(_nextButtonHeldDown)
                            NextButtonClicked();
                }
            }
            else if(currentName.Contains("LeaderboardButton"))
            {
                if(!itemPopup.updateItemPopup)
                {
                    LeaderboardButtonHoveredOver();
                    if(Input.GetMouseButtonDown(0) && !_leaderboardButtonHeldDown)
                        StartCoroutine(ScaleLeaderboardButton());
                    if(Input.GetMouseButtonUp(0) && !_leaderboardButtonClicked)
                        if(_leaderboardButtonHeldDown)
                            LeaderboardButtonClicked();
                }
            }
            else if(currentName.Contains("Item") && _tweenStage == 2)
            {
                // Blossoms are interactive only at stage 2. The component's name, which is its
                // GameObject's name, serves as the hover key.
                LevelFinishItemSelect item = (LevelFinishItemSelect)hit.transform.GetComponent(typeof(LevelFinishItemSelect));
                _currentBtnName = item.name;

                // A click uses up a blossom only if that blossom has no item yet; clicking one
                // that already holds an item just reopens its popup. When no blossoms remain,
                // clicks do nothing and only the hover popup is shown.
                if(Input.GetMouseButtonUp(0) && _numberOfItemBlossoms>0)
                {
                    // With a full bag, only the notice is shown; no item is generated and the
                    // count does not change.
                    if(_playerController.Player.IsBagFull())
                        yesNoPopup.InitYesNo("Bag is full", Color.white, "You can't carry anymore\nitems.", false, true);
                    else
                    {
                        if(item.item==null)
                        {
                            bool generated = false;
                            // GenerateItem reports through generated whether the result is a data
                            // fragment. While fragments keep being rolled and AddDataFragment
                            // refuses them, another roll is made. Once a non-fragment comes out,
                            // the loop ends and that item goes to the bag below.
                            Item i = item.GenerateItem(WingedSakuraDefence.Instance.ChosenEntrance, WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode, ref generated);

                            while(generated && !_playerController.Player.AddDataFragment(i))
                                i = item.GenerateItem(WingedSakuraDefence.Instance.ChosenEntrance, 
                                WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode, 
                                ref generated);

                            // Only a data fragment is stored on the blossom. For a bag item,
                            // item.item stays null, so the popup below is closed rather than
                            // opened.
                            if(generated)
                                item.item = new DataFragment(i);

                            // One blossom is used up whichever kind of item came out.
                            _numberOfItemBlossoms--;
                            UpdateItemBlossomString();
                            itemSelectionTextMesh.Commit();
                            if(!generated)
                                _playerController.Player.AddItemToBag(i);
                        }
                    }
                    
                    // Shows the item in the popup at a fixed screen position. When there is no
                    // item to show, the popup is closed.
                    if(item != null && item.item != null)
                        itemPopup.Init(item.item, false, true, true, new Vector3(2060,800,0));
                    else
                        itemPopup.ExitItemPopup();

                }

                //Only change it if it is different; Keeps performance high
                if(!_currentBtnName.Equals(_previousBtnName))
                {
                    // The name is stored first so that the popup is not rebuilt on the next frame
                    // while the same blossom stays hovered.
                    _previousBtnName = _currentBtnName;
                    
                    if(item != null && item.item != null)
                        itemPopup.Init(item.item, false, true, true, new Vector3(2060,800,0));
                    else
                        itemPopup.ExitItemPopup();
                }
            }
            else
            {
                // The cursor is over some other masked object. Clearing the name makes the next
                // blossom hover rebuild the popup, even if it is the same blossom as before.
                _previousBtnName = string.Empty;
                
                NextButtonHoveredOut();
                LeaderboardButtonHoveredOut();
            }
        }
        else
        {
            //Tool tips
            if(!string.IsNullOrEmpty(_toolTipName))
            {
                _playerController.miniChatHandler.SetNeedToClose(true);
                _toolTipName = string.Empty;
            }
            
            // Nothing is under the cursor. Dropping the held flags ends the shrink loop of any
            // running scale coroutine, so the button grows back and a release elsewhere cannot
            // click it.
            _previousBtnName = string.Empty;
            
            if(_nextButtonHeldDown)
                _nextButtonHeldDown = false;
            NextButtonHoveredOut();
            
            if(_leaderboardButtonHeldDown)
                _leaderboardButtonHeldDown = false;
            LeaderboardButtonHoveredOut();
        }

        // The global release clears the held flags after the raycast branch has had its chance to
        // register a click this frame.
        if(Input.GetMouseButtonUp(0))
        {
            if(_nextButtonHeldDown)
                    _nextButtonHeldDown = false;
            if(_leaderboardButtonHeldDown)
            {
                _leaderboardButtonClicked = false;
                _leaderboardButtonHeldDown = false;
            }
        }

        // Escape stops every counter, including the ones belonging to empty slots, which skips the
        // EXP animation.
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            expIncNumber.StopIncreasing();
            mainCharacter.StopIncreasing();

            foreach(IncreaseNumber s in allySpirits)
                s.StopIncreasing();
        }
    }

    /// <summary>
    /// Entry point for the screen, taking base exp, bonus exp and whether the level was won. Order
    /// matters here: the counters are seeded from the current exp and levels before CalculateExp
    /// applies _totalExp, and the animation starts last. A loss gives a total of 0 and the title
    /// "Try Again!", and it records no progress, blossoms or exp.
    /// </summary>
    public void Initialize(long exp, long expBonus, bool finished)
    {        
        WSAudioManager.Instance.StopAllAudioSources();
        if(finished)
        {
            // The victory clip is stitched into its looping version; the 0.6 passed here goes to
            // WSAudioManager unchanged.
            WSAudioManager.Instance.PlayBGMFadeStitch(WSAudioManager.BgmAudioName.victory, 
                0.6f, WSAudioManager.BgmAudioName.victory_loop);
            WSAudioManager.Instance.SetBGMLoop(false);

            long _t;            
            // For example, exp 1200 and expBonus 300 give a total of 1500, which feeds the player
            // and spirit counters, while the base counter only runs to 1200.
            _t = exp + expBonus;

            _totalExp = _t;
        }
        else
            _totalExp = 0;
        
        // The controller is fetched lazily from PlayerController.Instance the first time
        // Initialize runs and reused after that.
        if(_playerController == null)
            _playerController = PlayerController.Instance;

        characterLevelTextMesh.text = _playerController.Player.Level_.ToString("00");
        characterLevelTextMesh.Commit();
        
        // Runs from 0 to the base exp only, with the text prefix "EXP: ".
        expIncNumber.Initialize(0, exp, string.Empty, "EXP: ");

        mainCharacter.Initialize(_playerController.Player.Exp_, 
                                _playerController.Player.ExpToNextLevel_,
                                _playerController.Player.TotalEXPToNextLevel_,
                                _totalExp, _playerController.Player.Level_, 
                                "Player", null);

        // s_i walks AllySpiritList_ in step with allySpirits. An empty slot (Name_ "Empty") hides
        // its counter but still advances the index, so the later counters stay matched to their
        // slots.
        int s_i = 0;
        foreach(IncreaseNumber n in allySpirits)
        {
            AllySpirit ally = _playerController.Player.ActiveSpirits.AllySpiritList_[s_i];

            //Is this slot empty?
            if(ally.Name_.Equals("Empty"))
            {
                s_i ++;
                n.gameObject.SetActive(false);
                continue;
            }

            // Searches the counter's parent for the first sprite whose name contains
            // "SpiritSprite" and sets it to "profile_" plus the ally's lowercase name.
            Component[] components = n.transform.parent.GetComponentsInChildren(typeof(tk2dSprite));
            foreach(Component c in components)
            {
                if(c.name.Contains("SpiritSprite"))
                {
                    ((tk2dSprite)c).SetSprite("profile_" + ally.Name_.ToLower());
                    break;
                }
            }
             
            //Lvl text mesh
            tk2dTextMesh lvlTextMesh;
            lvlTextMesh = (tk2dTextMesh) n.GetComponentInChildren(typeof(tk2dTextMesh));
            lvlTextMesh.text = _playerController.Player.ActiveSpirits.AllySpiritList_[s_i].Level_.ToString("00");

            // Each ally counter receives the same total as the player counter.
            n.Initialize(ally.Exp_, ally.ExpToNextLevel_, ally.TotalExpToNextLevel_, _totalExp, ally.Level_, "Spirit", ally);

            s_i ++;
        }

        if(finished)
        {
            // Progress is recorded only after the second prologue tutorial and never in Survival.
            // Completion is stored per entrance, together with the mode and the Leaked flag.
            if(_playerController.Player.StoryEvent > PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2
            && WingedSakuraDefence.Instance.ContentBeingPlayed != LevelSelectMenu.Content.Survival)
            {
                _playerController.Player.LevelProgressData[(int) WingedSakuraDefence.Instance.ChosenEntrance]
                .SetLevelComplete(WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode,
                                  WingedSakuraDefence.Instance.Leaked);

                // Achievement 4 needs all four entrances at 100 percent. The check runs after this
                // level's completion has been stored, so clearing the last remaining level unlocks
                // it in the same call.
                if(!_playerController.Player.Achievements.IsAchievementUnlocked(4)
                   && _playerController.Player.LevelProgressData[0].GetEntranceCompletePercent() == 100
                   && _playerController.Player.LevelProgressData[1].GetEntranceCompletePercent() == 100
                   && _playerController.Player.LevelProgressData[2].GetEntranceCompletePercent() == 100
                   && _playerController.Player.LevelProgressData[3].GetEntranceCompletePercent() == 100)
                    _playerController.Player.Achievements.UnlockAchievement(4);

                // Achievement 7 unlocks on any win in Insane mode that passed the gate above.
                if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Insane
                   && !_playerController.Player.Achievements.IsAchievementUnlocked(7))
                    _playerController.Player.Achievements.UnlockAchievement(7);
            }

            if(_playerController.Player.StoryEvent > PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2)
            {
                if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
                {
                    // The story count is the mode value plus one. Insane overrides it to 6;
                    // otherwise a run with Leaked false earns +1 on Easy or +2 on any other mode.
                    // For example, mode value 2 without a leak gives 3 + 2 = 5, and with a leak
                    // gives 3. Other content always gets 6. Before the tutorial gate nothing is
                    // assigned, so the field keeps its earlier value.
                    _numberOfItemBlossoms = (int)WingedSakuraDefence.Instance.LevelMode + 1 ; //Remember that modes go from 0 to 4
                    
                    if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Insane)
                        _numberOfItemBlossoms = 6;
                    else if(!WingedSakuraDefence.Instance.Leaked)
                    {
                        if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
                            _numberOfItemBlossoms += 1;
                        else
                            _numberOfItemBlossoms += 2;
                    }
                }
                else
                    _numberOfItemBlossoms = 6;
            }

            // Writes the "PICK n" text now, although the text only slides in at stage 2.
            UpdateItemBlossomString();
            
            titleTextMesh.text = "VICTORY!";
            titleTextMesh.Commit();
            
            // The base EXP label is reset to zero.
            baseExpTextMesh.text = "EXP: " + 0;
            baseExpTextMesh.Commit();
            
            // Applies the total to the player and to every spirit, active and inactive. This runs
            // after the counters were seeded, so they read the values from before the reward.
            _playerController.Player.CalculateExp(_totalExp);

            foreach(AllySpirit a in _playerController.Player.ActiveSpirits.AllySpiritList_)
                a.CalculateExp(_totalExp);
            foreach(AllySpirit a in _playerController.Player.InActiveSpirits.AllySpiritList_)
                a.CalculateExp(_totalExp);
            }
        else
        {
            titleTextMesh.text = "Try Again!";
            titleTextMesh.Commit();
        }
        
        // The screen animation starts for both a win and a loss.
        StartCoroutine(BeginFinishPage());
    }

    /// <summary>
    /// For example, 5 gives "PICK 5 ITEM BLOSSOMS". Only the non-zero branch commits the mesh; the
    /// click path in Update commits again after calling this.
    /// </summary>
    void UpdateItemBlossomString()
    {
        if(_numberOfItemBlossoms == 0)
            itemSelectionTextMesh.text = "NO MORE ITEM BLOSSOMS";
        else
        {
            itemSelectionTextMesh.text = "PICK " + _numberOfItemBlossoms.ToString("N0") + " ITEM BLOSSOMS";
            itemSelectionTextMesh.Commit();
        }
    }

    /// <summary>
    /// Press feedback for Next. It sets the held flag, then shrinks the scale by 0.05 per frame
    /// while the button is held until scale.x is no longer above 0.85, which from 1.0 takes about
    /// three frames. After release it grows by 0.05 per frame back to 1.0. A new press sets the
    /// held flag again, which ends this growing loop so the new coroutine takes over.
    /// </summary>
    IEnumerator ScaleNextButton()
    {
        _nextButtonHeldDown = true;
        while(_nextButtonHeldDown)
        {
            if(nextButtonSprite.scale.x > 0.85f)
                nextButtonSprite.scale = new Vector3(nextButtonSprite.scale.x - 0.05f, nextButtonSprite.scale.y - 0.05f, nextButtonSprite.scale.z - 0.05f);
            yield return null;
        }

        while(nextButtonSprite.scale.x < 1.0f)
        {
            if(_nextButtonHeldDown)
                break;

            nextButtonSprite.scale = new Vector3(nextButtonSprite.scale.x + 0.05f, nextButtonSprite.scale.y + 0.05f, nextButtonSprite.scale.z + 0.05f);

            yield return null;
        }
    }

    /// <summary>
    /// Same press feedback as ScaleNextButton, using the leaderboard sprite and flag.
    /// </summary>
    IEnumerator ScaleLeaderboardButton()
    {
        _leaderboardButtonHeldDown = true;
        while(_leaderboardButtonHeldDown)
        {
            if(leaderboardButtonSprite.scale.x > 0.85f)
                leaderboardButtonSprite.scale = new Vector3(leaderboardButtonSprite.scale.x - 0.05f, leaderboardButtonSprite.scale.y - 0.05f, leaderboardButtonSprite.scale.z - 0.05f);
            yield return null;
        }
        
        while(leaderboardButtonSprite.scale.x < 1.0f)
        {
            if(_leaderboardButtonHeldDown)
                break;

            leaderboardButtonSprite.scale = new Vector3(leaderboardButtonSprite.scale.x + 0.05f, leaderboardButtonSprite.scale.y + 0.05f, leaderboardButtonSprite.scale.z + 0.05f);

            yield return null;
        }
    }
    
    /// <summary>
    /// Shows the clear time, waits for StartProgressBar, then fades the Next button in. The
    /// collider is only enabled by that fade's completion, so Next cannot be clicked before
    /// StartProgressBar has returned.
    /// </summary>
    IEnumerator BeginFinishPage()
    {
        timeTextMesh.text = "CLEAR TIME: " + WingedSakuraDefence.Instance.GetTime(WingedSakuraDefence.Instance.ClearTime);
        timeTextMesh.Commit();

        yield return StartCoroutine(StartProgressBar());

        HOTween.To(nextButtonAlpha, 0.25f, new TweenParms().Prop("AlphaValue",1f).OnComplete(NextButtonTweenCompleteActive));
    }

    /// <summary>
    /// Yields a single frame and ends.
    /// </summary>
    IEnumerator DisplayEXPContent()
    {
        yield return null;
    }

    /// <summary>
    /// Grows the base EXP text's x and y scale by 0.1 per frame until x reaches 1, leaving z
    /// unchanged; from 0.5 this takes five frames.
    /// </summary>
    IEnumerator ScaleBaseText()
    {
        while(baseExpTextMesh.transform.localScale.x < 1.0f)
        {
            baseExpTextMesh.transform.localScale = 
                new Vector3(baseExpTextMesh.transform.localScale.x + 0.1f, baseExpTextMesh.transform.localScale.y + 0.1f, baseExpTextMesh.transform.localScale.z);
            yield return null;
        }
    }

    /// <summary>
    /// Starts the XP-in tweens, then waits for stage 1, which TweenXPSectionInComplete sets. It
    /// then runs the base counter, the player counter and every non-empty spirit counter in
    /// parallel. Only the last spirit counter is waited on; when no slot is filled, it returns
    /// right after starting the other two.
    /// </summary>
    IEnumerator StartProgressBar()
    {
        TweenXPSectionIn();

        while(_tweenStage != 1)
            yield return null;

        StartCoroutine(expIncNumber.StartIncreasing());

        StartCoroutine(mainCharacter.StartIncreasing());

        int i = 0;

        // Empty slots are skipped in the same way as in Initialize, because their counter objects
        // were deactivated there.
        List<IncreaseNumber> activeSpirits = new List<IncreaseNumber>();

        foreach(IncreaseNumber spirit in allySpirits)
        {
            if(_playerController.Player.ActiveSpirits.AllySpiritList_[i].Name_.Equals("Empty"))
            {
                i++;
                continue;
            }

            activeSpirits.Add(spirit);
            i++;
        }

        i = 0;

        foreach(IncreaseNumber spirit in activeSpirits)
        {
            // Only the last active spirit is yielded on, so BeginFinishPage resumes when that
            // counter's coroutine ends.
            if(i == activeSpirits.Count - 1)
                yield return StartCoroutine(spirit.StartIncreasing());
            else
                StartCoroutine(spirit.StartIncreasing());

            i++;
        }
    }

    /// <summary>
    /// Stops the player counter and the counters of non-empty slots, using the same slot alignment
    /// as StartProgressBar. It leaves expIncNumber running.
    /// </summary>
    void StopProgressBar()
    {
        mainCharacter.StopIncreasing();

        int i = 0;

        foreach(IncreaseNumber spirit in allySpirits)
        {
            if(_playerController.Player.ActiveSpirits.AllySpiritList_[i].Name_.Equals("Empty"))
            {
                i++;
                continue;
            }

            spirit.StopIncreasing();
            i++;
        }
    }

    #region HoveredInAndOuts
    /// <summary>
    /// Each hover change sets the alternate sprite once. Hovering one button un-hovers the other,
    /// so at most one button shows its hover image.
    /// </summary>
    private void NextButtonHoveredOut()
    {
        if(_nextButtonHovered)
        {
            _nextButtonHovered = false;
            nextButtonSprite.SetSprite("next");
        }
    }

    /// <summary>
    /// Called every frame while Next is hovered; the flag limits the sprite swap to the first of
    /// those frames.
    /// </summary>
    private void NextButtonHoveredOver()
    {
        if(!_nextButtonHovered)
        {
            _nextButtonHovered = true;
            nextButtonSprite.SetSprite("next_hover");
            LeaderboardButtonHoveredOut();
        }
    }
    
    private void LeaderboardButtonHoveredOut()
    {
        if(_leaderboardButtonHovered)
        {
            _leaderboardButtonHovered = false;
            leaderboardButtonSprite.SetSprite("leaderboard_icon");
        }
    }
    
    private void LeaderboardButtonHoveredOver()
    {
        if(!_leaderboardButtonHovered)
        {
            _leaderboardButtonHovered = true;
            leaderboardButtonSprite.SetSprite("leaderboard_icon_over");
            NextButtonHoveredOut();
        }
    }
    #endregion

    #region OnClicks
    /// <summary>
    /// At stage 1, the click is marked and the XP section is sent out; the stage becomes 2 when
    /// that finishes. At stage 2, the player is either asked for confirmation, with Update
    /// continuing on yes, or the stage moves to 3 at once and the screen leaves via the story or
    /// the second page. Other stages only play the click sound.
    /// </summary>
    private void NextButtonClicked()
    {
        switch(_tweenStage)
        {
        case 1:
            _nextButtonClicked = true;
            TweenXPSectionOut();
            break;
        // The question is asked only while blossoms remain and the bag still has room; with a full
        // bag, no further item could be taken anyway.
        case 2:
            //Are there any item bloosoms left over?
            if(_numberOfItemBlossoms > 0 && !_playerController.Player.IsBagFull())
                yesNoPopup.InitYesNo("Are you sure?", Color.white, "You still have Item Blossoms.\n\nContinue?", true, true);
            else
            {
                // Same continuation as the yes-handling in Update.
                _tweenStage++;

                //Check if story mode, otherwise switch to a different screen
                if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
                    LastNextButtonAction();
                else
                {
                    TweenOutMainChar();
                    TweenOutItemBlossoms();

                    StartCoroutine(TweenInSurvivalPageTwo());
                }
            }
            break;
        }
        // The sound plays on every click, including those at stages where nothing else happens.
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.level_finish_click, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_Finish_Click, true, false);
    }

    /// <summary>
    /// Without Steam, a notice opens in the shared yes/no popup; otherwise the overlay opens. The
    /// menu click sound plays in both cases.
    /// </summary>
    private void LeaderboardButtonClicked()
    {
		
		if (!SteamManager.Initialized) {
			yesNoPopup.InitYesNo("Can't Open Steam Leaderboards", Color.white, "Are you connected to the internet?\nAre you logged onto Steam?", false, true);
		}
		else
			OpenLeaderboard();
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
    }
    #endregion

    /// <summary>
    /// Hides both buttons and waits 0.75 s, so the 0.5 s slide-out tweens started just before have
    /// finished. It then shows and fills the second page.
    /// </summary>
    private IEnumerator TweenInSurvivalPageTwo()
    {
        nextButtonAlpha.gameObject.SetActive(false);
        leaderboardButtonAlpha.gameObject.SetActive(false);
        // The wait is longer than the 0.5 s tweens started by TweenOutMainChar and
        // TweenOutItemBlossoms in the same frame.
        yield return new WaitForSeconds(0.75f);
        survivalModeContentTransformTwo.gameObject.SetActive(true);
		InitSurvivalTwoPage();
    }

	/// <summary>
	/// The first call creates the icon pools and finds the "DescriptionTitle" text mesh among the
	/// page's direct children. Every call rewrites the wave range and builds the icons again.
	/// </summary>
	void InitSurvivalTwoPage()
	{
		if(!_isSurvivalConfirmInit)
		{
            _generatedAllyIcons = new List<tk2dSprite>();
            _generatedEnemyIcons = new List<tk2dSprite>();
            _generatedSkillIcons = new List<tk2dSprite>();

			foreach(Transform t in survivalModeContentTransformTwo)
			{
				if(t.name.Equals("DescriptionTitle"))
				{
					_enemySetupTM = t.GetComponent<tk2dTextMesh>();
                    break;
				}
			}
			_isSurvivalConfirmInit = true;
			_toolTipName = string.Empty;
		}
		
		// The range spans 15 waves, so at wave 16 it reads "Enemies for Waves 16-30".
		_enemySetupTM.text = "Enemies for Waves " + PlayerController.Instance.Player.SurvivalCurrentWaveNumber
			+ "-" + (PlayerController.Instance.Player.SurvivalCurrentWaveNumber + 14);
		_enemySetupTM.Commit();

        GenerateEnemyButtons();
	}

    /// <summary>
    /// Lays out one row of enemy icons and, below it, one row of ally icons followed by skill
    /// icons, 120 units apart starting at x = 40. Each icon's name begins with its slot index, so
    /// Update can map a hovered icon back to its enemy, ally or skill.
    /// </summary>
    void GenerateEnemyButtons()
    {
        //Make Enemy Icons
        float adjustResoFor1080 = 0f;
        // When the tk2d resolution override's aspect ratio has a denominator of 10, both rows are
        // raised by 120 units.
        if(tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10f)
        {
            adjustResoFor1080 = 120f;
        }
        else
        {
            adjustResoFor1080 = 0f;
        }

        int i = 0;
        
        _playerController.Player.DoubleCheckBoss();
        foreach(string s in _playerController.Player.ContinueSurvivalEnemyPrefabStrings)
        {
            //We made an excess, reactivate and change its sprite
            if(_generatedEnemyIcons.Count > i)
            {
                // An existing pool entry at index i is reused: it is reactivated, its sprite is
                // swapped, and its parent is renamed with the same index-plus-name scheme.
                _generatedEnemyIcons[i].gameObject.SetActive(true);
                _generatedEnemyIcons[i].SetSprite(s.ToLower() + "_gicon");
                _generatedEnemyIcons[i].transform.parent.name = i.ToString() + s;

            }
            else
            {
                // A new icon is placed at x = 40 + i*120, so the fourth enemy (i = 3) sits at x =
                // 400, with y = 675 or 795.
                GameObject enemyIcon = Instantiate(enemyIconPrefab, 
                                               new Vector3(40 + (i*120),675f + adjustResoFor1080,0), 
                                               Quaternion.identity) as GameObject;
            
                tk2dSprite tempS = enemyIcon.GetComponentInChildren<tk2dSprite>();

                tempS.SetSprite(s.ToLower() + "_gicon");

                enemyIcon.transform.parent = survivalModeContentTransformTwo;
                enemyIcon.name = i.ToString() + s;

                // The pool keeps the sprite inside the instance, not the instance's root object.
                _generatedEnemyIcons.Add(tempS);
            }

            i++;
        }

        //We are done here, deactivate the rest of the buttons in the pool
        if(_generatedEnemyIcons.Count > i)
        {
            foreach(tk2dSprite sprite in _generatedEnemyIcons)
                sprite.gameObject.SetActive(false);
        }

        ///////////
        //Reset i
        i = 0;
        //Make Ally Icons
        int j = 0;
        // i counts every ally slot, empty ones included, and is used for names and hotkeys; j
        // counts only placed icons and sets x. For example, slots [A, Empty, B] place A at x = 40
        // and B at x = 160, named with indices 0 and 2.
        foreach(AllySpirit ally in _playerController.Player.ActiveSpirits.AllySpiritList_)
        {
            if(ally.Name_.Contains("Empty"))
            {
                i++;
                continue;
            }

            // An icon is created only when the pool has no entry at index i. Entries that already
            // exist are not changed by later calls.
            if(_generatedAllyIcons.Count <= i)
            {
                GameObject enemyIcon = Instantiate(allyIconPrefab, 
                                    new Vector3(40 + (j*120),472f + adjustResoFor1080,0), 
                                    Quaternion.identity) as GameObject;

                tk2dSprite tempS = enemyIcon.GetComponentInChildren<tk2dSprite>();
                tempS.SetSprite(ally.Name_.ToLower().Replace(" ", string.Empty) + "_gicon");

                enemyIcon.transform.parent = survivalModeContentTransformTwo;
                enemyIcon.name = i.ToString() + ally.Name_.Replace(" ", string.Empty);

                Component[] components = tempS.GetComponentsInChildren(typeof(tk2dTextMesh));

                foreach(Component c in components)
                {
                    tk2dTextMesh tempTM = (tk2dTextMesh) c;
                    if(c.name.Equals("Hotkey"))
                    {
                        // The hotkey label is looked up by slot index, so it matches the key bound
                        // to that slot.
                        tempTM.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSpiritHotkeyInString(i);
                        tempTM.Commit();
                    }
                    else if(c.name.Contains("SECons"))
                    {
                        // The label shows the ally's SE value as returned by GetSE(false).
                        tempTM.text = ally.GetSE(false).ToString();
                        tempTM.Commit();
                    }
                }
                
                _generatedAllyIcons.Add(tempS);
            }

            j++;
            i++;
        }

		///////////
        //Reset i
        int k = i;
		// k keeps the ally slot count, empty slots included, so skill icons start after one
		// 120-unit column per ally slot. With four ally slots, the first skill sits at x = 40 +
		// 480 = 520.
		i = 0;
        j = 0;
		//Make Skill Icons
        foreach(SkillData skill in _playerController.Player.ActiveSkills.SkillDataList_)
        {
            if(skill.Name_.Contains("Empty"))
            {
                i++;
                continue;
            }
            
            if(_generatedSkillIcons.Count <= i)
            {
                // Skill icons share the ally row's y and continue along it at x = 40 + (k +
                // j)*120.
                GameObject enemyIcon = Instantiate(skillIconPrefab, 
                                    new Vector3(40 + (k*120) + (j*120),472f + adjustResoFor1080,0), 
                                    Quaternion.identity) as GameObject;
                
                tk2dSprite tempS = enemyIcon.GetComponentInChildren<tk2dSprite>();
                // The sprite name comes from WingedSakuraDefence.InvokeMethod, which calls
                // GetImageName on the class named "Skill" plus the skill name.
                tempS.SetSprite(WingedSakuraDefence.Instance.InvokeMethod("Skill" + 
                    skill.Name_, "GetImageName", null).ToString());
                
                enemyIcon.transform.parent = survivalModeContentTransformTwo;
                // The name carries the skill slot index and "Skill", so the tooltip code's
                // single-character parse yields the skill slot.
                enemyIcon.name = i.ToString() + "Skill" + skill.Name_;
                
                Component[] components = tempS.GetComponentsInChildren(typeof(tk2dTextMesh));

                foreach(Component c in components)
                {
                    tk2dTextMesh tempTM = (tk2dTextMesh) c;
                    if(c.name.Equals("Hotkey"))
                    {
                        tempTM.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSkillHotkeyInString(i);
                        tempTM.Commit();
                    }
                    else if(c.name.Contains("ECons"))
                    {
                        // Names containing "ECons" include "SECons", so any such child on a skill
                        // icon receives the energy value. EnergyConversion takes its cost from a
                        // static method on SkillEnergyConversion; every other skill's value comes
                        // from InvokeMethod calling GetEnergyReflection on its Skill class.
                        if(skill.Name_.Length > 2 && skill.Name_.Length == "EnergyConversion".Length 
                            && skill.Name_.Equals("EnergyConversion"))
                        {
                            tempTM.text = SkillEnergyConversion.GetSpritualEnergyCost().ToString();
                        }
                        else
                            tempTM.text = WingedSakuraDefence.Instance.InvokeMethod("Skill" + 
                                skill.Name_, "GetEnergyReflection", null).ToString();
                        tempTM.Commit();
                    }
                }
                _generatedSkillIcons.Add(tempS);
            }
            
            j++;
            i++;
        }
    }
    
    /// <summary>
    /// Ends the second page. It hides this screen's children, flags the screen transition,
    /// autosaves, then fades either to a newly drawn entrance or to "Room".
    /// </summary>
    void SurvivalButtonActions()
    {
		TurnChildOff();
        WingedSakuraDefence.Instance.TransitioningScreen = true;
        _playerController.Player.SavePlayerData("WSMA_AutoSave.wsdat");
        
		//Check what to do from here. 
        if(!string.IsNullOrEmpty(_selectedOption) && _selectedOption.Equals("Continue"))
		{
			//Set the entrance randomly based on the last one played
			LevelSelectMenu.Entrance e = (LevelSelectMenu.Entrance) UnityEngine.Random.Range(0,4);
			// Random.Range with int arguments excludes the upper bound, so 0 to 3 covers four
			// entrances. Rerolling until the result differs from the last survival entrance means
			// consecutive runs never share an entrance. The entrance's enum name is the scene that
			// is loaded.
			while(e == _playerController.Player.SurvivalEntrance)
				e = (LevelSelectMenu.Entrance) UnityEngine.Random.Range(0,4);
					
			WingedSakuraDefence.Instance.ChosenEntrance = e;
			_playerController.Player.SurvivalEntrance = e;

			((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOutFromCurrentAlpha(e.ToString());
		}
        else
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOutFromCurrentAlpha("Room");
    }

    /// <summary>
    /// Builds the leaderboard name as a string. Survival uses "Survival Mode (&lt;mode&gt;)"; Easy
    /// and Normal story levels share one board, for example "&lt;entrance&gt; Level 5 (Easy and
    /// Normal)"; every other mode has its own board named with the mode.
    /// </summary>
    private void OpenLeaderboard()
    {
        if(SteamManager.Initialized)
        {
            string leaderboardName = string.Empty;
            // Survival is checked first, so its board name depends only on the mode, not on the
            // entrance or level.
            if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
            {
                leaderboardName = "Survival Mode (" + WingedSakuraDefence.Instance.LevelMode.ToString() + ")";
            }
            else if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy 
                || WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
            {
                leaderboardName = WSStatic.FormatEntranceString(WingedSakuraDefence.Instance.ChosenEntrance) 
                    + " Level " + WingedSakuraDefence.Instance.ChosenLevel + " (Easy and Normal)";
            }
            else
            {
                leaderboardName = WSStatic.FormatEntranceString(WingedSakuraDefence.Instance.ChosenEntrance) 
                    + " Level " + WingedSakuraDefence.Instance.ChosenLevel + " (" 
                        + WingedSakuraDefence.Instance.LevelMode.ToString() + ")";
            }
            
            PlayerController.Instance.SteamLeaderboard.ActivateLeaderboardOverlay(leaderboardName);
        }
    }

    /// <summary>
    /// The story exit from this screen. It hides the screen, flags the transition, and unlocks the
    /// next entrance after level 12 of the first three entrances. It then autosaves once the story
    /// has reached the second prologue tutorial and hands off to the chapter handler whose
    /// story-event range and entrance match. With no match, it fades to "Room".
    /// </summary>
    void LastNextButtonAction()
    {
        TurnChildOff();
        WingedSakuraDefence.Instance.TransitioningScreen = true;
        
        // The entrance that gets unlocked is the next index in LevelProgressData; FourthEntrance
        // is excluded, so the index never passes the last entrance.
        if(WingedSakuraDefence.Instance.ChosenLevel==12
           && WingedSakuraDefence.Instance.ChosenEntrance!=LevelSelectMenu.Entrance.FourthEntrance
           && !_playerController.Player.LevelProgressData[(int)WingedSakuraDefence.Instance.ChosenEntrance+1].IsEntranceUnlocked)
             _playerController.Player.LevelProgressData[(int)WingedSakuraDefence.Instance.ChosenEntrance+1].IsEntranceUnlocked = true;
        
        // The save call comes before any cutscene coroutine below changes StoryEvent.
        if(_playerController.Player.StoryEvent>=PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2)
            _playerController.Player.SavePlayerData("WSMA_AutoSave.wsdat");
        
        // Chapter one covers every story event up to After_FE_Level12 on the first entrance,
        // including the prologue events.
        if((_playerController.Player.StoryEvent <= PlayerCharacter.StoryEvents.After_FE_Level12) && WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.FirstEntrance)
            ChapterOneEvents();
        else if(_playerController.Player.StoryEvent >= PlayerCharacter.StoryEvents.Begin_SE_Level1 
                && _playerController.Player.StoryEvent <= PlayerCharacter.StoryEvents.After_SE_Level12 
                && WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.SecondEntrance)
            ChapterTwoEvents();
        else if(_playerController.Player.StoryEvent >= PlayerCharacter.StoryEvents.Begin_TE_Level1 
                && _playerController.Player.StoryEvent <= PlayerCharacter.StoryEvents.After_TE_Level12 
                && WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.ThirdEntrance)
            ChapterThreeEvents();
        else if(_playerController.Player.StoryEvent >= PlayerCharacter.StoryEvents.Begin_4E_Level1 
                && _playerController.Player.StoryEvent <= PlayerCharacter.StoryEvents.After_4E_Level12 
                && WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.FourthEntrance)
            ChapterFourEvents();
        else // In the case that the player hit next too fast, we will simply send him to the base
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOutFromCurrentAlpha("Room");
    }

    /// <summary>
    /// Plays the after-level cutscene only when the level just played is the one the pending Begin
    /// event points to. For example, Begin_FE_Level5 after playing level 5 runs After_FE_Level5,
    /// but replaying level 3 at that point fades straight to "Room". The prologue cases and
    /// After_The_Beginning run whatever the level.
    /// </summary>
    void ChapterOneEvents()
    {
        switch(_playerController.Player.StoryEvent)
        {
        case PlayerCharacter.StoryEvents.Prologue_Tutorial_1:
            StartCoroutine(Prologue_Tutorial_1());
            break;
        case PlayerCharacter.StoryEvents.Prologue_Tutorial_2:
            StartCoroutine(Prologue_Tutorial_2());
            break;
        case PlayerCharacter.StoryEvents.Prologue_Tutorial_3:
            StartCoroutine(Prologue_Tutorial_3());
            break;
        case PlayerCharacter.StoryEvents.After_The_Beginning:
            StartCoroutine(After_The_Beginning());
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level3:
            // The same level check guards every Begin case in the four chapter handlers.
            if(WingedSakuraDefence.Instance.ChosenLevel == 3)
                StartCoroutine(After_FE_Level3());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level4:
            if(WingedSakuraDefence.Instance.ChosenLevel == 4)
                StartCoroutine(After_FE_Level4());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level5:
            if(WingedSakuraDefence.Instance.ChosenLevel == 5)
                StartCoroutine(After_FE_Level5());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level6:
            if(WingedSakuraDefence.Instance.ChosenLevel == 6)
                StartCoroutine(After_FE_Level6());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level7:
            if(WingedSakuraDefence.Instance.ChosenLevel == 7)
                StartCoroutine(After_FE_Level7());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level8:
            if(WingedSakuraDefence.Instance.ChosenLevel == 8)
                StartCoroutine(After_FE_Level8());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level9:
            if(WingedSakuraDefence.Instance.ChosenLevel == 9)
                StartCoroutine(After_FE_Level9());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level10:
            if(WingedSakuraDefence.Instance.ChosenLevel == 10)
                StartCoroutine(After_FE_Level10());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level11:
            if(WingedSakuraDefence.Instance.ChosenLevel == 11)
                StartCoroutine(After_FE_Level11());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_FE_Level12:
            if(WingedSakuraDefence.Instance.ChosenLevel == 12)
                StartCoroutine(After_FE_Level12());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        default:
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        }
    }

    /// <summary>
    /// Same rule as ChapterOneEvents for second-entrance levels 1 to 12.
    /// </summary>
    void ChapterTwoEvents()
    {
        switch(_playerController.Player.StoryEvent)
        {
        case PlayerCharacter.StoryEvents.Begin_SE_Level1:
            if(WingedSakuraDefence.Instance.ChosenLevel == 1)
                StartCoroutine(After_SE_Level1());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level2:
            if(WingedSakuraDefence.Instance.ChosenLevel == 2)
                StartCoroutine(After_SE_Level2());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level3:
            if(WingedSakuraDefence.Instance.ChosenLevel == 3)
                StartCoroutine(After_SE_Level3());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level4:
            if(WingedSakuraDefence.Instance.ChosenLevel == 4)
                StartCoroutine(After_SE_Level4());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level5:
            if(WingedSakuraDefence.Instance.ChosenLevel == 5)
                StartCoroutine(After_SE_Level5());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level6:
            if(WingedSakuraDefence.Instance.ChosenLevel == 6)
                StartCoroutine(After_SE_Level6());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level7:
            if(WingedSakuraDefence.Instance.ChosenLevel == 7)
                StartCoroutine(After_SE_Level7());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level8:
            if(WingedSakuraDefence.Instance.ChosenLevel == 8)
                StartCoroutine(After_SE_Level8());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level9:
            if(WingedSakuraDefence.Instance.ChosenLevel == 9)
                StartCoroutine(After_SE_Level9());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level10:
            if(WingedSakuraDefence.Instance.ChosenLevel == 10)
                StartCoroutine(After_SE_Level10());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level11:
            if(WingedSakuraDefence.Instance.ChosenLevel == 11)
                StartCoroutine(After_SE_Level11());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_SE_Level12:
            if(WingedSakuraDefence.Instance.ChosenLevel == 12)
                StartCoroutine(After_SE_Level12());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        default:
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        }
    }

    /// <summary>
    /// Same rule for the third entrance.
    /// </summary>
    void ChapterThreeEvents()
    {
        switch(_playerController.Player.StoryEvent)
        {
        case PlayerCharacter.StoryEvents.Begin_TE_Level1:
            if(WingedSakuraDefence.Instance.ChosenLevel == 1)
                StartCoroutine(After_TE_Level1());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level2:
            if(WingedSakuraDefence.Instance.ChosenLevel == 2)
                StartCoroutine(After_TE_Level2());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level3:
            if(WingedSakuraDefence.Instance.ChosenLevel == 3)
                StartCoroutine(After_TE_Level3());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level4:
            if(WingedSakuraDefence.Instance.ChosenLevel == 4)
                StartCoroutine(After_TE_Level4());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level5:
            if(WingedSakuraDefence.Instance.ChosenLevel == 5)
                StartCoroutine(After_TE_Level5());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level6:
            if(WingedSakuraDefence.Instance.ChosenLevel == 6)
                StartCoroutine(After_TE_Level6());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level7:
            if(WingedSakuraDefence.Instance.ChosenLevel == 7)
                StartCoroutine(After_TE_Level7());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level8:
            if(WingedSakuraDefence.Instance.ChosenLevel == 8)
                StartCoroutine(After_TE_Level8());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level9:
            if(WingedSakuraDefence.Instance.ChosenLevel == 9)
                StartCoroutine(After_TE_Level9());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level10:
            if(WingedSakuraDefence.Instance.ChosenLevel == 10)
                StartCoroutine(After_TE_Level10());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level11:
            if(WingedSakuraDefence.Instance.ChosenLevel == 11)
                StartCoroutine(After_TE_Level11());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_TE_Level12:
            if(WingedSakuraDefence.Instance.ChosenLevel == 12)
                StartCoroutine(After_TE_Level12());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        default:
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        }
    }

    /// <summary>
    /// Same rule for the fourth entrance.
    /// </summary>
    void ChapterFourEvents()
    {
        switch(_playerController.Player.StoryEvent)
        {
        case PlayerCharacter.StoryEvents.Begin_4E_Level1:
            if(WingedSakuraDefence.Instance.ChosenLevel == 1)
                StartCoroutine(After_4E_Level1());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level2:
            if(WingedSakuraDefence.Instance.ChosenLevel == 2)
                StartCoroutine(After_4E_Level2());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level3:
            if(WingedSakuraDefence.Instance.ChosenLevel == 3)
                StartCoroutine(After_4E_Level3());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level4:
            if(WingedSakuraDefence.Instance.ChosenLevel == 4)
                StartCoroutine(After_4E_Level4());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level5:
            if(WingedSakuraDefence.Instance.ChosenLevel == 5)
                StartCoroutine(After_4E_Level5());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level6:
            if(WingedSakuraDefence.Instance.ChosenLevel == 6)
                StartCoroutine(After_4E_Level6());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level7:
            if(WingedSakuraDefence.Instance.ChosenLevel == 7)
                StartCoroutine(After_4E_Level7());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level8:
            if(WingedSakuraDefence.Instance.ChosenLevel == 8)
                StartCoroutine(After_4E_Level8());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level9:
            if(WingedSakuraDefence.Instance.ChosenLevel == 9)
                StartCoroutine(After_4E_Level9());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level10:
            if(WingedSakuraDefence.Instance.ChosenLevel == 10)
                StartCoroutine(After_4E_Level10());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level11:
            if(WingedSakuraDefence.Instance.ChosenLevel == 11)
                StartCoroutine(After_4E_Level11());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        case PlayerCharacter.StoryEvents.Begin_4E_Level12:
            if(WingedSakuraDefence.Instance.ChosenLevel == 12)
                StartCoroutine(After_4E_Level12());
            else
                ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        default:
            ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
            break;
        }
    }

    #region Tweens
	
	/// <summary>
	/// Reverses the Awake offsets with 0.5 s tweens and fades each element's Alpha to 1. The
	/// targets are the current position plus the offset, so calling this twice without
	/// TweenXPSectionOut in between would move elements past their places.
	/// </summary>
	private void TweenXPSectionIn()
	{
        for(int i = 0; i < translateOutOfScreenObjects.Length; i ++)
        {
            if(i==0 || i==1 || i==4 || i==5 || i==8)
                HOTween.To(translateOutOfScreenObjects[i], 0.5f, new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x + 500,translateOutOfScreenObjects[i].position.y,translateOutOfScreenObjects[i].position.z)));
            else
                HOTween.To(translateOutOfScreenObjects[i], 0.5f, new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x - 500,translateOutOfScreenObjects[i].position.y,translateOutOfScreenObjects[i].position.z)));
            
            // Only elements that carry an Alpha component fade; the others just move.
            Alpha a = (Alpha) translateOutOfScreenObjects[i].GetComponent(typeof(Alpha));
            
            if(a!=null)
                HOTween.To(a, 0.5f, new TweenParms().Prop("AlphaValue",1f));
        }

        // The bars fade in 0.25 s. The bottom bar's completion starts the character slide-in, so
        // the characters enter after it.
        HOTween.To(topUI, 0.25f, new TweenParms().Prop("AlphaValue",1f));
        HOTween.To(botUI, 0.25f, new TweenParms().Prop("AlphaValue",1f).OnComplete(BotUICompleted));     
        
        HOTween.To(_titleTransform, 0.5f, new TweenParms().Prop("position", new Vector3(_titleTransform.position.x + TITLE_X,_titleTransform.position.y,_titleTransform.position.z)).OnComplete(PathCycleComplete));     
        HOTween.To(titleTextMeshAlpha, 0.5f, new TweenParms().Prop("AlphaValue", 1f));

        HOTween.To(cherryBlossomsTransform, 0.5f, new TweenParms().Prop("position", new Vector3(cherryBlossomsTransform.position.x - 666,cherryBlossomsTransform.position.y,cherryBlossomsTransform.position.z)));     
        HOTween.To(cherryBlossomAlpha, 0.5f, new TweenParms().Prop("AlphaValue", 1f));
        
        HOTween.To(_mainCharLvlBarTransform, 0.5f, new TweenParms().Prop("position", new Vector3(_mainCharLvlBarTransform.position.x + 666,_mainCharLvlBarTransform.position.y,_mainCharLvlBarTransform.position.z))); 
        // This fade's completion advances the stage to 1, which releases the wait in
        // StartProgressBar.
        HOTween.To(mainCharLvlBar, 0.5f, new TweenParms().Prop("AlphaValue", 1f).OnComplete(TweenXPSectionInComplete));
    }

    /// <summary>
    /// Moves from stage 0 to 1.
    /// </summary>
    private void TweenXPSectionInComplete()
    {
        _tweenStage++; 
    }

    /// <summary>
    /// Brings in one character pair depending on IsTransformed at this moment. The V2 pair's second
    /// character moves 250 units rather than 300, and TweenOutMainChar undoes the same 250.
    /// </summary>
    private void BotUICompleted()
    {
        if(!PlayerController.Instance.IsTransformed)
        {
            HOTween.To(_minzyTransform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_minzyTransform.position.x - 300,_minzyTransform.position.y,_minzyTransform.position.z))); 
            HOTween.To(minzyAlpha, 0.5f, new TweenParms().Prop("AlphaValue", 1f));
            HOTween.To(_mindyTransform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_mindyTransform.position.x + 300,_mindyTransform.position.y,_mindyTransform.position.z))); 
            HOTween.To(mindyAlpha, 0.5f, new TweenParms().Prop("AlphaValue", 1f));
        }
        else
        {
            HOTween.To(_minzyV2Transform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_minzyV2Transform.position.x - 300,_minzyV2Transform.position.y,_minzyV2Transform.position.z))); 
            HOTween.To(minzyV2Alpha, 0.5f, new TweenParms().Prop("AlphaValue", 1f));
            HOTween.To(_mindyV2Transform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_mindyV2Transform.position.x + 250,_mindyV2Transform.position.y,_mindyV2Transform.position.z))); 
            HOTween.To(mindyV2Alpha, 0.5f, new TweenParms().Prop("AlphaValue", 1f));

            // Lets TweenOutMainChar pick the same pair later.
            _wasTransformed = true;
        }
        
        // Clears the controller's BeginLevel flag once the characters start to enter.
        PlayerController.Instance.BeginLevel = false;
    }

    /// <summary>
    /// Slides out whichever pair BotUICompleted slid in, using the same distances in reverse, and
    /// fades it to 0.
    /// </summary>
    private void TweenOutMainChar()
    {
        if(!_wasTransformed)
        {
            HOTween.To(_minzyTransform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_minzyTransform.position.x + 300,_minzyTransform.position.y,_minzyTransform.position.z))); 
            HOTween.To(minzyAlpha, 0.5f, new TweenParms().Prop("AlphaValue", 0f));
            HOTween.To(_mindyTransform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_mindyTransform.position.x - 300,_mindyTransform.position.y,_mindyTransform.position.z))); 
            HOTween.To(mindyAlpha, 0.5f, new TweenParms().Prop("AlphaValue", 0f));
        }
        else
        {
            HOTween.To(_minzyV2Transform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_minzyV2Transform.position.x + 300,_minzyV2Transform.position.y,_minzyV2Transform.position.z))); 
            HOTween.To(minzyV2Alpha, 0.5f, new TweenParms().Prop("AlphaValue", 0f));
            HOTween.To(_mindyV2Transform, 0.5f, new TweenParms().Prop("position", 
                new Vector3(_mindyV2Transform.position.x - 250,_mindyV2Transform.position.y,_mindyV2Transform.position.z))); 
            HOTween.To(mindyV2Alpha, 0.5f, new TweenParms().Prop("AlphaValue", 0f));
        }
    }

    /// <summary>
    /// Sends the XP section back the way it came, fades in the top corner images, and moves the
    /// cherry blossoms a further 666 left and 15 up instead of back to the right. The Next button's
    /// fade-out completion calls TweenInItemBlossoms, which continues to stage 2.
    /// </summary>
    private void TweenXPSectionOut()
    {
        for(int i = 0; i < translateOutOfScreenObjects.Length; i ++)
        {
            if(i==0 || i==1 || i==4 || i==5 || i==8)
                HOTween.To(translateOutOfScreenObjects[i], 0.5f, new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x - 500,translateOutOfScreenObjects[i].position.y,translateOutOfScreenObjects[i].position.z)));
            else
                HOTween.To(translateOutOfScreenObjects[i], 0.5f, new TweenParms().Prop("position", new Vector3(translateOutOfScreenObjects[i].position.x + 500,translateOutOfScreenObjects[i].position.y,translateOutOfScreenObjects[i].position.z)));
            
            Alpha a = (Alpha) translateOutOfScreenObjects[i].GetComponent(typeof(Alpha));
            
            if(a!=null)
                HOTween.To(a, 0.5f, new TweenParms().Prop("AlphaValue",0f));
        }

        // These renderers were disabled in Awake, so they must be enabled before the fade can show
        // them.
        topLeftUIAlpha.renderer.enabled = true;
        topRightUIAlpha.renderer.enabled = true;
        
        HOTween.To(topLeftUIAlpha, 0.5f, new TweenParms().Prop("AlphaValue",1f));
        HOTween.To(topRightUIAlpha, 0.5f, new TweenParms().Prop("AlphaValue",1f));

        HOTween.To(_mainCharLvlBarTransform, 0.5f, 
                   new TweenParms().Prop("position", new Vector3(_mainCharLvlBarTransform.position.x - 666, _mainCharLvlBarTransform.position.y, _mainCharLvlBarTransform.position.z))); 
        HOTween.To(mainCharLvlBar, 0.5f, new TweenParms().Prop("AlphaValue", 0f));

        HOTween.To(_titleTransform, 0.5f, 
                   new TweenParms().Prop("position", new Vector3(_titleTransform.position.x - TITLE_X, _titleTransform.position.y, _titleTransform.position.z)));     

        // The blossom transform keeps this new position through stage 2.
        HOTween.To(cherryBlossomsTransform, 0.5f, 
                   new TweenParms().Prop("position", new Vector3(cherryBlossomsTransform.position.x - 666, cherryBlossomsTransform.position.y + 15, cherryBlossomsTransform.position.z)));     
        
        // The whole stage-2 setup hangs off this fade's completion.
        HOTween.To(nextButtonAlpha, 0.5f, new TweenParms().Prop("AlphaValue",0f).OnComplete(TweenInItemBlossoms));
    }

    /// <summary>
    /// Disables both button colliders, schedules the item text, moves the blossoms into their grid
    /// and sets stage 2.
    /// </summary>
    private void TweenInItemBlossoms()
    {
        // Both colliders stay off until ItemSectionReady fades the buttons in again.
        NextButtonTweenCompleteInActive();
        LeaderboardButtonTweenCompleteInActive();
        
        StartCoroutine(PrepareToTweenItemSectionTextMesh());

        //Move the item blossoms into place
        for(int i = 0; i < translateOutOfScreenObjectsItems.Length; i ++)
        {
            Vector3 position = Vector3.zero;
            
            float x = translateOutOfScreenObjectsItems[i].position.x;
            float y = translateOutOfScreenObjectsItems[i].position.y;
            float z = translateOutOfScreenObjectsItems[i].position.z;
            // The blossoms fan out into a three-by-two grid, 260 units apart horizontally and 145
            // units above or below their start. For example, index 5 moves 260 right and 145 down.
            // An index above 5 gets the zero vector as its target.
            switch(i)
            {
            case 0:
                position = new Vector3(x - 260, y + 145, z);
                break;
            case 1:
                position = new Vector3(x, y + 145, z);
                break;
            case 2:
                position = new Vector3(x + 260, y + 145, z);
                break;
            case 3:
                position = new Vector3(x - 260, y - 145, z);
                break;
            case 4:
                position = new Vector3(x, y - 145, z);
                break;
            case 5:
                position = new Vector3(x + 260, y - 145, z);
                break;
            }
                
           
            HOTween.To(translateOutOfScreenObjectsItems[i], 0.5f, new TweenParms().Prop("position", position));
            
            Alpha a = (Alpha) translateOutOfScreenObjectsItems[i].GetComponent(typeof(Alpha));
            
            if(a!=null)
                HOTween.To(a, 0.5f, new TweenParms().Prop("AlphaValue", 1f));
        }

        // Moves from stage 1 to 2. PrepareToTweenItemSectionTextMesh was started above while the
        // stage was still 1, so it proceeds on its next check.
        _tweenStage++;
    }

    /// <summary>
    /// Moves each blossom back by the exact opposite of its grid offset and fades it out. It also
    /// disables each blossom's collider so hidden blossoms cannot be clicked.
    /// </summary>
    private void TweenOutItemBlossoms()
    {
        for(int i = 0; i < translateOutOfScreenObjectsItems.Length; i ++)
        {
            Vector3 position = Vector3.zero;
            
            float x = translateOutOfScreenObjectsItems[i].position.x;
            float y = translateOutOfScreenObjectsItems[i].position.y;
            float z = translateOutOfScreenObjectsItems[i].position.z;
            switch(i)
            {
            case 0:
                position = new Vector3(x + 260, y - 145, z);
                break;
            case 1:
                position = new Vector3(x, y - 145, z);
                break;
            case 2:
                position = new Vector3(x - 260, y - 145, z);
                break;
            case 3:
                position = new Vector3(x + 260, y + 145, z);
                break;
            case 4:
                position = new Vector3(x, y + 145, z);
                break;
            case 5:
                position = new Vector3(x - 260, y + 145, z);
                break;
            }
                
           
            HOTween.To(translateOutOfScreenObjectsItems[i], 0.5f, new TweenParms().Prop("position", position));
            
            Alpha a = (Alpha) translateOutOfScreenObjectsItems[i].GetComponent(typeof(Alpha));
            
            if(a!=null)
                HOTween.To(a, 0.5f, new TweenParms().Prop("AlphaValue", 0f));

            // The collider is disabled only if the transform has one.
            if(translateOutOfScreenObjectsItems[i].collider!=null)
                translateOutOfScreenObjectsItems[i].collider.enabled = false;
        }
        
        HOTween.To(_itemSelectionTextMeshTransform, 0.5f, 
            new TweenParms().Prop("position", new Vector3(_itemSelectionTextMeshTransform.position.x - 500,_itemSelectionTextMeshTransform.position.y,_itemSelectionTextMeshTransform.position.z)));     
        HOTween.To(itemSelectionTextMeshAlpha, 0.5f, new TweenParms().Prop("AlphaValue",0f));
    }

    /// <summary>
    /// Waits for stage 2, then 0.5 s so the blossoms' 0.5 s tweens finish first, then slides the
    /// item text 500 right and fades it in.
    /// </summary>
    private IEnumerator PrepareToTweenItemSectionTextMesh()
    {
        while(_tweenStage!=2)
            yield return null;

        // The text starts moving only after the blossoms have reached the grid.
        yield return new WaitForSeconds(0.5f);
        
        HOTween.To(_itemSelectionTextMeshTransform, 0.5f, 
            new TweenParms().Prop("position", new Vector3(_itemSelectionTextMeshTransform.position.x + 500,_itemSelectionTextMeshTransform.position.y,_itemSelectionTextMeshTransform.position.z)));     
        HOTween.To(itemSelectionTextMeshAlpha, 0.5f, new TweenParms().Prop("AlphaValue",1f).OnComplete(ItemSectionReady));
    }

    /// <summary>
    /// Fades Next back in; its completion re-enables the collider. With Steam and a story past the
    /// second prologue tutorial, both buttons also shift 68 left and the leaderboard button appears
    /// beside Next.
    /// </summary>
    private void ItemSectionReady()
    {
        HOTween.To(nextButtonAlpha, 0.25f, new TweenParms().Prop("AlphaValue",1f).OnComplete(NextButtonTweenCompleteActive));     

        // The Steam check happens here, once; if Steam is not initialized at this point, the
        // leaderboard button stays hidden for the rest of the screen.
        if(SteamManager.Initialized && PlayerController.Instance.Player.StoryEvent >= PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2)
        {
            // The 68-unit shift is applied through HOTween to the Alpha components' position
            // property, in the same tween frame as the fade.
            HOTween.To(nextButtonAlpha, 0.25f, new TweenParms().Prop("position", new Vector3(nextButtonAlpha.position.x - 68,nextButtonAlpha.position.y,nextButtonAlpha.position.z)));     
            HOTween.To(leaderboardButtonAlpha, 0.25f, new TweenParms().Prop("AlphaValue",1f).OnComplete(LeaderboardButtonTweenCompleteActive));
            HOTween.To(leaderboardButtonAlpha, 0.25f, new TweenParms().Prop("position", new Vector3(leaderboardButtonAlpha.position.x - 68,leaderboardButtonAlpha.position.y,leaderboardButtonAlpha.position.z)));     
        }
    }
    #endregion

    #region EntrancePage events

    #region Prologues
    /// <summary>
    /// Runs the same steps as Prologue_Tutorial_1: first-entrance handler and BGM, then
    /// PrologueTutorialEnd, then "Hallway".
    /// </summary>
    private IEnumerator TweenInNextSession()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);

        yield return StartCoroutine(entranceHandler.PrologueTutorialEnd());

        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Hallway");
    }

    /// <summary>
    /// Pattern shared by all cutscene coroutines below: hide the screen, call FadeIn(0.25, 0.5),
    /// find the entrance handler on the object tagged "Handler", stitch to that entrance's BGM,
    /// wait for the handler's end coroutine, then fade to the next scene. This one changes no story
    /// state and goes to "Hallway".
    /// </summary>
    private IEnumerator Prologue_Tutorial_1()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);

        yield return StartCoroutine(entranceHandler.PrologueTutorialEnd());

        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Hallway");
    }
    
    private IEnumerator Prologue_Tutorial_2()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        SecondEntranceHandler seh = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
             WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);

        // StoryEvent is set before the cutscene here, not after it as in the level cutscenes.
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2;
        yield return StartCoroutine(seh.PrologueTutorial2End());

        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator Prologue_Tutorial_3()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);

        // Also set before the cutscene; this prologue ends in "Room" rather than "Base".
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_Prologue_Tutorial_3;
        yield return StartCoroutine(entranceHandler.PrologueTutorial3End());
        
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_The_Beginning()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);

        // This cutscene moves the story straight to After_FE_Level2.
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level2;
        yield return StartCoroutine(entranceHandler.FELevel2End());
        
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    #endregion

    #region FE
    /// <summary>
    /// After the cutscene it sets StoryEvent and stores the Cutscene name "UpgradeTutorial" on the
    /// player before fading to "Room".
    /// </summary>
    private IEnumerator After_FE_Level3()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        FadeController fc = (FadeController)
            Camera.main.GetComponent(typeof(FadeController));
        fc.FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);

        yield return StartCoroutine(entranceHandler.FELevel3End());

        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level3;
        _playerController.Player.Cutscene = "UpgradeTutorial";
        
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_FE_Level4()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel4End());
        
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level4;
        _playerController.Player.Cutscene = "AfterFE4";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    /// <summary>
    /// Level 5 ends in "Room"; levels 4, 6, 7 and 8 of this entrance end in "Base".
    /// </summary>
    private IEnumerator After_FE_Level5()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel5End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level5;
        _playerController.Player.Cutscene = "AfterFE5";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_FE_Level6()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel6End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level6;
        _playerController.Player.Cutscene = "AfterFE6";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_FE_Level7()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel7End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level7;
        _playerController.Player.Cutscene = "AfterFE7";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_FE_Level8()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel8End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level8;
        _playerController.Player.Cutscene = "AfterFE8";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_FE_Level9()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        yield return StartCoroutine(entranceHandler.FELevel9End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level9;
        // The only first-entrance cutscene name ending in "Room"; this level also fades to "Room".
        _playerController.Player.Cutscene = "AfterFE9Room";

        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_FE_Level10()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel10End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level10;
        _playerController.Player.Cutscene = "AfterFE10";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_FE_Level11()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel11End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level11;
        _playerController.Player.Cutscene = "AfterFE11";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_FE_Level12()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        //Check which entrance
        FirstEntranceHandler entranceHandler = (FirstEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FirstEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.firstentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        
        yield return StartCoroutine(entranceHandler.FELevel12End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level12;
        _playerController.Player.Cutscene = "AfterFE12";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    #endregion

    #region SE
    /// <summary>
    /// Same steps as the first-entrance cutscenes, using SecondEntranceHandler and the
    /// second-entrance BGM.
    /// </summary>
    private IEnumerator After_SE_Level1()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel1End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level1;
        _playerController.Player.Cutscene = "AfterSE1";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_SE_Level2()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);

        yield return StartCoroutine(entranceHandler.SELevel2End());
        
        // Unlike the others, this level jumps the story straight to Begin_SE_Level3 and clears the
        // Cutscene name.
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level3;
        _playerController.Player.Cutscene = string.Empty;
        
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    /// <summary>
    /// The only cutscene in this file that fades to "Library".
    /// </summary>
    private IEnumerator After_SE_Level3()
    {
        TurnChildOff();
        //We want to tween into the prologue cutscene
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);

        yield return StartCoroutine(entranceHandler.SELevel3End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level3;
        _playerController.Player.Cutscene = "AfterSE3";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Library");
    }
    private IEnumerator After_SE_Level4()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel4End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level4;
        _playerController.Player.Cutscene = "AfterSE4";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_SE_Level5()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel5End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level5;
        _playerController.Player.Cutscene = "AfterSE5";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_SE_Level6()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel6End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level6;
        _playerController.Player.Cutscene = "AfterSE6";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_SE_Level7()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel7End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level7;
        _playerController.Player.Cutscene = "AfterSE7";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_SE_Level8()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel8End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level8;
        _playerController.Player.Cutscene = "AfterSE8";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    
    private IEnumerator After_SE_Level9()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel9End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level9;
        _playerController.Player.Cutscene = "AfterSE9";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_SE_Level10()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel10End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level10;
        _playerController.Player.Cutscene = "AfterSE10";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_SE_Level11()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel11End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level11;
        _playerController.Player.Cutscene = "AfterSE11";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_SE_Level12()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        SecondEntranceHandler entranceHandler = (SecondEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(SecondEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.secondentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        
        yield return StartCoroutine(entranceHandler.SELevel12End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_SE_Level12;
        _playerController.Player.Cutscene = "AfterSE12";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    #endregion

    #region TE
    /// <summary>
    /// Third-entrance cutscenes use ThirdEntranceHandler and the third-entrance BGM; level 1 ends
    /// in "Room".
    /// </summary>
    private IEnumerator After_TE_Level1()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        
        yield return StartCoroutine(entranceHandler.TELevel1End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level1;
        _playerController.Player.Cutscene = "AfterTE1";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_TE_Level2()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);

        yield return StartCoroutine(entranceHandler.TELevel2End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level2;
        _playerController.Player.Cutscene = "AfterTE2";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level3()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        
        yield return StartCoroutine(entranceHandler.TELevel3End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level3;
        _playerController.Player.Cutscene = "AfterTE3";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level4()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));

        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        
        yield return StartCoroutine(entranceHandler.TELevel4End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level4;
        _playerController.Player.Cutscene = "AfterTE4";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level5()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);

        yield return StartCoroutine(entranceHandler.TELevel5End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level5;
        _playerController.Player.Cutscene = "AfterTE5";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_TE_Level6()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        
        yield return StartCoroutine(entranceHandler.TELevel6End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level6;
        _playerController.Player.Cutscene = "AfterTE6";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level7()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        

        yield return StartCoroutine(entranceHandler.TELevel7End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level7;
        _playerController.Player.Cutscene = "AfterTE7";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level8()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        

        yield return StartCoroutine(entranceHandler.TELevel8End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level8;
        _playerController.Player.Cutscene = "AfterTE8";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level9()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        

        yield return StartCoroutine(entranceHandler.TELevel9End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level9;
        _playerController.Player.Cutscene = "AfterTE9";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level10()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        // The only third-entrance cutscene that stitches to the transform BGM instead of the
        // entrance theme.
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.transform, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Transform_BGM);
        

        yield return StartCoroutine(entranceHandler.TELevel10End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level10;
        _playerController.Player.Cutscene = "AfterTE10";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_TE_Level11()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        

        yield return StartCoroutine(entranceHandler.TELevel11End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level11;
        _playerController.Player.Cutscene = "AfterTE11";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_TE_Level12()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        ThirdEntranceHandler entranceHandler = (ThirdEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(ThirdEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.thirdentrance, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
        

        yield return StartCoroutine(entranceHandler.TELevel12End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_TE_Level12;
        _playerController.Player.Cutscene = "AfterTE12";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    #endregion

    #region 4E
    /// <summary>
    /// Fourth-entrance cutscenes use FourthEntranceHandler and the final mission BGM throughout.
    /// </summary>
    private IEnumerator After_4E_Level1()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel1End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level1;
        _playerController.Player.Cutscene = "After4E1";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level2()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel2End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level2;
        _playerController.Player.Cutscene = "After4E2";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level3()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel3End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level3;
        _playerController.Player.Cutscene = "After4E3";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level4()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel4End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level4;
        _playerController.Player.Cutscene = "After4E4";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Room");
    }
    private IEnumerator After_4E_Level5()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel5End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level5;
        _playerController.Player.Cutscene = "After4E5";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level6()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel6End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level6;
        _playerController.Player.Cutscene = "After4E6";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level7()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel7End());
        
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level7;
        _playerController.Player.Cutscene = "After4E7";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level8()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel8End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level8;
        _playerController.Player.Cutscene = "After4E8";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level9()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel9End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level9;
        _playerController.Player.Cutscene = "After4E9";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level10()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel10End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level10;
        _playerController.Player.Cutscene = "After4E10";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level11()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);
        
        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
        
        yield return StartCoroutine(entranceHandler.A4ELevel11End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level11;
        _playerController.Player.Cutscene = "After4E11";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    private IEnumerator After_4E_Level12()
    {
        TurnChildOff();
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0.25f,0.5f);

        //Check which entrance
        FourthEntranceHandler entranceHandler = (FourthEntranceHandler)
            GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(FourthEntranceHandler));
        
        WSAudioManager.Instance.PlayFadeStitchToBGM(WSAudioManager.BgmAudioName.final_mission, 
            WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);

        // Achievement 2 is unlocked before the final cutscene plays, not after it.
        _playerController.Player.Achievements.UnlockAchievement(2);

        yield return StartCoroutine(entranceHandler.A4ELevel12End());
        _playerController.Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level12;
        _playerController.Player.Cutscene = "After4E12";
        ((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOut("Base");
    }
    #endregion
    #endregion

    /// <summary>
    /// Hides this screen before a scene change or cutscene. The button and bottom-bar objects are
    /// deactivated separately in addition to every direct child.
    /// </summary>
    private void TurnChildOff()
    {
        // Only direct children are deactivated; their own children follow because their parent is
        // inactive.
        foreach(Transform t in transform)
            t.gameObject.SetActive(false);
        
        botUI.gameObject.SetActive(false);
        nextButtonAlpha.gameObject.SetActive(false);
        leaderboardButtonAlpha.gameObject.SetActive(false);
    }
}
