using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of the hub scene handlers (Base, Room, Library) and of the dialogue scenes. The scene's
/// object tagged "Handler" carries it; WSBaseRaycast asks it about open menus and opens them by
/// button name. During cutscenes the clickable hub buttons are moved off camera.
/// </summary>
public class Handler : MonoBehaviour
{
    #region Constants
    /// <summary>
    /// The hub's menu button and background (scene change) button layers, as in WSRaycast.
    /// </summary>
    private const int MENU_BUTTON_LAYER = 13;
    private const int BG_BUTTON_LAYER = 19;

    /// <summary>
    /// How far the buttons are moved, well outside the camera's view.
    /// </summary>
    private static readonly Vector3 OFF_CAMERA_OFFSET = new Vector3(0f, 10000f, 0f);
    #endregion

    #region Variables
    private FadeController _cachedFadeController;

    /// <summary>
    /// The buttons moved off camera and their positions before the move.
    /// </summary>
    private readonly List<Transform> _translatedButtons = new List<Transform>();
    private readonly List<Vector3> _translatedButtonPositions = new List<Vector3>();
    #endregion

    #region Properties
    /// <summary>
    /// The FadeController on the main camera. Fetched in Awake, or on first use when a subclass
    /// hides Awake.
    /// </summary>
    protected FadeController _fadeController
    {
        get
        {
            if (_cachedFadeController == null)
            {
                FindFadeController();
            }
            return _cachedFadeController;
        }
    }

    public FadeController fadeController
    {
        get { return _fadeController; }
    }

    private void FindFadeController()
    {
        if (Camera.main != null)
        {
            _cachedFadeController = (FadeController)Camera.main.GetComponent(typeof(FadeController));
        }
    }
    #endregion

    #region Monobehavior Methods
    protected virtual void Awake()
    {
        FindFadeController();
    }

    protected virtual void Start()
    {
    }
    #endregion

    #region Menu Methods
    /// <summary>
    /// Shows or hides the menu named by the clicked button. Handler itself has no menus.
    /// </summary>
    public virtual void SetMenuVisible(string objectName, bool isVisible)
    {
    }

    /// <summary>
    /// True while one of this scene's menus is open. Handler itself has no menus.
    /// </summary>
    public virtual bool IsAMenuActive()
    {
        return false;
    }
    #endregion

    #region Button Methods
    /// <summary>
    /// true moves every active menu and background button off camera, so nothing can be clicked
    /// during a cutscene; false puts the moved buttons back where they were.
    /// </summary>
    protected void TranslateButtonsOffCamera(bool offCamera)
    {
        if (offCamera)
        {
            if (_translatedButtons.Count > 0)
            {
                return;
            }

            List<Transform> buttons = new List<Transform>();
            foreach (GameObject go in (GameObject[])FindObjectsOfType(typeof(GameObject)))
            {
                if (go.activeInHierarchy && (go.layer == MENU_BUTTON_LAYER || go.layer == BG_BUTTON_LAYER))
                {
                    buttons.Add(go.transform);
                }
            }

            // A button inside another moved button travels with its parent.
            foreach (Transform button in buttons)
            {
                if (!HasAncestorIn(button, buttons))
                {
                    _translatedButtons.Add(button);
                    _translatedButtonPositions.Add(button.localPosition);
                    button.localPosition = button.localPosition + OFF_CAMERA_OFFSET;
                }
            }
        }
        else
        {
            for (int i = 0; i < _translatedButtons.Count; i++)
            {
                if (_translatedButtons[i] != null)
                {
                    _translatedButtons[i].localPosition = _translatedButtonPositions[i];
                }
            }
            _translatedButtons.Clear();
            _translatedButtonPositions.Clear();
        }
    }

    private static bool HasAncestorIn(Transform button, List<Transform> buttons)
    {
        for (Transform parent = button.parent; parent != null; parent = parent.parent)
        {
            if (buttons.Contains(parent))
            {
                return true;
            }
        }
        return false;
    }
    #endregion
}
