/*
 * Fills in a level confirmation panel for the level chosen on the shared WingedSakuraDefence
 * instance. Init is the entry point: it decides the effective difficulty from the player's story
 * progress, recolors and locks the mode buttons, and marks each challenge blossom as earned or
 * not. It then updates the title sprites, the reward text and the story blurb. Start only caches
 * the blossom transforms and their starting angles; Init calls it, so the caches exist even if
 * Init runs before Unity's own Start. Update then spins every blossom that Init put on the list of
 * earned challenges.
 */
using UnityEngine;
using System.Collections.Generic;
using Modes;

public class LevelConfirmationHelper : MonoBehaviour {
	/// <summary>
	/// Degrees per second added to each earned blossom's z angle in Update.
	/// </summary>
	private const float ROTATION_SPEED = 125f;

	public tk2dTextMesh storyDescriptionTM;
	public tk2dTextMesh rewardTM;

	public tk2dSprite[] cherryBlossomSprites;
	/// <summary>
	/// Cached transforms, one per entry of cherryBlossomSprites and in the same order.
	/// </summary>
	private Transform[] _cbTransform;
	/// <summary>
	/// Angles recorded when Start first ran, so that Init can undo the spin left over from a
	/// previous showing.
	/// </summary>
	private Vector3[] _cbStartingLocalEularAngles;

	public Transform titleContainer;
	public tk2dSprite firstDigit;
	public tk2dSprite secondDigit;
	public tk2dSprite firstWord;
	public tk2dSprite titleMode;

	public ButtonInfo[] selectModes;
	/// <summary>
	/// Entrance whose word sprite the title currently shows. It starts at 0, so a first Init with
	/// entrance 0 keeps the title sprite already set on the object.
	/// </summary>
	private int _chosenEntrance;

	private PlayerController _playerController;
	/// <summary>
	/// The button last made active. The three-argument ChangeModeColor reads its index to know
	/// which button to dim.
	/// </summary>
	private ButtonInfo _activeMode;
	/// <summary>
	/// Makes Start run its setup only once, whether Unity or Init calls it first.
	/// </summary>
	private bool _hasStarted = false;
	/// <summary>
	/// Transforms of the earned blossoms, rebuilt on each Init and rotated every frame.
	/// </summary>
	private List<Transform> _blossomsToUpdate;

	void Start() {
		if(!_hasStarted) {
			_playerController = PlayerController.Instance;

			_cbTransform = new Transform[cherryBlossomSprites.Length];
			_cbStartingLocalEularAngles = new Vector3[cherryBlossomSprites.Length];

			for(int i = 0; i < _cbTransform.Length; i++) {
				_cbTransform[i] = cherryBlossomSprites[i].transform;
				_cbStartingLocalEularAngles[i] = _cbTransform[i].localEulerAngles;
			}

			// Must exist before Init clears it, so it is created here rather than in Init.
			_blossomsToUpdate = new List<Transform>();

			_hasStarted = true;
		}
	}

	public void Init(int chosenEntrance) {
		Start();

		// && binds tighter than ||, so Normal is forced when the saved mode is Insane before
		// After_TE_Level10, or for any saved mode before After_SE_Level12. Otherwise the saved mode is used
		// as is.
		if(_playerController.Player.StoryEvent < PlayerCharacter.StoryEvents.After_TE_Level10 && WingedSakuraDefence.Instance.GameOptionsAndSettings.LevelMode == LevelModes.Insane || _playerController.Player.StoryEvent < PlayerCharacter.StoryEvents.After_SE_Level12) {
			WingedSakuraDefence.Instance.LevelMode = LevelModes.Normal;
		}else{
			WingedSakuraDefence.Instance.LevelMode = WingedSakuraDefence.Instance.GameOptionsAndSettings.LevelMode;
		}

		// Without this clear, blossoms earned on a previously shown level would keep spinning.
		_blossomsToUpdate.Clear();
		
		for(int i = 0; i < _cbTransform.Length; i++) {
			// Resets any rotation that Update applied while an earlier level was shown.
			_cbTransform[i].localEulerAngles = _cbStartingLocalEularAngles[i];
		}
		
		ResetModeColor();
		
		// ChosenLevel counts from 1, so level 1 reads challenge slot 0. Each flag lights the
		// blossom sprite with the same index, so the returned array must not be longer than
		// cherryBlossomSprites.
		bool[] challengesData = _playerController.Player.LevelProgressData[chosenEntrance].GetChallengesDataForALevel(WingedSakuraDefence.Instance.ChosenLevel - 1);
		
		for(int i = 0; i < challengesData.Length; i++) {
			if(challengesData[i] == true) {
				cherryBlossomSprites[i].SetSprite("cherryblossom");
				_blossomsToUpdate.Add(_cbTransform[i]);
			}else{
				cherryBlossomSprites[i].SetSprite("cherryblossom_black");
			}
		}
		
		// The fourth mode button gets a selectable index of 3 only after the After_TE_Level10
		// story event. Before that it gets -1 and the can't-select color, which overrides the
		// inactive color ResetModeColor gave it.
		if(_playerController.Player.StoryEvent >= PlayerCharacter.StoryEvents.After_TE_Level10) {
			selectModes[3].SetOriginalColorMaintainAlpha(WSStatic.MODE_INACTIVE_COLOR);
			selectModes[3].index = 3;
		}else{
			selectModes[3].SetOriginalColorMaintainAlpha(WSStatic.MODE_CANT_SELECT_COLOR);
			selectModes[3].index = -1;
		}
		
		// The third mode button is gated the same way, by the After_SE_Level12 event.
		if(_playerController.Player.StoryEvent >= PlayerCharacter.StoryEvents.After_SE_Level12) {
			selectModes[2].SetOriginalColorMaintainAlpha(WSStatic.MODE_INACTIVE_COLOR);
			selectModes[2].index = 2;
		}else{
			selectModes[2].SetOriginalColorMaintainAlpha(WSStatic.MODE_CANT_SELECT_COLOR);
			selectModes[2].index = -1;
		}
		
		// The enum value of the effective mode is used as the button index. ResetModeColor has
		// just made button 1 active, so this call dims that button and lights the one for the mode
		// chosen above.
		ChangeModeColor((int) WingedSakuraDefence.Instance.LevelMode, true, true);

		UpdateTitle(chosenEntrance);
		UpdateTitleDifficulty();
		UpdateRewards();
		UpdateStoryDescription();
	}

	void Update() {
		// The new z is the old z plus 125 × deltaTime, so at 50 fps a blossom turns 2.5 degrees
		// per frame. The x and y angles are rebuilt as 0, not kept from the starting angles.
		foreach(Transform trans in _blossomsToUpdate) {
			trans.localEulerAngles = new Vector3(0, 0, trans.localEulerAngles.z + ROTATION_SPEED * Time.deltaTime);
		}
	}

	private void ResetModeColor() {
		// Puts the buttons back in their default state, with button 1 active and the rest dimmed.
		// Init then applies the lock colors and the real mode.
		ChangeModeColor(0, false);
		ChangeModeColor(1, true);
		selectModes[1].ChangeImage(false);
		ChangeModeColor(2, false);
		ChangeModeColor(3, false);
	}
	
	/// <summary>
	/// An inactive button keeps its alpha and takes the inactive color. An active button turns
	/// white and becomes _activeMode, so a later three-argument call knows what to dim.
	/// </summary>
	public void ChangeModeColor(int modeNumber, bool isActive) {
		//Inactive
		if(!isActive) {
			selectModes[modeNumber].SetOriginalColorMaintainAlpha(WSStatic.MODE_INACTIVE_COLOR);
		}else{
			selectModes[modeNumber].SetOriginalColor(Color.white);
			_activeMode = selectModes[modeNumber];
		}
	}
	
	/// <summary>
	/// Dims the current _activeMode through its stored index, then applies the requested state. The
	/// dim step uses that index, so _activeMode must already be set, as ResetModeColor does in
	/// Init.
	/// </summary>
	public void ChangeModeColor(int modeNumber, bool isActive, bool reset) {
		ChangeModeColor(_activeMode.index, false);
		ChangeModeColor(modeNumber, isActive);
	}
	
	void UpdateTitle(int chosenEntrance) {
		// The first-word sprite is swapped only when the entrance changes. The container is then
		// moved by the change in width. For example, with an old width of 2 and a new width of 3,
		// minusAmount is -1 and x grows by 1.
		if(_chosenEntrance != chosenEntrance) {
			_chosenEntrance = chosenEntrance;
			float minusAmount = firstWord.GetBounds().size.x;
			firstWord.SetSprite("lvl_fw" + (chosenEntrance + 1));
			minusAmount -= firstWord.GetBounds().size.x;
			titleContainer.position = new Vector3(titleContainer.position.x - minusAmount, titleContainer.position.y, titleContainer.position.z);
		}
		
		int stageNumber = WingedSakuraDefence.Instance.ChosenLevel;
		// The "00" format pads to two digits, so level 7 gives sprites "lvl_0" and "lvl_7". Only
		// the first two characters are ever used.
		firstDigit.SetSprite("lvl_" + stageNumber.ToString("00").Substring(0, 1));
		secondDigit.SetSprite("lvl_" + stageNumber.ToString("00").Substring(1));
	}
	
	public void UpdateRewards() {
		// The entrance comes from the shared instance, not from the argument Init passed to
		// UpdateTitle.
		string rewardData = WingedSakuraDefence.Instance.GetReward(WingedSakuraDefence.Instance.ChosenEntrance, WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode);
		
		string expString = string.Empty;
		
		// The blossom count is the mode's enum value plus 1, except for Insane, which is fixed at
		// 6.
		string cherryBlossomsText = ((int)WingedSakuraDefence.Instance.LevelMode + 1) + " Item Blossom";
		
		if(WingedSakuraDefence.Instance.LevelMode == LevelModes.Insane) {
			cherryBlossomsText = "6 Item Blossoms";
		}
		
		int dashCounter = 0;
		
		// Keeps only the characters between the first and second underscore. For example,
		// "a_150_b" gives "150". With no underscore the text becomes just " EXP".
		foreach(char character in rewardData) {
			if(character == '_') {
				dashCounter++;
			}else{
				if(dashCounter == 1) {
					expString += character;
				}
			}
		}
		
		// A mode value of 0 gives "1 Item Blossom (+1 for no leak)" and a value of 2 gives "3 Item
		// Blossoms (+2 for no leak)". Insane gets no bonus text, so it reads "6 Item Blossoms".
		if((int)WingedSakuraDefence.Instance.LevelMode + 1 > 1) {
			if(WingedSakuraDefence.Instance.LevelMode != LevelModes.Insane) {
				cherryBlossomsText += "s (+2 for no leak)";
			}
		}else{
			cherryBlossomsText += " (+1 for no leak)";
		}
		
		rewardTM.text = expString + " EXP\n" + cherryBlossomsText;
		// The new text is not shown until Commit is called, which is why it follows every text
		// assignment here.
		rewardTM.Commit();
	}
	
	public void UpdateStoryDescription() {
		// Any entrance other than the first three falls through to the fourth entrance's text.
		if(WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.FirstEntrance) {
			storyDescriptionTM.text = GetFirstEntranceStoryDescription();
		}else if(WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.SecondEntrance) {
			storyDescriptionTM.text = GetSecondEntranceStoryDescription();
		}else if(WingedSakuraDefence.Instance.ChosenEntrance == LevelSelectMenu.Entrance.ThirdEntrance) {
			storyDescriptionTM.text = GetThirdEntranceStoryDescription();
		}else{
			storyDescriptionTM.text = GetFourthEntranceStoryDescription();
		}
		
		storyDescriptionTM.Commit();
	}
	
	public string GetFirstEntranceStoryDescription() {
		// Levels 1 to 12 each have one blurb with hand-placed line breaks, and any other level
		// gets four lines of ellipses. The three functions below follow the same pattern for their
		// entrances.
		int stageNumber = WingedSakuraDefence.Instance.ChosenLevel;
		
		if(stageNumber == 1) {
			return "Minzy promised to explain everything to\nMindy after they try out their new Spirit.";
		}else if(stageNumber == 2) {
			return "Minzy had been inside the flowers Seven\ngave to Mindy the entire time. A contract\nbetween Mindy and Minzy had already\nbeen formed in the past.";
		}else if(stageNumber == 3) {
			return "After a good night's sleep, Seven found\nout they're trapped inside a building.\nUnfortunately, another alarm went off\nbefore Seven could provide the details.";
		}else if(stageNumber == 4) {
			return "Mindy believed she was taking a test to see\nwhether or not she was able to keep Minzy\nas her Sakura. Seven knew that wasn't the\ncase and continued to investigate.";
		}else if(stageNumber == 5) {
			return "Seven noticed the previous Entrances,\nSeven and Six, were no longer announced.\nHe continued to investigate the back\nEntrances.";
		}else if(stageNumber == 6) {
			return "Someone forced Minzy to transform into\nher transformed state and revealed a\nglow. Ren saw the glow and headed\nstraight towards Mindy and Minzy's room.";
		}else if(stageNumber == 7) {
			return "After Mindy introduced herself to Nina,\nNina found out Mindy's an enemy of hers.\nAletheia and five other nations are currently\ntrespassing Hysteria.";
		}else if(stageNumber == 8) {
			return "After Mindy's flashback, she realized a\npart of her past was missing. She knew Minzy\nwas hiding something important from her\nand she wanted to know the truth.";
		}else if(stageNumber == 9) {
			return "Mindy finally filled Seven in on what\nhappened. Seven had several flashbacks\nand regained some memories.";
		}else if(stageNumber == 10) {
			return "Mindy and Minzy found themselves all\nalone inside the building, but that didn't\nmatter. They were excited to try out their\nbrand new Spirit.";
		}else if(stageNumber == 11) {
			return "Minzy rushed back inside the building\nand told Seven to get lost with the hope\nto continue training to prepare for the\nnext attack.";
		}else if(stageNumber == 12) {
			return "Mindy fought against the King in the\npast multiple times and had failed every\nsingle attempt. She has been repeating\nthe same events over and over again.";
		}
		
		return "...\n...\n...\n...";
	}
	
	public string GetSecondEntranceStoryDescription() {
		int stageNumber = WingedSakuraDefence.Instance.ChosenLevel;
		
		if(stageNumber == 1) {
			return "Seven managed to convince the Princess\nto help Mindy and Minzy defend Entrance\nOne. With the support of Princess Nina and\nher two Sakuras, the King was defeated.";
		}else if(stageNumber == 2) {
			return "Mindy forgot everything about her sister\nexcept for the fact she has one. She went\nand ask Seven about her sister, but\nunfortunately, he didn't remember either.";
		}else if(stageNumber == 3) {
			return "Mindy has completely forgotten about her\nsister and wanted to continue training.\nMinzy suggested to visit Seven, but she\ncouldn't resist the idea of getting stronger.";
		}else if(stageNumber == 4) {
			return "Minzy was the only one who remembered\nMindy has a sister. Unfortunately, no one\nbelieved her, not even her own Master.";
		}else if(stageNumber == 5) {
			return "Mindy came to realized there was no way\nMinzy could ever lie to her. She accepted\nthe fact that she has a sister and she'll try\nto remember her.";
		}else if(stageNumber == 6) {
			return "Mindy and Minzy has acquired a new Spirit.\nAs excited as they are, Minzy found it to be\nstrange for a new Spirit to appear out of\nnowhere.";
		}else if(stageNumber == 7) {
			return "The Spirits have launched an attack at\nEntrance Two, skipping Entrance One.\nWhile Mindy and Minzy was kept occupied,\nRen had been searching for the flowers.";
		}else if(stageNumber == 8) {
			return "Mindy wanted to talk to Seven to see\nwhether or not he had found any\ninformation on how to get home";
		}else if(stageNumber == 9) {
			return "Minzy realized the key was stored inside\nthe flowers, but it was too late. They rushed\nback into their room and found out the\nflowers were stolen.";
		}else if(stageNumber == 10) {
			return "As the number of attacks were increasing,\nEntrance Five was being blocked by\nsomething or someone. No one could\nenter or leave Entrance Five.";
		}else if(stageNumber == 11) {
			return "Mindy is worried if killing Nino would ruin\nher friendship with Seven. Fortunately,\nPrincess and her two Sakuras were still at\nEntrance Five.";
		}else if(stageNumber == 12) {
			return "A silver haired girl, named Cecilia, appeared\nout of nowhere. She offered her help to\ndefend Entrance Two. She seems to be\nacting under her Master's order.";
		}
		
		return "...\n...\n...\n...";
	}

	public string GetThirdEntranceStoryDescription() {
		int stageNumber = WingedSakuraDefence.Instance.ChosenLevel;
		
		if(stageNumber == 1) {
			return "Nina has decided the break her contract\nwith Nino and returned to Aletheia with\nRen. Nino has been declared dead by her\nMaster and is now an Abandoned Sakura.";
		}else if(stageNumber == 2) {
			return "Cecilia decided to share a top secret\ninformation with Mindy and her friends.\nUnfortunately for Nino, her life will\nend in 3 days.";
		}else if(stageNumber == 3) {
			return "Mindy has decided to rescue Nino from\nCecilia. She wanted Nino to enjoy the\nremaining three days of her life.";
		}else if(stageNumber == 4) {
			return "Cecilia said she would release Nino if\nMindy successfully defends the next\ntwelve attacks. It seems like Seven has\nmade a deal with Cecilia.";
		}else if(stageNumber == 5) {
			return "Seven has discovered this place is known\nas Akumori's Training Grounds. This place\nwas created by Mindy's father with the\nintention to train his decendents.";
		}else if(stageNumber == 6) {
			return "Mindy and Minzy has acquired a new Spirit:\nSkeleton Dragon. Only ten more attacks to\ngo until Nino is saved.";
		}else if(stageNumber == 7) {
			return "Only nine more attacks to go until Cecilia\ndelivers Nino. Mindy and Minzy has decided\nto attack Cecilia when she shows up with\nNino with the intention to steal the key.";
		}else if(stageNumber == 8) {
			return "Cecilia plans to attack Entrance Three soon.\nAccording to Cecilia, Mindy and Minzy\nwas running out of time. Mindy's memories\nwill return to her soon.";
		}else if(stageNumber == 9) {
			return "Mindy and Minzy has acquired their ninth\nSpirit. Cecilia has planned to launch an\nattack herself on the next attack.";
		}else if(stageNumber == 10) {
			return "Mindy has regained some memories of her\npast. She remembered she can transform.\nMinzy tried to stop Mindy, but Mindy's\ndedicated to win this battle.";
		}else if(stageNumber == 11) {
			return "Mindy and Minzy has managed to defeat\nCecilia with the power of Transformation.\nSomehow Cecilia is still alive and have\nresumed the attacks.";
		}else if(stageNumber == 12) {
			return "A final attack on a certain Entrance usually\nmeans the attack is led by a powerful Spirit.\nMindy and Minzy has been practicing their\nTransformation for this very moment.";
		}
		
		return "...\n...\n...\n...";
	}

	public string GetFourthEntranceStoryDescription() {
		int stageNumber = WingedSakuraDefence.Instance.ChosenLevel;
		
		if(stageNumber == 1) {
			return "Cecilia released Nino early and Nino has\ndecided to join Mindy and Minzy at\nEntrance four with the remaining time\nshe has left in this world.";
		}else if(stageNumber == 2) {
			return "Still no sign of Cecilia or a way to get home.\nMindy, Minzy, and Nino continued to\ndefend Entrance Four. Unfortunately for\nNino, she has less than 24 hours left.";
		}else if(stageNumber == 3) {
			return "Cecilia has decided to announced that she\nwould be attacking Entrance Four \"soon.\"\nMindy and Minzy have just realized that\nthey killed a cloned Cecilia.";
		}else if(stageNumber == 4) {
			return "The attacks are starting to become more\nfierce. Cindy didn't want Seven to know\nthe truth yet, so Cecilia had to dodge\nSeven's question with a made up answer.";
		}else if(stageNumber == 5) {
			return "Mindy and Minzy has acquired a new Spirit.\nUnfortunately for Seven, he has bad news\nto report to Minzy.";
		}else if(stageNumber == 6) {
			return "Seven lied to Minzy about being able to\nsave Nino's life. Minzy now believes there's\nhope for Nino and that she would be saved\nafter Cecilia is defeated.";
		}else if(stageNumber == 7) {
			return "Minzy has decided to play a game to see if\nSeven was hiding anything from them.\nUnfortunately, Seven fell for it and told\nthe truth.";
		}else if(stageNumber == 8) {
			return "Mindy knows the whole truth. Her\nmemories have been restored. She handed\nthe situation surprisingly well and had\ndecided to take on the final test.";
		}else if(stageNumber == 9) {
			return "Seven handled the situation fairly well.\nCecilia has no intention to visit Seven\nanymore.";
		}else if(stageNumber == 10) {
			return "Nino may not make it to the final test.\nIf Nino dies, Mindy won't be able to pass\nthe final test because of her Forbidden\nSpells' negative effects.";
		}else if(stageNumber == 11) {
			return "Only one more attack left until the final\ntest. Nino is unfortunately running out of\ntime.";
		}else if(stageNumber == 12) {
			return "It's time for the final test. Nino seems to be\nin pain, but she's hiding it. She wanted to\nsupport Mindy until her very last breath.";
		}
		
		return "...\n...\n...\n...";
	}

	public void UpdateTitleDifficulty() {
		// The sprite name is the mode's enum name in lower case, so Insane shows "lvl_insane".
		titleMode.SetSprite("lvl_" + WingedSakuraDefence.Instance.LevelMode.ToString().ToLower());
	}
}
