/*
 * Runs the title screen: a logo fade on first boot, then menu buttons that dim on hover and
 * respond to clicks. Awake builds one paused alpha tweener per child of buttonContainer. Each
 * frame, Update does one of three things: it waits for the logo to fade, runs hover and click
 * handling through a raycast while the profile and options menus are closed, or clears the hover
 * state while a menu is open. A click is a press and a release on the same button. It is then
 * dispatched by button name to new game, load, options or quit. The fields _button,
 * _heldDownButton, _buttonHeldDown, _layerMask and _buttonLayer are inherited from WSRaycast and
 * shared with it.
 */
using UnityEngine;
using Holoville.HOTween;

public class TitleScreenHandler : WSRaycast
{
	private const int MAX_PAGE = 4;
	public ProfileMenu profileMenu;
	public GameObject buttonTextContainer;
	public Transform backgroundImage, buttonContainer;
	public tk2dSprite copyrightImage;
	public Alpha logo;
	private Alpha[] _buttonImages;
	private Tweener[] _buttonTweeners;
	private bool _buttonsReseted;
	private CooldownHandler _resetButtonCooldown;
	private CooldownHandler _logoCD;
  private FadeController _fadeController;
	
	/// <summary>
	/// Called from Awake. When the camera's resolution override has a denominator of 10, as in
	/// 16:10, the background and the buttons are raised by 120 units.
	/// </summary>
	public void SixteenTenAspectRatioCheck()
	{
		if(tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10)
		{
			backgroundImage.position = new Vector3(backgroundImage.position.x, backgroundImage.position.y + 120, backgroundImage.position.z);
			buttonContainer.position = new Vector3(buttonContainer.position.x, buttonContainer.position.y + 120, buttonContainer.position.z);
		}
		//wide height +120
	}
	
	void Awake()
	{
		// This class declares its own Awake, so the WSRaycast setup runs only through this
		// explicit call.
		base.Awake();
    _fadeController = (FadeController)Camera.main.GetComponent(typeof(FadeController));

		// On later visits the logo is skipped: it is hidden and the title music starts at once. On
		// first boot both happen in Update after the logo has faded.
		if(!WingedSakuraDefence.Instance.FirstBoot)
		{
			logo.gameObject.SetActive(false);
      WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.titlescreen, WingedSakuraDefence.Instance.GameOptionsAndSettings.TitleScreenBGM);
		}
		
		// Raycasts hit only the button layer; for example, layer 8 gives the mask 256.
		_layerMask = 1 << _buttonLayer;
		
		SixteenTenAspectRatioCheck();
		
		// One Alpha and one tweener per direct child, in child order, so index i in both arrays
		// always refers to the same button.
		_buttonImages = new Alpha[buttonContainer.childCount];
		_buttonTweeners = new Tweener[buttonContainer.childCount];
		
		int index = 0;
		foreach(Transform button in buttonContainer)
		{
			_buttonImages[index] = button.GetComponent<Alpha>();
			// Each tween is paused and never auto-killed, so it can be replayed forward (dim to
			// 0.5 alpha over 0.25 s) and backwards (restore) as often as needed.
			_buttonTweeners[index] = HOTween.To(_buttonImages[index], 0.25f, new TweenParms().Prop("AlphaValue", 0.5f).AutoKill(false).Pause(true));
			index++;
		}
		// Buttons start undimmed, so ResetButtons has nothing to undo until the first hover.
		_buttonsReseted = true;
		
		// Delays restoring the dimmed buttons after the pointer leaves them, so a brief miss
		// between buttons does not flash them back.
		_resetButtonCooldown = new CooldownHandler("ResetCD", 0, 0.05f);
	}
	
	void Start()
	{
		if(WingedSakuraDefence.Instance.FirstBoot)
		{
			// First boot only: Update waits on this cooldown before fading the logo out. The flag
			// is cleared so that returning to the title later skips the logo.
			_logoCD = new CooldownHandler("logo", 1, 1);
			WingedSakuraDefence.Instance.FirstBoot = false;
		}
		else
		{
      _fadeController.FadeIn();
		}
	}
	
	void Update ()
	{
		// _logoCD is non-null only while waiting on the first-boot logo. It is dropped as soon as
		// the fade tween starts, so the tween is created once.
		if(_logoCD != null)
		{
			if(_logoCD.IsReady())
			{
				HOTween.To(logo, 0.75f, new TweenParms().Prop("AlphaValue", 0.0f).AutoKill(true));
				_logoCD = null;
			}
			else
			{
				_logoCD.UpdateCDWhilePaused();
			}
		}
    
    
		// While the logo is visible, menu input is ignored. Once its alpha reaches 0 it is hidden,
		// the music starts and the screen fades in.
		if(logo.gameObject.activeSelf)
		{
			if(logo.AlphaValue <= 0.0f)
			{
				logo.gameObject.SetActive(false);
        WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.titlescreen, WingedSakuraDefence.Instance.GameOptionsAndSettings.TitleScreenBGM);
        _fadeController.DisableFade = false;
        _fadeController.FadeIn(1f, 0);
			}
		}
		else if(!profileMenu.gameObject.activeSelf)
		{
			// Buttons take input only when neither the profile menu nor the options menu is open.
			if(!WingedSakuraDefence.Instance.optionsMenu.gameObject.activeSelf)
			{
				if(buttonTextContainer.gameObject.activeSelf == false)
				{
					buttonTextContainer.gameObject.SetActive(true);
				}
				
				UpdateRaycast();
				base.Update();
			}
		}
		else
		{
			// While the profile menu is open, the hovered button is cleared and the button labels
			// are hidden.
			ResetHoveredButton();
			if(buttonTextContainer.gameObject.activeSelf == true)
			{
				buttonTextContainer.gameObject.SetActive(false);
			}
		}
	}
	
	private void UpdateRaycast()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		// A hit sets the hovered button and marks the buttons as needing a reset. A miss clears
		// the hover and, once the cooldown has run down, restores all buttons.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask))
		{
			Transform objectHit = hit.transform;
			int layer = objectHit.gameObject.layer;
			CustomHoverButton(objectHit);
			_buttonsReseted = false;
			if(layer == _buttonLayer)
			{
				CheckInput("Function");
			}
			else
			{
				ResetHoveredButton();
			}
		}
		else
		{
			ResetHoveredButton();
			ResetButtons();
		}
	}
	
	/// <summary>
	/// The hover sound and re-dimming happen only when the hovered collider's name differs from the
	/// current button's. The replaced button is kept in _previousHoverButton. Every hit refills the
	/// reset cooldown, so the buttons stay dimmed while the pointer rests on one of them.
	/// </summary>
	private void CustomHoverButton(Transform _collider)
	{
		if(_button == null)
		{
			_button = (ButtonInfo)_collider.GetComponent(typeof(ButtonInfo));
			if(_button != null)
			{
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_hover, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Hover, true);
				ChangeButtons(_collider.name);
			}
		}
		else if(_button.name.Length != _collider.name.Length || !_button.name.Equals(_collider.name))
		{
      WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_hover, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Hover, true);
			_previousHoverButton = _button; //save the button prior
			_button = (ButtonInfo)_collider.GetComponent(typeof(ButtonInfo));
			ChangeButtons(_collider.name);
		}
		
		_resetButtonCooldown.SetCDToMax();
	}
	
	/// <summary>
	/// Dims every button whose name differs from buttonName and plays the matching one back to full
	/// alpha. For example, with four buttons, hovering one fades the other three toward 0.5.
	/// </summary>
	private void ChangeButtons(string buttonName)
	{
		int index = 0;
		foreach(Alpha button in _buttonImages)
		{
			if(!button.name.Equals(buttonName))
			{
				_buttonTweeners[index].PlayForward();
			}
			else
			{
				_buttonTweeners[index].PlayBackwards();
			}
			index++;
		}
	}
	
	/// <summary>
	/// Runs on each frame the ray misses. It first counts the cooldown down, then restores all
	/// buttons once and refills the cooldown, so later misses do nothing until another hover.
	/// </summary>
	private void ResetButtons()
	{
		if(!_resetButtonCooldown.IsReady())
		{
			_resetButtonCooldown.UpdateCDWhilePaused();
		}
		else if(!_buttonsReseted)
		{
			for(int index = 0; index < _buttonImages.Length; index++)
			{
				_buttonTweeners[index].PlayBackwards();
			}
			
			_buttonsReseted = true;
			_resetButtonCooldown.SetCDToMax();
		}
	}
	
	/// <summary>
	/// The action fires on mouse release only when the held button's name matches the hovered one
	/// in both length and content. A press records the hovered button as held and may scale it.
	/// _buttonHeldDown stops a second press from replacing it.
	/// </summary>
	protected override void CheckInput(string code)
	{
		if (Input.GetMouseButtonUp(0) && _heldDownButton != null && _heldDownButton.name.Length == _button.name.Length && 
  			_heldDownButton != null && _heldDownButton.name.Contains(_button.name))
		{
			switch (code)
			{
				case "Function":
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true);
					LClickedFunctionButton();
					break;
			}
		}
		else if (Input.GetMouseButtonDown(0) && !_buttonHeldDown)
		{
			_heldDownButton = _button;
			_heldDownButtonNameCache = _button.name;
			if(_button.allowScale)
				StartCoroutine(ScaleButton(_button));
			_buttonHeldDown = true;
		}
	}
	
	/// <summary>
	/// Dispatches on the exact GameObject name of the hovered button; any other name does nothing.
	/// </summary>
	private void LClickedFunctionButton()
	{
		if(_button.name.Equals("NewGame"))
		{
      // New game
      PlayerController.Instance.NewGame();
      _fadeController.FadeLevelOut("Prologue");
		}
		else if(_button.name.Equals("LoadGame"))
		{
			// load the game data
      _fadeController.FadeOut(0.25f, 0.85f);
			// Once this menu is active, Update stops button input and hides the labels on the next
			// frame.
			profileMenu.gameObject.SetActive(true);
			profileMenu.Initialize('s');
		}
		else if(_button.name.Equals("Options"))
		{
      _fadeController.FadeOut(0, 0.85f);
			// The active options menu likewise stops button input in Update.
			WingedSakuraDefence.Instance.optionsMenu.SetActive(true);
		}
		else if(_button.name.Equals("Exit"))
		{
			Application.Quit();
		}
	}
	
	/// <summary>
	/// The empty body means release handling for this screen happens in CheckInput.
	/// </summary>
	protected override void UpdateLMouseUp()
	{
	
	}
}
