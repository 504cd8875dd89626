using UnityEngine;
using System.Collections;

/// <summary>
/// Base of the entrance scene handlers. The level's LevelManager calls Initialize with the chosen
/// level, and the subclass starts that level's story, tutorial or banter coroutine. Conversations
/// inside a level are wrapped as TurnSomeUIStuff(false), TurnThingsOn(), the conversation,
/// TurnThingsOff(), TurnSomeUIStuff(true).
/// </summary>
public class EntranceHandler : MonoBehaviour
{
    #region Constants
    /// <summary>
    /// The HUD sits at the top of the screen, which a 16:10 view raises by 120 units (the same
    /// shift Minichat applies to its bubbles).
    /// </summary>
    private const int Y_OFFSET_16_10 = 120;

    /// <summary>
    /// How far the HUD is moved while a conversation is showing, well outside the camera's view.
    /// </summary>
    private static readonly Vector3 OFF_CAMERA_OFFSET = new Vector3(0f, 10000f, 0f);
    #endregion

    #region Variables
    /// <summary>
    /// The level's conversation box.
    /// </summary>
    public Conversation _conversation;

    public ArrowGuideScript arrowGuide;

    /// <summary>
    /// The skill bar of the HUD (used by the first entrance's HUD tour).
    /// </summary>
    public Transform SkillContent;

    /// <summary>
    /// The LevelManager on the object tagged "LevelManager". Enemies are spawned as its children.
    /// </summary>
    [HideInInspector]
    public LevelManager levelManager;
    protected Transform _levelManagerTransform;

    /// <summary>
    /// Added to the y of HUD-anchored tutorial positions on a 16:10 view, 0 otherwise.
    /// </summary>
    protected int _yOffSet1610AspectRatio;

    protected WaitForSeconds _waitForPoint1Seconds;
    protected WaitForSeconds _waitForPoint5Seconds;
    protected WaitForSeconds _waitFor1Second;

    /// <summary>
    /// The HUD root (tag "UIContent"), found while it is active, and its place before being moved.
    /// </summary>
    private GameObject _uiContent;
    private Vector3 _uiContentPosition;
    private bool _uiContentMoved;
    #endregion

    #region Initialize
    /// <summary>
    /// Finds the level's objects and sets up the cached waits. Subclasses call this first.
    /// </summary>
    public virtual void Initialize(int levelChosen)
    {
        _waitForPoint1Seconds = new WaitForSeconds(0.1f);
        _waitForPoint5Seconds = new WaitForSeconds(0.5f);
        _waitFor1Second = new WaitForSeconds(1f);

        levelManager = (LevelManager)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
        _levelManagerTransform = levelManager.transform;

        if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10)
        {
            _yOffSet1610AspectRatio = Y_OFFSET_16_10;
        }
        else
        {
            _yOffSet1610AspectRatio = 0;
        }

        // Found now, while active: the tag search skips inactive objects.
        if (_uiContent == null)
        {
            _uiContent = GameObject.FindGameObjectWithTag("UIContent");
        }
    }
    #endregion

    #region Waiting
    /// <summary>
    /// Waits the given seconds of play time: time passing while the game is paused (strategic
    /// pause, pause menu, conversations) is not counted.
    /// </summary>
    protected IEnumerator WaitForActiveSeconds(float seconds)
    {
        float elapsed = 0f;
        while (elapsed < seconds)
        {
            yield return null;

            if (!WingedSakuraDefence.Instance.IsPaused)
            {
                elapsed += Time.deltaTime;
            }
        }
    }
    #endregion

    #region Conversation UI
    /// <summary>
    /// false moves the level HUD off camera and closes the mini chat bubbles, so only the
    /// conversation shows and no HUD button can be clicked; true brings the HUD back. The HUD is
    /// moved rather than deactivated, so its components can still be found while it is away.
    /// </summary>
    protected void TurnSomeUIStuff(bool on)
    {
        if (on)
        {
            if (_uiContentMoved && _uiContent != null)
            {
                _uiContent.transform.position = _uiContentPosition;
            }
            _uiContentMoved = false;
        }
        else
        {
            if (!_uiContentMoved && _uiContent != null)
            {
                _uiContentPosition = _uiContent.transform.position;
                _uiContent.transform.position = _uiContentPosition + OFF_CAMERA_OFFSET;
                _uiContentMoved = true;
            }
        }

        // Bubbles 1 and 2 reopen only once the level has begun and the game is not paused.
        PlayerController.Instance.miniChatHandler.SetNeedToClose(true);
    }

    /// <summary>
    /// Pauses the field and shows the conversation box.
    /// </summary>
    protected void TurnThingsOn()
    {
        WingedSakuraDefence.Instance.IsPaused = true;

        _conversation.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the conversation box and unpauses the field. Callers that saved an earlier pause state
    /// put it back afterwards.
    /// </summary>
    protected void TurnThingsOff()
    {
        _conversation.TurnObjectsOff();

        WingedSakuraDefence.Instance.IsPaused = false;
    }
    #endregion
}
