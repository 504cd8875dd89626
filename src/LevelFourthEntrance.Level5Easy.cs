/*
 * Runs stage 5 as a coroutine that spawns eighteen fixed waves of enemy spirits, one wave per
 * change of the shared wave counter. Before each wave it polls, yielding _waitForSeconds on every
 * pass, until _waveCounter no longer equals _currentWave; this method never writes _waveCounter,
 * so it only moves forward when other code changes that field. After issuing a wave's
 * SpawnEnemySpirit calls it copies _waveCounter into _currentWave, which arms the wait for the
 * next wave. The first wave also sets the player controller's BeginLevel flag, and once the
 * eighteenth wave is issued _allWavesSpawned is raised and the coroutine ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public partial class LevelFourthEntrance : LevelManager
{
    //new stage wave manager

	private IEnumerator Level5Easy(){
        
		//Start stage 5
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		// The loop above only exits when the two counters differ, so this block runs exactly once
		// per wave. Any change to _waveCounter counts as one signal, whatever its size: a jump of
		// 2 while waiting still releases a single wave.
		if (_currentWave != _waveCounter){
			//wave1
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
			// Wave 1 is the only wave that passes 26 to GetScaleSpiritLevel. Every later wave
			// passes 27, so changing the stage's scaling means editing both values.
			SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            // This is the only place in the stage that sets BeginLevel, and it is set after the
            // first spawns are issued. Moving it into a later wave would delay it until that
            // wave's counter change arrives.
            _playerController.BeginLevel = true;
			// Syncing _currentWave here is what makes the next while loop block again. Without it
			// the following loop would see the counters still unequal and release wave 2 in the
			// same frame, and the same cascade would run through all remaining waves.
			_currentWave = _waveCounter;
		}
		
		// Each wave after the first repeats the same pattern: wait for the counter to change,
		// spawn, then sync. A new wave inserted anywhere must keep all three steps, or the waves
		// after it would fire early.
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave2
            SpawnEnemySpirit("Leapie", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            // This call differs from the first Leapie call of the wave in its count (10 rather
            // than 4) and in its fifth argument (7f rather than 0f), while both use a third
            // argument of 3.
            SpawnEnemySpirit("Leapie", 10, 3, 1f, 7f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave3
            SpawnEnemySpirit("Leapie", 1, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            // The five Leapie calls pass 1 as the count and 15f as the fourth argument, and step
            // the third argument from 1 to 5. Wave 11 repeats this whole wave call for call.
            SpawnEnemySpirit("Leapie", 1, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            // From this call on, every spawn in the wave passes 17f as the fifth argument, where
            // the Leapie calls above pass 0f.
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("RoboRocketeer", 3, 5, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave4
			SpawnEnemySpirit("SkeletonDragon", 40, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave5
			SpawnEnemySpirit("SkeletonDragon", 40, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave6
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("RoboRocketeer", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave7
			SpawnEnemySpirit("Leapie", 25, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
			// This second Leapie call uses third argument 1, count 4 and fifth argument 3f. The
			// first Leapie call of the wave passes 25, 5 and 0f.
			SpawnEnemySpirit("Leapie", 4, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Magicat", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave8
			SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave9
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave10
            SpawnEnemySpirit("SkeletonHellhound", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonHellhound", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave11
            SpawnEnemySpirit("Leapie", 1, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("RoboRocketeer", 3, 5, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave12
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave13
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            // The six middle calls form three pairs that share a third argument (1, 3, 5) and a
            // fourth argument of 4f. Within each pair the Leapie call passes 0f as the fifth
            // argument, and its partner passes 2f.
            SpawnEnemySpirit("Leapie", 5, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 5, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 5, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave14
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            // This single Leapie call has the largest count in the wave (45) and a fifth argument
            // of 5f. The three SkeletonIceMage calls around it pass 10 and 0f.
            SpawnEnemySpirit("Leapie", 45, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave15
			SpawnEnemySpirit("SkeletonDragon", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            // Only three calls are made here. The SkeletonDragon calls take third arguments 1 and
            // 5, and the Leapie call takes 2.
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave16
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave17
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
			yield return _waitForSeconds;
		if (_currentWave != _waveCounter){
			//wave18
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 4f, WSStatic.GetScaleSpiritLevel(27), 1f);
            _currentWave = _waveCounter;
		}
        // This is set as soon as the last wave's calls are issued, without waiting for another
        // counter change, so it marks that all spawn calls were made. Adding a wave means placing
        // its block before this line.
        _allWavesSpawned = true;
	}
	
}
