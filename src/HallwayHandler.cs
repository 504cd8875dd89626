using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the hallway's prologue conversations. After the first tutorial (Prologue_Tutorial_1)
/// Seven wakes Mindy and the second tutorial begins; at The_Beginning Seven wakes her again and
/// they go on to the lobby. In every other case the scene just fades in.
/// </summary>
public class HallwayHandler : Handler
{
    /// <summary>
    /// The conversation object
    /// </summary>
    public Conversation _conversation;

    /// <summary>
    /// Start this instance.
    /// </summary>
    protected override void Start()
    {
        base.Start();

        switch (PlayerController.Instance.Player.StoryEvent)
        {
            case PlayerCharacter.StoryEvents.Prologue_Tutorial_1:
                this.StartCoroutine(InHallway());
                break;

            case PlayerCharacter.StoryEvents.The_Beginning:
                this.StartCoroutine(TheBeginning());
                break;

            default:
                this._fadeController.FadeIn(0.5f, 0f);
                break;
        }
    }

    #region Scripts
    /// <summary>
    /// Mindy wakes up after the first tutorial; the second tutorial follows in the Second Entrance.
    /// </summary>
    private IEnumerator InHallway()
    {
        yield return this.StartCoroutine(Chat(PrologueScripts.Part4_InHallway()));

        // A new profile keeps Magicat on the bench; the second tutorial summons it from the
        // second slot.
        PlayerController.Instance.Player.SwapSpirit("Magicat", 1);

        // Save the Data.
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Prologue_Tutorial_2;
        this._fadeController.FadeLevelOut("SecondEntrance");
    }

    /// <summary>
    /// Seven wakes Mindy after the third tutorial and takes her to the lobby, whose The_Beginning
    /// goes on with the story.
    /// </summary>
    private IEnumerator TheBeginning()
    {
        yield return this.StartCoroutine(Chat(PrologueScripts.Part14_Hallway()));

        this._fadeController.FadeLevelOut("Base");
    }

    /// <summary>
    /// Plays a conversation with Esc disabled and the buttons off camera.
    /// </summary>
    private IEnumerator Chat(List<string> lines)
    {
        // NOTE: Disables the Esc button
        WSBaseRaycast.DisableEscapeKey = true;
        //NOTE: Translate the buttons off screen
        TranslateButtonsOffCamera(true);

        yield return this.StartCoroutine(this._conversation.Initialize(lines));

        //NOTE: Translate the buttons back on screen
        TranslateButtonsOffCamera(false);
        this._conversation.TurnObjectsOff();

        // NOTE: Enables the Esc button
        WSBaseRaycast.DisableEscapeKey = false;
    }
    #endregion
}
