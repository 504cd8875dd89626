/*
 * Runs the scripted dialogue for twelve story levels. Initialize picks one coroutine per level: a
 * level-specific chit-chat when the player's story event marks that level as just begun, and
 * otherwise only the shared ready prompt. Each chit-chat first waits on that ready prompt. It then
 * plays short exchanges between two speaker slots of PlayerController's mini chat handler, each
 * one gated on the handler's busy flag and, in most levels, on the level manager's wave counter;
 * Level 12 gates on the boss's state instead. Level 1 and Level 12 can also run a full
 * conversation, guarded by the shared NoMoreSmallTalk flag on WingedSakuraDefence, with that
 * object's pause and next-wave flags raised while it plays. The A4ELevelNEnd coroutines each play
 * one closing conversation script between the same UI hide and show calls.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Uses members it does not declare itself: _conversation, levelManager, _waitForPoint5Seconds,
/// WaitForActiveSeconds, TurnSomeUIStuff, TurnThingsOn and TurnThingsOff. These come from
/// EntranceHandler or its bases. Every coroutine here is started with this component's
/// StartCoroutine, so Unity stops them if this object is deactivated or destroyed.
/// </summary>
public class FourthEntranceHandler : EntranceHandler
{
    /// <summary>
    /// Chooses the level's opening coroutine. For example, if levelChosen casts to A4ELevel3 and
    /// the story event is Begin_4E_Level3, Level3ChitChat starts; for the same level with any other
    /// story event, only FirstEntranceHandler.AreYouReady starts. Every chit-chat yields on
    /// AreYouReady before anything else, so both branches show the ready prompt. The story event
    /// only decides whether the banter follows it.
    /// </summary>
    public override void Initialize(int levelChosen)
    {
        // Base initialization runs before any of the coroutines below is started.
        base.Initialize(levelChosen);

        // The int is cast straight to LevelNumber. A value that matches none of the twelve cases
        // leaves the switch without starting any coroutine, not even the ready prompt.
        switch ((LevelNumber)levelChosen)
        {
            //level 1 ****************************************************************************************
            case LevelNumber.A4ELevel1:
                // The story event is matched exactly, so replaying Level 1 once the story has
                // moved past Begin_4E_Level1 gets only the ready prompt. Level1ChitChat is also
                // the only branch that can open with a full conversation before that prompt.
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level1)
                    StartCoroutine(Level1ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel2:
                // Same rule as Level 1: banter only on the matching Begin_4E_Level2 event,
                // otherwise the bare ready prompt.
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level2)
                    StartCoroutine(Level2ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel3:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level3)
                    StartCoroutine(Level3ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel4:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level4)
                    StartCoroutine(Level4ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel5:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level5)
                    StartCoroutine(Level5ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel6:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level6)
                    StartCoroutine(Level6ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel7:
                // Level 7's chit-chat has the longest wave schedule, running until wave 13.
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level7)
                    StartCoroutine(Level7ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel8:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level8)
                    StartCoroutine(Level8ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel9:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level9)
                    StartCoroutine(Level9ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel10:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level10)
                    StartCoroutine(Level10ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel11:
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level11)
                    StartCoroutine(Level11ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;

            case LevelNumber.A4ELevel12:
                // Level12ChitChat follows the boss's charge, projectile and health after its first
                // two exchanges. It is the one branch whose later lines depend on the enemy rather
                // than on the wave counter.
                if(PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_4E_Level12)
                    StartCoroutine(Level12ChitChat());
                else
                    StartCoroutine(FirstEntranceHandler.AreYouReady());
                break;
        }
    }
    #region Level 1

    /// <summary>
    /// Plays Level 1's story conversation if the shared flag allows it, then the ready prompt, then
    /// seven exchanges. The first comes right after the prompt and the rest at waves 3, 4, 6, 8, 10
    /// and 11. Every exchange follows one order: wait until the chat handler is free, show the
    /// first line, show the reply after a short pause, hold, then retract both bubbles one second
    /// apart.
    /// </summary>
    public IEnumerator Level1ChitChat()
    {
        // NoMoreSmallTalk is checked here and in Level12ChitChat, and both set it to true after
        // their conversation. Nothing in this class sets it back to false, so once either
        // conversation has played, both guards skip.
        if (!WingedSakuraDefence.Instance.NoMoreSmallTalk)
        {
            // The pause state is captured before the conversation and written back after it. This
            // block never sets IsPaused itself; it only returns it to the value it had on entry.
            var prevPauseState = WingedSakuraDefence.Instance.IsPaused;
            // The three Disable flags are raised before the UI is touched and lowered only after
            // the conversation coroutine returns. They therefore stay set for the whole
            // conversation, not just its start.
            WingedSakuraDefence.Instance.DisableSPause = true;
            WingedSakuraDefence.Instance.DisableNextWave = true;
            WingedSakuraDefence.Instance.DisablePause = true;

            // UI switching is nested: TurnSomeUIStuff(false) and then TurnThingsOn before the
            // conversation, TurnThingsOff and then TurnSomeUIStuff(true) after it. Every
            // conversation in this class uses the same mirrored order.
            TurnSomeUIStuff(false);
            TurnThingsOn();
            // Yielding on StartCoroutine makes this coroutine wait until the nested conversation
            // finishes. Nothing below runs while the Part5_ChapterFour script is still playing.
            yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part5_ChapterFour()));
            TurnThingsOff();
            TurnSomeUIStuff(true);

            // The flag is set before the input flags are cleared, so by the time they drop the
            // conversation is already marked as shown.
            WingedSakuraDefence.Instance.NoMoreSmallTalk = true;
            WingedSakuraDefence.Instance.DisableSPause = false;
            WingedSakuraDefence.Instance.DisableNextWave = false;
            WingedSakuraDefence.Instance.DisablePause = false;
            // Writing back the captured value, rather than false, keeps a game that was paused on
            // entry paused on exit.
            WingedSakuraDefence.Instance.IsPaused = prevPauseState;
        }

        // The ready prompt comes only after the story conversation, and the banter waits for the
        // prompt coroutine to finish.
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        // MindyMinzyChatBusy is polled once per _waitForPoint5Seconds tick. The exchange starts
        // only after the handler reports it is free, so it does not set a new line while another
        // mini chat is still marked busy.
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // The second argument selects one of two speaker slots, 1 or 2. Each SetMiniChat is
        // followed by TweenForward with the same slot number, and a \n in the text splits the
        // bubble onto two lines.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Another new Spirit!?",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // Timing of one exchange, counting the WaitForActiveSeconds arguments as seconds: slot 1
        // appears at 0 and slot 2 at 1. After the 8.0 hold, slot 1 is retracted at 9 and slot 2 at
        // 10.
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Robo Rocketeers. They can self heal.\nOther than that, easy peasy.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        // The one-second gap between the two retractions uses Unity's WaitForSeconds, not the
        // inherited WaitForActiveSeconds used for the reading pauses.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The next exchange waits until WaveCounter equals exactly 3, checked once per
        // _waitForPoint5Seconds tick. The test is equality, not at-least.
        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        // There is one more second after the wave number is seen to change before the busy check,
        // so the line does not land on the same tick the wave count updates.
        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I love this feeling!",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Hmph.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // This reply is held for 5.0 instead of 8.0, so slot 1 goes back at 6 and slot 2 at 7.
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // After wave 4, Level 1 speaks again at waves 6, 8, 10 and 11. Waves 5, 7 and 9 pass
        // without a line.
        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Here slot 2 speaks first and slot 1 replies. The retraction still takes slot 1 down
        // before slot 2, so in this exchange the later speaker's bubble leaves first.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I guess she's useful in her own way.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Haha.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Do you think this new Spirit's going\nto be useful?",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's not bad.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("We should find a way to get home.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, we should. Let's talk to Seven\nafter this.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 2 opens again here; the timing stays at 1.0 before the reply and an 8.0 hold.
        PlayerController.Instance.miniChatHandler.SetMiniChat("That means me... why was Seven on the\nfloor?",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't know... Cecilia seemed surprised\ntoo. Maybe someone else did it?",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 11)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's not possible.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Well... let's finish this and find out.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // The final exchange uses a 7.0 hold, one unit shorter than the usual 8.0.
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Nothing further is scheduled after wave 11; the coroutine ends here.
        yield break;
    }

    #endregion

    #region Level 2

    /// <summary>
    /// Level 2's banter has no conversation and no pause handling: the ready prompt, then an
    /// opening exchange and exchanges at waves 3, 4, 6, 8, 10 and 11. That is the same wave
    /// schedule as Level 1.
    /// </summary>
    public IEnumerator Level2ChitChat()
    {
        // Waits for the ready prompt to finish before the busy check below.
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 2 opens every exchange in this level, and slot 1 always replies.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, how did you become friends with\nSeven? He's like so... stupid.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("He's really not that bad. I'm\nsure he'll become stronger one day.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Polls until WaveCounter reads exactly 3; the opening exchange does not wait on any wave.
        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Who trips in a clear hallway... I mean,\nthere's nothing to trip on!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Haha.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // With the 7.0 hold, slot 1 is retracted at 8 and slot 2 at 9, counted from the first
        // line.
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Why doesn't he have a Sakura anyway?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("He's scared that he'll give away his\nfirst kiss to a guy.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Wave 5 is skipped; the next line waits for wave 6.
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Seriously?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yup. You can ask him if you don't\nbelieve me.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Talking to him is the last thing\nI want to do.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I hope Cecilia shows up soon.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm tired of this place.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Me too.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The last gate is wave 11. Waves 9 and 12 onward get nothing in this level.
        while (levelManager.WaveCounter != 11)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I feel kind of bad for Nino. She has to\nrecast that spell over and over again.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The coroutine ends after the wave-11 exchange.
        yield break;
    }

    #endregion

    #region Level 3

    /// <summary>
    /// Level 3: the ready prompt, an opening exchange, then exchanges at waves 3, 4, 6, 8 and 10.
    /// Each has the same busy-check, show, hold and retract sequence.
    /// </summary>
    public IEnumerator Level3ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 2 opens here and in every exchange of this level except the last.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm so mad! I can't believe we\nkilled a stupid clone!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah... I'm kind of surprised. The\nclone took awhile to kill.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Exact-equality wave gate, polled at the _waitForPoint5Seconds interval.
        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's hard to imagine how powerful\nthe real Cecilia is.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I hope we win. She said she'd\nhelp us get home if we can beat her.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I wonder why is she doing all this.\nI mean... what's in it for her?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't know. I know one thing for sure\nthough. We're getting stronger.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Wave 5 passes silently; the next exchange needs WaveCounter at 6.
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I guess you're right.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("And we made a new friend!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("You know... she doesn't have much\ntime left.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I... forgot about that.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // At wave 10 the order flips: slot 1 speaks first and slot 2 replies with the 8.0 hold.
        // Slot 1 is still retracted first.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Isn't there a way to save her?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Not that I'm aware of.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // No exchange after wave 10; the coroutine finishes.
        yield break;
    }

    #endregion

    #region Level 4

    /// <summary>
    /// Level 4: the ready prompt, an opening exchange, then exchanges at waves 3, 4, 6 and 8.
    /// </summary>
    public IEnumerator Level4ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 1 opens only this first exchange. From wave 3 on, slot 2 speaks first.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Another new Spirit!? It's a flying\ntype too!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Cyborg Baby Dragons! We need to\nkill them ASAP!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The first wave gate; polling continues until WaveCounter is exactly 3.
        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("We should use Mystic Squirrels to\nslow them.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("It'll definitely help, but we\ndon't really need to.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Cyborg Baby Dragon is really good. We\nshould use him.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Really? Why is it so good?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Wave 5 has no line; the gate jumps to 6.
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Try it out! You'll see!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Aww...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm so excited. Let's finish this fast\nso we can try him out.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The last exchange is at wave 8, and the coroutine then ends.
        yield break;
    }

    #endregion

    #region Level 5

    /// <summary>
    /// Level 5 has two two-speaker exchanges, at the start and at wave 3, followed by six
    /// single-speaker lines from slot 2 at waves 6, 7, 8, 9, 10 and 11.
    /// </summary>
    public IEnumerator Level5ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 2 opens, and slot 1 replies after 1.0.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Cyborg Baby Dragon is strong\nagainst enemies with Fire Element.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("They attack so slow!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, but their attacks pierce through\nthose stupid bird's shields.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("So cool!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Waves 4 and 5 pass without lines; the next one waits for wave 6.
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // A single-speaker line: only slot 2 is set, tweened forward, held 5.0 and tweened back.
        // With one bubble there is no one-second gap between retractions.
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Hopefully there's a way to save Nino.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The remaining single lines are gated on consecutive waves, so one follows each wave from
        // 7 to 11. Each still waits one second and then checks the busy flag first.
        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Mindy seems to have growned attached\nto her.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(We also need her. Mindy regenerates\nEnergy and Spiritual Energy too slow.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 9)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(I hate to admit it, but without her,\nthere's no chance we can transform.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(If only we can prolong her death to at\nleast until we fight Cecilia...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 11)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(I mean... yeah, I'll miss her, but\nMindy's far more important.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Ends after the wave-11 line.
        yield break;
    }

    #endregion

    #region Level 6

    /// <summary>
    /// Level 6: the ready prompt and an opening exchange, then nothing until wave 6, then exchanges
    /// at waves 6, 7 and 8.
    /// </summary>
    public IEnumerator Level6ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 2 opens every exchange in this level.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Time to kick some butt!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("You seem to be in a good mood.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Waves 1 to 5 pass without further lines after the opening; the first gate is wave 6.
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I wish we knew when is Cecilia\ngoing to attack us.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Want to ask Seven after?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I guess. Why does she tell him everything\nanyways?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's a good question...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Suspicious...", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Very suspicious...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Ends after the wave-8 exchange.
        yield break;
    }

    #endregion

    #region Level 7

    /// <summary>
    /// Level 7: an opening exchange and a second one two units later, both before any wave gate.
    /// Then exchanges at waves 3 and 8, single slot-1 lines at waves 6 and 7, and exchanges at
    /// waves 12 and 13.
    /// </summary>
    public IEnumerator Level7ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Robo Guards! Super annoying but\nsuper good to have as a Spirit.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("We have too many Spirits already!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The 2.0 pause counts from slot 2's retraction. The exchange below then starts without
        // polling MindyMinzyChatBusy, so it goes ahead whatever the handler reports.
        yield return StartCoroutine(WaitForActiveSeconds(2.0f));

        PlayerController.Instance.miniChatHandler.SetMiniChat("You remembered everything, Mindy?",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah... my sister is Cecilia's master.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The first wave gate comes only after both opening exchanges have played.
        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("So...",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm mad at her, but I know I shouldn't be.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Single-speaker line from slot 1 at wave 6, held 7.0; only slot 1 is tweened.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I guess I understand why she had to\nerase our memories.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Another slot-1-only line, this one at wave 7.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Dad is so cruel... why does he have\nto make training so hard.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 1 opens here and slot 2 replies; slot 1 is still retracted first.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Sorry, Minzy... I'm just whining.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I-It's okay! I don't mind.",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // After wave 8 the gate jumps to 12, so waves 9 to 11 pass without lines.
        while (levelManager.WaveCounter != 12)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy, let's finish this training. Let's\nprove to them that we're strong enough.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("You want to end the training now?",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Wave 13 is the last gate in this class's wave-driven schedules.
        while (levelManager.WaveCounter != 13)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yes. I want to go back to Hysteria.\nI don't want to stay here anymore.",1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay! Let's finish this once and for all!",2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Ends after the wave-13 exchange.
        yield break;
    }

    #endregion

    #region Level 8

    /// <summary>
    /// Level 8: the ready prompt, an opening exchange, exchanges at waves 3 and 4, and a single
    /// slot-1 line at wave 5.
    /// </summary>
    public IEnumerator Level8ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 1 opens each two-speaker exchange in this level.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Well, Minzy. This is it. This is\nreally it.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah... just five more attacks and then\nit's Cecilia.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("We've gone a long way haven't we?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yup!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Thanks for always being by my\nside, Minzy.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Gaah! Stop talking like the world's\ngoing to end.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Wave 5 directly follows wave 4 in this schedule.
        while (levelManager.WaveCounter != 5)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return new WaitForSeconds(1.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // A slot-1-only line held 5.0; only that slot is tweened forward and back.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Oh, sorry. Haha.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        // Ends after the wave-5 line.
        yield break;
    }

    #endregion

    #region Level 9

    /// <summary>
    /// Level 9 has no wave gating. It plays two exchanges separated by a two-second WaitForSeconds,
    /// then waits two more seconds and ends.
    /// </summary>
    public IEnumerator Level9ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("The King!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I had a feeling this would happen.\nShe summoned another one.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The 2.0 wait counts from slot 2's retraction; the busy check below then runs before the
        // second exchange.
        yield return new WaitForSeconds(2.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("We already beat him once, so we'll\nbeat him again!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Easy peasy!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The trailing wait only delays the end of this coroutine; no line follows it.
        yield return new WaitForSeconds(2.0f);
    }

    #endregion

    #region Level 10

    /// <summary>
    /// Level 10 plays a single exchange after the ready prompt, then a two-second wait.
    /// </summary>
    public IEnumerator Level10ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 1 opens and slot 2 replies after 1.0, held 8.0.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Not the Kangaroo too!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Easy peasy!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Trailing two-second wait before the coroutine ends.
        yield return new WaitForSeconds(2.0f);
    }

    #endregion

    #region Level 11

    /// <summary>
    /// Level 11 has the same single-exchange shape as Level 10 with different lines.
    /// </summary>
    public IEnumerator Level11ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I knew it.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("This is it, Mindy! After this, we're going\nto take the final test!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Trailing two-second wait before the coroutine ends.
        yield return new WaitForSeconds(2.0f);
    }

    #endregion

    #region Level 12

    /// <summary>
    /// Level 12: an opening exchange, a boss lookup, a second exchange, and then, only if the boss
    /// was found, lines triggered by its charge, its projectile, health at 50 and 25, an optional
    /// full conversation, and its defeat or near-defeat.
    /// </summary>
    public IEnumerator Level12ChitChat()
    {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's Cecilia!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I doubt she'll really fight us. This is going\nto be easy. It's probably just a clone.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // The boss lookup runs only after this 8.0 hold, while both bubbles are still up. The boss
        // has to be on the field by then to be found.
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        // This reference stays null if no matching enemy is found, and null skips every
        // boss-driven line below.
        CeciliaEnemy bossEnemy = null;
        // FindGameObjectsWithTag returns only active GameObjects carrying the "Enemy" tag at this
        // moment.
        var enemiesOnFields = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (var enemiesOnFieldGO in enemiesOnFields)
        {
            // Contains is a case-sensitive substring test, so a name such as "Cecilia(Clone)" also
            // matches. The first match in the returned array is taken and the loop breaks.
            if (enemiesOnFieldGO.name.Contains("Cecilia"))
            {
                // GetComponent returns null when the matched object has no CeciliaEnemy, which
                // leaves bossEnemy null just as if no name had matched.
                bossEnemy = (CeciliaEnemy)enemiesOnFieldGO.GetComponent(typeof(CeciliaEnemy));
                break;
            }
        }
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // A two-second gap after the first exchange's retraction before the second exchange is
        // checked against the busy flag.
        yield return new WaitForSeconds(2.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("On second thought, this might be\na little hard.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1.0f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Wait, so is she a clone?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8.0f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return new WaitForSeconds(1.0f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // After the second exchange's retraction and two more seconds, the busy flag is polled
        // once more before the boss guard.
        yield return new WaitForSeconds(2.0f);

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // With no boss reference, the coroutine skips straight to its end after the second
        // exchange.
        if (bossEnemy != null)
        {
            // Polls every frame (yield return null) until _wasCharging becomes true. The
            // half-second ticks are kept for the busy checks.
            while (!bossEnemy._wasCharging)
            {
                yield return null;
            }

            // The busy flag is checked again because the charge wait above can last any number of
            // frames.
            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("I don't know! But she's such a cheater!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(1.0f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, I know! Let's just keep putting a\nSpirit in front of her path.", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(8.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            // activeSelf reads the projectile object's own active flag, whatever the state of its
            // parents.
            while (!bossEnemy.chargeProjectile.activeSelf)
            {
                yield return null;
            }

            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("That's so cheap and annoying!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(1.0f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Did that seriously just happened?", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(8.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            // Waits each frame until HealthPercent is 50 or below. For example, a reading of 51
            // keeps waiting and 50 moves on.
            while (bossEnemy.HealthPercent > 50)
            {
                yield return null;
            }

            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("I didn't expect the final test to be\nthis hard!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1.0f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("We should focus on collecting Spiritual\nEnergy and Energy and unload everything!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(8.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            // The 25 threshold is checked only after the 50 exchange has played. A boss that drops
            // from 60 to 20 in one hit therefore passes this loop on its first check, about ten
            // units after the 50 line began.
            while (bossEnemy.HealthPercent > 25)
            {
                yield return null;
            }

            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            // Slot 1 alone, held 4.0, before both slots are retracted in the usual order.
            PlayerController.Instance.miniChatHandler.SetMiniChat("What's wrong, Nino!?", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(4.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            yield return new WaitForSeconds(1.0f);

            // Same NoMoreSmallTalk guard as in Level1ChitChat. If that flag is already true, this
            // conversation is skipped and the lines below play directly.
            if (!WingedSakuraDefence.Instance.NoMoreSmallTalk)
            {
                // Unlike Level 1, this path also sets DisableKeys and forces IsPaused to true for
                // the conversation. It then writes the captured pause state back afterwards.
                var prevPauseState = WingedSakuraDefence.Instance.IsPaused;
                PlayerController.Instance.DisableKeys = true;
                WingedSakuraDefence.Instance.DisableSPause = true;
                WingedSakuraDefence.Instance.DisableNextWave = true;
                WingedSakuraDefence.Instance.DisablePause = true;
                WingedSakuraDefence.Instance.IsPaused = true;
                // Only when the ally spirit indicator is showing: it is hidden and
                // IsPerformingRayCast is turned off. Neither is switched back on after the
                // conversation.
                if (PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf)
                {
                    PlayerController.Instance.GetAllySpiritIndicatorObject().SetActive(false);
                    PlayerController.Instance.GetPlayerSpiritControllerComponent().IsPerformingRayCast = false;
                }

                TurnSomeUIStuff(false);
                TurnThingsOn();
                // Waits for the NinoCeciliaFight script to finish before anything is restored.
                yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.NinoCeciliaFight()));
                TurnThingsOff();
                TurnSomeUIStuff(true);

                // The flag is marked before input and pause flags are released, in the same order
                // as Level 1's conversation.
                WingedSakuraDefence.Instance.NoMoreSmallTalk = true;
                PlayerController.Instance.DisableKeys = false;
                WingedSakuraDefence.Instance.DisableSPause = false;
                WingedSakuraDefence.Instance.DisableNextWave = false;
                WingedSakuraDefence.Instance.DisablePause = false;
                WingedSakuraDefence.Instance.IsPaused = prevPauseState;
            }
            
            // This 2.0 wait runs whether or not the conversation played. The exchange below does
            // not poll MindyMinzyChatBusy first.
            yield return StartCoroutine(WaitForActiveSeconds(2.0f));

            PlayerController.Instance.miniChatHandler.SetMiniChat("We'll end this soon, Nino!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            // The reply waits 2.0 instead of the usual 1.0, and the hold is 6.0, so slot 1 goes
            // back at 8 and slot 2 at 9, counted from the first line.
            yield return StartCoroutine(WaitForActiveSeconds(2.0f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Don't die on us!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(6.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);
            // One extra second after both retractions before the defeat watch starts.
            yield return new WaitForSeconds(1.0f);

            // The wait ends when bossEnemy is null, CurrentHealth is 1 or lower, or IsDead is
            // true. For example, CurrentHealth at 1 with IsDead false still ends it.
            while (bossEnemy != null && (bossEnemy.CurrentHealth > 1 && !bossEnemy.IsDead))
            {
                yield return null;
            }

            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            // Two exchanges follow back to back, each with its own busy check.
            PlayerController.Instance.miniChatHandler.SetMiniChat("What!? Are you serious? There's no way!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1.0f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("What just happened!? Stay focus, Mindy!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(8.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            // Slot 2 opens this final exchange and slot 1 replies.
            PlayerController.Instance.miniChatHandler.SetMiniChat("Those clones take a lot of damage!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(1.0f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("We need to focus one of the clones down!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(8.0f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return new WaitForSeconds(1.0f);
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        }

        // Reached after the last clone exchange, or straight after the second exchange when no
        // boss was found.
        yield break;
    }

    #endregion


    #region End of Chapter's Part 6 conversation
    /// <summary>
    /// Plays the Part6_ChapterFour conversation. Unlike the Level 1 and Level 12 conversations, it
    /// neither checks NoMoreSmallTalk nor touches the pause, next-wave or key flags; only the UI
    /// toggles surround it.
    /// </summary>
    public IEnumerator A4ELevel1End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        // Yields until the conversation coroutine completes, so the UI is restored only after the
        // script ends.
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part6_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 8 conversation
    /// <summary>
    /// Same wrapper as A4ELevel1End, playing Part8_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel2End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part8_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 10 conversation
    /// <summary>
    /// Same wrapper, playing Part10_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel3End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part10_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 12 conversation
    /// <summary>
    /// Same wrapper, playing Part12_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel4End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part12_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 15 conversation
    /// <summary>
    /// Same wrapper, playing Part15_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel5End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part15_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 17 conversation
    /// <summary>
    /// Same wrapper, playing Part17_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel6End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part17_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 19 conversation
    /// <summary>
    /// Same wrapper, playing Part19_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel7End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part19_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 21 conversation
    /// <summary>
    /// Same wrapper, playing Part21_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel8End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part21_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 23 conversation
    /// <summary>
    /// Same wrapper, playing Part23_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel9End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part23_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 25 conversation
    /// <summary>
    /// Same wrapper, playing Part25_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel10End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part25_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 27 conversation
    /// <summary>
    /// Same wrapper, playing Part27_ChapterFour.
    /// </summary>
    public IEnumerator A4ELevel11End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part27_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion

    #region End of Chapter's Part 29 conversation
    /// <summary>
    /// Same wrapper for Part29_ChapterFour, with one extra step: an achievement is unlocked after
    /// TurnThingsOn and before the conversation starts.
    /// </summary>
    public IEnumerator A4ELevel12End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        // Passes the enum's integer value plus one; if ACH_THE_FINAL_TEST were 7,
        // UnlockAchievement would receive 8. Because this runs before the conversation, the unlock
        // call is made even if the conversation never finishes.
        PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_THE_FINAL_TEST + 1);
        // Waits for the closing script before TurnThingsOff and the UI restore run.
        yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part29_ChapterFour()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
        yield break;
    }
    #endregion
}
