/*
 * Runs the scripted story and tutorial beats for one set of levels. Initialize looks at the chosen
 * level number and the player's current story event, then starts one of three things: a
 * cutscene-plus-tutorial coroutine, a banter coroutine for that level, or only the ready prompt.
 * Every sequence is a Unity coroutine that polls shared singleton state, mainly
 * PlayerController.Instance and WingedSakuraDefence.Instance. It flips their Disable* and IsPaused
 * flags to control what the player can do while a step waits for a click, a key release, a wave
 * number or a boss health threshold. Dialogue goes through the mini-chat handler in numbered slots
 * 1, 2 and 3: SetMiniChat fills a slot, TweenForward shows it and TweenBackwards hides it.
 * Cutscenes run through the inherited _conversation between TurnSomeUIStuff/TurnThingsOn and their
 * reverse calls.
 */
using UnityEngine;
using System.Collections;

public class FirstEntranceHandler : EntranceHandler {
	/// <summary>
	/// Root object that PrologueTutorial3 searches for SkillIconHandler children whose object names
	/// contain "Sneaky", "Leapie" or "Magicat". All three kinds must be present under it, or that
	/// tutorial cannot get past its cooldown setup.
	/// </summary>
	public GameObject spiritSkillUIContent;

	/// <summary>
	/// Base initialisation runs first, then exactly one coroutine is started. For levels 1 to 12
	/// the special sequence runs only when the player's StoryEvent equals the event tied to that
	/// level. Otherwise, and for any level number not listed, only AreYouReady runs. Example:
	/// levelChosen 2 with StoryEvent After_The_Beginning starts FELevel2Story, while level 2 with
	/// any other event only shows the ready prompt.
	/// </summary>
	public override void Initialize(int levelChosen) {
		base.Initialize (levelChosen);
        switch (levelChosen)
        {
            case 1:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Prologue_Tutorial_3)
                {
                    // Levels that open with a cutscene (1 to 3 and the prologue) lock S-Pause,
                    // next-wave and normal pause before their coroutine starts. The coroutine
                    // later releases these locks itself. Levels 4 to 12 set none of these flags
                    // here, because their banter coroutines begin by awaiting AreYouReady, which
                    // disables keys on its own.
                    WingedSakuraDefence.Instance.DisableSPause = true;
                    WingedSakuraDefence.Instance.DisableNextWave = true;
                    WingedSakuraDefence.Instance.DisablePause = true;
                    StartCoroutine(PrologueTutorial3());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 2:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.After_The_Beginning)
                {
                    WingedSakuraDefence.Instance.DisableSPause = true;
                    WingedSakuraDefence.Instance.DisableNextWave = true;
                    WingedSakuraDefence.Instance.DisablePause = true;
                    StartCoroutine(FELevel2Story());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
				break;
            case 3:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level3)
                {
                    WingedSakuraDefence.Instance.DisableSPause = true;
                    WingedSakuraDefence.Instance.DisableNextWave = true;
                    WingedSakuraDefence.Instance.DisablePause = true;
                    StartCoroutine(FELevel3Story());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 4:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level4)
                {
                    StartCoroutine(Level4ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 5:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level5)
                {
                    StartCoroutine(Level5ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 6:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level6)
                {
                    StartCoroutine(Level6ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 7:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level7)
                {
                    StartCoroutine(Level7ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 8:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level8)
                {
                    StartCoroutine(Level8ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 9:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level9)
                {
                    StartCoroutine(Level9ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 10:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level10)
                {
                    StartCoroutine(Level10ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 11:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level11)
                {
                    StartCoroutine(Level11ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            case 12:
                if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_FE_Level12)
                {
                    StartCoroutine(Level12ChitChat());
                }
                else
                {
                    StartCoroutine(AreYouReady());
                }
                break;
            // Level -1 is the prologue. Unlike the numbered levels it has no story-event check, so
            // it always plays Prologue1 with all three inputs locked.
            case -1:
                WingedSakuraDefence.Instance.DisablePause = true;
                WingedSakuraDefence.Instance.DisableSPause = true;
                WingedSakuraDefence.Instance.DisableNextWave = true;
                StartCoroutine(Prologue1());
                break;
            // Any level number without its own case, such as 0 or 13, gets only the ready prompt.
            default:
                StartCoroutine(AreYouReady());
                break;
        }
	}

    /// <summary>
    /// Static because it reads only singletons and Camera.main, so any handler can start it. It
    /// fades in through the FadeController on the main camera, shows the start prompt in slot 3
    /// using the configured next-wave key, and disables keys. It then polls once per frame until
    /// PlayerController.BeginLevel is true. Keys are re-enabled and slot 3 is hidden only after
    /// that.
    /// </summary>
    public static IEnumerator AreYouReady()
    {
        ((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeIn(0.5f, 0f);
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0), "Are you ready, Mindy!?\n(Press " +
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave.ToString()) + " to begin)");
		PlayerController.Instance.DisableKeys = true;
        yield return null;
		// wasPaused holds whether the previous polled frame was paused. TweenForward(3) is called
		// once, on the first unpaused frame after a pause. Example: paused for 40 frames and then
		// unpaused gives a single call, not one per frame.
		bool wasPaused = false;
        while (!PlayerController.Instance.BeginLevel)
        {
            if (WingedSakuraDefence.Instance.IsPaused)
            {
                if (!wasPaused)
                {
                    wasPaused = true;
                }
            }
            else
            {
                if (wasPaused)
                {
                    PlayerController.Instance.miniChatHandler.TweenForward(3);
                    wasPaused = false;
                }
            }
			yield return null;
		}
		// Keys come back only after BeginLevel, so no key input reaches the player controller
		// while the prompt is up.
		PlayerController.Instance.DisableKeys = false;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
    }

	/// <summary>
	/// Plays the Leapie cutscene, then teaches summoning Leapie and Magicat inside S-Pause by
	/// controlling the spirit cooldowns directly, then hands off to Level1ChitChat. Steps advance
	/// on BeginLevel, on releases of the S-Pause key, and on each icon's Cooldown moving away from
	/// 0.
	/// </summary>
	public IEnumerator PrologueTutorial3()
	{
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part11_Leapie()));
        TurnThingsOff();
        
		// The search order is whatever GetComponentsInChildren returns. The counter counts
		// matching children, not distinct spirits, and the loop stops at the third match. A second
		// child matching an earlier pattern overwrites that reference and still counts. If a kind
		// is never matched, its variable stays null and the SetMaxCD calls below throw a
		// NullReferenceException.
		Component[] comp = spiritSkillUIContent.GetComponentsInChildren(typeof(SkillIconHandler));
		SkillIconHandler sneakyCatIcon = null;
		SkillIconHandler leapieIcon = null;
		SkillIconHandler magicatIcon = null;
		int spiritCounter = 0;
		foreach (SkillIconHandler sih in comp) {
			if (sih.name.Contains("Sneaky")) {
				sneakyCatIcon = sih;
				spiritCounter++;
			} else if (sih.name.Contains("Leapie")) {
				leapieIcon = sih;
				spiritCounter++;
			} else if (sih.name.Contains("Magicat")) {
				magicatIcon = sih;
				spiritCounter++;
			}
			if (spiritCounter >= 3) {
				break;
			}
		}
		// Each icon's maximum becomes 999 and its cooldown is filled to that maximum, so no icon's
		// Cooldown reads 0 when the guided steps start. Each step below reopens one icon by
		// lowering its maximum and zeroing Cooldown, in the order Leapie, Magicat, Sneaky Cat.
		sneakyCatIcon.GetCDHandler().SetMaxCD(999);
		sneakyCatIcon.GetCDHandler().SetCDToMax();
		leapieIcon.GetCDHandler().SetMaxCD(999);
		leapieIcon.GetCDHandler().SetCDToMax();
		magicatIcon.GetCDHandler().SetMaxCD(999);
		magicatIcon.GetCDHandler().SetCDToMax();

        // The HUD hidden for the cutscene comes back before the start prompt. The prompt text
        // matches the one AreYouReady builds, but this loop does no fade and does not watch for
        // pauses.
        TurnSomeUIStuff(true);
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0), "Are you ready, Mindy!?\n(Press " +
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave.ToString()) + " to begin)");
        // Next-wave is unlocked only for the ready prompt and locked again right after BeginLevel,
        // so only the first wave can start until the S-Pause lessons finish. BonusEnergy is
        // cleared before play begins.
        WingedSakuraDefence.Instance.DisableNextWave = false;
        PlayerController.Instance.DisableKeys = true;
        PlayerController.Instance.BonusEnergy = 0;
        yield return null;
        while (!PlayerController.Instance.BeginLevel)
        {
            yield return null;
        }
        WingedSakuraDefence.Instance.DisableNextWave = true;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        // Waits two active seconds after the level starts, then pauses the game and enables
        // S-Pause for the first guided summon.
        yield return StartCoroutine(WaitForActiveSeconds(2f));
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 880f, 0), "It's time! Let's try out our new Spirit!\nEnter S-Pause! (Press \"" +
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + "\")");
        WingedSakuraDefence.Instance.IsPaused = true;
        WingedSakuraDefence.Instance.DisableSPause = false;
        // Every key or mouse poll in this file comes after at least a one-frame yield.
        // Input.GetKeyUp and GetMouseButtonUp stay true for the whole frame in which the release
        // happened. Without the yield, the release that ended the previous wait would satisfy the
        // next loop in the same frame and skip a prompt.
        yield return null;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause))
        {
            yield return null;
        }
        // Once the S-Pause key is released, S-Pause is locked again so it cannot be toggled
        // mid-step, and keys return. Leapie's maximum becomes 10 and its current value 0, which is
        // the state the next loop watches for.
        WingedSakuraDefence.Instance.DisableSPause = true;
        PlayerController.Instance.DisableKeys = false;
		leapieIcon.GetCDHandler ().SetMaxCD (10);
		leapieIcon.GetCDHandler ().Cooldown = 0;
        PlayerController.Instance.miniChatHandler.SetMiniChat(3,
            new Vector3(960f, 880f, 0), "Summon Leapie here. (Recommended)");
        // The arrow points at the field spot named in the bubble. UpdateArrow is turned on here
        // and stays on through the Magicat step, which only moves the arrow.
        arrowGuide.SetArrowLocation(new Vector3(1470f, 700f, 0), 180f);
        arrowGuide.UpdateArrow = true;
		yield return null;
		// Polls every half second until Leapie's Cooldown is no longer 0. Nothing else ends this
		// step, so the tutorial can wait here indefinitely.
		while (leapieIcon.GetCDHandler ().Cooldown == 0) {
			yield return _waitForPoint5Seconds;
		}
		// Same unlock pattern for Magicat, with an 18.5 maximum. The loop below has no leading
		// one-frame yield because it watches a cooldown value, not an input release.
		magicatIcon.GetCDHandler ().SetMaxCD (18.5f);
		magicatIcon.GetCDHandler ().Cooldown = 0;
		PlayerController.Instance.miniChatHandler.SetMiniChat (3, new Vector3 (720, 680, 0), "Summon Magicat far in the back. Make\nsure it's in range to attack!");
		arrowGuide.SetArrowLocation (new Vector3 (700f, 530f, 0), 180f);
		while (magicatIcon.GetCDHandler().Cooldown == 0) {
			yield return _waitForPoint5Seconds;
		}
		// Sneaky Cat's maximum goes back to 1.5, the same 1.5 s summon delay the S-Pause lesson
		// text states. S-Pause is re-enabled here so the next key release leaves it.
		sneakyCatIcon.GetCDHandler ().SetMaxCD (1.5f);
		sneakyCatIcon.GetCDHandler ().Cooldown = 0;
        WingedSakuraDefence.Instance.DisableSPause = false;
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, 
			new Vector3(960f, 880f, 0), "(Magicat and Leapie makes a strong\ncombo! Exit S-Pause when you're ready.)");
        // Energy is set to exactly 65 rather than increased, whatever the player had spent during
        // the guided summons.
        PlayerController.Instance.Energy = 65;
        arrowGuide.UpdateArrow = false;
        yield return null;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.TweenBackwards(3); 
		
		// After S-Pause is exited, next-wave and normal pause are unlocked and IsPaused is
		// cleared. DisableSPause is already false from the earlier step, so every input is free
		// again.
		WingedSakuraDefence.Instance.DisableNextWave = false;
		WingedSakuraDefence.Instance.IsPaused = false;
        WingedSakuraDefence.Instance.DisablePause = false;
		
		// The banter here follows the pattern used by every chat in this file. Wait, then poll
		// MindyMinzyChatBusy until it is false so two chat sequences do not overlap, then fill and
		// show the slots, then hide them after a few active seconds.
		yield return StartCoroutine(WaitForActiveSeconds(5f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat("We're going to need to summon another\none soon!", 2);
	    PlayerController.Instance.miniChatHandler.TweenForward(2); 
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Okay! Where should I summon it?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (4));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		// Level1ChitChat is started without a yield, so PrologueTutorial3 finishes here while the
		// wave banter runs on its own coroutine.
		StartCoroutine (Level1ChitChat());
	}

    /// <summary>
    /// Plays the level 2 cutscene, shows the ready prompt, then releases the S-Pause and pause
    /// locks set by Initialize and starts Level2ChitChat without waiting for it. FELevel3Story
    /// below follows the same steps with a different script and banter coroutine.
    /// </summary>
    public IEnumerator FELevel2Story()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part1_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);

        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0), "Are you ready, Mindy!?\n(Press " +
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave.ToString()) + " to begin)");
        // Next-wave is unlocked before the wait on BeginLevel and is not locked again afterwards,
        // unlike the tutorial flow above.
        WingedSakuraDefence.Instance.DisableNextWave = false;
        PlayerController.Instance.DisableKeys = true;
        yield return null;
        while (!PlayerController.Instance.BeginLevel)
        {
            yield return null;
        }
        
        // Keys, S-Pause and pause are released in the same frame, after the player has started the
        // level.
        PlayerController.Instance.DisableKeys = false;
        WingedSakuraDefence.Instance.DisableSPause = false;
        WingedSakuraDefence.Instance.DisablePause = false;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        StartCoroutine(Level2ChitChat());
    }

    public IEnumerator FELevel3Story()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part7_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);

        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960f, 540f, 0), "Are you ready, Mindy!?\n(Press " +
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave.ToString()) + " to begin)");
        WingedSakuraDefence.Instance.DisableNextWave = false;
        PlayerController.Instance.DisableKeys = true;
        yield return null;
        while (!PlayerController.Instance.BeginLevel)
        {
            yield return null;
        }

        PlayerController.Instance.DisableKeys = false;
        WingedSakuraDefence.Instance.DisableSPause = false;
        WingedSakuraDefence.Instance.DisablePause = false;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        StartCoroutine(Level3ChitChat());
    }

    /// <summary>
    /// Three banter blocks tied to wave 3, wave 4 and the last wave (levelManager.IsLastWave). Each
    /// wave test polls every 0.5 s and checks for exact equality. A block therefore runs only if
    /// one of its polls sees the counter at exactly that value.
    /// </summary>
    public IEnumerator Level1ChitChat()
    {
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return StartCoroutine (WaitForActiveSeconds (2));
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Keep it up, Mindy! We got this!\nBlock the bottom row!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Right! Sneaky Cat will cover the\nother rows!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		// The wave-4 block waits five active seconds after the wave changes, longer than the two
		// seconds used at wave 3.
		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return StartCoroutine (WaitForActiveSeconds (5));
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Gaah! I'm losing focus!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Why?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (1));
		
		// Slot 2 is hidden a second after slot 1 appears, then refilled with the reply two seconds
		// later while slot 1 is hidden. The two speakers take turns rather than sharing the
		// screen.
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		yield return StartCoroutine (WaitForActiveSeconds (2));
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Because I'm hungry!", 2);
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Minzy! We're in the middle of something\nhere!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (3));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		// IsLastWave is polled like the wave counter, so this final exchange starts within about
		// half a second of the last wave beginning, plus two active seconds.
		while (!levelManager.IsLastWave()) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (2));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("This looks hard! Concentrate, Mindy!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("You're the one that needs to\nconcentrate!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (4));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
    }
	
	/// <summary>
	/// Starts right away when FELevel2Story hands off, so the opening exchange needs only the busy
	/// check, not a wave wait. Later blocks run at waves 3, 4, 5 and 6.
	/// </summary>
	public IEnumerator Level2ChitChat() {
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Try to save Spiritual Energy or\nwe'll be in trouble!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Okay! I'll try.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		// The wave-3 block shows slot 1 first and slot 2 second, the reverse of the opening
		// exchange.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Hmm... maybe I should Fireball\nthe top row to save Spiritual Energy.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("(If you need time to think,\nremember to use Strategic Pause!)", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (2));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("The middle row is making a run for it!\nMindy, burn them all!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Leave it to me!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (4));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		
		while (levelManager.WaveCounter != 5) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (1));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

        // Slot 1's advice depends on difficulty: Easy suggests one Sneaky Cat per row, Normal two,
        // and any other LevelMode three.
        if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
        {
            PlayerController.Instance.miniChatHandler.SetMiniChat("One Sneaky Cat on each row\nshould do it!", 1);
        }
        else if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            PlayerController.Instance.miniChatHandler.SetMiniChat("Two Sneaky Cat on each row\nshould do it!", 1);
        }
        else
        {
            PlayerController.Instance.miniChatHandler.SetMiniChat("Three Sneaky Cat on each row\nshould do it!", 1);
        }
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("That's my master!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		// At wave 6 a further four active seconds pass after the busy check before the single slot
		// 2 line appears.
		yield return StartCoroutine (WaitForActiveSeconds (4));
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Mindy, ignore the last row!\nTake care of them last!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
	}
	
	/// <summary>
	/// Same opening-then-waves structure as Level2ChitChat, with blocks at wave 3 and at the last
	/// wave.
	/// </summary>
	public IEnumerator Level3ChitChat() {
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("We can't rely on Spirits alone!\nFireball the top or bottom row!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Top or bottom...\nTop or bottom...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Leapie can block their path!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return _waitForPoint5Seconds;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("I can't block all three rows...\nWhich row should I block first?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
		
		// The last-wave block has only one slot 2 line, shown for five active seconds.
		while (!levelManager.IsLastWave()) {
			yield return _waitForPoint5Seconds;
		}
		
		yield return StartCoroutine (WaitForActiveSeconds (1));
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Wahh! They're making a run for it!\nMindy, block them!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward (2);
		
		yield return StartCoroutine (WaitForActiveSeconds (5));
		
		PlayerController.Instance.miniChatHandler.TweenBackwards (2);
	}

    /// <summary>
    /// Like every banter coroutine for levels 4 to 12, this one awaits AreYouReady first, so its
    /// opening lines play only after the player starts the level. Later lines are tied to waves 3
    /// and 7 and to the last wave.
    /// </summary>
    public IEnumerator Level4ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Top row seems like a good place for\nour new Spirit! Summon Fury there!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        // Slot 1 is shown and slot 2 hidden in the same frame, so one speaker replaces the other
        // instead of both being on screen.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Fury, top row!\nI'll have to keep this up!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Keep summoning Fury! We don't\nstand a chance without him!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The wave-3 exchange alternates slots with seven-second gaps, so it stays up about
        // seventeen active seconds in total.
        while(levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));

        while(PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("That wasn't so bad! Right, Mindy!?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);

        yield return StartCoroutine(WaitForActiveSeconds(3));

        PlayerController.Instance.miniChatHandler.SetMiniChat("Haha... God, I wish this stupid\nFury would last longer on the field.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah... that's the annoying part about\nFury.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Uh oh...\nI need time to think!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        // After the last wave starts, only a half-second wait comes before the busy check, shorter
        // than the one active second used by the other blocks.
        while (!levelManager.IsLastWave())
        {
            yield return _waitForPoint5Seconds;
        }

        yield return _waitForPoint5Seconds;
        
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Bottom row is making a run for it!\nQuick, Mindy!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Opening exchange after the ready prompt, then slot 2 lines at wave 5 and a two-speaker
    /// exchange at wave 7.
    /// </summary>
    public IEnumerator Level5ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Let's sleep together when we\nget back tonight!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Sure! I need to talk to Seven first\nthough. I promised him after all.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh* That guy is so stupid.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // Each wave block waits one active second and then for a free chat area before speaking.
        while (levelManager.WaveCounter != 5)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, I have a feeling we're going to\nneed your magic more than ever now.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Come on, throw some more fireballs,\nMindy!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.SetMiniChat("It's not easy you know!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Opening exchange, blocks at waves 3, 4, 5 and 6, and an Energy watch that runs while the
    /// counter is still below wave 5.
    /// </summary>
    public IEnumerator Level6ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Enemy Leapies!? None of our\nSpirits are effective against them!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Wh-what do we do!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        // Slot 2's second line is set right after both slots are hidden, with no wait between, so
        // it comes back in the same frame.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, we need your magic!\nWind balls should do the trick!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Mo-more of them!? Ahh!\nI need to block them!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Wait until they're all gathered up and\nthen place a mine on top of them!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        // This hold uses Unity's WaitForSeconds instead of the inherited WaitForActiveSeconds used
        // elsewhere, so its nine seconds follow the engine's scaled time.
        yield return new WaitForSeconds(9f);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Th-this is bad! I'm low on Energy!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Seriously!? Hold them off until\nwe get more Energy!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);


        //Timer for 30 energy
        bool once = false;
        // While the counter is not 5, Energy is checked every half second. The tip is shown at
        // most once, on the first poll with Energy of at least 30, and is followed by a
        // five-second active wait. Every other poll tweens slot 2 back. Example: Energy 28 hides
        // slot 2. The next poll at 31 shows the tip, sets once and waits. The poll after that
        // hides it again. If wave 5 arrives before Energy reaches 30, the tip never appears.
        while (levelManager.WaveCounter != 5)
        {
            if(!once && PlayerController.Instance.Energy >= 30)
            {
                PlayerController.Instance.miniChatHandler.SetMiniChat("Wind ball the bottom row now!", 2);
                PlayerController.Instance.miniChatHandler.TweenForward(2);
                once = true;
                yield return StartCoroutine(WaitForActiveSeconds(5f));
            }
            else
            {
                PlayerController.Instance.miniChatHandler.TweenBackwards(2);
            }
            yield return _waitForPoint5Seconds;
        }
        // If wave 5 started during the tip's five-second wait, the loop exits without reaching its
        // else branch. Slot 2 is hidden here for that case.
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        // Two back-to-back exchanges follow at wave 5, each with staggered hides, before the
        // coroutine waits for wave 6.
        PlayerController.Instance.miniChatHandler.SetMiniChat("We're in trouble if there's\nmore of them!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));

        PlayerController.Instance.miniChatHandler.SetMiniChat("This is ridiculous! I need more Energy.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8));

        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, if you see more of them\nyou need to block them!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));

        PlayerController.Instance.miniChatHandler.SetMiniChat("That seems like the only way.\nI need time to recover Energy.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(8));

        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Th-this is crazy, but we got this!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Hurry! The top row is making a run for it!\nKeep it up!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Opening exchange after the ready prompt, then blocks at waves 3 and 9.
    /// </summary>
    public IEnumerator Level7ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Nina was acting all weird. I wonder\nif something is wrong with her?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);

        yield return StartCoroutine(WaitForActiveSeconds(1));

        PlayerController.Instance.miniChatHandler.SetMiniChat("It doesn't matter, Mindy. I don't\neven know what she's doing here.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);

        yield return StartCoroutine(WaitForActiveSeconds(8));

        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("What's up with that stupid guy's\nattitude anyways?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);

        yield return StartCoroutine(WaitForActiveSeconds(3));

        PlayerController.Instance.miniChatHandler.SetMiniChat("Are you talking about Seven?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);

        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));

        PlayerController.Instance.miniChatHandler.SetMiniChat("Yes. I was right beside you, but he\nignored me.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);

        yield return StartCoroutine(WaitForActiveSeconds(3));

        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        yield return StartCoroutine(WaitForActiveSeconds(4));

        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Not like I care anyways!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // The coroutine goes straight from the wave-3 exchange to waiting for wave 9 and says
        // nothing in between.
        while (levelManager.WaveCounter != 9)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Is it just me or is this getting harder?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, they're getting faster and stronger.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.SetMiniChat("If only I was stronger...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// The same three-step exchange repeats at the start and at waves 3, 5, 7 and 10: a slot 1
    /// line, a slot 2 reply three seconds later, then slot 1 hidden and slot 2 hidden a second
    /// after.
    /// </summary>
    public IEnumerator Level8ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Three days, Minzy!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh*", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("...", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 5)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm serious! I'm only going to\nwait three days!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("...", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy! Are you listening to me!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("...", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("MINZY!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("...", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Opening exchange after the ready prompt, then one block at each of waves 3, 4, 5, 6, 7 and
    /// 8.
    /// </summary>
    public IEnumerator Level9ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("New Spirits!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("They're Evil Bunnies!\nFire is useless against them!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        // The third opening line reuses slot 1 right after slot 2 hides, so the opening ends with
        // a single speaker.
        PlayerController.Instance.miniChatHandler.SetMiniChat("Fury and Magicat should be enough\nto take care of them.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Haha.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("What's so funny?", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("I feel so relieved! It feels like\na burden has been lifted", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("(It's nice seeing her happy again.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 5)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("I'm happy I finally got to tell Seven\neverything! I kept my promise!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh*\n(I wonder how much did he remember.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Hopefully he doesn't put everything\ninto jeopardy.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Keep this up and we'll get ourselves\na new Spirit!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.SetMiniChat("We got this!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Opening exchange with a difficulty-dependent line, then blocks at waves 4, 9 and 10.
    /// </summary>
    public IEnumerator Level10ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay. Let's do this!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);

        yield return _waitForPoint5Seconds;

        // Slot 2's count per row comes from LevelMode: Easy and Normal both produce "Two", any
        // other mode "Three".
        if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
        {
            PlayerController.Instance.miniChatHandler.SetMiniChat("Two Evil Bunnies each row should\ntake care of them!", 2);
        }
        else if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Normal)
        {
            PlayerController.Instance.miniChatHandler.SetMiniChat("Two Evil Bunnies each row should\ntake care of them!", 2);
        }
        else
        {
            PlayerController.Instance.miniChatHandler.SetMiniChat("Three Evil Bunnies each row should\ntake care of them!", 2);
        }
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        // From here on each block waits one active second after its wave change and then for a
        // free chat area.
        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("If you need to, use your magic,\nMindy. Otherwise, rely on our Spirits!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);

        while (levelManager.WaveCounter != 9)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Haha.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("(I hope this last for a while\nlonger.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(After all, in a few hours...\nThe real test begins.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(7));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// After a two-line opening, one slot 2 line plays per wave from 3 through 11, each about five
    /// active seconds long. Wave 12 gets a longer alternating exchange.
    /// </summary>
    public IEnumerator Level11ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("Sorry to keep you waiting, Minzy!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);

        yield return _waitForPoint5Seconds;

        PlayerController.Instance.miniChatHandler.SetMiniChat("It's okay! Let's do this!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(4));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 3)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(The real test will begin soon...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 4)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Mindy... please...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 5)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(I believe in you.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 6)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(This never ending cycle...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 7)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(I don't want to do this again...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 8)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(I hate this place...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 9)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(All our efforts will be for nothing.)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 10)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Please...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 11)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("(Please end this cycle...)", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);

        // The wave-11 line stays up for only two active seconds, shorter than the five used for
        // waves 3 to 10.
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        while (levelManager.WaveCounter != 12)
        {
            yield return _waitForPoint5Seconds;
        }

        yield return StartCoroutine(WaitForActiveSeconds(1));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        // Slot 1 and slot 2 take turns three times in this exchange, with one-second gaps where
        // one slot hides before the other refills.
        PlayerController.Instance.miniChatHandler.SetMiniChat("MINDY, I BELIEVE IN YOU!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Wh-what!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(5));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Eeh!? I just got excited.", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(1)); 
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay...", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
    }

    /// <summary>
    /// Boss level. After the ready prompt and the intro lines it finds the boss, then paces the
    /// remaining dialogue on the boss's HealthPercent (85, 50 and 25) and its IsTeleporting flag.
    /// At 50 percent it sweeps every live enemy spirit with a wind skill, may play a one-time
    /// cutscene, and grants Energy, SE and regen bonuses that depend on difficulty. If no boss is
    /// found, only the intro lines play.
    /// </summary>
    public IEnumerator Level12ChitChat()
    {
        yield return StartCoroutine(AreYouReady());

        PlayerController.Instance.miniChatHandler.SetMiniChat("Is that the King!?", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return _waitForPoint5Seconds;
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, please becareful! He will\nattack us!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        KingAlistairEnemy bossEnemy = null;
        //Find King Alistair's enemy obj
        GameObject[] enemiesOnFields = GameObject.FindGameObjectsWithTag("Enemy");
        // Takes the KingAlistairEnemy component from the first object tagged "Enemy" whose name
        // contains "King Alistair". The search runs once, about a second after the intro starts.
        // FindGameObjectsWithTag returns only active objects, so a boss that is not active yet
        // leaves bossEnemy null.
        foreach(GameObject enemiesOnFieldGO in enemiesOnFields)
        {
            if (enemiesOnFieldGO.name.Contains("King Alistair"))
            {
                bossEnemy = (KingAlistairEnemy)enemiesOnFieldGO.GetComponent(typeof(KingAlistairEnemy));
                break;
            }
        }
        yield return StartCoroutine(WaitForActiveSeconds(3));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("We need to focus our attacks on the\nstupid King as much as possible!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        yield return StartCoroutine(WaitForActiveSeconds(2));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Wind Magic should be effective\nagainst the King.", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(1));
        PlayerController.Instance.miniChatHandler.SetMiniChat("Magic deals less damage to bosses, but\nit's still strong!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(8));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        // Every staged step below needs the boss reference. Each health gate polls every 0.5 s
        // with a strict greater-than. Example: HealthPercent 85.0 already passes the first gate,
        // while 85.1 keeps it waiting.
        if (bossEnemy != null)
        {
            //Wait until health gets to 85%
            while (bossEnemy.HealthPercent > 85f)
            {
                yield return _waitForPoint5Seconds;
            }
            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy, I think I figured his golf\nattack out!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Huh?", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(3));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);
            PlayerController.Instance.miniChatHandler.SetMiniChat("He only continuously golfs\nif he misses his first shot!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("So we should force a Spirit to de-summon\nin front of him?", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(7));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Yes!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(2));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("I see what you mean now! Haha.\nOkay! Keep blocking his first golf attack!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(8));
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            // Waits until a half-second poll sees the boss's IsTeleporting flag true. A teleport
            // that starts and ends between two polls is not seen.
            while (!bossEnemy.IsTeleporting)
            {
                 yield return _waitForPoint5Seconds;
            }
            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("He teleported!", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Wh-what!? How's that possible!?", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(5));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            // Nothing more happens until the boss drops to 50 percent or below.
            while (bossEnemy.HealthPercent > 50f)
            {
                yield return _waitForPoint5Seconds;
            }
            //Kill all spirits
            enemiesOnFields = GameObject.FindGameObjectsWithTag("Enemy");
            // The enemy list is re-collected at this point. Each object with a live EnemySpirit
            // gets a SkillWind component marked notFromPlayer, with 0.1 s between hits. Objects
            // without a live EnemySpirit are skipped with no delay.
            foreach (GameObject enemiesOnFieldGO in enemiesOnFields)
            {
                // Before each object the loop yields frame by frame while the game is paused, so
                // no wind skill is added during a pause.
                while (WingedSakuraDefence.Instance.IsPaused)
                {
                    yield return null;
                }
                EnemySpirit eSpirit = (EnemySpirit)enemiesOnFieldGO.GetComponent(typeof(EnemySpirit));
                if (eSpirit != null && !eSpirit.IsDead)
                {
                    // The component is added by its type name and cast to SkillWind, so the flag
                    // can be set on the same frame it is created.
                    SkillWind tempWindSkill = (SkillWind)enemiesOnFieldGO.AddComponent("SkillWind");
                    tempWindSkill.notFromPlayer = true;
                }
                else
                {
                    continue;
                }
                yield return _waitForPoint1Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("Wh-What the!?", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1f));
            PlayerController.Instance.miniChatHandler.SetMiniChat("What was that!?", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(4f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return StartCoroutine(WaitForActiveSeconds(1f));
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);

            yield return StartCoroutine(WaitForActiveSeconds(1));
            while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
			// The cutscene plays only while NoMoreSmallTalk is false, and this block sets it true.
			// While the flag stays set, a later run skips straight to the bonus. The current
			// IsPaused value is saved, every lock is applied and the game paused for the cutscene.
			// Afterwards each lock is released and IsPaused is restored to the saved value rather
			// than forced to false.
			if (!WingedSakuraDefence.Instance.NoMoreSmallTalk) {
				bool wasPaused = WingedSakuraDefence.Instance.IsPaused;
				PlayerController.Instance.DisableKeys = true;
				WingedSakuraDefence.Instance.DisableSPause = true;
				WingedSakuraDefence.Instance.DisableNextWave = true;
				WingedSakuraDefence.Instance.DisablePause = true;
				WingedSakuraDefence.Instance.IsPaused = true;
				
				// If an ally spirit placement indicator is showing, it is hidden and the spirit
				// controller's raycast is stopped before the cutscene starts.
				if(PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf) {
					PlayerController.Instance.GetAllySpiritIndicatorObject().SetActive(false);
					PlayerController.Instance.GetPlayerSpiritControllerComponent().IsPerformingRayCast = false;
				}
				
				TurnSomeUIStuff(false);
                TurnThingsOn();
                yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part30_ChapterOne()));
                TurnThingsOff();
                TurnSomeUIStuff(true);
				
				WingedSakuraDefence.Instance.NoMoreSmallTalk = true;
				
				PlayerController.Instance.DisableKeys = false;
				WingedSakuraDefence.Instance.DisableSPause = false;
				WingedSakuraDefence.Instance.DisableNextWave = false;
				WingedSakuraDefence.Instance.DisablePause = false;
				WingedSakuraDefence.Instance.IsPaused = wasPaused;
			}
			
			// Easy gives +100 Energy, +100 SE, +2 Energy regen and +2 SE regen. Every other mode
			// gives half: 50, 50, 1 and 1. The values are added to the current totals, and the
			// same numbers are printed in the two bubbles, for example "(+50 Energy, +50 SE)" on
			// Normal.
			int eAmount = 0;
			int sEAmount = 0;
			int eRAmount = 0;
			int sERAmount = 0;
			if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy) {
				eAmount = 100;
				sEAmount = 100;
				eRAmount = 2;
				sERAmount = 2;
			} else {
				eAmount = 50;
				sEAmount = 50;
				eRAmount = 1;
				sERAmount = 1;
			}
			
			// The bonus is applied only after IsPaused is false and the chat area is free, plus
			// half a second.
			while(WingedSakuraDefence.Instance.IsPaused) {
				yield return _waitForPoint5Seconds;
			}
			while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
			
			yield return _waitForPoint5Seconds;
			PlayerController.Instance.Energy += eAmount;
			PlayerController.Instance.SpiritualEnergy += sEAmount;
			PlayerController.Instance.BonusEnergyRegen += eRAmount;
			PlayerController.Instance.BonusSERegen += sERAmount;
            PlayerController.Instance.miniChatHandler.SetMiniChat("Nina, Nino, Ren! Thank you!\n(+" + eAmount.ToString() + " Energy, +" + sEAmount.ToString() + " SE)", 1);
            PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("W-we stand a chance!\n(+" + eRAmount.ToString() + " Energy Regen, +" + sERAmount.ToString() + " SE Regen)", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
			yield return StartCoroutine(WaitForActiveSeconds(8));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
			yield return StartCoroutine(WaitForActiveSeconds(1));
			PlayerController.Instance.miniChatHandler.TweenBackwards(2);

			// Final gate at 25 percent, after which one last exchange plays and the coroutine
			// ends.
			while (bossEnemy.HealthPercent > 25f)
			{
				yield return _waitForPoint5Seconds;
			}
			
			while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
            {
                yield return _waitForPoint5Seconds;
            }
            PlayerController.Instance.miniChatHandler.SetMiniChat("He's taking more damage! We got\nthis!", 1);
			PlayerController.Instance.miniChatHandler.TweenForward(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.SetMiniChat("Please! Just die already, you\nstupid cat!", 2);
            PlayerController.Instance.miniChatHandler.TweenForward(2);
            yield return StartCoroutine(WaitForActiveSeconds(4));
            PlayerController.Instance.miniChatHandler.TweenBackwards(1);
            yield return StartCoroutine(WaitForActiveSeconds(1));
            PlayerController.Instance.miniChatHandler.TweenBackwards(2);
        }
    }

	#region Prologue

	/// <summary>
	/// First tutorial. It plays the cutscene, tours the HUD (SummonASpirit), teaches S-Pause
	/// (IntroToSMode), releases the input locks, shows the timer reminder, and runs the spell
	/// lesson while MindyAndMinzyMiniChat plays alongside. MindyAndMinzyMiniChatLast is awaited
	/// last. Each step waits for the one before it, except the chat started without a yield.
	/// </summary>
	public IEnumerator Prologue1()
	{
        TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine (_conversation.Initialize (PrologueScripts.Part1_Tutorial()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
		// The skill panel's z is moved to -15 here and set back to 0 in IntroToSpells before the
		// Energy explanation. Its x and y are kept.
		SkillContent.position = new Vector3(SkillContent.position.x, SkillContent.position.y, -15);
		yield return StartCoroutine (SummonASpirit());
        arrowGuide.UpdateArrow = false;
		
		yield return null;
		// Reuses slot 3 at slot 2's bubble position (minichat2), shows it for one second, then
		// hides it.
		PlayerController.Instance.miniChatHandler.SetMiniChat (3, PlayerController.Instance.miniChatHandler.minichat2.position, "Let's do this!");
		
		yield return _waitFor1Second;
		PlayerController.Instance.miniChatHandler.TweenBackwards (3);
		
		yield return StartCoroutine (WaitForActiveSeconds(2));
		
		// IntroToSMode pauses the game itself and clears IsPaused when it ends. The code after it
		// only hides slot 3 and releases the remaining locks.
		yield return StartCoroutine (IntroToSMode());
		
		PlayerController.Instance.miniChatHandler.TweenBackwards(3);
        WingedSakuraDefence.Instance.DisableSPause = false;
        WingedSakuraDefence.Instance.DisableNextWave = false;
        WingedSakuraDefence.Instance.DisablePause = false;
		
		// The timer reminder is awaited, so the concurrent chat and the spell lesson start only
		// after it ends or is skipped.
		yield return StartCoroutine (RemindPlayerAboutTimer());
		
		// Started without a yield, so it runs alongside IntroToSpells. Both watch the wave
		// counter: this chat triggers at wave 3, and IntroToSpells once the counter passes 3.
		StartCoroutine (MindyAndMinzyMiniChat());
		
		yield return StartCoroutine (IntroToSpells());
		
		yield return StartCoroutine (MindyAndMinzyMiniChatLast());
		
	}

	/// <summary>
	/// At wave 3 plus 3.5 s, plays a two-line exchange. Besides the busy check, it waits out any
	/// pause before each line so neither line appears while paused. The wave is polled once a
	/// second.
	/// </summary>
	private IEnumerator MindyAndMinzyMiniChat()
	{
		while (levelManager.WaveCounter != 3) {
			yield return _waitFor1Second;
		}
		// Uses Unity's scaled-time WaitForSeconds, not the WaitForActiveSeconds used for most
		// other delays.
		yield return new WaitForSeconds(3.5f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		while (WingedSakuraDefence.Instance.IsPaused) {
			yield return _waitForPoint5Seconds;		
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat ("Now what!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward (1);
		yield return _waitFor1Second;
		while (WingedSakuraDefence.Instance.IsPaused) {
			yield return _waitForPoint5Seconds;		
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat("Gaah! Just keep summoning Sneaky Cat!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(3f));
		PlayerController.Instance.miniChatHandler.TweenBackwards (1);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}
	
	/// <summary>
	/// Plays one slot 2 reminder at wave 5 and a two-speaker exchange at wave 6. Before each line
	/// it waits for a free chat area and for the game to be unpaused.
	/// </summary>
	private IEnumerator MindyAndMinzyMiniChatLast()
	{
		while (levelManager.WaveCounter != 5)
		{
            yield return _waitFor1Second;
		}
		yield return StartCoroutine(WaitForActiveSeconds(2f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		//WAIT IF GAME IS PAUSED
		while (WingedSakuraDefence.Instance.IsPaused) {
			yield return _waitForPoint5Seconds;		
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy! Remember to use Fireball!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(3f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		//After wave 5 push fireball another wave
		while (levelManager.WaveCounter != 6)
		{
		    yield return _waitFor1Second;
		}



		// The wave-6 block repeats the wave-5 guards, then adds a slot 1 reply after one second,
		// again gated on the game being unpaused.
		yield return StartCoroutine(WaitForActiveSeconds(2f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		//WAIT IF GAME IS PAUSED
		while (WingedSakuraDefence.Instance.IsPaused) {
			yield return _waitForPoint5Seconds;		
		}
		PlayerController.Instance.miniChatHandler.SetMiniChat("Okay! I think this is the last wave!\nFireball them all!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return _waitFor1Second;
		
		while (WingedSakuraDefence.Instance.IsPaused) {
			yield return _waitForPoint5Seconds;		
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("That's impossible! I can't Fireball\nall of them!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(7f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

    /// <summary>
    /// Line-for-line the same sequence as MindyAndMinzyMiniChatLast, triggered at waves 5 and 6.
    /// </summary>
    private IEnumerator FE_Level4_StoryTalk()
    {
        while (levelManager.WaveCounter != 5)
        {
            yield return _waitFor1Second;
        }
        yield return StartCoroutine(WaitForActiveSeconds(2f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        //WAIT IF GAME IS PAUSED
        while (WingedSakuraDefence.Instance.IsPaused)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy! Remember to use Fireball!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return StartCoroutine(WaitForActiveSeconds(3f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);

        //After wave 5 push fireball another wave
        while (levelManager.WaveCounter != 6)
        {
            yield return _waitFor1Second;
        }

        yield return StartCoroutine(WaitForActiveSeconds(2f));
        while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy)
        {
            yield return _waitForPoint5Seconds;
        }
        //WAIT IF GAME IS PAUSED
        while (WingedSakuraDefence.Instance.IsPaused)
        {
            yield return _waitForPoint5Seconds;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat("Okay! I think this is the last wave!\nFireball them all!", 2);
        PlayerController.Instance.miniChatHandler.TweenForward(2);
        yield return _waitFor1Second;

        while (WingedSakuraDefence.Instance.IsPaused)
        {
            yield return _waitForPoint5Seconds;
        }

        PlayerController.Instance.miniChatHandler.SetMiniChat("That's impossible! I can't Fireball\nall of them!", 1);
        PlayerController.Instance.miniChatHandler.TweenForward(1);
        yield return StartCoroutine(WaitForActiveSeconds(7f));
        PlayerController.Instance.miniChatHandler.TweenBackwards(1);
        PlayerController.Instance.miniChatHandler.TweenBackwards(2);
    }

    /// <summary>
    /// Waits until the wave counter exceeds 3 (for example, reads 4), then three active seconds. It
    /// then locks every input, pauses, plays the second tutorial cutscene, and walks through
    /// Energy, the Fireball cost, entering S-Pause, selecting and targeting Fireball, and leaving
    /// S-Pause. At the end it releases every lock and unpauses.
    /// </summary>
    private IEnumerator IntroToSpells()
    {
        while (levelManager.WaveCounter <= 3) {
			yield return _waitFor1Second;
		}
		yield return StartCoroutine (WaitForActiveSeconds (3));

        PlayerController.Instance.DisableKeys = true;
        WingedSakuraDefence.Instance.DisableSPause = true;
        WingedSakuraDefence.Instance.DisableNextWave = true;
        WingedSakuraDefence.Instance.DisablePause = true;
        WingedSakuraDefence.Instance.IsPaused = true;

        // Any ally placement in progress is cancelled before the cutscene, the same way the boss
        // level does it.
        if (PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf)
        {
            PlayerController.Instance.GetAllySpiritIndicatorObject().SetActive(false);
            PlayerController.Instance.GetPlayerSpiritControllerComponent().IsPerformingRayCast = false;
        }

        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part2_Tutorial()));
        TurnThingsOff();
        TurnSomeUIStuff(true);

        
        // Energy is set to 150, five times the 30 that the next prompt gives as Fireball's cost.
        WingedSakuraDefence.Instance.IsPaused = true;
        PlayerController.Instance.Energy = 150;
        // _yOffSet1610AspectRatio is added to the y of bubbles and arrows aimed at HUD items
        // around y 880. Prompts placed lower on screen use fixed positions.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(670, 760 + _yOffSet1610AspectRatio, 0) , "This is your Energy.");
        arrowGuide.SetArrowLocation(new Vector3(670f,880 + _yOffSet1610AspectRatio, 0),0f);
        arrowGuide.UpdateArrow = true;
		SkillContent.position = new Vector3(SkillContent.position.x, SkillContent.position.y, 0);

		yield return _waitForPoint5Seconds;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1300,250,0), "You need 30 Energy to cast Fireball.");
        arrowGuide.SetArrowLocation(new Vector3(1300, 60, 0), -90f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        // The S-Pause key name comes from the configured StrategicPause setting, formatted by
        // WSStatic.GetFormatString. S-Pause is unlocked only for this step.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1300, 250, 0), "Let's enter S-Pause. (Press " + 
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + ")");
        arrowGuide.SetArrowLocation(new Vector3(1300, 60, 0), -90f);
        WingedSakuraDefence.Instance.DisableSPause = false;
        yield return null;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause))
        {
            yield return null;
        }
        WingedSakuraDefence.Instance.DisableSPause = true;
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1300, 250, 0), "Select the Fireball by pressing its\nhotkey or by clicking on its icon.");
        yield return null;

        // Keys are enabled only until PlayerSkillController.IsPerformingRayCast becomes true, then
        // disabled again. The next loop waits for the raycast to end, after which the text reports
        // the Fireball as queued.
        PlayerController.Instance.DisableKeys = false;
        PlayerSkillController pSkillController = PlayerController.Instance.GetPlayerSkillControllerComponent();
        while(!pSkillController.IsPerformingRayCast)
        {
            yield return null;
        }
        PlayerController.Instance.DisableKeys = true;
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960, 540, 0), "Click on an Enemy to cast Fireball.");
        arrowGuide.UpdateArrow = false;

        while (pSkillController.IsPerformingRayCast)
        {
            yield return null;
        }
        // S-Pause is unlocked once more so the player can leave it. The loop below ends on the
        // release of that key.
        WingedSakuraDefence.Instance.DisableSPause = false;
        PlayerController.Instance.miniChatHandler.SetMiniChat(
            "Nice! Fireball is now queued up. Press\n\"" + 
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + 
            "\" to exit out of S-Pause.", 3);
        arrowGuide.UpdateArrow = false;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause))
        {
            yield return null;
        }

        // All four locks are released and the game unpaused in the same frame, ending the lesson.
        PlayerController.Instance.DisableKeys = false;
        WingedSakuraDefence.Instance.DisableSPause = false;
        WingedSakuraDefence.Instance.DisableNextWave = false;
        WingedSakuraDefence.Instance.DisablePause = false;
        WingedSakuraDefence.Instance.IsPaused = false;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
    }

    /// <summary>
    /// Waits while all three conditions hold: the counter reads 2, the wave timer's Cooldown is
    /// above 10, and the level manager's transform still has children. It stops as soon as one
    /// fails. Example: at wave 2 with 25 s left it keeps waiting; once the timer reads 9.5 it
    /// stops, waits two active seconds, and shows the reminder if the counter is still 2.
    /// </summary>
    private IEnumerator RemindPlayerAboutTimer()
    {
        while (levelManager.WaveCounter == 2 && (levelManager.WaveTimer.Cooldown > 10f && _levelManagerTransform.childCount > 0))
        {
            yield return _waitForPoint5Seconds;
        }
        yield return StartCoroutine(WaitForActiveSeconds(2f));

        if (WingedSakuraDefence.Instance.IsPaused)
        {
            yield return _waitForPoint5Seconds;
        }
        // If the next wave began during those seconds, the reminder is dropped and the coroutine
        // ends.
        if (levelManager.WaveCounter > 2)
        {
            yield break;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490, 750 + _yOffSet1610AspectRatio, 0), "Reminder! You can press \""
            + WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave + "\" or\nclick on the timer to start the next wave.");
        arrowGuide.SetArrowLocation(new Vector3(1420f,880 + _yOffSet1610AspectRatio, 0),0f);
        arrowGuide.UpdateArrow = true;
        // While the reminder is up, the game is paused and every wave and pause input locked. A
        // left-click release unlocks them all again.
        WingedSakuraDefence.Instance.IsPaused = true;
        WingedSakuraDefence.Instance.DisableNextWave = true;
        WingedSakuraDefence.Instance.DisableSPause = true;
        WingedSakuraDefence.Instance.DisablePause = true;

        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        WingedSakuraDefence.Instance.IsPaused = false;
        WingedSakuraDefence.Instance.DisableNextWave = false;
        WingedSakuraDefence.Instance.DisableSPause = false;
        WingedSakuraDefence.Instance.DisablePause = false;
        arrowGuide.UpdateArrow = false;
        PlayerController.Instance.miniChatHandler.TweenBackwards(3);
    }

	/// <summary>
	/// Pauses the game and explains S-Pause step by step. Most prompts advance on a left-click
	/// release. SE is fixed at 100 after S-Pause is entered. Keys are enabled from the summon step
	/// onward, where the loops wait for the ally indicator to show and for Spirit.AllyCounter to
	/// leave 0. It ends by clearing IsPaused after the S-Pause key is released, leaving
	/// DisableSPause false.
	/// </summary>
	private IEnumerator IntroToSMode()
	{
		WingedSakuraDefence.Instance.IsPaused = true;
		PlayerController.Instance.miniChatHandler.SetMiniChat (3, new Vector3(1490, 880, 0), "Wait just one second!");
		yield return null;
		while (!Input.GetMouseButtonUp (0)) {
			yield return null;
		}
		WingedSakuraDefence.Instance.DisableSPause = false;
		PlayerController.Instance.miniChatHandler.SetMiniChat ( 
		                           "Press " + 
		                           WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + 
		                           " to enter\nStrategic Pause (S-Pause)", 3);
		yield return null;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause))
        {
            yield return null;
        }
		
		// 100 SE is twenty times the 5 SE Sneaky Cat cost stated in SummonASpirit.
		PlayerController.Instance.SpiritualEnergy = 100;
		
        // Keys stay disabled through the two hover tips and come back only at the summon step.
        PlayerController.Instance.DisableKeys = true;
        WingedSakuraDefence.Instance.DisableSPause = true;

        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(440, 250, 0), "In S-Pause, you can hover over icons to\nsee their stats.");
        arrowGuide.SetArrowLocation(new Vector3(250f, 60, 0), 90f);
        arrowGuide.UpdateArrow = true;
		yield return null;
		while (!Input.GetMouseButtonUp (0)) {
		    yield return null;
		}
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1500, 810, 0), "You can also hover over enemies to\nsee their stats.");
        arrowGuide.SetArrowLocation(new Vector3(1725, 470, 0), 0);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(440, 250, 0), "Summon a Spirit by pressing its\nhotkey or by clicking on its icon.");
        arrowGuide.SetArrowLocation(new Vector3(50, 200, 0), 180f);
        yield return null;
        PlayerController.Instance.DisableKeys = false;
        // Waits for the ally spirit placement indicator to become active, then moves the bubble to
        // the suggested placement spot.
        while (!PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf)
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(575, 880, 0), "Click here (Optional) to summon\nthe Sneaky Cat.");
        arrowGuide.SetArrowLocation(new Vector3(575, 700, 0), 180f);
        yield return null;
        // Spirit.AllyCounter is read through the type and must become nonzero before the removal
        // tip appears.
        while (Spirit.AllyCounter == 0){
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(575, 880, 0), "While in S-Pause, you can also right click\nto remove the Spirit.");
        arrowGuide.SetArrowLocation(new Vector3(575, 700, 0), 180f);
        yield return null;
        // The loop continues only while neither the left nor the right button was released that
        // frame, so a right-click that removes the spirit also advances the tip.
        while (!Input.GetMouseButtonUp(0) && !Input.GetMouseButtonUp(1))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(575, 880, 0), "Once you unpause, you can no longer\nremove the Spirit.");
        arrowGuide.SetArrowLocation(new Vector3(575, 700, 0), 180f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, 
            new Vector3(440, 250, 0), "Spirits don't last forever! You have to\nwait 1.5s until you can summon another.");
        arrowGuide.SetArrowLocation(new Vector3(250f, 60, 0), 90f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }

		PlayerController.Instance.miniChatHandler.SetMiniChat (3, new Vector3 (440, 250, 0),"Use S-Pause as much as you can to\nqueue up commands!");
		arrowGuide.UpdateArrow = false;
		yield return null;
		
		while (!Input.GetMouseButtonUp (0)) {
			yield return null;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat (3, new Vector3(440, 250, 0), "Press \"" + 
		                           WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause.ToString()) + "\" to resume the game.");
        // S-Pause is unlocked for this final step. Its key release ends the lesson, and IsPaused
        // is cleared afterwards.
        WingedSakuraDefence.Instance.DisableSPause = false;
		yield return null;
        while (!Input.GetKeyUp(WingedSakuraDefence.Instance.GameOptionsAndSettings.StrategicPause))
        {
            yield return null;
        }
        WingedSakuraDefence.Instance.IsPaused = false;
	}
	
    /// <summary>
    /// HUD tour. Each prompt advances on a left-click release, then the ready prompt appears with
    /// next-wave unlocked. After BeginLevel, keys are disabled, and IntroToSMode turns them back on
    /// at its summon step.
    /// </summary>
    private IEnumerator SummonASpirit()
    {
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(440, 760 + _yOffSet1610AspectRatio, 0), "This is your Spiritual Energy (SE).\n(Click to Continue)");
        arrowGuide.SetArrowLocation(new Vector3(440f, 880 + _yOffSet1610AspectRatio, 0), 0f);
        arrowGuide.UpdateArrow = true;
        // The first prompt waits half a second, not one frame, before polling the mouse, so a
        // release from just before the tour cannot dismiss it.
        yield return _waitForPoint5Seconds;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(440, 250, 0), "You need 5 SE to summon Sneaky Cat.");
        arrowGuide.SetArrowLocation(new Vector3(250f, 60, 0), 90f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490, 750 + _yOffSet1610AspectRatio, 0), "When this reaches 0, a new wave will\nstart.");
        arrowGuide.SetArrowLocation(new Vector3(1420f, 880 + _yOffSet1610AspectRatio, 0), 0f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        // The number 20f is concatenated into the text and prints as "20".
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490, 750 + _yOffSet1610AspectRatio, 0), "Click on this timer or press \"G\" when the\ntimer is below " + 
            20f + "s to start the next wave.");
        arrowGuide.SetArrowLocation(new Vector3(1420f,880 + _yOffSet1610AspectRatio, 0),0f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490, 750 + _yOffSet1610AspectRatio, 0), "This is your life. If this reaches 0,\nyou lose.");
        arrowGuide.SetArrowLocation(new Vector3(1670f,880 + _yOffSet1610AspectRatio, 0),0f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1490, 750, 0), "Enemies come from this direction.");
        arrowGuide.SetArrowLocation(new Vector3(1850f,540,0),-90f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(440, 750, 0), "You lose 1 life for every enemy that\npasses this line.");
        arrowGuide.SetArrowLocation(new Vector3(75f,540,0),90f);
        yield return null;
        while (!Input.GetMouseButtonUp(0))
        {
            yield return null;
        }
        // Same ready prompt as AreYouReady, but arrows are switched off and there is no pause
        // handling while waiting for BeginLevel.
        PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(960,540,0), "Are you ready, Mindy!?\n(Press " + 
            WSStatic.GetFormatString(WingedSakuraDefence.Instance.GameOptionsAndSettings.StartNextWave.ToString()) + " to begin)");
        arrowGuide.UpdateArrow = false;
		WingedSakuraDefence.Instance.DisableNextWave = false;
        yield return null;
        while (!PlayerController.Instance.BeginLevel)
        {
            yield return null;
        }
        PlayerController.Instance.DisableKeys = true;
    }

	/// <summary>
	/// Plays one conversation script between the UI toggles and returns. The FELevel*End coroutines
	/// below have the same shape with other scripts.
	/// </summary>
	public IEnumerator PrologueTutorialEnd() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part3_Tutorial()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
	}
	
	public IEnumerator PrologueTutorial3End() {
        TurnSomeUIStuff(false);
        TurnThingsOn();
		yield return StartCoroutine (_conversation.Initialize(PrologueScripts.Part12_AfterTutorial3()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
	}

    /// <summary>
    /// Level 2's closing conversation, wrapped the same way as the other end coroutines.
    /// </summary>
    public IEnumerator FELevel2End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
		yield return StartCoroutine (_conversation.Initialize(ChapterOneScripts.Part2_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
	}

    public IEnumerator FELevel3End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
		yield return StartCoroutine (_conversation.Initialize(ChapterOneScripts.ChapterOne_NewSpiritFury()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
	}

    public IEnumerator FELevel4End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part9_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
    public IEnumerator FELevel5End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part11_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
    public IEnumerator FELevel6End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part17_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
    public IEnumerator FELevel7End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part19_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
    public IEnumerator FELevel8End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part21_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
    public IEnumerator FELevel9End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part23_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator FELevel10End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part26_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }

    public IEnumerator FELevel11End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part28_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
    public IEnumerator FELevel12End()
    {
        TurnSomeUIStuff(false);
        TurnThingsOn();
        yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part31_ChapterOne()));
        TurnThingsOff();
        TurnSomeUIStuff(true);
    }
	#endregion Prologue
}
