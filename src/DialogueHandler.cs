using UnityEngine;

/// <summary>
/// Base of scenes that are only dialogue and CGs (the prologue). Holds the scene's conversation
/// box, CG handler, background and chat container for the subclass's script coroutine.
/// </summary>
public class DialogueHandler : Handler
{
    #region Variables
    public Conversation _conversation;

    public CGHandler cgHandler;

    /// <summary>
    /// The scene's background, hidden when the last CG stays on screen.
    /// </summary>
    public GameObject background;

    /// <summary>
    /// The object holding the conversation box, hidden with the background.
    /// </summary>
    public GameObject chatContainer;
    #endregion
}
