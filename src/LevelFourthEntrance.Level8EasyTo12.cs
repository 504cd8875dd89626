/*
 * Scripts the enemy waves for the easy form of level 8 and for levels 9 to 12 in both normal and
 * easy forms, each as a coroutine over the shared LevelManager fields. Every wave follows the same
 * steps: poll once per _waitForSeconds while _currentWave equals _waveCounter, issue that wave's
 * SpawnEnemySpirit calls, then copy _waveCounter into _currentWave so the next poll waits again.
 * These methods only read _waveCounter, so a wave starts only when its value changes. The first
 * wave of each level also sets BeginLevel on the player controller, and after its last wave each
 * method sets _allWavesSpawned and ends. Levels 9 to 12 spawn one enemy from a prefab looked up by
 * name, and each easy form differs from its normal form only in the number passed to
 * WSStatic.GetScaleSpiritLevel.
 */
using System.Collections;

public partial class LevelFourthEntrance : LevelManager
{
	/// <summary>
	/// Eighteen waves built the same way: wait, make a fixed list of spawn calls, then re-arm the
	/// wait. Every call scales with GetScaleSpiritLevel(30), so retuning this level means editing
	/// each of those arguments. The method is an iterator, so calling it only creates the
	/// enumerator; nothing waits or spawns until something steps through it.
	/// </summary>
	IEnumerator Level8Easy()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			// Yielding the same _waitForSeconds object on each pass limits the check to once per
			// wait. A change to _waveCounter is seen only at the next check, so spawning can lag
			// it by up to one wait.
			yield return _waitForSeconds;
		}

		// The loop above exits only when the two values differ, so this condition already holds
		// here and the block runs once per wave.
		if (_currentWave != _waveCounter)
		{
			// The wave 12 comment reads the second argument as the enemy count and the fourth as
			// the seconds between them. The third argument is between 1 and 5 in every call in
			// this file, and the last is always 1.0. Wave 1 totals 38 enemies: 5 + 1 + 10 + 1 + 10
			// + 1 + 10.
			SpawnEnemySpirit("CyborgBabyDragon", 5, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("RoboGuard", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 10, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("RoboGuard", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 10, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// Set in the first wave only, after that wave's spawn calls. Later waves leave it
			// unchanged.
			_playerController.BeginLevel = true;
			// Copying the counter keeps the two values in step even if _waveCounter moved by more
			// than one. Going from 1 to 3 runs this block once and then waits again, so the
			// skipped value does not spawn a second wave.
			_currentWave = _waveCounter;
		}

		// Spawn wave 02.
		while (_currentWave == _waveCounter)
		{
			// Here _currentWave already equals _waveCounter after wave 1, so wave 2 needs a
			// further change of the counter.
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 2, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("RoboRocketeer", 4, 3, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 4, 4, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 03.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// If the second and fourth arguments are count and interval, the 45 Leapie here at
			// one-second spacing run 44 seconds from first to last. The other calls of this wave
			// have counts of 1 to 10.
			SpawnEnemySpirit("Leapie", 45, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 4, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 4, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SneakyCat", 4, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 04.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// One 45-count call plus three count-4 calls: 45 + 12 = 57 enemies.
			SpawnEnemySpirit("RoboGuard", 45, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 4, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 4, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 05.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// Waves 5 to 8 each use count 18 on all five values 1 to 5 of the third argument, with
			// fifth argument 0 throughout. That is 90 enemies per wave.
			SpawnEnemySpirit("CyborgBabyDragon", 18, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 18, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 18, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 18, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 06.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon", 18, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 18, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 18, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 18, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 18, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 07.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon", 18, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 18, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 18, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 18, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 18, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 08.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 18, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 18, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 18, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 18, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 18, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 09.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// Five count-18 calls with fifth argument 2 follow five count-1 Leapie calls with
			// fifth argument 0, for 5 + 90 = 95 enemies in this wave.
			SpawnEnemySpirit("RoboRocketeer", 18, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 18, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 18, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 18, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 18, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 10.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 02
			SpawnEnemySpirit("SkeletonDragon", 18, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 18, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 18, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 11.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("RoboGuard", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 02
			SpawnEnemySpirit("MysticSquirrel", 18, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 18, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 18, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 12.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			// Total of 9 enemies, every 4 seconds.
			SpawnEnemySpirit("Leapie", 9, 1, 4.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			// Same third argument and interval as the Leapie call above, differing only in the
			// fifth argument, 2 against 0. Batches 1, 3 and 5 pair calls this way, and batches 2
			// and 4 are single count-18 calls at one-second spacing. The wave totals 9 × 6 + 18 ×
			// 2 = 90 enemies. At 4-second spacing, 9 enemies run 32 seconds from first to last,
			// against 17 seconds for 18 at 1 second.
			SpawnEnemySpirit("MysticSquirrel", 9, 1, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 02
			SpawnEnemySpirit("SkeletonDragon", 18, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 03
			SpawnEnemySpirit("RoboGuard", 9, 3, 4.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 9, 3, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 04
			SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 05
			SpawnEnemySpirit("Leapie", 9, 5, 4.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 9, 5, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 13.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 02
			SpawnEnemySpirit("Leapie", 45, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 03
			SpawnEnemySpirit("RoboGuard", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 04
			SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 05
			SpawnEnemySpirit("RoboRocketeer", 4, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			// Batch 05 uses third arguments 1, 2, 4 and 5 only. Value 3 already carries batch 02's
			// 45-count call and batch 03's single RoboGuard.
			SpawnEnemySpirit("CyborgBabyDragon", 4, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 4, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 14.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("RoboGuard", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 02
			SpawnEnemySpirit("Leapie", 45, 5, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 03
			SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 04
			SpawnEnemySpirit("RoboGuard", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 05
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 4, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			// Here batch 05 covers third arguments 1 to 4, with 3 listed after 4. Value 5 carries
			// batch 02's 45-count Leapie.
			SpawnEnemySpirit("CyborgBabyDragon", 4, 3, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 15.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("SkeletonDragon", 15, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			// Count 15 rather than 18 on each of the five values, for 75 enemies.
			SpawnEnemySpirit("RoboRocketeer", 15, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 15, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 15, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 15, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 16.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			// BATCH 02
			SpawnEnemySpirit("SkeletonDragon", 18, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonDragon", 18, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 18, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 17.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("Leapie", 7, 1, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			// The wave is three sets of five count-7 calls on third arguments 1 to 5. The sets
			// differ only in the fifth argument, listed as 9, then 0, then 18 rather than in
			// sorted order, and total 105 enemies.
			SpawnEnemySpirit("MysticSquirrel", 7, 2, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 7, 3, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 7, 4, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 7, 5, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("SkeletonIceMage", 7, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 7, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 7, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("RoboRocketeer", 7, 1, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 2, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 7, 3, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 4, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 7, 5, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Spawn wave 18.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// BATCH 01
			SpawnEnemySpirit("Leapie", 7, 1, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			// Same layout as wave 17: three count-7 sets with fifth arguments 9, 0 and 18, 105
			// enemies in all. Only the enemy names differ.
			SpawnEnemySpirit("CyborgBabyDragon", 7, 2, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 7, 3, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("CyborgBabyDragon", 7, 4, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("Leapie", 7, 5, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("RoboRocketeer", 7, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboRocketeer", 7, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			SpawnEnemySpirit("SkeletonIceMage", 7, 1, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 7, 2, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonHellhound", 7, 3, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("RoboGuard", 7, 4, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 7, 5, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(30), 1.0f);

			_currentWave = _waveCounter;
		}

		// Set as soon as the last wave's calls are made, then the coroutine ends. The flag means
		// no further spawn calls will come from here, not that the spawned enemies have appeared
		// or been defeated.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// A single wave with one enemy at scale level 37. That first wave is also the last, so
	/// BeginLevel and _allWavesSpawned are both set after the same exit from the wait.
	/// </summary>
	IEnumerator Level9()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// This overload takes a prefab from ReusableObjects.Instance.GetEnemySpiritPrefab
			// instead of a name string. With a count of 1, the 1.0 interval has no second enemy to
			// space out.
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("KingAlistair"), 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(37), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// Matches Level9 except for the scale level: 32 instead of 37, five lower.
	/// </summary>
	IEnumerator Level9Easy()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			// The prefab lookup runs only when the wave starts, because an iterator body does not
			// execute until it is stepped.
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("KingAlistair"), 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(32), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// Same one-enemy pattern with the Kangaroo prefab on third argument 3, at scale level 39.
	/// </summary>
	IEnumerator Level10()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("Kangaroo"), 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(39), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// Easy form of Level10, at scale level 33, six below the normal 39.
	/// </summary>
	IEnumerator Level10Easy()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("Kangaroo"), 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(33), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// One GrimReaper on third argument 1, at scale level 42.
	/// </summary>
	IEnumerator Level11()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("GrimReaper"), 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(42), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// Easy form of Level11, at scale level 36 against 42, again six lower.
	/// </summary>
	IEnumerator Level11Easy()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("GrimReaper"), 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(36), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// One Cecilia on third argument 5, at scale level 45, the highest number passed to
	/// GetScaleSpiritLevel in this file.
	/// </summary>
	IEnumerator Level12()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(45), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// Easy form at scale level 37, eight below Level12's 45. The gap between normal and easy grows
	/// from five in Level9 to six in Level10 and Level11 and to eight here.
	/// </summary>
	IEnumerator Level12Easy()
	{
		// Spawn wave 01.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}

		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(37), 1.0f);

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}

		_allWavesSpawned = true;
	}

	/// <summary>
	/// Overrides the base method so this level plays the final_mission track on every call.
	/// </summary>
	public override void PlayBGM()
	{
		// The FinalMissionBGM option is read from GameOptionsAndSettings each time this runs, so
		// the value in effect at the call is the one passed.
		WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.final_mission, WingedSakuraDefence.Instance.GameOptionsAndSettings.FinalMissionBGM);
	}
}
