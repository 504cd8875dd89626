using System;
using UnityEngine;

/// <summary>
/// In-level input and HUD glue. It reads the strategic pause key (S-Pause), the next wave key,
/// Escape (pause menu), clicks on the HUD icons and the wave timer (layer "Button"), left clicks
/// on allies (selects one) and right clicks on enemies (retargets the selected ally). It also
/// wires the spirit and skill icons to the controllers' cooldowns once they have started.
/// </summary>
public class LevelUIListener : MonoBehaviour
{
    #region Constants

    /// <summary>
    /// Shortest gap between two next-wave calls, so that a level's spawn routine, which polls for
    /// a new wave every 0.05 s, sees each wave.
    /// </summary>
    private const float NEXT_WAVE_DELAY = 1f;

    #endregion

    #region Public Variables

    public PauseMenuListener pauseMenuListener;

    /// <summary>
    /// Shown while in S-Pause.
    /// </summary>
    public GameObject sPauseContent;

    /// <summary>
    /// The eight spirit slot icons, in slot order (hotkeys SpiritSkillSlot1..4, then 1_2..4_2).
    /// </summary>
    public SkillIconHandler[] spiritIcons;

    /// <summary>
    /// The four skill slot icons, in slot order (hotkeys PlayerSkillSlot1..4).
    /// </summary>
    public SkillIconHandler[] skillIcons;

    #endregion

    #region Private Variables

    private LevelManager _levelManager;
    private PlayerController _playerController;
    private DragClickCamera _dragClickCamera;

    private Spirit _selectedAlly;
    private bool _isMenuOpen;
    private bool _wasPausedBeforeMenu;
    private bool _iconsWired;

    /// <summary>
    /// Whether a spirit card or a skill was being aimed at the end of the last frame. Escape then
    /// only cancels the aiming (the controllers do that) and does not open the pause menu.
    /// </summary>
    private bool _wasAiming;

    private CooldownHandler _nextWaveCD;

    private int _buttonLayerMask;
    private int _allyLayerMask;
    private int _enemyLayerMask;

    #endregion

    #region Properties

    /// <summary>
    /// The ally the player last left-clicked on the field, or null.
    /// </summary>
    public Spirit SelectedAlly
    {
        get { return _selectedAlly; }
    }

    #endregion

    #region MonoBehaviour callbacks

    void Start()
    {
        _levelManager = (LevelManager) GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
        _playerController = PlayerController.Instance;
        _dragClickCamera = (DragClickCamera) Camera.main.GetComponent(typeof(DragClickCamera));

        _buttonLayerMask = 1 << LayerMask.NameToLayer("Button");
        _allyLayerMask = 1 << LayerMask.NameToLayer("Ally");
        _enemyLayerMask = 1 << LayerMask.NameToLayer("Enemy");

        _nextWaveCD = new CooldownHandler("NextWaveKey", 0f, NEXT_WAVE_DELAY);

        WingedSakuraDefence.Instance.IsSPaused = false;
        _isMenuOpen = false;

        sPauseContent.SetActive(false);
        pauseMenuListener.pauseMenuContent.SetActive(false);
    }

    void Update()
    {
        // Reset() clears the container each time a level is torn down or set up, so it is taken
        // again from the scene's "AlliesInPlayfield" object.
        if (_playerController.AlliesInPlayfieldContainer == null)
        {
            _playerController.AlliesInPlayfieldContainer = GameObject.FindGameObjectWithTag("AlliesInPlayfield");
        }

        if (!_iconsWired && _playerController.GetPlayerSpiritControllerComponent().HasStarted &&
            _playerController.GetPlayerSkillControllerComponent().HasStarted)
        {
            WireIcons();
        }

        _nextWaveCD.UpdateCDWhilePaused();

        if (_selectedAlly != null && _selectedAlly.IsDone)
        {
            _selectedAlly = null;
        }

        if (WingedSakuraDefence.Instance.TransitioningScreen)
        {
            return;
        }

        UpdateKeys();
        UpdateClicks();
    }

    void LateUpdate()
    {
        _wasAiming = _playerController.GetPlayerSpiritControllerComponent().IsPerformingRayCast ||
                     _playerController.GetPlayerSkillControllerComponent().IsPerformingRayCast;
    }

    #endregion

    #region Input

    private void UpdateKeys()
    {
        // Released, like the tutorials wait for, so a script that pauses on this key sees the
        // S-Pause state already switched.
        if (Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause) && _playerController.BeginLevel)
        {
            SPauseButtonClicked();
        }

        if (Input.GetKeyDown(WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave))
        {
            NextWaveClicked();
        }

        if (Input.GetKeyDown(KeyCode.Escape) && !_wasAiming)
        {
            // While a popup or the options menu covers the pause menu, Escape belongs to them.
            if (!_isMenuOpen || pauseMenuListener.pauseMenuContent.activeSelf)
            {
                PauseButtonClicked();
            }
        }
    }

    private void UpdateClicks()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Input.GetMouseButtonUp(0))
        {
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, _buttonLayerMask))
            {
                ButtonClicked(hit.transform);
            }
            else if (!_isMenuOpen && !_wasAiming && !_dragClickCamera.Selected)
            {
                if (Physics.Raycast(ray, out hit, Mathf.Infinity, _allyLayerMask))
                {
                    SelectAlly((Spirit) hit.transform.GetComponent(typeof(Spirit)));
                }
                else
                {
                    SelectAlly(null);
                }
            }
        }

        if (Input.GetMouseButtonUp(1) && !_isMenuOpen && _selectedAlly != null)
        {
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, _enemyLayerMask))
            {
                EnemySpirit enemy = (EnemySpirit) hit.transform.GetComponent(typeof(EnemySpirit));

                if (enemy != null)
                {
                    RetargetSelectedAlly(enemy);
                }
            }
        }
    }

    /// <summary>
    /// A HUD icon starts placing its spirit or aiming its skill; the wave timer calls the next
    /// wave.
    /// </summary>
    private void ButtonClicked(Transform button)
    {
        if (_isMenuOpen)
        {
            return;
        }

        if (button.GetComponentInChildren(typeof(NextWaveTimerText)) != null)
        {
            NextWaveClicked();
            return;
        }

        SkillIconHandler icon = (SkillIconHandler) button.GetComponent(typeof(SkillIconHandler));

        if (icon == null)
        {
            return;
        }

        int index = Array.IndexOf(spiritIcons, icon);

        if (index >= 0)
        {
            _playerController.GetPlayerSpiritControllerComponent().ActivateSpiritFromIndex(index);
            return;
        }

        index = Array.IndexOf(skillIcons, icon);

        if (index >= 0)
        {
            _playerController.GetPlayerSkillControllerComponent().ActivateSkillFromIndex(index);
        }
    }

    #endregion

    #region Allies

    /// <summary>
    /// Selects ally (or nothing) and shows its target in red.
    /// </summary>
    private void SelectAlly(Spirit ally)
    {
        if (_selectedAlly != null && _selectedAlly != ally)
        {
            _selectedAlly.ChangeTargetColor(false);
        }

        _selectedAlly = ally;

        if (_selectedAlly != null)
        {
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.select_icon,
                                            WingedSakuraDefence.Instance.GameOptionsAndSettings.Select_Icon, true, false);
            _selectedAlly.ChangeTargetColor(true);
        }
    }

    /// <summary>
    /// Points the selected ally at enemy, which must be within its attack area.
    /// </summary>
    private void RetargetSelectedAlly(EnemySpirit enemy)
    {
        _selectedAlly.ChangeTargetColor(false);

        if (!_selectedAlly._areaCollider.SetTarget(enemy) && WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
        {
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error,
                                            WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
        }

        _selectedAlly.ChangeTargetColor(true);
    }

    #endregion

    #region Icons

    /// <summary>
    /// Gives each icon its slot's cooldown, cost and picture, and names it slot index + name, so
    /// the tutorials can find it by spirit name. Empty slots hide their icon.
    /// </summary>
    private void WireIcons()
    {
        PlayerSpiritController spiritController = _playerController.GetPlayerSpiritControllerComponent();
        PlayerSkillController skillController = _playerController.GetPlayerSkillControllerComponent();

        for (int i = 0; i < spiritIcons.Length; i++)
        {
            if (i >= _playerController.Player.ActiveSpirits.AllySpiritList_.Count ||
                _playerController.Player.ActiveSpirits.AllySpiritList_[i].Name_.Equals("Empty"))
            {
                spiritIcons[i].gameObject.SetActive(false);
                continue;
            }

            AllySpirit spirit = _playerController.Player.ActiveSpirits.AllySpiritList_[i];

            spiritIcons[i].name = i + spirit.Name_;
            spiritIcons[i].SetType(SkillIconHandler.Type.Spirit);
            spiritIcons[i].SetCDHandler(spiritController.GetCooldownHandler(i));
            spiritIcons[i].SetAmount(spirit.GetSE(false));
            spiritIcons[i].icon.SetSprite((string) WingedSakuraDefence.Instance.InvokeMethod(spirit.Name_, "GetImageName"));
        }

        for (int i = 0; i < skillIcons.Length; i++)
        {
            if (i >= _playerController.Player.ActiveSkills.SkillDataList_.Count ||
                _playerController.Player.ActiveSkills.SkillDataList_[i].Name_.Equals("Empty"))
            {
                skillIcons[i].gameObject.SetActive(false);
                continue;
            }

            SkillData skill = _playerController.Player.ActiveSkills.SkillDataList_[i];

            skillIcons[i].name = i + skill.Name_;
            skillIcons[i].SetType(SkillIconHandler.Type.Skill);
            skillIcons[i].SetCDHandler(skillController.GetCooldownHandler(i));
            skillIcons[i].SetAmount(Convert.ToInt32(WingedSakuraDefence.Instance.InvokeMethod("Skill" + skill.Name_, "GetEnergyReflection")));
            skillIcons[i].icon.SetSprite(WingedSakuraDefence.Instance.InvokeMethod("Skill" + skill.Name_, "GetImageName").ToString());
        }

        _iconsWired = true;
    }

    #endregion

    #region Buttons

    /// <summary>
    /// Calls the next wave now, with the bonus for the time left: the first press begins the
    /// level. Refused while locked by a script, while the game is paused other than by S-Pause,
    /// after the last wave, and within NEXT_WAVE_DELAY of the last call.
    /// </summary>
    private void NextWaveClicked()
    {
        if (WingedSakuraDefence.Instance.DisableNextWave || _isMenuOpen ||
            (WingedSakuraDefence.Instance.IsPaused && !WingedSakuraDefence.Instance.IsSPaused) ||
            _levelManager.IsLastWave() || !_nextWaveCD.IsReady())
        {
            return;
        }

        // The bonus is read off the wave timer before NextWave refills it.
        _levelManager.GiveBonus();
        _levelManager.NextWave();
        _nextWaveCD.SetCDToMax();
    }

    /// <summary>
    /// Enters or leaves S-Pause: the field stops, but spirits can still be placed and allies
    /// retargeted. Not available on Insane, while locked by a script, or under the pause menu.
    /// </summary>
    public void SPauseButtonClicked()
    {
        if (WingedSakuraDefence.Instance.DisableSPause || _isMenuOpen ||
            WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Insane)
        {
            return;
        }

        if (WingedSakuraDefence.Instance.IsSPaused)
        {
            ExitOutOfSPause();
        }
        else
        {
            WingedSakuraDefence.Instance.IsSPaused = true;
            WingedSakuraDefence.Instance.IsPaused = true;

            sPauseContent.SetActive(true);

            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.pause,
                                            WingedSakuraDefence.Instance.GameOptionsAndSettings.Pause, true, false);
        }
    }

    /// <summary>
    /// Leaves S-Pause and resumes the field (scripts also call it after unpausing themselves).
    /// </summary>
    public void ExitOutOfSPause()
    {
        WingedSakuraDefence.Instance.IsSPaused = false;

        if (!_isMenuOpen)
        {
            WingedSakuraDefence.Instance.IsPaused = false;
        }

        sPauseContent.SetActive(false);
    }

    /// <summary>
    /// Opens the pause menu, or closes it (its ResumeButton) and restores the pause state from
    /// before, so S-Pause or a script's pause survives the menu.
    /// </summary>
    public void PauseButtonClicked()
    {
        if (!_isMenuOpen)
        {
            if (WingedSakuraDefence.Instance.DisablePause)
            {
                return;
            }

            _isMenuOpen = true;
            _wasPausedBeforeMenu = WingedSakuraDefence.Instance.IsPaused;
            WingedSakuraDefence.Instance.IsPaused = true;
            pauseMenuListener.pauseMenuContent.SetActive(true);
        }
        else
        {
            _isMenuOpen = false;
            pauseMenuListener.pauseMenuContent.SetActive(false);
            WingedSakuraDefence.Instance.IsPaused = _wasPausedBeforeMenu || WingedSakuraDefence.Instance.IsSPaused;
        }

        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.pause,
                                        WingedSakuraDefence.Instance.GameOptionsAndSettings.Pause, true, false);
    }

    #endregion
}
