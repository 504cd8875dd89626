/*
 * Shows one confirmation popup that serves three modes, chosen by the public confirmationFor
 * field: buying or selling an item, saving or loading a profile file, and generic yes/no prompts.
 * Each Init variant activates the object, caches the transform, PlayerController and the confirm
 * button's starting x on first use, fills the text meshes, moves the panel to x 960 at a layout
 * height and sets _isUpdating so Update raycasts the mouse. A mouse release over "Confirm" or
 * "Cancel" goes through CheckInput to LClickedFunctionButton, which either closes the panel, sets
 * result flags for other code to poll, or starts the save/load coroutine. Closing parks the panel
 * at y 9000 and deactivates it.
 */
using UnityEngine;
using System.Collections;

public class BuySellConfirmation : WSRaycast
{
	#region Inspector Variables
	public tk2dTextMesh bodyTM;
	public tk2dTextMesh titleTM;
	public tk2dSprite itemIcon;
	public tk2dTextMesh confirmButtonTM;
	public tk2dTextMesh cancelButtonTM;
	#endregion

	#region Private Variables
	/// <summary>
	/// Seconds to wait after the save or load call returns before the result message replaces
	/// "Please Wait".
	/// </summary>
	private const float SAVE_LOAD_WAITTIME = 0.5f;

	private Transform _myTransform;
	private PlayerController _playerController;

	private Transform _confirmButtonTransform;
	private float _confirmButtonStartXLocalPos;
	private bool _isUpdating;
	private bool _isBuying;
	private bool _isSaving;
	/// <summary>
	/// When true, Confirm on a SaveLoad popup only closes it instead of running save or load; set
	/// by the single-OK messages and after LoadSaveClicked finishes.
	/// </summary>
	private bool _okToExit;
	/// <summary>
	/// Stops Escape from closing the panel in LateUpdate; set by the six-argument InitYesNo and
	/// held true while LoadSaveClicked runs.
	/// </summary>
	private bool _disableEscape;

	/// <summary>
	/// Set true only by LoadSaveClicked on success, and cleared by the file-based Init.
	/// </summary>
	[HideInInspector]
	public bool SaveCompleted;
	[HideInInspector]
	public bool LoadCompleted;
	/// <summary>
	/// buyClicked and sellClicked are set by ConfirmClicked in BuySell mode and cleared by the item
	/// Init methods.
	/// </summary>
	[HideInInspector]
	public bool buyClicked;
	[HideInInspector]
	public bool sellClicked;
	/// <summary>
	/// Set by ConfirmClicked outside BuySell mode only when the confirm button does not read "OK",
	/// so a single-button prompt never reports a yes.
	/// </summary>
	[HideInInspector]
	public bool yesClicked;

	private Item _item;
	#endregion

	#region Public Variables
	public ConfirmationFor confirmationFor;

	private string _saveLoadFileName;
	#endregion

	#region Layout Offsets
	/// <summary>
	/// Panel heights chosen by SixteenTenAspectRatioCheck; the save/load height is also used by
	/// level-finish prompts.
	/// </summary>
	float yOffSetSaveLoad;
	float yOffSetBuySell;
	#endregion

	#region Propeties
	public bool IsUpdating
	{
		get
		{
			return _isUpdating;
		}
	}

	public Item currentItem
	{
		get
		{
			return _item;
		}
	}
	#endregion

	public enum ConfirmationFor
	{
		BuySell,
		SaveLoad,
		YesNo
	}

	#region Init
	/// <summary>
	/// Reads the tk2dCamera resolution override: an aspect denominator of 10 gives heights 800 and
	/// 875, any other denominator gives 725 and 825.
	/// </summary>
	public void SixteenTenAspectRatioCheck()
	{
		if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10)
		{
			yOffSetSaveLoad = 800;
			yOffSetBuySell = 875;
		}
		else
		{
			yOffSetSaveLoad = 725;
			yOffSetBuySell = 825;
		}
	}

	void Awake()
	{
		base.Awake();

		// A one-bit mask so UpdateRaycast only hits the button layer; for example layer 8 gives 1
		// << 8 = 256.
		_layerMask = 1 << _buttonLayer;

		SixteenTenAspectRatioCheck();
	}

	/// <summary>
	/// Branch order decides the message: a save on the title screen and a save to the profile
	/// titled "Autosave" are both refused with a lone OK, any other save asks to overwrite, a load
	/// of an empty profile shows a lone OK, and anything else asks to load.
	/// </summary>
	public void Init(string fileName, string profileTitle, bool isSaving, bool isEmpty)
	{
		gameObject.SetActive(true);

		if (_myTransform == null)
		{
			_myTransform = transform;
		}

		if (_playerController == null)
		{
			_playerController = PlayerController.Instance;
		}

		if (_confirmButtonTransform == null)
		{
			// The starting x is captured only on the first Init, before any branch moves the
			// button to x 0, so later calls can put it back for two-button layouts.
			_confirmButtonTransform = confirmButtonTM.transform;
			_confirmButtonStartXLocalPos = _confirmButtonTransform.localPosition.x;
		}

		titleTM.text = profileTitle;
		titleTM.Commit();

		_isSaving = isSaving;

		_okToExit = false;
		confirmButtonTM.gameObject.SetActive(true);
		if (isSaving && Application.loadedLevelName.Equals("Title_Screen"))
		{
			// Single-button layouts centre the confirm button at local x 0 and hide Cancel.
			_confirmButtonTransform.localPosition = new Vector3(0, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			confirmButtonTM.text = "OK";
			confirmButtonTM.Commit();
			cancelButtonTM.gameObject.SetActive(false);
			bodyTM.text = "You can't save here.";
			bodyTM.Commit();

			_okToExit = true;
		}
		else if (isSaving && (profileTitle.Length == "Autosave".Length && profileTitle.Equals("Autosave")))
		{
			_confirmButtonTransform.localPosition = new Vector3(0, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			confirmButtonTM.text = "OK";
			confirmButtonTM.Commit();
			cancelButtonTM.gameObject.SetActive(false);
			bodyTM.text = "The game automatically\nautosaves. Please choose a \ndifferent profile.";
			bodyTM.Commit();

			_okToExit = true;
		}
		else if (isSaving)
		{
			_confirmButtonTransform.localPosition = new Vector3(_confirmButtonStartXLocalPos, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			// The Save and Load branches leave the confirm label uncommitted here; the shared
			// Commit after the chain covers them.
			confirmButtonTM.text = "Save";
			bodyTM.text = "Overwrite this profile?";
			bodyTM.Commit();
			cancelButtonTM.gameObject.SetActive(true);
		}
		else if (isEmpty)
		{
			_confirmButtonTransform.localPosition = new Vector3(0, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			confirmButtonTM.text = "OK";
			cancelButtonTM.gameObject.SetActive(false);
			bodyTM.text = "This profile is empty.";
			bodyTM.Commit();

			_okToExit = true;
		}
		else
		{
			_confirmButtonTransform.localPosition = new Vector3(_confirmButtonStartXLocalPos, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			confirmButtonTM.text = "Load";
			bodyTM.text = "Load this profile?";
			bodyTM.Commit();
			cancelButtonTM.gameObject.SetActive(true);
		}
		confirmButtonTM.Commit();

		_saveLoadFileName = fileName;

		// Cleared so a caller polling these flags never sees a result from an earlier save or
		// load.
		SaveCompleted = false;
		LoadCompleted = false;

		// RePlace
		_myTransform.position = new Vector3(960, yOffSetSaveLoad, 0.0f);

		_isUpdating = true;
	}

	/// <summary>
	/// Buying with a full bag is refused unless the item's name is "Bag": Cancel is relabelled OK
	/// and Confirm is hidden. Otherwise the body shows three lines: current coins, the change, and
	/// the resulting balance.
	/// </summary>
	public void Init(Item item, bool isBuying)
	{
		gameObject.SetActive(true);

		if (_myTransform == null)
		{
			_myTransform = transform;
		}

		if (_playerController == null)
		{
			_playerController = PlayerController.Instance;
		}

		if (_confirmButtonTransform == null)
		{
			_confirmButtonTransform = confirmButtonTM.transform;
			_confirmButtonStartXLocalPos = _confirmButtonTransform.localPosition.x;
		}
		_confirmButtonTransform.localPosition = new Vector3(_confirmButtonStartXLocalPos, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
		
		_item = item;
		_isBuying = isBuying;

		cancelButtonTM.gameObject.SetActive(true);
		if (_isBuying && _playerController.Player.IsBagFull() && !_item.Name_.Equals("Bag"))
		{
			bodyTM.text = "Bag is full.";
			cancelButtonTM.text = "OK";
			confirmButtonTM.gameObject.SetActive(false);
		}
		else
		{
			cancelButtonTM.text = "Cancel";
			confirmButtonTM.gameObject.SetActive(true);
			if (_isBuying)
			{
				// Example: quantity 3 at a buy price of 150 gives 450, so with 1,000 SC the body
				// reads 1,000 SC, -450 SC, 550 SC.
				int totalPrice = item.ItemQuantity * item.BuyPrice;
				confirmButtonTM.text = "Buy";
				bodyTM.text = _playerController.Player.SakuraCoin_.ToString("N0") + " SC" +  "\n" + "-" + totalPrice.ToString("N0") + " SC" + "\n" + (_playerController.Player.SakuraCoin_ - totalPrice).ToString("N0") + " SC";
			}
			else
			{
				confirmButtonTM.text = "Sell";
				int totalPrice = 0;
				totalPrice = item.ItemQuantity * item.SellPrice;
				
				// The cap applies only to the shown balance: 999,999,900 SC plus a 500 SC sale
				// shows 999,999,999 SC, while totalPrice is unchanged.
				int currentCurrency = _playerController.Player.SakuraCoin_ + totalPrice;
				if (currentCurrency > 999999999)
					currentCurrency = 999999999;
				bodyTM.text = _playerController.Player.SakuraCoin_.ToString("N0") + " SC" +  "\n" + "+" + totalPrice.ToString("N0") + " SC" + "\n" + currentCurrency.ToString("N0") + " SC";
			}
		}
		cancelButtonTM.Commit();
		confirmButtonTM.Commit();
		bodyTM.Commit();

		titleTM.text = item.Name_;
		titleTM.color = item.GradeColor;

		itemIcon.SetSprite(item.GetImageName());

		// RePlace
		_myTransform.position = new Vector3(960, yOffSetBuySell, 0.0f);

		_isUpdating = true;

		buyClicked = false;
		sellClicked = false;
	}

	/// <summary>
	/// Buy-back charges the item's SellPrice times quantity and forces _isBuying true, so a confirm
	/// sets buyClicked. The bag-full rule here also exempts items named "Bag".
	/// </summary>
	public void InitBuyBack(Item item)
	{
		gameObject.SetActive(true);

		if (_myTransform == null)
		{
			_myTransform = transform;
		}

		if (_playerController == null)
		{
			_playerController = PlayerController.Instance;
		}
		
		if (_confirmButtonTransform == null)
		{
			_confirmButtonTransform = confirmButtonTM.transform;
			_confirmButtonStartXLocalPos = _confirmButtonTransform.localPosition.x;
		}
		_confirmButtonTransform.localPosition = new Vector3(_confirmButtonStartXLocalPos, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
		cancelButtonTM.gameObject.SetActive(true);

		_item = item;
		_isBuying = true;

		if (_playerController.Player.IsBagFull() && !_item.Name_.Equals("Bag"))
		{
			bodyTM.text = "Bag is full.";
			confirmButtonTM.gameObject.SetActive(false);
		}
		else
		{
			confirmButtonTM.gameObject.SetActive(true);
			if (_isBuying)
			{
				int totalPrice = item.ItemQuantity * item.SellPrice;
				confirmButtonTM.text = "Buy";
				bodyTM.text = _playerController.Player.SakuraCoin_.ToString("N0") + " SC" +  "\n" + "-" + totalPrice.ToString("N0") + " SC" + "\n" + (_playerController.Player.SakuraCoin_ - totalPrice).ToString("N0") + " SC";
			}
		}
		confirmButtonTM.Commit();
		bodyTM.Commit();

		titleTM.text = item.Name_;
		titleTM.color = item.GradeColor;

		itemIcon.SetSprite(item.GetImageName());

		// RePlace
		_myTransform.position = new Vector3(960, yOffSetBuySell, 0.0f);

		_isUpdating = true;

		buyClicked = false;
		sellClicked = false;
	}

	/// <summary>
	/// The five-argument overload resets _disableEscape to false, so this value has to be set after
	/// that call.
	/// </summary>
	public void InitYesNo(string title, Color color, string msg, bool twoButtons, bool isFromLevelFinish, bool disableEscapeKey)
	{
		InitYesNo(title, color, msg, twoButtons, isFromLevelFinish);
		_disableEscape = disableEscapeKey;
	}

	/// <summary>
	/// With one button it shows a centred OK, which ConfirmClicked treats as not a yes; with two it
	/// shows Yes and No. isFromLevelFinish uses the save/load height instead of the buy/sell
	/// height.
	/// </summary>
	public void InitYesNo(string title, Color color, string msg, bool twoButtons, bool isFromLevelFinish)
	{
		_disableEscape = false;
		gameObject.SetActive(true);

		if (_myTransform == null)
		{
			_myTransform = transform;
		}

		if (_playerController == null)
		{
			_playerController = PlayerController.Instance;
		}

		if (_confirmButtonTransform == null)
		{
			_confirmButtonTransform = confirmButtonTM.transform;
			_confirmButtonStartXLocalPos = _confirmButtonTransform.localPosition.x;
		}

		if (!twoButtons)
		{
			_confirmButtonTransform.localPosition = new Vector3(0, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			confirmButtonTM.text = "OK";
			cancelButtonTM.gameObject.SetActive(false);
		}
		else
		{
			_confirmButtonTransform.localPosition = new Vector3(_confirmButtonStartXLocalPos, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);
			confirmButtonTM.text = "Yes";
			cancelButtonTM.gameObject.SetActive(true);
			cancelButtonTM.text = "No";
		}
		confirmButtonTM.gameObject.SetActive(true);
		cancelButtonTM.Commit();
		
		titleTM.text = title;
		titleTM.color = color;
		titleTM.Commit();

		confirmButtonTM.Commit();
		
		bodyTM.text = msg;
		bodyTM.Commit();

		yesClicked = false;

		// RePlace
		if (isFromLevelFinish)
		{
			_myTransform.position = new Vector3(960, yOffSetSaveLoad, 0.0f);
		}
		else
		{
			_myTransform.position = new Vector3(960, yOffSetBuySell, 0.0f);
		}

		_isUpdating = true;
	}

	/// <summary>
	/// Only this overload changes the icon; the others leave whatever sprite was set before.
	/// </summary>
	public void InitYesNo(string title, Color color, string msg, bool twoButtons, bool isFromLevelFinish, string imgName)
	{
		itemIcon.SetSprite(imgName);
		InitYesNo(title, color, msg, twoButtons, isFromLevelFinish);
	}
	#endregion
	
	#region Update
	/// <summary>
	/// Polling runs only while a popup is open; the raycast runs before the base Update each frame.
	/// </summary>
	void Update()
	{
		if (_isUpdating)
		{
			UpdateRaycast();
			base.Update();
		}
	}

	/// <summary>
	/// Escape closes the panel without setting any result flag, unless _disableEscape is set.
	/// </summary>
	void LateUpdate()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (!_disableEscape)
			{
				ExitBuySellConfirmation();
			}
		}
	}

	/// <summary>
	/// The ray goes from the mouse through Camera.main; only hits on objects named exactly
	/// "Confirm" or "Cancel" count, and any other hit or a miss clears the hover state.
	/// </summary>
	void UpdateRaycast()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask))
		{
			Transform nameTransform = hit.transform;
			if ((nameTransform.name.Length == "Confirm".Length && nameTransform.name.Equals("Confirm")) ||
			    (nameTransform.name.Length == "Cancel".Length && nameTransform.name.Equals("Cancel")))
			{
				HoveredButton(nameTransform);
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
		}		
	}

	/// <summary>
	/// Left empty so mouse-up clicks are handled only through CheckInput.
	/// </summary>
	protected override void UpdateLMouseUp() { }
	#endregion

	#region Check Clicks
	/// <summary>
	/// On release, the click fires only if the button remembered at press time matches the current
	/// _button in name length and contains its name, which means a release over the same button. On
	/// press, the button is remembered once per hold.
	/// </summary>
	protected override void CheckInput(string code)
	{
		if (Input.GetMouseButtonUp(0) &&
		    _heldDownButton != null &&
		    _heldDownButton.name.Length == _button.name.Length &&
		    (_heldDownButton != null && _heldDownButton.name.Contains(_button.name))
		    )
		{
			switch (code)
			{
			case "Function":
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, true, false);
				LClickedFunctionButton();
				break;
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			if (!_buttonHeldDown)
			{
				_heldDownButton = _button;
				_heldDownButtonNameCache = _button.name;
				// The scale animation plays only for buttons that allow scaling and use the
				// ItemPopupOnly filter.
				if (_button.allowScale && _button.filter == ButtonInfo.Filter.ItemPopupOnly)
				{
					StartCoroutine(ScaleButton(_button));
				}
				_buttonHeldDown = true;
			}
		}
	}

	/// <summary>
	/// Cancel always closes the panel. Confirm in BuySell or YesNo mode reports a result; in
	/// SaveLoad mode it runs the coroutine until _okToExit is set, and after that it closes the
	/// panel.
	/// </summary>
	void LClickedFunctionButton()
	{
		if (_button.name.Length == "Cancel".Length && _button.name.Contains("Cancel"))
		{
			ExitBuySellConfirmation();
		}
		else if (_button.name.Length == "Confirm".Length && _button.name.Contains("Confirm"))
		{
			if (confirmationFor == ConfirmationFor.BuySell || 
			    confirmationFor == ConfirmationFor.YesNo)
			{
				ConfirmClicked();
			}
			else if (!_okToExit)
			{
				StartCoroutine(LoadSaveClicked());
			}
			else
			{
				ExitBuySellConfirmation();
				// Force a UI Deactivate
			}
		}
	}
	#endregion

	#region Exit BuySell
	/// <summary>
	/// Sets no result flags, so callers polling buyClicked, sellClicked or yesClicked see a cancel
	/// as no flag set.
	/// </summary>
	void ExitBuySellConfirmation()
	{
		ResetHoveredButton();
		
		if (_myTransform == null)
		{
			_myTransform = transform;
		}

		_isUpdating = false;

		_myTransform.position = new Vector3(960, 9000, 0.0f);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides the panel first, then records which action was confirmed for other code to read.
	/// </summary>
	void ConfirmClicked()
	{
		ResetHoveredButton();

		// Exit Out
		_myTransform.position = new Vector3(960, 9000, 0.0f);
		gameObject.SetActive(false);

		if (confirmationFor == ConfirmationFor.BuySell)
		{
			if (_isBuying)
			{
				buyClicked = true;
			}
			else
			{
				sellClicked = true;
			}
		}
		else if (!confirmButtonTM.text.Equals("OK"))
		{
			yesClicked = true;
		}

		_isUpdating = false;
	}

	/// <summary>
	/// Escape and both buttons are disabled while the coroutine runs; otherwise the panel could be
	/// deactivated partway, and Unity stops a coroutine when its GameObject is deactivated. The
	/// previous Escape setting is restored at the end.
	/// </summary>
	IEnumerator LoadSaveClicked()
	{
		bool success = false;
		bool escapeWasDisabled = _disableEscape;
		_disableEscape = true;

		if (_isSaving)
		{
			bodyTM.text = "Saving...\nPlease Wait.";
			bodyTM.Commit();
		}
		else
		{
			bodyTM.text = "Loading...\nPlease Wait.";
			bodyTM.Commit();
		}
		cancelButtonTM.gameObject.SetActive(false);
		confirmButtonTM.gameObject.SetActive(false);

		// Waits one frame so the "Please Wait" text renders before the save or load call, which
		// runs in this frame.
		yield return null;

		if (_isSaving)
		{
			success = _playerController.Player.SavePlayerData(_saveLoadFileName);
		}
		else
		{
			success = _playerController.LoadData(_saveLoadFileName);
		}

		yield return new WaitForSeconds(SAVE_LOAD_WAITTIME);

		if (success)
		{
			if (_isSaving)
			{
				bodyTM.text = "Saving Complete";
				bodyTM.Commit();

				SaveCompleted = true;
			}
			else
			{
				bodyTM.text = "Loading Complete";
				bodyTM.Commit();

				LoadCompleted = true;
			}
		}
		else
		{
			if (_isSaving)
			{
				bodyTM.text = "Saving Failed...\nSomething went wrong.\nPlease try again.";
				bodyTM.Commit();
			}
			else
			{
				bodyTM.text = "Loading Failed...\nData may be corrupted.\nPlease try again.";
				bodyTM.Commit();
			}
		}
		// Whatever the outcome, a centred OK replaces the buttons, and _okToExit makes the next
		// Confirm close the panel.
		confirmButtonTM.gameObject.SetActive(true);
		confirmButtonTM.text = "OK";
		confirmButtonTM.Commit();
		_confirmButtonTransform.localPosition = new Vector3(0, _confirmButtonTransform.localPosition.y, _confirmButtonTransform.localPosition.z);

		_okToExit = true;
		_disableEscape = escapeWasDisabled;

		yield return null;
	}
	#endregion
}
