/*
 * Runs one level's enemy schedule as an iterator that steps through eighteen waves in a fixed
 * order. Before each wave it polls, yielding _waitForSeconds, until _waveCounter differs from
 * _currentWave. It then issues that wave's SpawnEnemySpirit calls and copies _waveCounter into
 * _currentWave, so the next wait starts over. This method never writes _waveCounter, so other code
 * must change it before play can move past each wait. After the last wave, _allWavesSpawned is
 * raised and the iterator ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// Spawn enemies as waves in here
    /// </summary>
#region Level4

    private IEnumerator Level6Easy()
    {
		// If _currentWave and _waveCounter already differ when the iterator first runs, this loop
		// body is skipped and the opening wave spawns on the first step, with no yield before it.
		while (_currentWave == _waveCounter)
		{
			// Each pass hands control back and resumes only after _waitForSeconds. A change to
			// _waveCounter is therefore noticed at the next resume, not at the moment it happens.
			// The same object is yielded at every wait in this method.
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
				// Every spawn call in this method passes the same GetScaleSpiritLevel(28) result
				// and a final 1.0f, so all eighteen waves share one value for those two arguments.
				// Changing either for the level means editing each call. Across all calls the
				// third argument stays within 1 to 5, and the fourth is 1.0f, 2.0f or 4.0f.
				SpawnEnemySpirit("SkeletonDragon", 5, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 5, 1, 1.0f, 06f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				
			// BeginLevel is set only here, after the first wave's spawn calls have been issued. No
			// later wave in this method writes it.
			_playerController.BeginLevel = true;
			
			// This wave is done
			_currentWave = _waveCounter;
		}


		// The assignment above copies _waveCounter rather than adding one. If _waveCounter moves
		// from 3 to 5 during one wait, only one block runs and _currentWave becomes 5. No block is
		// skipped; the next one simply waits for a further change.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// This second wave issues seven calls. Two pairs share a third argument (2 and 3),
				// one call of each pair with fifth argument 0 and the other with 6 or 10.
				SpawnEnemySpirit("SkeletonDragon", 5, 2, 1.0f, 06f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 5, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 1, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 4, 1, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 5, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 06f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// Calls come in pairs that share a third argument (2, 3, then 5). In each pair,
				// the first has fourth argument 2.0f and fifth 0, and the second has 1.0f and 10.
				// For example, Leapie and SkeletonDragon both use 2.
				SpawnEnemySpirit("Leapie", 4, 2, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 4, 2, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 3, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 4, 3, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 5, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 4, 5, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}

			while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// Two single Leapie calls, with second argument 1 and fourth 2.0f, lead this wave.
				// Five calls follow, all with fifth argument 15, one for each third argument from
				// 1 to 5.
				SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 4, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 4, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 4, 2, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 4, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 4, 5, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// Same shape as the wave above, except that three single Leapie calls lead it and
				// a Leapie call with second argument 45 and fourth 1.0f sits at third argument 5.
				// Only four calls with fifth argument 15 follow.
				SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 2, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 45, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 4, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 4, 2, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 4, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// Every call in this wave has fifth argument 0. The Leapie call repeats the 45
				// used in the previous wave, here at third argument 1.
				SpawnEnemySpirit("Leapie", 45, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// From here through the tenth wave, every call uses second argument 15 and fifth
				// argument 0. Each third argument appears once per wave: 2 to 5 in this wave, 1 to
				// 5 in the next three.
				SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
			
			// This wave is done
			_currentWave = _waveCounter;
		}

		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("Leapie", 15, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				// SkeletonHellhound first appears in this wave. It is used again in the next wave
				// at third arguments 1 and 4.
				SpawnEnemySpirit("SkeletonHellhound", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("EvilBunny", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("SkeletonHellhound", 15, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonHellhound", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// This wave and the next share one layout. At third arguments 1, 3 and 5, a pair
				// of calls with fourth argument 4.0f differs only by fifth argument 0 versus 2. At
				// 2 and 4, a single call uses second argument 10, fourth 1.0f and fifth 0, giving
				// eight calls in all.
				SpawnEnemySpirit("Leapie", 5, 1, 4.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("EvilBunny", 5, 1, 4.0f, 2f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 5, 3, 4.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Magicat", 5, 3, 4.0f, 2f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 5, 5, 4.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 5, 5, 4.0f, 2f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("Leapie", 5, 1, 4.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 5, 1, 4.0f, 2f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("EvilBunny", 10, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 5, 3, 4.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				// Magicat keeps third argument 3 and the 4.0f/2f settings of its slot in the wave
				// above. Only the names at 1, 2, 4 and 5 change.
				SpawnEnemySpirit("Magicat", 5, 3, 4.0f, 2f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SneakyCat", 10, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 5, 5, 4.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("EvilBunny", 5, 5, 4.0f, 2f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// These two waves repeat the fifth wave's shape. Single Leapie calls use second
				// argument 1 and fourth 2.0f, one Leapie call uses 45 and 1.0f, and four calls
				// with fifth argument 15 follow. In this wave the 45 call sits at third argument
				// 4; in the next it sits at 2.
				SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 2, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 45, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 5, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 4, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 4, 2, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 5, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("Leapie", 1, 1, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 45, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 4, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 1, 5, 2.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 4, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 4, 4, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 4, 5, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// The three waves from here back off to the uniform form, with second argument 15,
				// fifth 0 and third arguments 1 to 5 in order, five calls each.
				SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("Leapie", 15, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}


		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if (_currentWave != _waveCounter)
		{
				// RoboRocketeer fills three of the five slots in this wave, and SkeletonHellhound
				// takes slot 5.
				SpawnEnemySpirit("RoboRocketeer", 15, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 15, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 15, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 15, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		// This last wave makes two passes over third arguments 1 to 5, all with second argument 7.
		// The first pass uses fifth argument 0 and the second uses 9, giving ten calls, the most
		// of any wave. After it, _allWavesSpawned is set at once, with no further wait, and the
		// iterator finishes. The flag records that every wave's calls were issued and says nothing
		// about the spawned enemies.
		if (_currentWave != _waveCounter)
		{
				SpawnEnemySpirit("Leapie", 7, 1, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 7, 2, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 7, 3, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonDragon", 7, 4, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("Leapie", 7, 5, 1.0f, 00f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 7, 1, 1.0f, 9f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("RoboRocketeer", 7, 2, 1.0f, 9f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonIceMage", 7, 3, 1.0f, 9f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("MysticSquirrel", 7, 4, 1.0f, 9f, WSStatic.GetScaleSpiritLevel(28), 1.0f);
				SpawnEnemySpirit("SkeletonHellhound", 7, 5, 1.0f, 9f, WSStatic.GetScaleSpiritLevel(28), 1.0f);

			// This wave is done
			_currentWave = _waveCounter;
		}

		// Flag all waves as spawned.
		_allWavesSpawned = true;
	}
#endregion
}
