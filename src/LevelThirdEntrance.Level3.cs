/*
 * Runs a level's enemy waves as two coroutines with the same shape, one passing 16 and the other
 * 21 to WSStatic.GetScaleSpiritLevel, with the 21 variant often using larger first-integer counts.
 * Each coroutine steps through fifteen fixed batches in order. For each batch it polls, yielding
 * the shared _waitForSeconds, until _currentWave no longer equals _waveCounter, then spawns the
 * batch with SpawnEnemySpirit, then copies _waveCounter into _currentWave so the next poll blocks
 * again. Progress depends entirely on other code advancing _waveCounter, which neither coroutine
 * changes. The first batch also sets _playerController.BeginLevel, and _allWavesSpawned is raised
 * straight after the fifteenth batch.
 */
using UnityEngine;
using System.Collections;

public partial class LevelThirdEntrance : LevelManager {
	
	/// <summary>
	/// Easy variant. Its state lives in the inherited fields _currentWave and _waveCounter, so if
	/// this coroutine and Level3 ran at the same time, a single counter change would make each of
	/// them spawn its own batch.
	/// </summary>
	IEnumerator Level3Easy()
	{
		// Blocks until _waveCounter moves away from _currentWave. If the two already differ when
		// the coroutine starts, the loop body never runs and the first batch spawns before the
		// first yield.
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		// The loop above exits only once the two differ, so this branch runs exactly once for each
		// wave step.
		if(_currentWave != _waveCounter){
			// Every spawn in this method passes the same GetScaleSpiritLevel(16) result as its
			// last argument. Only the name and the four numbers vary from call to call.
			SpawnEnemySpirit("Leapie",4,1,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",2,4,1f,15f,WSStatic.GetScaleSpiritLevel(16));	
			SpawnEnemySpirit("Leapie",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",10,5,1f,2f,WSStatic.GetScaleSpiritLevel(16));	
			// Set only in the first batch, after its spawns have been requested. Later batches
			// leave BeginLevel alone.
			_playerController.BeginLevel = true;
			// Takes the counter's current value instead of adding one. Example: with _currentWave
			// at 2, if _waveCounter jumps from 2 to 4 between polls, this batch spawns once,
			// _currentWave becomes 4, and the next batch waits for 5, so two counter steps yield
			// one batch.
			_currentWave = _waveCounter;
		}
		
		// Each block from here repeats the same wait, spawn and resync sequence. A block's
		// position in the method is the only thing that ties it to a wave.
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// The first integers here are 2, 5, 5, 10, where the matching batch in Level3 uses 5,
			// 10, 10, 10.
			SpawnEnemySpirit("SkeletonIceMage",2,1,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",5,3,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,4,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",10,5,2f,0f,WSStatic.GetScaleSpiritLevel(16));	
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("SkeletonIceMage",2,2,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,4,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Magicat",5,5,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Magicat",5,1,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Five single Fury calls, one for each second-integer value 1 to 5, with the fifth
			// argument falling 4, 3, 2, 1, 0 as that value rises.
			SpawnEnemySpirit("Fury",1,1,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",1,2,1f,3f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("Fury",1,3,1f,2f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",1,4,1f,1f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			
			
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,10f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,1,1f,11f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("MysticSquirrel",5,5,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",5,4,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Same five Fury calls as the previous batch. The trailing group swaps the
			// MysticSquirrel on second integer 2 for a Leapie and uses a count of 2 for both
			// Leapie calls, where the previous batch used 5.
			SpawnEnemySpirit("Fury",1,1,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",1,2,1f,3f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("Fury",1,3,1f,2f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",1,4,1f,1f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(16));
		
			SpawnEnemySpirit("Leapie",2,2,1f,10f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,1,1f,11f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("MysticSquirrel",5,5,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",2,4,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Counts here are 5, 5, 6, 5, 3, 3, where Level3 uses 5, 5, 10, 5, 5, 5 for the same
			// sequence of calls.
			SpawnEnemySpirit("Fury",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",6,3,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("EvilBunny",5,4,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",3,2,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("SkeletonIceMage",3,5,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
				
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Fury",5,4,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,4,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",6,5,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("EvilBunny",3,3,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",3,3,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("SkeletonIceMage",5,1,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// These four MysticSquirrel calls follow the Fury pattern of the fourth batch: second
			// integers 2 to 5, with the fifth argument falling 3 to 0. The group below also falls,
			// from 14 to 11, as its second integer rises from 2 to 5.
			SpawnEnemySpirit("MysticSquirrel",1,2,1f,3f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",1,3,1f,2f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("MysticSquirrel",1,4,1f,1f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("SkeletonIceMage",3,1,1f,4f,WSStatic.GetScaleSpiritLevel(16));
		
			SpawnEnemySpirit("Leapie",2,2,1f,14f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,13f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("MysticSquirrel",5,4,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",2,5,1f,11f,WSStatic.GetScaleSpiritLevel(16));
			
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Three EvilBunny calls sit between other kinds, on second integers 1, 3 and 5, with
			// fifth arguments 3, 5 and 7. Level3 uses a count of 5 for each of them instead of 3.
			SpawnEnemySpirit("EvilBunny",3,1,1f,3f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("EvilBunny",3,3,1f,5f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Fury",5,4,1f,2f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("EvilBunny",5,5,1f,7f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Counts 6, 5, 5, 3 here against 10, 5, 10, 5 in the matching Level3 batch.
			SpawnEnemySpirit("Leapie",6,3,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("SkeletonIceMage",5,2,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",5,1,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",3,5,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Only MysticSquirrel calls, one per second integer 1 to 5, with the fifth argument
			// rising by 2 each time from 0 to 8. Level3's version also raises the count by one per
			// call, from 5 to 9.
			SpawnEnemySpirit("MysticSquirrel",5,1,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",6,2,1f,2f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("MysticSquirrel",3,3,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",3,4,1f,6f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",3,5,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Counts 6, 6, 2, 6 here against 10, 10, 5, 10 in Level3.
			SpawnEnemySpirit("Leapie",6,1,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("SkeletonIceMage",6,4,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",2,2,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",6,3,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Leapie",1,2,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",1,4,2f,8f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("Leapie",1,5,1f,12f,WSStatic.GetScaleSpiritLevel(16));
			// EvilBunny and MysticSquirrel counts are 5, 6 and 6, where Level3 uses 10 for all
			// three.
			SpawnEnemySpirit("EvilBunny",5,1,1f,2f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("EvilBunny",6,2,1f,6f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",6,4,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Five single Leapie calls across second integers 1 to 5, with fifth arguments 0, 2,
			// 4, 6, 8. They are followed by a SkeletonIceMage at 9 and a Leapie call at 16, the
			// largest fifth argument in the file.
			SpawnEnemySpirit("Leapie",1,1,2f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",1,2,1f,2f,WSStatic.GetScaleSpiritLevel(16)); 
			SpawnEnemySpirit("Leapie",1,3,1f,4f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",1,4,2f,6f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",1,5,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("SkeletonIceMage",2,3,1f,9f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("Leapie",5,1,1f,16f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		
		// Fifteenth and final batch. No wait follows it, so the method finishes without needing
		// another _waveCounter change.
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Fury",5,3,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("EvilBunny",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(16));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,8f,WSStatic.GetScaleSpiritLevel(16));
			_currentWave = _waveCounter;
		}
		// Set as soon as the last batch has been requested, not when its spirits are gone. Code
		// reading this flag learns only that this coroutine will start no more batches.
		_allWavesSpawned = true;
	}// end of coroutine
	
	
	
	
	
	
	/// <summary>
	/// Standard variant, with the same fifteen steps and spawn order as Level3Easy. It passes
	/// GetScaleSpiritLevel(21) in place of 16 and uses larger counts in several batches; a change
	/// to a wave in one method does not carry over to the other.
	/// </summary>
	IEnumerator Level3()
	{
		// As in the Easy variant, a counter that already differs at start lets this batch spawn
		// before the first yield.
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Identical to the Easy first batch apart from the level value 21 passed to
			// GetScaleSpiritLevel.
			SpawnEnemySpirit("Leapie",4,1,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",2,4,1f,15f,WSStatic.GetScaleSpiritLevel(21));	
			SpawnEnemySpirit("Leapie",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",10,5,1f,2f,WSStatic.GetScaleSpiritLevel(21));	
			// BeginLevel is raised here as well, and only in the first batch.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("SkeletonIceMage",5,1,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",10,3,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",10,4,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",10,5,2f,0f,WSStatic.GetScaleSpiritLevel(21));	
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Counts 10, 5, 10, 10, 5 here against 2, 5, 5, 5, 5 in the Easy version.
			SpawnEnemySpirit("SkeletonIceMage",10,2,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",10,4,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Magicat",10,5,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Magicat",5,1,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// This fourth batch matches the Easy one call for call, apart from the level value.
			SpawnEnemySpirit("Fury",1,1,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",1,2,1f,3f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("Fury",1,3,1f,2f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",1,4,1f,1f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			
			
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,10f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,1,1f,11f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("MysticSquirrel",5,5,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",5,4,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Fury",1,1,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",1,2,1f,3f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("Fury",1,3,1f,2f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",1,4,1f,1f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(21));
		
			// Both Leapie counts are 5 here, where the Easy version uses 2.
			SpawnEnemySpirit("Leapie",5,2,1f,10f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,1,1f,11f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("MysticSquirrel",5,5,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",5,4,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Fury",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",10,3,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",5,4,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("SkeletonIceMage",5,5,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
				
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Fury",5,4,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,4,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",10,5,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",5,3,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("SkeletonIceMage",5,1,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// The trailing Leapie calls use 5 and the SkeletonIceMage uses 5, against 2, 2 and 3
			// in the Easy version. The falling fifth-argument pattern is unchanged.
			SpawnEnemySpirit("MysticSquirrel",1,2,1f,3f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",1,3,1f,2f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("MysticSquirrel",1,4,1f,1f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",1,5,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("SkeletonIceMage",5,1,1f,4f,WSStatic.GetScaleSpiritLevel(21));
		
			SpawnEnemySpirit("Leapie",5,2,1f,14f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,13f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("MysticSquirrel",5,4,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",5,5,1f,11f,WSStatic.GetScaleSpiritLevel(21));
			
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("EvilBunny",5,1,1f,3f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",5,3,1f,5f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Fury",5,4,1f,2f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",5,5,1f,7f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Leapie",10,3,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("SkeletonIceMage",5,2,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",10,1,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,5,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			// Counts climb from 5 to 9 as the second integer goes from 1 to 5. The Easy version
			// drops to 3 from the third call on.
			SpawnEnemySpirit("MysticSquirrel",5,1,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",6,2,1f,2f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("MysticSquirrel",7,3,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",8,4,1f,6f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",9,5,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Leapie",10,1,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("SkeletonIceMage",10,4,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",5,2,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",10,3,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Leapie",1,2,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",1,4,2f,8f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("Leapie",1,5,1f,12f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",10,1,1f,2f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",10,2,1f,6f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",10,4,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Leapie",1,1,2f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",1,2,1f,2f,WSStatic.GetScaleSpiritLevel(21)); 
			SpawnEnemySpirit("Leapie",1,3,1f,4f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",1,4,2f,6f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("Leapie",1,5,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("SkeletonIceMage",2,3,1f,9f,WSStatic.GetScaleSpiritLevel(21));
			// A count of 10 here against 5 in Easy. Every other call in this batch matches.
			SpawnEnemySpirit("Leapie",10,1,1f,16f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		
		// Final batch, identical to the Easy one apart from the level value.
		while(_currentWave == _waveCounter){yield return _waitForSeconds;}
		if(_currentWave != _waveCounter){
			SpawnEnemySpirit("Fury",5,3,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,2,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("EvilBunny",5,2,1f,0f,WSStatic.GetScaleSpiritLevel(21));
			SpawnEnemySpirit("MysticSquirrel",5,3,1f,8f,WSStatic.GetScaleSpiritLevel(21));
			_currentWave = _waveCounter;
		}
		// Raised straight after the last batch has been requested, exactly as in Level3Easy.
		_allWavesSpawned = true;
	}// end of coroutine
}
