using UnityEngine;

/// <summary>
/// The in-level pause menu. LevelUIListener shows and hides pauseMenuContent; the options button
/// opens the game's options menu over it, and the menu comes back when the options close.
/// </summary>
public class PauseMenuListener : MonoBehaviour
{
    /// <summary>
    /// The pause menu's buttons (ResumeButton, OptionButton, RestartButton, LobbyButton,
    /// QuitButton), hidden while a popup or the options menu is over it.
    /// </summary>
    public GameObject pauseMenuContent;

    /// <summary>
    /// True while the options menu opened from here is up.
    /// </summary>
    private bool _isOptionsOpen;

    void Update()
    {
        if (_isOptionsOpen && !WingedSakuraDefence.Instance.optionsMenu.activeSelf)
        {
            _isOptionsOpen = false;
            pauseMenuContent.SetActive(true);
        }
    }

    public void OptionsButtonClicked()
    {
        pauseMenuContent.SetActive(false);
        WingedSakuraDefence.Instance.optionsMenu.SetActive(true);
        _isOptionsOpen = true;
    }
}
