/*
 * Drives mouse and Escape input for the base scene. Each frame, Update acts on a confirmed yes/no
 * popup, toggles the quit menu on Escape, and raycasts the mouse onto the menu, character and
 * background button layers; the base class then clears press state on release. Clicks go through
 * CheckInput, which requires the mouse to be released over the same button it was pressed on.
 * CheckInput then dispatches by layer to leaving the area, the character talk handlers or the menu
 * buttons. The string yesNoInited records which confirmation is pending, so the popup's yes click
 * becomes a scene change or quit on a later frame. Raycasting pauses while the handler reports an
 * open menu and stays off once a background exit begins.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class WSBaseRaycast : WSRaycast {
    public enum Location { Base, Hallway, Room };
    /// <summary>
    /// Only Room changes behaviour here: leaving through a background button from a Room may first
    /// show a warning popup.
    /// </summary>
    public Location CurrentLocation = Location.Base;

    public GameObject quitMenu;     // An object that will be enabled when pressing ESC

    public GameObject convoBox;

    public BuySellConfirmation yesNoPopup;

    /// <summary>
    /// Set when Escape opens the quit menu, and cleared only after the menu has closed and the
    /// screen has faded back in.
    /// </summary>
    private bool _quitMenuIsActive;
    private bool _optionMenuIsActive;

    public GameObject arrowGuide;

    private bool _disableRaycast;   // When true, raycast input is disabled
    private bool _masterDisableRaycast; // When true, raycast and button input is disabled

    /// <summary>
    /// Holds which confirmation is pending: empty for none, "Title", "Quit" or "YesToLobby" while
    /// waiting, and "Clicked" once yes has been handled, which keeps Escape and the fade-back step
    /// from running again.
    /// </summary>
    private string yesNoInited;     // Certain interactions

    private Handler _handler;

    /// <summary>
    /// Static, so any code can block Escape for every instance; while it is set, SetCDToMax is
    /// called every frame and Escape key-ups are ignored.
    /// </summary>
    public static bool DisableEscapeKey;

    /// <summary>
    /// Shared by all instances and recreated in each Awake; Escape is handled only on frames where
    /// IsReady returns true.
    /// </summary>
    private static CooldownHandler _escapeCooldown = null;

    private void Awake() {
        // WSRaycast.Awake is hidden rather than overridden, so it must be called explicitly to set
        // the layer numbers that the mask below reads.
        base.Awake();

        _escapeCooldown = new CooldownHandler("EscapeCD", 0f, 0.5f);

        WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.conversation, WingedSakuraDefence.Instance.GameOptionsAndSettings.Conversation_BGM);

        GameObject handlerObject = GameObject.FindGameObjectWithTag("Handler");
        // When no object carries the tag, _handler stays null; menu opening then does nothing and
        // the raycast pause never triggers.
        if (handlerObject != null) _handler = (Handler)handlerObject.GetComponent(typeof(Handler));

        // The ray hits only the menu, character and background button layers (13, 18 and 19 from
        // base Awake) and ignores every other layer.
        _layerMask = (1 << _buttonLayer) | (1 << _charButtonLayer) | (1 << _bgButtonLayer);

        yesNoInited = string.Empty;
    }

    private void Update() {
        // yesClicked is polled and reset here, so each yes runs its action once; the pending
        // yesNoInited value picks which action runs.
        if (yesNoPopup.yesClicked) {
            if (yesNoInited.Equals("Title")) {
                ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOutFromCurrentAlpha("Title_Screen");
            } else if (yesNoInited.Equals("Quit")) {
                Application.Quit();
            } else if (yesNoInited.Equals("YesToLobby")) {
                ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOutFromCurrentAlpha("Base");
            }

            yesNoPopup.yesClicked = false;
            // Marking the confirmation as handled keeps Escape disabled and stops the fade-back
            // below from undoing a level fade already under way.
            yesNoInited = "Clicked";
        }

        if (DisableEscapeKey) _escapeCooldown.SetCDToMax();

        // Escape, the quit-menu fade-back and raycasting all pause while a handler menu is open or
        // after leaving has started; base.Update below still runs.
        if (!_disableRaycast && !_masterDisableRaycast) {
            if (_escapeCooldown.IsReady()) {
                if (Input.GetKeyUp(KeyCode.Escape) && !DisableEscapeKey && quitMenu != null && string.IsNullOrEmpty(yesNoInited)) {
                    // A second Escape only hides the menu; the check below then sees it closed and
                    // fades the screen back in.
                    if (!_quitMenuIsActive) {
                        ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeOut(0f, 0.8f, 10);
                        _quitMenuIsActive = true;
                        quitMenu.SetActive(true);
                    } else {
                        quitMenu.SetActive(false);
                    }
                }
            } else {
                // The cooldown only advances on frames where raycasting is enabled and it is not
                // yet ready.
                _escapeCooldown.UpdateCDWhilePaused();
            }

            // && binds tighter than ||, so this runs when the quit menu was opened and is now
            // closed, or while a lobby confirmation is pending.
            if (_quitMenuIsActive && quitMenu != null && !quitMenu.activeSelf || yesNoInited.Equals("YesToLobby")) {
                // Restores the screen only once the popup has closed without a yes, for example
                // after choosing No on the Quit prompt, then clears both flags so Escape works
                // again.
                if (!yesNoInited.Equals("Clicked") && !yesNoPopup.gameObject.activeSelf) {
                    ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeIn(0f, 0f);
                    _quitMenuIsActive = false;
                    yesNoInited = string.Empty;
                }
            }

            UpdateBaseRaycast();
        }

        // This runs after CheckInput so the release frame still sees _heldDownButton; base.Update
        // then clears it, and if it ran first no click would ever register.
        base.Update();

        // Computed after input, so an open handler menu blocks raycasts from the next frame on.
        if (_handler != null && _handler.IsAMenuActive()) _disableRaycast = true;
        else _disableRaycast = false;
    }

    protected override void UpdateLMouseUp() {

    }

    // ---------------------------------------------------------------------------
    // Code for base raycast input
    // ---------------------------------------------------------------------------
    private void UpdateBaseRaycast() {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask)) {
            Transform _collider = hit.transform;

            int _layer = _collider.gameObject.layer;

            // Hover is refreshed first so that _button is the object under the cursor when
            // CheckInput reads it.
            HoveredButton(_collider);
            
            if (_layer == _charButtonLayer) {
                // Character and background buttons ignore input while the quit menu is visible;
                // menu-layer buttons still respond, which is how the quit menu's own buttons work.
                if (quitMenu == null || (quitMenu != null && !quitMenu.activeSelf))
                    CheckInput("Char");
            } else if (_layer == _bgButtonLayer) {
                if (quitMenu == null || (quitMenu != null && !quitMenu.activeSelf))
                    CheckInput("BG");
            } else if (_layer == _buttonLayer) {
                CheckInput("Menu");
            }
        } else {
            // The ray hit nothing on these layers, so any highlighted button is released.
            ResetHoveredButton();
        }
    }
    
    
    // ---------------------------------------------------------------------------
    // Check if the player clicked on the object
    // ---------------------------------------------------------------------------
    protected override void CheckInput(string code) {
        // A click counts only on release over the same button that was pressed: equal length plus
        // Contains means equal names. For example, pressing "MindyV2" and releasing on "Mindy"
        // passes Contains but fails the length test, 7 against 5.
        if (Input.GetMouseButtonUp(0) && _heldDownButton != null && _heldDownButton.name.Length == _button.name.Length && _heldDownButton != null
            && _heldDownButton.name.Contains(_button.name)) {
            // Button sounds
            if (_button != null) {
                // Every button except one named "Store" plays the click sound here.
                if (_button.name.Length != "Store".Length || !_button.name.Equals("Store")) {
                    WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click);
                }
            }

            switch (code) {
                case "BG":
                    // goOutside starts true. In a Room, the first matching warning cancels leaving
                    // and asks for confirmation instead: unspent skill points, then a new spirit,
                    // then a missing Wind or Mine skill at the two listed story events.
                    bool goOutside = true;
                    if (CurrentLocation == Location.Room) {
                        if (PlayerController.Instance.Player.SkillPoints_ > 0) {
                            yesNoInited = "YesToLobby";
                            // Confirming yes is handled in Update, which fades to the "Base" level
                            // rather than to the button's own target.
                            yesNoPopup.InitYesNo("WARNING", Color.white, "You still have ^C25D8ECFFskill points^cFFFF.\nContinue to Lobby?", true, true);
                            _handler.fadeController.FadeOut(0f, 0.8f, -10);
                            goOutside = false;
                        } else if (PlayerController.Instance.Player.NewSpirit) {
                            yesNoInited = "YesToLobby";
                            yesNoPopup.InitYesNo("WARNING", Color.white, "Are you sure you don't want\nto check your new ^C25D8ECFFSpirit^cFFFF out?\nContinue to Lobby?", true, true);
                            _handler.fadeController.FadeOut(0f, 0.8f, -10);
                            goOutside = false;
                        } else if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.After_FE_Level5
                                   || PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level6) {
                            SkillData _windSkill = PlayerController.Instance.Player.GetSkill("Wind");
                            SkillData _mineSkill = PlayerController.Instance.Player.GetSkill("Mine");
                            // Missing either skill is enough to show the warning.
                            if (_windSkill == null || _mineSkill == null) {
                                yesNoInited = "YesToLobby";
                                yesNoPopup.InitYesNo("WARNING", Color.white, "Beating the next level without\nboth the ^C25D8ECFFWind^cFFFF and ^C25D8ECFFMine^cFFFF skill is\nimpossible. Continue to Lobby?", true, true);
                                _handler.fadeController.FadeOut(0f, 0.8f, -10);
                                goOutside = false;
                            }
                        }
                    }

                    // Leaving fades out to the level named after the clicked background button.
                    if (goOutside) {
                        // All raycast and button input stops here; nothing in this class turns it
                        // back on.
                        _masterDisableRaycast = true;
                        PlayerController.Instance.miniChatHandler.TweenBackwards(3);

                        if (arrowGuide != null) arrowGuide.SetActive(false);

                        ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOut(_button.name);
                    }

                // --------
                // Char button clicked
                // --------
                break;
                case "Char":
                    LClickedCharButtons();

                // --------
                // Menu button clicked
                // --------
                break;
                case "Menu":
                    LClickedMenuButtons();
                break;
            }
        } else if (Input.GetMouseButtonDown(0) && !_buttonHeldDown) {
            // A mouse-down on an unheld button records that button so the release check above can
            // match it.
            _heldDownButton = _button;
            _heldDownButtonNameCache = _button.name;

            // The press animation starts only when a quit menu exists and is hidden; ScaleButton
            // sets _buttonHeldDown, so further presses are ignored until the next release.
            if (quitMenu != null && !quitMenu.activeSelf) StartCoroutine(ScaleButton(_button));
        }
    }
    
    /// <summary>
    /// With the quit menu open, only ResumeButton, QuitButton and TitleButton act; otherwise the
    /// button's name picks the handler menu to show.
    /// </summary>
    private void LClickedMenuButtons() {
        if (quitMenu != null && quitMenu.activeSelf) {
            // Closing the menu lets Update notice it and fade the screen back in.
            if (_button.name.Equals("ResumeButton")) {
                quitMenu.SetActive(false);
            } else if (_button.name.Equals("QuitButton")) {
                quitMenu.SetActive(false);
                // Because yesNoInited is set while the quit menu closes, the fade stays in place
                // until the popup closes.
                yesNoInited = "Quit";
                yesNoPopup.InitYesNo("Quit the Game?", Color.white, string.Empty, true, true);
            } else if (_button.name.Equals("TitleButton")) {
                quitMenu.SetActive(false);
                yesNoInited = "Title";
                yesNoPopup.InitYesNo("Return to Title Page?", Color.white, string.Empty, true, true);
            }
        } else {
            if (_handler != null) {
                _handler.fadeController.FadeOut(0f, 0.8f, -10);
                // The menu shown is the one named like the button; raycasting pauses from the next
                // frame once IsAMenuActive reports it.
                _handler.SetMenuVisible(_button.name, true);
            }

            // Dropping the hover resets the clicked button's image so it is no longer highlighted.
            ResetHoveredButton();
        }
    }

    private void LClickedCharButtons() {
        // Button names not listed here are ignored.
        switch (_button.name) {
            case "Nina": TalkWithNina(); break;
            case "Nino": TalkWithNino(); break;
            case "Seven": TalkWithSeven(); break;
            case "Mindy": TalkWithMindy(); break;
            case "Minzy": TalkWithMinzy(); break;
            case "Ren": TalkWithRen(); break;
            case "MindyV2": TalkWithMindyV2(); break;
            case "MinzyV2": TalkWithMinzyV2(); break;
        }
    }

    /// <summary>
    /// These talk handlers only log a line to the Unity console.
    /// </summary>
    private void TalkWithNino() {
        print("Nino!");
    }

    public void TalkWithNina() {
        print("Nina!");
    }

    private void TalkWithSeven() {
        print("Seven!");
    }

    private void TalkWithMindy() {
        print("Mindy!");
    }

    private void TalkWithMindyV2() {
        print("Mindyv2!");
    }

    private void TalkWithMinzy() {
        print("Minzy!");
    }

    private void TalkWithMinzyV2() {
        print("Minzy!v2");
    }

    private void TalkWithRen() {
        print("Ren!");
    }
}
