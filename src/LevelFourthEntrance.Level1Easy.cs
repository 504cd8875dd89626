/*
 * Runs a fixed sequence of seventeen enemy waves as a coroutine. Each wave sits in a polling loop,
 * yielding the shared _waitForSeconds, until code elsewhere makes _waveCounter differ from
 * _currentWave. It then issues a batch of SpawnEnemySpirit calls in one step and copies
 * _waveCounter into _currentWave, so the next loop waits again. Blocks are used in source order,
 * not looked up by wave number, so each time a poll finds the counters different, the next block
 * runs. The first wave also sets _playerController.BeginLevel, and after the last wave
 * _allWavesSpawned is raised and the coroutine ends.
 */
using System.Collections;

public partial class LevelFourthEntrance : LevelManager 
{
	/// <summary>
	/// As a C# iterator, this body runs only while something advances the returned enumerator, such
	/// as Unity's StartCoroutine. Calling the method on its own just builds the enumerator and
	/// spawns nothing.
	/// </summary>
	private IEnumerator Level1Easy()
	{
        // If the counters already differ when the coroutine starts, the loop exits at once and the
        // first wave spawns on the first step with no wait.
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // The loop above exits only when the counters differ, so execution that reaches this test
        // always enters the block.
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "RoboRocketeer" * 10; - 3; - 1; - 5;
			SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(24));
            // No yield falls between the calls of a block, so a whole wave is issued within one
            // coroutine step. The last argument is evaluated again by
            // WSStatic.GetScaleSpiritLevel(24) on every call, not cached.
            SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			//5 MARK  = "RoboRocketeer" * 10; - 5; - 1; - 0;
			SpawnEnemySpirit("RoboRocketeer", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			// BeginLevel is set only here, after the first wave's three spawn calls; no later
			// block touches it.
			_playerController.BeginLevel = true;
			// Copying the counter, rather than adding one, absorbs jumps. If _currentWave is 0 and
			// _waveCounter becomes 2, this block runs once and _currentWave becomes 2. The next
			// loop then waits for a further change, such as 3, before releasing the second block.
			// No block is skipped.
			_currentWave = _waveCounter;
		}
		
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "SneakyCat" * 10; - 3; - 1; - 5;
			SpawnEnemySpirit("SneakyCat", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(24));
            // Kinds mix freely within a wave. Here SneakyCat, RoboRocketeer and Fury calls each
            // take a different third argument, covering 1 to 5 between them.
            SpawnEnemySpirit("RoboRocketeer", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "SneakyCat" * 10; - 1; - 1; - 0;
			SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // Fury passes 8f as its fifth argument. In this wave the other calls pass 5f or 0f.
            SpawnEnemySpirit("Fury", 10, 4, 1f, 8f, WSStatic.GetScaleSpiritLevel(24));
			//4 MARK  = "SneakyCat" * 10; - 5; - 1; - 0;
			SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "SkeletonDragon" * 10; 1; - 1; - 0;
			SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // Not every wave covers third arguments 1 to 5; this wave uses only 1, 2 and 3.
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(24));
			//3 MARK  = "SkeletonDragon" * 10; 3; - 1; - 0;
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}
		
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "SkeletonIceMage" * 10; 3; - 1; - 0;
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // This wave's three calls differ only in the third argument: 3, 4 and 5.
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //3 MARK  = "SkeletonIceMage" * 10; 5; - 1; - 0;
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}
				
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "RoboRocketeer" * 10; - 1; - 1; - 0;
			SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // The MysticSquirrel call takes third argument 2, between the RoboRocketeer calls with
            // 1 and 3.
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "RoboRocketeer" * 10; - 3; - 1; - 0;
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
	    {
	         //0 MARK  = "Leapie" * 10; 5; - 1; - 0;
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			// This Leapie call passes 1 as its second argument, where every other call in the wave
			// passes 10.
			SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
	        SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "Leapie" * 10; - 4; - 1; - 0;
            SpawnEnemySpirit("Leapie", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
	        _currentWave = _waveCounter;
	    }
		
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "SkeletonIceMage" * 10; - 1; - 1; - 0;
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // This wave uses SkeletonIceMage with third arguments 1, 3 and 5 only.
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "SkeletonIceMage" * 10; - 5; - 1; - 0;
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}
		
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
			// Two interleaved groups follow. The Leapie calls pass a falling fourth argument (21,
			// 19, 17, 15, 13) with 0f as the fifth. The RoboRocketeer and MysticSquirrel calls
			// below pass 1f and a falling fifth argument (23, 21, 19, 17, 15). Each pairs with the
			// Leapie call that has the same third argument. For third argument 3, for example,
			// Leapie gets 17f and 0f while RoboRocketeer gets 1f and 19f.
			SpawnEnemySpirit("Leapie", 1, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 1, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(24));
			SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 1, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //5 MARK  = "RoboRocketeer" * 3; - 1; - 1; - 23
            SpawnEnemySpirit("RoboRocketeer", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(24));
            //6 MARK  = "MysticSquirrel" * 3; - 2; - 1; - 21
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(24));
            //7 MARK  = "RoboRocketeer" * 3; - 3; - 1; - 19
            SpawnEnemySpirit("RoboRocketeer", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(24));
            //8 MARK  = "MysticSquirrel" * 3; - 4; - 1; - 17
			SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(24));
            //9 MARK  =  "RoboRocketeer" * 3; - 5; - 1; - 15
			SpawnEnemySpirit("RoboRocketeer", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}
		
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
	    {
	         //0 MARK  = "SkeletonDragon" * 10; - 1; - 1; - 0;
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //1 MARK  = "SkeletonDragon" * 10; - 2; - 1; - 0;
			SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "SkeletonDragon" * 10; - 3; - 1; - 0;
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //3 MARK  = "RoboRocketeer" * 10; - 4; - 1; - 0
            SpawnEnemySpirit("RoboRocketeer", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			//7 MARK  = "RoboRocketeer" * 10; - 5; - 1; - 0;
			SpawnEnemySpirit("RoboRocketeer", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            
			_currentWave = _waveCounter;		
	    }
		
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
			// This wave has the same layout as the eighth wave, but Leapie calls exist only for
			// third arguments 1, 2 and 4. The SkeletonDragon and Fury calls still cover 1 to 5,
			// with fifth arguments falling from 23 to 15.
			SpawnEnemySpirit("Leapie", 1, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 1, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(24));
			SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //3 MARK  = "SkeletonDragon" * 4; - 1; - 1; - 23
            SpawnEnemySpirit("SkeletonDragon", 4, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(24));
			SpawnEnemySpirit("SkeletonDragon", 4, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(24));
			SpawnEnemySpirit("Fury", 4, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(24));
            //8 MARK  = "SkeletonDragon" * 4; - 4; - 1; - 17
            SpawnEnemySpirit("SkeletonDragon", 4, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(24));
			SpawnEnemySpirit("Fury", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(24));
            
			
			_currentWave = _waveCounter;
		}
		
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
	    {
	         //0 MARK  = "RoboRocketeer" * 10; - 1; - 1; - 0;
            SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // The MysticSquirrel calls pass 5 as the second argument and 2f as the fourth, where
            // the RoboRocketeer calls pass 10 and 1f.
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "RoboRocketeer" * 10; - 3; - 1; - 0;
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //4 MARK  = "Leapie" * 3; - 5; - 1; - 0;
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));

			_currentWave = _waveCounter;
	    }
		
		// This wave repeats the seventh wave's calls exactly: SkeletonIceMage with second argument
		// 10 and third arguments 1, 3 and 5.
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "SkeletonIceMage" * 10; - 1; - 1; - 0;
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "SkeletonIceMage" * 10; - 3; - 1; - 0;
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //4 MARK  = "SkeletonIceMage" * 10; - 5; - 1; - 0;
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
        }
		
		// The first two calls use RoboRocketeer and the last three SkeletonDragon, with third
		// arguments running 1 to 5 in order.
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
	    {
	         //0 MARK  = "RoboRocketeer" * 10; - 1; - 1; - 0;
            SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //1 MARK  = "RoboRocketeer" * 10; - 2; - 1; - 0;
            SpawnEnemySpirit("RoboRocketeer", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "SkeletonDragon" * 10; - 3; - 1; - 0;
			SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //3 MARK  = "SkeletonDragon" * 10; - 4; - 1; - 0;
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //4 MARK  = "SkeletonDragon" * 10; - 5; - 1; - 0;
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
	    }
		
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
            // This reverses the eighth wave's ordering. The Leapie fourth argument rises from 13
            // to 21, and the paired fifth arguments below rise from 15 to 23. For third argument
            // 1, Leapie gets 13f and RoboRocketeer gets 15f.
            SpawnEnemySpirit("Leapie", 1, 1, 13f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 1, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 1, 4, 19f, 0f, WSStatic.GetScaleSpiritLevel(24));
            SpawnEnemySpirit("Leapie", 1, 5, 21f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //5 MARK  = "RoboRocketeer" * 3; - 1; - 1; - 15:
            SpawnEnemySpirit("RoboRocketeer", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(24));
            //6 MARK  = "SkeletonDragon" * 3; - 2; - 1; - 17
            SpawnEnemySpirit("SkeletonDragon", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(24));
            //7 MARK  = "SkeletonDragon" * 3; - 3; - 1; - 19
            SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(24));
            //8 MARK  = "SkeletonDragon" * 3; - 4; - 1; - 21
            SpawnEnemySpirit("SkeletonDragon", 3, 4, 1f, 21f, WSStatic.GetScaleSpiritLevel(24));
            //9 MARK  = "RoboRocketeer" * 3; - 5; - 1; - 23
            SpawnEnemySpirit("RoboRocketeer", 3, 5, 1f, 23f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
		}

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
	    {
	         //0 MARK  = "SneakyCat" * 10; - 2; - 1; - 5;
            SpawnEnemySpirit("SneakyCat", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(24));
            //1 MARK  = "RoboRocketeer" * 10; - 3; - 1; - 5;
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "Leapie" * 10; - 4; - 1; - 0;
            SpawnEnemySpirit("Leapie", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            // Calls within a block are not sorted by third argument: this Fury call with 1 comes
            // after the Leapie call with 4.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(24));
            //4 MARK  = "Leapie" * 10; - 5; - 1; - 0;
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			
			_currentWave = _waveCounter;
	    }
		
		// This wave repeats the fourth wave's calls: SkeletonIceMage with third arguments 3, 4 and
		// 5.
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
        {
             //0 MARK  = "SkeletonIceMage" * 10; - 3; - 1; - 0;
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "SkeletonIceMage" * 10; - 4; - 1; - 0;
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //4 MARK  = "SkeletonIceMage" * 10; - 5; - 1; - 0;
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			_currentWave = _waveCounter;
        }
		
		// This block holds the only SkeletonHellhound call in the sequence.
		while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter)
	    {
	         //0 MARK  = "SkeletonDragon" * 10; - 1; - 1; - 0;
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //1 MARK  = "SkeletonHellhound" * 10; - 2; - 1; - 0;
            SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //2 MARK  = "RoboRocketeer" * 10; - 3; - 1; - 0;
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //3 MARK  = "SkeletonDragon" * 10; - 4; - 1; - 0;
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
            //4 MARK  = "Leapie" * 10; - 5; - 1; - 0;
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(24));
			
			_currentWave = _waveCounter;
	    }
		// The flag is raised as soon as the seventeenth wave's spawn calls return, not when its
		// enemies are gone. The coroutine then finishes, so later changes to _waveCounter spawn
		// nothing from here.
		_allWavesSpawned = true;
	}
}
