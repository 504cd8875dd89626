/*
 * Drives the in-level pause menu buttons by raycasting layer 22 each frame and dispatching
 * releases by button name. Restart, Quit and Lobby open the shared yes/no popup and record the
 * pending action in yesNoInited. Update performs that action when yes is clicked, or restores the
 * pause menu if the popup closes without a yes. Buttons that do not apply to the current mode are
 * dimmed to half alpha, and their parent collider is disabled so the raycast cannot hit them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelRayCastForButtons : WSRaycast {

	public PauseMenuListener pauseModeListener;
	public LevelUIListener levelUIListener;
	
	private int _rayCastLayer = 0;
	/// <summary>
	/// Pending confirmation: empty when there is none, an action name ("Restart", "Lobby",
	/// "LobbySurvival", "Quit") while the popup is open, and "Clicked" after yes until the popup
	/// closes.
	/// </summary>
	private string yesNoInited;
	
	//assign the 'buttons' gameobject in YesNoPopup of inspector
	public BuySellConfirmation yesNoPopup;

	public tk2dBaseSprite spauseButtonSprite;
	public tk2dBaseSprite restartButtonSprite;
	public tk2dBaseSprite lobbyButtonSprite;
	
	protected void Awake() {
		base.Awake();

		// Only colliders on layer 22 are hit by the raycast in Update.
		_rayCastLayer = 1 << 22;
		yesNoInited = string.Empty;
		
		// Insane mode disables the SPause button and Survival disables Restart.
		if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Insane) {
			var color = spauseButtonSprite.color;
			color.a = 0.5f;
			spauseButtonSprite.color = color;
			
			spauseButtonSprite.transform.parent.gameObject.collider.enabled = false;
		}
		
		if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival) {
			var color = restartButtonSprite.color;
			color.a = 0.5f;
			restartButtonSprite.color = color;
			
			restartButtonSprite.transform.parent.gameObject.collider.enabled = false;
		}
	}
	void Start() {
		StartCoroutine(CheckIfTutorial());
	}
	/// <summary>
	/// Checks the tutorial flag half a second after Start, then dims and disables the lobby button
	/// the same way.
	/// </summary>
	IEnumerator CheckIfTutorial() { 
		yield return new WaitForSeconds(0.5f);
		if (WingedSakuraDefence.Instance.IsTutorial) {
			var color = lobbyButtonSprite.color;
			color.a = 0.5f;
			lobbyButtonSprite.color = color;
			
			lobbyButtonSprite.transform.parent.gameObject.collider.enabled = false;
		}
	}
	protected void Update() {
		// Yes is acted on only while no screen transition is running; both follow-up methods set
		// TransitioningScreen.
		if (yesNoPopup.yesClicked && !WingedSakuraDefence.Instance.TransitioningScreen) {
		
			if (yesNoInited.Equals("Restart")) {
				RestartButtonClicked();
				
				//restart the level					
			} else if (yesNoInited.Equals("Lobby")) {
				LobbyButtonClicked();
				
				//go to the lobby
			} else if (yesNoInited.Equals("LobbySurvival")) {
				if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival) {
					LevelManager lm = (LevelManager)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
					if (lm != null) {
						// Example: closing at WaveCounter 12 saves 11 as the highest wave for the
						// current mode. A new Hard survival game from the first entrance is then
						// started before going to the lobby.
						PlayerController.Instance.Player.SaveHighestWave(
								WingedSakuraDefence.Instance.LevelMode, 
								lm.WaveCounter - 1);
					}
					
					PlayerController.Instance.Player.StartNewSurvivalGame(Modes.LevelModes.Hard, LevelSelectMenu.Entrance.FirstEntrance);

				}
				
				LobbyButtonClicked();
				
				//go to the lobby
			} else if (yesNoInited.Equals("Quit")) {
				Application.Quit();
			}
			
			yesNoPopup.yesClicked = false;
			yesNoInited = "Clicked";
		}
	
		// Once the popup has closed, a pending name that never became "Clicked" means no yes was
		// given, so the pause menu content comes back. Either way the pending state is cleared.
		if (!yesNoPopup.gameObject.activeSelf && !string.IsNullOrEmpty(yesNoInited)) {
			if (!yesNoInited.Equals("Clicked")) {
				pauseModeListener.pauseMenuContent.SetActive(true);
			}
			
			yesNoInited = string.Empty;
		}
		
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
  
        RaycastHit hit;
		if (Physics.Raycast(ray, out hit, Mathf.Infinity, _rayCastLayer)) {
			Transform objectHit = hit.transform;
		
			HoveredButton(objectHit);
			CheckInput("Function");
		} else {
			ResetHoveredButton();
		}
		
		base.Update();
	}
	
	/// <summary>
	/// An action runs on mouse release only over the button that took the press, matched by exact
	/// name.
	/// </summary>
	protected override void CheckInput(string code) {
		if (Input.GetMouseButtonUp(0) 
				&& _heldDownButton != null 
				&& _heldDownButton.name.Length == _button.name.Length 
				&& _heldDownButton != null 
				&& _heldDownButton.name.Contains(_button.name)) {
			if (_button.name.Length == "SPauseButton".Length && _button.name.Contains("SPauseButton")) {
				// The SPause button does nothing until the level has begun.
				if (PlayerController.Instance.BeginLevel) {
					levelUIListener.SPauseButtonClicked();
				}
			} else if (_button.name.Length == "OptionButton".Length && _button.name.Contains("OptionButton")) {
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, 
												WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, 
												true, 
												false);
				pauseModeListener.OptionsButtonClicked();
			} else if (_button.name.Length == "RestartButton".Length && _button.name.Contains("RestartButton")) {
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, 
												WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, 
												true, 
												false);
				yesNoPopup.InitYesNo("Restart the Level?", Color.white, string.Empty, true, true);
			
				pauseModeListener.pauseMenuContent.SetActive(false);
				yesNoInited = "Restart";
			} else if (_button.name.Length == "ResumeButton".Length && _button.name.Contains("ResumeButton")) {
				levelUIListener.PauseButtonClicked();
			} else if (_button.name.Length == "QuitButton".Length && _button.name.Contains("QuitButton")) {
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, 
												WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, 
												true, 
												false);
				yesNoPopup.InitYesNo("Quit the Game?", Color.white, @"You will lose all unsaved
progress.", true, true);

				pauseModeListener.pauseMenuContent.SetActive(false);
				yesNoInited = "Quit";
			} else if (_button.name.Length == "LobbyButton".Length && _button.name.Contains("LobbyButton")) {
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.menu_click, 
												WingedSakuraDefence.Instance.GameOptionsAndSettings.Menu_Click, 
												true, 
												false);
				
				// In Survival the lobby confirmation warns about the reset and arms the
				// "LobbySurvival" path, which saves the wave before leaving.
				if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival) {
					yesNoPopup.InitYesNo("Return to Room?", Color.white, @"Your Survival Mode progress
will reset.", true, true);
			
					yesNoInited = "LobbySurvival";
				} else {
					yesNoPopup.InitYesNo("Return to Room?", Color.white, string.Empty, true, true);
			
					yesNoInited = "Lobby";
				}
				
				pauseModeListener.pauseMenuContent.SetActive(false);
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
	/// Overridden with nothing; releases are handled in CheckInput.
	/// </summary>
	protected override void UpdateLMouseUp() {
		
	}
	
	/// <summary>
	/// Marks a screen transition, stops all audio and fades out to reload the current scene. It
	/// then turns off BeginLevel and the player controllers.
	/// </summary>
	public void RestartButtonClicked() {
		WingedSakuraDefence.Instance.TransitioningScreen = true;
		WSAudioManager.Instance.StopAllAudioSources();
		((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOutFromCurrentAlpha(Application.loadedLevelName);
		
		PlayerController.Instance.BeginLevel = false;
		
		PlayerController.Instance.ActivateControllers(false);
	}
	
	/// <summary>
	/// Same sequence as RestartButtonClicked, but fades to the "Room" scene.
	/// </summary>
	public void LobbyButtonClicked() {
		WingedSakuraDefence.Instance.TransitioningScreen = true;
		WSAudioManager.Instance.StopAllAudioSources();
		((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOutFromCurrentAlpha("Room");
		
		PlayerController.Instance.BeginLevel = false;
		PlayerController.Instance.ActivateControllers(false);
	}
}
