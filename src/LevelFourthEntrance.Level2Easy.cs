/*
 * Runs one level's enemy schedule as a Unity coroutine. Level2Easy polls, yielding _waitForSeconds
 * each time, until other code makes _waveCounter differ from _currentWave. It then issues a fixed
 * batch of SpawnEnemySpirit calls and copies _waveCounter into _currentWave, so the next poll
 * blocks again. Seventeen such blocks run in order, each consuming one observed change of the
 * counter. The first block also sets _playerController.BeginLevel, and after the last one
 * _allWavesSpawned is set and the coroutine ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelFourthEntrance : LevelManager
{
	/// <summary>
	/// Must be started as a coroutine, for example through StartCoroutine; calling it directly only
	/// creates the iterator and runs nothing. It reads _waveCounter but never changes it, so
	/// progress depends entirely on other code updating that field; if it never changes, the
	/// coroutine waits forever.
	/// </summary>
	private IEnumerator Level2Easy()	{
		// Polls once per _waitForSeconds yield rather than every frame, so a change to
		// _waveCounter is noticed only at the next poll.
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			// Five calls in this wave. The second number goes 1, 2, 3, 5, 4, so each value from 1
			// to 5 appears once, a pattern most later waves repeat in some order.
			SpawnEnemySpirit("Leapie",10,1,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",4,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,5,1,10,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("EvilBunny",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			// Set only in the first wave, after its spawn calls; later waves leave BeginLevel
			// untouched.
			_playerController.BeginLevel=true;
			// Re-arms the gate: with _currentWave equal to _waveCounter again, the next while loop
			// waits for another change. Without this assignment the next loop would exit at once
			// and the following wave would spawn in the same step. If the counter moved by more
			// than one between polls, copying its value means only one wave is spawned for that
			// jump.
			_currentWave=_waveCounter;
		}
		// Same wait as before the first wave. Each later block begins with it, so waves come out
		// one per detected counter change.
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("Leapie",20,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("RoboRocketeer",5,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,1,1,15,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Magicat",4,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("SkeletonIceMage",10,1,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",4,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",4,5,1,0,WSStatic.GetScaleSpiritLevel(25));	
			_currentWave=_waveCounter;
		}
		// Fourth wave spawns only MysticSquirrel, from five calls whose first number alternates 10
		// and 4.
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("MysticSquirrel",10,3,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("RoboRocketeer",10,2,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("RoboRocketeer",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			// This wave has six calls, with two Leapie calls both using second number 5; only the
			// second of them has a nonzero fourth number, 20.
			SpawnEnemySpirit("Leapie",4,5,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",20,5,2,20,WSStatic.GetScaleSpiritLevel(25));	
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("Leapie",4,1,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,5,2,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			// Four SkeletonDragon calls plus one MysticSquirrel, all with first number 10 and
			// fourth number 0.
			SpawnEnemySpirit("SkeletonDragon",10,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			// Ten calls. The five single Leapie calls step their third number down by 2, from 21
			// to 13, with fourth number 0. The five that follow have third number 1 and step their
			// fourth number down by 2, from 23 to 15.
			SpawnEnemySpirit("Leapie",1,1,21,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",1,2,19,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",1,3,17,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",1,4,15,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",1,5,13,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,1,1,23,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,21,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",4,3,1,19,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,4,1,17,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,5,1,15,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("SkeletonIceMage",10,1,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			// Same species order as the first wave, including an identical SkeletonDragon call
			// with fourth number 10, but with several first and second numbers changed.
			SpawnEnemySpirit("Leapie",15,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,5,1,10,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("EvilBunny",4,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("Leapie",15,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",15,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",4,5,1,10,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Magicat",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("Leapie",10,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			// SkeletonHellhound first appears here, in the twelfth wave, and again in the last
			// one.
			SpawnEnemySpirit("SkeletonHellhound",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("SkeletonIceMage",10,2,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("RoboRocketeer",10,1,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("RoboRocketeer",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",10,5,1,0,WSStatic.GetScaleSpiritLevel(25));	
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			SpawnEnemySpirit("SkeletonDragon",10,1,2,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonIceMage",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			// Repeats the eighth wave's layout of third and fourth numbers. Here the single Leapie
			// calls alternate first numbers 1 and 2, and the later five mix Leapie, MysticSquirrel
			// and RoboRocketeer.
			SpawnEnemySpirit("Leapie",1,1,21,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",2,2,19,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",1,3,17,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",2,4,15,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",1,5,13,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",4,1,1,23,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,2,1,21,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("Leapie",4,3,1,19,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("MysticSquirrel",4,4,1,17,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("RoboRocketeer",4,5,1,15,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		while(_currentWave==_waveCounter)	{	yield return _waitForSeconds;	}
		if(_currentWave!=_waveCounter){
			// Seventeenth and final wave; after its spawn calls and the gate reset, no further
			// wait follows.
			SpawnEnemySpirit("SkeletonDragon",10,1,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonHellhound",10,2,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,3,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("RoboRocketeer",10,4,1,0,WSStatic.GetScaleSpiritLevel(25));
			SpawnEnemySpirit("SkeletonDragon",10,5,1,0,WSStatic.GetScaleSpiritLevel(25));
			_currentWave=_waveCounter;
		}
		// Set right after the last wave's spawn calls return, without waiting for anything else;
		// the coroutine then finishes.
		_allWavesSpawned=true	;
	}
}
