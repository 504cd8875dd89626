/*
 * Scripts the enemy waves of two levels as coroutines on the shared level manager. Each method
 * walks a fixed series of stages: it polls, yielding _waitForSeconds each time, until _waveCounter
 * differs from _currentWave, then makes that stage's burst of SpawnEnemySpirit calls and copies
 * _waveCounter into _currentWave so the next stage waits for another change. _waveCounter is never
 * written here, so whatever advances it decides when each stage starts. The first stage also sets
 * BeginLevel on the player controller, and the end of the last stage sets _allWavesSpawned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelSecondEntrance : LevelManager
{
	/// <summary>
	/// Runs fifteen stages, and every spawn call passes 17 to WSStatic.GetScaleSpiritLevel; the
	/// last argument is 1 except on five calls that pass 2. As an iterator it does nothing until
	/// driven, for example by StartCoroutine, and even then its first stage waits for _waveCounter
	/// to move away from _currentWave.
	/// </summary>
	IEnumerator Level6()
	{
		// The loop keeps the coroutine alive across frames, resuming after each _waitForSeconds
		// yield to recheck the counters. If _waveCounter never changes, the coroutine stays here
		// and no enemy appears.
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		// Once the loop exits the counters differ, so this block runs on the same resumption. A
		// jump of several counts still triggers only one stage: with _currentWave at 0 and
		// _waveCounter jumping to 2, this block runs once and both fields then hold 2.
		if(_currentWave != _waveCounter)
		{
			// A stage's spawn calls run back to back with no yield between them, so all of them
			// are issued in one resumption; this method adds no delay between them.
			SpawnEnemySpirit("Leapie",3,5,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("SneakyCat",10,1,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",10,2,1,0,WSStatic.GetScaleSpiritLevel(17), 2);
			SpawnEnemySpirit("Leapie",6,3,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",10,4,1,0,WSStatic.GetScaleSpiritLevel(17), 2);
			// Set only in the first stage and only after its spawn calls; later stages leave
			// BeginLevel alone, so moving this line changes when the flag turns true relative to
			// the first spawns.
			_playerController.BeginLevel = true;
			// Copying the counter re-arms the next wait loop. Without this line the next loop
			// would find the counters still different, exit at once, and the following stage would
			// spawn in the same step.
			_currentWave = _waveCounter;
		}
		// Every later stage repeats this wait, spawn and copy pattern; a new stage needs all three
		// parts together, or it fires early or never waits.
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// The first five calls share 12 as their fourth argument and step the fifth from 0 to
			// 5, while the three after the blank line share 1 and 18.
			SpawnEnemySpirit("MysticSquirrel",2,1,12,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",2,2,12,1,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",2,3,12,3,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",2,4,12,4,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",2,5,12,5,WSStatic.GetScaleSpiritLevel(17), 1);
			
			SpawnEnemySpirit("EvilBunny",3,2,1,18,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",3,4,1,18,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Fury",3,5,1,18,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",2,2,2,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",10,2,1,6,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",2,3,2,5,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",3,4,1,14,WSStatic.GetScaleSpiritLevel(17), 1);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Five calls with first argument 1 cover the second-argument values 1 to 5, then five
			// more all pass 20 as the fifth argument.
			SpawnEnemySpirit("Fury",1,1,1,4,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Fury",1,2,1,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,3,1,4,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Fury",1,5,1,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Fury",1,4,1,4,WSStatic.GetScaleSpiritLevel(17), 1);
			
			SpawnEnemySpirit("MysticSquirrel",5,1,1,20,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",3,2,1,20,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",1,3,1,20,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,5,1,20,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",2,4,1,20,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",5,2,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",5,1,1,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",5,3,2,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",5,4,2,3,WSStatic.GetScaleSpiritLevel(17), 1);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// These eight calls reappear unchanged in the twelfth stage; each copy is separate, so
			// editing one does not alter the other.
			SpawnEnemySpirit("Leapie",4,1,4,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,1,4,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,4,10,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",1,2,10,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,4,1,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,2,1,9,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,3,1,10,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",5,3,1,12,WSStatic.GetScaleSpiritLevel(17), 1);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel",1,1,12,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",1,2,12,1,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",1,3,12,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",1,4,12,3,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",1,5,12,4,WSStatic.GetScaleSpiritLevel(17), 1);
			
			SpawnEnemySpirit("MysticSquirrel",3,1,1,14,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",3,2,1,14,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",3,4,1,14,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",3,5,1,14,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",5,1,13,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",2,4,14,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",3,1,1,17,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",3,2,1,19,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",3,3,1,21,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",1,5,1,25,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury",6,2,4,2,WSStatic.GetScaleSpiritLevel(17), 1);
			// This call and the next pass 2 as the last argument, unlike the Fury call above.
			SpawnEnemySpirit("Leapie",4,4,4,0,WSStatic.GetScaleSpiritLevel(17), 2);
			SpawnEnemySpirit("MysticSquirrel",7,4,4,2,WSStatic.GetScaleSpiritLevel(17), 2);

			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury",4,1,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",8,2,1,4,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",4,3,1,8,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",8,4,1,12,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,5,1,15,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// The first call has 15 as its first argument, the largest in this method; the rest of
			// the stage uses 4.
			SpawnEnemySpirit("MysticSquirrel",15,3,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",4,4,1,4,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,2,1,8,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,5,1,15,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Same eight calls as the sixth stage, in the same order.
			SpawnEnemySpirit("Leapie",4,1,4,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,1,4,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,4,10,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",1,2,10,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,4,1,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,2,1,9,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",1,3,1,10,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",5,3,1,12,WSStatic.GetScaleSpiritLevel(17), 1);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",3,2,2,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",3,4,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",3,3,1,8,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",4,5,1,15,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",1,3,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",9,3,1,2,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Magicat",4,4,1,14,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Fury",4,5,1,7,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",3,5,2,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("Leapie",3,1,1,0,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("MysticSquirrel",3,2,1,5,WSStatic.GetScaleSpiritLevel(17), 1);
			// One of the few calls in this method whose last argument is 2.
			SpawnEnemySpirit("EvilBunny",5,3,1,8,WSStatic.GetScaleSpiritLevel(17), 2);
			SpawnEnemySpirit("MysticSquirrel",6,4,1,15,WSStatic.GetScaleSpiritLevel(17), 1);
			SpawnEnemySpirit("EvilBunny",4,2,1,18,WSStatic.GetScaleSpiritLevel(17), 1);
			_currentWave = _waveCounter;
		}
		// Reached only after the fifteenth stage's spawn calls, with no yield in between, and then
		// the method ends; if the coroutine is stopped earlier, this line never runs.
		_allWavesSpawned = true;
	}
	
	/// <summary>
	/// Same polling structure with fifteen stages, but most calls pass 14 to
	/// WSStatic.GetScaleSpiritLevel. The calls that pass 20 are exactly those whose last argument
	/// is 2, and all others pass 1, so changing one value of such a pair without the other breaks
	/// that pairing.
	/// </summary>
	IEnumerator Level7Easy()
	{
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Reads only the shared _currentWave and _waveCounter and keeps no count of its own.
			// If this and Level6 ran together, whichever resumed first after a change would copy
			// the counter, and the other would find the fields equal and keep waiting.
			SpawnEnemySpirit("Leapie",10,1,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny",5,5,1,2,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",5,4,1,2,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",2,2,1,1,WSStatic.GetScaleSpiritLevel(14), 1);
			
			// As in Level6, BeginLevel is set once, after the opening spawn calls.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Five calls share 12 as the fourth argument and alternate MysticSquirrel and
			// EvilBunny across second-argument values 1 to 5.
			SpawnEnemySpirit("MysticSquirrel",2,1,12,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny",2,2,12,1,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",2,3,12,3,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny",2,4,12,4,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",2,5,12,5,WSStatic.GetScaleSpiritLevel(14), 1);
			
			// These three calls share 1 and 19 in the fourth and fifth slots; the same three
			// reappear at the end of the sixth stage.
			SpawnEnemySpirit("EvilBunny",3,2,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",3,4,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Fury",3,5,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",6,3,2,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",10,2,1,6,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat",5,1,2,5,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat",4,4,1,14,WSStatic.GetScaleSpiritLevel(14), 1);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Each of the three calls has 10 as its first argument, with the fifth argument
			// stepping 0, 3, 6.
			SpawnEnemySpirit("MysticSquirrel",10,1,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Fury",10,3,1,3,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny",10,5,1,6,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury",10,2,2,0,WSStatic.GetScaleSpiritLevel(14), 1);
			// The first call in this method to pass 20 to WSStatic.GetScaleSpiritLevel, paired
			// with 2 as the last argument, while its neighbours keep 14 and 1.
			SpawnEnemySpirit("MysticSquirrel",6,3,1,3,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("Leapie",5,4,2,6,WSStatic.GetScaleSpiritLevel(14), 1);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel",7,1,3,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",7,5,2,6,WSStatic.GetScaleSpiritLevel(14), 1);
			// These three calls match the tail of the second stage argument for argument.
			SpawnEnemySpirit("EvilBunny",3,2,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",3,4,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Fury",3,5,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Five calls with first argument 1 step the second argument from 1 to 5 and the fifth
			// from 0 to 4 under a shared 12.
			SpawnEnemySpirit("MysticSquirrel",1,1,12,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",1,2,12,1,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",1,3,12,2,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",1,4,12,3,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",1,5,12,4,WSStatic.GetScaleSpiritLevel(14), 1);
			
			// Only the first call of this group uses 20 and 2; the other three keep 14 and 1.
			SpawnEnemySpirit("MysticSquirrel",4,1,1,14,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("Leapie",4,2,1,14,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny",4,4,1,14,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",4,5,1,14,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel",7,1,1,17,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",7,2,1,19,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",7,3,1,21,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat",5,5,1,25,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury",4,2,2,2,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",4,2,2,20,WSStatic.GetScaleSpiritLevel(14), 1);
			// Two of this stage's five calls, this one and the last, use 20 with 2.
			SpawnEnemySpirit("Leapie",4,1,2,0,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("Leapie",2,5,2,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",2,4,2,2,WSStatic.GetScaleSpiritLevel(20), 2);

			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",4,1,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat",4,2,1,4,WSStatic.GetScaleSpiritLevel(14), 1);
			// The only call in this stage that passes 20 and 2.
			SpawnEnemySpirit("Leapie",2,3,1,8,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("MysticSquirrel",4,4,1,12,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",2,5,1,15,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",5,1,2,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",10,2,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("EvilBunny",5,4,1,12,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",2,1,10,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat",2,2,10,0,WSStatic.GetScaleSpiritLevel(14), 1);
			// One of four MysticSquirrel calls here, and the only one with 20 and 2; the other
			// three share 1 and 5 in the fourth and fifth slots.
			SpawnEnemySpirit("MysticSquirrel",4,5,1,2,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("MysticSquirrel",4,2,1,5,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",4,4,1,5,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",4,3,1,5,WSStatic.GetScaleSpiritLevel(14), 1);
			
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// Opens the stage with 20 and 2; the remaining calls use 14 and 1.
			SpawnEnemySpirit("Leapie",4,4,2,0,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("Leapie",3,2,2,10,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Fury",8,1,1,8,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",8,5,1,15,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",4,2,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",9,1,1,2,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",4,4,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Magicat",7,5,1,14,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Fury",10,4,1,9,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if(_currentWave != _waveCounter)
		{
			// The last 20-and-2 call in the method.
			SpawnEnemySpirit("MysticSquirrel",8,5,2,0,WSStatic.GetScaleSpiritLevel(20), 2);
			SpawnEnemySpirit("Leapie",3,1,1,0,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",3,3,1,5,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("Leapie",3,2,1,3,WSStatic.GetScaleSpiritLevel(14), 1);
			SpawnEnemySpirit("MysticSquirrel",7,4,1,18,WSStatic.GetScaleSpiritLevel(14), 1);
			_currentWave = _waveCounter;
		}
		
		// Set right after the fifteenth stage's spawn calls with no yield before it, so the flag
		// turns true in the same resumption as the final spawns.
		_allWavesSpawned = true;
	}
}
