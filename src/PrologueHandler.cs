using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Prologue Handler
/// </summary>
public class PrologueHandler : DialogueHandler
{
    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        // Starting the jingle in Awake means the music is already playing before the prologue
        // coroutine begins in Start.
        WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.prologue_jingle_1, 0.5f);
    }

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        // The whole prologue runs as one coroutine. Each step waits for the previous one to
        // finish.
        StartCoroutine(Scripts());
    }

    void Update() { }

    /// <summary>
    /// Scripts this instance.
    /// </summary>
    /// <returns></returns>
    IEnumerator Scripts()
    {
        yield return this.StartCoroutine(this._conversation.Initialize(PrologueScripts.Part1_Tutorial()));

        // NOTE: Plays The Heart Beat SFX, Making The Initial Cutscene Transition Less Boring
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.heartbeat, WingedSakuraDefence.Instance.GameOptionsAndSettings.Heartbeat, true, false);

        yield return this.StartCoroutine(this.cgHandler.FadeCutscene(this._fadeController, 1, 0.5f));
        yield return this.StartCoroutine(this._conversation.Initialize(PrologueScripts.Part2_Tutorial()));

        // NOTE: Waits for the current song to stop fading to stop, then continues with the conversation
        while (WSAudioManager.Instance.IsFadePlay) { yield return null; }

        // NOTE: Plays The Heart Beat SFX, Making The Initial Cutscene Transition Less Boring
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.heartbeat, WingedSakuraDefence.Instance.GameOptionsAndSettings.Heartbeat, true, false);

        yield return this.StartCoroutine(this.cgHandler.FadeCutscene(this._fadeController, 1, 0.5f));

        // The second jingle starts before Part3. The IsFadePlay wait after Part3 holds the
        // heartbeat until that music fade ends.
        WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.prologue_jingle_2, 0.5f);
        yield return this.StartCoroutine(this._conversation.Initialize(PrologueScripts.Part3_Tutorial()));

        // NOTE: Waits for the current song to stop fading to stop, then continues with the conversation
        while (WSAudioManager.Instance.IsFadePlay) { yield return null; }

        // NOTE: Plays The Heart Beat SFX, Making The Initial Cutscene Transition Less Boring
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.heartbeat, WingedSakuraDefence.Instance.GameOptionsAndSettings.Heartbeat, true, false);

        yield return this.StartCoroutine(this.cgHandler.FadeCutscene(this._fadeController, 2, 0.5f));
        yield return this.StartCoroutine(this._conversation.Initialize(PrologueScripts.Part4_InHallway()));

        // NOTE: Waits for the current song to stop fading to stop, then continues with the conversation
        while (WSAudioManager.Instance.IsFadePlay) { yield return null; }

        // NOTE: Plays The Heart Beat SFX, Making The Initial Cutscene Transition Less Boring
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.heartbeat, WingedSakuraDefence.Instance.GameOptionsAndSettings.Heartbeat, true, false);

        yield return this.StartCoroutine(this.cgHandler.FadeCutscene(this._fadeController, 2, 0.5f));
        yield return this.StartCoroutine(this._conversation.Initialize(PrologueScripts.Part5_Tutorial()));

        // NOTE: Pauses the current BGM song
        WSAudioManager.Instance.FadeBGMVolumeTo0();

        // NOTE: Waits for the current song to stop fading to stop, then continues with the conversation
        while (WSAudioManager.Instance.IsFadePlay) { yield return null; }

        // NOTE: Plays The Heart Beat SFX, Making The Initial Cutscene Transition Less Boring
        WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.heartbeat,WingedSakuraDefence.Instance.GameOptionsAndSettings.Heartbeat, true, false);
        // Returns only after the player clicks or presses a key, so the scene change below waits
        // for input.
        yield return this.StartCoroutine(FadeCutsceneForever());

        // These flags are set before FadeLevelOut, so FirstEntrance loads with the new-game state
        // and Prologue_Tutorial_1 already in place.
        WingedSakuraDefence.Instance.IsNewGame = true;
        PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Prologue_Tutorial_1;
        this._fadeController.FadeLevelOut("FirstEntrance");
    }

    /// <summary>
    /// Fades   the cutscene for ever.
    /// </summary>
    /// <returns></returns>
    private IEnumerator FadeCutsceneForever()
    {
        this._fadeController.FadeOut(0.25f, 1f, 100);

        // Waits for the current fade tween to end
        while (!this._fadeController.TweenComplete)
        {
            yield return null;
        }

        // Background and chat are hidden while the screen is fully faded out, so the switch is
        // never visible.
        this.background.SetActive(false);
        this.chatContainer.SetActive(false);
        this.cgHandler.Initialize(1);
        this.cgHandler.TweenTo(1f, 0.5f);

        // The final CG stays on screen until a mouse release or any key press.
        while (!Input.GetMouseButtonUp(0) && !Input.anyKeyDown)
        {
            yield return null;
        }
    }
}
