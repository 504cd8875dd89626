/*
 * Runs a four-tab options panel (gameplay, sound, hotkeys, screen). OnEnable calls Initialize,
 * which copies values from the shared WSDOptionsAndSettings into private working fields and label
 * texts, then subscribes the panel's tk2d buttons to handlers that mostly edit only those working
 * fields. Each frame, Update handles Escape, reads keys for a pending hotkey rebind, or raycasts
 * the Option layer and dispatches on the hit object's name to tooltips, tab switches and the
 * Confirm, Reset and Cancel buttons. Volume drags reach the audio manager at once, so
 * CancelSettings restores the stored volumes. ConfirmSettings writes the working fields back,
 * applies any screen change and broadcasts configured messages. TurnObjectOff then deactivates the
 * panel, and OnDisable removes the handlers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Steamworks;

/// <summary>
/// Extends WSRaycast. Awake and Update call the base versions, and the Confirm, Reset and Cancel
/// cases and CheckInput read and set inherited button state: _button, _heldDownButton,
/// _heldDownButtonNameCache, _buttonHeldDown, ScaleButton, HoveredButton and ResetHoveredButton.
/// </summary>
public class OptionsListener : WSRaycast {
	
	/// <summary>
	/// Set after the first Initialize has run the 16:10 position check, so re-opening the panel
	/// does not repeat it. After a resolution change, ConfirmSettings calls
	/// SixteenTenAspectRatioCheck directly instead.
	/// </summary>
	private bool _hasCheckedResolution = false;
	
	public UnityEngine.GameObject optionsTextButtonPrefab;
	public tk2dSlicedSprite highLight;
	/// <summary>
	/// Inactive tab fills use black at alpha 225/255 (about 0.88), and the active tab uses fully
	/// opaque black. UpdateTab compares a fill against pureBlackColor to tell whether a tab switch
	/// has already been applied.
	/// </summary>
	private UnityEngine.Color blackColor = new Color(0,0,0,225f/255f);
	private UnityEngine.Color pureBlackColor = new Color(0,0,0,1);
	public UnityEngine.Transform soundTabTransform;
	public UnityEngine.Transform gameplayTabTransform;
	public UnityEngine.Transform hotkeysTabTransform;
	public UnityEngine.Transform screenTabTransform;
	
	/// <summary>
	/// UpdateTab maps each value to one fill sprite, one content root and one tab transform.
	/// Initialize and TurnObjectOff both reset the selection to GAMEPLAY.
	/// </summary>
	public enum OptionTab{
		SOUND,
		HOTKEYS,
		GAMEPLAY,
		SCREEN
	}
	
	/// <summary>
	/// Tabs slide along local x between -5 (inactive) and 9 (active) at 100 units per second. The
	/// full 14-unit travel takes 0.14 s; at 60 fps each frame moves about 1.67 units.
	/// </summary>
	private const float MINX_LOCALPOSITION_TAB = -5f;
	private const float MAXX_LOCALPOSITION_TAB = 9f;
	private const float TAB_TRANSLATE_SPEED = 100f;
	
	#region SettingsTextMeshes
	
	/// <summary>
	/// Most settings rows have three parts: a clickable item, a label that ChangeOptionText
	/// rewrites, and a cached transform whose local y places the tooltip beside that row.
	/// </summary>
	public tk2dUIItem healthBarButton;
	public tk2dTextMesh healthBarButtonText;
	private UnityEngine.Transform _healthBarButtonTransform;
	
	public tk2dUIItem summonBarButton;
	public tk2dTextMesh summonBarButtonText;
	private UnityEngine.Transform _summonBarButtonTransform;
	
	public tk2dUIItem depleteBarButton;
	public tk2dTextMesh depleteBarButtonText;
	private UnityEngine.Transform _depleteBarButtonTransform;
	
	public tk2dUIItem displayHealNumbersButton;
	public tk2dTextMesh displayHealNumbersButtonText;
	private UnityEngine.Transform _displayHealNumbersButtonTransform;
	
	public tk2dUIItem displayDamageNumbersButton;
	public tk2dTextMesh displayDamageNumbersButtonText;
	private UnityEngine.Transform _displayDamageNumbersButtonTransform;
	
	public tk2dUIItem displaySENumbersButton;
	public tk2dTextMesh displaySENumbersButtonText;
	private UnityEngine.Transform _displaySENumbersButtonTransform;
	
	public tk2dUIItem textSpeedButton;
	public tk2dTextMesh textSpeedButtonText;
	private UnityEngine.Transform _textSpeedButtonTransform;
	
	public tk2dUIItem levelToolTipButton;
	public tk2dTextMesh levelToolTipText;
	private UnityEngine.Transform _levelToolTipButtonTransform;
	
	public tk2dUIItem levelIconToolTipButton;
	public tk2dTextMesh levelIconToolTipText;
	private UnityEngine.Transform _levelIconToolTipButtonTransform;

	public tk2dUIItem oneClickSellButton;
	public tk2dTextMesh oneClickSellText;
	private UnityEngine.Transform _oneClickSellButtonTransform;

    public tk2dUIItem oneClickBuyButton;
    public tk2dTextMesh oneClickBuyText;
    private UnityEngine.Transform _oneClickBuyButtonTransform;

    public tk2dUIItem oneClickCraftButton;
    public tk2dTextMesh oneClickCraftText;
    private UnityEngine.Transform _oneClickCraftButtonTransform;

	public tk2dUIItem oneClickUpgradeButton;
	public tk2dTextMesh oneClickUpgradeText;
	private UnityEngine.Transform _oneClickUpgradeButtonTransform;
	
	public tk2dUIItem loadingTextButton;
	public tk2dTextMesh loadingTextText;
	private UnityEngine.Transform _loadingTextButtonTransform;
	
	public tk2dUIItem steamLeaderboardsTextButton;
	public tk2dTextMesh steamLeaderboardsTextText;
	private UnityEngine.Transform _steamLeaderboardsTextButtonTransform;
	
	public tk2dUIItem steamNotificationTextButton;
	public tk2dTextMesh steamNotificationTextText;
	private UnityEngine.Transform _steamNotificationTextButtonTransform;

	/// <summary>
	/// The volume rows expose a slider but no label. Their items raise OnDownUIItem rather than
	/// OnClick, so SliderDown receives the item and can tell BGM from SFX by its name.
	/// </summary>
	public tk2dUIItem backgroundMusicButton;
	public WSSlider backgroundMusicSlider;
	
	public tk2dUIItem soundEffectsButton;
	public WSSlider soundEffectsSlider;
	
	public tk2dUIItem cdErrorSFXButton;
	public tk2dTextMesh cdErrorSFXText;
	private UnityEngine.Transform _cdErrorSFXButtonTransform;
	
	public tk2dUIItem maxNumberOfSoundsButton;
	public tk2dTextMesh maxNumberOfSoundsText;
	private UnityEngine.Transform _maxNumberOfSoundsTransform;
	
	/// <summary>
	/// Hotkey rows keep no cached transform. Their Change handlers read the item's transform
	/// directly to position the tooltip.
	/// </summary>
	public tk2dUIItem playerSkillButton1;
	public tk2dTextMesh playerSkillButton1Text;
	
	public tk2dUIItem playerSkillButton2;
	public tk2dTextMesh playerSkillButton2Text;
	
	public tk2dUIItem playerSkillButton3;
	public tk2dTextMesh playerSkillButton3Text;
	
	public tk2dUIItem playerSkillButton4;
	public tk2dTextMesh playerSkillButton4Text;
	
	public tk2dUIItem spiritSkillButton1;
	public tk2dTextMesh spiritSkillButton1Text;
	
	public tk2dUIItem spiritSkillButton1_2;
	public tk2dTextMesh spiritSkillButton1_2Text;
	
	public tk2dUIItem spiritSkillButton2;
	public tk2dTextMesh spiritSkillButton2Text;
	
	public tk2dUIItem spiritSkillButton2_2;
	public tk2dTextMesh spiritSkillButton2_2Text;
	
	public tk2dUIItem spiritSkillButton3;
	public tk2dTextMesh spiritSkillButton3Text;
	
	public tk2dUIItem spiritSkillButton3_2;
	public tk2dTextMesh spiritSkillButton3_2Text;
	
	public tk2dUIItem spiritSkillButton4;
	public tk2dTextMesh spiritSkillButton4Text;
	
	public tk2dUIItem spiritSkillButton4_2;
	public tk2dTextMesh spiritSkillButton4_2Text;
	
	public tk2dUIItem strategicPauseButton;
	public tk2dTextMesh strategicPauseButtonText;
	
	public tk2dUIItem startNextWaveButton;
	public tk2dTextMesh startNextWaveButtonText;
	
	public tk2dUIItem transformationButton;
	public tk2dTextMesh transformationButtonText;
	
	#endregion
	
	/// <summary>
	/// TranslateToolTip places the tooltip root 200 units below the row it describes. For example,
	/// a row at local y 150 puts the tooltip at -50.
	/// </summary>
	[SerializeField]
	private const float Y_OFFSET_TOOLTIP = 200f;
	public tk2dSlicedSprite tooltipSpriteBorder;
	public tk2dSlicedSprite tooltipSpriteFill;
	public tk2dTextMesh tooltipText;

	
	/// <summary>
	/// Parallel arrays walked by index in ConfirmSettings. broadcastMessage[i] is sent to
	/// broadcast[i] when that object exists. Otherwise the message text itself decides which scene
	/// objects are looked up as targets.
	/// </summary>
	public UnityEngine.GameObject[] broadcast;
	public string[] broadcastMessage;
	
	public tk2dSlicedSprite soundFill;
	public tk2dSlicedSprite hotkeyFill;
	public tk2dSlicedSprite gameplayFill;
	public tk2dSlicedSprite screenFill;
	public UnityEngine.Transform soundContent;
	public UnityEngine.Transform hotkeyContent;
	public UnityEngine.Transform gameplayContent;
	public UnityEngine.Transform screenContent;
	

	/// <summary>
	/// Shared settings store. The private fields below are working copies loaded from it in
	/// Initialize and written back only in ConfirmSettings, so leaving through Cancel or Escape
	/// discards edits. Volume is the exception, because it is also applied live.
	/// </summary>
	private WSDOptionsAndSettings _settings;
	private Health.HealthBarOptions _healthBarOptions;
	private SummonBar.SummoningOptions _summoningOption;
	private SummonBar.DesummonOptions _depleteOption;
	private bool _displayHealNumbers;
	private bool _displayDamageNumbers;
	private bool _displaySENumbers;
	private bool _oneClickSell;
    private bool _oneClickBuy;
    private bool _oneClickCraft;
    private bool _oneClickUpgrade;
	private bool _cdErrorSFX;
	private bool _loadingText;
	private bool _steamLeaderboardsText;
	private ENotificationPosition _steamNotificationPosText;
	private int _maxNumberOfSounds;
	private bool _runInBackground;
	
	private TextTween.TweenSpeed _textSpeed;
	private WSDOptionsAndSettings.GameplayToolTipHover _levelToolTip;
	private WSDOptionsAndSettings.GameplayToolTipHover _levelIconToolTip;
	private float _backgroundMusicVolume;
	private float _soundEffectVolume;
	
	/// <summary>
	/// Physics layer mask built in Awake. The Update raycast uses it so only objects on the Option
	/// layer are hit.
	/// </summary>
	private int _layerToHit;
	
	/// <summary>
	/// True while the panel waits for a key to bind. It suppresses the hover raycast and the hover
	/// tooltips. _keyToChange holds the slot code that AssignKey switches on, such as "P1" or
	/// "S2_2". _customKey holds the non-character key found by ValidateExtraKeys.
	/// </summary>
	private bool _beginChangeKey = false;
	private string _keyToChange;
	private KeyCode _customKey;
	
	private KeyCode _playerSkill1Key;
	private KeyCode _playerSkill2Key;
	private KeyCode _playerSkill3Key; 
	private KeyCode _playerSkill4Key;
	private KeyCode _spiritSkill1Key;
	private KeyCode _spiritSkill1_2Key;
	private KeyCode _spiritSkill2Key;
	private KeyCode _spiritSkill2_2Key;
	private KeyCode _spiritSkill3Key;
	private KeyCode _spiritSkill3_2Key;
	private KeyCode _spiritSkill4Key;
	private KeyCode _spiritSkill4_2Key;
	private KeyCode _strategicPauseKey;
	private KeyCode _nextWaveKey;
	private KeyCode _transformationKey;
	
	#region Resolution
	
	public tk2dTextMesh currentResolutionText;
	public tk2dTextMesh currentScreenText;
	public tk2dTextMesh currentAspectRatioText;
	
	public tk2dUIItem screenButton;
	public tk2dUIItem resolutionButton;
	public tk2dUIItem aspectRatioButton;
	
	public tk2dUIItem runInBackgroundButton;
	public tk2dTextMesh runInBackgroundButtonText;
	private UnityEngine.Transform _runInBackgroundButtonTransform;
	
	/// <summary>
	/// Pending screen state. Initialize seeds it from Screen, and the resolution and screen-mode
	/// handlers edit it. ConfirmSettings compares it with Screen to decide whether SetResolution is
	/// needed.
	/// </summary>
	private int _screenHeight;
	private int _screenWidth;
	/// <summary>
	/// Besides being the real width/height ratio, this field selects the resolution list.
	/// ChangeAspectRatio sets it to exactly 1.6 or 1.7 so that ChangeResolution and
	/// UpdateAspectRatio pick the other list and label.
	/// </summary>
	private float _aspectRatio;
	private bool _isFullScreen;

	/// <summary>
	/// Entries are "WIDTHxHEIGHT" strings such as "1920x1080". ChangeResolution both cycles through
	/// them and parses them. They are built only once per component lifetime.
	/// </summary>
	private List<string> _generated16_9Resolutions;
	private List<string> _generated16_10Resolutions;

	
	#endregion
	
	private CooldownHandler _rightClickDelay;
	private Transform _highlightTransform;
	private UnityEngine.Transform _toolTipTransform;
	/// <summary>
	/// The highlight bar's baseline y. A hovered row places the bar at this value plus the row's
	/// local y.
	/// </summary>
	private float _highlightStartY;
	private OptionTab _currentTab;
	private WSSlider _currentSlider;
	
	private bool _sliderIsDown;
	
	/// <summary>
	/// Latch so that DefaultSettings runs once per mouse release over Reset. It is cleared by the
	/// mouse-up block at the end of Update.
	/// </summary>
	private bool _defaultClicked;
	
	/// <summary>
	/// Name of the option row last hovered. It is emptied whenever the highlight bar is hidden.
	/// </summary>
	private string _currentHover;
	/// <summary>
	/// World-space x of the pointer. It is set when a slider is pressed and refreshed every frame
	/// while the drag lasts.
	/// </summary>
	private float _sliderMouseDownXPos;
	private TextTween _tooltipTextTween;
	
	#region Transform_Caches
	
	private Vector3 defaultOptionPosition;
	private Vector3 _btnScaleValue;
	private Transform _myTransform;
	
	/// <summary>
	/// Lazily caches the component's transform on first access.
	/// </summary>
	public Transform MyTransform
	{
		get
		{
			if(_myTransform == null)
			{
				_myTransform = transform;
			}
			return _myTransform;
		}
	}
	
	#endregion
	
	/// <summary>
	/// Unity runs Awake before the first OnEnable. Initialize, called from OnEnable, depends on
	/// _settings and the transform caches set here.
	/// </summary>
	private void Awake()
	{	
		// This class defines its own Awake, so the base class setup is called explicitly here.
		base.Awake();
		
		_settings = WingedSakuraDefence.Instance.GameOptionsAndSettings;
		// NameToLayer gives a layer index, and shifting 1 by it makes a one-bit mask. For example,
		// layer 9 gives 512.
		_layerToHit = (1<<LayerMask.NameToLayer("Option"));
		
		_rightClickDelay = new CooldownHandler("RClickDelay", 0f, 0.1f);
		_highlightTransform = highLight.transform;
		_highlightStartY = _highlightTransform.localPosition.y;
		// The tooltip is moved through the border sprite's parent, so repositioning that parent
		// carries the border along.
		_toolTipTransform = tooltipSpriteBorder.transform.parent.transform;
		_healthBarButtonTransform = healthBarButton.transform;
		_summonBarButtonTransform = summonBarButton.transform;
		_depleteBarButtonTransform = depleteBarButton.transform;
		_displayDamageNumbersButtonTransform = displayDamageNumbersButton.transform;
		_displayHealNumbersButtonTransform = displayHealNumbersButton.transform;
		_displaySENumbersButtonTransform = displaySENumbersButton.transform;
		_textSpeedButtonTransform = textSpeedButton.transform;
		_levelToolTipButtonTransform = levelToolTipButton.transform;
		_levelIconToolTipButtonTransform = levelIconToolTipButton.transform;
		_oneClickSellButtonTransform = oneClickSellButton.transform;
        _oneClickBuyButtonTransform = oneClickBuyButton.transform;
        _oneClickCraftButtonTransform = oneClickCraftButton.transform;
		_oneClickUpgradeButtonTransform = oneClickUpgradeButton.transform;
		_loadingTextButtonTransform = loadingTextButton.transform;
		_steamLeaderboardsTextButtonTransform = steamLeaderboardsTextButton.transform;
		_steamNotificationTextButtonTransform = steamNotificationTextButton.transform;
		_cdErrorSFXButtonTransform = cdErrorSFXButton.transform;
		_maxNumberOfSoundsTransform = maxNumberOfSoundsButton.transform;
		_runInBackgroundButtonTransform = runInBackgroundButton.transform;
		
		// World position before any 16:10 shift. SixteenTenAspectRatioCheck offsets from this
		// stored value rather than from the current position, so repeated calls do not accumulate.
		defaultOptionPosition = MyTransform.position;
		// The tween on the tooltip text plays the text-speed preview in HoverTextSettings and
		// ChangeTextSpeedSettings.
		_tooltipTextTween = (TextTween)(tooltipText.GetComponent(typeof(TextTween)));
		
		_currentHover = string.Empty;
	}
	
	//So let's double check the resolution first of all.
	public void SixteenTenAspectRatioCheck()
	{
		
		// This method is public and named to match the BroadcastMessage in ConfirmSettings. A
		// 16:10 override (denominator 10) raises the panel 60 units above its Awake position, and
		// any other override restores that position, so repeated calls are harmless.
		if(tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator==10f)
		{
			MyTransform.position = new Vector3(defaultOptionPosition.x,
			                                   defaultOptionPosition.y+60f,
			                                   defaultOptionPosition.z);
		}
		else
		{
			MyTransform.position = new Vector3(defaultOptionPosition.x,
			                                   defaultOptionPosition.y,
			                                   defaultOptionPosition.z);
		}
	}
	
	/// <summary>
	/// Runs on every OnEnable. Re-reading every working copy from _settings discards any edits left
	/// from the panel's last unconfirmed opening.
	/// </summary>
	private void Initialize()
	{
		if(!_hasCheckedResolution)
		{
			SixteenTenAspectRatioCheck();
			_hasCheckedResolution = true;
		}

		// Both lists are null only on first use, so Screen.resolutions is scanned once and later
		// openings reuse the lists.
		if(_generated16_9Resolutions==null && _generated16_10Resolutions==null)
		{
			_generated16_9Resolutions = new List<string>();
			_generated16_10Resolutions = new List<string>();

			Resolution[] resolutions = Screen.resolutions;
			// Walking the array backwards stores entries in the reverse of the order
			// Screen.resolutions returns them. ChangeResolution cycles in this stored order.
			for(int i = resolutions.Length - 1; i >= 0; i--)
			{
				Resolution res = resolutions[i];
				float aspectRatio = (float)res.width / res.height;
				// Ratios of 1.7 and above go to the first list, and anything lower goes to the
				// second. For example, 1920x1080 (1.78) goes to the first, while 1920x1200 (1.6)
				// and 1280x1024 (1.25) both go to the second.
				if(aspectRatio >= 1.7f)  //aka 16/9
				{
					_generated16_9Resolutions.Add(res.width+"x"+res.height);
				}
				else
				{
					_generated16_10Resolutions.Add(res.width+"x"+res.height);
				}
			}
		}
		
		// The panel opens on the Gameplay tab. UpdateTab applies the fills and content on the next
		// Update.
		_currentTab = OptionTab.GAMEPLAY;
		
		_healthBarOptions = _settings.SelectedHealthBarOption;
		// ChangeOptionText truncates every label to seven characters, so long enum names are
		// shortened on screen.
		ChangeOptionText(healthBarButtonText, _healthBarOptions.ToString());
		
		_summoningOption = _settings.SelectedSummoningOption;
		ChangeOptionText(summonBarButtonText, _summoningOption.ToString());
		
		_depleteOption = _settings.SelectedDesummonOption;
		ChangeOptionText(depleteBarButtonText, _depleteOption.ToString());
		
        _displayHealNumbers = _settings.HealFont;
			ChangeOptionText(displayHealNumbersButtonText, GetOnOrOff(_displayHealNumbers));

        _displayDamageNumbers = _settings.DamageFont;
			ChangeOptionText(displayDamageNumbersButtonText, GetOnOrOff(_displayDamageNumbers));

		_displaySENumbers = _settings.SpiritualEnergyFont;
			ChangeOptionText(displaySENumbersButtonText, GetOnOrOff(_displaySENumbers));
		
		_textSpeed = _settings.TextSpeed;
		ChangeOptionText(textSpeedButtonText, _textSpeed.ToString());

		_levelToolTip = _settings.SelectedGameplayEnemyToolTipHover;
		ChangeOptionText(levelToolTipText, _levelToolTip.ToString());

		_levelIconToolTip = _settings.SelectedGameplayIconToolTipHover;
		ChangeOptionText(levelIconToolTipText, _levelIconToolTip.ToString());

        _oneClickSell = _settings.OneClickSell;
			ChangeOptionText(oneClickSellText, GetOnOrOff(_oneClickSell));

		_oneClickBuy = _settings.OneClickBuy;
			ChangeOptionText(oneClickBuyText, GetOnOrOff(_oneClickBuy));

		_oneClickCraft = _settings.OneClickCraft;
			ChangeOptionText(oneClickCraftText, GetOnOrOff(_oneClickCraft));

		_oneClickUpgrade = _settings.OneClickUpgrade;
			ChangeOptionText(oneClickUpgradeText, GetOnOrOff(_oneClickUpgrade));
		
		_loadingText = _settings.LoadingText;
			ChangeOptionText(loadingTextText, GetOnOrOff(_loadingText));
		
		_steamLeaderboardsText = _settings.AutoSteamLeaderboardSubmit;
			ChangeOptionText(steamLeaderboardsTextText, GetOnOrOff(_steamLeaderboardsText));
		
		// The notification position uses its own label mapping instead of ChangeOptionText.
		_steamNotificationPosText = _settings.SteamNotification;
			ChangeSteamNotificationText();

        _cdErrorSFX = _settings.CDErrorSFX;
			ChangeOptionText(cdErrorSFXText, GetOnOrOff(_cdErrorSFX));
		
		_maxNumberOfSounds = _settings.MaxNumberOfSounds;
			ChangeOptionText(maxNumberOfSoundsText, _maxNumberOfSounds.ToString());
		
		// Volumes are only loaded into the fields here; the slider objects are not repositioned.
		_backgroundMusicVolume = _settings.BackgroundMusicVolume;
		_soundEffectVolume = _settings.SFXVolume;

		// Hotkey labels pass through ChangeOptionTextWithValidation, so a letter or digit key
		// shows as one upper-case character and other keys show their KeyCode name.
		_playerSkill1Key = _settings.PlayerSkillSlot1;
			ChangeOptionTextWithValidation(playerSkillButton1Text, _playerSkill1Key);
		
		_playerSkill2Key = _settings.PlayerSkillSlot2;
			ChangeOptionTextWithValidation(playerSkillButton2Text, _playerSkill2Key);
		
		_playerSkill3Key = _settings.PlayerSkillSlot3;
			ChangeOptionTextWithValidation(playerSkillButton3Text, _playerSkill3Key);
		
		_playerSkill4Key = _settings.PlayerSkillSlot4;
			ChangeOptionTextWithValidation(playerSkillButton4Text, _playerSkill4Key);
		
		_spiritSkill1Key = _settings.SpiritSkillSlot1;
			ChangeOptionTextWithValidation(spiritSkillButton1Text, _spiritSkill1Key);

		_spiritSkill1_2Key = _settings.SpiritSkillSlot1_2;
			ChangeOptionTextWithValidation(spiritSkillButton1_2Text, _spiritSkill1_2Key);
		
		_spiritSkill2Key = _settings.SpiritSkillSlot2;
			ChangeOptionTextWithValidation(spiritSkillButton2Text, _spiritSkill2Key);

		_spiritSkill2_2Key = _settings.SpiritSkillSlot2_2;
			ChangeOptionTextWithValidation(spiritSkillButton2_2Text, _spiritSkill2_2Key);
		
		_spiritSkill3Key = _settings.SpiritSkillSlot3;
			ChangeOptionTextWithValidation(spiritSkillButton3Text, _spiritSkill3Key);

		_spiritSkill3_2Key = _settings.SpiritSkillSlot3_2;
			ChangeOptionTextWithValidation(spiritSkillButton3_2Text, _spiritSkill3_2Key);
		
		_spiritSkill4Key = _settings.SpiritSkillSlot4;
			ChangeOptionTextWithValidation(spiritSkillButton4Text, _spiritSkill4Key);

		_spiritSkill4_2Key = _settings.SpiritSkillSlot4_2;
			ChangeOptionTextWithValidation(spiritSkillButton4_2Text, _spiritSkill4_2Key);
		
		_strategicPauseKey = _settings.StrategicPause;
			ChangeOptionTextWithValidation(strategicPauseButtonText, _strategicPauseKey);
		
		_nextWaveKey = _settings.StartNextWave;
			ChangeOptionTextWithValidation(startNextWaveButtonText, _nextWaveKey);
		
		_transformationKey = _settings.PlayerTransform;
			ChangeOptionTextWithValidation(transformationButtonText, _transformationKey);

		// Pending screen state starts from the live screen. A 1920x1080 window gives _aspectRatio
		// 1.78, which selects the first resolution list.
		_screenHeight = Screen.height;
		_screenWidth = Screen.width;
		_isFullScreen = Screen.fullScreen;
		_aspectRatio = (float)_screenWidth/_screenHeight;

		// Besides displaying the resolution, this label is the cursor that ChangeResolution
		// searches for in the list.
		currentResolutionText.text = Screen.width +"x"+Screen.height;
		currentResolutionText.Commit();
		
		_runInBackground = _settings.RunInBackground;
        ChangeOptionText(runInBackgroundButtonText, GetOnOrOff(_runInBackground));
		UpdateScreen();
		UpdateAspectRatio();
	}

	/// <summary>
	/// Labels the pending ratio. 1.78 shows "16:9", 1.6 shows "16:10" (ChangeAspectRatio's value
	/// sits exactly on that bound), and 1.33 shows "N/A".
	/// </summary>
	private void UpdateAspectRatio()
	{

		if(_aspectRatio >= 1.7f)
		{
			currentAspectRatioText.text = "16:9";
		}
		else if(_aspectRatio >= 1.6f)
		{
			currentAspectRatioText.text = "16:10";
		}
		else
		{
			currentAspectRatioText.text = "N/A";
		}
		currentAspectRatioText.Commit();
	}

	private void UpdateScreen()
	{
		if(_isFullScreen)
		{
			currentScreenText.text = "Fullscreen";
		}
		else
		{
			currentScreenText.text = "Windowed";
		}
		currentScreenText.Commit();
	}
	
	/// <summary>
	/// Per-frame order: Escape, base update, tab animation, key capture for a pending rebind,
	/// raycast hover and click dispatch, slider drag, then mouse-up cleanup.
	/// </summary>
	private void Update()
	{
		// A pending rebind consumes Escape, so the first press only cancels the rebind and a
		// second press closes the panel through CancelSettings.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(_beginChangeKey)
			{
				_beginChangeKey = false;
				ChangeToolTipText(string.Empty);
			}
			else
			{
				CancelSettings();
			}
		}
		
		// The base class per-frame logic runs before this frame's hover and click dispatch.
		base.Update();
		if(!_rightClickDelay.IsReady())
		{
			_rightClickDelay.UpdateCDWhilePaused();
		}
		// Called every frame because the tab slide advances a step per frame until each tab
		// reaches its limit.
		UpdateTab();
		
		if(_beginChangeKey)
		{
			// The rejection text is re-applied every frame while Shift or Alt is held, and no key
			// is read until they are released.
			if(Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightAlt) || Input.GetKey(KeyCode.LeftAlt))
			{
				ChangeToolTipText("^C25D8ECFFShift/Alt + Double keys are not supported.\n^cFFFFTry another key or press ESC to cancel.");
			}
			else if(!ValidateExtraKeys())
			{
				// inputString holds the characters typed this frame. A lower-cased letter or digit
				// has the same numeric value as its Unity KeyCode, so casting 'q' (113) gives
				// KeyCode.Q and '1' (49) gives KeyCode.Alpha1.
				foreach (char c in Input.inputString) 
				{
					char key_ = System.Convert.ToChar(c.ToString().ToLower());
					if(!ValidateEnteredKey((KeyCode)key_))
					{
						// On a rejected key, the loop stops at the first bad character and the
						// rebind stays pending for another try.
						ChangeToolTipText("The key you have entered is ^C25D8ECFFalready in used^cFFFF,\nis ^C25D8ECFFinvalid^cFFFF, or ^C25D8ECFFnot supported^cFFFF.\nTry another key or press ESC or cancel.");
						break;
					}
					AssignKey((KeyCode)key_);
				}
			}
			else
			{
				// A free function or navigation key found by ValidateExtraKeys is bound here.
				AssignKey(_customKey);
			}
		}
		
		// Hover and click dispatch is skipped during a rebind, so the rebind prompt stays in the
		// tooltip.
		if(!_beginChangeKey)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// The raycast is skipped while a slider is held, so a drag keeps control even after
			// the cursor leaves the slider row. The else branch then keeps the volume tooltip
			// current.
			if(!_sliderIsDown && Physics.Raycast(ray, out hit, Mathf.Infinity, _layerToHit))
			{	
				Transform hitObject = hit.transform;
				bool hoverFixed = false;
				string hover = string.Empty;
				
				// Dispatch is by scene object name. Renaming an object in the scene silently drops
				// it into the no-match path, where it is treated as an ordinary highlighted row.
				switch(hitObject.name)
				{
				// Tab switching tests a held button rather than a fresh press. The inequality
				// check stops the click sound from repeating on every frame the button stays down.
				case "SoundTab":
					HoverOutSettings();
					hoverFixed = true;
					if(Input.GetMouseButton(0) && _currentTab != OptionTab.SOUND)
					{
						_currentTab = OptionTab.SOUND;
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
					}
					break;
				case "HotkeyTab":
					HoverOutSettings();
					hoverFixed = true;
					if(Input.GetMouseButton(0) && _currentTab != OptionTab.HOTKEYS)
					{
						_currentTab = OptionTab.HOTKEYS;
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
					}
					
					break;
				case "GameplayTab":
					HoverOutSettings();
					hoverFixed = true;
					if(Input.GetMouseButton(0) && _currentTab != OptionTab.GAMEPLAY)
					{
						_currentTab = OptionTab.GAMEPLAY;
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
					}
					break;
				case "ScreenTab":
					HoverOutSettings();
					hoverFixed = true;
					if(Input.GetMouseButton(0) && _currentTab != OptionTab.SCREEN)
					{
						_currentTab = OptionTab.SCREEN;
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
					}
					break;
				// Confirm records the pressed button (and starts its scale animation) on mouse
				// down through the inherited button state. ConfirmSettings starts only on a
				// release while the hovered button is still named Confirm.
				case "Confirm":
                    HoverOutSettings();
					hoverFixed = true;
					
					HoveredButton(hitObject);
					
					if(Input.GetMouseButtonDown(0) && !_buttonHeldDown && _button != null)
					{
						_btnScaleValue = _button.scale;
						_heldDownButton = _button;	
						_heldDownButtonNameCache = _button.name;
						if(_button.allowScale)
						{
							StartCoroutine(ScaleButton(_button));
						}
						_buttonHeldDown = true;
					}
					
					if(Input.GetMouseButtonUp(0) && _button != null && _button.name.Equals("Confirm"))
					{
						StartCoroutine(ConfirmSettings());
					}
					break;
				// Reset records the press the same way. _defaultClicked stops DefaultSettings from
				// running more than once on the release frame.
				case "Reset":
					if(Input.GetMouseButtonDown(0) && !_buttonHeldDown && _button != null)
					{
						_btnScaleValue = _button.scale;
						_heldDownButton = _button;	
						_heldDownButtonNameCache = _button.name;
						if(_button.allowScale)
						{
							StartCoroutine(ScaleButton(_button));
						}
						_buttonHeldDown = true;
					}
					
					HoverOutSettings();
					HoveredButton(hitObject);
					hoverFixed = true;
					
					if(Input.GetMouseButtonUp(0) && !_defaultClicked && _button != null && _button.name.Equals("Reset"))
					{
						_defaultClicked = true;
						DefaultSettings();
					}
					break;
				// Cancel closes without writing the working copies back, the same path Escape
				// takes.
				case "Cancel":
					if(Input.GetMouseButtonDown(0) && !_buttonHeldDown && _button != null)
					{
						_btnScaleValue = _button.scale;
						_heldDownButton = _button;	
						_heldDownButtonNameCache = _button.name;
						if(_button.allowScale)
						{
							StartCoroutine(ScaleButton(_button));
						}
						_buttonHeldDown = true;
					}
					
					HoveredButton(hitObject);
					HoverOutSettings();
					hoverFixed = true;
					
					if(Input.GetMouseButtonUp(0) && _button != null && _button.name.Equals("Cancel"))
					{
						CancelSettings();
					}
					break;
				// Option rows set a tooltip for their row and leave hoverFixed false, so the
				// highlight bar moves to them below.
				case "HealthBars":
					HoverHealthBarSettings();
					hover = hitObject.name;
					break;
				case "SummonBars":
					HoverSummonBarSettings();
					hover = hitObject.name;
					break;
				case "DesummonBar":
					HoverDepleteBarSettings();
					hover = hitObject.name;
					break;
				case "DamageNumbers":
					HoverDamageSettings();
					hover = hitObject.name;
					break;
				case "HealNumbers":
					HoverHealSettings();
					hover = hitObject.name;
					break;
				case "SpiritualEnergyNumbers":
					HoverSESettings();
					hover = hitObject.name;
					break;
				case "TextSpeed":
					HoverTextSettings();
					hover = hitObject.name;
					break;
				case "LevelToolTip":
					HoverLevelToolTipSettings();
					hover = hitObject.name;
					break;
				case "LevelIconToolTip":
					HoverLevelIconToolTipSettings();
					hover = hitObject.name;
					break;
				case "OneClickSell":
					HoverOneClickSellSettings();
					hover = hitObject.name;
					break;
                case "OneClickBuy":
                    HoverOneClickBuySettings();
                    hover = hitObject.name;
                    break;
                case "OneClickCraft":
                    HoverOneClickCraftSettings();
                    hover = hitObject.name;
                    break;
                case "OneClickUpgrade":
					HoverOneClickUpgradeSettings();
					hover = hitObject.name;
					break;
				case "LoadingText":
					HoverLoadingTextSettings();
					hover = hitObject.name;
					break;
				case "SteamLeaderboardsText":
					HoverSteamLeaderboardsTextSettings();
					hover = hitObject.name;
					break;
				case "SteamPopupText":
					HoverSteamNotificationTextSettings();
					hover = hitObject.name;
					break;
				case "CDErrorSFX":
					HoverCDErrorSFXSettings();
					hover = hitObject.name;
					break;
				case "MaxSounds":
					HoverMaxSoundsSettings();
					hover = hitObject.name;
					break;
				case "BGMVolume":
					HoverBGMSettings();
					hover = hitObject.name;
					break;
				case "SFXVolume":
					HoverSFXSettings();
					hover = hitObject.name;
					break;
				case "AspectRatioButton":
					HoverAspectRatioSettings();
					hover = hitObject.name;
					break;
				case "ScreenButton":
					HoverScreenSettings();
					hover = hitObject.name;
					break;
				case "RunButton":
					HoverRunInBackgroundSettings();
					hover = hitObject.name;
					break;
				case "RemoveSpiritButton":
					HoverRClickSettings();
					hover = hitObject.name;
					break;
				}
				
				// The stored name is replaced only by a non-empty name that it does not already
				// contain.
				if(!_currentHover.Contains(hover) && !string.IsNullOrEmpty(hover))
				{
					_currentHover = hover;
				}
				
				// Rows that are not tabs or buttons get the highlight bar. The hover sound plays
				// only when the bar actually moves. For example, with baseline 10 and a row at
				// local y -40, the bar goes to -30 once and stays silent on later frames.
				if(!hoverFixed)
				{
					ResetHoveredButton();
					if(!highLight.gameObject.activeSelf)
					{
						highLight.gameObject.SetActive(true);
					}
					float newY = _highlightStartY + hitObject.localPosition.y;
					if(_highlightTransform.localPosition.y > newY || _highlightTransform.localPosition.y < newY)
					{
                        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_hover, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Hover, true, false);
						highLight.transform.localPosition = new Vector3(_highlightTransform.localPosition.x, _highlightStartY + hitObject.localPosition.y, _highlightTransform.localPosition.z);
					}
				}
				else
				{
					// Tabs and the Confirm, Reset and Cancel buttons hide the highlight bar and
					// clear the tooltip.
					HoverOutSettings();
					if(highLight.gameObject.activeSelf)
					{
						_currentHover = string.Empty;
						highLight.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				// Nothing on the Option layer is under the cursor, or a slider drag is active.
				ResetHoveredButton();
				
				if(!_sliderIsDown)
				{
					if(highLight.gameObject.activeSelf)
					{
						_currentHover = string.Empty;
						highLight.gameObject.SetActive(false);
					}
					
					HoverOutSettings();
				}
				else if(_sliderIsDown)
				{
					// During a drag, the matching volume tooltip is refreshed each frame so its
					// percentage follows the slider.
					switch(_currentSlider.name)
					{
					case "BGMSlider":
						HoverBGMSettings();
						break;
					case "SFXSlider":
						HoverSFXSettings();
						break;
					}
				}
			}
		}
		
		// Runs every frame, but changes volume only while _currentSlider is set.
		UpdateSlider();
		
		// Releasing the left button ends any slider drag and re-arms the Reset latch.
		if(Input.GetMouseButtonUp(0))
		{
			_defaultClicked = false;
			
			if(_sliderIsDown)
			{
				_sliderIsDown = false;
			}
			
			if(_currentSlider != null)
			{
				_currentSlider = null;
			}
		}
	}	
	
	/// <summary>
	/// Override of the base hook that receives a button code. On release over the held button it
	/// plays the click sound. Equal length plus Contains amounts to exact name equality. On a fresh
	/// press it records the held button the same way the Confirm case does.
	/// </summary>
	protected override void CheckInput(string code)
	{
		if(Input.GetMouseButtonUp(0) && _heldDownButton != null && 
		   _heldDownButton.name.Length == _button.name.Length &&
		   _heldDownButton != null && _heldDownButton.name.Contains(_button.name))
		{
			switch(code)
			{
			case "Function":
				// The click plays for "Function" buttons unless the name is exactly "Back". The
				// length test is a cheap pre-check before the string comparison.
				if(!_button.name.Length.Equals("Back".Length) || !_button.name.Equals("Back"))
				{
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
				}
				break;
			case "Swap":
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
				break;
			}
		}
		else if(Input.GetMouseButtonDown(0) && !_buttonHeldDown)
		{
			_heldDownButton = _button;
			_heldDownButtonNameCache = _button.name;
			if(_button.allowScale)
			{
				StartCoroutine(ScaleButton(_button));
			}
			_buttonHeldDown = true;
		}
	}
	
	/// <summary>
	/// An empty override means the base class's left-mouse-up step does nothing here. Releases are
	/// handled in Update, CheckInput and the tk2dUIItem events.
	/// </summary>
	protected override void UpdateLMouseUp()
	{
		
	}
	
	/// <summary>
	/// The fill check makes the colour and content switch run once per tab change. The slide calls
	/// run every frame and stop moving once each tab reaches its limit.
	/// </summary>
	private void UpdateTab()
	{
		switch(_currentTab)
		{
		case OptionTab.SOUND:
			if(soundFill.color != pureBlackColor)
			{
				soundFill.color = pureBlackColor;
				hotkeyFill.color = blackColor;
				gameplayFill.color = blackColor;
				screenFill.color = blackColor;
				
				soundContent.gameObject.SetActive(true);
				hotkeyContent.gameObject.SetActive(false);
				gameplayContent.gameObject.SetActive(false);
				screenContent.gameObject.SetActive(false);
			}
			
			TabTranslateMaxX(soundTabTransform);
			TabTranslateMinX(screenTabTransform);
			TabTranslateMinX(hotkeysTabTransform);
			TabTranslateMinX(gameplayTabTransform);
			break;
		case OptionTab.HOTKEYS:
			if(hotkeyFill.color != pureBlackColor)
			{
				hotkeyFill.color = pureBlackColor;
				soundFill.color = blackColor;
				gameplayFill.color = blackColor;
				screenFill.color = blackColor;
				
				soundContent.gameObject.SetActive(false);
				hotkeyContent.gameObject.SetActive(true);
				gameplayContent.gameObject.SetActive(false);
				screenContent.gameObject.SetActive(false);
			}
			
			TabTranslateMinX(soundTabTransform);
			TabTranslateMinX(screenTabTransform);
			TabTranslateMaxX(hotkeysTabTransform);
			TabTranslateMinX(gameplayTabTransform);
			break;
		case OptionTab.GAMEPLAY:
			if(gameplayFill.color != pureBlackColor)
			{
				gameplayFill.color = pureBlackColor;
				hotkeyFill.color = blackColor;
				soundFill.color = blackColor;
				screenFill.color = blackColor;
				
				soundContent.gameObject.SetActive(false);
				hotkeyContent.gameObject.SetActive(false);
				gameplayContent.gameObject.SetActive(true);
				screenContent.gameObject.SetActive(false);
			}
			
			TabTranslateMinX(soundTabTransform);
			TabTranslateMinX(hotkeysTabTransform);
			TabTranslateMinX(screenTabTransform);
			TabTranslateMaxX(gameplayTabTransform);
			break;
		case OptionTab.SCREEN:
			if(screenFill.color != pureBlackColor)
			{
				screenFill.color = pureBlackColor;
				gameplayFill.color = blackColor;
				hotkeyFill.color = blackColor;
				soundFill.color = blackColor;
				
				soundContent.gameObject.SetActive(false);
				hotkeyContent.gameObject.SetActive(false);
				gameplayContent.gameObject.SetActive(false);
				screenContent.gameObject.SetActive(true);
			}
			
			TabTranslateMinX(soundTabTransform);
			TabTranslateMinX(hotkeysTabTransform);
			TabTranslateMinX(gameplayTabTransform);
			TabTranslateMaxX(screenTabTransform);
			break;
		}
	}
	
	/// <summary>
	/// Steps a tab toward x = -5 and clamps the last step so it lands exactly on the limit. For
	/// example, from x = -4 with a 0.02 s frame, the -2 step is cut to -1. Translate uses the tab's
	/// own space by default.
	/// </summary>
	private void TabTranslateMinX(UnityEngine.Transform tabTransform)
	{
		if(tabTransform.localPosition.x > MINX_LOCALPOSITION_TAB)
		{
			float translateX = -TAB_TRANSLATE_SPEED * Time.deltaTime;
			if((tabTransform.localPosition.x + translateX)< MINX_LOCALPOSITION_TAB)
			{
				translateX = MINX_LOCALPOSITION_TAB - tabTransform.localPosition.x;
			}
			tabTransform.Translate(new Vector3(translateX, 0f, 0f));
		}
	}
	
	/// <summary>
	/// The mirror of TabTranslateMinX: it steps toward x = 9 and clamps the final step to land on
	/// the limit.
	/// </summary>
	private void TabTranslateMaxX(UnityEngine.Transform tabTransform)
	{
		if(tabTransform.localPosition.x < MAXX_LOCALPOSITION_TAB)
		{
			float translateX = TAB_TRANSLATE_SPEED * Time.deltaTime;
			if((tabTransform.localPosition.x + translateX) > MAXX_LOCALPOSITION_TAB)
			{
				translateX = MAXX_LOCALPOSITION_TAB - tabTransform.localPosition.x;
			}
			tabTransform.Translate(new Vector3(translateX, 0f, 0f));
		}
	}
	
	/// <summary>
	/// Snap overloads used by TurnObjectOff while the panel is being disabled and cannot animate.
	/// The bool only selects the overload; its value is not read.
	/// </summary>
	private void TabTranslateMaxX(UnityEngine.Transform tabTransform, bool immediately)
	{
		tabTransform.localPosition = new Vector3(MAXX_LOCALPOSITION_TAB, tabTransform.localPosition.y, tabTransform.localPosition.z);
	}
	
	private void TabTranslateMinX(UnityEngine.Transform tabTransform, bool immediately)
	{
		tabTransform.localPosition = new Vector3(MINX_LOCALPOSITION_TAB, tabTransform.localPosition.y, tabTransform.localPosition.z);
	}
	
	/// <summary>
	/// Value is the pointer's offset from the thumb start divided by the thumb end position. For
	/// example, start 100, end 200 and pointer 150 give 50 / 200 = 0.25. The volume goes straight
	/// to the audio manager, before any Confirm.
	/// </summary>
	private void UpdateSlider()
	{
		if(_sliderIsDown)
		{
			_sliderMouseDownXPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		}
		if(_currentSlider!=null)
		{
			_currentSlider.Value = ((_sliderMouseDownXPos - _currentSlider.ThumbStartXPosition) / _currentSlider.LocalEndThumbPosition);
			switch(_currentSlider.sliderIsFor)
			{
			case WSSlider.SliderIsFor.BGM:
				_backgroundMusicVolume = _currentSlider.Value;
                WSAudioManager.Instance.ChangeBGMMasterVolume(_backgroundMusicVolume);
				break;
			case WSSlider.SliderIsFor.SFX:
				_soundEffectVolume = _currentSlider.Value;
                WSAudioManager.Instance.ChangeSFXMasterVolume(_soundEffectVolume);
				break;
			}
		}
	}
	
	/// <summary>
	/// Stores the key in the working field for the slot named by _keyToChange and refreshes its
	/// label. An unknown code changes nothing but still ends the rebind. The binding reaches
	/// _settings only through ConfirmSettings.
	/// </summary>
	private void AssignKey(KeyCode key_)
	{	
		
		switch(_keyToChange)
		{
		case "P1":
			_playerSkill1Key = key_;
			ChangeOptionTextWithValidation(playerSkillButton1Text, key_);
			break;
		case "P2":
			_playerSkill2Key = key_;
			ChangeOptionTextWithValidation(playerSkillButton2Text, key_);
			break;
		case "P3":
			_playerSkill3Key = key_;
			ChangeOptionTextWithValidation(playerSkillButton3Text, key_);
			break;
		case "P4":
			_playerSkill4Key = key_;
			ChangeOptionTextWithValidation(playerSkillButton4Text, key_);
			break;
		case "S1":
			_spiritSkill1Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton1Text, key_);
			break;
		case "S1_2":
			_spiritSkill1_2Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton1_2Text, key_);
			break;
		case "S2":
			_spiritSkill2Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton2Text, key_);
			break;
		case "S2_2":
			_spiritSkill2_2Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton2_2Text, key_);
			break;
		case "S3":
			_spiritSkill3Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton3Text, key_);
			break;
		case "S3_2":
			_spiritSkill3_2Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton3_2Text, key_);
			break;
		case "S4":
			_spiritSkill4Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton4Text, key_);
			break;
		case "S4_2":
			_spiritSkill4_2Key = key_;
			ChangeOptionTextWithValidation(spiritSkillButton4_2Text, key_);
			break;
		case "StrategicPause":
			_strategicPauseKey = key_;
			ChangeOptionTextWithValidation(strategicPauseButtonText, key_);
			break;
		case "NextWave":
			_nextWaveKey = key_;
			ChangeOptionTextWithValidation(startNextWaveButtonText, key_);
			break;
		case "PlayerTransform":
			_transformationKey = key_;
			ChangeOptionTextWithValidation(transformationButtonText, key_);
			break;
		}
		_beginChangeKey = false;
		ChangeToolTipText("Key has been changed. \nRemember to click on confirm after you're\ndone.");
	}
	
	/// <summary>
	/// Rejects any key already held by one of the 15 hotkey slots, including the slot being
	/// changed, so re-entering a slot's current key is refused. Escape, Backspace and Return are
	/// also refused. Rejection plays the error sound and shows the message.
	/// </summary>
	private bool ValidateEnteredKey(KeyCode key_)
	{
		if(key_ == _playerSkill1Key ||
		   key_ == _playerSkill2Key ||
		   key_ == _playerSkill3Key ||
		   key_ == _playerSkill4Key ||
		   key_ == _spiritSkill1Key ||
		   key_ == _spiritSkill1_2Key ||
		   key_ == _spiritSkill2Key ||
		   key_ == _spiritSkill2_2Key ||
		   key_ == _spiritSkill3Key ||
		   key_ == _spiritSkill3_2Key ||
		   key_ == _spiritSkill4Key ||
		   key_ == _spiritSkill4_2Key ||
		   key_ == _strategicPauseKey ||
		   key_ == _nextWaveKey ||
		   key_ == _transformationKey ||
		   key_ == KeyCode.Escape ||
		   key_ == KeyCode.Backspace ||
		   key_ == KeyCode.Return)
		{
			//Added CD Error over here
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
			ChangeToolTipText("The key you have entered is ^C25D8ECFFalready in used^cFFFF,\nis ^C25D8ECFFinvalid^cFFFF, or ^C25D8ECFFnot supported^cFFFF.\nTry another key or press ESC or cancel.");
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Covers 23 keys that produce no character in inputString: F1–F12, Home, End, PageUp,
	/// PageDown, Insert, Delete, the four arrows and Tab. They are tested in that order and the
	/// first one pressed this frame decides the result. _customKey is set even when the key is then
	/// rejected.
	/// </summary>
	private bool ValidateExtraKeys()
	{
		if(Input.GetKeyDown(KeyCode.F1))
		{
			_customKey = KeyCode.F1;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F2))
		{
			_customKey = KeyCode.F2;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F3))
		{
			_customKey = KeyCode.F3;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F4))
		{
			_customKey = KeyCode.F4;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F5))
		{
			_customKey = KeyCode.F5;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F6))
		{
			_customKey = KeyCode.F6;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F7))
		{
			_customKey = KeyCode.F7;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F8))
		{
			_customKey = KeyCode.F8;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F9))
		{
			_customKey = KeyCode.F9;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F10))
		{
			_customKey = KeyCode.F10;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F11))
		{
			_customKey = KeyCode.F11;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.F12))
		{
			_customKey = KeyCode.F12;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.Home))
		{
			_customKey = KeyCode.Home;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.End))
		{
			_customKey = KeyCode.End;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.PageUp))
		{
			_customKey = KeyCode.PageUp;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.PageDown))
		{
			_customKey = KeyCode.PageDown;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.Insert))
		{
			_customKey = KeyCode.Insert;
			return ValidateEnteredKey(_customKey);
		}

		if(Input.GetKeyDown(KeyCode.Delete))
		{
			_customKey = KeyCode.Delete;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			_customKey = KeyCode.UpArrow;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			_customKey = KeyCode.LeftArrow;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			_customKey = KeyCode.RightArrow;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			_customKey = KeyCode.DownArrow;
			return ValidateEnteredKey(_customKey);
		}
		
		if(Input.GetKeyDown(KeyCode.Tab))
		{
			_customKey = KeyCode.Tab;
			return ValidateEnteredKey(_customKey);
		}
		
		return false;
	}
	
	/// <summary>
	/// True for A–Z and Alpha0–Alpha9. These are the KeyCodes whose numeric value equals a
	/// lower-case letter or digit character, which is what lets ChangeOptionTextWithValidation cast
	/// them to char.
	/// </summary>
	private bool ValidatePrintKeys(KeyCode key_)
	{
		if((key_ >= KeyCode.A && key_ <= KeyCode.Z) ||
		   (key_ >= KeyCode.Alpha0 && key_ <= KeyCode.Alpha9))
		{
			return true;
		}
		return false;
	}
	
	private string GetOnOrOff(bool isOn_)
	{
		if(isOn_)
		{
			return "On";
		}
		return "Off";
	}
	
	#region Button_Events_And_Aesthetics
	
	/// <summary>
	/// Initialize runs before the handlers are attached, so no click can act on stale working
	/// copies. OnDisable removes these same handlers, so re-enabling the panel does not stack
	/// duplicate subscriptions.
	/// </summary>
	private void OnEnable()
	{
		Initialize();
		
		healthBarButton.OnClick += ChangeHealthBarSettings;
		summonBarButton.OnClick += ChangeSummonBarSettings;
		depleteBarButton.OnClick += ChangeDepleteBarSettings;
		displayHealNumbersButton.OnClick += ChangeDisplayHealSettings;
		displayDamageNumbersButton.OnClick += ChangeDisplayDamageSettings;
		displaySENumbersButton.OnClick += ChangeDisplaySESettings;
		textSpeedButton.OnClick += ChangeTextSpeedSettings;
		levelToolTipButton.OnClick += ChangeLevelToolTipSettings;
		levelIconToolTipButton.OnClick += ChangeLevelIconToolTipSettings;
		oneClickSellButton.OnClick += ChangeOneClickSellSettings;
        oneClickBuyButton.OnClick += ChangeOneClickBuySettings;
        oneClickCraftButton.OnClick += ChangeOneClickCraftSettings;
		oneClickUpgradeButton.OnClick += ChangeOneClickUpgradeSettings;
		loadingTextButton.OnClick += ChangeLoadingTextSettings;
		steamLeaderboardsTextButton.OnClick += ChangeSteamLeaderboardsTextSettings;
		steamNotificationTextButton.OnClick += ChangeSteamNotificationTextSettings;
		
		cdErrorSFXButton.OnClick += ChangeCDErrorSFXSettings;
		maxNumberOfSoundsButton.OnClick += ChangeMaxSoundsSettings;

		// Sliders subscribe to press-down rather than click, so a drag begins as soon as the
		// button goes down.
		backgroundMusicButton.OnDownUIItem += SliderDown;
		soundEffectsButton.OnDownUIItem += SliderDown;
		
		playerSkillButton1.OnClick += ChangePlayerQuickSlot1;
		playerSkillButton2.OnClick += ChangePlayerQuickSlot2;
		playerSkillButton3.OnClick += ChangePlayerQuickSlot3;
		playerSkillButton4.OnClick += ChangePlayerQuickSlot4;
		
		spiritSkillButton1.OnClick += ChangeSpiritQuickSlot1;
		spiritSkillButton1_2.OnClick += ChangeSpiritQuickSlot1_2;
		spiritSkillButton2.OnClick += ChangeSpiritQuickSlot2;
		spiritSkillButton2_2.OnClick += ChangeSpiritQuickSlot2_2;
		spiritSkillButton3.OnClick += ChangeSpiritQuickSlot3;
		spiritSkillButton3_2.OnClick += ChangeSpiritQuickSlot3_2;
		spiritSkillButton4.OnClick += ChangeSpiritQuickSlot4;
		spiritSkillButton4_2.OnClick += ChangeSpiritQuickSlot4_2;
		strategicPauseButton.OnClick += ChangeStrategicPause;
		startNextWaveButton.OnClick += ChangeNextWave;
		transformationButton.OnClick += ChangeTransformation;
		
		
		screenButton.OnClick += ChangeScreenMode;
		resolutionButton.OnClick += ChangeResolution;
		aspectRatioButton.OnClick += ChangeAspectRatio;
		
		runInBackgroundButton.OnClick += ChangeRunInBackgroundSettings;
	}
	
	private void OnDisable()
	{
		healthBarButton.OnClick -= ChangeHealthBarSettings;
		summonBarButton.OnClick -= ChangeSummonBarSettings;
		depleteBarButton.OnClick -= ChangeDepleteBarSettings;
		displayHealNumbersButton.OnClick -= ChangeDisplayHealSettings;
		displayDamageNumbersButton.OnClick -= ChangeDisplayDamageSettings;
		displaySENumbersButton.OnClick -= ChangeDisplaySESettings;
		spiritSkillButton1.OnClick -= ChangeSpiritQuickSlot1;
		textSpeedButton.OnClick -= ChangeTextSpeedSettings;
		levelToolTipButton.OnClick -= ChangeLevelToolTipSettings;
		levelIconToolTipButton.OnClick -= ChangeLevelIconToolTipSettings;
		oneClickSellButton.OnClick -= ChangeOneClickSellSettings;
        oneClickBuyButton.OnClick -= ChangeOneClickBuySettings;
        oneClickCraftButton.OnClick -= ChangeOneClickCraftSettings;
		oneClickUpgradeButton.OnClick -= ChangeOneClickUpgradeSettings;
		loadingTextButton.OnClick -= ChangeLoadingTextSettings;
		steamLeaderboardsTextButton.OnClick -= ChangeSteamLeaderboardsTextSettings;
		steamNotificationTextButton.OnClick -= ChangeSteamNotificationTextSettings;

		cdErrorSFXButton.OnClick -= ChangeCDErrorSFXSettings;
		maxNumberOfSoundsButton.OnClick -= ChangeMaxSoundsSettings;
		
		backgroundMusicButton.OnDownUIItem -= SliderDown;
		soundEffectsButton.OnDownUIItem -= SliderDown;
		
		playerSkillButton1.OnClick -= ChangePlayerQuickSlot1;
		playerSkillButton2.OnClick -= ChangePlayerQuickSlot2;
		playerSkillButton3.OnClick -= ChangePlayerQuickSlot3;
		playerSkillButton4.OnClick -= ChangePlayerQuickSlot4;
		spiritSkillButton1.OnClick -= ChangeSpiritQuickSlot1;
		spiritSkillButton1_2.OnClick -= ChangeSpiritQuickSlot1_2;
		spiritSkillButton2.OnClick -= ChangeSpiritQuickSlot2;
		spiritSkillButton2_2.OnClick -= ChangeSpiritQuickSlot2_2;
		spiritSkillButton3.OnClick -= ChangeSpiritQuickSlot3;
		spiritSkillButton3_2.OnClick -= ChangeSpiritQuickSlot3_2;
		spiritSkillButton4.OnClick -= ChangeSpiritQuickSlot4;
		spiritSkillButton4_2.OnClick -= ChangeSpiritQuickSlot4_2;
		strategicPauseButton.OnClick -= ChangeStrategicPause;
		startNextWaveButton.OnClick -= ChangeNextWave;
		transformationButton.OnClick -= ChangeTransformation;
		
		screenButton.OnClick -= ChangeScreenMode;
		resolutionButton.OnClick -= ChangeResolution;
		aspectRatioButton.OnClick -= ChangeAspectRatio;
		runInBackgroundButton.OnClick -= ChangeRunInBackgroundSettings;
		
		// The three bottom buttons may be mid-scale when a click closes the panel. Their scale
		// recorded at mouse down is put back.
		if(_button!=null)
		if(_button.name.Equals("Confirm") || _button.name.Equals("Reset") || _button.name.Equals("Cancel"))
		{
			_button.scale = _btnScaleValue;
		}
	}	
	
	//Below are the various hovers, the name code is made to be straightforward.
	
	#region Hovers
	
	private void HoverHealthBarSettings()
	{
		// Each hover method does nothing during a rebind, so the "Press a key" prompt is not
		// overwritten. Stopping the tween first keeps a text-speed preview from continuing to type
		// over the new text.
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This bar appears below an enemy.\nHelps indicate the remaining % of an enemy's health.\n^C25D8ECFFOff: ^cFFFFEnemy health bars will never be visible.\n^C25D8ECFFDamage: ^cFFFFEnemy health bars are only visible when\nthey are damaged.\n^C25D8ECFFOn: ^cFFFFEnemy health bars will always be visible.");
			TranslateToolTip(_healthBarButtonTransform.localPosition.y);
		}
	}
	
	private void HoverSummonBarSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This bar appears below an ally.\nHelps indicate the time it takes to summon an ally onto the field.\nAn ally is useless when being summoned.\n^C25D8ECFFOff: ^cFFFFAlly summon bars will never be visible.\n^C25D8ECFFTimer: ^cFFFFReplace the bar with a timer.\n^C25D8ECFFOn: ^cFFFFAlly summon bars will always be visible.");
			TranslateToolTip(_summonBarButtonTransform.localPosition.y);
		}
	}
	
	private void HoverDepleteBarSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This bar appears below a summoned ally.\nHelps indicate the remaining time a summoned ally has left until it disappears.\nEvery ally spirit can only stay on the field for a short period of time.\n^C25D8ECFFOff: ^cFFFFAlly deplete bars will never be visible.\n^C25D8ECFFTimer: ^cFFFFReplace the deplete bar with a timer.\n^C25D8ECFFOn: ^cFFFFAlly deplete bars will always be visible.");
			TranslateToolTip(_depleteBarButtonTransform.localPosition.y);
		}
	}
	
	private void HoverHealSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This number appears when an enemy is being healed.\nHelps indicate if an attack heals the enemy or if an\nenemy is regenerating health.\n^C25D8ECFFOff: ^cFFFFThis number will never appear.\n^C25D8ECFFOn: ^cFFFFThis number will always appear.");
			TranslateToolTip(_displayHealNumbersButtonTransform.localPosition.y);
		}
	}
	
	private void HoverDamageSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This number appears when an ally's attack successfully\nlowers an enemy's health.\nHelps indicate the amount of damage an enemy takes.\n^C25D8ECFFOff: ^cFFFFThis number will never appear.\n^C25D8ECFFOn: ^cFFFFThis number will always appear.");
			TranslateToolTip(_displayDamageNumbersButtonTransform.localPosition.y);
		}
	}
	
	private void HoverSESettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This number appears when an enemy is defeated by an ally.\nHelps indicate the amount of Spiritual Energy Minzy\nrecieves after defeating an enemy. Also affects Energy.\n^C25D8ECFFOff: ^cFFFFThis number will never appear.\n^C25D8ECFFOn: ^cFFFFThis numer will always appear.");
			TranslateToolTip(_displaySENumbersButtonTransform.localPosition.y);
		}
	}
	
	/// <summary>
	/// Instead of static text, this plays the message as a tween at the selected speed. The
	/// StartTween guard stops the preview restarting every frame the row stays hovered.
	/// </summary>
	private void HoverTextSettings()
	{
		if(!_beginChangeKey)
		{
			if(!_tooltipTextTween.StartTween)
			{
				if(tooltipText.color != Color.white)
				{
					tooltipText.color = Color.white;
				}
				_tooltipTextTween.SetMessage("Changes the text speed for chat dialogues.", _textSpeed);
				if(!tooltipSpriteBorder.renderer.enabled)
				{
					tooltipSpriteBorder.renderer.enabled = true;
				}
				if(!tooltipSpriteFill.renderer.enabled)
				{
					tooltipSpriteFill.renderer.enabled = true;
				}
				// A fixed 650x60 box is used because the tweened text grows while typing and
				// cannot be measured up front. The Vector3 converts to Vector2 by dropping z, and
				// the fill is 14 units smaller on each axis (636x46).
				Vector2 dimensions_ = new Vector3(650f,60f);
				
				tooltipSpriteBorder.dimensions = dimensions_;
				dimensions_.x -= 14f;
				dimensions_.y -= 14f;
				tooltipSpriteFill.dimensions = dimensions_;
				TranslateToolTip(_textSpeedButtonTransform.localPosition.y);	
			}
		}
	}
	
	private void HoverLevelToolTipSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Pop up a tooltip during ^C00FF6BFFStrategic Pause ^cFFFFto display information\non ^CF71E1EFFenemies^cFFFF,\n^C25D8ECFFOff: ^cFFFFTooltips will never appear.\n^C25D8ECFFHover: ^cFFFFTooltips will appear when the mouse cursor is over an ^CF71E1EFFenemy^cFFFF.");
			TranslateToolTip(_levelToolTipButtonTransform.localPosition.y);
		}
	}
	
	private void HoverLevelIconToolTipSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Pop up a tooltip during ^C00FF6BFFStrategic Pause ^cFFFFto display information\non ^C00FF6BFFspirit ^cFFFFor ^C00FF6BFFskill icons^cFFFF.\n^C25D8ECFFOff: ^cFFFFTooltips will never appear.\n^C25D8ECFFHover: ^cFFFFTooltips will appear when the mouse cursor is over a ^C00FF6BFFspirit ^cFFFFor ^C00FF6BFFskill icon^cFFFF.");
			TranslateToolTip(_levelIconToolTipButtonTransform.localPosition.y);
		}
	}
	
	private void HoverOneClickSellSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Permanently turns on/off one click sell. When entering the store,\nthe store reads this option and put it as its default option.\n^C25D8ECFFOff: ^cFFFFLeft clicking will pop up a confirmation box.\n^C25D8ECFFOn: ^cFFFFLeft clicking will automatically sell the item.");
			TranslateToolTip(_oneClickSellButtonTransform.localPosition.y);
		}
	}
	
	private void HoverOneClickBuySettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Permanently turns on/off one click buy. When entering the store,\nthe store reads this option and put it as its default option.\n^C25D8ECFFOff: ^cFFFFLeft clicking will pop up a confirmation box.\n^C25D8ECFFOn: ^cFFFFLeft clicking will automatically buy the item.");
			TranslateToolTip(_oneClickBuyButtonTransform.localPosition.y);
		}
	}
	
	private void HoverOneClickCraftSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Permanently turns on/off one click craft. When entering the store,\nthe store reads this option and put it as its default option.\n^C25D8ECFFOff: ^cFFFFLeft clicking will pop up a confirmation box.\n^C25D8ECFFOn: ^cFFFFLeft clicking will automatically craft the item.");
			TranslateToolTip(_oneClickCraftButtonTransform.localPosition.y);
		}
	}
	
	private void HoverRunInBackgroundSettings()
	{

		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			// On Linux players the row gets a different explanation; the toggle itself still
			// changes the pending value.
			if( Application.platform == RuntimePlatform.LinuxPlayer )
			{
				ChangeToolTipText("This option does nothing for Linux.");
			}
			else
			{
				ChangeToolTipText("^C25D8ECFFOff: ^cFFFFWhen alt-tabbed, the application pauses. Music also stops playing.\n^C25D8ECFFOn: ^cFFFFWhen alt-tabbed, the application continues to run.\nMusic does not stop playing.");	
			}
			TranslateToolTip(_runInBackgroundButtonTransform.localPosition.y);
		}
	}
	
	private void HoverOneClickUpgradeSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Permanently turns on/off one click upgrade. When entering the store,\nthe store reads this option and put it as its default option.\n^C25D8ECFFOff: ^cFFFFLeft clicking will pop up a confirmation box.\n^C25D8ECFFOn: ^cFFFFLeft clicking will automatically upgrade the item.");
			TranslateToolTip(_oneClickUpgradeButtonTransform.localPosition.y);
		}
	}
	
	private void HoverLoadingTextSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("Permanently turns on/off the \"LOADING...\" text on\nthe bottom right corner of your screen.\n^C25D8ECFFOff: ^cFFFFTurns off the \"LOADING...\" text.\n^C25D8ECFFOn: ^cFFFFTurns on the \"LOADING...\" text.");
			TranslateToolTip(_loadingTextButtonTransform.localPosition.y);
		}
	}
	
	private void HoverSteamLeaderboardsTextSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("The client will automatically upload scores to Steam Leaderboards after\nthe player finishes a level. Logging into Steam and Internet Connection\nis required for this functionality.\n^C25D8ECFFOff: ^cFFFFClient WILL NOT upload scores to Steam Leaderboards.\n^C25D8ECFFOn: ^cFFFFClient WILL upload scores to Steam Leaderboards.");
			TranslateToolTip(_steamLeaderboardsTextButtonTransform.localPosition.y);	
		}
	}
	
	private void HoverSteamNotificationTextSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("^C25D8ECFFBot Right (Default): ^cFFFFSteam Notification Popup will appear on the bottom right of your screen.\n^C25D8ECFFTop Right: ^cFFFFSteam Notification Popup will appear on the top right of your screen.\n^C25D8ECFFTop Left: ^cFFFFSteam Notification Popup will appear on the top left of your screen.\n^C25D8ECFFBottom Left: ^cFFFFSteam Notification Popup will appear on the bottom left of your screen.");
			TranslateToolTip(_steamNotificationTextButtonTransform.localPosition.y);	
		}
	}
	
	private void HoverCDErrorSFXSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This sound is played when the user tries to summon/cast a Spirit/Spell\nthat is on cooldown or if the user does not have enough SE/Energy.\n^C25D8ECFFOff: ^cFFFFThe sound will not be played.\n^C25D8ECFFOn: ^cFFFFThe sound will be played.");
			TranslateToolTip(_cdErrorSFXButtonTransform.localPosition.y);	
		}
	}
	
	private void HoverMaxSoundsSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			// The 32, 28 and 10 shown here match the wrap bounds in ChangeMaxSoundsSettings and
			// the default set in DefaultSettings.
			ChangeToolTipText("The maximum number of sounds that can be played simultaneously.\nAdjust this if your ear starts to feel uncomfortable due to too many\nsounds being played simultaneously.\n^C25D8ECFFMax: ^cFFFF" + 32 +"\n^C25D8ECFFDefault: ^cFFFF"+ 28 +"\n^C25D8ECFFMin: ^cFFFF" + 10 + string.Empty);
			TranslateToolTip(_maxNumberOfSoundsTransform.localPosition.y);	
		}
	}
	
	private void HoverBGMSettings()
	{
		if(!_beginChangeKey)
		{
			// Only an exact zero shows "Mute". Any other value shows as a percentage with two
			// decimals, so 0.5 reads "50.00%" in the current culture's number format.
			if(_backgroundMusicVolume == 0f)
			{
				ChangeToolTipText("Increases or decreases the master volume for the\nbackground music.\n^C25D8ECFFVolume: ^cFFFFMute");	
			}
			else
			{
				ChangeToolTipText("Increases or decreases the master volume for the\nbackground music.\n^C25D8ECFFVolume: ^cFFFF"+(_backgroundMusicVolume*100f).ToString("N2")+"%");
			}
			TranslateToolTip(backgroundMusicButton.transform.localPosition.y);	
		}
	}
	
	private void HoverSFXSettings()
	{
		if(!_beginChangeKey)
		{
			if(_soundEffectVolume == 0f)
			{
				ChangeToolTipText("Increases or decreases the master volume for most\nsound effects in the game.\n^C25D8ECFFVolume: ^cFFFFMute");	
			}
			else
			{
				ChangeToolTipText("Increases or decreases the master volume for most\nsound effects in the game.\n^C25D8ECFFVolume: ^cFFFF"+(_soundEffectVolume*100f).ToString("N2")+"%");
			}
			TranslateToolTip(soundEffectsButton.transform.localPosition.y);	
		}
	}
	
	private void HoverAspectRatioSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("The game's native resolution 1920x1080(16:9) and 1920x1200(16:10).\nAny other aspect ratio will display \"N/A\" and perform stretch to fit.");
			TranslateToolTip(_depleteBarButtonTransform.localPosition.y);
		}
	}
	
	private void HoverScreenSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			if( Application.platform == RuntimePlatform.LinuxPlayer
			   || Application.platform == RuntimePlatform.OSXPlayer )
			{
				ChangeToolTipText("You can toggle between ^C25D8ECFFFullscreen ^cFFFFand ^C25D8ECFFWindowed ^cFFFFmode.");	
			}
			else
			{
				ChangeToolTipText("You can toggle between ^C25D8ECFFFullscreen ^cFFFFand ^C25D8ECFFWindowed ^cFFFFmode.\nPlease visit http://www.game-studio.example/borderless/\nto learn how to turn on fullscreen borderless windowed mode.");
			}
			TranslateToolTip(_depleteBarButtonTransform.localPosition.y);
		}
	}
	
	#endregion
	
	private void HoverRClickSettings()
	{
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText("This key cannot be changed. A misplaced Spirit can\nonly be removed during Strategic Pause and only when\nit hasn't started the summoning phase.");
			TranslateToolTip(spiritSkillButton2_2.transform.localPosition.y);
		}
	}
	
	/// <summary>
	/// Called from many hover paths. ChangeToolTipText exits early when the text is already empty,
	/// so repeated calls each frame cost little.
	/// </summary>
	private void HoverOutSettings()
	{	
		if(!_beginChangeKey)
		{
			_tooltipTextTween.StartTween = false;
			ChangeToolTipText(string.Empty);
		}
	}
	
	/// <summary>
	/// Forces the text white, then rebuilds only when the text differs, so per-frame calls with the
	/// same message are cheap. Non-empty text sizes the border to the text bounds plus 40x20 and
	/// the fill 14 smaller. For example, 500x80 text gives a 540x100 border and a 526x86 fill.
	/// Empty text hides both sprites.
	/// </summary>
	private void ChangeToolTipText(string msg_)
	{
		if(tooltipText.color != Color.white)
		{
			tooltipText.color = Color.white;
		}
		if(tooltipText.text != msg_)
		{
			tooltipText.text = msg_;
			tooltipText.Commit();
			
			if(!string.IsNullOrEmpty(msg_))
			{
				if(!tooltipSpriteBorder.renderer.enabled)
				{
					tooltipSpriteBorder.renderer.enabled = true;
				}
				if(!tooltipSpriteFill.renderer.enabled)
				{
					tooltipSpriteFill.renderer.enabled = true;
				}
					
				Vector2 dimensions_ = GetToolTipTextSize();
				dimensions_.x+=40f;
				dimensions_.y+=20f;;
				
				tooltipSpriteBorder.dimensions = dimensions_;
				dimensions_.x -= 14f;
				dimensions_.y -= 14f;
				tooltipSpriteFill.dimensions = dimensions_;
			}
			else
			{
				tooltipSpriteBorder.renderer.enabled = false;
				tooltipSpriteFill.renderer.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Measures the committed text from its renderer's world-space bounds. Commit must run before
	/// this call for the size to match the new text.
	/// </summary>
	private Vector2 GetToolTipTextSize()
	{
		return new Vector2(tooltipText.renderer.bounds.max.x - tooltipText.renderer.bounds.min.x,
		                   tooltipText.renderer.bounds.max.y - tooltipText.renderer.bounds.min.y);
	}
	
	#region Change_Button_Events
	
	/// <summary>
	/// The enum cycles by incrementing and wrapping to Off once the integer value reaches the
	/// number of names. With three names, for example, 0→1→2 and then 3 wraps to Off. This assumes
	/// the values are contiguous from zero. Underscores become spaces on the label here only.
	/// </summary>
	private void ChangeHealthBarSettings()
	{
		_healthBarOptions++;
		if((int)_healthBarOptions >= System.Enum.GetNames(typeof(Health.HealthBarOptions)).Length)
		{
			_healthBarOptions = Health.HealthBarOptions.Off;
		}
		ChangeOptionText(healthBarButtonText, _healthBarOptions.ToString().Replace("_", " "));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeSummonBarSettings()
	{
		_summoningOption++;
		if((int)_summoningOption >= System.Enum.GetNames(typeof(SummonBar.SummoningOptions)).Length)
		{
			_summoningOption = SummonBar.SummoningOptions.Off;
		}
		ChangeOptionText(summonBarButtonText, _summoningOption.ToString());
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeDepleteBarSettings()
	{
		_depleteOption++;
		if((int)_depleteOption >= System.Enum.GetNames(typeof(SummonBar.DesummonOptions)).Length)
		{
			_depleteOption = SummonBar.DesummonOptions.Off;
		}
		ChangeOptionText(depleteBarButtonText, _depleteOption.ToString());
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeDisplayHealSettings()
	{
		_displayHealNumbers = !_displayHealNumbers;
			ChangeOptionText(displayHealNumbersButtonText, GetOnOrOff(_displayHealNumbers));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeDisplayDamageSettings()
	{
		_displayDamageNumbers = !_displayDamageNumbers;
			ChangeOptionText(displayDamageNumbersButtonText, GetOnOrOff(_displayDamageNumbers));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeDisplaySESettings()
	{	
		_displaySENumbers = !_displaySENumbers;
			ChangeOptionText(displaySENumbersButtonText, GetOnOrOff(_displaySENumbers));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	/// <summary>
	/// Wraps to Instant after the last speed, then replays the preview message at the new speed so
	/// the change is visible at once.
	/// </summary>
	private void ChangeTextSpeedSettings()
	{
		_textSpeed++;
		if((int)_textSpeed >= System.Enum.GetNames(typeof(TextTween.TweenSpeed)).Length)
		{
			_textSpeed = TextTween.TweenSpeed.Instant;
		}
		ChangeOptionText(textSpeedButtonText, _textSpeed.ToString());
		((TextTween)(tooltipText.GetComponent(typeof(TextTween)))).SetMessage("Changes the text speed for chat sessions.", _textSpeed);
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	/// <summary>
	/// The wrap uses the name count like the other enum cycles, and once past the last name the
	/// value becomes Hover.
	/// </summary>
	private void ChangeLevelToolTipSettings()
	{
		_levelToolTip++;
		if((int)_levelToolTip >= System.Enum.GetNames(typeof(WSDOptionsAndSettings.GameplayToolTipHover)).Length)
		{
			_levelToolTip = WSDOptionsAndSettings.GameplayToolTipHover.Hover;
		}
		ChangeOptionText(levelToolTipText, _levelToolTip.ToString());
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeLevelIconToolTipSettings()
	{
		_levelIconToolTip++;
		if((int)_levelIconToolTip >= System.Enum.GetNames(typeof(WSDOptionsAndSettings.GameplayToolTipHover)).Length)
		{
			_levelIconToolTip = WSDOptionsAndSettings.GameplayToolTipHover.Hover;
		}
		ChangeOptionText(levelIconToolTipText, _levelIconToolTip.ToString());
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeOneClickSellSettings()
	{
		_oneClickSell = !_oneClickSell;
			ChangeOptionText(oneClickSellText, GetOnOrOff(_oneClickSell));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeOneClickBuySettings()
	{
		_oneClickBuy = !_oneClickBuy;
			ChangeOptionText(oneClickBuyText, GetOnOrOff(_oneClickBuy));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeOneClickCraftSettings()
	{
		_oneClickCraft = !_oneClickCraft;
			ChangeOptionText(oneClickCraftText, GetOnOrOff(_oneClickCraft));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeRunInBackgroundSettings()
	{
		_runInBackground = !_runInBackground;
			ChangeOptionText(runInBackgroundButtonText, GetOnOrOff(_runInBackground));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeOneClickUpgradeSettings()
	{
		_oneClickUpgrade = !_oneClickUpgrade;
			ChangeOptionText(oneClickUpgradeText, GetOnOrOff(_oneClickUpgrade));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeCDErrorSFXSettings()
	{
		_cdErrorSFX = !_cdErrorSFX;
			ChangeOptionText(cdErrorSFXText, GetOnOrOff(_cdErrorSFX));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeLoadingTextSettings()
	{
		_loadingText = !_loadingText;
			ChangeOptionText(loadingTextText, GetOnOrOff(_loadingText));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	private void ChangeSteamLeaderboardsTextSettings()
	{
		_steamLeaderboardsText = !_steamLeaderboardsText;
			ChangeOptionText(steamLeaderboardsTextText, GetOnOrOff(_steamLeaderboardsText));
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	/// <summary>
	/// Cycles the Steamworks notification position. Once the integer value reaches the count of
	/// enum names it becomes TopLeft, and ChangeSteamNotificationText relabels it.
	/// </summary>
	private void ChangeSteamNotificationTextSettings()
	{
		_steamNotificationPosText++;
		if((int)_steamNotificationPosText >= System.Enum.GetNames(typeof(ENotificationPosition)).Length)
		{
			_steamNotificationPosText = ENotificationPosition.k_EPositionTopLeft;
		}
		ChangeSteamNotificationText();
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	/// <summary>
	/// Cycles 10 through 32. Incrementing 32 gives 33, which wraps to 10.
	/// </summary>
	private void ChangeMaxSoundsSettings()
	{
		_maxNumberOfSounds++;
		if(_maxNumberOfSounds > 32)
		{
			_maxNumberOfSounds = 10;
		}
		ChangeOptionText(maxNumberOfSoundsText,_maxNumberOfSounds.ToString());
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}

	/// <summary>
	/// Records the pointer's world x and picks the slider by the pressed item's name. UpdateSlider
	/// then recomputes the volume from this every frame until the mouse-up in Update clears the
	/// drag.
	/// </summary>
	private void SliderDown(tk2dUIItem clickedItem)
	{
		_sliderIsDown = true;
		_sliderMouseDownXPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		if(clickedItem.name.Contains("BGMVolume"))
		{
			_currentSlider = backgroundMusicSlider;
		}
		else if(clickedItem.name.Contains("SFXVolume"))
		{
			_currentSlider = soundEffectsSlider;
		}
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
	}
	
	/// <summary>
	/// Starts a rebind for one slot. The guard ignores further slot clicks until the pending rebind
	/// is assigned or cancelled with Escape. The tooltip moves beside the clicked row and shows the
	/// prompt. The other slot handlers below follow the same pattern with their own codes.
	/// </summary>
	private void ChangePlayerQuickSlot1()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "P1";
			TranslateToolTip(playerSkillButton1.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangePlayerQuickSlot2()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "P2";
			TranslateToolTip(playerSkillButton2.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangePlayerQuickSlot3()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "P3";
			TranslateToolTip(playerSkillButton3.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangePlayerQuickSlot4()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "P4";
			TranslateToolTip(playerSkillButton4.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot1()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S1";
			TranslateToolTip(spiritSkillButton1.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot1_2()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S1_2";
			TranslateToolTip(spiritSkillButton1_2.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot2()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S2";
			TranslateToolTip(spiritSkillButton2.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot2_2()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S2_2";
			TranslateToolTip(spiritSkillButton2_2.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot3()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S3";
			TranslateToolTip(spiritSkillButton3.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot3_2()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S3_2";
			TranslateToolTip(spiritSkillButton3_2.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot4()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S4";
			TranslateToolTip(spiritSkillButton4.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeSpiritQuickSlot4_2()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "S4_2";
			TranslateToolTip(spiritSkillButton4_2.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeStrategicPause()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "StrategicPause";
			TranslateToolTip(strategicPauseButton.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeNextWave()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "NextWave";
			TranslateToolTip(startNextWaveButton.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	private void ChangeTransformation()
	{
		if(!_beginChangeKey)
		{
			ChangeToolTipText("Press a key or press ESC to cancel.");
			_beginChangeKey = true;
			_keyToChange = "PlayerTransform";
			TranslateToolTip(transformationButton.transform.localPosition.y);
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
	}
	
	/// <summary>
	/// Advances the pending resolution to the next entry of the list chosen by _aspectRatio,
	/// wrapping to the start. Only the pending width and height and the label change;
	/// ConfirmSettings applies them. An empty list plays the error sound and changes nothing.
	/// </summary>
	private void ChangeResolution()
	{
		string width = string.Empty;
		string height = string.Empty;
		
		List<string> currentResolutionList = null;

		if(_aspectRatio >= 1.7)
		{
			currentResolutionList = _generated16_9Resolutions;
		}
		else
		{
			currentResolutionList = _generated16_10Resolutions;
		}

		if(currentResolutionList.Count > 0)
		{
			// t becomes the index of the current label. If the label is not in the list, t ends at
			// Count, and the increment below pushes it past the end so it wraps to 0.
			int t = 0;
			
			foreach(string s in currentResolutionList)
			{
				if(s.Length == currentResolutionText.text.Length && s.Equals(currentResolutionText.text))
				{
					break;
				}
				t++;
			}
			
			// With three entries and the label at index 2, t becomes 3 and wraps to 0. With the
			// label at index 0, t becomes 1.
			t++;
			if(t >= currentResolutionList.Count)
			{
				t = 0;
			}
			
			// Splits the entry at 'x' character by character, so "1920x1080" yields width "1920"
			// and height "1080".
			bool x_ = false;
			char c;
			string resolution_ = currentResolutionList[t];
			for(int r = 0; r<resolution_.Length; r++)
			{
				c = resolution_[r];
				if(c=='x')
				{
					x_ = true;
				}
				else
				{
					if(x_)
					{
						height+=c;
					}
					else
					{
						width+=c;
					}
				}
			}
			
			_screenHeight = System.Convert.ToInt32(height);
			_screenWidth = System.Convert.ToInt32(width);
			
			currentResolutionText.text = currentResolutionList[t];
			currentResolutionText.Commit();
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		}
		else
		{
            WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
		}
	}
	
	/// <summary>
	/// Flips the selector between 1.7 and 1.6 only when the other list has entries.
	/// ChangeResolution then picks that list's first entry, because the current label, taken from
	/// the other ratio group, cannot be found in it.
	/// </summary>
	private void ChangeAspectRatio()
	{
		if(_aspectRatio >= 1.7f)
		{
			if(_generated16_10Resolutions.Count > 0)
			{
				_aspectRatio = 1.6f;
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);

				ChangeResolution();
			}
			else
			{
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
			}
		}
		else
		{
			if(_generated16_9Resolutions.Count > 0)
			{
				_aspectRatio = 1.7f;
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);

				ChangeResolution();
			}
			else
			{
                WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.cd_error, WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
			}
		}
		// The label is refreshed whether or not the ratio flipped.
		UpdateAspectRatio();
	}
	
	/// <summary>
	/// Only the pending flag changes; ConfirmSettings passes it to SetResolution.
	/// </summary>
	private void ChangeScreenMode()
	{
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		_isFullScreen = !_isFullScreen;
		UpdateScreen();
	}
	
	#endregion
	
	/// <summary>
	/// A null text mesh is skipped. Text longer than seven characters is cut to seven, so
	/// "PageDown" shows "PageDow" and "LeftArrow" shows "LeftArr", while "Instant" fits exactly.
	/// </summary>
	private void ChangeOptionText(tk2dTextMesh textMeshToChange_, string message_)
	{
		if(textMeshToChange_ != null)
		{
			if(message_.Length > 7)
			{
				textMeshToChange_.text = message_.Substring(0,7);
			}
			else
			{
				textMeshToChange_.text = message_;
			}
			textMeshToChange_.Commit();
		}
	}
	
	/// <summary>
	/// Maps the four positions to labels. Any other value keeps the previous text, though it is
	/// still committed.
	/// </summary>
	private void ChangeSteamNotificationText()
	{
		switch(_steamNotificationPosText)
		{
		case ENotificationPosition.k_EPositionBottomRight:
			steamNotificationTextText.text = "Bot Right";
			break;
		case ENotificationPosition.k_EPositionTopRight:
			steamNotificationTextText.text = "Top Right";
			break;
		case ENotificationPosition.k_EPositionTopLeft:
			steamNotificationTextText.text = "Top Left";
			break;
		case ENotificationPosition.k_EPositionBottomLeft:
			steamNotificationTextText.text = "Bot Left";
			break;
		};
		
		steamNotificationTextText.Commit();
	}
	
	/// <summary>
	/// Printable keys are cast to their character and upper-cased, so Alpha1 (49) shows "1" and Q
	/// (113) shows "Q". Other keys show their enum name, truncated by ChangeOptionText.
	/// </summary>
	private void ChangeOptionTextWithValidation(tk2dTextMesh textMeshToChange_, KeyCode key_)
	{
		if(ValidatePrintKeys(key_))
		{
			ChangeOptionText(textMeshToChange_, ((char)key_).ToString().ToUpper());
		}
		else
		{
			ChangeOptionText(textMeshToChange_, key_.ToString());		
		}
	}
	
	/// <summary>
	/// A coroutine so it can wait one frame after SetResolution before re-running the 16:10 checks.
	/// The change flag is raised before anything else, then every working copy is written to the
	/// shared settings.
	/// </summary>
	private IEnumerator ConfirmSettings()
	{
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);

		WingedSakuraDefence.Instance.OptionHasChanged = true;
			_settings.SelectedHealthBarOption = _healthBarOptions;
			_settings.SelectedSummoningOption = _summoningOption;
			_settings.SelectedDesummonOption = _depleteOption;
			_settings.HealFont = _displayHealNumbers;
			_settings.DamageFont = _displayDamageNumbers;
			_settings.SpiritualEnergyFont = _displaySENumbers;
			_settings.TextSpeed = _textSpeed;
			_settings.SelectedGameplayEnemyToolTipHover = _levelToolTip;
			_settings.SelectedGameplayIconToolTipHover = _levelIconToolTip;
			_settings.OneClickSell = _oneClickSell;
			_settings.OneClickBuy = _oneClickBuy;
			_settings.OneClickCraft = _oneClickCraft;
			_settings.OneClickUpgrade = _oneClickUpgrade;
			_settings.LoadingText = _loadingText;
			_settings.AutoSteamLeaderboardSubmit = _steamLeaderboardsText;
			_settings.SteamNotification = _steamNotificationPosText;
			_settings.CDErrorSFX = _cdErrorSFX;
			_settings.MaxNumberOfSounds = _maxNumberOfSounds;
			_settings.BackgroundMusicVolume = _backgroundMusicVolume;
			_settings.SFXVolume = _soundEffectVolume;
			_settings.PlayerSkillSlot1 = _playerSkill1Key;
			_settings.PlayerSkillSlot2 = _playerSkill2Key;
			_settings.PlayerSkillSlot3 = _playerSkill3Key;
			_settings.PlayerSkillSlot4 = _playerSkill4Key;
			_settings.SpiritSkillSlot1 = _spiritSkill1Key;
			_settings.SpiritSkillSlot1_2 = _spiritSkill1_2Key;
			_settings.SpiritSkillSlot2 = _spiritSkill2Key;
			_settings.SpiritSkillSlot2_2 = _spiritSkill2_2Key;
			_settings.SpiritSkillSlot3 = _spiritSkill3Key;
			_settings.SpiritSkillSlot3_2 = _spiritSkill3_2Key;
			_settings.SpiritSkillSlot4 = _spiritSkill4Key;
			_settings.SpiritSkillSlot4_2 = _spiritSkill4_2Key;
			_settings.StrategicPause = _strategicPauseKey;
			_settings.StartNextWave = _nextWaveKey;
			_settings.PlayerTransform = _transformationKey;
		
		//Screen Resolution
		bool hasChangedScreenResolution = false;

		bool reloadingScene = false;
		// SetResolution runs only when size or mode differs from the live screen. A reload is
		// flagged only for a ratio change. 1920x1080 to 1280x720 keeps 1.78 and needs none, while
		// 1920x1080 to 1920x1200 does.
		if(_screenHeight != Screen.height ||
		   _screenWidth != Screen.width ||
		   _isFullScreen != Screen.fullScreen)
		{
			if(!Mathf.Approximately((float)Screen.width / Screen.height, (float)_screenWidth / _screenHeight) ) //Check Aspect Ratio
			{
				hasChangedScreenResolution = true;
			}
			
			Screen.SetResolution(_screenWidth,_screenHeight,_isFullScreen);
			// Unity applies a resolution switch at the end of the frame, so the broadcast waits
			// one frame for the new camera aspect.
			yield return null;

			//Do a recursive check
			GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
			// Broadcasting from every root object reaches the whole scene hierarchy.
			// DontRequireReceiver keeps objects without the method from raising errors, and this
			// panel is then checked directly.
			foreach(GameObject go in gos) 
			{
				if(go && go.transform.parent == null) 
				{
					go.BroadcastMessage("SixteenTenAspectRatioCheck",SendMessageOptions.DontRequireReceiver);
				}
			}
			SixteenTenAspectRatioCheck();
		}
		
		// RunInBackground is assigned only when the toggle differs from the stored value.
		if(_runInBackground != _settings.RunInBackground)
		{
			_settings.RunInBackground = _runInBackground;
		}
		
		// Empty messages are skipped. For example, with three messages and one target, message 0
		// goes to that target and messages 1 and 2 use the name-based fallbacks below.
		if(broadcastMessage.Length > 0)
		{	
			int broadcastNumber = 0;
			while(broadcastNumber<broadcastMessage.Length)
			{
				if( (broadcast != null && broadcast.Length > 0) &&
				   broadcast.Length > broadcastNumber &&
				   broadcast[broadcastNumber] != null &&
				   !string.IsNullOrEmpty(broadcastMessage[broadcastNumber]) )
				{
					broadcast[broadcastNumber].BroadcastMessage(broadcastMessage[broadcastNumber], SendMessageOptions.DontRequireReceiver);
				}
				else if((broadcast==null || broadcast.Length<=0 || broadcast.Length <= broadcastNumber || broadcast[broadcastNumber]==null))
				{
					// Fallbacks when no target is configured. UpdateIconHotkeyTextMesh goes to the
					// object tagged UIContent. RefreshBars goes to AlliesInPlayfield and to the
					// LevelManager-tagged object. ReloadScene acts only after an aspect change and
					// only when no LevelManager-tagged object is present.
					if(!string.IsNullOrEmpty(broadcastMessage[broadcastNumber]))
					{
						if(broadcastMessage[broadcastNumber].Contains("UpdateIconHotkeyTextMesh"))
						{
							GameObject uiContent = GameObject.FindGameObjectWithTag("UIContent");
							if(uiContent != null)
							{
								uiContent.BroadcastMessage(broadcastMessage[broadcastNumber], SendMessageOptions.DontRequireReceiver);
							}
						}
						else if(broadcastMessage[broadcastNumber].Contains("RefreshBars"))
						{
							

							GameObject aip = GameObject.Find("AlliesInPlayfield");
							if(aip != null)
							{
								aip.BroadcastMessage(broadcastMessage[broadcastNumber], SendMessageOptions.DontRequireReceiver);
							}

							
							GameObject lm = GameObject.FindGameObjectWithTag("LevelManager");
							if(lm != null)
							{
								lm.BroadcastMessage(broadcastMessage[broadcastNumber], SendMessageOptions.DontRequireReceiver);
							}
						}
						else if(hasChangedScreenResolution && broadcastMessage[broadcastNumber].Contains("ReloadScene"))
						{
							GameObject lm = GameObject.FindGameObjectWithTag("LevelManager");
							if(lm == null)
							{
								reloadingScene = true;
								// Flags the inherited scale-reset state and starts a fade-out that
								// reloads the current level by name.
								_resetScale = true;
								((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeLevelOutFromCurrentAlpha(Application.loadedLevelName);
							}
						}				
					}
				}
				broadcastNumber++;
			}
		}
		
		// When a reload fade-out is running, the panel closes without the fade-in so the two fades
		// do not compete.
		if(!reloadingScene)
		{
			TurnObjectOff(true);
		}
		else
		{
			TurnObjectOff(false);
		}
	}
	
	/// <summary>
	/// Resets the working copies to fixed defaults and refreshes their labels. Both volumes are
	/// applied to the audio manager and sliders at once. The rest waits for Confirm. Screen
	/// settings, run-in-background, leaderboard upload and notification position are left as they
	/// are.
	/// </summary>
	private void DefaultSettings()
	{
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		
		_healthBarOptions = Health.HealthBarOptions.Damage;
		ChangeOptionText(healthBarButtonText, _healthBarOptions.ToString());
		
		_summoningOption = SummonBar.SummoningOptions.On;
		ChangeOptionText(summonBarButtonText, _summoningOption.ToString());
		
		_depleteOption = SummonBar.DesummonOptions.On;
		ChangeOptionText(depleteBarButtonText, _depleteOption.ToString());
		
		_displayHealNumbers = true;
			ChangeOptionText(displayHealNumbersButtonText, "On");
		
		_displayDamageNumbers = true;
			ChangeOptionText(displayDamageNumbersButtonText, "On");
		
		_displaySENumbers = true;
			ChangeOptionText(displaySENumbersButtonText, "On");
		
		_textSpeed = TextTween.TweenSpeed.Fast;
		ChangeOptionText(textSpeedButtonText, _textSpeed.ToString());

		_levelToolTip = WSDOptionsAndSettings.GameplayToolTipHover.Hover;
		ChangeOptionText(levelToolTipText, _levelToolTip.ToString());

		_levelIconToolTip = WSDOptionsAndSettings.GameplayToolTipHover.Hover;
		ChangeOptionText(levelIconToolTipText, _levelIconToolTip.ToString());

		_oneClickSell = false;
			ChangeOptionText(oneClickSellText, "Off");

		_oneClickBuy = false;
		ChangeOptionText(oneClickBuyText, "Off");

		_oneClickCraft = false;
		ChangeOptionText(oneClickCraftText, "Off");

		_oneClickUpgrade = false;
			ChangeOptionText(oneClickUpgradeText, "Off");
		
		_loadingText = true;
		ChangeOptionText(loadingTextText, "On");
		
		_cdErrorSFX = true;
			ChangeOptionText(cdErrorSFXText, "On");
		
		// 28 matches the default listed in the maximum-sounds tooltip.
		_maxNumberOfSounds = 28;
			ChangeOptionText(maxNumberOfSoundsText, _maxNumberOfSounds.ToString());

		_backgroundMusicVolume = WingedSakuraDefence.Instance.GameOptionsAndSettings.DEFAULT_BGM_VOLUME;
        WSAudioManager.Instance.ChangeBGMMasterVolume(_backgroundMusicVolume);
		backgroundMusicSlider.Value = _backgroundMusicVolume;

		_soundEffectVolume = WingedSakuraDefence.Instance.GameOptionsAndSettings.DEFAULT_SFX_VOLUME;
        WSAudioManager.Instance.ChangeSFXMasterVolume(_soundEffectVolume);
		soundEffectsSlider.Value = _soundEffectVolume;

		_playerSkill1Key = KeyCode.Alpha1;
			ChangeOptionTextWithValidation(playerSkillButton1Text, _playerSkill1Key);
		
		_playerSkill2Key = KeyCode.Alpha2;
			ChangeOptionTextWithValidation(playerSkillButton2Text, _playerSkill2Key);
		
		_playerSkill3Key = KeyCode.Alpha3;
			ChangeOptionTextWithValidation(playerSkillButton3Text, _playerSkill3Key);
		
		_playerSkill4Key = KeyCode.Alpha4;
			ChangeOptionTextWithValidation(playerSkillButton4Text, _playerSkill4Key);
		
		_spiritSkill1Key = KeyCode.Q;
			ChangeOptionTextWithValidation(spiritSkillButton1Text, _spiritSkill1Key);

		_spiritSkill1_2Key = KeyCode.A;
			ChangeOptionTextWithValidation(spiritSkillButton1_2Text, _spiritSkill1_2Key);
		
		_spiritSkill2Key = KeyCode.W;
			ChangeOptionTextWithValidation(spiritSkillButton2Text, _spiritSkill2Key);

		_spiritSkill2_2Key = KeyCode.S;
			ChangeOptionTextWithValidation(spiritSkillButton2_2Text, _spiritSkill2_2Key);
		
		_spiritSkill3Key = KeyCode.E;
			ChangeOptionTextWithValidation(spiritSkillButton3Text, _spiritSkill3Key);

		_spiritSkill3_2Key = KeyCode.D;
			ChangeOptionTextWithValidation(spiritSkillButton3_2Text, _spiritSkill3_2Key);
		
		_spiritSkill4Key = KeyCode.R;
			ChangeOptionTextWithValidation(spiritSkillButton4Text, _spiritSkill4Key);

		_spiritSkill4_2Key = KeyCode.F;
			ChangeOptionTextWithValidation(spiritSkillButton4_2Text, _spiritSkill4_2Key);
		
		_strategicPauseKey = KeyCode.Space;
			ChangeOptionTextWithValidation(strategicPauseButtonText, _strategicPauseKey);
		
		_nextWaveKey = KeyCode.G;
			ChangeOptionTextWithValidation(startNextWaveButtonText, _nextWaveKey);
		
		_transformationKey = KeyCode.F1;
			ChangeOptionTextWithValidation(transformationButtonText, _transformationKey);
	}
	
	/// <summary>
	/// The working copies need no undo, because they are simply never written back and Initialize
	/// reloads them on the next opening. The volumes, however, were changed live by slider drags or
	/// Reset, so they are restored from the stored settings.
	/// </summary>
	private void CancelSettings()
	{
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
		WSAudioManager.Instance.ChangeBGMMasterVolume(WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume);
		WSAudioManager.Instance.ChangeSFXMasterVolume(WingedSakuraDefence.Instance.GameOptionsAndSettings.SFXVolume);
		backgroundMusicSlider.Value = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume;
		soundEffectsSlider.Value = WingedSakuraDefence.Instance.GameOptionsAndSettings.SFXVolume;

		TurnObjectOff(true);
	}
	
	/// <summary>
	/// Resets the panel to the Gameplay tab, runs UpdateTab once so the next opening starts with
	/// the right content, and snaps the tabs into place because a disabled panel cannot animate. It
	/// optionally fades the camera in, then deactivates the object, which triggers OnDisable.
	/// </summary>
	private void TurnObjectOff(bool fade)
	{	
		_currentTab = OptionsListener.OptionTab.GAMEPLAY;
		UpdateTab();
		TabTranslateMaxX(gameplayTabTransform, true);
		TabTranslateMinX(hotkeysTabTransform, true);
		TabTranslateMinX(soundTabTransform, true);
		TabTranslateMinX(screenTabTransform, true);
		
		if(fade)
		{
			((FadeController)(Camera.main.GetComponent(typeof(FadeController)))).FadeIn(0f,0f);
		}
		
		gameObject.SetActive(false);
	}
	
	#endregion
	
	/// <summary>
	/// Moves the tooltip root vertically to the row's local y less Y_OFFSET_TOOLTIP, keeping its x
	/// and z.
	/// </summary>
	private void TranslateToolTip(float localY)
	{
		_toolTipTransform.localPosition = new Vector3(_toolTipTransform.localPosition.x, -Y_OFFSET_TOOLTIP+(localY), _toolTipTransform.localPosition.z);
	}
}
