using UnityEngine;

/// <summary>
/// Class that handles what skill card the player uses.
/// </summary>
public class PlayerSpiritController : MonoBehaviour {
	
	/// <summary>
	/// To show on what tile the card would be placed.
	/// </summary>
	public AllySpiritPlacementIndicator allySpiritPlacementIndicator;
	
	/// <summary>
	/// For faster call coding.
	/// </summary>
	private Transform _allySpiritPlacementIndicatorTransform;
	
	/// <summary>
	/// PlayerController instance that is created by WingedSakuraDefence.
	/// </summary>
	private PlayerController _playerController;
	
	/// <summary>
	/// The just activated ally spirit name.
	/// </summary>
	private string _allySpiritName;
	
	/// <summary>
	/// The amount of spiritual energy The ally spirit took from the total energy.
	/// </summary>
	private int _spiritualEnergyUsed;
	
	/// <summary>
	/// The index of the ally spirit skill that was activated.
	/// </summary>
	private int _skillIndex;
	
	/// <summary>
	/// The index of the currently using ally spirit.
	/// </summary>
	private int _usingSkillIndex;
	
	/// <summary>
	/// If the player is pressing a raycast trigger key. Activates prepare raycast and stop raycast.
	/// </summary>
	private bool _isPerformingRayCast;
	
	/// <summary>
	/// Where to plot an ally spirit card.
	/// </summary>
	private Vector3 _spawnPosition;
	
	/// <summary>
	/// The mask layer for perfoming a raycast.
	/// </summary>
	private LayerMask _hitOnlyTileMask;
	
	/// <summary>
	/// The row number used to plot the card. 
	/// </summary>
	private int _rowNumber;
	
	/// <summary>
	/// The sorting layer used to place the card.
	/// </summary>
	private string _sortingLayer;
	
	/// <summary>
	/// Player Skill controller for interaction.
	/// </summary>
	private PlayerSkillController playerSkillController;
	
	/// <summary>
	/// Each player's spirit has its own cooldown handler.
	/// </summary>
	private CooldownHandler[] _cdSpiritHandlers;
	
	/// <summary>
	/// The Player left clicked on the screen.
	/// </summary>
	private bool _hasLeftClicked;
	
	/// <summary>
	/// The Player has created PlayerSpiritController
	/// </summary>
	[HideInInspector]
	public bool HasStarted;
	
	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="PlayerSpiritController"/> is performing ray cast.
	/// </summary>
	/// <value><c>true</c> if is performing ray cast; otherwise, <c>false</c>.</value>
	public bool IsPerformingRayCast
	{
		get { return _isPerformingRayCast; }
		// Setting this to false also runs StopRayCast, which clears the camera selection and hides
		// the indicator. Setting it to true only sets the flag: no select sound and no camera
		// selection, unlike PrepareRayCast.
		set
		{
			_isPerformingRayCast = value;
			if (!_isPerformingRayCast)
			{
				StopRayCast();
			}
		}
	}
	
	/// <summary>
	/// Manual this instance.
	/// </summary>
	public void ManualStart()
	{
		// Must run before the first Update. Update reads _playerController and _cdSpiritHandlers,
		// which stay null until this method has run.
		_playerController = PlayerController.Instance;
		playerSkillController = _playerController.GetPlayerSkillControllerComponent();
		_allySpiritPlacementIndicatorTransform = allySpiritPlacementIndicator.transform;
		_isPerformingRayCast = false;
		_spawnPosition = Vector3.zero;
		_allySpiritName = string.Empty;
		_spiritualEnergyUsed = 0;
		// Starting both at -1 makes the first PerformRayCastForCard see a changed index and load
		// the indicator sprite.
		_skillIndex = _usingSkillIndex = -1;
		_hitOnlyTileMask = 1 << LayerMask.NameToLayer("Tile");
		int index = 0;
		// Eight slots, one per key binding in Update. More than eight entries in AllySpiritList_
		// would overflow this array; fewer leave the trailing slots null.
		_cdSpiritHandlers = new CooldownHandler[8];
		foreach (AllySpirit allySpirit in _playerController.Player.ActiveSpirits.AllySpiritList_)
		{
			if (allySpirit.Name_ != "Empty")
			{
				// The handler name is the spirit name plus " CD". UpdateRClick finds a placed
				// spirit's handler by that prefix.
				_cdSpiritHandlers[index] = new CooldownHandler(allySpirit.Name_ + " CD", 0, allySpirit.GetCD());
			}
			else
			{
				// "Empty" slots have no handler, so every loop over _cdSpiritHandlers must skip
				// nulls.
				_cdSpiritHandlers[index] = null;
			}
			++index;
		}
		HasStarted = true;
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()
	{
		// Cooldowns keep ticking even while DisableKeys blocks input.
		UpdateCDHandlers();
		if (!_playerController.DisableKeys) {
			// Slots 0–3 and 4–7 come from two key sets. The index is the position in
			// AllySpiritList_.
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot1, 0);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot2, 1);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot3, 2);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot4, 3);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot1_2, 4);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot2_2, 5);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot3_2, 6);
			CheckInput(WingedSakuraDefence.Instance.GameOptionsAndSettings.SpiritSkillSlot4_2, 7);

			if (_isPerformingRayCast) {
				PerformRayCastForCard();
				PerformSkillInput();

				if (Input.GetKeyDown(KeyCode.Escape) && !WingedSakuraDefence.Instance.DisablePause) {
					StopRayCast();
				}
			}

			UpdateRClick();
		}
	}

	/// <summary>
	/// Right-click release while paused takes back a placed card that is not yet on the field and
	/// has zero SummonTime. It resets that slot's cooldown, refunds its energy, destroys it and
	/// clears occupiedBy.
	/// </summary>
	private void UpdateRClick() {
		if (Input.GetMouseButtonUp (1) && WingedSakuraDefence.Instance.IsPaused) {
			// From the cursor current position perform a raycast.
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast (ray, out hitInfo, Mathf.Infinity, _hitOnlyTileMask)) {
				TileGenerator hitTile = (TileGenerator)hitInfo.transform.GetComponent (typeof(TileGenerator));
				if (hitTile.occupied && hitTile.occupiedBy != null && !hitTile.occupiedBy.IsOnField) {
					if (Mathf.Approximately (hitTile.occupiedBy.SummonTime, 0)) {
						int nameLength = hitTile.occupiedBy.Name.Length;
						foreach (CooldownHandler cooldownHandler in _cdSpiritHandlers) {
							// A handler matches when its name is longer than the spirit name and
							// starts with it, so "Arc" matches "Arc CD". Only the first match is
							// refunded.
							if (cooldownHandler != null && cooldownHandler.Name.Length > nameLength && cooldownHandler.Name.Substring (0, nameLength).Equals (hitTile.occupiedBy.Name)) {
								cooldownHandler.Cooldown = 0;
								_playerController.SpiritualEnergy += hitTile.occupiedBy.SpiritualEnergy;
								Destroy (hitTile.occupiedBy.gameObject);
								hitTile.occupiedBy = null;
								break;
							}
						}
					} else if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX) {
						WSAudioManager.Instance.PlaySFX (WSAudioManager.SfxAudioName.cd_error,
						                                 WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Updates the CD handlers.
	/// </summary>
	private void UpdateCDHandlers()
	{
		foreach(CooldownHandler cooldownHandler in _cdSpiritHandlers)
		{
			if (cooldownHandler != null)
			{
				cooldownHandler.UpdateCD();
			}
		}
	}
	
	/// <summary>
	/// Gets the cooldown handler.
	/// </summary>
	/// <returns>The cooldown handler.</returns>
	/// <param name="skillIndex_">Skill index.</param>
	public CooldownHandler GetCooldownHandler(int skillIndex_)
	{
		// No bounds or null check. The index must be 0–7, and an "Empty" slot returns null.
		return _cdSpiritHandlers[skillIndex_];
	}
	
	/// <summary>
	/// Activates the spirit from index.
	/// </summary>
	public bool ActivateSpiritFromIndex(int skillIndex_)
	{
		// Cancels skill targeting first, so only one placement mode is armed at a time.
		if (playerSkillController.IsPerformingRayCast)
		{
			playerSkillController.IsPerformingRayCast = false;
		}
		if (_playerController.BeginLevel && !_playerController.DisableKeys)
		{
			_allySpiritName = _playerController.Player.ActiveSpirits.AllySpiritList_[skillIndex_].Name_;
			// The "Empty" test comes first, so the short-circuit never touches the null handler of
			// an empty slot.
			if(!_allySpiritName.Equals("Empty") && _cdSpiritHandlers[skillIndex_].IsReady())
			{
				_spiritualEnergyUsed = _playerController.Player.ActiveSpirits.AllySpiritList_[skillIndex_].GetSE();
				// Energy is only checked here. It is taken in PerformSkillInput once the card
				// lands on a tile.
				if(_playerController.SpiritualEnergy >= _spiritualEnergyUsed)
				{
					PrepareRayCast();
					// PerformSkillInput later uses this slot to put the card on cooldown.
					_skillIndex = skillIndex_;
					return true;
				}
				else if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
				{
					WSAudioManager.Instance.PlaySFX (WSAudioManager.SfxAudioName.cd_error,
					                                 WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
				}
			}
			else
			{
				if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
				{
					WSAudioManager.Instance.PlaySFX (WSAudioManager.SfxAudioName.cd_error,
					                                 WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
				}
				// An empty slot or a slot still on cooldown also cancels any placement in
				// progress.
				StopRayCast();
			}
		}
		return false;
	}
	
	/// <summary>
	/// Checks for input from key events.
	/// </summary>
	/// <param name="keyCode_">Key code.</param>
	/// <param name="skillIndex_">Skill index.</param>
	private void CheckInput(KeyCode keyCode_, int skillIndex_)
	{
		if(Input.GetKeyDown(keyCode_))
		{
			ActivateSpiritFromIndex(skillIndex_);
		}
	}
	
	/// <summary>
	/// Prepares the ray cast.
	/// </summary>
	private void PrepareRayCast()
	{
		WSAudioManager.Instance.PlaySFX (WSAudioManager.SfxAudioName.select_icon,
		                                 WingedSakuraDefence.Instance.GameOptionsAndSettings.Select_Icon, true, false);
		_isPerformingRayCast = true;
		((DragClickCamera)Camera.main.GetComponent(typeof(DragClickCamera))).Selected = true;
	}
	
	/// <summary>
	/// Stops the ray cast.
	/// </summary>
	private void StopRayCast()
	{
		tk2dCamera.Instance.GetComponent<DragClickCamera>().Selected = false;
		_isPerformingRayCast = false;
		allySpiritPlacementIndicator.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Performs the skill input.
	/// </summary>
	private void PerformSkillInput()
	{
		if(Input.GetMouseButtonUp(0))
		{
			// From the cursor current position perform a raycast.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity, _hitOnlyTileMask))
			{
				TileGenerator hitTile = (TileGenerator)hitInfo.transform.GetComponent(typeof(TileGenerator));
				if(!hitTile.occupied)
				{
					// Check if the tiles is a tile
					if(hitInfo.transform.name.Length >= 4 && hitInfo.transform.name.Substring(0, 4).Equals("Tile"))
					{
						// Plot the card in the tile.
						_spawnPosition = hitInfo.transform.position;
						// Everything after "Tile" must parse as an integer, or Convert.ToInt32
						// throws.
						int hitTileNumfromName = System.Convert.ToInt32(hitInfo.transform.name.Substring(4));
						// Depending on which tile in the numbers, the row number and sorting layer is calcuated and set.
						// Row 1
						if(hitTileNumfromName >= 60 && hitTileNumfromName <= 74)
						{
							_sortingLayer = "Row1";
							_rowNumber = 1;
						}
						else if(hitTileNumfromName >= 79 && hitTileNumfromName <= 93)
						{
							_sortingLayer = "Row2";
							_rowNumber = 2;
						}
						else if(hitTileNumfromName >= 98 && hitTileNumfromName <= 112)
						{
							_sortingLayer = "Row3";
							_rowNumber = 3;
						}
						else if(hitTileNumfromName >= 117 && hitTileNumfromName <= 132)
						{
							_sortingLayer = "Row4";
							_rowNumber = 4;
						}
						else
						{
							_sortingLayer = "Row5";
							_rowNumber = 5;
						}
					}
				}
				else if (WingedSakuraDefence.Instance.GameOptionsAndSettings.CDErrorSFX)
				{
					WSAudioManager.Instance.PlaySFX (WSAudioManager.SfxAudioName.cd_error,
					                                 WingedSakuraDefence.Instance.GameOptionsAndSettings.CD_Error, true, false);
				}
			}
			
			// _spawnPosition is set only when a free tile was hit on this click, so zero here
			// means nothing to place.
			if(_spawnPosition != Vector3.zero)
			{
				// Instantiate the ally spirit prefab at the plot position.
				GameObject allySpriritGO = Instantiate(ReusableObjects.Instance.GetAllySpiritPrefab(_allySpiritName), 
				                                       _spawnPosition, Quaternion.identity) as GameObject;
				allySpriritGO.transform.parent = _playerController.AlliesInPlayfieldContainer.transform;
				Vector3 faceDirection = Vector3.zero;
				faceDirection = new Vector3(1.0f, 0.0f, 0.0f);

				Spirit spirit = (Spirit)allySpriritGO.GetComponent(typeof(Spirit));
				// Reusing hitInfo is only valid because the non-zero check above implies the
				// raycast hit this frame.
				spirit.tile = (TileGenerator)hitInfo.transform.GetComponent(typeof(TileGenerator));
				spirit.tile.occupied = true;
				spirit.tile.occupiedBy = spirit;
				spirit.renderer.sortingOrder = spirit.tile.sortingOrder;
				
				spirit.FacingDirection = faceDirection;
				spirit.OnRowNumber = _rowNumber;
				spirit.renderer.sortingLayerName = _sortingLayer;

				// Revert this variable back to zero for checking purpose the next time an ally spirit is activated.
				_spawnPosition = Vector3.zero;
				
				// Use player energy to activate the ally spirit.
				_playerController.SpiritualEnergy -= _spiritualEnergyUsed;
				_spiritualEnergyUsed = 0;
				
				// Put the ally spirit card on full cooldown.
				_cdSpiritHandlers[_skillIndex].SetCDToMax();

				// Play SFX
				if (WingedSakuraDefence.Instance.IsPaused) {
					// Only placements made while paused get their own sound.
					WSAudioManager.Instance.PlaySFX (WSAudioManager.SfxAudioName.spause_place, WingedSakuraDefence.Instance.GameOptionsAndSettings.SPause_Place, true, false);
				}

				// Stops performing raycast and remove the cursor pointer.
				StopRayCast();
			}
		}
	}
	
	/// <summary>
	/// Resets the cooldown.
	/// </summary>
	public void ResetCooldown()
	{
		// Makes every non-empty slot usable at once.
		foreach(CooldownHandler cooldownHandler in _cdSpiritHandlers)
		{
			if(cooldownHandler != null)
			{
				cooldownHandler.Cooldown = 0;
			}
		}
	}
	
	/// <summary>
	/// Performs the ray cast for plotting the ally spirit.
	/// </summary>
	public void PerformRayCastForCard()
	{
		// From the cursor perform a raycast.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo;
		if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity, _hitOnlyTileMask))
		{
			Vector3 tempPos = Vector3.zero;
			Transform tileTransform = hitInfo.transform;
			// Position the corner of the card to the center of the tile.
			tempPos = tileTransform.position + new Vector3((WSStatic.TILE_WIDTH/2), (WSStatic.TILE_HEIGHT/2), 0.0f);
			string skillName = _playerController.Player.ActiveSpirits.AllySpiritList_[_skillIndex].Name_;
			
			// The sprite is looked up by spirit name only when the slot changes, not every frame.
			if(_usingSkillIndex != _skillIndex)
			{
				_usingSkillIndex = _skillIndex;
				allySpiritPlacementIndicator.ChangeSpriteImage(
					(string)WingedSakuraDefence.Instance.InvokeMethod(skillName, "GetImageName"));
			}

			// Subtracting the scaled bound centre cancels the sprite's own pivot offset. z keeps
			// the indicator at its current depth.
			tempPos.x -= allySpiritPlacementIndicator.Bound.center.x * allySpiritPlacementIndicator.GetScale().x;
			tempPos.y -= allySpiritPlacementIndicator.Bound.center.y * allySpiritPlacementIndicator.GetScale().y;
			tempPos.z = _allySpiritPlacementIndicatorTransform.position.z;
			allySpiritPlacementIndicator.RenderAt(tempPos, tileTransform.position, skillName);
			if(!allySpiritPlacementIndicator.gameObject.activeSelf)
			{
				allySpiritPlacementIndicator.gameObject.SetActive(true);
			}
		}
		else
		{
			// Moving off the tiles only hides the indicator; placement stays armed.
			if(allySpiritPlacementIndicator.gameObject.activeSelf)
			{
				allySpiritPlacementIndicator.gameObject.SetActive(false);
			}
		}
	}
}
