/*
 * Scripts the enemy waves for levels 11 and 12 as coroutines on the level manager, and picks the
 * background music for this stage. Each coroutine polls until _waveCounter moves away from
 * _currentWave, which other code must advance. It then spawns one wave through SpawnEnemySpirit
 * and copies _waveCounter into _currentWave, so the next poll blocks again. The first wave of each
 * coroutine also sets BeginLevel on the player controller, and the last wave sets
 * _allWavesSpawned. PlayBGM chooses between the stage track and the boss track from the content
 * being played and the chosen level.
 */
using UnityEngine;
using System.Collections;

public partial class LevelThirdEntrance : LevelManager
{
	#region Level 11 (The Third Entrance)

	/// <summary>
	/// Runs 17 waves in a fixed order, each spawned by its own if block after a polling loop. Every
	/// spawn here passes GetScaleSpiritLevel(27) and a final 1f, so a change to the scaling means
	/// editing each call. Each block sets _currentWave to the current _waveCounter instead of
	/// incrementing it. A counter that jumps by more than one between polls therefore still spawns
	/// only one wave: a jump from 3 to 5 runs the next block once and leaves _currentWave at 5.
	/// </summary>
	private IEnumerator Level11()
	{

		// Yields _waitForSeconds on each pass, so the counter is only rechecked at that interval.
		// The coroutine stays in this loop until something outside it changes _waveCounter.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Hellhounds
		{
			// These five calls differ only in the third argument, 1 through 5. The same sweep in
			// that position recurs in many of the waves below.
			SpawnEnemySpirit("SkeletonHellhound", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			// Set only here, after the opening wave is queued, so the controller's BeginLevel flag
			// turns on together with the first spawn of level 11.
			_playerController.BeginLevel = true;
			// Syncing the counters re-arms the next while loop. Without this line that loop would
			// exit at once, and the following waves would spawn in the same frame.
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Dragons and Mages
		{
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}



		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// The third argument walks 1 to 5 and back to 1 while the fifth rises by 3 per call,
			// from 0 to 24. The ice mage below takes 27, the next step of that sequence.
			SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 3f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 6f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 9f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 5, 2f, 12f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 18f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 21f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 1, 1, 2f, 24f, WSStatic.GetScaleSpiritLevel(27), 1f);


			SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1f, 27f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}



		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Dragons
		{
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}


		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// The fourth argument falls by 2 per call, 21 to 13, as the third rises 1 to 5. The
			// five calls after the gap likewise take fifth arguments 23 down to 15.
			SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);


			SpawnEnemySpirit("EvilBunny", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}



		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Ice mages
		{
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}


		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		// Same layout as the earlier wave whose fourth arguments run 21 to 13. The only difference
		// is that the last call of the second group spawns SkeletonHellhound instead of EvilBunny.
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);


			SpawnEnemySpirit("EvilBunny", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonHellhound", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}



		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Cats
		{
			SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			// Fifth arguments here are 0, 10, 0, 5 and 15, unlike the waves where every call
			// passes 0.
			SpawnEnemySpirit("Magicat", 10, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}



		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Cats
		{
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Magicat", 10, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 15, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 5, 3, 2f, 5f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 15, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Ice mages
		{
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}



		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_currentWave = _waveCounter;
		}


		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)// Ice mages
		{
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 15, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 5, 3, 22f, 1f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("MysticSquirrel", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 15, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);

			_currentWave = _waveCounter;
		}


		// Set as soon as the seventeenth wave is queued, without waiting for another change of
		// _waveCounter. It therefore marks the end of spawning, not the defeat of that wave's
		// enemies.
		_allWavesSpawned = true;
	}
	#endregion

	#region Level 12 (Grim Reaper)
	/// <summary>
	/// Single-wave variant: one GrimReaper, fetched as a prefab from ReusableObjects instead of
	/// being passed by name. It uses GetScaleSpiritLevel(24) and 4 as the third argument.
	/// BeginLevel and _allWavesSpawned are both set with that one spawn, so the coroutine ends
	/// after the first change of _waveCounter.
	/// </summary>
	private IEnumerator Level12Easy()
	{
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("GrimReaper"), 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24), 1f);
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}


		_allWavesSpawned = true;
	}

	private IEnumerator Level12()
	{

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// Differs from the easy variant only in the scale lookup, level 30 against 24, and in
			// the third argument, 3 against 4.
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("GrimReaper"), 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(30), 1f);
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}


		_allWavesSpawned = true;
	}
	#endregion

	#region Overridable Methods
	/// <summary>
	/// Picks the track and its setting in three cases. Survival content gets thirdentrance with
	/// Level_3_BGM. Outside survival, chosen levels below 12 get that same pairing, while 12 or
	/// higher get boss_battle_song with BossBGM. For example, ChosenLevel 11 outside survival plays
	/// thirdentrance, while 12 plays the boss track.
	/// </summary>
	public override void PlayBGM()
	{
		// Tested first, so a survival run never reaches the ChosenLevel check and keeps the stage
		// track even when the chosen level is 12 or more.
		if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)// Survival mode song
		{
			WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.thirdentrance, WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
		}
		else
		{
			if (WingedSakuraDefence.Instance.ChosenLevel < 12)// Regular BGM
				WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.thirdentrance, WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_3_BGM);
			else// Boss battle song for Grim Reaper
				WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.boss_battle_song, WingedSakuraDefence.Instance.GameOptionsAndSettings.BossBGM);
		}
	}
	#endregion
}
