/*
 * Runs an exit menu that sits beside the pause menu. OnEnable hooks three button handlers and
 * OnDisable removes them. In the tutorial the quit-level button is left unhooked, and Start dims
 * its graphic to half alpha. Cancel or Escape shows the pause menu again and hides this one. Quit
 * level stops audio, flags a screen transition and fades to the "Base" scene, while exit game
 * quits the application.
 */
using UnityEngine;

public class ExitMenuListener : MonoBehaviour {

    public tk2dUIItem quitLevelButton;
    public tk2dUIItem cancelButton;
    public tk2dUIItem exitGameButton;
    public GameObject pauseMenu;
    public GameObject pauseText;
    public Alpha returnToBaseButton;

    // Use this for initialization
    void Start() {
        if (WingedSakuraDefence.Instance.IsTutorial) {
            returnToBaseButton.AlphaValue = 0.5f;
        }
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Escape acts as Cancel, and only while this menu is active, since Update runs only
            // then.
            CancelButtonClicked();
        }
    }

    private void OnEnable() {
        if (!WingedSakuraDefence.Instance.IsTutorial) {
            quitLevelButton.OnClick += QuitLevelButtonClicked;
        }
        cancelButton.OnClick += CancelButtonClicked;
        exitGameButton.OnClick += ExitGameButtonClicked;
    }

    private void OnDisable() {
        if (!WingedSakuraDefence.Instance.IsTutorial) {
            quitLevelButton.OnClick -= QuitLevelButtonClicked;
        }
        cancelButton.OnClick -= CancelButtonClicked;
        exitGameButton.OnClick -= ExitGameButtonClicked;
    }

    void QuitLevelButtonClicked() {
        // Clear the audio manager
        WSAudioManager.Instance.StopAllAudioSources();

        WingedSakuraDefence.Instance.TransitioningScreen = true;
        pauseText.SetActive(false);
        PlayerController.Instance.BeginLevel = false;
        Camera.main.GetComponent<FadeController>().FadeLevelOut("Base");
        // Deactivating runs OnDisable, which unhooks the handlers.
        gameObject.SetActive(false);
    }

    void CancelButtonClicked() {
        pauseMenu.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }

    void ExitGameButtonClicked() {
        Application.Quit();
    }
}
