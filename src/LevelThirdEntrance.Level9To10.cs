/*
 * Scripts the enemy waves for levels 9 and 10 of LevelThirdEntrance, each as a Unity coroutine
 * with an easy and a normal variant. Each batch waits by yielding _waitForSeconds while
 * _currentWave equals _waveCounter. Once code elsewhere moves _waveCounter, the batch issues a
 * fixed set of SpawnEnemySpirit calls and copies _waveCounter into _currentWave, which arms the
 * next wait. Level 9 runs seventeen batches in order; the first also sets
 * _playerController.BeginLevel, and _allWavesSpawned is set after the last. Level 10 spawns one
 * Cecilia spirit, hands further spawning to NonStopSpawnUntilCeciliaDies in a separate coroutine,
 * and then sets the same flag. The easy variants pass 22 to WSStatic.GetScaleSpiritLevel in nearly
 * every call, while the normal ones pass 27 in all.
 */
using UnityEngine;
using System.Collections;

public partial class LevelThirdEntrance : LevelManager
{

	/// <summary>
	/// Easy level 9: seventeen batches run strictly in sequence. Each batch fires only after the
	/// wave counter has moved past the value stored at the end of the batch before it. The batch
	/// comments 2 to 17 number them, and the first batch is unnumbered.
	/// </summary>
	IEnumerator Level9Easy()
	{
		// Polls once per _waitForSeconds instead of every frame. The coroutine stays parked here
		// until other code changes _waveCounter, so nothing spawns and BeginLevel stays untouched
		// until the first advance.
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		// Repeats the loop's exit condition, which holds once the loop ends because nothing else
		// runs inside this coroutine between the loop and this check. The block therefore runs
		// exactly once per advance.
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			// Only the first batch sets BeginLevel, so the flag turns on together with the first
			// spawns and not while the coroutine is still waiting.
			_playerController.BeginLevel = true;
			// Syncing _currentWave to _waveCounter makes the next while loop block again. One
			// advance therefore releases one batch. If _waveCounter jumps from 0 to 2 in one step,
			// this batch stores 2, and the next batch waits for a further change; one batch runs,
			// not two.
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 2
			SpawnEnemySpirit("SkeletonDragon", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			// Within a batch the calls run back to back in this order. Any spread over time comes
			// from the float arguments handed to SpawnEnemySpirit, not from yields here, since the
			// coroutine does not yield again until the next wait loop.
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 4, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 3
			SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 4
			SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 5
			SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("EvilBunny", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 6
			SpawnEnemySpirit("Leapie", 5, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 7
			SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 5, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 8
			SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 9
			SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 10
			SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 3f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 6f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 9f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 5, 2f, 12f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 18f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 21f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 1, 1, 2f, 24f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1f, 27f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 11
			SpawnEnemySpirit("SkeletonDragon", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 12
			SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 5, 2, 1f, 12f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 13
			SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Magicat", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Magicat", 5, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 14
			SpawnEnemySpirit("Magicat", 4, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 4, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("Leapie", 4, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 15
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 16
			SpawnEnemySpirit("SkeletonHellhound", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 17
			SpawnEnemySpirit("SkeletonDragon", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f );
			_currentWave = _waveCounter;
		}

		// Set as soon as batch 17's calls return. The flag records that every batch has been
		// issued, not that the spawned enemies are gone, and the coroutine then ends.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Normal level 9 follows the same seventeen-batch sequence and wait-and-sync protocol as
	/// Level9Easy. Every call passes 27 to GetScaleSpiritLevel, and several groups that have first
	/// integer 5 in the easy variant use 10 here.
	/// </summary>
	IEnumerator Level9()
	{
		// Same gate as the easy variant: nothing, including BeginLevel, happens before the first
		// change of _waveCounter.
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 2
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 4, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 3
			SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 4
			SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 5
			SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("EvilBunny", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 6
			SpawnEnemySpirit("Leapie", 5, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 7
			SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 8
			SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 9
			SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 10
			SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 3f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 6f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 9f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 5, 2f, 12f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 18f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 21f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 1, 1, 2f, 24f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1f, 27f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 11
			SpawnEnemySpirit("SkeletonDragon", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 12
			SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 2, 1f, 12f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 13
			SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Magicat", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(27), 1f );
			// The Magicat group on 5 uses first integer 10 here, against 5 in the easy variant.
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 14
			SpawnEnemySpirit("Magicat", 4, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 4, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("Leapie", 4, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) { 
			// 15
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 16
			SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) {
			// 17
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f );
			_currentWave = _waveCounter;
		}

		// As in the easy variant, this is reached right after batch 17 is issued. The flag marks
		// spawning as finished, not enemies as defeated.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Easy level 10 has a single gated batch. It spawns Cecilia and starts the continuous spawner
	/// with true, then finishes.
	/// </summary>
	IEnumerator Level10Easy()
	{
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) 
		{
			// This call passes a prefab fetched from ReusableObjects.Instance by name, not a
			// spirit name string as in the level 9 calls. It uses first integer 1 and second
			// integer 3.
			SpawnEnemySpirit( ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
			_playerController.BeginLevel = true;
			// StartCoroutine returns without waiting, so NonStopSpawnUntilCeciliaDies runs
			// alongside this coroutine, and later spawning for this level happens there. The true
			// argument is what sets this apart from the normal call.
			StartCoroutine(NonStopSpawnUntilCeciliaDies(true));
			_currentWave = _waveCounter;
		}	
		// Reached right after the single batch, because this coroutine has no further waits.
		// _allWavesSpawned is therefore true while the continuous spawner may still be running.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Normal level 10 matches Level10Easy except for scale level 27 and passing false to the
	/// continuous spawner.
	/// </summary>
	IEnumerator Level10()
	{
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
		if (_currentWave != _waveCounter) 
		{
			SpawnEnemySpirit( ReusableObjects.Instance.GetEnemySpiritPrefab("Cecilia"), 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			_playerController.BeginLevel = true;
			// Runs on its own, like the easy variant. The false argument is the only difference in
			// how the spawner is started.
			StartCoroutine(NonStopSpawnUntilCeciliaDies(false));
			_currentWave = _waveCounter;
		}	
		// As in the easy variant, set immediately after Cecilia's batch is issued, without waiting
		// for the separate spawner coroutine.
		_allWavesSpawned = true;
	}
}
