/*
 * Runs the scripted banter and end-of-level story scenes for levels 1 to 12 of this entrance, on
 * top of EntranceHandler. Initialize picks, per level, either a full chit-chat coroutine or only
 * FirstEntranceHandler.AreYouReady, depending on whether the player's StoryEvent marks the start
 * of that level. Each chit-chat coroutine first runs AreYouReady to completion. It then shows
 * exchanges in two mini-chat slots through PlayerController.Instance.miniChatHandler, gating each
 * exchange on levelManager.WaveCounter, boss health or player state. Levels 10 and 11 can pause
 * play for a conversation guarded by WingedSakuraDefence.Instance.NoMoreSmallTalk. The TELevelNEnd
 * coroutines wrap a ChapterThreeScripts conversation between UI calls that hide the play screen
 * and then restore it.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Members used here without being declared here, such as levelManager, _conversation,
/// _waitForPoint5Seconds, WaitForActiveSeconds, TurnSomeUIStuff, TurnThingsOn and TurnThingsOff,
/// come from EntranceHandler. Every coroutine is started with this object's StartCoroutine, so each
/// one runs only as long as this component does.
/// </summary>
public class ThirdEntranceHandler : EntranceHandler {

	/// <summary>
	/// Used only by TELevel10End, which initializes it, tweens it in while the map is hidden and
	/// tweens it out afterwards. As a public field of a Unity component it is serialized, so it
	/// must be assigned before that coroutine runs; a null here makes the first call on it throw.
	/// </summary>
	public CGHandler cgHandler;

	/// <summary>
	/// Chooses the banter for the chosen level, 1 to 12. The story check means a level's full
	/// chit-chat plays only while the player's StoryEvent is exactly that level's start marker. Any
	/// other state, such as a replay, gets only the AreYouReady lead-in.
	/// </summary>
	public override void Initialize(int levelChosen) {
		// Runs first, so whatever EntranceHandler sets up for the level, including the members
		// these coroutines use, is done before any coroutine starts.
		base.Initialize(levelChosen);

		// Trace for levelChosen 3: if StoryEvent equals Begin_TE_Level3, Level3ChitChat starts;
		// with any other StoryEvent, only AreYouReady starts. A value outside 1 to 12 matches no
		// case, so nothing beyond base.Initialize runs and there is no default branch.
		switch (levelChosen) {
		case 1:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level1) {
				// Level1ChitChat starts AreYouReady itself as its first step, so this branch does
				// not also start it; starting both would run the lead-in twice at once.
				StartCoroutine(Level1ChitChat());
			}
			else {
				// AreYouReady is reached through FirstEntranceHandler but started on this object,
				// so it is owned by this handler and runs alongside nothing else from this class.
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 2:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level2) {
				StartCoroutine(Level2ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 3:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level3) {
				StartCoroutine(Level3ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 4:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level4) {
				StartCoroutine(Level4ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 5:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level5) {
				StartCoroutine(Level5ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 6:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level6) {
				StartCoroutine(Level6ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 7:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level7) {
				StartCoroutine(Level7ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 8:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level8) {
				StartCoroutine(Level8ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 9:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level9) {
				StartCoroutine(Level9ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 10:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level10) {
				StartCoroutine(Level10ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 11:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level11) {
				StartCoroutine(Level11ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		case 12:
			if (PlayerController.Instance.Player.StoryEvent == PlayerCharacter.StoryEvents.Begin_TE_Level12) {
				StartCoroutine(Level12ChitChat());
			}
			else {
				StartCoroutine(FirstEntranceHandler.AreYouReady());
			}
			break;
		}
	}

	/// <summary>
	/// Sets the pattern most chit-chat coroutines follow. After the lead-in, each beat waits for
	/// the shared chat to be free and fills a first slot. About a second later it fills the other
	/// slot and holds both. It then slides slot 1 out and slot 2 out one second apart. Beats after
	/// the first here are gated on waves 3, 4, 6, 8, 10, 11 and 12, in that order.
	/// </summary>
	public IEnumerator Level1ChitChat() {
		// Yielding on the started coroutine suspends this one until AreYouReady has fully
		// finished, so no bubble appears during the lead-in.
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		// Polls MindyMinzyChatBusy at the _waitForPoint5Seconds interval rather than every frame.
		// If the mini chat is busy, this beat is delayed instead of overwriting what is shown.
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// The second argument picks the slot. Text, TweenForward and TweenBackwards for one bubble
		// must all use the same number, 1 or 2, or a bubble is filled but never shown, or shown
		// but never hidden.
		PlayerController.Instance.miniChatHandler.SetMiniChat("I feel like a brand new person!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// The reply in slot 2 is written only after this one-second wait, so it follows the first
		// line instead of appearing with it.
		yield return StartCoroutine(WaitForActiveSeconds(1));
		PlayerController.Instance.miniChatHandler.SetMiniChat("I feel so refreshed!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// The long hold keeps both bubbles readable together before the exits below.
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		// A plain WaitForSeconds, not WaitForActiveSeconds, staggers the two exits by one second:
		// slot 1 leaves first, then slot 2.
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// The check is an exact match, so the loop ends only when WaveCounter equals 3. Each later
		// gate waits for a higher value, so the beats can only play in order.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		// Puts one second between the wave counter reaching its value and the busy check for the
		// next beat.
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// Slot 1 opens this beat and slot 2 answers, the same order as the opening beat. Some
		// later beats reverse it and open with slot 2.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy, it's a new Spirit!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Skeleton Ice Mages! Focus\nfire and take them out ASAP!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// The next gate is wave 4, immediately after wave 3. If the previous beat's 10 seconds of
		// waits and holds outlast that wave, this loop passes at once.
		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("They can teleport!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, they're really annoying.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// No beat is tied to wave 5 in this script; the gate jumps from 4 to 6.
		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// This beat opens with slot 2 and answers with slot 1. The exits below still take slot 1
		// first regardless of which slot spoke first.
		PlayerController.Instance.miniChatHandler.SetMiniChat("This Spirit is going to be useful. We\ncan summon them after this is over.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("I can't wait!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Even-numbered waves 6 and 8 keep a two-wave gap between these middle beats.
		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Waah! I just realized we're in a graveyard!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1));
		PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh*", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// From here the gates are 10, 11 and 12, three consecutive waves. These closing beats can
		// therefore run close together, each still waiting for the previous one's holds to end.
		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("I'm surprised you're not scared of\nskeletons.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Those are SKELETONS!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 11) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("I did say Skeleton Ice Mage didn't I...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("O M G!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Last gate of this level. After this beat the coroutine simply ends; Initialize does not
		// wait on it.
		while (levelManager.WaveCounter != 12) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// A two-line message uses an embedded \n; the same line-break convention appears in every
		// longer message in this class.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Haha. Just kidding. I know.\nI have you here, so I'm not scared.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Jeez...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern as Level1ChitChat, gated on waves 3, 4, 6, 8, 10 and 14. Waves 11 to 13
	/// pass with no chat.
	/// </summary>
	public IEnumerator Level2ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Okay. Let's give this Spirit a try.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Skeleton Ice Mages can freeze\nenemies.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// This beat opens with slot 1; the gate before it required WaveCounter to equal 3.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Their element changed to Water!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, and Lightning attacks break\nthe ice.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// From wave 4 on, most beats in this level open with slot 2 and answer with slot 1.
		PlayerController.Instance.miniChatHandler.SetMiniChat("With Skeleton Ice Mage, we can buy\ntime and keep one row frozen.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, but it doesn't last forever. So\nI'll need to pay attention.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yes?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// Short replies here get a 5-second hold instead of 8, so the beat clears sooner.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Why did you ask Cecilia that\nquestion?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("What question?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("About breaking contracts with\nSakuras...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Oh, I was just curious.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// The largest gate in this level. The loop stays here until WaveCounter equals 14, leaving
		// the chat idle for several waves.
		while (levelManager.WaveCounter != 14) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yes?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// The final beat omits the one-second stagger: both slots are told to tween out in the
		// same frame.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern, gated on waves 3, 4, 6, 8, 10 and 11. The last beat holds for 5 seconds
	/// and closes both slots together.
	/// </summary>
	public IEnumerator Level3ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, you're too kind.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("I can't help it. I feel sorry\nfor her.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		// First wave gate of this level; it matches the first gate used by every wave-driven level
		// in this class.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("She must be crying right now.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("It's possible she hasn't found out\nthe Princess ditched her.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		// The reply in slot 2 arrives one second after slot 1 appears, then both are held for 8
		// seconds.
		PlayerController.Instance.miniChatHandler.SetMiniChat("I wonder what happen if she\nfinds out then...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("She may commit suicide.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("There's no point of living if you\nno longer have a master.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Minzy...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I know I wouldn't want to live\nanymore.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("It's better than her being a hostage!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("What if she's being tortured?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("It's possible. Cecilia may even\nsell her to men.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		// Wave 11 follows directly after the wave 10 beat, so this beat can begin as soon as that
		// one's holds end.
		while (levelManager.WaveCounter != 11) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("What!? N-no! We have to save\nher.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("*Sigh*", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// The closing hold is 5 seconds, and both slots then tween out in the same frame with no
		// stagger.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern, gated on waves 3, 4, 6, 8, 10 and 11. It opens with slot 2 and ends with
	/// both slots closing together.
	/// </summary>
	public IEnumerator Level4ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, TWELVE attacks in a row.\nThere's no way!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("We have to try!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Gates in this level match Level3ChitChat exactly. Only the text and which slot opens
		// each beat differ.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Nino, please be safe.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("This is stupid.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Whatever! I'll just think this is\ntraining.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, we're going to become super\nstrong!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("What makes you think Cecilia\nwill keep her word?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Well...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// A one-word reply gets the shorter 5-second hold; longer exchanges keep 8.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("We don't even know who her\nMaster is.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("It's not like we can do anything\nelse. Our options are so limited.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Besides, we can't even go home.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Hey, that reminds me! Seven didn't\nmention anything about the key!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Final gate. The beat after it uses a 5-second hold and the simultaneous exit seen at the
		// end of several levels.
		while (levelManager.WaveCounter != 11) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Let's ask him when we get back.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah. We'll have to run back.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern, gated on waves 3, 4, 6, 8, 10 and 11. The final exchange holds for 5
	/// seconds and closes both slots at once.
	/// </summary>
	public IEnumerator Level5ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Skeleton Dragons!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("D-dragons!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Standard first gate, reached after the opening exchange has fully closed.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Leapie can't block them!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Then we'll freeze them!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Fire Element is so annoying.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("We can always change it to water.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		// Beats from wave 6 on are preceded by MindyMinzyChatBusy checks written with trailing
		// whitespace. Layout differs, but the logic matches earlier beats.
		PlayerController.Instance.miniChatHandler.SetMiniChat("What do you think we should do\nabout the key?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Well...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I hate to admit it, but I don't think\nwe're strong enough to beat Cecilia.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Let's focus on saving Nino first.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I mean... we will get stronger.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, you're right.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 11) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("What should we ask Seven when we get\nback?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		// The last line is two lines long yet held for only 5 seconds before both bubbles leave
		// together.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Let's just get ready for the next attack.\nWe'll have a new Spirit after all.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern, gated on waves 3, 4, 6, 8, 10 and 11. The last beat keeps the 8-second
	/// hold but closes both slots in the same frame.
	/// </summary>
	public IEnumerator Level6ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Okay, Mindy! Skeleton Dragon\nshould counter Skeleton Ice Mages.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Okay!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// First gate, exact match on 3 like the other levels.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Wow!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Skeleton Dragon is so good!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Becareful not to use Skeleton Dragon\nagainst Fire Spirits.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Okay.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		// This beat opens with slot 2, waits one second, then has slot 1 answer.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, we should attack Cecilia when\nshe delivers Nino.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Wh-what!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("It's our only chance to get out of\nhere.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("What if we fail!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I mean, she's really strong!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("We're strong too!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 11) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I don't know... I have a bad\nfeeling about this.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Give it some thought.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// Final hold is 8 seconds, after which both TweenBackwards calls happen together with no
		// one-second gap.
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern, gated on waves 3, 4, 6, 8 and 10, with holds of 5 to 8 seconds. It is the
	/// only level whose final beat keeps the staggered exit.
	/// </summary>
	public IEnumerator Level7ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("You okay, Mindy?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// Holds vary by beat here, 5, 7 or 8 seconds, so the gap before the next busy check varies
		// too.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("You look tired.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("I'm fine!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Maybe we should ask if they'll give\nus a longer break.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("No. I'm fine!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// A 7-second hold sits between the usual 5 and 8.
		yield return StartCoroutine(WaitForActiveSeconds(7));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("If you say so...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Why are they making us go through\nwith this? What's in it for them?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Maybe we should ask?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I doubt they'll tell us.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, that's true.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// The last beat still waits one second between the two exits, unlike the levels that close
		// both slots at once.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Same beat pattern, gated on waves 3, 4, 6, 8 and 10. Several beats open with slot 1 and are
	/// answered in slot 2.
	/// </summary>
	public IEnumerator Level8ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Another new Spirit!?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Skeleton Hellhounds!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// A 5-second hold for this opening exchange, followed by the staggered exit.
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("They don't seem all that\ngreat.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, but we need him.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("B-but... we already have eight\nSpirits!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("We'll have to substitute one\nout.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// The 7-second hold here gives the two-line reply a little longer than the 5-second beats.
		yield return StartCoroutine(WaitForActiveSeconds(7));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Aww... its going to be so hard\nto pick.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("He's really strong though.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 8) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("What is that Cecilia trying to\ndo!? Scare us?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("You think she'll actually attack\nEntrance Three herself?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		// Final gate at wave 10. This level ends after that beat with the staggered exit.
		while (levelManager.WaveCounter != 10) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("I don't think we're strong enough...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("I don't like the sound of that...", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Starts with two standard two-slot exchanges at the start and at wave 3. It then switches to
	/// single-slot beats in slot 2 at waves 4, 5 and 6, gating on four consecutive waves.
	/// </summary>
	public IEnumerator Level9ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Mindy, is something wrong?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, everything's perfectly fine!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("No, you're definitely not fine.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("I am fine!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(7));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// Single-slot beat: only slot 2 is filled and tweened, so only TweenBackwards(2) is needed
		// afterwards and there is no one-second stagger.
		PlayerController.Instance.miniChatHandler.SetMiniChat("...", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(3f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Wave 5 gets a beat in this level, unlike most others, because the gates run 3, 4, 5, 6
		// with no gaps.
		while (levelManager.WaveCounter != 5) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("(She looks like she's about to\npass out.)", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// Slightly longer 5-second hold for the two-line message; the beats on either side use 3
		// seconds.
		yield return StartCoroutine(WaitForActiveSeconds(5f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		while (levelManager.WaveCounter != 6) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("(Need to finish this faster...)", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(3f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// The boss level. Nothing here is gated on waves; it is driven by elapsed time,
	/// SpiritualEnergy, boss health and a cooldown. It hands off to TransformationTutorial and
	/// finally waits for the boss to drop to 5 percent health or less.
	/// </summary>
	public IEnumerator Level10ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("It's really Cecilia! W-wait. WINGS!?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Does that mean she's a Winged\nContractor?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		// The two-slot exchange is still on screen while the boss lookup below runs.
		yield return StartCoroutine(WaitForActiveSeconds(4f));

		// Stays null if no match is found. Every later health check tests for null first, so a
		// missing boss skips those conditions instead of throwing.
		CeciliaEnemy bossEnemy = null;
		// FindGameObjectsWithTag returns only active objects. The boss must therefore be on the
		// field about five seconds after AreYouReady ends, when this runs, or it will not be
		// found.
		GameObject[] enemiesOnFields = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject enemiesOnFieldGO in enemiesOnFields) {
			// The first object tagged Enemy whose name contains "Cecilia" wins. GetComponent
			// returns null if that object has no CeciliaEnemy, and the cast leaves it null.
			if (enemiesOnFieldGO.name.Contains("Cecilia")) {
				bossEnemy = (CeciliaEnemy)enemiesOnFieldGO.GetComponent(typeof(CeciliaEnemy));
				break;
			}
		}

		// The lookup does not yield. This wait simply extends the hold before slot 2 and then slot
		// 1 tween out.
		yield return StartCoroutine(WaitForActiveSeconds(2));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);

		// No MindyMinzyChatBusy check precedes this exchange; it is written right after the
		// bubbles above were told to tween out.
		PlayerController.Instance.miniChatHandler.SetMiniChat("I don't know! B-but I don't like this.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Whatever! It doesn't matter what she is.\nLet's give it our all!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(7));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);

		// Fifteen seconds with no chat before the next exchange, again written without a busy
		// check.
		yield return StartCoroutine(WaitForActiveSeconds(15));
		PlayerController.Instance.miniChatHandler.SetMiniChat("What the hell is she doing? Does she\nseriously think she's all that?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("She's just... walking? Is she making fun\nof us?", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);

		yield return StartCoroutine(WaitForActiveSeconds(7f));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);

		// Loops once per frame until the first of three exits: SpiritualEnergy reaching 900, a
		// found boss falling below 75 percent health, or forceBreakCD reporting ready. The
		// constructor arguments are passed as they stand; how they map to readiness is up to
		// CooldownHandler.
		var forceBreakCD = new CooldownHandler("ForceBreakCD", 50, 50);
		while (PlayerController.Instance.SpiritualEnergy < 900) {
			// With a null bossEnemy this condition never fires, leaving only the energy and
			// cooldown exits.
			if (bossEnemy != null && bossEnemy.HealthPercent < 75) {
				break;
			}

			// IsReady is tested before UpdateCD. The first pass therefore sees the cooldown as
			// constructed, and each later pass sees it after one more update.
			if (forceBreakCD.IsReady()) {
				break;
			}
			forceBreakCD.UpdateCD();

			// Yielding null resumes next frame, so UpdateCD is called exactly once per frame while
			// the loop runs.
			yield return null;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("This is stupid! We can't win like this!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Runs the whole tutorial, including its open-ended wait for the player to transform and
		// its closing exchange, before the health wait below starts.
		yield return StartCoroutine(TransformationTutorial());

		// Ends when HealthPercent is 5 or lower. If no boss was found the loop is skipped and the
		// last line follows the tutorial at once. A destroyed boss compares equal to null under
		// Unity's overloaded operator, which also ends it.
		while (bossEnemy != null && bossEnemy.HealthPercent > 5) {
			yield return null;
		}

		PlayerController.Instance.miniChatHandler.SetMiniChat("Piece of cake!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		// An integer 2 passed to WaitForSeconds becomes 2 seconds, after which slot 2 tweens out
		// and the coroutine ends.
		yield return new WaitForSeconds(2);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Called only from Level10ChitChat. It may first run a blocking conversation, then unlocks
	/// transformation with raised resource values and waits until the player has actually
	/// transformed.
	/// </summary>
	private IEnumerator TransformationTutorial() {
		// NoMoreSmallTalk is set to true right after the conversation. Later passes through here,
		// or through the matching block in Level11ChitChat, skip their conversation while the flag
		// stays true.
		if (!WingedSakuraDefence.Instance.NoMoreSmallTalk) {
			// Saved before IsPaused is forced to true, so the earlier pause state is restored
			// afterwards rather than always unpausing.
			bool wasPaused = WingedSakuraDefence.Instance.IsPaused;
			// These four locks are set here and cleared in the same set after the conversation.
			// Adding a lock on one side without the other would leave that control locked after
			// the scene.
			PlayerController.Instance.DisableKeys = true;
			WingedSakuraDefence.Instance.DisableSPause = true;
			WingedSakuraDefence.Instance.DisableNextWave = true;
			WingedSakuraDefence.Instance.DisablePause = true;
			WingedSakuraDefence.Instance.IsPaused = true;
			// Only when the ally spirit indicator is active is it hidden, and raycasting on the
			// player spirit controller switched off with it.
			if (PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf) {
				PlayerController.Instance.GetAllySpiritIndicatorObject().SetActive(false);
				PlayerController.Instance.GetPlayerSpiritControllerComponent().IsPerformingRayCast = false;
			}

			// The wrapper order mirrors on exit: TurnSomeUIStuff(false) then TurnThingsOn before,
			// TurnThingsOff then TurnSomeUIStuff(true) after. Each TELevelNEnd coroutine uses the
			// same sequence.
			TurnSomeUIStuff(false);
			TurnThingsOn();
			// Yielding on _conversation.Initialize keeps the tutorial suspended, with play locked
			// and paused, until the Part25_ChapterThree script finishes.
			yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part25_ChapterThree()));
			TurnThingsOff();
			TurnSomeUIStuff(true);
			WingedSakuraDefence.Instance.NoMoreSmallTalk = true;
			PlayerController.Instance.DisableKeys = false;
			WingedSakuraDefence.Instance.DisableSPause = false;
			WingedSakuraDefence.Instance.DisableNextWave = false;
			WingedSakuraDefence.Instance.DisablePause = false;
			// Restores the saved state. Example: if the game was already paused before the block,
			// it stays paused after it; otherwise it resumes.
			WingedSakuraDefence.Instance.IsPaused = wasPaused;
		}

		// Runs on every call, whether or not the conversation played. It sets spiritual energy,
		// energy and both bonus regen values to 999 and turns on both transformation flags before
		// the prompt appears.
		PlayerController.Instance.SpiritualEnergy = 999;
		PlayerController.Instance.Energy = 999;
		PlayerController.Instance.BonusEnergyRegen = 999;
		PlayerController.Instance.BonusSERegen = 999;
		PlayerController.Instance.ForbiddenTransformation = true;
		PlayerController.Instance.Player.CanTransform = true;
		
		// Waits for the chat to be free before the prompt, unlike the exchanges in Level10ChitChat
		// that come just before this call.
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}

		// The key name is read from GameOptionsAndSettings.PlayerTransform when the string is
		// built, so the prompt shows the binding at that moment and is not updated later.
		PlayerController.Instance.miniChatHandler.SetMiniChat("I'm ready whenever you're ready, Mindy!\n(Press " + WingedSakuraDefence.Instance.GameOptionsAndSettings.PlayerTransform
		                                                      + " key to Transform.)", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		// Both prompt bubbles stay open with no timeout while the loop below waits.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Let's transform!\n(Or click on Mindy and Mindy's Portrait.)", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);

		// Checks IsTransformed once per frame with no time limit; the tutorial and Level10ChitChat
		// stay here until the player transforms.
		while (!PlayerController.Instance.IsTransformed) {
			yield return null;
		}
		// Both slots are already tweened forward from the prompt, so only their text is replaced
		// and no TweenForward call is needed.
		PlayerController.Instance.miniChatHandler.SetMiniChat("TRANSFORMATION!", 2);
		PlayerController.Instance.miniChatHandler.SetMiniChat("TRANSFORMATION!", 1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		
		// After a 15-second gap comes one more exchange, held 8 seconds and then closed. Only then
		// does control return to Level10ChitChat's boss-health wait.
		yield return StartCoroutine(WaitForActiveSeconds(15));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Haha! This is way too awesome. How\nare holding up, Master?", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(2));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Haha. Don't worry about me, Minzy\nLet's beat the crap out of her.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
	}

	/// <summary>
	/// Places its conversation after the first busy wait and before any chat. It uses the same
	/// NoMoreSmallTalk guard, locks, forced pause and UI wrapper as TransformationTutorial, with
	/// Part32_ChapterThree. The chat beats that follow are gated on waves 3 and 4.
	/// </summary>
	public IEnumerator Level11ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());

		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		// If NoMoreSmallTalk is already true, for example after TransformationTutorial ran, the
		// conversation is skipped and the first exchange follows at once.
		if (!WingedSakuraDefence.Instance.NoMoreSmallTalk) {
			bool wasPaused = WingedSakuraDefence.Instance.IsPaused;
			PlayerController.Instance.DisableKeys = true;
			WingedSakuraDefence.Instance.DisableSPause = true;
			WingedSakuraDefence.Instance.DisableNextWave = true;
			WingedSakuraDefence.Instance.DisablePause = true;
			WingedSakuraDefence.Instance.IsPaused = true;
			// Same conditional step as in TransformationTutorial: the indicator is hidden and
			// raycasting stopped only when the indicator is active.
			if (PlayerController.Instance.GetAllySpiritIndicatorObject().activeSelf) {
				PlayerController.Instance.GetAllySpiritIndicatorObject().SetActive(false);
				PlayerController.Instance.GetPlayerSpiritControllerComponent().IsPerformingRayCast = false;
			}
			
			TurnSomeUIStuff(false);
			TurnThingsOn();
			yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part32_ChapterThree()));
			TurnThingsOff();
			TurnSomeUIStuff(true);
			WingedSakuraDefence.Instance.NoMoreSmallTalk = true;
			PlayerController.Instance.DisableKeys = false;
			WingedSakuraDefence.Instance.DisableSPause = false;
			WingedSakuraDefence.Instance.DisableNextWave = false;
			WingedSakuraDefence.Instance.DisablePause = false;
			// The pause state from before the conversation is put back, so chat and waves resume
			// under the same pause state as before.
			WingedSakuraDefence.Instance.IsPaused = wasPaused;
		}

		// No further busy check here; the exchange follows directly after the conversation block
		// or the first busy wait.
		PlayerController.Instance.miniChatHandler.SetMiniChat("We should transform!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Okay, but we should becareful not\nto over do it.", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		// Exact-match wave gate as in the other levels. Only two gated beats follow in this level.
		while (levelManager.WaveCounter != 3) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Remember to not over do it, Mindy!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, I know. I'll need to pay attention\nto our Spritual Energy.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(8));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		
		while (levelManager.WaveCounter != 4) {
			yield return _waitForPoint5Seconds;
		}
		yield return new WaitForSeconds(1f);
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		// The closing beat uses slot 2 alone for 7 seconds, so only that slot is tweened out.
		PlayerController.Instance.miniChatHandler.SetMiniChat("Skeleton Hellhound is so strong when\nwe're transformed!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(7));
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);
	}

	/// <summary>
	/// Two timed opening exchanges, then up to three beats driven by the GrimReaperEnemy's health
	/// rather than by waves.
	/// </summary>
	public IEnumerator Level12ChitChat() {
		yield return StartCoroutine(FirstEntranceHandler.AreYouReady());
		
		while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
			yield return _waitForPoint5Seconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat("Grim Reaper! Becareful Mindy!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("This is going to be a piece\nof cake!", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Found the same way as in Level10ChitChat, by tag Enemy and the name substring "Grim
		// Reaper". It stays null if no active match exists or the component is missing.
		GrimReaperEnemy bossEnemy = null;
		GameObject[] enemiesOnFields = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject enemiesOnFieldGO in enemiesOnFields) {
			if (enemiesOnFieldGO.name.Contains("Grim Reaper")) {
				bossEnemy = (GrimReaperEnemy)enemiesOnFieldGO.GetComponent(typeof(GrimReaperEnemy));
				break;
			}
		}

		// Ten seconds of quiet between the opening exchange and the tip about the boss.
		yield return StartCoroutine(WaitForActiveSeconds(10));
		PlayerController.Instance.miniChatHandler.SetMiniChat("We do more damage to Grim Reaper\nwhen we're transformed!", 2);
		PlayerController.Instance.miniChatHandler.TweenForward(2);
		yield return StartCoroutine(WaitForActiveSeconds(1f));
		PlayerController.Instance.miniChatHandler.SetMiniChat("And he's also weak against Fire attacks.\nWe should save Spiritual Energy for now.", 1);
		PlayerController.Instance.miniChatHandler.TweenForward(1);
		yield return StartCoroutine(WaitForActiveSeconds(5));
		PlayerController.Instance.miniChatHandler.TweenBackwards(1);
		yield return new WaitForSeconds(1f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(2);

		// Every health-gated beat sits inside this check. With a null bossEnemy the coroutine ends
		// after the second exchange.
		if (bossEnemy != null) {
			// Polls at the _waitForPoint5Seconds interval. A HealthPercent above 76 keeps waiting,
			// and 76 or lower releases. The later gates use 51 and 26 the same way.
			while (bossEnemy.HealthPercent > 76) {
				yield return _waitForPoint5Seconds;
			}

			// Even after the health gate passes, the beat still waits for the chat to be free
			// before writing.
			while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
				yield return _waitForPoint5Seconds;
			}

			PlayerController.Instance.miniChatHandler.SetMiniChat("Don't waste all our Spiritual Energy!\nGet some Energy too!", 2);
			PlayerController.Instance.miniChatHandler.TweenForward(2);
			yield return StartCoroutine(WaitForActiveSeconds(1f));
			PlayerController.Instance.miniChatHandler.SetMiniChat("Yeah, yeah. I know.", 1);
			PlayerController.Instance.miniChatHandler.TweenForward(1);
			yield return StartCoroutine(WaitForActiveSeconds(5));
			PlayerController.Instance.miniChatHandler.TweenBackwards(1);
			yield return new WaitForSeconds(1f);
			PlayerController.Instance.miniChatHandler.TweenBackwards(2);

			// Checked only after the previous exchange has fully closed. A boss already at 51 or
			// lower by then passes at once, so beats can play back to back.
			while (bossEnemy.HealthPercent > 51) {
				yield return _waitForPoint5Seconds;
			}

			while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
				yield return _waitForPoint5Seconds;
			}
			
			PlayerController.Instance.miniChatHandler.SetMiniChat("Almost!", 2);
			PlayerController.Instance.miniChatHandler.TweenForward(2);
			yield return StartCoroutine(WaitForActiveSeconds(1f));
			PlayerController.Instance.miniChatHandler.SetMiniChat("This is getting hard!", 1);
			PlayerController.Instance.miniChatHandler.TweenForward(1);
			yield return StartCoroutine(WaitForActiveSeconds(5));
			PlayerController.Instance.miniChatHandler.TweenBackwards(1);
			yield return new WaitForSeconds(1f);
			PlayerController.Instance.miniChatHandler.TweenBackwards(2);
			
			// Last threshold. After this beat the coroutine ends and nothing waits on the boss's
			// final health.
			while (bossEnemy.HealthPercent > 26) {
				yield return _waitForPoint5Seconds;
			}

			while (PlayerController.Instance.miniChatHandler.MindyMinzyChatBusy) {
				yield return _waitForPoint5Seconds;
			}
			
			PlayerController.Instance.miniChatHandler.SetMiniChat("Don't panic, Mindy", 2);
			PlayerController.Instance.miniChatHandler.TweenForward(2);
			yield return StartCoroutine(WaitForActiveSeconds(1f));
			PlayerController.Instance.miniChatHandler.SetMiniChat("You're the one that's panicking!", 1);
			PlayerController.Instance.miniChatHandler.TweenForward(1);
			yield return StartCoroutine(WaitForActiveSeconds(5));
			PlayerController.Instance.miniChatHandler.TweenBackwards(1);
			yield return new WaitForSeconds(1f);
			PlayerController.Instance.miniChatHandler.TweenBackwards(2);
		}
	}

	/// <summary>
	/// End-of-level scene for level 1. It calls TurnSomeUIStuff(false) and TurnThingsOn, runs
	/// Part2_ChapterThree to completion, then calls TurnThingsOff and TurnSomeUIStuff(true) in
	/// reverse order. All TELevelNEnd coroutines except level 10 follow this shape with a different
	/// script part.
	/// </summary>
	public IEnumerator TELevel1End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part2_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 2, running Part6_ChapterThree.
	/// </summary>
	public IEnumerator TELevel2End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part6_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 3, running Part8_ChapterThree.
	/// </summary>
	public IEnumerator TELevel3End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part8_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 4, running Part10_ChapterThree.
	/// </summary>
	public IEnumerator TELevel4End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part10_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}
	
	/// <summary>
	/// Same wrapper for level 5, running Part12_ChapterThree.
	/// </summary>
	public IEnumerator TELevel5End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part12_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 6, running Part15_ChapterThree.
	/// </summary>
	public IEnumerator TELevel6End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part15_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 7, running Part18_ChapterThree.
	/// </summary>
	public IEnumerator TELevel7End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part18_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 8, running Part20_ChapterThree.
	/// </summary>
	public IEnumerator TELevel8End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part20_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 9, running Part22_ChapterThree.
	/// </summary>
	public IEnumerator TELevel9End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part22_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Level 10 ending with a full-screen image between two conversations. Part26 plays, the screen
	/// fades out, the map is hidden and cgHandler tweens in, and the screen fades in. After the
	/// player presses a key or releases the left mouse button, the screen fades out, the map
	/// returns and the image tweens out. Part27 then plays as the screen fades back in.
	/// </summary>
	public IEnumerator TELevel10End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		// cgHandler is initialized before the first conversation, so it is ready when TweenTo is
		// called after the fade-out.
		cgHandler.Initialize();

		// Switches background music to the transform track, passing the Transform_BGM setting,
		// before Part26 begins.
		WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.transform, 
		                                WingedSakuraDefence.Instance.GameOptionsAndSettings.Transform_BGM);

		// Both lookups happen once, before the conversation. FindGameObjectWithTag finds only an
		// active object, so the map must be active here. A null fadeController or mapGO would make
		// the later calls on them throw.
		var fadeController = (FadeController)Camera.main.GetComponent(typeof(FadeController));
		var mapGO = GameObject.FindGameObjectWithTag("Map");
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part26_ChapterThree()));
		// The fade arguments are passed as they stand. Each fade here is followed by a per-frame
		// poll of TweenComplete before the next step.
		fadeController.FadeOut(1, 1, 810);
		while (!fadeController.TweenComplete) {
			yield return null;
		}
		
		// While the screen is faded out, the map is hidden, the image is tweened in and the
		// conversation's objects are turned off, so the fade-in shows only the image.
		mapGO.SetActive(false);
		cgHandler.TweenTo(1, 0);
		
		_conversation.TurnObjectsOff();
		fadeController.FadeIn(5, 0);
		while (!fadeController.TweenComplete) {
			yield return null;
		}
		
		// Waits with no timeout. Input.anyKeyDown is true only in the frame a key or mouse button
		// goes down, and GetMouseButtonUp(0) also accepts a left-button release.
		while (!Input.anyKeyDown && !Input.GetMouseButtonUp(0)) {
			yield return null;
		}
		
		fadeController.FadeOut(1, 1, 810);
		while (!fadeController.TweenComplete) {
			yield return null;
		}
		
		// The map is restored and the image tweened out while the screen is dark, mirroring the
		// steps taken before the image was shown.
		mapGO.SetActive(true);
		cgHandler.TweenCutsceneOut(0);

		// This fade-in is not waited on. Part27 starts in the same frame, so the conversation runs
		// while the screen fades back in.
		fadeController.FadeIn(1, 0);
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part27_ChapterThree()));
		// TurnThingsOff and TurnSomeUIStuff(true) run once, after Part27, closing the wrapper
		// opened at the start of this coroutine.
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 11, running Part31_ChapterThree.
	/// </summary>
	public IEnumerator TELevel11End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part31_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}

	/// <summary>
	/// Same wrapper for level 12, running Part34_ChapterThree.
	/// </summary>
	public IEnumerator TELevel12End() {
		TurnSomeUIStuff(false);
		TurnThingsOn();
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part34_ChapterThree()));
		TurnThingsOff();
		TurnSomeUIStuff(true);
	}
}
