/*
 * Runs one stage of a wave-based defence game. Start sets up the level and then starts one of
 * three things: survival setup, an Easy wave script or a default wave script, each picked by name
 * from the chosen level and mode. In Story content, SetUpLevel reads the wave count and experience
 * from a reward string and adds energy and bonus points to the player controller. Each wave
 * coroutine sleeps until the shared _waveCounter moves ahead of _currentWave, which is advanced
 * outside this class. It then spawns that wave, brings _currentWave level with the counter, and
 * marks _allWavesSpawned after its last wave.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelThirdEntrance : LevelManager 
{
    /// <summary>
    /// Start calls Initialize on this, so it must be assigned before the level starts or Start
    /// fails at that line. It is public, so Unity serializes it.
    /// </summary>
    public ThirdEntranceHandler handler;

	/// <summary>
	/// Unity creates MonoBehaviour instances itself, so all per-level setup happens in Start, not
	/// here.
	/// </summary>
	public LevelThirdEntrance()
	{
	}
	
	// Use this for initialization
	void Start() 
	{
		PlayBGM();
		
		// base.Start runs before _levelName and _levelChosen are assigned below, so base start-up
		// code sees the values these fields held before this method ran.
		base.Start();
		
		_levelName = "ThirdEntrance";
		_levelChosen = WingedSakuraDefence.Instance.ChosenLevel;
		
		// A chosen level of 0 is treated as level 3. The handler and the wave coroutine name both
		// use the replaced value.
		if (_levelChosen == 0) {
			_levelChosen = 3;
		}
		
		// _numberOfWaves and Exp are only read from the reward in Story content. In other
		// content they keep whatever value the base class gave them before SetFinalWave uses the
		// wave count.
		if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story) {
			SetUpLevel();
		}
		
		// This must come after SetUpLevel, because that call is what gives _numberOfWaves its
		// Story value.
		waveText.SetFinalWave(_numberOfWaves);
		
		// FindGameObjectWithTag returns null when no active object has this tag, so a scene
		// without one throws here before the handler or any wave script starts.
		FieldGenerator fg = (FieldGenerator)GameObject.FindGameObjectWithTag("FieldGenerator").GetComponent(typeof(FieldGenerator));
		fg.SetUpFieldGenerator(10);
        // This receives _levelChosen after the 0-to-3 fallback, not the raw ChosenLevel.
        handler.Initialize(_levelChosen);

		// SURVIVAL ONLY
		if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival) {
			// No wave coroutine is started on this path. Survival waves depend entirely on what
			// PrepareSurvivalMode sets up.
			PrepareSurvivalMode();
		}
		// EASY ONLY
        else if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy) {
            // The coroutine is started by name, so the string must match a method on this class
            // exactly. For example, level 3 in Easy mode asks for "Level3Easy". Renaming a
            // wave method without updating this pattern means no wave is ever released.
            StartCoroutine ("Level" + _levelChosen + WingedSakuraDefence.Instance.LevelMode.ToString ());
		} else {
			// This is the fallback for any non-Easy mode outside Survival. It resolves to a name
			// with no mode suffix, e.g. "Level1".
			StartCoroutine("Level" + _levelChosen);
		}
	}
	
	// Update is called once per frame
	void Update() {
		// Unity calls this per-frame method on this class, so the base call is what keeps the base
		// class's per-frame work running, including anything that advances _waveCounter there.
		base.Update();
	}

	/// <summary>
	/// Called from Start only in Story content. It sets _numberOfWaves and Exp from a reward string
	/// in the form count_exp, then adds fixed bonuses to the player controller.
	/// </summary>
	void SetUpLevel() {
		int SEBonus = 40;
		int EnergyBonus = 60;
		
		// The raw ChosenLevel is passed here, so when it is 0 the lookup uses 0 even though
		// _levelChosen has become 3.
		string waveReward = WingedSakuraDefence.Instance.GetReward (
			WingedSakuraDefence.Instance.ChosenEntrance, 
			WingedSakuraDefence.Instance.ChosenLevel, 
			WingedSakuraDefence.Instance.LevelMode
		);
		
		// Split string by '_'
		string leftOfSplit = string.Empty;
		string rightOfSplit = string.Empty;
		// Counts underscores seen so far. Characters before the first underscore go left and
		// characters between the first and second go right. Everything after a second underscore
		// is dropped, and the underscores themselves are never kept.
		int splitter = 0;
		// Worked example: "15_250" gives leftOfSplit "15" and rightOfSplit "250". "15_250_9" gives
		// the same result, because once splitter reaches 2 no branch appends. A null reward string
		// throws here when enumerated.
		foreach(char c in waveReward) {
			if (c == '_') {
				splitter += 1;
			} else if (splitter == 0) {
				leftOfSplit += c;
			} else if (splitter == 1) {
				rightOfSplit += c;
			}
		}
		
		// Convert.ToInt32 and ToInt64 throw FormatException for an empty or non-numeric part. A
		// reward with no underscore therefore fails on Exp, and one starting with '_' fails here.
		_numberOfWaves = System.Convert.ToInt32 (leftOfSplit);
		Exp = System.Convert.ToInt64 (rightOfSplit);

		// Level 11 replaces the default 40 bonus points with 999. Every other level keeps 40, and
		// the energy bonus stays 60 for all levels.
		switch (_levelChosen) {
		case 11:
			SEBonus = 999;
			break;
		}
		
		// Both bonuses are added to whatever the controller already holds rather than assigned, so
		// running SetUpLevel twice would double them.
		_playerController.BonusSE += SEBonus;
		_playerController.BonusEnergy += EnergyBonus;
	}
	
	// LEVEL 1 EASY ===============================================
	IEnumerator Level1Easy() {
		// Each wave follows the same pattern: poll every _waitForSeconds until _waveCounter
		// differs from _currentWave, spawn the wave, then copy the counter into _currentWave.
		// Nothing here raises _waveCounter, so this coroutine only moves forward when other code
		// bumps the counter.
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		// The loop above exits only when the two values differ, so this guard always passes on
		// that path and the wave always spawns.
		if (_currentWave != _waveCounter) {
			// The first Easy waves pass 17 to GetScaleSpiritLevel, and most later waves pass 16.
			SpawnEnemySpirit("Leapie", 10, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(17), 2.0f);
			// Set only when the first wave spawns. The default script below does the same in its
			// first wave.
			_playerController.BeginLevel = true;
			// Copying the counter, rather than adding one, means a jump of several steps releases
			// only one wave. For example, if _currentWave is 2 and _waveCounter jumps to 4, this
			// block spawns once and sets _currentWave to 4. The next block then waits for 5.
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 6, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		// Several groups in one wave are released in the same step. Only their arguments tell them
		// apart, such as the fifth value 0, 2 and 5 in this wave.
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 3, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(17), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
			SpawnEnemySpirit("EvilBunny", 2, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 3, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 6, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 3, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 3, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 5, 1.0f, 0, 18, 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// In this wave the two Fury groups that share third argument 2 and 4 use a fifth value
			// of 5.0f, while the group with third argument 3 uses 2.0f.
			SpawnEnemySpirit("Fury", 1, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 6, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 2, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// In this pattern the third argument runs 1 to 5 while the fifth rises 0 to 4. The
			// second group in this wave starts at fifth values 10 to 12.
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1.0f,1.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 1.0f,2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			SpawnEnemySpirit("EvilBunny", 3, 1, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1.0f, 11.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 3, 5, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 3, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 5, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 4, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}	

		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1.0f,1.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 1, 3, 1.0f,2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 1, 5, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			SpawnEnemySpirit("EvilBunny", 3, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1.0f, 11.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Each Leapie pair uses the same third argument and differs only in the fifth value, 0
			// versus 15.0f.
			SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Unlike most calls in this script, the fourth argument here is 4.0f.
			SpawnEnemySpirit("Leapie", 4, 2, 4.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 4, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Leapie", 3, 3, 4.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 3, 4, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 3, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Leapie", 1, 5, 4.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			// Magicat appears only here in the Easy script, with the highest fifth value in this
			// wave, 12.0f.
			SpawnEnemySpirit("MysticSquirrel", 7, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 3, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 2, 2.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 3, 3, 2.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Magicat", 5, 3, 2.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1.0f, 1.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 1, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			SpawnEnemySpirit("Leapie", 3, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 2, 1, 1.0f, 11.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		// Fifteenth and last Easy wave. It doubles the Leapie counts and the SkeletonIceMage count
		// of the similar wave at 233.
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 5, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		// The flag is set after the fifteenth wave. This count is fixed by the code above and is
		// not compared with the _numberOfWaves given to waveText.
		_allWavesSpawned = true;
	}
	// =============================================================
	// LEVEL 1 M ===================================================
	IEnumerator Level1() {
		// Default script for any non-Easy mode. It uses the same wait, spawn and sync pattern as
		// the Easy script, with mostly larger groups and GetScaleSpiritLevel(21) in place of 16 or
		// 17.
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// The first wave here passes 3.0f as the last argument, where the Easy script passes
			// 2.0f.
			SpawnEnemySpirit("Leapie", 10, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 3.0f);
			// As in the Easy script, BeginLevel is set only when the first wave is released.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// The second wave sends 10 SkeletonIceMage where the Easy script sends 6.
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Same structure as the Easy third wave, but the counts rise to 5, 6 and 5.
			SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 6, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 6, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(18), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Most Fury groups here keep the 5.0f fifth value used in the Easy fourth wave, with
			// counts raised to 5 and 6.
			SpawnEnemySpirit("Fury", 5, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 6, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 5, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// The stepped pattern is the same as in the Easy script: third argument 1 to 5 and
			// fifth value 0 to 4, followed by groups at 10 to 12.
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1.0f,1.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 1.0f,2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			SpawnEnemySpirit("EvilBunny", 5, 1, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 11.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 5, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 6, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 2, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 4, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}	

		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1.0f,1.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 1, 3, 1.0f,2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 1, 5, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			SpawnEnemySpirit("EvilBunny", 5, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1.0f, 11.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Both Leapie sides already use count 2 here. In the Easy script that happens only in
			// its final wave.
			SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 5, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// The fourth argument of 4.0f on the first two groups matches the matching Easy wave.
			// The last Leapie count is 3 instead of 1.
			SpawnEnemySpirit("Leapie", 4, 2, 4.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 3, 4, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Leapie", 4, 3, 4.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Magicat again appears once, in this wave only, with the same arguments as its Easy
			// counterpart apart from the level input.
			SpawnEnemySpirit("Leapie", 1, 5, 4.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 7, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 2, 2.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 5, 3, 2.0f, 5.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Magicat", 5, 3, 2.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// The stepped opening alternates EvilBunny and SkeletonIceMage across third arguments
			// 1 to 5, as in the Easy script's fourteenth wave.
			SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1.0f, 1.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 1, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			SpawnEnemySpirit("Leapie", 4, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1.0f, 11.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter) {
			// Final default wave, matching the Easy script's last wave apart from the level input.
			SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 5, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		// Set after fifteen waves, the same count as the Easy script. As there, it is not checked
		// against _numberOfWaves.
		_allWavesSpawned = true;		
	}
}
