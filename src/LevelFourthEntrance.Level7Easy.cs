/*
 * Runs one level's spawn schedule as a Unity coroutine. Level7Easy steps through eighteen waves in
 * order. For each wave it waits until _waveCounter differs from _currentWave, then issues a fixed
 * batch of SpawnEnemySpirit calls. The method only reads _waveCounter and never advances it, so
 * other code must change the counter before each wave can start, the first one included. After
 * each batch the method copies _waveCounter into _currentWave, which re-arms the next wait; after
 * the eighteenth batch it sets _allWavesSpawned and ends.
 */
using UnityEngine;
using System.Collections;

public partial class LevelFourthEntrance : LevelManager
{
	
	/// <summary>
	/// Must be started as a coroutine (for example through StartCoroutine) for its yields to pause
	/// it; calling it directly only builds the iterator and runs none of the body. All 132 calls
	/// pass the same WSStatic.GetScaleSpiritLevel (29) value and a final 1f, so changing the
	/// level's scaling means editing every call.
	/// </summary>
	IEnumerator Level7Easy()
	{
		//Wave 1
		while(_currentWave == _waveCounter) {
			// Polls rather than blocks: each pass hands _waitForSeconds back to Unity, and the two
			// counters are compared again only when the coroutine is resumed after that yield.
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Wave 1 issues five calls; in this and every later call the second integer argument
			// lies between 1 and 5.
			SpawnEnemySpirit ("RoboGuard", 5, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 5, 3, 1f, 6, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 3, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 10, 4, 1f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			// Set only here, after the wave 1 calls are issued, so BeginLevel becomes true no
			// earlier than the first counter change and is not touched by later waves.
			_playerController.BeginLevel = true;
			// Copying the counter instead of incrementing _currentWave gives one batch per
			// observed change: if _waveCounter moved from n to n+2 while waiting, wave 1 spawns
			// and _currentWave becomes n+2, so wave 2 still waits for a further change. Without
			// this assignment the next loop would exit at once and wave 2 would spawn in the same
			// resume.
			_currentWave = _waveCounter;
		}

		//Wave 2
		while(_currentWave == _waveCounter) {
			// Every wave from here on follows the same three parts (wait, spawn batch, copy the
			// counter), so inserting or removing a wave means adding or removing all three
			// together.
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("Leapie", 5, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 5, 1, 1f, 6, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 4, 2, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 4, 2, 1f, 10, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 10, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 4, 4, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 4, 4, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}
		
		//Wave 3
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Wave 3 has six calls in pairs on second arguments 2, 3 and 5, each pair split by a
			// fifth argument of 0 against 5 or 10.
			SpawnEnemySpirit ("CyborgBabyDragon", 4, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 4, 2, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 4, 3, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 4, 3, 1f, 10, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 4, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("CyborgBabyDragon", 4, 5, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 4
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Wave 4 has two groups: four calls with first integer 1, float 2f and fifth argument
			// 0, then five calls with first integer 4 and fifth argument 15.
			SpawnEnemySpirit ("RoboGuard", 1, 1, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 2, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 1, 4, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 5, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 4, 2, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 4, 1, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 4, 3, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 4, 4, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 4, 5, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 5
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("CyborgBabyDragon", 4, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 4, 2, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			// Wave 5 repeats wave 3's opening pair on second argument 2 unchanged
			// (CyborgBabyDragon and SkeletonDragon with 4, 1f and fifth arguments 0 and 5).
			SpawnEnemySpirit ("MysticSquirrel", 10, 1, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 10, 5, 1f, 8, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 4, 3, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 4, 3, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("CyborgBabyDragon", 4, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 4, 4, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 6
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// This RoboGuard call passes 45 as its first integer, the largest value in the level.
			// The Leapie call that opens wave 7 and the RoboGuard call in wave 14 use the same
			// value.
			SpawnEnemySpirit ("RoboGuard", 45, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 10, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 10, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 10, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 10, 4, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 7
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("Leapie", 45, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 10, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 10, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 10, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 10, 5, 1f, 5, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 8
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Waves 8, 9, 10 and 15 each consist of exactly five calls with identical numbers (15,
			// 1f, 0), one for each second argument from 1 to 5; only the type names differ.
			SpawnEnemySpirit ("CyborgBabyDragon", 15, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 15, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("CyborgBabyDragon", 15, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 9
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// SkeletonHellhound and EvilBunny first appear in this wave and come back in later
			// waves.
			SpawnEnemySpirit ("SkeletonDragon", 15, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 15, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonHellhound", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("EvilBunny", 15, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 10
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("Leapie", 15, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("EvilBunny", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 15, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 11
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Waves 11 and 12 share one layout: calls on second arguments 1, 3 and 5 come in pairs
			// with 8 and 4f and fifth arguments 0 and 2, plus two calls with 15 and 1f on
			// arguments 2 and 4. Wave 12 keeps the numbers and changes only some type names.
			SpawnEnemySpirit ("Leapie", 8, 1, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 8, 1, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 8, 3, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 8, 3, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 8, 5, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 8, 5, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 12
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("Leapie", 8, 1, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 8, 1, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 8, 3, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 8, 3, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 8, 5, 4f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 8, 5, 4f, 2, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 13
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// The first three calls here use 2f, 5f and 10f; 5f and 10f appear nowhere else in the
			// level.
			SpawnEnemySpirit ("Leapie", 10, 1, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 15, 2, 5f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 10, 3, 10f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 4, 1, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 4, 2, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 4, 3, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 4, 5, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 14
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Wave 14 is the only wave that uses Fury, SneakyCat and Magicat. Its five Fury calls
			// fall on second arguments 1, 4 and 5 across both groups.
			SpawnEnemySpirit ("Fury", 1, 1, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 45, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SneakyCat", 1, 3, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Fury", 1, 4, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Fury", 1, 5, 2f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Magicat", 4, 1, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Fury", 4, 4, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 4, 3, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Fury", 4, 5, 1f, 15, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 15
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("SkeletonDragon", 15, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 16
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit ("RoboGuard", 1, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 1, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			// Both 0 and 1f are passed in this fifth position. C# allows that only when the
			// parameter is a floating-point type, so the integer literals in other calls convert
			// implicitly.
			SpawnEnemySpirit ("MysticSquirrel", 15, 1, 1f, 1f, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 15, 2, 1f, 1f, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 15, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 15, 4, 1f, 1f, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 15, 5, 1f, 1f, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}
		
		//Wave 17
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Wave 17 has the same shape as wave 16: five calls with first integer 1 on second
			// arguments 1 to 5, then five calls with 15 on the same arguments.
			SpawnEnemySpirit ("Leapie", 1, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 1, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 1, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 1, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 1, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 15, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("EvilBunny", 15, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 15, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonHellhound", 15, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			_currentWave = _waveCounter;
		}

		//Wave 18
		while(_currentWave == _waveCounter) {
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter) {
			// Wave 18 is the largest batch: fifteen calls in three rows of five over second
			// arguments 1 to 5, told apart by fifth arguments of 9, 0 and 18.
			SpawnEnemySpirit ("Leapie", 7, 1, 1f, 9, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 7, 2, 1f, 9, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 7, 3, 1f, 9, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonDragon", 7, 4, 1f, 9, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("Leapie", 7, 5, 1f, 9, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 7, 1, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 7, 2, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonIceMage", 7, 3, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("MysticSquirrel", 7, 4, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonHellhound", 7, 5, 1f, 0, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 7, 1, 1f, 18, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboRocketeer", 7, 2, 1f, 18, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("RoboGuard", 7, 3, 1f, 18, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonHellhound", 7, 4, 1f, 18, WSStatic.GetScaleSpiritLevel (29), 1f);
			SpawnEnemySpirit ("SkeletonHellhound", 7, 5, 1f, 18, WSStatic.GetScaleSpiritLevel (29), 1f);
			// Nothing waits on this last copy. Control falls straight through to set
			// _allWavesSpawned, so after wave 18 the coroutine finishes without waiting for
			// another counter change, and later changes to _waveCounter spawn nothing more from
			// it.
			_currentWave = _waveCounter;
		}		
		//Normal Level End
		_allWavesSpawned = true;
	}
}
