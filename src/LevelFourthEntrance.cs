/*
 * Sets up one level scene and spawns its enemies in groups, one group each time the inherited wave
 * counter moves ahead. Start runs the shared LevelManager setup and resolves the level number,
 * using 4 when ChosenLevel is 0. In Story content it also reads the wave count and Exp from a
 * reward string. It then prepares the field generator and handler and starts either survival
 * preparation or a wave coroutine picked by name. Level1 and the base class share _currentWave and
 * _waveCounter: the coroutine only polls the counter, and something outside it must advance
 * _waveCounter.
 */
using UnityEngine;
using System.Collections;

public partial class LevelFourthEntrance : LevelManager {

	/// <summary>
	/// Start calls Initialize on this with the resolved level number, so it must refer to a handler
	/// before Start runs.
	/// </summary>
	public FourthEntranceHandler handler;
	
	// Use this for initialization
	void Start () {
		
		PlayBGM();
		
		// Runs the shared LevelManager setup before this class assigns _levelName and
		// _levelChosen, so base.Start sees their earlier values.
		base.Start();
		
		_levelName = "FourthEntrance";
		
		// A stored ChosenLevel of 0 falls back to level 4; any other value is used as it is, with
		// no range check.
		_levelChosen = WingedSakuraDefence.Instance.ChosenLevel;
		
		if( _levelChosen == 0)
			_levelChosen = 4;
		
		// Wave count, Exp and the player bonuses are read only for Story content.
		if( WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
			SetUpLevel();
		
		// SetUpLevel runs only for Story. In other content modes _numberOfWaves keeps whatever
		// value it already had.
		waveText.SetFinalWave(_numberOfWaves);
		
		// Takes the first object tagged FieldGenerator; if none exists, or it has no
		// FieldGenerator component, the call fails on a null reference.
		GameObject.FindGameObjectWithTag("FieldGenerator").GetComponent<FieldGenerator>().SetUpFieldGenerator(10);
		
		// Receives _levelChosen, so a stored level of 0 reaches the handler as 4.
		handler.Initialize(_levelChosen);
		
		// Survival takes precedence over difficulty. Otherwise the coroutine is found by name, and
		// only Easy appends the mode name: level 1 on Easy starts "Level1Easy", while every other
		// mode starts "Level1". A name with no matching method on this component starts no waves.
		if( WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival )
			PrepareSurvivalMode();
		else if(WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy) 
			StartCoroutine("Level"+_levelChosen+WingedSakuraDefence.Instance.LevelMode.ToString());
		else
			StartCoroutine("Level"+_levelChosen);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Forwards the per-frame work to LevelManager, since this class adds nothing of its own
		// each frame.
		base.Update();
	}
	
	/// <summary>
	/// Splits the reward string on underscores. The text before the first '_' becomes
	/// _numberOfWaves, the text between the first and second '_' becomes Exp, and everything after
	/// the second '_' is ignored. For "17_3500_x", wavesString is "17" and expString is "3500".
	/// Both bonuses are added to the player's existing values, so calling this twice adds them
	/// twice.
	/// </summary>
	void SetUpLevel(){
		int seBonus = 40;
		int energyBonus = 60;
		
		// Uses the raw ChosenLevel from the singleton, not the fallback _levelChosen computed in
		// Start.
		string tempString = WingedSakuraDefence.Instance.GetReward(WingedSakuraDefence.Instance.ChosenEntrance, WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode);
		string wavesString = string.Empty;
		string expString = string.Empty;
		// Counts the underscores seen so far, which decides which segment the current character is
		// appended to.
		int separatorCount = 0;
		
		foreach(char c in tempString){
            if (c == '_')
            {
                separatorCount++;
            }
            else if (separatorCount == 0)
            {
                wavesString = wavesString + c;
            }
            else if (separatorCount == 1)
            {
                expString = expString + c;
            }
		}
		
		// An empty segment, for example a string with nothing before its first '_', leaves an
		// empty string here, and Convert throws FormatException. Text that is not a number also
		// throws, and too many digits throws OverflowException.
		_numberOfWaves = System.Convert.ToInt32(wavesString);
		Exp = System.Convert.ToInt64(expString);
		
		
		// These are added to, not assigned, so any bonus the player controller already holds is
		// kept.
		_playerController.BonusSE += seBonus;
		_playerController.BonusEnergy += energyBonus;
	}
	
	/// <summary>
	/// Spawns seventeen groups in a fixed order. Before each group it polls every _waitForSeconds
	/// while _currentWave equals _waveCounter, then spawns the group and copies the counter into
	/// _currentWave. If the counter jumps by two during one wait, only one group spawns, because
	/// the copy covers the whole jump.
	/// </summary>
	IEnumerator Level1() {
	    // Even the first group waits, so no enemy appears until _waveCounter first differs from
	    // _currentWave.
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        // Every call in this coroutine passes WSStatic.GetScaleSpiritLevel(30) and a final
	        // 1.0f, so groups differ only in name and the first four arguments.
	        SpawnEnemySpirit("RoboRocketeer", 10, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        // Set once, after the first group spawns and not before, so BeginLevel stays false
	        // during the opening wait.
	        _playerController.BeginLevel = true;
	        // Resetting _currentWave to the counter re-arms the next wait loop; without it, the
	        // next loop would exit at once and the next group would spawn in the same frame.
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SneakyCat", 10, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SneakyCat", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Fury", 10, 4, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SneakyCat", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonDragon", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("RoboRocketeer", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("Leapie", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        // In this group the Leapie calls step the third argument 1 to 5 while the fourth float
	        // falls from 21 to 13. The following five calls step 1 to 5 with the fifth argument
	        // falling from 23 to 15.
	        SpawnEnemySpirit("Leapie", 1, 1, 21.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 2, 2, 19.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 3, 17.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 2, 4, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 5, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 3, 1, 1.0f, 23.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 3, 2, 1.0f, 21.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 3, 3, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 3, 4, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 3, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonDragon", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        // Unlike the earlier staggered group, the Leapie calls skip 3 and 5 in the third
	        // argument, and all other calls use 4 as the second argument.
	        SpawnEnemySpirit("Leapie", 1, 1, 21.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 2, 19.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 4, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 4, 1, 1.0f, 23.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 4, 2, 1.0f, 21.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Fury", 4, 3, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 4, 4, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Fury", 4, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("RoboRocketeer", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 5, 2, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("MysticSquirrel", 5, 4, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 3, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("RoboRocketeer", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        // Mirrors the earlier staggered pattern in reverse: the fourth float rises from 13 to
	        // 21, and the fifth argument of the later calls rises from 15 to 23.
	        SpawnEnemySpirit("Leapie", 1, 1, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 2, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 2, 3, 17.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 4, 19.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 1, 5, 21.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 3, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 3, 2, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 3, 3, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 3, 4, 1.0f, 21.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 3, 5, 1.0f, 23.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SneakyCat", 10, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Fury", 10, 1, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    while (_currentWave == _waveCounter) {
	        yield return _waitForSeconds;
	    }
	    if (_currentWave != _waveCounter) {
	        SpawnEnemySpirit("SkeletonDragon", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        // The only SkeletonHellhound spawn in this coroutine.
	        SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("RoboRocketeer", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("SkeletonDragon", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        SpawnEnemySpirit("Leapie", 10, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
	        _currentWave = _waveCounter;
	    }
	    // Set right after the last group spawns, without waiting for another counter change. After
	    // this the coroutine ends and spawns nothing more, even if _waveCounter keeps moving.
	    _allWavesSpawned = true;
	}
	
}
