using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the library's chapter-two cutscenes. A cutscene only runs when both the story event and
/// the Cutscene key match; in every other case the scene just fades in.
/// </summary>
public class LibraryHandler : Handler
{
    /// <summary>
    /// The conversation object
    /// </summary>
    public Conversation _conversation;

    /// <summary>
    /// The characters
    /// </summary>
    public List<tk2dUIItem> _characters;

    /// <summary>
    /// The background image
    /// </summary>
    public tk2dSprite backgroundImg;

    /// <summary>
    /// The cg handler
    /// </summary>
    public CGHandler cgHandler;

    /// <summary>
    /// Start this instance.
    /// </summary>
    protected void Start()
    {
        base.Start();

        // This relies on the order of the StoryEvents values. Any event ranked before
        // After_SE_Level1 skips the chapter-two checks.
        if (PlayerController.Instance.Player.StoryEvent >= PlayerCharacter.StoryEvents.After_SE_Level1)
        {
            ChapterTwoEvents();
        }
        else
        {
            this._fadeController.FadeIn(0.5f, 0f);
        }
    }

    /// <summary>
    /// Chapters the two events.
    /// </summary>
    private void ChapterTwoEvents()
    {
        // Only these three events can start a cutscene. A matching event with a different Cutscene
        // key falls back to the plain fade-in.
        switch (PlayerController.Instance.Player.StoryEvent)
        {
            case PlayerCharacter.StoryEvents.After_SE_Level1:
                // Equals is called on Cutscene, so Cutscene must not be null when the story event
                // is one of these three.
                if (PlayerController.Instance.Player.Cutscene.Equals("AfterSE1Library"))
                    this.StartCoroutine(AfterSELevel1());
                else
                    this._fadeController.FadeIn(0.5f, 0f);
                break;

            case PlayerCharacter.StoryEvents.After_SE_Level3:
                if (PlayerController.Instance.Player.Cutscene.Equals("AfterSE3"))
                    this.StartCoroutine(AfterSELevel3());
                else
                    this._fadeController.FadeIn(0.5f, 0f);
                break;

            case PlayerCharacter.StoryEvents.After_SE_Level6:
                if (PlayerController.Instance.Player.Cutscene.Equals("AfterSE6Library"))
                    this.StartCoroutine(AfterSELevel6());
                else
                    this._fadeController.FadeIn(0.5f, 0f);
                break;

            default:
                this._fadeController.FadeIn(0.5f, 0f);
                break;
        }
    }

    /// <summary>
    /// Sets the menu visible.
    /// </summary>
    /// <param name="objectName">Name of the object.</param>
    /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
    public override void SetMenuVisible(string objectName, bool isVisible)
    {
        // NOTE: Not Applicable
    }

    /// <summary>
    /// Determines whether [is a menu active].
    /// </summary>
    /// <returns>
    ///   <c>true</c> if [is a menu active]; otherwise, <c>false</c>.
    /// </returns>
    public override bool IsAMenuActive()
    {
        // NOTE: Not Applicable
        return false;
    }

    #region Scripts After Battle Event
    /// <summary>
    /// Afters the SELEVEL1.
    /// </summary>
    /// <returns></returns>
    private IEnumerator AfterSELevel1()
    {
        // NOTE: Disables the Esc button
        WSBaseRaycast.DisableEscapeKey = true;
        //NOTE: Transle the buttons off screen
        TranslateButtonsOffCamera(true);
        
        // NOTE: Fades out the scene
        this._fadeController.FadeOut(1f, 1f, 810);

        // Waits for the current fade tween to end
        while (!this._fadeController.TweenComplete)
        {
            // Checks once per frame until the fade-out to black has finished.
            yield return null;
        }

        // NOTE: Turns the backgournd off
        backgroundImg.gameObject.SetActive(false);

        // NOTE: Tweens the cg in
        this.cgHandler.TweenCutsceneIn(5, 0f);

        // NOTE: Turns the conversation GO off
        this._conversation.TurnObjectsOff();

        // NOTE: Fades the scene in
        this._fadeController.FadeIn(5f, 0f);
        // The 5 second fade-in must finish before input is read, so a key pressed during the fade
        // does not skip the CG.
        while (!this._fadeController.TweenComplete)
        {
            yield return null;
        }

        // Wait for input
        while (!Input.anyKeyDown && !Input.GetMouseButtonUp(0))
        {
            // Either any key press or a left mouse button release moves on from the CG.
            yield return null;
        }

        // NOTE: Fades out the cg
        this._fadeController.FadeOut(1f, 1f, 810);

        // Waits for the current fade tween to end
        while (!this._fadeController.TweenComplete)
        {
            yield return null;
        }

        // NOTE: Tweens the cg out
        this.cgHandler.TweenCutsceneOut(0f);

        // NOTE: Turns the backgournd on
        backgroundImg.gameObject.SetActive(true);

        // Convesation Script
        yield return this.StartCoroutine(this._conversation.Initialize(ChapterTwoScripts.Part4_ChapterTwo()));

        // Save the Data.
        PlayerController.Instance.Player.Cutscene = string.Empty;
        // Clearing Cutscene and moving to Begin_SE_Level2 means no case in ChapterTwoEvents
        // matches anymore, so this cutscene does not play again on the next visit.
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level2;

        //NOTE: Translate the buttons back on screen
        TranslateButtonsOffCamera(false);
        this._conversation.TurnObjectsOff();
        // Starts the level change only after the save data and buttons have been restored.
        this._fadeController.FadeLevelOut("Base");

        // NOTE: Enables the Esc button
        WSBaseRaycast.DisableEscapeKey = false;
    }

    /// <summary>
    /// Afters the SELEVEL3.
    /// </summary>
    /// <returns></returns>
    private IEnumerator AfterSELevel3()
    {
        // NOTE: Disables the Esc button
        WSBaseRaycast.DisableEscapeKey = true;
        //NOTE: Transle the buttons off screen
        TranslateButtonsOffCamera(true);

        // Convesation Script
        yield return this.StartCoroutine(this._conversation.Initialize(ChapterTwoScripts.Part7_ChapterTwo()));

        // Save the Data.
        PlayerController.Instance.Player.Cutscene = "Base";
        // Unlike the other two scripts, this one starts no level change. The player stays in the
        // library, and Cutscene is set to "Base" rather than cleared.
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level4;

        //NOTE: Translate the buttons back on screen
        TranslateButtonsOffCamera(false);
        this._conversation.TurnObjectsOff();

        // NOTE: Enables the Esc button
        WSBaseRaycast.DisableEscapeKey = false;
    }

    /// <summary>
    /// Conversation only, with no CG or fade before it. Saves progress and returns to Base.
    /// </summary>
    private IEnumerator AfterSELevel6()
    {
        // NOTE: Disables the Esc button
        WSBaseRaycast.DisableEscapeKey = true;
        //NOTE: Transle the buttons off screen
        TranslateButtonsOffCamera(true);

        yield return this.StartCoroutine(this._conversation.Initialize(ChapterTwoScripts.Part16_ChapterTwo()));

        // Save the Data.
        PlayerController.Instance.Player.Cutscene = string.Empty;
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level7;
        // No yield follows, so the buttons, conversation objects and Esc key are restored in the
        // same frame the level fade starts.
        this._fadeController.FadeLevelOut("Base");

        //NOTE: Translate the buttons back on screen
        TranslateButtonsOffCamera(false);
        this._conversation.TurnObjectsOff();

        // NOTE: Enables the Esc button
        WSBaseRaycast.DisableEscapeKey = false;
    }
    #endregion

    #region To Be Remove
    private void BeforeChatStuff()
    {
    }

    private void AfterChatStuff()
    {
        this._conversation.TurnObjectsOff();
    }
    #endregion
}
