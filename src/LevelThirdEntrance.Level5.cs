/*
 * Runs the enemy waves of one level as two Unity coroutines, an easier variant and a standard one,
 * each a fixed run of sixteen waves. Each wave yields the shared _waitForSeconds value for as long
 * as _currentWave still equals _waveCounter. Once the two differ, the wave spawns its enemies
 * through SpawnEnemySpirit and copies _waveCounter into _currentWave so the next wait can start.
 * Neither coroutine changes _waveCounter, so each advance comes from elsewhere in the
 * LevelManager. Both variants spawn the same species in the same order each wave and differ in the
 * value passed to WSStatic.GetScaleSpiritLevel, 18 against 23, and in some integer arguments.
 */
using UnityEngine;
using System.Collections;

public partial class LevelThirdEntrance : LevelManager {

/// <summary>
/// Easier variant: every spawn passes WSStatic.GetScaleSpiritLevel(18). The method has no yield
/// break, so the enumerator finishes right after _allWavesSpawned is set at its end.
/// </summary>
private IEnumerator Level5Easy()
	{
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		// Reached only after the loop above has seen the two values differ, so the block runs
		// exactly once per wave.
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			// BeginLevel is set only in this first wave, after its single spawn call.
			_playerController.BeginLevel = true;
			// This resync is what makes the next while loop wait. Without it that loop would exit
			// at once, and the following wave would spawn in the same step.
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Same species and arguments as the first wave except the third argument, 1 and 5 here
			// against 3 before.
			SpawnEnemySpirit("SkeletonDragon",10,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",10,5,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon",10,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			// The four dragons that follow pass 1 as the second argument, where the wave's first
			// dragon passes 10.
			SpawnEnemySpirit("SkeletonDragon",1,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,5,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// The three Leapie calls in this wave pass 2 as the fourth argument, where every
			// earlier call passes 1.
			SpawnEnemySpirit("Leapie",1,2,2, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",10,3,2, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",1,4,2, 0,WSStatic.GetScaleSpiritLevel(18),1);
			// The only call so far with a nonzero fifth argument (2); every earlier call passes 0
			// there.
			SpawnEnemySpirit("SkeletonDragon",4,4,1, 2,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Fifth wave: the first SkeletonIceMage, spawned alongside two dragons and an
			// EvilBunny.
			SpawnEnemySpirit("SkeletonIceMage",2,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// The two MysticSquirrel calls share every argument except the third, 2 and 4.
			SpawnEnemySpirit("MysticSquirrel",4,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",4,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",1,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);	
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// The five Leapie calls differ only in the third argument, which runs 1 through 5,
			// with the fourth held at 13 and the fifth at 0.
			SpawnEnemySpirit("Leapie",2,1,13, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",2,2,13, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",2,3,13, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",2,4,13, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",2,5,13, 0,WSStatic.GetScaleSpiritLevel(18),1);
			// These five calls reuse third-argument values 1 through 5 and all pass 15 as the
			// fifth argument, against 0 for the Leapie calls above.
			SpawnEnemySpirit("MysticSquirrel",3,1,1, 15,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",3,2,1, 15,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",3,3,1, 15,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",3,4,1, 15,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",3,5,1, 15,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Three-enemy wave; the two dragons differ only in the third argument, 3 and 5.
			SpawnEnemySpirit("SkeletonIceMage",5,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",3,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",3,5,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// The two squirrels here pass 5 as second argument and sit on either side of the
			// dragon's third-argument value of 4.
			SpawnEnemySpirit("MysticSquirrel",5,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",10,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",5,5,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie",1,1,4, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",2,1,4, 2,WSStatic.GetScaleSpiritLevel(18),1);
			// This Leapie and the dragon after it both pass 4 and 5 as second and third arguments
			// and 4 as the fourth, and differ only in the fifth, 0 against 2.
			SpawnEnemySpirit("Leapie",4,5,4, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",4,5,4, 2,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",2,2,2, 0,WSStatic.GetScaleSpiritLevel(18),1);
			// The second EvilBunny passes 7 as the fifth argument, the largest in this wave.
			SpawnEnemySpirit("EvilBunny",4,3,2, 7,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
		
			// The Leapie fourth argument climbs by 2, from 13 to 21, as the third runs 1 to 5. The
			// five calls after them climb their fifth argument the same way, from 15 to 23.
			SpawnEnemySpirit("Leapie",2,1,13, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",1,2,15, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",2,3,17, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",1,4,19, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",2,5,21, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,1,1, 15,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",3,2,1, 17,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",1,3,1, 19,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",3,4,1, 21,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",3,5,1, 23,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Wave of one SkeletonIceMage and two squirrels, all passing 5 as the second argument.
			SpawnEnemySpirit("SkeletonIceMage",5,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",5,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",5,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Repeats the third wave's five dragons with only the third arguments reordered.
			SpawnEnemySpirit("SkeletonDragon",1,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",1,5,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// The two Leapie calls share every argument except the third, 3 and 5.
			SpawnEnemySpirit("Leapie",4,3,2, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",10,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("Leapie",4,5,2, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonIceMage",1,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonIceMage",5,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",5,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			// The only call in this wave with a nonzero fifth argument, 10.
			SpawnEnemySpirit("Leapie",1,4,2, 10,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Last wave of the easier variant: three dragons and a squirrel, two of the dragons
			// both passing 4 as the third argument.
			SpawnEnemySpirit("SkeletonDragon",4,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",5,4,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("MysticSquirrel",5,3,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			SpawnEnemySpirit("SkeletonDragon",5,2,1, 0,WSStatic.GetScaleSpiritLevel(18),1);
			_currentWave = _waveCounter;
		}
		
		// Set once the last wave's spawn calls have been issued, not when those enemies are gone.
		// If the counter never advances past some wave, the coroutine stays in that loop and this
		// flag is never set.
		_allWavesSpawned = true;
	}

/// <summary>
/// Standard variant with the same sixteen-wave structure and species order; every call passes
/// WSStatic.GetScaleSpiritLevel(23) instead of 18.
/// </summary>
private IEnumerator Level5()
	{
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			// As in the easier variant, BeginLevel is set only in the first wave.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon",10,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,5,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonDragon",10,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",1,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",1,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",1,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			// The fifth dragon passes 3 as second argument where the easier variant passes 1.
			SpawnEnemySpirit("SkeletonDragon",3,5,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// The first Leapie passes 4 as second argument, against 1 in the matching easier wave;
			// the dragon below passes 8 against 4.
			SpawnEnemySpirit("Leapie",4,2,2, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",10,3,2, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",1,4,2, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",8,4,1, 2,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// IceMage second argument 5 against 2, and the second dragon 8 against 1, compared
			// with the easier wave.
			SpawnEnemySpirit("SkeletonIceMage",5,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",8,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Both squirrels pass 10 against 4 in the easier wave, and the EvilBunny 4 against 1.
			SpawnEnemySpirit("MysticSquirrel",10,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",10,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);	
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// This wave's ten calls match the easier variant's except for the value passed to
			// GetScaleSpiritLevel.
			SpawnEnemySpirit("Leapie",2,1,13, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,2,13, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,3,13, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,4,13, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,5,13, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",3,1,1, 15,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",3,2,1, 15,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",3,3,1, 15,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",3,4,1, 15,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",3,5,1, 15,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// IceMage second argument 10 against 5, dragons 5 against 3.
			SpawnEnemySpirit("SkeletonIceMage",10,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",5,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",5,5,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Squirrels pass 10 where the easier wave passes 5; the dragon is unchanged at 10.
			SpawnEnemySpirit("MysticSquirrel",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",10,5,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Leapie, squirrel and first EvilBunny pass 4 as second argument, where the easier
			// wave passes 1, 2 and 2.
			SpawnEnemySpirit("Leapie",4,1,4, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",4,1,4, 2,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",4,5,4, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",4,5,4, 2,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",4,2,2, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",4,3,2, 7,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
		
			// Every Leapie passes 2 as second argument, where the easier wave alternates 2 and 1;
			// the fourth- and fifth-argument steps of 2 are kept.
			SpawnEnemySpirit("Leapie",2,1,13, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,2,15, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,3,17, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,4,19, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",2,5,21, 0,WSStatic.GetScaleSpiritLevel(23),1);
			// First dragon and squirrel pass 3 where the easier wave passes 1.
			SpawnEnemySpirit("SkeletonDragon",3,1,1, 15,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",3,2,1, 17,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",3,3,1, 19,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",3,4,1, 21,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",3,5,1, 23,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// IceMage second argument 10 against 5; the squirrels are unchanged.
			SpawnEnemySpirit("SkeletonIceMage",10,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",5,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",5,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// First and last dragons pass 2 and 3 where the easier wave passes 1 for both.
			SpawnEnemySpirit("SkeletonDragon",2,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",1,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",1,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",3,5,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Both Leapie calls pass 10 against 4, and the IceMage 2 against 1.
			SpawnEnemySpirit("Leapie",10,3,2, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",10,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",10,5,2, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonIceMage",2,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;	
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("SkeletonIceMage",5,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			// Dragon second argument 10 against 5; the delayed Leapie below passes 3 against 1,
			// keeping its fifth argument of 10.
			SpawnEnemySpirit("SkeletonDragon",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("EvilBunny",4,1,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("Leapie",3,4,2, 10,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter) yield return _waitForSeconds;
		
		if(_currentWave != _waveCounter)
		{
			// Second arguments 8, 10, 10 and 10 against 4, 5, 5 and 5 in the easier final wave;
			// third arguments are unchanged.
			SpawnEnemySpirit("SkeletonDragon",8,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,4,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("MysticSquirrel",10,3,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			SpawnEnemySpirit("SkeletonDragon",10,2,1, 0,WSStatic.GetScaleSpiritLevel(23),1);
			_currentWave = _waveCounter;
		}
		
		// As in the easier variant, this flag marks that every spawn call has been issued, and the
		// enumerator ends here.
		_allWavesSpawned = true;
	}
}
