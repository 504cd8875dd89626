/*
 * Drives the base hub scene. On each load it reads the player's story event and cutscene marker,
 * then either runs one scripted cutscene coroutine or just fades the scene in. Every cutscene
 * follows the same pattern. It locks the escape key and moves the buttons off camera, then plays
 * dialogue scripts through the shared Conversation, crossfading to CG images or new backgrounds
 * while the screen is covered. At the end it writes the player's next story event and cutscene
 * marker, sometimes loads the Room scene, and restores input. The class also shows or hides the
 * options and level select menus, reports whether either is open, and can loop a heartbeat sound
 * during tense scenes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Xml.Serialization;

/// <summary>
/// Start calls base.Start before it dispatches any story event, so the inherited setup, including
/// _fadeController, is in place before a cutscene coroutine first uses it.
/// </summary>
public class BaseHandler : Handler {

	/* == Variables == */
	
	#region Variables
	#region tk2dSpriteCollectionData Variables
	private tk2dSpriteCollectionData[] _bgData;
	#endregion
	#region Cutscene mode
	/// <summary>
	/// Every cutscene coroutine shares this object. Each one awaits
	/// _conversation.Initialize(script) to play a whole dialogue script, then calls TurnObjectsOff
	/// to hide the dialogue objects once that script or sequence is over.
	/// </summary>
	public Conversation _conversation;
	public List<tk2dUIItem> _characters;
	#endregion
	#region Level Select Components
	/// <summary>
	/// SetMenuVisible toggles this menu and IsAMenuActive reads its activeSelf.
	/// Prologue_Tutorial_3_Start also polls activeSelf and ends its arrow loop as soon as the menu
	/// is open.
	/// </summary>
	public LevelSelectMenu levelSelectMenu;
	#endregion
	#region Level Select Unlocker Components
	#endregion
	#region Gameobjects
	/// <summary>
	/// The After_Prologue_Tutorial_2 case hides all four icons. After_SE_Level1 and After_SE_Level6
	/// hide only the level selector. Nothing in this class sets any of them active again.
	/// </summary>
	[HideInInspector] public GameObject levelSelectorIconGO;
	[HideInInspector] public GameObject libraryIconGO;
	[HideInInspector] public GameObject hallwayIconGO;
	[HideInInspector] public GameObject optionIconGO;
	#endregion
	#region Arrow Guide Script
	//The script which points to a certain location on the screen.
	public ArrowGuideScript arrowGuide;
	#endregion
	#region Background Stuff
	/// <summary>
	/// Cutscenes switch this sprite off while a CG is showing and back on afterward. SetBGImage can
	/// change its sprite while it is inactive, and the new image then appears when it is
	/// re-enabled.
	/// </summary>
	public tk2dSprite backgroundImg;
	#endregion

	/// <summary>
	/// cgHandler is used only while the screen is covered. TweenCutsceneIn(index, 0f) runs before a
	/// fade in and TweenCutsceneOut(0f) runs after a fade out has completed. AfterTE9 instead
	/// awaits FadeCutscene, which takes the fade controller itself.
	/// </summary>
	public CGHandler cgHandler;

	/// <summary>
	/// Start creates this once with 0.05 seconds. It is then reused for every short pause: each
	/// pass of the tutorial arrow loop, and the gap after each quick cleanup script in
	/// AfterFELevel5.
	/// </summary>
	private WaitForSeconds _waitForSeconds;

	// for the epilogue screen
	private GameObject _end;
	#endregion
	
	/* == Monobehavior Methods == */
	
	#region Monobehavior Methods
	protected override void Awake(){
		// The base class's Awake runs first, and only then is the ending prefab considered.
		base.Awake();
		// This is the same test ChapterFourEvents uses to start After4E12. The End prefab
		// therefore exists only on the load that plays the final cutscene, and _end stays null on
		// every other load. After4E12 checks _end for null before it uses it.
		if(PlayerController.Instance.Player.StoryEvent==PlayerCharacter.StoryEvents.After_4E_Level12 && (PlayerController.Instance.Player.Cutscene.Equals("After4E12"))){
			// load prefab for end screen
			_end = Instantiate(Resources.Load("End"), Vector3.zero, Quaternion.identity) as GameObject;
		}
	}
	// Use this for initialization
	protected override void Start () {
		// These three flags are reset on every entry to the base scene, before base.Start and
		// before any story dispatch. A cutscene starting below always sees them cleared.
		PlayerController.Instance.BeginLevel = false;
		WingedSakuraDefence.Instance.NoMoreSmallTalk = false;
		WingedSakuraDefence.Instance.DisableSPause = false;
		base.Start();
		// There is one cache slot for each background number from 1 to 4, and SetBGImage stores
		// background n in slot n minus one. The array is allocated again on each Start, so
		// backgrounds load lazily once per scene load.
		_bgData = new tk2dSpriteCollectionData[4];
		_waitForSeconds = new WaitForSeconds(0.05f);
		/* ========== TUTORIAL AND CHAPTER ONE ========== */
		if(PlayerController.Instance.Player.StoryEvent<=PlayerCharacter.StoryEvents.After_FE_Level12){
			ChapterOneEvents();
		}
		/* ========== CHAPTER TWO ========== */
		else if(PlayerController.Instance.Player.StoryEvent>=PlayerCharacter.StoryEvents.Begin_SE_Level1 && PlayerController.Instance.Player.StoryEvent<=PlayerCharacter.StoryEvents.After_SE_Level12){
			// Chapter two begins at Begin_SE_Level1, the value AfterFELevel12 writes before it
			// loads the Room scene.
			ChapterTwoEvents();
		}
		/* ========== CHAPTER THREE ========== */
		else if(PlayerController.Instance.Player.StoryEvent>=PlayerCharacter.StoryEvents.Begin_TE_Level1 && PlayerController.Instance.Player.StoryEvent<=PlayerCharacter.StoryEvents.After_TE_Level12){
			ChapterThreeEvents();
		}
		/* ========== CHAPTER FOUR ========== */
		else if(PlayerController.Instance.Player.StoryEvent>=PlayerCharacter.StoryEvents.Begin_4E_Level1 && PlayerController.Instance.Player.StoryEvent<=PlayerCharacter.StoryEvents.After_4E_Level12){
			// After_4E_Level12 falls in this block. It is the same state that makes Awake create
			// the ending prefab.
			ChapterFourEvents();
		}
		/* ========== ALL OTHER ========== */
		else{
			// If loading it normally, then fade in.
			_fadeController.FadeIn(0.5f);
		}
	}
	/* ========== EVENTS ========== */
	private void ChapterOneEvents(){
		// Only the four tutorial cases start a coroutine unconditionally. Every other case also
		// needs Cutscene to equal an exact marker, and falls back to FadeIn(0.5f) otherwise. Each
		// coroutine clears or replaces that marker, so re-entering the base at the same story
		// event fades in instead of replaying. For example, After_FE_Level4 with Cutscene
		// "AfterFE4" runs AfterFELevel4, while the same event with an empty Cutscene only fades
		// in.
		switch(PlayerController.Instance.Player.StoryEvent){
			/* ========== TUTORIAL ========== */
			case PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2:
				// All four icons are hidden before the tutorial chat starts. None of them is
				// turned back on by the coroutine.
				optionIconGO.SetActive(false);
				levelSelectorIconGO.SetActive(false);
				libraryIconGO.SetActive(false);
				hallwayIconGO.SetActive(false);
				StartCoroutine(After_Prologue_Tutorial_2());
				break;
			case PlayerCharacter.StoryEvents.Prologue_Tutorial_3:
				// This case starts no fade of its own here.
				StartCoroutine(Prologue_Tutorial_3_Start());
				break;
			case PlayerCharacter.StoryEvents.The_Beginning:
				StartCoroutine(TheBeginning());
				break;
			// This tutorial case also ignores Cutscene. AfterFELevel2 clears the marker but leaves
			// StoryEvent unchanged.
			case PlayerCharacter.StoryEvents.After_FE_Level2:
				StartCoroutine(AfterFELevel2());
				break;
			/* ========== CHAPTER ONE ========== */
			case PlayerCharacter.StoryEvents.Begin_FE_Level3:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("BeginFELevel3Lobby")){
					// This case runs only when the marker is "BeginFELevel3Lobby". Any other
					// value, including an empty one, leads to the fade in below.
					StartCoroutine(BeginFELevel3());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level3:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFELevel3")){
					StartCoroutine(AfterFELevel3());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level4:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE4")){
					StartCoroutine(AfterFELevel4());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level5:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE5_2")){
					StartCoroutine(AfterFELevel5());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level6:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE6")){
					StartCoroutine(AfterFELevel6());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level7:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE7")){
					StartCoroutine(AfterFELevel7());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level8:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE8")){
					StartCoroutine(AfterFELevel8());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level9:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE9")){
					StartCoroutine(AfterFELevel9());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level10:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE10")){
					StartCoroutine(AfterFELevel10());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level11:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE11")){
					StartCoroutine(AfterFELevel11());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_FE_Level12:
				// check if from lobby
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterFE12")){
					// When it finishes, AfterFELevel12 sets StoryEvent to Begin_SE_Level1. The
					// next base load therefore goes to ChapterTwoEvents.
					StartCoroutine(AfterFELevel12());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			default:
				_fadeController.FadeIn(0.5f);
				break;
			}
	}
	private void ChapterTwoEvents(){
		switch(PlayerController.Instance.Player.StoryEvent){
			case PlayerCharacter.StoryEvents.After_SE_Level1:
				// The level selector is hidden before the marker test, so it stays off whether or
				// not the cutscene plays.
				levelSelectorIconGO.SetActive(false);
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE1")){
					StartCoroutine(AfterSELevel1());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.Begin_SE_Level4:
				// For this event the marker tested is the literal "Base".
				if(PlayerController.Instance.Player.Cutscene.Equals("Base")){
					StartCoroutine(BeginSELevel4());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_SE_Level6:
				// As with After_SE_Level1, the level selector is hidden in both branches.
				levelSelectorIconGO.SetActive(false);
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE6")){
					StartCoroutine(AfterSELevel6());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_SE_Level7:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE7")){
					StartCoroutine(AfterSELevel7());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_SE_Level9:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE9")){
					StartCoroutine(AfterSELevel9());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_SE_Level10:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE10")){
					StartCoroutine(AfterSELevel10());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_SE_Level11:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE11")){
					StartCoroutine(AfterSELevel11());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_SE_Level12:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterSE12")){
					StartCoroutine(AfterSELevel12());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			default:
				_fadeController.FadeIn(0.5f);
				break;
			}
	}
	private void ChapterThreeEvents(){
		switch(PlayerController.Instance.Player.StoryEvent){
			case PlayerCharacter.StoryEvents.Begin_TE_Level2:
				// From here on, each case pairs one story event with one marker string. Renaming a
				// marker means changing both the string here and the code that writes it.
				if(PlayerController.Instance.Player.Cutscene.Equals("BeginTE2")){
					StartCoroutine(BeginTE2());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level2:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE2")){
					StartCoroutine(AfterTE2());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level3:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE3")){
					StartCoroutine(AfterTE3());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level4:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE4")){
					StartCoroutine(AfterTE4());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.Begin_TE_Level6:
				if(PlayerController.Instance.Player.Cutscene.Equals("BeginTE6")){
					StartCoroutine(BeginTE6());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level6:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE6")){
					StartCoroutine(AfterTE6());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level7:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE7")){
					StartCoroutine(AfterTE7());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level8:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE8")){
					StartCoroutine(AfterTE8());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level9:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE9")){
					StartCoroutine(AfterTE9());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.Begin_TE_Level11:
				if(PlayerController.Instance.Player.Cutscene.Equals("BeginTE11")){
					StartCoroutine(BeginTE11());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level11:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE11")){
					StartCoroutine(AfterTE11());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_TE_Level12:
				if(PlayerController.Instance.Player.Cutscene.Equals("AfterTE12Lobby")){
					// For After_TE_Level12 the marker carries a "Lobby" suffix, so a plain
					// "AfterTE12" would only fade in.
					StartCoroutine(AfterTE12());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			default:
				_fadeController.FadeIn(0.5f);
				break;
		}
	}
	private void ChapterFourEvents(){
		switch(PlayerController.Instance.Player.StoryEvent){
			case PlayerCharacter.StoryEvents.Begin_4E_Level1:
				if(PlayerController.Instance.Player.Cutscene.Equals("Begin4E1Lobby")){
					// The marker "Begin4E1Lobby" is tested here. AfterTE12 writes "Begin4E1",
					// which does not match this string.
					StartCoroutine(Begin4E1Lobby());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level1:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E1")){
					StartCoroutine(After4E1());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level2:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E2")){
					StartCoroutine(After4E2());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level3:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E3")){
					StartCoroutine(After4E3());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level4:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E4Lobby")){
					// As in chapter three's finale, this marker has a "Lobby" suffix.
					StartCoroutine(After4E4());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level5:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E5")){
					StartCoroutine(After4E5());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level6:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E6")){
					StartCoroutine(After4E6());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level7:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E7")){
					StartCoroutine(After4E7());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level8:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E8")){
					StartCoroutine(After4E8());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level9:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E9")){
					StartCoroutine(After4E9());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level10:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E10")){
					StartCoroutine(After4E10());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level11:
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E11")){
					StartCoroutine(After4E11());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			case PlayerCharacter.StoryEvents.After_4E_Level12:
				// The same condition, together with Awake's check, makes the ending prefab
				// available to After4E12.
				if(PlayerController.Instance.Player.Cutscene.Equals("After4E12")){
					StartCoroutine(After4E12());
				}
				else{
					_fadeController.FadeIn(0.5f);
				}
				break;
			default:
				_fadeController.FadeIn(0.5f);
				break;
		}
	}
	#endregion
	
	/* == Class Methods == */
	
	#region Menu Methods
	public override void SetMenuVisible(string objectName, bool isVisible){
		//Set options menu visible.
		if(objectName.Length=="Options".Length && objectName.Contains("Options")){
			// Requiring equal length and Contains together means only an exact match succeeds.
			// "Options" matches, but "OptionsMenu" (11 characters against 7) and "Option" do not.
			// Names other than these two are ignored.
			WingedSakuraDefence.Instance.optionsMenu.SetActive(isVisible);
		}
		//Set level select menu visible.
		else if(objectName.Length=="LevelSelect".Length && objectName.Contains("LevelSelect")){
			// SetActive comes first, then Initialize. Initialize is called whether the menu is
			// being shown or hidden.
			levelSelectMenu.gameObject.SetActive(isVisible);
			levelSelectMenu.Initialize();
		}
	}
	public override bool IsAMenuActive(){
		//Check to see if the options menu is active
		if(WingedSakuraDefence.Instance.optionsMenu.activeSelf){
			return true;
		}
		//Check to see if the level select menu is active
		if(levelSelectMenu.gameObject.activeSelf){
			return true;
		}
		return false;
	}
	public void SetOptionVisibility(bool isVisible){
		// This touches only the options menu and, unlike SetMenuVisible, needs no name match.
		WingedSakuraDefence.Instance.optionsMenu.SetActive(isVisible);
	}
	#endregion
	
	#region Character Methods
	private void CharacterClicked(tk2dUIItem clicked){
		// The clicked item's GameObject name must be exactly Nina, Ren, Seven, Nino or Sleep, and
		// any other name does nothing. Each Talk value is passed to Unity's string overload of
		// StartCoroutine, which starts the coroutine method of that name on this behaviour. An
		// empty string means there is currently nothing to say.
		switch(clicked.name){
			case "Nina":
				if(!PlayerController.Instance.Player.TalkNina.Equals(string.Empty)){
					// Because this is started by name, the same name could also be used with
					// StopCoroutine.
					StartCoroutine(PlayerController.Instance.Player.TalkNina);
				}
				break;
			case "Ren":
				if(!PlayerController.Instance.Player.TalkRen.Equals(string.Empty)){
					StartCoroutine(PlayerController.Instance.Player.TalkRen);
				}
				break;
			case "Seven":
				if(!PlayerController.Instance.Player.TalkSeven.Equals(string.Empty)){
					StartCoroutine(PlayerController.Instance.Player.TalkSeven);
				}
				break;
			case "Nino":
				if(!PlayerController.Instance.Player.TalkNino.Equals(string.Empty)){
					StartCoroutine(PlayerController.Instance.Player.TalkNino);
				}
				break;
			case "Sleep":
				if(!PlayerController.Instance.Player.TalkSleep.Equals(string.Empty)){
					StartCoroutine(PlayerController.Instance.Player.TalkSleep);
				}
				break;
		}
	}
	#endregion
	
	#region Tutorial Methods
	private IEnumerator After_Prologue_Tutorial_2(){
		// Escape is disabled here, and this coroutine never sets it back to false.
		WSBaseRaycast.DisableEscapeKey = true;
		// Chat with Minzy
		TranslateButtonsOffCamera(true);
		// The icons stay off camera only while this script runs, then slide back so the player can
		// follow the prompt.
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part7_Tutorial()));
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		// Mini chat slot 3 is placed at (1470, 333) and then tweened forward with TweenForward(3).
		PlayerController.Instance.miniChatHandler.SetMiniChat(3, new Vector3(1470, 333f, 0f), 
			"Come on, Mindy!" +"\n"+ "(Follow Minzy)");
		PlayerController.Instance.miniChatHandler.TweenForward(3);
		//Set the arrow to point down to level selector with bounce on.
		arrowGuide.SetArrowLocation(new Vector3(1605f, 190f, 0f), 180f);
		arrowGuide.UpdateArrow = true;
		// No dispatcher case names New_Spirit, so a later reload at this point simply fades in
		// instead of replaying the tutorial chat.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.New_Spirit;
	}
	private IEnumerator Prologue_Tutorial_3_Start(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part10_Base()));
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		// Escape is restored before the arrow loop, so the player can open the options menu while
		// the arrow is showing.
		WSBaseRaycast.DisableEscapeKey = false;
		bool is1610AspectRatio = false;
		// A denominator of 10 marks a 16:10 style override. In that case extraY is 70, so the
		// arrow sits at (1685, 920) instead of (1685, 850).
		if(tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator==10f){
			is1610AspectRatio = true;
		}
		float extraY = 0f;
		if(is1610AspectRatio){
			extraY = 70f;
		}
		// This polls every 0.05 seconds until the level select menu opens. While options are open
		// the arrow stops updating, and the location is set again only on the switch back. That
		// happens when UpdateArrow is false, including the first pass if it starts false.
		while(!levelSelectMenu.gameObject.activeSelf){
			// don't update the arrow when the option menu is active
			if(WingedSakuraDefence.Instance.optionsMenu.gameObject.activeSelf){
				if(arrowGuide.UpdateArrow){
					arrowGuide.UpdateArrow = false;
				}
			}
			else{
				if(!arrowGuide.UpdateArrow){
					arrowGuide.SetArrowLocation(new Vector3(1590+95, 850+extraY, 0f), 0f);
					arrowGuide.UpdateArrow = true;
				}
			}
			yield return _waitForSeconds;
		}
		// Once the level select menu is open, the arrow stops and the coroutine ends. StoryEvent
		// and Cutscene are left unchanged.
		arrowGuide.UpdateArrow = false;
	}
	private IEnumerator TheBeginning(){
		WSBaseRaycast.DisableEscapeKey = true;
		// Chat
		TranslateButtonsOffCamera(true);
		// The final mission music starts only after the first script has finished, just before the
		// white fade.
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part15_PrologueEnd()));
		// play final mission bgm
		WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.final_mission, WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
		// fade to white for cg
		_fadeController.SetFadeColor(Color.white);
		_fadeController.FadeOut(1f, 1f, 810);
		// Every FadeOut and FadeIn here is followed by polling TweenComplete once per frame.
		// Background and CG swaps happen only after this loop exits, while the screen is fully
		// covered.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// show cg
		// tween the cutscene in
		cgHandler.TweenCutsceneIn(3 , 0f);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// Show CG
		_fadeController.FadeIn(5f);
		// This wait lets the five second CG fade finish before the color resets and before input
		// is read.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// The color is reset before the input wait that follows, which ends on the first frame
		// with any key down or a left mouse button release.
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// tween the cutscene out
		cgHandler.TweenCutsceneOut(0f);
		// turn on the background
		backgroundImg.gameObject.SetActive(true);
		// after that cutscene, continue talking in the Lobby
		yield return StartCoroutine(_conversation.Initialize(PrologueScripts.Part16_DemoEnd()));
		// Progress is written only after the second dialogue script ends. Leaving mid-scene
		// therefore keeps the player at The_Beginning.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.After_The_Beginning;
		// Every achievement unlock in this class passes the enum's integer value plus one. A new
		// unlock call should follow the same offset.
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_PROLOGUE + 1);
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	/// <summary>
	/// Unlike most cutscenes, this one waits a fixed two seconds after FadeOut instead of polling
	/// TweenComplete. It then starts the fade in without waiting for it, so Part4 begins while the
	/// screen is still brightening.
	/// </summary>
	private IEnumerator AfterFELevel2(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		// Cutscene Part 1
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part3_ChapterOne()));
		// Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		yield return new WaitForSeconds(2f);
		_fadeController.FadeIn(1f);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part4_ChapterOne()));
		// Only the marker is cleared. StoryEvent stays After_FE_Level2, and the Room scene is
		// loaded next.
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
		_fadeController.FadeLevelOut("Room");
	}
	#endregion
	
	#region Chapter 1 Methods
	/// <summary>
	/// Clears the marker but leaves StoryEvent at Begin_FE_Level3, because the level itself is
	/// still to be played.
	/// </summary>
	private IEnumerator BeginFELevel3(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part6_ChapterOne()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	/// <summary>
	/// This is the template most After coroutines follow. It locks input, plays one script, clears
	/// Cutscene, advances StoryEvent to the next Begin value, then restores the buttons, dialogue
	/// and escape key. All these writes happen in the same frame after the script ends.
	/// </summary>
	private IEnumerator AfterFELevel3(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part8_ChapterOne()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Moving to Begin_FE_Level4 means a reload hits the default case and only fades in.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level4;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel4(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part10_ChapterOne()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level5;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	/// <summary>
	/// This sequence visits the lobby, CG 7, the room (background 2), the lobby (background 1), the
	/// room again, and finally the lobby. Each background swap happens while the screen is black.
	/// </summary>
	private IEnumerator AfterFELevel5(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		// Cutscene Part 1
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part13_ChapterOne()));
		// Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			// The CG swap below needs the fade out to be fully complete.
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		//Tween in cg.
		cgHandler.TweenCutsceneIn(7, 0f);
		//Turn off dialogue box.
		_conversation.TurnObjectsOff();
		//Fade back in to cg.
		_fadeController.FadeIn(5f);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		//Fade out cg.
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		cgHandler.TweenCutsceneOut(0f);
		//Set the new background.
		SetBGImage(2, "room");
		// SetBGImage swaps the sprite while the background object is still inactive, so the room
		// image appears as soon as it is enabled.
		backgroundImg.gameObject.SetActive(true);
		//Start part 2.
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part14_ChapterOne()));
		// Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		//Set the new background.
		SetBGImage(1, "lobby");
		// After each background swap, the short cleanup script runs while the screen is still
		// black, followed by one 0.05 second pause before the next main script.
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part15_QuickCleanup()));
		yield return _waitForSeconds;
		//Start part 3a.
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part15_ChapterOne()));
		// Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		//Set the new background.
		SetBGImage(2, "room");
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part15_QuickCleanup()));
		yield return _waitForSeconds;
		//Start part 3b.
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part16_ChapterOne()));
		//Fade out to go back to lobby.
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		//Set the new background.
		SetBGImage(1, "lobby");
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part15_QuickCleanup()));
		yield return _waitForSeconds;
		//Fade back in.
		_fadeController.FadeIn(1f);
		// This fade in is started but not awaited, so the state writes and input restore below
		// happen while the lobby is still fading in.
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level6;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel6(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part18_ChapterOne()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// This coroutine follows the AfterFELevel3 template, advancing to Begin_FE_Level7.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level7;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel7(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		// Cutscene Part 1
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part20_ChapterOne()));
		// Here StoryEvent is written before Cutscene. No yield comes between the two writes, so
		// the order has no effect.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level8;
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel8(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part22_ChapterOne()));
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level9;
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel9(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part25_ChapterOne()));
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level10;
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel10(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part27_ChapterOne()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level11;
		// The Room load is requested before the buttons, dialogue and escape key are restored. All
		// of this happens in the same frame.
		_fadeController.FadeLevelOut("Room");
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel11(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part29_ChapterOne()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_FE_Level12;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterFELevel12(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part32_ChapterOne()));
		// Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		//Wait for tween to complete out.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// Part33 runs after the fade out has completed. The next FadeOut is issued again before
		// Part34.
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part33_ChapterOne()));
		//Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		//Wait for tween to complete out.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		//Start conversation.
		yield return StartCoroutine(_conversation.Initialize(ChapterOneScripts.Part34_ChapterOne()));
		//Unlock A Broken Cycle achievement.
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_A_BROKEN_CYCLE + 1);
		// Fade to Black
		_fadeController.FadeOut(1f, 1f, 810);
		//lower the volume of th bgm
		WSAudioManager.Instance.FadeBGMVolumeTo0();
		//Wait for tween to complete out.
		while(!_fadeController.TweenComplete){
			// The heartbeat and the CG come in only once the screen is black and the background
			// music has started fading to zero.
			yield return null;
		}
		//Play heartbeats.
		StartCoroutine("PlayHeartBeat");
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// show cg
		// tween the cutscene in
		cgHandler.TweenCutsceneIn(2 , 0f);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// Show CG
		_fadeController.FadeIn(3f);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		// PlayHeartBeat was started with the string overload, so this string StopCoroutine can end
		// it. It would not stop a copy started through an IEnumerator.
		StopCoroutine("PlayHeartBeat");
		//Bring back the volume of the bgm
		WSAudioManager.Instance.FadeBGMVolumeToOriginal();
		// The music is restored as the fade out begins, so the volume returns during the fade.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// tween the cutscene out
		cgHandler.TweenCutsceneOut(0f);
		//Start Second Chapter.
		PlayerController.Instance.Player.Cutscene = "SE1Room";
		// The marker and story event for chapter two are written before the scene change. The load
		// starts from the current alpha because the screen is already black.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level1;
		_fadeController.FadeLevelOutFromCurrentAlpha("Room");
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	#endregion
	
	#region Chapter 2 Methods
	private IEnumerator AfterSELevel1(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part3_ChapterTwo()));
		// The marker is replaced with "AfterSE1Library" instead of being cleared. ChapterTwoEvents
		// tests only for "AfterSE1" under this event, so a reload of this scene fades in.
		// StoryEvent is not advanced here.
		PlayerController.Instance.Player.Cutscene = "AfterSE1Library";
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator BeginSELevel4(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part8_ChapterTwo()));
		// Clears the marker only, so StoryEvent stays at Begin_SE_Level4.
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterSELevel6(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part15_ChapterTwo()));
		// Like AfterSELevel1, this hands a different marker forward and leaves StoryEvent at
		// After_SE_Level6.
		PlayerController.Instance.Player.Cutscene = "AfterSE6Library";
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterSELevel7(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part18_ChapterTwo()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Follows the AfterFELevel3 template and advances to Begin_SE_Level8.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level8;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterSELevel9(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part22_ChapterTwo()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Advances to Begin_SE_Level10. Events between the After and next Begin values fall to the
		// default fade in.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level10;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterSELevel10(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part24_ChapterTwo()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level11;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterSELevel11(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part26_ChapterTwo()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_SE_Level12;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterSELevel12(){
		// The final mission music starts before the first script, unlike TheBeginning, which
		// starts it after.
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		// play final mission bgm
		WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.final_mission, WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part29_ChapterTwo()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// This swap to the room happens while the screen is black. The next script then continues
		// in the room.
		SetBGImage(2, "room");
		// continue talking in the Room
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part30_ChapterTwo()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// show cg
		// tween the cutscene in
		cgHandler.TweenCutsceneIn(4 , 0f);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// Show CG
		_fadeController.FadeIn(5f);
		// CG 4 stays up until this five second fade in finishes and the player provides input.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// tween the cutscene out
		cgHandler.TweenCutsceneOut(0f);
		// turn on the background
		backgroundImg.gameObject.SetActive(true);
		// after that cutscene, continue talking
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part31_ChapterTwo()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// Background 3 is loaded into cache slot 2 on first use.
		SetBGImage(3, "lobby_hallway");
		// continue talking in the hallway
		yield return StartCoroutine(_conversation.Initialize(ChapterTwoScripts.Part32_ChapterTwo()));
		// unlock Abandoned achievement
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_ABANDONED + 1);
		// This sets the marker and event for chapter three and then loads the Room scene.
		// ChapterThreeEvents has no case for Begin_TE_Level1, so that event fades in.
		PlayerController.Instance.Player.Cutscene = "BeginTE1Room";
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level1;
		_fadeController.FadeLevelOut("Room");
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	#endregion
	
	#region Chapter 3 Methods
	private IEnumerator BeginTE2(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part4_ChapterThree()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// TweenCutsceneOut runs after the fade out, then the background is switched on for Part5.
		cgHandler.TweenCutsceneOut(0f);
		// turn on the background
		backgroundImg.gameObject.SetActive(true);
		// continue talking in the Lobby
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part5_ChapterThree()));
		// Only the marker is cleared, so StoryEvent stays at Begin_TE_Level2.
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE2(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part7_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Follows the AfterFELevel3 template and advances to Begin_TE_Level3.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level3;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE3(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part9_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level4;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE4(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part11_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level5;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator BeginTE6(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part14_ChapterThree()));
		// Clears the marker only, so StoryEvent stays at Begin_TE_Level6.
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE6(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		// unlock A Full Party achievement
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_A_FULL_PARTY + 1);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part17_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level7;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE7(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part19_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level8;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE8(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part21_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level9;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE9(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		// after this, part 24
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part23_ChapterThree()));
		//Play heartbeats.
		StartCoroutine("PlayHeartBeat");
		// The heartbeat keeps running while FadeCutscene (CG index 2, 0.5f) is awaited and through
		// Part24, and it stops right after.
		yield return StartCoroutine(cgHandler.FadeCutscene(_fadeController, 2, 0.5f));
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part24_ChapterThree()));
		//Stop heartbeats
		StopCoroutine("PlayHeartBeat");
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level10;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator BeginTE11(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part30_ChapterThree()));
		// Clears the marker only, so StoryEvent stays at Begin_TE_Level11.
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	/// <summary>
	/// Plays the heart beat repeatedly until stopped.
	/// </summary>
	private IEnumerator PlayHeartBeat(){
		// start heartbeat cooldown at 0
		CooldownHandler heartBeatCD = new CooldownHandler("HBCD", 0f, 3f);
		// play heartbeats repeatedly
		// This loop never ends by itself. Only StopCoroutine("PlayHeartBeat") or disabling this
		// object stops the sound, so every caller must stop it by name.
		while(true){
			// The cooldown starts at zero, so the first beat plays on the first frame. SetCDToMax
			// then restarts the wait, and UpdateCDWhilePaused ticks it every frame until the
			// cooldown is ready again. The check runs once per frame, so the spacing between beats
			// depends on how that cooldown counts down.
			if(heartBeatCD.IsReady()){
				// Each beat is a one-shot call made only when the cooldown is ready. Stopping this
				// coroutine therefore prevents further beats but does not stop a beat already
				// playing.
				WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.heartbeat, WingedSakuraDefence.Instance.GameOptionsAndSettings.Heartbeat, true, false);
				heartBeatCD.SetCDToMax();
			}
			else{
				heartBeatCD.UpdateCDWhilePaused();
			}
			// Yielding null makes each check run once per frame.
			yield return null;
		}
	}
	private IEnumerator AfterTE11(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part33_ChapterThree()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Follows the AfterFELevel3 template and advances to Begin_TE_Level12.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_TE_Level12;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator AfterTE12(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterThreeScripts.Part36_ChapterThree()));
		// unlock The Forbidden Spells achievement
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_THE_FORBIDDEN_SPELLS + 1);
		// The marker "Begin4E1" is written here, but ChapterFourEvents tests for "Begin4E1Lobby"
		// under Begin_4E_Level1. A plain reload of this scene with this marker therefore fades in.
		PlayerController.Instance.Player.Cutscene = "Begin4E1";
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level1;
		// The Room load is requested after the chapter four state is written, so the new scene
		// reads the updated values.
		_fadeController.FadeLevelOut("Room");
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	#endregion
	
	#region Chapter 4 Methods
	/// <summary>
	/// This sequence moves from the lobby to the hallway (background 3), then CG 8, back to the
	/// hallway, and finally the lobby (background 1). It clears the marker but leaves StoryEvent at
	/// Begin_4E_Level1.
	/// </summary>
	private IEnumerator Begin4E1Lobby(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part2_ChapterFour()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// The hallway replaces the lobby while the screen is black after Part2.
		SetBGImage(3, "lobby_hallway");
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part3_ChapterFour()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// show cg
		// tween the cutscene in
		cgHandler.TweenCutsceneIn(8 , 0f);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// Show CG
		_fadeController.FadeIn(5f);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// tween the cutscene out
		cgHandler.TweenCutsceneOut(0f);
		// turn on the background
		backgroundImg.gameObject.SetActive(true);
		// continue talking
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part4_ChapterFour()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// The lobby is restored while the screen is black, then the dialogue is hidden before
		// fading back in. The fade in is not awaited.
		SetBGImage(1, "lobby");
		_conversation.TurnObjectsOff();
		_fadeController.FadeIn(1f);
		PlayerController.Instance.Player.Cutscene = string.Empty;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E1(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part7_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Follows the AfterFELevel3 template and advances to Begin_4E_Level2.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level2;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E2(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part9_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level3;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E3(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part11_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level4;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E4(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part14_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// The marker tested for this coroutine is "After4E4Lobby", but it is cleared here just as
		// in the others.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level5;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E5(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part16_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level6;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E6(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part18_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level7;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E7(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part20_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level8;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E8(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part22_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level9;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E9(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part24_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level10;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E10(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part26_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level11;
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	private IEnumerator After4E11(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part28_ChapterFour()));
		PlayerController.Instance.Player.Cutscene = string.Empty;
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Begin_4E_Level12;
		// As in AfterFELevel10, Begin_4E_Level12 is written before the Room load is requested.
		_fadeController.FadeLevelOut("Room");
		TranslateButtonsOffCamera(false);
		_conversation.TurnObjectsOff();
		WSBaseRaycast.DisableEscapeKey = false;
	}
	/// <summary>
	/// This is the final sequence. It moves through the hallway, then CG 9 with the happy music,
	/// the city (background 4), and CG 10. It then fades to black, clears the screen for the ending
	/// prefab, sets Done, and returns to the Room scene after one more input.
	/// </summary>
	private IEnumerator After4E12(){
		WSBaseRaycast.DisableEscapeKey = true;
		TranslateButtonsOffCamera(true);
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part30_ChapterFour()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// The hallway replaces the lobby while the screen is black after Part30.
		SetBGImage(3, "lobby_hallway");
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part31_ChapterFour()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// show cg
		// tween the cutscene in
		cgHandler.TweenCutsceneIn(9 , 0f);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// Show CG
		_fadeController.FadeIn(5f);
		// play happy BGM
		WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.happy, WingedSakuraDefence.Instance.GameOptionsAndSettings.Happy_BGM);
		// The happy music starts as soon as the CG fade in begins, so the music and the image come
		// in together.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// tween the cutscene out
		cgHandler.TweenCutsceneOut(0f);
		// turn on the background
		SetBGImage(4, "city");
		// The city sprite is loaded into cache slot 3 while the background is still off, then the
		// background is enabled with the new image.
		backgroundImg.gameObject.SetActive(true);
		// unlock A New Sakura achievement
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_A_NEW_SAKURA + 1);
		// continue talking in the city
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part32_ChapterFour()));
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// show cg
		// tween the cutscene in
		cgHandler.TweenCutsceneIn(10 , 0f);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// Show CG
		_fadeController.FadeIn(5f);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// CG 10 follows the same sequence as CG 9: fade in, reset the color, then wait for input.
		_fadeController.ResetFadeColor();
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// fade to black
		_fadeController.FadeOut(1f, 1f, 810);
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// tween the cutscene out
		cgHandler.TweenCutsceneOut(0f);
		// turn on the background
		backgroundImg.gameObject.SetActive(true);
		// continue talking
		yield return StartCoroutine(_conversation.Initialize(ChapterFourScripts.Part33_ChapterFour()));
		// unlock The Battle of Hysteria achievement
		PlayerController.Instance.Player.Achievements.UnlockAchievement((int)Achievement.AchievementName.ACH_THE_BATTLE_OF_HYSTERIA + 1);
		// fade to black but don't turn off audio
		_fadeController.FadeOut(1f, 1f, -1);
		// This is the only FadeOut in the class that passes -1 as its last argument.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// turn off the background
		backgroundImg.gameObject.SetActive(false);
		// turn off the chat box
		_conversation.TurnObjectsOff();
		// fade back in for the ending
		_fadeController.FadeIn(1f);
		// The screen is faded back in with the background and dialogue both hidden, leaving room
		// for the ending prefab.
		while(!_fadeController.TweenComplete){
			yield return null;
		}
		// Done
		EndingScript endScript = null;
		// _end exists only if Awake saw After_4E_Level12 with "After4E12" on this load. Otherwise,
		// or if the prefab has no EndingScript, the ending is skipped and the flow goes straight
		// to Done.
		if(_end!=null){
			_end.gameObject.SetActive(true);
			//Grab the ending script
			endScript = _end.GetComponent<EndingScript>();
		}
		//If ending script was NOT null, play the ending.
		if(endScript!=null){
			// The ending coroutine is awaited, so Done is written only after it finishes.
			yield return StartCoroutine(endScript.Begin());
		}
		PlayerController.Instance.Player.Cutscene = string.Empty;
		// Done is written before the final input wait, so progress is already recorded while the
		// player is still on this screen.
		PlayerController.Instance.Player.StoryEvent = PlayerCharacter.StoryEvents.Done;
		// wait for player to tap or click
		while(!Input.anyKeyDown && !(Input.GetMouseButtonUp(0))){
			yield return null;
		}
		// Fade Out with Black and Load Scene
		_fadeController.FadeLevelOutFromCurrentAlpha("Room");
		// The Room load is requested from the current alpha. The escape key is re-enabled in the
		// same frame.
		WSBaseRaycast.DisableEscapeKey = false;
	}
	#endregion
	
	// ======================================
    // Update the bg image
    // ======================================
	private void SetBGImage(int bgNumber, string imgName){
		// bgNumber must be between 1 and 4 to fit the four slots. On first use it loads the
		// resource "BG" + bgNumber + "Data", instantiates it, copies its spriteCollectionData into
		// the slot, and destroys the instance. For example, SetBGImage(3, "lobby_hallway") loads
		// "BG3Data" into slot 2, and later calls reuse that slot. If the load or the component is
		// missing, the slot stays null and the next call tries again.
		if(_bgData[bgNumber-1]==null){
			GameObject payload = Instantiate(Resources.Load("BG" + bgNumber + "Data"), Vector3.zero, Quaternion.identity) as GameObject;
			SpriteCollectionDataHolder scd = null;
			if(payload!=null){
				// The component is read only when the instance exists, so a missing resource
				// leaves scd null and the slot empty.
				scd = (SpriteCollectionDataHolder)payload.GetComponent(typeof(SpriteCollectionDataHolder));
			}
			if(scd!=null){
				_bgData[bgNumber-1] = scd.spriteCollectionData;
			}
			if(payload!=null){
				// The instance is needed only to read the collection reference, so it is destroyed
				// straight after the copy, or straight away if it has no holder.
				Destroy(payload);
			}	
		}
		//Setting the sprite.
		backgroundImg.SetSprite(_bgData[bgNumber-1], imgName);
	}
	/// <summary>
	/// Hides the dialogue objects, the same as the TurnObjectsOff calls written out at the end of
	/// each cutscene.
	/// </summary>
	private void AfterChatStuff(){
		_conversation.TurnObjectsOff();
	}
}
