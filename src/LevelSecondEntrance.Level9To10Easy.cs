/*
 * Two coroutines, Level9 and Level10Easy, each run a fixed script of fifteen enemy waves for this
 * level manager. Each wave is a wait loop followed by a block of SpawnEnemySpirit calls. The wait
 * ends only when _waveCounter differs from _currentWave, and nothing in these methods changes
 * _waveCounter. After a block runs, _currentWave is copied from _waveCounter so the next loop
 * waits for the following change. The first wave also sets _playerController.BeginLevel, and
 * finishing the script sets _allWavesSpawned. Both methods share these fields, so only one of them
 * should be advancing them at a time.
 */
using UnityEngine;
using System.Collections;

public partial class LevelSecondEntrance : LevelManager
{
	/// <summary>
	/// Fifteen wave blocks run in strict order, and none is skipped or repeated. Each block runs
	/// once per detected change of _waveCounter. The method falls off its end after the fifteenth
	/// block, so the coroutine finishes instead of looping.
	/// </summary>
	IEnumerator Level9()
	{
		// This polling loop is the gate for wave one. Each pass yields the shared _waitForSeconds
		// object, so the counters are compared once per resumption of the coroutine and not
		// continuously. Until something else changes _waveCounter, the coroutine stays parked here
		// and spawns nothing.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		// The block runs as soon as the loop exits. No yield sits between the loop and this check,
		// so the counters still differ when it is tested.
		if(_currentWave != _waveCounter)
		{
			// Every call in a block is issued in the same step, with no yield between them. Any
			// spacing between enemies therefore depends on what SpawnEnemySpirit does with its
			// numeric arguments, not on this coroutine.
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 5, 2, 5f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 5, 4, 5f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			// BeginLevel is raised only here, after wave one's spawn calls have been issued. The
			// sync that follows re-arms the next wait loop. Example: with _currentWave 0 and
			// _waveCounter moved to 1, this block runs and _currentWave becomes 1. The next loop
			// then holds until _waveCounter moves past 1.
			_playerController.BeginLevel = true;_currentWave = _waveCounter;
		}
		// Every later wave repeats the same wait-spawn-sync pattern. If _waveCounter advances by
		// two before a check, only one block runs. _currentWave then jumps to the latest value, so
		// those two increments advance the script by a single wave. Example: _currentWave 1 with
		// _waveCounter 3 runs wave two, then waits for a value other than 3.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 8, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Magicat", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Magicat", 8, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			// Without this assignment the counters would still differ, and the next while loop
			// would exit at once. That would start the next wave in the same step.
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 2, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 8, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1);
			// This Magicat call is the only one in this block whose final argument is 2 rather
			// than 1.
			SpawnEnemySpirit("Magicat", 4, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(18), 2);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Fury", 10, 2, 4f, 3f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 10, 5, 3f, 6f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		// This wave has nine calls, the most of any Level9 block. Its fifth argument climbs from
		// 0f to 16f across the calls.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 1, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Fury", 1, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Fury", 4, 2, 1f, 13f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 14f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie", 2, 3, 2f, 16f, WSStatic.GetScaleSpiritLevel(18), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 4f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 5, 2, 4f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 5, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(18), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 4, 1, 1f, 7f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 3, 2, 1f, 7f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Magicat", 3, 4, 2f, 7f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			// This call passes 15 to GetScaleSpiritLevel. Every other call in Level9 passes 17 or
			// 18.
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 6, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 3, 2, 2f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 8, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Fury", 4, 5, 5f, 2f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat", 4, 4, 5f, 2f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 4, 2f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 8, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 8, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie", 1, 4, 3f, 17f, WSStatic.GetScaleSpiritLevel(18), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1);
			// In this block, only this Leapie call passes 2 as its final argument.
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(18), 2);
			SpawnEnemySpirit("EvilBunny", 2, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie", 3, 5, 2f, 4f, WSStatic.GetScaleSpiritLevel(18), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 5, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat", 5, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny", 5, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Magicat", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(17), 1);
			// This EvilBunny call is the only call here with a final argument of 2.
			SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(17), 2);
			SpawnEnemySpirit("MysticSquirrel", 6, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 7, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		// This block follows the same opening as wave five: three single-count MysticSquirrel and
		// Leapie calls with fifth arguments 0f, 2f, 4f and 6f.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Leapie", 1, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("Fury", 4, 2, 1f, 13f, WSStatic.GetScaleSpiritLevel(18), 1);
			// This is the last call in Level9 whose final argument is 2.
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 14f, WSStatic.GetScaleSpiritLevel(18), 2);
			SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 14f, WSStatic.GetScaleSpiritLevel(18), 1);
			_currentWave = _waveCounter;
		}
		// This is wave fifteen, the final block. Its sync still runs, but no later loop reads the
		// counters again.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 7, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		// The flag is set only after the fifteenth block has been issued, with no further yield.
		// Code reading _allWavesSpawned sees true only once every spawn call of the script has
		// been made.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Level10Easy follows the same fifteen-wave structure and field protocol as Level9, using its
	/// own spawn lists. Its calls pass 14 or 15 to GetScaleSpiritLevel, where Level9 passes 17 or
	/// 18 except once.
	/// </summary>
	IEnumerator Level10Easy()
	{
		// Wave one again waits for the first change of _waveCounter. The level is not marked begun
		// while this loop is still waiting.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 5, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 5, 2, 5f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 3, 4, 5f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			// BeginLevel is set as its own statement here, still after wave one's five spawn calls
			// and before the counters are synced.
			_playerController.BeginLevel = true;
			// This sync is what makes the loop below wait for a fresh change of _waveCounter.
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 8, 5, 1f, 6f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Magicat", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Fury", 5, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 4, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Magicat", 4, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 3, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 1, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 4, 5, 2f, 6f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Fury", 2, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(15), 1);
			_currentWave = _waveCounter;
		}
		// This wave has nine calls. The first five each pass a count of 1, with fifth arguments
		// stepping 0f, 2f, 4f, 6f, 8f.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 1, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Fury", 4, 3, 1f, 13f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 16f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 18f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 20f, WSStatic.GetScaleSpiritLevel(15), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 4f, 3f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 10, 5, 3f, 6f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 4f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 4, 2, 4f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			// The arguments here match the pattern of the rest of the block.
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(15) ,1);
			SpawnEnemySpirit("EvilBunny", 1, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 2, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(15), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 4, 1, 1f, 7f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 3, 2, 1f, 7f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Magicat", 5, 4, 2f, 7f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Magicat", 4, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie", 5, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 4, 2, 2f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Magicat", 4, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Fury", 5, 5, 5f, 2f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat", 4, 4, 5f, 2f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 4, 4, 3f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 6, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 6, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1);
			// This call's fourth argument is 10f, the largest value in that position anywhere in
			// either method.
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 10f, 17f, WSStatic.GetScaleSpiritLevel(15), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 5, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 6, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 1, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat", 4, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie", 4, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 1, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie", 1, 4, 2f, 4f, WSStatic.GetScaleSpiritLevel(15), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Magicat", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		// Waves thirteen and fourteen each issue just three calls: one Leapie call followed by two
		// MysticSquirrel calls.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 7, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 5, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 6, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		// In the final wave, the five single-count Leapie calls pass 1 through 5 as the third
		// argument. Their fifth arguments run 0f to 8f.
		while(_currentWave == _waveCounter)
		{yield return _waitForSeconds;}
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 1, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Leapie", 1, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("Fury", 4, 3, 1f, 13f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("MysticSquirrel", 1, 2, 1f, 14f, WSStatic.GetScaleSpiritLevel(15), 1);
			SpawnEnemySpirit("EvilBunny", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(14),1);
			SpawnEnemySpirit("MysticSquirrel", 1, 5, 1f, 14f, WSStatic.GetScaleSpiritLevel(15), 1);
			_currentWave = _waveCounter;
		}
		// Setting this flag is the last step, as in Level9. A consumer of _allWavesSpawned
		// therefore cannot tell from this flag alone which of the two scripts finished.
		_allWavesSpawned = true;
	}
}
