/*
 * Runs the room scene. On load it first grants any pre-made spirits the player has earned. It then
 * uses the player's StoryEvent, and usually the Cutscene string, to pick a coroutine that plays a
 * conversation or a guided tutorial; if none applies it just fades in. Each conversation coroutine
 * hides the lobby icon, moves the buttons off camera, sets WSBaseRaycast.DisableEscapeKey and
 * waits for _conversation.Initialize. Afterwards it restores those and writes a new Cutscene or
 * StoryEvent, so the same branch does not replay. The tutorials poll menu state every 0.05 s and
 * move arrowGuide and mini chat slot 3 from step to step.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Awake and Start call the base versions before their own work.
/// </summary>
public class RoomHandler : Handler 
{
	/// <summary>
	/// Cutscene value meaning the in-room cutscene is still owed. SellItemBuySpiritTutorial stores
	/// it before the save step, so if the scene is left early, Start sees Prologue_Tutorial_3 with
	/// this value and runs InRoomP9Cutscene directly. InRoomP9Cutscene clears Cutscene to
	/// string.Empty once it has played.
	/// </summary>
	private const string MISSABLE_CUTSCENE = "InRoomP9"; 
	
	/// <summary>
	/// Each scripted scene waits on its Initialize coroutine and then calls TurnObjectsOff.
	/// </summary>
	public Conversation _conversation;
	
	/// <summary>
	/// Placed with SetArrowLocation (a position and an angle). The tutorials set UpdateArrow true
	/// while pointing and false between steps that need no arrow.
	/// </summary>
	public ArrowGuideScript arrowGuide;
	
	/// <summary>
	/// Opened by SetMenuVisible. The tutorials poll its activeSelf and CurrentPage to know when the
	/// player has done each step.
	/// </summary>
	public ProfileMenu profileMenu;
	public StoreMenu storeMenu;
	
	//Tutorial
	public GameObject saveIcon;
	/// <summary>
	/// These icons are hidden while a tutorial runs and shown again as it reaches the matching step
	/// or ends.
	/// </summary>
	public GameObject mindyIcon;
	public GameObject shopIcon;
	public GameObject lobbyIcon;
	//EOF tutorial
	
	private bool _is1610AspectRatio;
	/// <summary>
	/// Holds the single 0.05 s wait that every polling loop yields, so no new object is created per
	/// check.
	/// </summary>
	private WaitForSeconds _waitForSeconds;
	
	void Awake()
	{
		base.Awake();	
		
		// Clears the transition flag now that this scene is awake.
		WingedSakuraDefence.Instance.TransitioningScreen = false;
		
		WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.conversation, WingedSakuraDefence.Instance.GameOptionsAndSettings.Conversation_BGM);
		
		// Sets the 0.05 s interval at which every tutorial loop rechecks its condition.
		_waitForSeconds = new WaitForSeconds(0.05f);
		
		// A resolution override with denominator 10 is read as 16:10. This only ever sets the flag
		// to true; otherwise it keeps its default false. When true, the tutorials add extraY to
		// their screen positions.
		if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10)
			_is1610AspectRatio = true;
	}
	
	/// <summary>
	/// Recomputes the flag both ways. Unlike Awake, it can also turn the flag back to false if the
	/// resolution override changes later.
	/// </summary>
	public void SixteenTenAspectRatioCheck()
	{
		_is1610AspectRatio = tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10;
	}
	
	// Use this for initialization
	void Start () 
	{
		base.Start();	
		
		// Runs before the dispatch, so any spirit the player has earned is already in the
		// container before a tutorial looks for it.
		UpdateSpirits();
		
		// Most cases start their coroutine only when Cutscene equals a matching key, and that
		// coroutine then writes a different value. So the next room load falls through to a plain
		// fade-in instead of replaying the scene. New_Spirit, After_Prologue_Tutorial_3 and
		// After_FE_Level2 have no Cutscene check; their coroutines change StoryEvent instead,
		// except SellItemBuySpiritTutorial, which leaves that to its save step.
		switch(PlayerController.Instance.Player.StoryEvent)
		{
		case PlayerCharacter.StoryEvents.New_Spirit:
			// The save, shop and lobby icons are hidden here. The tutorial shows the save icon,
			// then the shop icon, and InRoomP9Cutscene finally shows the lobby icon.
			saveIcon.gameObject.SetActive(false);
		shopIcon.gameObject.SetActive(false);
		lobbyIcon.gameObject.SetActive(false);
		
		StartCoroutine(SellItemBuySpiritTutorial());
		break;
		case PlayerCharacter.StoryEvents.Prologue_Tutorial_3:
			// Resumes the owed cutscene if the player left before it played; otherwise the room
			// just fades in.
			if (PlayerController.Instance.Player.Cutscene.Equals(MISSABLE_CUTSCENE))
			StartCoroutine(InRoomP9Cutscene());
		else
			_fadeController.FadeIn(0.5f);
		break;
		case PlayerCharacter.StoryEvents.After_Prologue_Tutorial_3:
			// This coroutine ends by loading the Hallway scene rather than staying in the room.
			StartCoroutine(AfterTutorialP3_TheBeginning());
		break;
			
		case PlayerCharacter.StoryEvents.After_FE_Level2:
			// Begin_FE_Level3 sets StoryEvent to Begin_FE_Level3 when done, so this unconditional
			// branch runs only once.
			StartCoroutine(Begin_FE_Level3());
		break;
		
		case PlayerCharacter.StoryEvents.After_FE_Level3:
			// The upgrade tutorial sets Cutscene to "AfterFELevel3" partway through, so it does
			// not repeat on later visits.
			if (PlayerController.Instance.Player.Cutscene.Equals("UpgradeTutorial"))
			StartCoroutine(UpgradeTutorial());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_FE_Level5:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterFE5"))
			StartCoroutine(After_FE_5());
		else
			_fadeController.FadeIn(0.5f);
		break;
		
		case PlayerCharacter.StoryEvents.After_FE_Level9:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterFE9Room"))
			StartCoroutine(After_FE_9Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.Begin_SE_Level1:
			if (PlayerController.Instance.Player.Cutscene.Equals("SE1Room"))
			StartCoroutine(SE1Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_SE_Level4:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterSE4"))
			StartCoroutine(AfterSE4());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_SE_Level5:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterSE5"))
			StartCoroutine(AfterSE5());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_SE_Level8:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterSE8"))
			StartCoroutine(AfterSE8());
		else
			_fadeController.FadeIn(0.5f);
		break;
		
		case PlayerCharacter.StoryEvents.Begin_TE_Level1:
			if (PlayerController.Instance.Player.Cutscene.Equals("BeginTE1Room"))
			StartCoroutine(BeginTE1Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_TE_Level1:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterTE1"))
			StartCoroutine(BeginAfterTE1Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_TE_Level5:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterTE5"))
			StartCoroutine(AfterTE5Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_TE_Level10:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterTE10"))
			StartCoroutine(AfterTE10Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_TE_Level12:
			if (PlayerController.Instance.Player.Cutscene.Equals("AfterTE12"))
			StartCoroutine(AfterTE12Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.Begin_4E_Level1:
			if (PlayerController.Instance.Player.Cutscene.Equals("Begin4E1"))
			StartCoroutine(Begin4E1Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
			
		case PlayerCharacter.StoryEvents.After_4E_Level4:
			if (PlayerController.Instance.Player.Cutscene.Equals("After4E4"))
			StartCoroutine(After4E4Room());
		else
			_fadeController.FadeIn(0.5f);
		break;
		
		// Any story event without a room scene just fades in over 0.5 s.
		default:
			_fadeController.FadeIn(0.5f);
		break;
		}
	}
	
	/// <summary>
	/// Each block grants one named pre-made spirit when its condition holds and GetSpirit returns
	/// null for that name. Calling this on every room load therefore never adds a spirit twice.
	/// Every grant sets NewSpirit and adds the spirit to InActiveSpirits, not ActiveSpirits.
	/// </summary>
	void UpdateSpirits()
	{
		// Compares StoryEvent by its integer value. This relies on the enum being declared in
		// story order, so any later event also passes. For example, a save at After_FE_Level9
		// passes both this check and the next one.
		if ((int)PlayerController.Instance.Player.StoryEvent >= (int)PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2 
			&& PlayerController.Instance.Player.GetSpirit("Leapie") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Leapie"));
		}
		
		if ((int)PlayerController.Instance.Player.StoryEvent >= (int)PlayerCharacter.StoryEvents.After_FE_Level9
			&& PlayerController.Instance.Player.GetSpirit("Fury") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Fury"));
		}
		
		// The first index picks an entry of LevelProgressData and the argument picks a level
		// within it. Entries 0 to 3 are checked below.
		if (PlayerController.Instance.Player.LevelProgressData[0].IsLevelCompleted(8)
			&& PlayerController.Instance.Player.GetSpirit("EvilBunny") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("EvilBunny"));
		}
		
		if (PlayerController.Instance.Player.LevelProgressData[1].IsLevelCompleted(4)
			&& PlayerController.Instance.Player.GetSpirit("MysticSquirrel") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("MysticSquirrel"));
		}
		
		if (PlayerController.Instance.Player.LevelProgressData[2].IsLevelCompleted(0)
			&& PlayerController.Instance.Player.GetSpirit("SkeletonIceMage") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SkeletonIceMage"));
		}

		if (PlayerController.Instance.Player.LevelProgressData[2].IsLevelCompleted(4)
			&& PlayerController.Instance.Player.GetSpirit("SkeletonDragon") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SkeletonDragon"));
		}
		
		if (PlayerController.Instance.Player.LevelProgressData[2].IsLevelCompleted(7)
			&& PlayerController.Instance.Player.GetSpirit("SkeletonHellhound") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SkeletonHellhound"));
		}
		
		if (PlayerController.Instance.Player.LevelProgressData[3].IsLevelCompleted(0)
			&& PlayerController.Instance.Player.GetSpirit("RoboRocketeer") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("RoboRocketeer"));
		}
		
		if (PlayerController.Instance.Player.LevelProgressData[3].IsLevelCompleted(3)
			&& PlayerController.Instance.Player.GetSpirit("CyborgBabyDragon") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("CyborgBabyDragon"));
		}
		
		if (PlayerController.Instance.Player.LevelProgressData[3].IsLevelCompleted(6)
			&& PlayerController.Instance.Player.GetSpirit("RoboGuard") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("RoboGuard"));
		}
		
		// These four checks use unlock flags stored on the player instead of level progress.
		if (PlayerController.Instance.Player.UnlockedKingAlistair
			&& PlayerController.Instance.Player.GetSpirit("KingAlistair") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("KingAlistair"));
		}		
		
		if (PlayerController.Instance.Player.UnlockedKangaroo
			&& PlayerController.Instance.Player.GetSpirit("Kangaroo") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Kangaroo"));
		}
		
		if (PlayerController.Instance.Player.UnlockedGrimReaper
			&& PlayerController.Instance.Player.GetSpirit("GrimReaper") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("GrimReaper"));
		}
		
		if (PlayerController.Instance.Player.UnlockedCecilia
			&& PlayerController.Instance.Player.GetSpirit("Cecilia") == null)
		{
			PlayerController.Instance.Player.NewSpirit = true;
			// The achievement is unlocked in the same block, so it fires only when this spirit is
			// first added. Its id is the enum value plus one.
			PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_WINGED_SAKURA + 1);
			PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Cecilia"));
		}
	}
	
	public override void SetMenuVisible(string objectName, bool isVisible)
	{
		// Checking the length and Contains together matches only the exact word. For example,
		// "Profiles" fails the length test. Names other than the three listed are ignored.
		if (objectName.Length == "Profile".Length && objectName.Contains("Profile"))
		{
			// Initialize runs whether isVisible is true or false. Profile and Save open the same
			// profileMenu and differ only in the character passed: 'p' or 's'.
			profileMenu.gameObject.SetActive(isVisible);	
			profileMenu.Initialize('p');
		}
		else if (objectName.Length == "Store".Length && objectName.Contains("Store"))
		{
			storeMenu.gameObject.SetActive(isVisible);
			storeMenu.Initialize();
		}
		else if (objectName.Length == "Save".Length && objectName.Contains("Save"))
		{
			profileMenu.gameObject.SetActive(isVisible);	
			profileMenu.Initialize('s');
		}
	}
	
	public override bool IsAMenuActive()
	{
		// Checks each menu's own activeSelf flag, not whether it is active in the hierarchy.
		if (profileMenu.gameObject.activeSelf)
			return true;
		
		if (storeMenu.gameObject.activeSelf)
			return true;
		
		return false;
	}
	
#region PROLOGUE
	private IEnumerator AfterTutorialP3_TheBeginning()
	{
		// Escape stays disabled until the conversation's objects are off.
		WSBaseRaycast.DisableEscapeKey = true;
		
		TranslateButtonsOffCamera(true);
		
		// Yielding the started coroutine pauses here until the whole conversation has finished.
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part13_AfterTutorial3_InRoom()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		// StoryEvent is updated before the fade starts, so the new state is already in place when
		// Hallway loads.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.The_Beginning;
		
		((FadeController)Camera.main.GetComponent(typeof(FadeController))).FadeLevelOut("Hallway");
	}
	#endregion
	
#region New Spirit/Begin Chapter One
	
	/// <summary>
	/// A chain of polling loops. Each loop waits, 0.05 s per check, for one profile-menu state,
	/// then moves the mini chat and the arrow to the next step. The order is: open the profile
	/// menu, Spirits tab, Leapie, change-spirit page, Leapie placed in a slot, back out twice,
	/// Sneaky Cat info, weapon slot, weapon equipped, close the menu, open the save menu, close it.
	/// It then plays InRoomP9Cutscene inline.
	/// </summary>
	private IEnumerator SellItemBuySpiritTutorial()
	{
		WSBaseRaycast.DisableEscapeKey = true;
		
		TranslateButtonsOffCamera(true);
		
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part8_InRoom()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		// Every tutorial in this class uses mini chat slot 3. TweenForward and TweenBackwards
		// tween that slot in and out.
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(1470, 700, 0),
			"Let's get our new Spirit!"
		);
		PlayerController.Instance.miniChatHandler.TweenForward(3);
		
		// On 16:10 screens positions shift down by extraY. For example, the first arrow sits at y
		// 850 + 85 = 935 instead of 850.
		float extraY = 0;
		if (_is1610AspectRatio)
			extraY = 85;
		arrowGuide.SetArrowLocation(new Vector3(1825, 850 + extraY, 0), 0);
		arrowGuide.UpdateArrow = true;
		
		while(true)
		{
			if (profileMenu.gameObject.activeSelf)
				break;
			
			yield return _waitForSeconds;
		}
		
		// In-menu positions use a 70 offset on 16:10. For example, the mini chat moves to y 820 +
		// 70 = 890.
		if (_is1610AspectRatio)
			extraY = 70;
		// DisableControls and _cheapTutorial are ProfileMenu flags set for each guided step. They
		// are all reset together once the weapon is equipped.
		profileMenu.DisableControls = true;
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 820 + extraY, 0),
			"Click on \"SPIRITS\" to change tabs."
		);
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.SpiritTab;
		arrowGuide.SetArrowLocation(new Vector3(780, 925 + extraY, 0), 0);
		
		while(true)
		{
			if (profileMenu.CurrentPage == ProfileMenu.Page.Spirits)
				break;
			
			yield return _waitForSeconds;
		}
		
		// DisableSwap is set here and stays set until that same reset.
		profileMenu.DisableSwap = true;
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 500 + extraY, 0),
			"Click on our new Spirit (Leapie)."
		);
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.Leapie;
		arrowGuide.SetArrowLocation(new Vector3(620, 720 + extraY, 0), 90);
		
		while(true)
		{
			if (profileMenu.CurrentPage == ProfileMenu.Page.SpiritsInfo)
				break;
			
			yield return _waitForSeconds;
		}
		
		// This page's positions are used without extraY.
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(450, 254, 0),
			"The \"H\" allows you to change Spirits\nor Skills. Click on this icon."
		);
		arrowGuide.SetArrowLocation(new Vector3(420, 65, 0), 90);
		
		while(true)
		{
			if (profileMenu.CurrentPage == ProfileMenu.Page.ChangeSpirit)
				break;
			
			yield return _waitForSeconds;
		}
		
		profileMenu.DisableH = true;
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(450, 254, 0),
			"Drag the icon to any slot. You can also\nswap their positions."
		);
		arrowGuide.UpdateArrow = false;
		
		while(true)
		{
			// Finishes only once Leapie is found by name in ActiveSpirits, which happens after the
			// drag into a slot.
			if (PlayerController.Instance.Player.ActiveSpirits.GetSpiritByName("Leapie") != null)
				break;
			
			yield return _waitForSeconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 820 + extraY, 0),
			"Let's equip a weapon for Sneaky Cat\nPress ESC twice to go back."
		);
		// Controls are turned back on so the player can use Escape to back out of the two pages.
		profileMenu.DisableControls = false;
		
		// Two loops in a row: one waits to leave ChangeSpirit, then one waits to leave
		// SpiritsInfo.
		while(true)
		{
			if (profileMenu.CurrentPage != ProfileMenu.Page.ChangeSpirit)
				break;
			
			yield return _waitForSeconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 820 + extraY, 0),
			"Press ESC one more time to go back\nto the main Spirit Menu."
		);
		
		while(true)
		{
			if (profileMenu.CurrentPage != ProfileMenu.Page.SpiritsInfo)
				break;
			
			yield return _waitForSeconds;
		}
		
		profileMenu.DisableControls = true;
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 500 + extraY, 0),
			"Click on Sneaky Cat to view its stats."
		);
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.Sneaky;
		arrowGuide.SetArrowLocation(new Vector3(420, 720 + extraY, 0), 90);
		arrowGuide.UpdateArrow = true;
		
		while(true)
		{
			// Leaving the Spirits page in any direction passes this check, not just opening Sneaky
			// Cat.
			if (profileMenu.CurrentPage != ProfileMenu.Page.Spirits)
				break;
			
			yield return _waitForSeconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 500 + extraY, 0),
			"This is your Weapon Slot. Beside is the\nAccessory Slot. Click on the Weapon Slot."
		);
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.WeaponChange;
		arrowGuide.SetArrowLocation(new Vector3(550, 720 + extraY, 0), -90);
		
		while(true)
		{
			if (profileMenu.CurrentPage != ProfileMenu.Page.SpiritsInfo)
				break;
			
			yield return _waitForSeconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 300, 0),
			"Click on the item to equip."
		);
		arrowGuide.SetArrowLocation(new Vector3(700, 630 + extraY, 0), 90);
		
		// The spirit is looked up once, and its WeaponSlot is rechecked every poll. The loop ends
		// when any weapon is assigned.
		AllySpirit sneakyCat = PlayerController.Instance.Player.GetSpirit("SneakyCat");
		while(true)
		{
			if (sneakyCat.WeaponSlot != null)
				break;
			
			yield return _waitForSeconds;
		}
		
		// mindyIcon stays hidden from here until the save menu has been opened.
		mindyIcon.gameObject.SetActive(false);
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 500 + extraY, 0),
			"Exit the menu when you're done."
		);
		// Clears every ProfileMenu tutorial flag set above, returning the menu to normal use.
		arrowGuide.UpdateArrow = false;
		profileMenu.DisableControls = false;
		profileMenu.DisableSwap = false;
		profileMenu.DisableH = false;
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.None;
		
		// The closing hint stays up for 1.5 s and then tweens out, while the menu may still be
		// open.
		yield return new WaitForSeconds(1.5f);
		PlayerController.Instance.miniChatHandler.TweenBackwards(3);
		
		while(true)
		{
			if (!profileMenu.gameObject.activeSelf)
				break;
			
			yield return _waitForSeconds;
		}
		
		// On 16:10 the save hint and arrow use an 80 offset. For example, the arrow sits at y 850
		// + 80 = 930.
		if (_is1610AspectRatio)
			extraY = 80;
		saveIcon.gameObject.SetActive(true);
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(1470, 700 + extraY, 0),
			"(Click here to save the game)"
		);
		PlayerController.Instance.miniChatHandler.TweenForward(3);
		arrowGuide.SetArrowLocation(new Vector3(1525, 850 + extraY, 0), 0);
		arrowGuide.UpdateArrow = true;
		
		// State is written before the save menu opens. A save made there then records that the P9
		// cutscene is owed, and Start can resume it if the scene is left early.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Prologue_Tutorial_3;
				PlayerController.Instance.Player.Cutscene = MISSABLE_CUTSCENE;
		
		while(true)
		{
			if (profileMenu.gameObject.activeSelf)
				break;
			
			yield return _waitForSeconds;
		}

		// Opening the save menu brings back the remaining icons and dismisses the hint and arrow.
		mindyIcon.gameObject.SetActive(true);
		shopIcon.gameObject.SetActive(true);
		
				if (_is1610AspectRatio)
			extraY = 70;
		PlayerController.Instance.miniChatHandler.TweenBackwards(3);
		arrowGuide.UpdateArrow = false;
		
		while(true)
		{
			if (!profileMenu.gameObject.activeSelf)
				break;
			
			yield return _waitForSeconds;
		}
		
		// Once the save menu closes, the cutscene plays inline. Its own lobby-icon handling ends
		// the tutorial.
		yield return StartCoroutine(InRoomP9Cutscene());
	}
	
	/// <summary>
	/// Hides the lobby icon and blocks Escape while the conversation plays. It then clears
	/// Cutscene, so Start's Prologue_Tutorial_3 branch only fades in afterwards.
	/// </summary>
	private IEnumerator InRoomP9Cutscene()
	{
		//Cutscene
		WSBaseRaycast.DisableEscapeKey = true;		
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part9_InRoom()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = string.Empty;		
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
#endregion
	
	/// <summary>
	/// Escape stays disabled through both the conversation and SkillPointTutorial. StoryEvent and
	/// Cutscene change only after both have finished. The new Cutscene value matches no case in
	/// Start.
	/// </summary>
	private IEnumerator Begin_FE_Level3()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part5_ChapterOne()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		yield return StartCoroutine(SkillPointTutorial());
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level3;
		PlayerController.Instance.Player.Cutscene = "BeginFELevel3Lobby";
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// "AfterFE5_2" matches no case in Start, so later room visits just fade in.
	/// </summary>
	private IEnumerator After_FE_5()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part12_ChapterOne()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "AfterFE5_2";
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Like After_FE_5: the new value "AfterFE9" differs from the "AfterFE9Room" key, so the scene
	/// plays once.
	/// </summary>
	private IEnumerator After_FE_9Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part24_ChapterOne()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "AfterFE9";
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
#region CHAPTER TWO
	
	/// <summary>
	/// Clearing Cutscene is enough here; StoryEvent is left at Begin_SE_Level1.
	/// </summary>
	private IEnumerator SE1Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part1_ChapterTwo()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = string.Empty;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Clears Cutscene and advances StoryEvent to Begin_SE_Level5, so Start no longer takes the
	/// After_SE_Level4 branch.
	/// </summary>
	private IEnumerator AfterSE4()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part10_ChapterTwo()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = string.Empty;
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level5;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Same pattern as AfterSE4, advancing StoryEvent to Begin_SE_Level6.
	/// </summary>
	private IEnumerator AfterSE5()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part12_ChapterTwo()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = string.Empty;
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level6;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Same pattern, advancing StoryEvent to Begin_SE_Level9.
	/// </summary>
	private IEnumerator AfterSE8()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part20_ChapterTwo()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = string.Empty;
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level9;
		
		lobbyIcon.gameObject.SetActive(true);
	}
#endregion
	
#region CHAPTER THREE
	
	/// <summary>
	/// Only clears Cutscene; StoryEvent stays Begin_TE_Level1.
	/// </summary>
	private IEnumerator BeginTE1Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part1_ChapterThree()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = string.Empty;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Sets both Cutscene and StoryEvent to the TE level 2 entries.
	/// </summary>
	private IEnumerator BeginAfterTE1Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part3_ChapterThree()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "BeginTE2";
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level2;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	private IEnumerator AfterTE5Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		// Plays the same conversation as BeginAfterTE1Room, then moves the story to TE level 6.
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part3_ChapterThree())); //SAME with part3 room since the characters are just looking at the said picture.
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "BeginTE6";
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level6;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Plays two conversations with a fade between them. Buttons stay off camera and Escape stays
	/// disabled across both.
	/// </summary>
	private IEnumerator AfterTE10Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part28_ChapterThree()));
		
		//Fade out white
		_fadeController.FadeOut(1, 1, 810);
		// Checks every frame until the fade tween reports complete, and only then starts the
		// second conversation.
		while (!_fadeController.TweenComplete)
			yield return null;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part29_ChapterThree()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "BeginTE11";
		
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level11;
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Starts FadeLevelOut("Base") without waiting for it and re-shows the lobby icon straight
	/// away.
	/// </summary>
	private IEnumerator AfterTE12Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part35_ChapterThree()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "AfterTE12Lobby";
		_fadeController.FadeLevelOut("Base");
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
#endregion
	
#region CHAPTER FOUR
	
	/// <summary>
	/// Chapter four scenes set a lobby-side Cutscene value and leave StoryEvent unchanged.
	/// </summary>
	private IEnumerator Begin4E1Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part1_ChapterFour()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "Begin4E1Lobby";
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
	private IEnumerator After4E4Room()
	{
		lobbyIcon.gameObject.SetActive(false);
		
		TranslateButtonsOffCamera(true);
		
		WSBaseRaycast.DisableEscapeKey = true;
		
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part13_ChapterFour()));
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		PlayerController.Instance.Player.Cutscene = "After4E4Lobby";
		
		lobbyIcon.gameObject.SetActive(true);
	}
	
#endregion
	
	/// <summary>
	/// Runs inside Begin_FE_Level3, so Escape is already disabled. It hides save and shop, then
	/// waits in turn for the profile menu to open, the Skills page, and SkillPoints_ reaching 0. It
	/// then waits for a click or for the player to leave the page, and restores both icons.
	/// </summary>
	private IEnumerator SkillPointTutorial()
	{
		saveIcon.gameObject.SetActive(false);
		shopIcon.gameObject.SetActive(false);
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(1470, 700, 0),
			"(Let's distribute skill points!\nClick on this icon)"
		);
		PlayerController.Instance.miniChatHandler.TweenForward(3);
		
		float extraY = 0;
		if (_is1610AspectRatio)
			extraY = 85;
		arrowGuide.SetArrowLocation(new Vector3(1825, 850 + extraY, 0), 0);
		arrowGuide.UpdateArrow = true;
		
		while(true)
		{
			if (profileMenu.gameObject.activeSelf)
				break;
			
			yield return _waitForSeconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 820 + extraY, 0),
			"(Click on SKILLS)"
		);
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.SkillTab;
		arrowGuide.SetArrowLocation(new Vector3(1110, 925 + extraY, 0), 0);
		
		while(true)
		{
			if (profileMenu.CurrentPage == ProfileMenu.Page.Skills)
				break;
			
			yield return _waitForSeconds;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 540 + extraY, 0),
			"Left click to distribute skill point.\nRight click to remove a skill point."
		);
		arrowGuide.SetArrowLocation(new Vector3(350, 540 + extraY, 0), 90);
		
		while(true)
		{
			// If the player already has 0 points, this loop ends on its first check.
			if (PlayerController.Instance.Player.SkillPoints_ == 0)
				break;
			
			yield return _waitForSeconds;
		}
		
		arrowGuide.UpdateArrow = false;
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 540 + extraY, 0),
			"You get a skill point every 2 levels.\nRemember to re-visit this page!"
		);
		
		// One 0.05 s wait comes first, so the mouse release from the last skill-point click is not
		// read as dismissing the hint.
		yield return _waitForSeconds;
		
		while(true)
		{
			// Checked every frame (yield null), because GetMouseButtonUp is true only in the frame
			// of release and a 0.05 s poll could miss it.
			if (Input.GetMouseButtonUp(0))
				break;
			
			if (profileMenu.CurrentPage != ProfileMenu.Page.Skills)
				break;
			
			yield return null;
		}
		
		profileMenu._cheapTutorial = ProfileMenu.CheapTutorial.None;
		PlayerController.Instance.miniChatHandler.TweenBackwards(3);
		
		saveIcon.gameObject.SetActive(true);
		shopIcon.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Adds the two upgrade materials to the bag before the conversation, so the store has
	/// something to use. Escape stays disabled through the whole store walkthrough and is
	/// re-enabled only after the second conversation.
	/// </summary>
	private IEnumerator UpgradeTutorial()
	{
		//Tutorial
		PlayerController.Instance.Player.AddItemToBag(new OreItem());
		PlayerController.Instance.Player.AddItemToBag(new EnchatStoneItem());
		
		//Cutscene
		lobbyIcon.gameObject.SetActive(false);

		TranslateButtonsOffCamera(true);

		WSBaseRaycast.DisableEscapeKey = true;

		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.ChapterOne_UpgradeTutorial()));
				
		TranslateButtonsOffCamera(false);
			
		_conversation.TurnObjectsOff();
		
		// The Cutscene changes away from "UpgradeTutorial" before the store steps, so leaving
		// mid-tutorial does not replay the conversation.
		PlayerController.Instance.Player.Cutscene = "AfterFELevel3";

		saveIcon.gameObject.SetActive(false);
		mindyIcon.gameObject.SetActive(false);

		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(1470, 700, 0),
			"Let's upgrade our weapon!\nClick on this icon to enter the store."
		);
		PlayerController.Instance.miniChatHandler.TweenForward(3);

		float extraY = 0;
		if (_is1610AspectRatio)
			extraY = 85;
		arrowGuide.SetArrowLocation(new Vector3(1675, 850 + extraY, 0), 0);
		arrowGuide.UpdateArrow = true;

		while(true)
		{
			if (storeMenu.gameObject.activeSelf)
				break;

			yield return _waitForSeconds;
		}

		PlayerController.Instance.miniChatHandler.TweenBackwards(3);
		
		AllySpirit cat = PlayerController.Instance.Player.GetSpirit("SneakyCat");
		// Gives SneakyCat a grade C WoodBow if it has no weapon, so there is always an item to
		// upgrade.
		if (cat.WeaponSlot == null)
			cat.WeaponSlot = new WoodBow(Item.Grade.C);
		
		storeMenu.cheapTutorial = StoreMenu.CheapTutorial.Upgrade;
		arrowGuide.SetArrowLocation(new Vector3(950, 925 + extraY, 0), 0);
		while(true)
		{
			if (storeMenu._page == StoreMenu.Page.Upgrade)
				break;
			
			yield return _waitForSeconds;
		}
		
		arrowGuide.SetArrowLocation(new Vector3(350, 640 + extraY, 0), 90);
		while(true)
		{
			if (storeMenu._page == StoreMenu.Page.Upgrade_Two)
				break;
			
			yield return _waitForSeconds;
		}
		
		arrowGuide.SetArrowLocation(new Vector3(525, 70, 0), 90);
		
		// Tracks whether the arrow is currently on the confirmation dialog. The arrow moves only
		// when buySellConfirmation.IsUpdating flips: it goes to the dialog when the dialog starts
		// updating and returns to the item when it stops.
		bool hasChanged = false;
		while(true)
		{
			// Ends once the item being upgraded is non-null and, cast to Equipment, has a non-zero
			// NumberOfUpgrades.
			if (storeMenu.UpgradingItem != null && ((Equipment)storeMenu.UpgradingItem).NumberOfUpgrades != 0)
				break;
			
			if (storeMenu.buySellConfirmation.IsUpdating)
			{
				if (!hasChanged)
				{
					arrowGuide.SetArrowLocation(new Vector3(860, 260, 0), 0);
					hasChanged = true;
				}
			}
			else if (hasChanged)
			{
				arrowGuide.SetArrowLocation(new Vector3(525, 70, 0), 90);
				hasChanged = false;
			}
			
			yield return _waitForSeconds;
		}
		arrowGuide.UpdateArrow = false;
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 540 + extraY, 0),
			"Congratulations! Your weapon is now\nstronger."
		);
		
		// Waits, checking every frame, for a click before showing the next hint.
		while(true)
		{
			if (Input.GetMouseButtonUp(0))
				break;
			
			yield return null;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 540 + extraY, 0),
			"You can also craft items if you've\nunlocked its recipe."
		);
		
		// A short wait so the click that dismissed the previous hint is not counted again.
		yield return _waitForSeconds;
		
		while(true)
		{
			if (Input.GetMouseButtonUp(0))
				break;
			
			yield return null;
		}
		
		PlayerController.Instance.miniChatHandler.SetMiniChat(
			3,
			new Vector3(780, 540 + extraY, 0),
			"Recipes are sold from the store under\nthe UNL category."
		);
		
		yield return _waitForSeconds;
		
		// The store's tutorial restriction is lifted before the last hint. That wait also ends if
		// the player leaves the Upgrade_Two page.
		storeMenu.cheapTutorial = StoreMenu.CheapTutorial.None;
		while(true)
		{
			if (Input.GetMouseButtonUp(0))
				break;
			
			if (storeMenu._page != StoreMenu.Page.Upgrade_Two)
				break;
			
			yield return null;
		}
		
		PlayerController.Instance.miniChatHandler.TweenBackwards(3);
		
		while(true)
		{
			// Checks every frame until the store closes, then plays the closing conversation.
			if (!storeMenu.gameObject.activeSelf)
				break;
			
			yield return null;
		}
		
		// The buttons move off camera again for the closing conversation, and Escape is re-enabled
		// only after it finishes.
		TranslateButtonsOffCamera(true);
		
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.ChapterOne_NewSpiritFuryTwo()));
		
		WSBaseRaycast.DisableEscapeKey = false;
		
		TranslateButtonsOffCamera(false);
		
		_conversation.TurnObjectsOff();
		
			saveIcon.gameObject.SetActive(true);
			mindyIcon.gameObject.SetActive(true);
			
			lobbyIcon.gameObject.SetActive(true);
	}
}
