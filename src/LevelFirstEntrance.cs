/*
 * Runs the battle levels of the first entrance: Start picks a setup path from the shared
 * WingedSakuraDefence state, then starts one wave-script coroutine. The prologue tutorial gets
 * fixed values and PrologueTutorial, survival goes to PrepareSurvivalMode, and other levels read
 * their wave count and Exp from a reward string in SetUpLevel, then run a coroutine found by a
 * name built from the level number and mode. Each wave coroutine shares _currentWave, _waveCounter
 * and _waitForSeconds with the rest of the class. It polls until _waveCounter moves away from
 * _currentWave, spawns that wave's spirits, copies _waveCounter into _currentWave to wait again,
 * and sets _allWavesSpawned after its last block.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class LevelFirstEntrance : LevelManager
{
	/// <summary>
	/// Initialized once in Start, with -1 on the prologue tutorial path and otherwise with the
	/// level number after the 0-to-1 default.
	/// </summary>
	public FirstEntranceHandler handler;
	
	#region First Entrance Tutorial
	
	/// <summary>
	/// Unity calls Start by name. The order matters: the branch that sets _numberOfWaves must
	/// finish before waveText.SetFinalWave reads it, and the wave coroutine is started last, after
	/// the field generator and handler are set up.
	/// </summary>
	void Start()
	{
		PlayBGM();
		
		#region Common Initialize
		base.Start();
		_levelName = "FirstEntrance";
		
		// Copied into _levelChosen so the default below changes only this level's value, not
		// ChosenLevel itself.
		_levelChosen = WingedSakuraDefence.Instance.ChosenLevel;
		
		// A ChosenLevel of 0 is treated as level 1, so the coroutine name built below becomes
		// "Level1" rather than "Level0".
		if (_levelChosen == 0)
			_levelChosen = 1;
		#endregion
		
		// Cleared here and set again only on the prologue branch, so whatever value the flag held
		// before this level is replaced.
		WingedSakuraDefence.Instance.IsTutorial = false;
		
		#region Storyline Mode
			// Survival skips both the fixed tutorial values and SetUpLevel, so neither
			// _numberOfWaves nor Exp is assigned on this path.
			if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
			{
				// Do nothing
			}
			else if (_playerController.Player.StoryEvent == PlayerCharacter.StoryEvents.Prologue_Tutorial_1)
			{
				
				WingedSakuraDefence.Instance.IsTutorial = true;
				
				// Fixed at 5 to match the five wave blocks in PrologueTutorial.
				_numberOfWaves = 5;
				
				_playerController.BonusSE = _playerController.BonusSE;
				
				// The tutorial uses a fixed Exp of 15, where other levels parse it from the reward
				// string in SetUpLevel.
				Exp = 15;
			}
			else
			{	
				// Fills _numberOfWaves and Exp from the reward string and adds the bonus resources
				// to the player controller.
				SetUpLevel();
			}
		#endregion
		
		// Reads the _numberOfWaves just set by the branch above.
		waveText.SetFinalWave(_numberOfWaves);
		
		// Needs a scene object tagged FieldGenerator that carries a FieldGenerator component. If
		// there is no such object, or the component is missing, fg is null and the next line
		// throws NullReferenceException.
		FieldGenerator fg = (GameObject.FindGameObjectWithTag("FieldGenerator").
						GetComponent(typeof(FieldGenerator))) as FieldGenerator;
		fg.SetUpFieldGenerator(10);
		
		if (_playerController.Player.StoryEvent == PlayerCharacter.StoryEvents.Prologue_Tutorial_1)
		{
			// On this path the handler gets -1 instead of a level number.
			handler.Initialize(-1);
			StartCoroutine(PrologueTutorial());
		}
		else
		{
			handler.Initialize(_levelChosen);
			
			// StartCoroutine(string) looks a coroutine up by method name, so each built name must
			// match a method exactly. Level 2 on Easy gives "Level" + 2 + "Easy" = "Level2Easy",
			// and level 1 in another mode gives "Level1". Because the link is only this string,
			// renaming a level method breaks it at run time rather than at compile time.
			if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
				PrepareSurvivalMode();
			else if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
				StartCoroutine("Level" + _levelChosen + WingedSakuraDefence.Instance.LevelMode.ToString());
			else
				StartCoroutine("Level" + _levelChosen);
		}
	}
	
    /// <summary>
    /// Unity sends Update to this method by name; calling base.Update() keeps LevelManager's own
    /// per-frame logic running as well.
    /// </summary>
    void Update()
	{
		base.Update();
	}
	
	
	/// <summary>
	/// Parses the reward string for the chosen entrance, level and mode. Characters before the
	/// first '_' form the wave count, characters between the first and second '_' form Exp, and
	/// anything after that is ignored. For example, "6_250_x" gives _numberOfWaves = 6 and Exp =
	/// 250.
	/// </summary>
	void SetUpLevel()
	{
		int bonusEnergy = 40;
		int bonusSE = 60;
		
		string reward = WingedSakuraDefence.Instance.GetReward(WingedSakuraDefence.Instance.ChosenEntrance, 
										WingedSakuraDefence.Instance.ChosenLevel, 
										WingedSakuraDefence.Instance.LevelMode);
		
		string numberOfWavesString = string.Empty;
		string expRewardString = string.Empty;
		
		int count = 0;
		
		// Underscores only advance count and are never copied into either part. A reward with no
		// underscore therefore leaves expRewardString empty, and Convert.ToInt64 below throws
		// FormatException; an empty wave part makes Convert.ToInt32 throw the same way.
		foreach (char c in reward)
		{
			if (c == '_')
				count++;
			else if (count == 0)
				numberOfWavesString += c;
			else if (count == 1)
				expRewardString += c;
		}
		
		// Any other non-numeric text in a part also makes the conversion throw FormatException,
		// and the level never reaches its coroutine.
		_numberOfWaves = Convert.ToInt32(numberOfWavesString);
		
		Exp = Convert.ToInt64(expRewardString);
		
		// BonusSE grows by bonusEnergy, 40, and BonusEnergy below grows by bonusSE, 60. Both add
		// to whatever bonus the controller already holds.
		_playerController.BonusSE = _playerController.BonusSE + bonusEnergy;
		
		_playerController.BonusEnergy = _playerController.BonusEnergy + bonusSE;
	}
	
	
	/// <summary>
	/// Five waves, all Fury spawned with WSStatic.GetScaleSpiritLevel(1), matching the
	/// _numberOfWaves of 5 set in Start.
	/// </summary>
	IEnumerator PrologueTutorial()
	{
		#region Tutorial
		
		// Polls once per _waitForSeconds until _waveCounter moves away from _currentWave; this
		// coroutine never changes _waveCounter itself.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		// The loop above only exits once the two values differ, so this block runs each time it is
		// reached.
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			// Set only in the first wave block, after the first spawn has been requested.
			_playerController.BeginLevel = true;
			// Re-arms the wait: after copying _waveCounter, the next loop waits for a further
			// change. If _waveCounter moved by more than one between polls, this single block
			// still consumes the whole change.
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 2, 3f, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 5f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 3f, 3f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 5, 2f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		#endregion
		
		// Set only after the final block, once this coroutine has no more spawns to request.
		_allWavesSpawned = true;
	}
	
	/// <summary>
	/// Easy script for level 1, started by the name "Level1Easy": five waves of Fury, Magicat and
	/// SneakyCat, each using the same poll, spawn and copy pattern as PrologueTutorial.
	/// </summary>
	IEnumerator Level1Easy()
	{
		// Spawn First Fury Wave
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// Every spawn in this level uses WSStatic.GetScaleSpiritLevel(1).
			SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			// As in every script here, BeginLevel is set only by the first wave.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		
		// Spawn Second Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Third Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("SneakyCat", 1, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
				
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fourth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
		SpawnEnemySpirit("Magicat", 10, 4, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fifth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 4, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		
		_allWavesSpawned = true;
	}
	
	
	/// <summary>
	/// Same five-wave layout, spirit types and second through fifth arguments as Level1Easy. Some
	/// Fury groups get larger first arguments and use WSStatic.GetScaleSpiritLevel(2) instead of 1.
	/// </summary>
	IEnumerator Level1()
	{
		// Spawn First Fury Wave
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			// BeginLevel is set only after the first wave's spawns are requested.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		
		// Spawn Second Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Third Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 2, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("SneakyCat", 1, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
				
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fourth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 4, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fifth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 2, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 2, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 3, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 4, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel(2), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		
		// Reached after the fifth block; the coroutine ends here.
		_allWavesSpawned = true;
	}
	
	
	/// <summary>
	/// Easy script for level 2, started as "Level2Easy", with six waves that mix scale levels 1 to
	/// 3.
	/// </summary>
	IEnumerator Level2Easy()
	{
		// Spawn First Fury Wave
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 2, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			// Both groups in this first wave share a fifth argument of 0f and differ in first,
			// second and scale arguments.
			SpawnEnemySpirit("Fury", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		
		// Spawn Second Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 2, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("SneakyCat", 4, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Third Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 2f);
			SpawnEnemySpirit("Fury", 1, 3, 3f, 3f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("SneakyCat", 6, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("Magicat", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
				
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fourth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
		
			SpawnEnemySpirit("Magicat", 1, 4, 0f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fifth Fury Wave
		if (_currentWave != _waveCounter)
		{
			// The spawns in one block are all requested in the same step; the coroutine does not
			// wait between them.
			SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 2, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 8.5f, 5, .5f);
			
			SpawnEnemySpirit("Fury", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Sixth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 2, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 1f, 11f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Magicat", 3, 3, 1f, 20f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(3), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		// waveText shows the wave part of the reward string as the final wave, while this
		// coroutine spawns six blocks before setting the flag.
		_allWavesSpawned = true;
	}
	
	
	/// <summary>
	/// Counterpart of Level2Easy with the same six-wave layout and mostly the same arguments. Some
	/// calls get larger first arguments, and the WSStatic.GetScaleSpiritLevel values are higher, up
	/// to 7 in the third wave.
	/// </summary>
	IEnumerator Level2()
	{
		// Spawn First Fury Wave
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		
		// Spawn Second Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 2, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("SneakyCat", 4, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Third Fury Wave
		if (_currentWave != _waveCounter)
		{
			// The highest scale level in this file, WSStatic.GetScaleSpiritLevel(7), is paired
			// here with a last argument of 2f.
			SpawnEnemySpirit("Fury", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 2f);
			SpawnEnemySpirit("Fury", 1, 3, 3f, 3f, WSStatic.GetScaleSpiritLevel(3), 1f);
			SpawnEnemySpirit("SneakyCat", 6, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(4), 1f);
			
			SpawnEnemySpirit("Magicat", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			_currentWave = _waveCounter;
		}
		
				
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fourth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
		
			SpawnEnemySpirit("Magicat", 1, 4, 0f, 1f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fifth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(3), 1f);
			SpawnEnemySpirit("Fury", 2, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(3), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 8.5f, WSStatic.GetScaleSpiritLevel(5), .5f);
			
			SpawnEnemySpirit("Fury", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Sixth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 2, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 1f, 11f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("Magicat", 3, 3, 1f, 20f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(3), 1f);
			_currentWave = _waveCounter;
		}
		
		
		
		// Set after the sixth block, once no further wave will be spawned by this coroutine.
		_allWavesSpawned = true;
	}
	
	
	/// <summary>
	/// Easy script for level 3, started as "Level3Easy". With seven waves, it is the longest script
	/// here.
	/// </summary>
	IEnumerator Level3Easy()
	{
		// Spawn First Fury Wave
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
			SpawnEnemySpirit("Magicat", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Fury", 3, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
			
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		
		// Spawn Second Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 3, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("SneakyCat", 7, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("Magicat", 4, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("Magicat", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Third Fury Wave
		if (_currentWave != _waveCounter)
		{
			// Five rows with second arguments 1 through 5 and a fifth argument of 0f; the next
			// five repeat them with 15f.
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
				
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fourth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SneakyCat", 10, 1, 0f, 1f, 3, .5f);
			SpawnEnemySpirit("Fury", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("SneakyCat", 10, 4, 0f, 5f, 3, .5f);
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Fifth Fury Wave
		if (_currentWave != _waveCounter)
		{
			// Same rows as the third wave, plus a third set that uses a fifth argument of 25f for
			// second arguments 1, 3 and 5.
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			SpawnEnemySpirit("Fury", 1, 1, 1f, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Sixth Fury Wave
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Fury", 2, 5, 1f, 9f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("Magicat", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			
			SpawnEnemySpirit("SneakyCat", 4, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(3), 1f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		
		// Spawn Seventh Fury Wave
		if (_currentWave != _waveCounter)
		{
			// The seventh and final block is a single call whose last argument is 2f.
			SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 2f);
			
			_currentWave = _waveCounter;
		}
		
		
		
		// Set once the seventh block has run; no more waves come from this coroutine.
		_allWavesSpawned = true;
	}
	
	#endregion
	
}
