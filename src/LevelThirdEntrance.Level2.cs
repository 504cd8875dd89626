/*
 * Drives two scripted enemy-wave sequences for LevelThirdEntrance, each a coroutine that works
 * through fifteen fixed waves of SpawnEnemySpirit calls. Every wave first polls, yielding
 * _waitForSeconds, until _waveCounter differs from _currentWave, then issues its spawn calls and
 * copies _waveCounter into _currentWave so the next wait blocks until the counter changes again.
 * The first wave also sets _playerController.BeginLevel, and _allWavesSpawned is set once the
 * fifteenth wave's calls are issued. Level2Easy and Level2 share one layout; Level2Easy passes 16
 * to WSStatic.GetScaleSpiritLevel in all but one call, while Level2 passes 21 and often larger
 * second arguments.
 */
using UnityEngine;
// import scripts

public partial class LevelThirdEntrance : LevelManager {
    // 3rd level easy enemies and numbers
    private System.Collections.IEnumerator Level2Easy() {
        // wave 1
        while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // This routine only reads _waveCounter, so each wait ends only when its value changes
        // outside the routine; the block below then runs exactly once for that change, because the
        // loop exits only on this same condition.
        if(_currentWave != _waveCounter) {
            // Wave 1 issues three calls whose second arguments 10, 3 and 10 go with third
            // arguments 1, 3 and 5; all three share fourth argument 1f, fifth argument 0.0f and
            // last argument 1.0f.
            SpawnEnemySpirit("Leapie",10, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie",10, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            // BeginLevel is set only here, after the first wave's spawn calls, and no later wave
            // in either routine touches it.
            _playerController.BeginLevel = true;
            // Copying _waveCounter rather than incrementing _currentWave re-arms the gate at the
            // counter's latest value: if _waveCounter rose from 1 to 3 before the loop noticed,
            // only this one wave runs and the next wait holds until the counter leaves 3.
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            // Wave 2 mixes four names; the MysticSquirrel call is the only one with a nonzero
            // fifth argument (0.0f + 2f gives 2), and the Leapie call at third argument 3 uses 2f
            // as its fourth argument where the rest use 1f.
            SpawnEnemySpirit("SkeletonIceMage", 1, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 2f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 6, 3, 1f, 0.0f + 2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("SkeletonIceMage", 1, 5, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            // Wave 3 staggers the fifth argument: 0, 2, 3 and 4 for the single EvilBunny calls at
            // third arguments 1, 3, 4 and 5, then 10, 11, 12 and 12 for the remaining four calls;
            // the 0.00f + n form keeps each offset readable as n.
            SpawnEnemySpirit("EvilBunny", 1, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 3, 1f, 0.00f + 2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 4, 1f, 0.00f + 3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1f, 0.00f + 4f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 2, 1f, 0.00f + 10f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 0.00f + 11f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 0.00f + 12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 0.00f + 12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            // Wave 4 gives zero offsets to the Leapie calls at third arguments 1, 3 and 5 and an
            // offset of 5 to the MysticSquirrel calls at 4 and 2.
            SpawnEnemySpirit("Leapie", 5, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 0.00f + 5f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            // This call alone in Level2Easy passes 21 to GetScaleSpiritLevel, the value Level2
            // uses for every call; each other call in this routine passes 16.
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0.00f + 5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            // Wave 5 uses the largest offset in the routine, 15, on the Leapie calls at third
            // arguments 2 and 4, while the calls at 1, 3 and 5 stay at 0; four of its five calls
            // use 2f as the fourth argument.
            SpawnEnemySpirit("Leapie", 3,1, 2f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1,2, 2f, 0.00f + 15f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("SkeletonIceMage", 5,3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 2f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 4, 2f, 0.00f + 15f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }

		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 6 makes one Fury call per third argument 1 to 5 with fifth arguments 0 through
			// 4, a one-step stagger, followed by four calls at offsets 10, 11, 12 and 12.
			SpawnEnemySpirit("Fury", 1,1,1f,0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 1,2,1f,0.00f+1f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 1,3,1f,0.00f+2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 1,4,1f,0.00f+3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Fury", 1,5,1f,0.00f+4f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny",5,2,1f,0.00f+10f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel",3,1,1f,0.00f+11f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel",3,5,1f,0.00f+12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5,4,1f,0.00f+12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 7 keeps only the SkeletonIceMage call at third argument 4 and the
			// MysticSquirrel call at 3 (offset 2) apart from the zero-offset calls at 3, 2 and 1.
			SpawnEnemySpirit("SkeletonIceMage", 3, 4, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1,3, 2f, 0.00f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 2, 3, 1f, 0.00f+2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5,2, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5,1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 8 has three calls on the middle third-argument values 2, 3 and 4, all at offset
			// 0; only the Leapie call uses 2f as its fourth argument.
			SpawnEnemySpirit("MysticSquirrel", 5,2, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie",5,3, 2f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5,4, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 9 repeats the wave 6 layout with MysticSquirrel in place of Fury: offsets 0 to
			// 4 across third arguments 1 to 5, then Leapie and MysticSquirrel calls at 10, 11, 12
			// and 12.
			SpawnEnemySpirit("MysticSquirrel", 1,1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1,2, 1f, 0.0f+1f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1,3, 1f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1,4, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1,5, 1f, 0.0f+4f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 2, 1f, 0.0f+10f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4,1, 1f, 0.0f+11f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4,5, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 4, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 10 uses the same layout again with six SkeletonIceMage calls, the sixth at
			// third argument 2 and offset 10, before three Leapie calls at offsets 11, 12 and 12.
			SpawnEnemySpirit("SkeletonIceMage", 1, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1f, 0.0f+1f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 3, 1f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 5, 1f, 0.0f+4f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 2, 1f, 0.0f+10f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2,1, 1f, 0.0f+11f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1,5, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2,4, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 11 is the first to call Magicat; its two Magicat calls at third arguments 4 and
			// 5 use second arguments 5 and 10 with offsets 5 and 0.
			SpawnEnemySpirit("MysticSquirrel", 5,1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Magicat", 5,4, 1f, 0.0f+5f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie",1,3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 2, 2, 1f, 0.0f+5f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Magicat", 10,5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 12 places Magicat at third arguments 1, 4 and 5, delaying the calls at 4 and 2
			// by an offset of 5 while 1 and 5 start at 0.
			SpawnEnemySpirit("Magicat", 5,1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Magicat", 5,4, 1f, 0.0f+5f,  WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0.0f+5f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Magicat", 5,5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 13 starts three calls at offset 0 on third arguments 1, 3 and 5 and delays the
			// single Leapie call at 2 by 5.
			SpawnEnemySpirit("SkeletonIceMage", 5,1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 3,3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 2, 1f, 0.00f+5f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 5,5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}

		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 14 is the first to pass 4f as the fourth argument, on its first four calls; the
			// last three return to 1f and share offset 3 across third arguments 1, 3 and 5.
			SpawnEnemySpirit("Leapie", 3, 4, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5,4, 4f, 0.00f+2f,  WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("Leapie", 2,2, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 4f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4,1, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 2,3, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 4,5, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 15, the last, has three SkeletonIceMage calls, all with fourth argument 4f;
			// only the call at third argument 3 is delayed, by 2.
			SpawnEnemySpirit("SkeletonIceMage", 3, 4, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 3,3, 4f, 0.00f+2f,  WSStatic.GetScaleSpiritLevel(16), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1,2, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
			_currentWave = _waveCounter;
		}
		// Set straight after the last wave's calls with no further wait, so it becomes true as
		// soon as the fifteenth detected change of _waveCounter has been handled; the coroutine
		// then ends.
		_allWavesSpawned = true;

    }

    // 3rd level different enemy definition
    private System.Collections.IEnumerator Level2() {
        // wave 1
        while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Level2 matches Level2Easy wave by wave in call count, names, third, fourth and fifth
        // arguments; it differs in passing 21 to GetScaleSpiritLevel and in second arguments that
        // are equal or larger, such as 5 against 1 in wave 2's first call.
        if(_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie",10, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie",10, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            // As in Level2Easy, only this first wave sets BeginLevel, after its three calls.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            // Wave 2 raises the second argument of the SkeletonIceMage call at third argument 1 to
            // 5 and of the Leapie call at 2 to 4, compared with 1 and 1 in Level2Easy.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 2f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 6, 3, 1f, 0.0f + 2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 2, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("SkeletonIceMage", 1, 5, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            SpawnEnemySpirit("EvilBunny", 1, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 3, 1f, 0.00f + 2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 4, 1f, 0.00f + 3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1f, 0.00f + 4f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            // The last four calls of wave 3 use second arguments 4, 5, 5 and 5 where Level2Easy
            // uses 2, 3, 3 and 5, keeping the same offsets 10, 11, 12 and 12.
            SpawnEnemySpirit("Leapie", 4, 2, 1f, 0.00f + 10f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0.00f + 11f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 0.00f + 12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 0.00f + 12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            // Wave 4 doubles the second argument of the outer Leapie calls at third arguments 1
            // and 5, from 5 to 10.
            SpawnEnemySpirit("Leapie", 10, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 0.00f + 5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0.00f + 5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            _currentWave = _waveCounter;
        }
		// wave
		while(_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if(_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 3, 1, 2f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 2f, 0.00f + 15f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            // The SkeletonIceMage call at third argument 3 passes 10 here against 5 in Level2Easy;
            // the offset-15 Leapie calls are unchanged.
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 2f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 4, 2f, 0.00f + 15f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
            _currentWave = _waveCounter;
        }

		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 6 keeps the Fury stagger of offsets 0 to 4 exactly, and only the MysticSquirrel
			// calls at offsets 11 and 12 rise from 3 to 5.
			SpawnEnemySpirit("Fury", 1, 1, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0.00f+1f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 1, 3, 1f, 0.00f+2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 1, 4, 1f, 0.00f+3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Fury", 1, 5, 1f, 0.00f+4f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 0.0f+10f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0.0f+11f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("EvilBunny", 5,4, 1f, 0.00f+12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 7 raises the SkeletonIceMage call from 3 to 5 and the offset-2 MysticSquirrel
			// call from 2 to 6.
			SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 2f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 6, 3, 1f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 8 passes 10 in all three calls, twice the 5 used by Level2Easy.
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0.00f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 10, 3, 2f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1, 2, 1f, 0.0f+1f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1, 3, 1f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1, 4, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 1, 5, 1f, 0.0f+4f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			// In wave 9 the four calls after the one-step stagger all pass 5, where Level2Easy
			// passes 2, 4, 4 and 2.
			SpawnEnemySpirit("Leapie", 5, 2, 1f, 0.0f+10f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0.0f+11f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 5, 4, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			SpawnEnemySpirit("SkeletonIceMage", 1, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 1f, 0.0f+1f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 3, 1f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 4, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 5, 1f, 0.0f+4f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 2, 2, 1f, 0.0f+10f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			// Wave 10 raises the Leapie calls at third arguments 1 and 5 to 5, while the one at 4
			// stays at 2 as in Level2Easy.
			SpawnEnemySpirit("Leapie", 5, 1, 1f, 0.0f+11f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 5, 5, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 4, 1f, 0.0f+12f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 11 raises the zero-offset MysticSquirrel call to 10 and the offset-5 one at
			// third argument 2 to 5; both Magicat calls are unchanged.
			SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Magicat", 5, 4, 1f, 0.0f+5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0.0f+5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 12 raises the zero-offset Magicat calls at third arguments 1 and 5 to 10,
			// leaving the offset-5 calls at 5.
			SpawnEnemySpirit("Magicat", 10, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Magicat", 5, 4, 1f, 0.0f+5f,  WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0.0f+5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Magicat", 10, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 13 likewise raises its zero-offset calls at third arguments 1 and 5 to 10.
			SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 3, 3, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 1, 2, 1f, 0.00f+5f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 10, 5, 1f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// Wave 14 keeps the 4f fourth arguments on its first four calls and passes 5 where
			// Level2Easy passes 3, 4, 2 and 4.
			SpawnEnemySpirit("Leapie", 5, 4, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 4, 4f, 0.00f+2f,  WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("Leapie", 2, 2, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 4f, 0.0f+2f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 0.0f+3f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		while(_currentWave == _waveCounter) {yield return _waitForSeconds;}
		if(_currentWave != _waveCounter) {
			// The final wave raises the first two SkeletonIceMage calls from 3 to 5, with the
			// offset 2 still on the call at third argument 3.
			SpawnEnemySpirit("SkeletonIceMage", 5, 4, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 5, 3, 4f, 0.00f+2f,  WSStatic.GetScaleSpiritLevel(21), 1.0f);
			SpawnEnemySpirit("SkeletonIceMage", 1, 2, 4f, 0.0f, WSStatic.GetScaleSpiritLevel(21), 1.0f);
			_currentWave = _waveCounter;
		}
		// Reached right after wave 15's calls, marking the end of Level2's sequence exactly as in
		// Level2Easy.
		_allWavesSpawned = true;
    }

}
