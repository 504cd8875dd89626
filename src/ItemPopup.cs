/*
 * Shows a floating detail panel for one Item: its title (with a +N prefix for upgraded weapons and
 * accessories), type, owned quantity, description and sprite, plus optional Cancel and Go buttons.
 * Callers fill and place it through one of the Init overloads. Init sets updateItemPopup, which
 * makes Update and LateUpdate start raycasting the button layer, showing the Go tooltip and
 * handling clicks and Escape. Every close goes through ExitItemPopup, which parks the panel far
 * off screen and sets doneUpdate, while goClicked records that Go was used. Hover and press state
 * lives in the fields inherited from WSRaycast.
 */
using UnityEngine;

public class ItemPopup : WSRaycast {

	/// <summary>
	/// Horizontal gap between the anchor point passed to Init and the panel. The panel goes to the
	/// right of the anchor unless that would cross the 1920 wide layout, in which case it goes to
	/// the left.
	/// </summary>
	private const float X_OFFSET = 400f;
	private const float INFO_X_OFFSET = 220f;
	/// <summary>
	/// Default panel height; SixteenTenAspectRatioCheck replaces it with 950 on 16:10 overrides.
	/// </summary>
	private const float YPOS = 900f;
	
	public tk2dSprite itemSprite;
	public tk2dSprite cancelButtonImage;
	public tk2dSprite cancelGlow;
	public tk2dSprite goButtonImage;
	public tk2dSprite goGlow;
	public tk2dSlicedSprite borderSprite;
	public tk2dTextMesh equipBTextMesh;
	public tk2dTextMesh bodyTextMesh;
	public tk2dTextMesh titleTextmesh;
	public tk2dTextMesh typeTextmesh;
	
	public tk2dTextMesh quantityTextMesh;
	
	public tk2dSlicedSprite tooltipBorder;
	public tk2dSlicedSprite tooltipBG;
	public tk2dTextMesh tooltipTM;
	
	/// <summary>
	/// Set only by the five-argument Init and cleared by ExitItemPopup, so hiding the quantity
	/// lasts for one showing of the popup.
	/// </summary>
	private bool _hideQuantity;
	
	private Transform _ttTMTransform;
	private Transform _ttContainerTransform;
	private Vector3 _ttStartLocalPos;
	
	private Transform _myTransform;
	private GameObject _goButtonParentGO;
	private GameObject _cancelButtonParentGO;
	
	/// <summary>
	/// Holds "Go" while the pointer is on the Go button, so the tooltip is rebuilt once per entry
	/// rather than every frame; it is empty otherwise.
	/// </summary>
	private string _hoveredButtonName;
	private GameObject _toolTipGO;
	
	/// <summary>
	/// updateItemPopup gates all per-frame input. doneUpdate is its opposite for callers: true from
	/// Awake and after every exit, false while a popup is live.
	/// </summary>
	[HideInInspector]
	public bool updateItemPopup;
	[HideInInspector]
	public bool doneUpdate;
	[HideInInspector]
	public bool goClicked;
	[HideInInspector]
	public Item currentItem;
	[HideInInspector]
	public string gameObjectName;
	[HideInInspector]
	public string spiritNameNoSpace;
	/// <summary>
	/// When true the panel has no buttons, and it closes as soon as the pointer leaves the button
	/// layer or moves onto another collider.
	/// </summary>
	[HideInInspector]
	public bool dontDisplayButton = false;
	
    public Transform myTransform {
		 get {
			if ( _myTransform == null ) {
				_myTransform = transform;
			}
			
			return _myTransform;
      	}
    }
	
	private float yPos;
	/// <summary>
	/// Picks the panel height from the tk2d resolution override: a denominator of 10 gives 950,
	/// anything else gives the 900 default. Init and UnEquipFromSpiritInfo read yPos, so a later
	/// change of override needs another call.
	/// </summary>
	public void SixteenTenAspectRatioCheck() {
		if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10) {
			yPos = 950f;
		} else {
			yPos = YPOS;
		}
	}
	
	void Awake() {
		base.Awake();
		
		SixteenTenAspectRatioCheck();
		
		updateItemPopup = false;
		doneUpdate = true;
		
		// Raycasts only hit colliders on the inherited button layer.
		_layerMask = 1 << _buttonLayer;
		
		_toolTipGO = tooltipBorder.gameObject;
		_goButtonParentGO = goButtonImage.transform.parent.gameObject;
		_cancelButtonParentGO = cancelButtonImage.transform.parent.gameObject;
		
		_ttTMTransform = tooltipTM.transform;
		_ttContainerTransform = tooltipBorder.transform;
		// Captured once so HoveredToolTipGO offsets the tooltip from its authored position instead
		// of compounding earlier moves.
		_ttStartLocalPos = _ttContainerTransform.localPosition;
	}
	
	public void Init(Item item, bool displayButtons, Vector3 pos) {
		dontDisplayButton = displayButtons;
		
		Init (item, string.Empty, pos, false);
	}
	
	public void Init(bool ignorePos, Item item, bool displayButtons, Vector3 pos) {
		dontDisplayButton = displayButtons;
		
		Init (item, string.Empty, pos, ignorePos);
	}
	
	/// <summary>
	/// The core Init sets updateItemPopup to true, so stayForever switches it back off afterwards:
	/// the panel stays on screen but takes no clicks and ignores Escape.
	/// </summary>
	public void Init(Item item, bool stayForever, bool dontDisplayButtons, bool hideQuantity, Vector3 pos){
		dontDisplayButton = dontDisplayButtons;
		
		_hideQuantity = hideQuantity;
		
		Init(item, string.Empty, pos, false);
		
		if (stayForever) {
			updateItemPopup = false;
		}
	}
	
	public void Init(Item item, bool displayButtons, Vector3 pos, bool isFromShop) {
		dontDisplayButton = displayButtons;
		
		Init (item, string.Empty, pos, false);
	}
	
	/// <summary>
	/// Every overload ends here. The overloads set dontDisplayButton, and one also sets
	/// _hideQuantity, before calling this, because this method reads both.
	/// </summary>
	public void Init(Item item, string goName, Vector3 pos, bool ignorePos) {
		gameObjectName = goName;	
		
		currentItem = item;
		
		
		if (item.ItemType_ == Item.ItemType.Acc || item.ItemType_ == Item.ItemType.Weapon) {
			if (((Equipment)item).NumberOfUpgrades > 0) {
				titleTextmesh.text = "+" + ((Equipment)item).NumberOfUpgrades + " " + item.Name_;
			} else {
				titleTextmesh.text = item.Name_;
			}
		} else {
			titleTextmesh.text = item.Name_;
		}
		
		titleTextmesh.color = item.GradeColor;
		titleTextmesh.Commit();
		
		typeTextmesh.text = item.ItemType_.ToString();
		typeTextmesh.Commit();
		
		quantityTextMesh.text = string.Empty;
		if (!_hideQuantity) {
			quantityTextMesh.text = "x" + PlayerController.Instance.Player.GetQuantity(item);
		}
		quantityTextMesh.Commit();
		
		bodyTextMesh.text = item.GetDescription();
		bodyTextMesh.Commit();
		
		if (!dontDisplayButton) {
			_cancelButtonParentGO.SetActive(true);
			
			// Go appears only for a weapon or accessory whose EquippedBy is non-empty. Spaces are
			// stripped from that name into spiritNameNoSpace, so "Evil Bunny" becomes "EvilBunny".
			bool display = false;
			if (item.ItemType_ == Item.ItemType.Weapon || item.ItemType_ == Item.ItemType.Acc) {
				if (item.ItemType_ == Item.ItemType.Weapon) {
					if (!string.IsNullOrEmpty(((Equipment)item).EquippedBy)) {
						display = true;
						spiritNameNoSpace = ((Equipment)item).EquippedBy.Replace(" ", string.Empty);
					}
				} else if (item.ItemType_ == Item.ItemType.Acc) {
					if (!string.IsNullOrEmpty(((Equipment)item).EquippedBy)) {
						display = true;
						spiritNameNoSpace = ((Equipment)item).EquippedBy.Replace(" ", string.Empty);
					}
				}
				
				if (display) {
					_goButtonParentGO.SetActive(true);
				} else {
					_goButtonParentGO.SetActive(false);
				}
			} else {
				_goButtonParentGO.SetActive(false);
			}
		} else {
			_cancelButtonParentGO.SetActive(false);
			_goButtonParentGO.SetActive(false);
		}
		
		itemSprite.SetSprite(item.GetImageName());
	
		// Example: pos.x 500 gives 900, and 900 + 250 stays within 1920. pos.x 1700 gives 2100,
		// which overflows, so the panel flips to 1300. ignorePos centres the panel at x 960.
		if (!ignorePos) {
			var xPos = pos.x + X_OFFSET;
			if (xPos + (250) > 1920f) {
				xPos = pos.x - X_OFFSET;
			}
			
			myTransform.position = new Vector3(xPos, yPos, 0);	
		} else {
			myTransform.position = new Vector3(960f, yPos, 0);
		}

		// Arms per-frame input and clears any hover left over from a previous showing.
		updateItemPopup = true;
		doneUpdate = false;
		
		_hoveredButtonName = string.Empty;
	}
	
	public void RefreshQuantity() {
		quantityTextMesh.text = string.Empty;
		if (!_hideQuantity) {
			quantityTextMesh.text = "x" + PlayerController.Instance.Player.GetQuantity(currentItem);
		}
		quantityTextMesh.Commit();	
	}
	
	/// <summary>
	/// Nothing runs while the panel is inactive, including the base WSRaycast update.
	/// </summary>
	void Update() {
		if (updateItemPopup) {
			UpdateRaycast();
			base.Update();
		}
	}
	
	void LateUpdate() {
		if (updateItemPopup) {
			if (Input.GetKeyUp(KeyCode.Escape)) {
				ExitItemPopup();
				
			}
		}
	}
	
	/// <summary>
	/// On a hit with buttons shown, it updates the hovered button, shows or hides the Go tooltip,
	/// then passes mouse input to CheckInput. On a miss, it closes a buttonless panel and clears
	/// hover and tooltip.
	/// </summary>
	private void UpdateRaycast() {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
  
        RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit, Mathf.Infinity, _layerMask)) {
			Transform objectHit = hit.transform;
			var objLayer = objectHit.gameObject.layer;
			
			if (!dontDisplayButton) {
				HoveredButton(objectHit);
				
				if (objLayer == _buttonLayer) {
					// Equal length plus Contains means the name is exactly "GoB"; every
					// button-name test in this file works the same way.
					if (objectHit.name.Length == "GoB".Length && objectHit.name.Contains("GoB")) {
						if (!_hoveredButtonName.Contains("Go")) {
							HoveredToolTipGO();
							_hoveredButtonName = "Go";
						}
					
					} else {
						_hoveredButtonName = string.Empty;
						_toolTipGO.SetActive(false);
					}
					
					CheckInput("Function");
				}
			}
		} else {
			if (dontDisplayButton) {
				dontDisplayButton = false;
				
				if (_button != null) {
					_button.ChangeImage(false);
				}
				ExitItemPopup();
			}
			
			ResetHoveredButton();
			
			_toolTipGO.SetActive(false);
			_hoveredButtonName = string.Empty;
		}
	}
	
	/// <summary>
	/// A click counts only on mouse release over the same button that took the press. The first
	/// press records that button, caches its name and sets _buttonHeldDown. It also scales the
	/// button when scaling is allowed and the button is filtered to this popup.
	/// </summary>
	protected override void CheckInput(string code) {
		if (Input.GetMouseButtonUp(0) 
				&& _heldDownButton != null 
				&& _heldDownButton.name.Length == _button.name.Length 
				&& _heldDownButton != null 
				&& _heldDownButton.name.Contains(_button.name)) {
			switch (code) {
				case "Function":
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, 
													WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, 
													true, 
													false);
					LClickedFunctionButton();
					break;
			}
		} else if (Input.GetMouseButtonDown(0) && !_buttonHeldDown) {
			_heldDownButton = _button;
			_heldDownButtonNameCache = _button.name;
			
			if (_button.allowScale && _button.filter == ButtonInfo.Filter.ItemPopupOnly) {
				StartCoroutine(ScaleButton(_button));
			}
			
			_buttonHeldDown = true;				
		}
	}
	
	/// <summary>
	/// Cancel just closes the panel. Go sets goClicked before closing, so the caller can see it
	/// once doneUpdate turns true.
	/// </summary>
	private void LClickedFunctionButton() {
		if (_button.name.Length == "CancelB".Length && _button.name.Contains("CancelB")) {
			ExitItemPopup();
		} else if (_button.name.Length == "GoB".Length && _button.name.Contains("GoB")) {
			goClicked = true;
			
			ExitItemPopup();
			
			_toolTipGO.SetActive(false);
		} 
	}
	
	/// <summary>
	/// Resets the hovered button image in buttonless mode, resets _hideQuantity and hover state,
	/// and moves the panel to y 9000 off screen. It then flips the public flags so input stops and
	/// callers see the close.
	/// </summary>
	public void ExitItemPopup() {
		if (dontDisplayButton) {
			dontDisplayButton = false;
			
			if (_button != null) {
				_button.ChangeImage(false);
			}
		}
		
		_hideQuantity = false;
		
		ResetHoveredButton();
		myTransform.position = new Vector3(960f, 9000f, 0);
		updateItemPopup = false;
		doneUpdate = true;
	}
	
	/// <summary>
	/// Clearing dontDisplayButton first makes ExitItemPopup skip its button image reset.
	/// </summary>
	public void UnEquipFromSpiritInfo() {
		dontDisplayButton = false;
		myTransform.position = new Vector3(960f, yPos, 0);
		ExitItemPopup();
	}
	
	public void HoveredToolTipGO() {
		if (currentItem.ItemType_ == Item.ItemType.Weapon) {
			tooltipTM.text = "Click to go to ^C00FF6BFF" + ((Equipment)currentItem).EquippedBy + "^CFFFFFFFF's\ninformation page";
		} else {
			tooltipTM.text = "Click to go to ^C00FF6BFF" + ((Equipment)currentItem).EquippedBy + "^CFFFFFFFF's\ninformation page";
		}
		tooltipTM.Commit();
		
		SetToolTip();
		
		// Example: a 230 wide tooltip whose start local x is 0 lands at 0 − 115 + 50 = −65, 50
		// below the Go button.
		_ttContainerTransform.localPosition = new Vector3(_ttStartLocalPos.x - (tooltipBorder.dimensions.x/2) + 50f, _goButtonParentGO.transform.localPosition.y - 50f, _ttContainerTransform.localPosition.z);
		
		_toolTipGO.SetActive(true);
	}
	
	/// <summary>
	/// Sizes border and background to the measured text plus 15 padding per side, then places the
	/// text 15 inside the left edge. Example: text 200 by 40 gives a 230 by 70 box, with the text
	/// at x −115 + 15 = −100.
	/// </summary>
	public void SetToolTip() {
		_toolTipGO.SetActive(true);
		Vector2 tmpVector = WSStatic.GetTextSize(tooltipTM);
		tmpVector.x += 30f;
		tmpVector.y += 30f;
		tooltipBorder.dimensions = tmpVector;
		tooltipBG.dimensions = tmpVector;

		_ttTMTransform.localPosition = new Vector3(-(tooltipBorder.dimensions.x/2) + 15f, -12.5f, 0);
	}
	
	/// <summary>
	/// Tracks the ButtonInfo under the pointer and highlights it only for ItemPopupOnly buttons.
	/// When the pointer reaches a differently named collider, it closes the panel in buttonless
	/// mode and unhighlights the old button. It then picks up the new collider's ButtonInfo, which
	/// may be null.
	/// </summary>
	protected override void HoveredButton (Transform _collider) {
		if (_button == null) {
			_button = _collider.GetComponent(typeof(ButtonInfo)) as ButtonInfo;
			
			if (_button != null && _button.filter == ButtonInfo.Filter.ItemPopupOnly) {
				_button.ChangeImage(true);
			}
		} else {
			if (_button.name.Length != _collider.name.Length || !_button.name.Contains(_collider.name)) {
				if (dontDisplayButton) {
					dontDisplayButton = false;
					
					_button.ChangeImage(false);
					ExitItemPopup();
				}
				
				if (_button != null) {
					_button.ChangeImage(false);
					_button = _collider.GetComponent(typeof(ButtonInfo)) as ButtonInfo;
					
					if (_button != null && _button.filter == ButtonInfo.Filter.ItemPopupOnly) {
						_button.ChangeImage(true);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Overridden with nothing; releases are resolved in CheckInput.
	/// </summary>
	protected override void UpdateLMouseUp() {
		
	}
}
