/*
 * Drives the scripted side of a second-entrance level. Initialize uses the chosen level number and
 * the player's current StoryEvent to pick one of three paths: a per-level banter coroutine, only
 * the shared ready prompt, or, for -2, the guided tutorial. Each LevelNChitChat first waits for
 * AreYouReady to finish. It then alternates between polling levelManager.WaveCounter and the mini
 * chat's busy flag, and showing lines in mini chat slots 1 and 2 with TweenForward and
 * TweenBackwards. Level12ChitChat also finds the Kangaroo boss, runs CeciliaLightningAttacks
 * beside itself, stops the game for a full conversation at half boss health and grants bonus
 * Energy. The end coroutines wrap one scripted conversation between inherited UI toggles.
 * Prologue2 and SummonMagicat step the player through S-Pause, summoning and retargeting by gating
 * on input and on flags held by WingedSakuraDefence.Instance.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Several members are inherited from EntranceHandler rather than declared here: levelManager,
/// _levelManagerTransform, _conversation, arrowGuide, the cached yield objects
/// _waitForPoint5Seconds and _waitForPoint1Seconds, WaitForActiveSeconds and the TurnSomeUIStuff,
/// TurnThingsOn and TurnThingsOff toggles. The two public fields here are used only by the tutorial
/// path: spiritSkillUIContent is searched for the Sneaky skill icon, and levelUIListener supplies
/// the selected ally and the S-Pause exit.
/// </summary>
public class SecondEntranceHandler : EntranceHandler {

    // Game Objects
    public GameObject spiritSkillUIContent;

    // Components
    public LevelUIListener levelUIListener;

    /// <summary>
    /// Runs the base setup first, then starts at most one coroutine and returns without waiting for
    /// it. For levels 1 to 12, the banter plays only while the player's StoryEvent equals that
    /// level's Begin_SE_LevelN marker. Otherwise only AreYouReady runs, so a level played at any
    /// other story point gets the ready prompt with no talk. Example: levelChosen 3 with StoryEvent
    /// Begin_SE_Level3 starts Level3ChitChat, which runs AreYouReady itself as its first step. Any
    /// other number, such as 0 or 13, gets only base.Initialize.
    /// </summary>
    public override void Initialize(int levelChosen) {
        base.Initialize(levelChosen);
        switch (levelChosen) {
        case 1:
            // StoryEvent is read once, at this moment. A later change to the player's StoryEvent
            // does not start or stop a banter that is already running.
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level1) {
                StartCoroutine(Level1ChitChat());
            } else {
                // The fallback runs AreYouReady directly as its own coroutine, so the player sees
                // the same ready prompt with nothing after it.
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 2:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level2) {
                StartCoroutine(Level2ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 3:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level3) {
                StartCoroutine(Level3ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 4:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level4) {
                StartCoroutine(Level4ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 5:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level5) {
                StartCoroutine(Level5ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 6:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level6) {
                StartCoroutine(Level6ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 7:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level7) {
                StartCoroutine(Level7ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 8:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level8) {
                StartCoroutine(Level8ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 9:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level9) {
                StartCoroutine(Level9ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 10:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level10) {
                StartCoroutine(Level10ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 11:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level11) {
                StartCoroutine(Level11ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        case 12:
            if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_SE_Level12) {
                StartCoroutine(Level12ChitChat());
            } else {
                StartCoroutine(FirstEntranceHandler.AreYouReady());
            }
            break;
        // The tutorial entry point. Pause, S-Pause and next-wave are all locked before Prologue2
        // starts. Prologue2 and SummonMagicat unlock each one at the step that teaches it:
        // next-wave after the opening conversation, S-Pause around each S-Pause prompt, and pause
        // only at the end of the retargeting lesson.
        case -2:
            WingedSakuraDefence.Instance.DisablePause = true;
            WingedSakuraDefence.Instance.DisableSPause = true;
            WingedSakuraDefence.Instance.DisableNextWave = true;
            StartCoroutine(Prologue2());
            break;
        }
    }

    /// <summary>
    /// Plays the level 1 banter in four blocks: one right after the ready prompt and one each when
    /// WaveCounter reaches 3, 4 and 5. Inside a block the pattern is: set slot 1, show it, wait one
    /// second, set and show slot 2, hold, then hide slot 1 and, one second later, slot 2. Example
    /// for the opening block: slot 1 at 0 s, slot 2 at 1 s, slot 1 hidden at 9 s, slot 2 at 10 s,
    /// all timed through WaitForActiveSeconds.
    /// </summary>
    public IEnumerator Level1ChitChat() {
        // yield return StartCoroutine suspends this coroutine until AreYouReady has fully
        // completed, so no banter line can appear while the ready prompt is still running.
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The loop just above polls MindyMinzyChatBusy on the cached half-step yield, so a line is
        // set only once that flag reads false. SetMiniChat fills a slot's text and TweenForward
        // then brings that slot's bubble in. Slot 1 and slot 2 are separate bubbles that can be on
        // screen together.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I hope they figure something\nout. I really miss my sister.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm sure they'll figure something\nout.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        // After this hide, the coroutine waits on the wave counter. Nothing further happens until
        // WaveCounter reads exactly 3.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        // Reached only on a poll where WaveCounter equals 3 exactly, because the test is !=. If
        // the counter moved from below 3 to above it between two polls, the loop would keep
        // waiting. One active second passes before the busy check.
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Have you met my sister yet,\nMinzy?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mmm... Nope. I haven't.\nWhat's her name?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        // There is no wait or busy check before this line. Slot 2 is tweened back and slot 1 is
        // given a new line in the same frame, which starts a second exchange inside the wave 3
        // block.
        PlayerController.Instance.miniChatHandler.SetMiniChat("This is really hard, Minzy!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's part of the training! Think,\nMindy! There's a really easy way!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        // The second exchange hides both bubbles in the same frame, unlike the one-second stagger
        // used elsewhere in this coroutine.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        // The wave 4 block holds its reply for 5 active seconds before the staggered hide.
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's... uhm...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("What's wrong, Mindy?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        // The final block waits for wave 5 and holds for 7 seconds. The coroutine ends after slot
        // 2 is hidden, so later waves in level 1 get no banter from here.
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I-I can't remember! I don't remember\nmy sister!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("You don't remember your sister...?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Level 2 banter has five blocks. The opening block is a single slot 1 line held for 5
    /// seconds. The others wait for WaveCounter to equal 3, 4, 5 and 6 in turn, and each is a slot
    /// 1 and slot 2 exchange. Holds are 5, 5, 7 and 7 seconds, then a one-second stagger between
    /// the two hides.
    /// </summary>
    public IEnumerator Level2ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't want to forget my...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // With only slot 1 shown, there is no second bubble to stagger, so one TweenBackwards ends
        // the opening block.
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        // Each wave gate is followed by one active second and a fresh busy check, so a mini chat
        // raised by other code during the wave delays the line rather than being overwritten by
        // it.
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("My...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Your sister!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I have a sister?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yes, you do! Don't forget!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The wave 5 and 6 exchanges hold their reply for 7 seconds instead of 5. Together with
        // the one-second lead and one-second stagger, that is about 9 seconds per block.
        PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh* That's not possible. I don't even\nknow what she looks like.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Because you forgot!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // This is the last gate. The coroutine finishes after the wave 6 block, and nothing here
        // reacts to waves after 6.
        PlayerController.Instance.miniChatHandler.SetMiniChat("How can I ever forget having sister?\nThat's just not possible, Minzy.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Fine! Don't believe me! Ask Seven when\nwe get back!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Level 3 banter opens with one exchange, then waits for WaveCounter 3, 4, 5 and 6 in order.
    /// Every block uses the same timing: slot 1, one second, slot 2, a 5-second hold, hide slot 1,
    /// one second, hide slot 2.
    /// </summary>
    public IEnumerator Level3ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Is there a way for me to get\nstronger faster?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Just keep training!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // Same exchange shape as the opening block. Only the text differs across the five blocks
        // of this coroutine.
        PlayerController.Instance.miniChatHandler.SetMiniChat("That didn't really answer my question...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't see any other way.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Why are we training again?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("To get stronger!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("But why does it even matter?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("To protect everyone!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The last block, gated on wave 6. Its end also ends the coroutine.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Protect everyone from what!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Why are you asking all these\nstupid questions!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Level 4 banter reverses the usual order in its opening block: slot 2 speaks first and slot 1
    /// answers. The gates are WaveCounter 3, 4 and 5. The wave 3 and wave 5 blocks are single slot
    /// 2 lines held for 5 seconds. The wave 4 block is a slot 2 and slot 1 exchange held for 4
    /// seconds.
    /// </summary>
    public IEnumerator Level4ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, don't you believe me?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Well... I really don't remember\nhaving a sister.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        // Slot 1 is still hidden first even though slot 2 opened this block, so the first speaker
        // stays on screen one second longer than the reply.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // A lone slot 2 bubble. Slot 1 is neither set nor tweened here, so whatever state slot 1
        // was left in by the previous block stays as it is.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm not lying!\nYou have to believe me!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Gaah! Forget it!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh*", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // The shortest hold in this coroutine, 4 seconds, before slot 1 and then slot 2 are
        // tweened back one second apart.
        yield return StartCoroutine(WaitForActiveSeconds(4f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The final wave 5 block shows only slot 2. The coroutine ends when that bubble is tweened
        // back.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't care anymore!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Level 5 banter waits on WaveCounter 3, 5 and 6, with no block for wave 4. From wave 3 to
    /// wave 5 the coroutine stays in a single loop. The opening and wave 6 blocks lead with slot 1.
    /// The wave 3 block leads with slot 2. The wave 5 block is a lone slot 2 line.
    /// </summary>
    public IEnumerator Level5ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy! New Spirits!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Looks like we're getting\na new Spirit after this!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        // The opening block uses the staggered hide: slot 1 goes back, and one active second later
        // slot 2 follows.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Those stupid squirrels heal!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'll take them out ASAP!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        // Both bubbles go back in the same frame, slot 2 first, with no stagger between them.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Why are new Spirits making an\nappearance all the sudden?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        // The wave 6 block ends with both bubbles hidden at once, and with that the coroutine
        // ends.
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Isn't it a good thing for new\nSpirits to appear?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, but I have a bad feeling about this.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Level 6 banter has an opening exchange and blocks gated on WaveCounter 3, 5, 6 and 7. Wave 4
    /// is skipped as in level 5. The wave 5 block is a lone slot 2 line. The others are exchanges
    /// held for 5 seconds after the one-second lead.
    /// </summary>
    public IEnumerator Level6ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay. So Mystic Squirrel slow enemies.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Try placing them side by side! It's\nextremely effective.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        // Only the opening block staggers its hides by one second. The later exchanges in this
        // coroutine hide both slots in the same frame.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // From the wave 3 block on, slot 2 leads and slot 1 replies.
        PlayerController.Instance.miniChatHandler.SetMiniChat("They also attack fast. But you should\nuse them mainly for their slow.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'll try to place them carefully.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Something's not right...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, we haven't talked to the others\nin a while.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Want to see them after this?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 7) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Well, not really. But yeah, let's\ngo see them.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Level 7 banter has the longest wave chain so far: an opening exchange plus gates on
    /// WaveCounter 3 through 10 in order. Holds are mostly 7 to 9 seconds. Two holds use Unity's
    /// WaitForSeconds instead of WaitForActiveSeconds. Blocks 6 and 8 are lone slot 2 lines, and
    /// the wave 10 block is a short lone slot 2 reply.
    /// </summary>
    public IEnumerator Level7ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Aren't you glad we practiced\na lot Mindy?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yup! This is going to be easy!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // The opening reply holds for 7 seconds. Slot 2, which spoke first, is hidden first, and
        // slot 1 one second later.
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("But still... how are they skipping\nEntrance One?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Maybe they're teleporting?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // This block hides both slots together after the 7-second hold, with no one-second
        // stagger.
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Something like that is possible?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Don't you remember? The King\nteleported when we fought him.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's possible that another powerful\nSpirit teleported here.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("If that were the case, then we could\nbe attacked from any Entrance!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // This hold is a new Unity WaitForSeconds of 9 seconds rather than WaitForActiveSeconds,
        // so it is timed by Unity's scaled game clock and not by the inherited helper. A new wait
        // object is allocated each time this line runs.
        yield return new WaitForSeconds(9f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Hmm... yeah, you're right.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // A single slot 2 line for wave 6, held 5 seconds.
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 7) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("That shouldn't be possible. Maybe\nsomeone else summoned the Spirit?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("But who would do something like that!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // An 8-second hold, then slot 2 is hidden, then one active second, then slot 1.
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 8) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Well, there are two other Sakuras\nthat can summon Spirits.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // A lone slot 2 line for wave 8 with a 9-second hold timed by WaitForActiveSeconds.
        yield return StartCoroutine(WaitForActiveSeconds(9f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 9) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Maybe someone wants us trapped\nin this cycle?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("So you're thinking one of the\ntwo Spiritmasters are behind this?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // The same 9-second Unity WaitForSeconds as in the wave 5 block. After it, slot 2 is
        // hidden first and slot 1 one active second later.
        yield return new WaitForSeconds(9f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 10) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The wave 10 block is the last. A single slot 2 bubble is held 5 seconds and the
        // coroutine ends.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yes.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Level 8 banter has an opening exchange and gates on WaveCounter 3 through 8. After the wave
    /// 3 exchange, every block from wave 4 to wave 8 is a lone slot 2 line. Those lines hold for 5,
    /// 7, 8, 8 and 8 seconds.
    /// </summary>
    public IEnumerator Level8ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I didn't get a chance to talk to\nSeven!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Hmm... why would they attack so\nsoon?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        // The opening block waits 2 seconds between hiding slot 1 and hiding slot 2, instead of
        // the one second used in most blocks.
        yield return StartCoroutine(WaitForActiveSeconds(2f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("We didn't even have time to sit down!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("What are they trying to do?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        // Here slot 2 is hidden before slot 1, in the same frame.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // Slot 1 stays hidden for the rest of this coroutine. Only slot 2 is set and tweened from
        // this block on.
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Wait a minute...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Mindy doesn't remember anything\nabout our contract.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // Gated on wave 6, with an 8-second hold. The same pattern repeats for waves 7 and 8
        // below.
        PlayerController.Instance.miniChatHandler.SetMiniChat("(So that means she has forgotten\neverything I've told her.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 7) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("(She has forgotten about the power\nof the Negative Numbers...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 8) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The wave 8 block is the last. After its 8-second hold the coroutine ends.
        PlayerController.Instance.miniChatHandler.SetMiniChat("(This makes a lot of sense now...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Level 9 banter has an opening exchange, then gates on WaveCounter 3, 4, 5 and 6. Every hold
    /// here is 8 seconds. The wave 5 block is a lone slot 2 line, and the others are two-slot
    /// exchanges.
    /// </summary>
    public IEnumerator Level9ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I can't believe the Princess\nwould really do something like that.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's my fault for forgetting about\nthe keys.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        // As in level 8, the opening block leaves 2 seconds between hiding slot 1 and hiding slot
        // 2.
        yield return StartCoroutine(WaitForActiveSeconds(2f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Why can't we just share the key?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's a good question. We should be\nable to unlock both doors.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        // This exchange and the later two-slot ones drop both bubbles in the same frame, slot 2
        // first.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // Slot 2 leads here and slot 1 replies a second later. The order within an exchange
        // changes from block to block in this coroutine.
        PlayerController.Instance.miniChatHandler.SetMiniChat("The key could be used indefinitely\nafter all.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Then why...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's possible she has other plans.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The closing wave 6 exchange. The coroutine ends once both bubbles are tweened back.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Anyways, let's quickly finish this,\nso we can head back.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Level 10 banter is the longest wave chain in this class: an opening exchange plus gates on
    /// WaveCounter 3 through 12. Every hold is 8 seconds. All blocks are two-slot exchanges except
    /// the lone slot 2 line at wave 5. For a level with fewer than 12 waves, the coroutine would
    /// still be waiting at its last unreached gate when play stops.
    /// </summary>
    public IEnumerator Level10ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I wonder what's blocking Entrance\nFive?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Something like that shouldn't be\npossible.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        // The opening block alone uses the one-second stagger between hiding slot 1 and slot 2.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Then what could it be?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Maybe it's the Contractor?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        // From here on, exchanges hide slot 2 and slot 1 in the same frame after the 8-second
        // hold.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // Slot 2 leads this block. The leading slot alternates between blocks, but the hide order
        // stays slot 2 then slot 1.
        PlayerController.Instance.miniChatHandler.SetMiniChat("This is abnormal. Spirits shouldn't be\nable to attack so frequently.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Maybe it's some powerful Spirit?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // A lone slot 2 line at wave 5, held 8 seconds and then hidden.
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's not possible. Spirits are\nstupid.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's a mean way to put it...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Spirits would be able to conquer\nour world if they knew how to think.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 7) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The wave 7 block leads with slot 1. Waves 8 and 10 lead with slot 2, and waves 9 and 11
        // with slot 1.
        PlayerController.Instance.miniChatHandler.SetMiniChat("What should we do if we see Nina?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Talk her into some sense?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 8) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Worse comes to worst, we'll need\nto fight her.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("But I don't want to fight against\nthem!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 9) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("They helped us beat the King!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Gaah! You can't trust every nice\nperson you meet.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 10) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("People help so they can take\nadvantage of you later.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's not true!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 11) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("They probably used Seven to gain\ninformation on the Sakura Flowers.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I-I guess that's possible.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 12) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The wave 12 block is the last. After its hold and the two hides, the coroutine finishes.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Anyways, just don't let your guard\ndown, Mindy.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("I won't.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Level 11 banter has an opening exchange and gates on WaveCounter 3 through 10. Waves 5, 7
    /// and 8 get lone slot 1 lines held 5 seconds. The other blocks are slot 1 then slot 2
    /// exchanges held 8 seconds.
    /// </summary>
    public IEnumerator Level11ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy, what if Seven doesn't want\nto be friends with me anymore?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Why would he suddenly stop being\nfriends with you?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        // The opening block uses the staggered hide. Later exchanges here hide slot 2 and slot 1
        // together.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Well, it seems like his good friends\nnow with the Princess and Nino.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("You think he would choose them\nover you?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't know! We're killing\na friend after all...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Would you rather be stuck here?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 5) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // A lone slot 1 bubble. Slot 2 is untouched by this block.
        PlayerController.Instance.miniChatHandler.SetMiniChat("No...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 6) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("I don't want to stop being friends\nwith Seven.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("We have to face the consequences.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 7) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The same single-bubble shape repeats at waves 7 and 8.
        PlayerController.Instance.miniChatHandler.SetMiniChat("But I've known Seven for so long.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 8) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("We were childhood friends.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 9) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("He would always cheer me up.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("He wouldn't choose a new friend\nover a childhood friend.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        while (levelManager.WaveCounter != 10) yield return _waitForPoint5Seconds;
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // The wave 10 exchange is the last. Its reply is held 8 seconds, then both bubbles go back
        // and the coroutine ends.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I hope your right.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("...", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Level 12 runs a boss script rather than wave gates. It opens with an exchange, finds the
    /// Kangaroo enemy and starts CeciliaLightningAttacks on it. It comments when the boss first
    /// smashes, then waits until the boss is at or below half health. At that point it plays a
    /// one-time full conversation while the game is paused, then grants bonus Energy and regen and
    /// spawns two extra enemies. Every step after the search uses bossEnemy, so a Kangaroo must
    /// already be on the field when the search runs.
    /// </summary>
    public IEnumerator Level12ChitChat() {
        yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("A Kangaroo!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, becareful! That Spirit is\npowerful!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // Only one second passes after the reply is shown. The search runs while both bubbles are
        // still up.
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        // bossEnemy stays null unless the search below finds a match. The search runs once, here,
        // so a Kangaroo spawned after this frame is not picked up.
        KangarooEnemy bossEnemy = null;
        // FindGameObjectsWithTag returns only active objects tagged Enemy at this moment. It
        // returns an empty array if none exist.
        GameObject[] enemiesOnFields = GameObject.FindGameObjectsWithTag ("Enemy");
        foreach (GameObject enemiesOnFieldGO in enemiesOnFields) {
            // A case-sensitive substring test on the object name, so an instance whose name gained
            // Unity's clone suffix on instantiation still matches.
            if (enemiesOnFieldGO.name.Contains("Kangaroo")) {
                // GetComponent by Type returns a Component. The as cast yields null if the object
                // has no KangarooEnemy, and the break stops at this first name match either way.
                bossEnemy = enemiesOnFieldGO.GetComponent(typeof(KangarooEnemy)) as KangarooEnemy;
                break;
            }
        }
        // The 7-second hold starts after the search, so slot 1 is hidden about 8 active seconds
        // after slot 2 appeared.
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        // Cecilia Charging Thunder (Lightning ATTACK)
        StartCoroutine(CeciliaLightningAttacks(bossEnemy));
        // CeciliaLightningAttacks was started just above without yield, so it keeps striking the
        // boss in parallel while this coroutine goes on. This line gives it 3 active seconds
        // before the thanks exchange.
        yield return StartCoroutine(WaitForActiveSeconds(3f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Thanks, Cecilia!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's weak against Lightning attacks!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (!bossEnemy.IsSmashing) yield return _waitForPoint1Seconds;
        // Reached once bossEnemy.IsSmashing reads true. The loop above checks it on the cached 0.1
        // yield object and reads bossEnemy with no null check.
        PlayerController.Instance.miniChatHandler.SetMiniChat("It jumped!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        // A plain Unity WaitForSeconds of 10 seconds rather than WaitForActiveSeconds, so this gap
        // is timed by Unity's scaled game clock. No busy check follows before slot 2 is set.
        yield return new WaitForSeconds (10f);
        PlayerController.Instance.miniChatHandler.SetMiniChat("Looks like he jumps on three of our\nSpirits and then to a random row.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(2f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("That's so annoying!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        while (bossEnemy.HealthPercent > 50) yield return _waitForPoint5Seconds;
        // Conversation:
        if (!WingedSakuraDefence.Instance.NoMoreSmallTalk) {
            // This block runs only while NoMoreSmallTalk is false, and it sets that flag to true
            // afterwards, so a later run of this level skips the conversation and goes straight to
            // the bonus. IsPaused is saved first and restored at the end, so a player who was
            // already paused stays paused after the talk.
            bool wasPaused = WingedSakuraDefence.Instance.IsPaused;
            // Keys, S-Pause, next-wave and pause are all disabled, and the game is forced paused,
            // before any UI changes. All five are set back in the same group after the
            // conversation.
            PlayerController.Instance.DisableKeys = true;
            WingedSakuraDefence.Instance.DisableSPause = true;
            WingedSakuraDefence.Instance.DisableNextWave = true;
            WingedSakuraDefence.Instance.DisablePause = true;
            WingedSakuraDefence.Instance.IsPaused = true;
            // If the ally spirit indicator is up, it is hidden and the player spirit controller's
            // raycast is switched off. Neither is switched back on after the conversation.
            if (PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf) {
                PlayerController.Instance.GetAllySpiritIndicatorObject().SetActive(false);
                PlayerController.Instance.GetPlayerSpiritControllerComponent().IsPerformingRayCast = false;
            }
            // TurnSomeUIStuff(false) then TurnThingsOn run before the conversation, and
            // TurnThingsOff then TurnSomeUIStuff(true) run after it. This is the same bracket the
            // end-of-level coroutines use.
            TurnSomeUIStuff(false);
            TurnThingsOn();
            // Waits for the whole Part27 conversation from ChapterTwoScripts before anything is
            // restored.
            yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part27_ChapterTwo()));
            TurnThingsOff();
            TurnSomeUIStuff(true);
            WingedSakuraDefence.Instance.NoMoreSmallTalk = true;
            PlayerController.Instance.DisableKeys = false;
            WingedSakuraDefence.Instance.DisableSPause = false;
            WingedSakuraDefence.Instance.DisableNextWave = false;
            WingedSakuraDefence.Instance.DisablePause = false;
            WingedSakuraDefence.Instance.IsPaused = wasPaused;
        }
        int eAmount = 0;
        int eRAmount = 0;
        // The bonus depends on LevelMode. Easy gives 200 Energy and 5 regen. Every
        // other mode gives 100 and 3.
        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy) {
            eAmount = 200;
            eRAmount = 5;
        } else {
            eAmount = 100;
            eRAmount = 3;
        }
        // The grant waits until the game is unpaused and the mini chat is free. A player who was
        // paused when the boss crossed half health, and whose saved pause state was restored,
        // holds back the grant until they resume.
        while (WingedSakuraDefence.Instance.IsPaused) {
            yield return _waitForPoint5Seconds;
        }
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // After both waits, one more cached half-step yield passes before Energy changes, so the
        // grant lands a short beat after play resumes.
        yield return _waitForPoint5Seconds;
        // Energy and BonusEnergyRegen are increased, not set, so the bonus stacks on what the
        // player already has. Example in Easy mode: 350 Energy becomes 550, and BonusEnergyRegen
        // rises by 5.
        PlayerController.Instance.Energy += eAmount;
        PlayerController.Instance.BonusEnergyRegen += eRAmount;
        // The LevelManager is taken from _levelManagerTransform at this point. Both spawns use the
        // level-10 scale from WSStatic.GetScaleSpiritLevel(10) and the same arguments, except the
        // spirit name and the third argument, 2 versus 4.
        LevelManager tempLevelManager = _levelManagerTransform.GetComponent<LevelManager>();
        tempLevelManager.SpawnEnemySpirit("SneakyCat", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(10));
        tempLevelManager.SpawnEnemySpirit("EvilBunny", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(10));
        // The text is built from the same variables that were granted. It reads "+200 Energy, +5
        // Energy Regen" in Easy mode and "+100 Energy, +3 Energy Regen" otherwise.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Cecilia, thank you!\n(+" + eAmount + " Energy, +" + eRAmount + " Energy Regen)", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("(What the hell? That's a lot of\nEnergy!)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        // Slot 1 gets its closing line and slot 2 is hidden in the same frame. This is the only
        // step in this method that shows one slot while hiding the other.
        PlayerController.Instance.miniChatHandler.SetMiniChat("I feel so powerful!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        // The method ends here. CeciliaLightningAttacks may still be running, since it stops only
        // when the boss is dead or destroyed.
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Runs once per frame until the boss dies or is destroyed, casting a lightning strike on it
    /// whenever a local cooldown allows. The first line reads bossEnemy.gameObject, so the argument
    /// must not be null on entry.
    /// </summary>
    public IEnumerator CeciliaLightningAttacks(KangarooEnemy bossEnemy) {
        // The GameObject is cached once before the loop, and every strike adds its component to
        // this same object.
        GameObject bossEnemyGO = bossEnemy.gameObject;
        // A local cooldown named CeciliaAutoLightning, created fresh on each call to this method,
        // so two concurrent calls would strike independently. IsReady is checked before any
        // UpdateCD call, so whether a strike lands on the first frame depends on the state the
        // constructor leaves.
        CooldownHandler ceciliaLightningCD = new CooldownHandler("CeciliaAutoLightning", 0, 20f);
        // bossEnemy != null uses Unity's overloaded equality, which also treats a destroyed
        // component as null. The loop therefore ends when IsDead becomes true or when the boss
        // object is destroyed.
        while (bossEnemy != null && !bossEnemy.IsDead) {
            // A strike needs all three conditions at once: the cooldown ready, the boss not
            // mid-smash, and OnRowNumber above 0. On any frame where one of them fails, the
            // cooldown advances by UpdateCD instead. On the frame a strike fires, the cooldown is
            // reset to max and not advanced.
            if (ceciliaLightningCD.IsReady() && !bossEnemy.IsSmashing && bossEnemy.OnRowNumber > 0) {
                // The string overload of AddComponent attaches a new SkillLightning to the boss.
                // Unity runs the new component's Awake inside this call, before notFromPlayer is
                // set on the next line. Its Start runs later, after the flag is set.
                SkillLightning tempLightningSkill = (SkillLightning) bossEnemyGO.AddComponent("SkillLightning");
                tempLightningSkill.notFromPlayer = true;
                ceciliaLightningCD.SetCDToMax();
            } else {
                ceciliaLightningCD.UpdateCD();
            }
            // yield return null resumes on the next frame, so the condition check and the cooldown
            // update happen once per frame.
            yield return null;
        }
    }

    /// <summary>
    /// Wraps one full conversation, ChapterTwoScripts.Part2, in the UI toggles. Callers that yield
    /// on this coroutine resume only after the talk and the restore finish. The other end
    /// coroutines map level 2 to Part5, 3 to Part6, 4 to Part9, 5 to Part11, 6 to Part13, 7 to
    /// Part17, 8 to Part19, 9 to Part21, 10 to Part23, 11 to Part25 and 12 to Part28.
    /// </summary>
    public IEnumerator SELevel1End() {
        // TurnSomeUIStuff(false) runs before TurnThingsOn, and the two are undone in reverse order
        // after the talk. Every end coroutine here keeps that mirror order.
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part2_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    /// <summary>
    /// The same bracket as the level 1 end, with Part5.
    /// </summary>
    public IEnumerator SELevel2End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part5_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    /// <summary>
    /// Level 3 ends on Part6, immediately after level 2's Part5, while other levels leave gaps in
    /// the part numbers.
    /// </summary>
    public IEnumerator SELevel3End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part6_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel4End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part9_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel5End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part11_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel6End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part13_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel7End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part17_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel8End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part19_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel9End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part21_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel10End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part23_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator SELevel11End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part25_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    /// <summary>
    /// Level 12 ends on Part28. Part27 is the conversation played mid-level by Level12ChitChat at
    /// half boss health.
    /// </summary>
    public IEnumerator SELevel12End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part28_ChapterTwo()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    /// <summary>
    /// The tutorial opening that Initialize starts for level -2. It plays a tutorial conversation,
    /// then shows a slot 3 prompt naming the player's next-wave key, unlocks next-wave, and waits
    /// for PlayerController.Instance.BeginLevel. It then hands over to SummonMagicat and finishes
    /// only when that coroutine does.
    /// </summary>
    public IEnumerator Prologue2() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        // The opening conversation runs inside the usual UI bracket, while pause, S-Pause and
        // next-wave are still locked by Initialize.
        yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part5_Tutorial()));
        TurnThingsOff();
        TurnSomeUIStuff(true);

        // This SetMiniChat overload takes a slot, a position vector and the text. Slot 3 is used
        // only by the tutorial steps here. The key name is read from the current StartNextWave
        // setting and formatted by WSStatic.GetFormatString, so the prompt shows whatever key is
        // bound.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0f), "Are you ready, Mindy!?\n(Press " + WSStatic.GetFormatString( WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave.ToString()) + " to begin)");
        // Turns the arrow guide's updating off for the ready prompt. SummonMagicat turns it back
        // on with a new location when it points at the summon button.
        arrowGuide.UpdateArrow = false;
        // Next-wave is unlocked only after the conversation and the prompt are in place.
        WingedSakuraDefence.Instance.DisableNextWave = false;
        // One frame passes before BeginLevel is first read.
        yield return null;
        while(!PlayerController.Instance.BeginLevel) { // Press Begin Level
            yield return null;
        }
        // Slot 3 is tweened back only once BeginLevel is true. The next SummonMagicat prompt
        // reuses slot 3.
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        yield return StartCoroutine(SummonMagicat());
    }

    /// <summary>
    /// A guided lesson with a fixed order of steps. It locks the Sneaky skill and enters S-Pause on
    /// a key press. It has the player summon a Magicat, leave S-Pause, and re-enter it to retarget
    /// that Magicat away from a Leap-named target. Finally it unlocks normal play and adds banter
    /// at waves 3 and 4. Each step waits on a specific input or game flag, and keys, S-Pause, pause
    /// and next-wave are locked and unlocked around those steps.
    /// </summary>
    private IEnumerator SummonMagicat() {
        // The icons are the SkillIconHandler components under spiritSkillUIContent. The first one
        // whose name contains Sneaky is used, and it must exist, because its cooldown handler is
        // read right below without a null check.
        Component[] comp = spiritSkillUIContent.GetComponentsInChildren(typeof(SkillIconHandler));
        SkillIconHandler sneakyCatIcon = null;
        foreach (SkillIconHandler sih in comp) {
            if (sih.name.Contains("Sneaky")) {
                sneakyCatIcon = sih;
                break;
            }
        }
        // The Sneaky skill is locked for the lesson by setting a 999-second max cooldown and
        // filling it. Both values are replaced at the S-Pause exit step, with a 1.5-second max and
        // a zero cooldown.
        sneakyCatIcon.GetCDHandler().SetMaxCD(999f);
        sneakyCatIcon.GetCDHandler().SetCDToMax();
        // Begin
        PlayerController.Instance.DisableKeys = true;
        // Keys are disabled and 4 active seconds pass before the first S-Pause prompt.
        yield return StartCoroutine(WaitForActiveSeconds(4f));
        // SPAUSE
        WingedSakuraDefence.Instance.IsPaused = true;
        // IsPaused is forced true before the prompt. The loop below only waits for the
        // StrategicPause key to be released.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0f), "Let's enter S-Pause. (Press " + WSStatic.GetFormatString( WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + ")");
        // The short yield comes before S-Pause is unlocked and before GetKeyUp is polled. GetKeyUp
        // is true only in the frame the key is released, so a release from an earlier frame cannot
        // satisfy the loop.
        yield return _waitForPoint1Seconds;
        WingedSakuraDefence.Instance.DisableSPause = false; // Enable Button:
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause)) yield return null;
        // SpiritualEnergy is set, not added, to 100 at the moment the key is released, so the
        // summon step starts from the same amount whatever the player had.
        PlayerController.Instance.SpiritualEnergy = 100; // Set Spirit Energy to 100
        // S-Pause is locked again straight away, so the key cannot leave S-Pause until a summon
        // has happened.
        WingedSakuraDefence.Instance.DisableSPause = true; // Disable Button:
        // Summon Magicat:
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(440f, 250, 0f), "Let's summon a Magicat!\n");
        // The arrow guide is moved to a screen position with a rotation, and updating is switched
        // on so it displays.
        arrowGuide.SetArrowLocation(new Vector3(350f, 60f, 0f), 90f);
        arrowGuide.UpdateArrow = true;
        yield return _waitForPoint1Seconds;
        // Keys are re-enabled only after the prompt and arrow are set. The loop below exits as
        // soon as either the ally indicator is active or Spirit.AllyCounter is non-zero.
        PlayerController.Instance.DisableKeys = false;
        while (!PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf && Spirit.AllyCounter == 0) yield return null;
        // If the player summoned directly, AllyCounter is already non-zero. This placement hint
        // then shows for one short wait before the next loop passes at once.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(700f, 650, 0f), "Click here (Optional) to summon\nMagicat.");
        arrowGuide.SetArrowLocation(new Vector3(700f, 570f, 0f), 180f);
        yield return _waitForPoint1Seconds;
        while (Spirit.AllyCounter == 0) yield return null;
        // Reached once at least one ally exists, whether by the optional click or another route.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0f), "Okay. Let's exit S-Pause.\n(Press " + WSStatic.GetFormatString( WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + ")");
        arrowGuide.UpdateArrow = false;
        yield return _waitForPoint1Seconds;
        // s-pause button lets u come out:
        WingedSakuraDefence.Instance.DisableSPause = false;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause)) yield return null;
        // Runs after the StrategicPause key release that the loop above waits for. S-Pause, pause
        // and next-wave are then locked, and the game is unpaused directly, so the player cannot
        // stop the scripted banter that follows.
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        WingedSakuraDefence.Instance.DisableSPause = true;
        WingedSakuraDefence.Instance.DisablePause = true;
        WingedSakuraDefence.Instance.IsPaused = false;
        WingedSakuraDefence.Instance.DisableNextWave = true;
        // Restores the Sneaky skill to a 1.5-second max cooldown with zero remaining, so it is
        // usable at once when play resumes.
        sneakyCatIcon.GetCDHandler().SetMaxCD(1.5f);
        sneakyCatIcon.GetCDHandler().Cooldown = 0f;
        yield return _waitForPoint1Seconds;
        // Called after IsPaused is already false and one short wait has passed, so the listener
        // leaves S-Pause after the game state says unpaused.
        levelUIListener.ExitOutOfSPause();
        // Force Go to next phase:
        yield return StartCoroutine(WaitForActiveSeconds(3f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        // 3 active seconds after leaving S-Pause and once the chat is free, the two-slot exchange
        // sets up the retarget lesson.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy! That stupid bird absorbs\nlightning! Change target!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Wh-what!? How!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        // Change targets and mines:
        WingedSakuraDefence.Instance.DisableSPause = false;
        // Unlike the first S-Pause step, S-Pause is unlocked and IsPaused is forced before the
        // prompt and the short wait. The loop below again waits only for the key release.
        WingedSakuraDefence.Instance.IsPaused = true;
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0f), "Let's enter S-Pause. (Press " + WSStatic.GetFormatString( WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + ")");
        yield return _waitForPoint1Seconds;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause)) yield return null;
        // S-Pause is locked as soon as the key is released, so the player cannot leave until the
        // retarget is done.
        WingedSakuraDefence.Instance.DisableSPause = true;
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(700f, 800, 0f), "Left click the Magicat.");
		yield return _waitForPoint1Seconds;
        while (true) {
            // Breaks only when the selected ally's Name equals Magicat exactly. Equals is
            // case-sensitive, and selecting any other ally keeps the loop waiting.
            if (levelUIListener.SelectedAlly != null && levelUIListener.SelectedAlly.Name.Equals("Magicat")) break;
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490f, 610, 0f), "Right click on another target.");
        // The arrow points at the right side of the screen while the player picks the new target.
        arrowGuide.SetArrowLocation(new Vector3(1650f, 480f, 0f), 180);
        arrowGuide.UpdateArrow = true;
        yield return _waitForPoint1Seconds;
        while (true) {
            // Exits when the selected ally has a target whose name lacks Leap. The selection is
            // not checked again for being the Magicat, so any selected ally with such a target
            // passes.
            if (levelUIListener.SelectedAlly != null && levelUIListener.SelectedAlly.GetTarget() != null && !levelUIListener.SelectedAlly.GetTarget().name.Contains("Leap")) break;
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490f, 610, 0f), "The target has been changed!");
        arrowGuide.UpdateArrow = false;
        yield return _waitForPoint1Seconds;
        // Waits for the left mouse button to be released, which Unity reports as button 0.
        while (!Input.GetMouseButtonUp(0)) {
            yield return null;
        }
        // The escaped quotes put the formatted StrategicPause key name inside double quotes in the
        // prompt. S-Pause is unlocked right after, so releasing that key ends the lesson.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(940f, 300, 0f), "If you're quick, you can do this outside\nof S-Pause. (Press \"" + WSStatic.GetFormatString( WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + "\" to resume.)");
        WingedSakuraDefence.Instance.DisableSPause = false;
        yield return _waitForPoint1Seconds;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause)) {
            yield return null;
        }
        // Next-wave, pause and unpause are restored only after the final key release. S-Pause
        // stays unlocked from the line above, so normal controls are back from here.
        WingedSakuraDefence.Instance.DisableNextWave = false;
        WingedSakuraDefence.Instance.DisablePause = false;
        WingedSakuraDefence.Instance.IsPaused = false;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        while (levelManager.WaveCounter != 3) yield return _waitForPoint5Seconds;
        // Waits 5 active seconds after WaveCounter equals 3, then the chat busy check, before the
        // wave 3 exchange.
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Don't let those stupid cats get to the\nmines! Keep changing targets!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Should I Fireball the top row!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        // The reply is held 5 seconds, then both bubbles are tweened back in the same frame.
        yield return StartCoroutine(WaitForActiveSeconds(5f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        while (levelManager.WaveCounter != 4) yield return _waitForPoint5Seconds;
        // The wave 4 block waits 3 active seconds after the gate. It is the last step of the
        // lesson, so the coroutine, and Prologue2 waiting on it, end after these bubbles are
        // hidden.
        yield return StartCoroutine(WaitForActiveSeconds(3f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Waah! So many! (Remember to use\nS-Pause if you need time to think.)", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2f));
        PlayerController.Instance.miniChatHandler.SetMiniChat("We need the mines to kill the stupid\nbirds!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Tutorial counterpart of the level end coroutines. It plays PrologueScripts.Part6 in the same
    /// UI bracket and finishes once the conversation and the restore are done.
    /// </summary>
    public IEnumerator PrologueTutorial2End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part6_Tutorial()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
}
