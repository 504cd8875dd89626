/*
 * Runs this level's enemy spawning as Unity coroutines. Level11Easy walks a fixed list of 17
 * waves. For each wave it polls until _currentWave and _waveCounter differ, spawns that wave
 * through SpawnEnemySpirit, then copies _waveCounter into _currentWave to mark the wave as
 * handled. After the last wave it sets _allWavesSpawned. NonStopSpawnUntilCeciliaDies runs
 * alongside it: it waits for BeginLevel, which Level11Easy sets on its first wave, and for a
 * handled wave. It then finds the Cecilia boss and spawns a rotating set of reinforcements on a
 * cooldown until the boss dies or the level stops.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelThirdEntrance : LevelManager
{
		/// <summary>
		/// Runs as a coroutine and ends only when the boss object is gone or dead, or when
		/// BeginLevel turns false. isEasy sets the cooldown length and the enemy level for the
		/// whole run.
		/// </summary>
		private IEnumerator NonStopSpawnUntilCeciliaDies(bool isEasy)
		{
				yield return new WaitForSeconds(2f);
				// Polls every frame. In Level11Easy, BeginLevel becomes true only after the first
				// wave's spawns are queued, so the reinforcements can never start before that
				// wave.
				while (!_playerController.BeginLevel)
				{
						yield return null;
				}
				// Equality is the state the wave script leaves just after it handles a wave.
				// Waiting for it means the reinforcements don't start while a new wave is pending.
				while (_currentWave != _waveCounter)
				{
						yield return null;
				}
				// The pause flag is read only here, before the boss search. The spawn loop below
				// does not check it.
				while (WingedSakuraDefence.Instance.IsPaused)
				{
						yield return null;
				}
				CeciliaEnemy bossEnemy = null;
				// Searches again every frame until a match is found. The yield also runs on the
				// frame that finds the boss, so the spawn loop starts one frame later.
				while (bossEnemy == null)
				{
						// Matching is by tag, then by a case-sensitive substring of the object
						// name. A name such as "CeciliaBoss(Clone)" would match.
						GameObject[] enemiesOnFields = GameObject.FindGameObjectsWithTag("Enemy");
						foreach (GameObject enemiesOnFieldGO in enemiesOnFields)
						{
								if (enemiesOnFieldGO.name.Contains("Cecilia"))
								{
										// If the matching object has no CeciliaEnemy component,
										// the cast gives null and the outer loop keeps searching
										// on later frames.
										bossEnemy = (CeciliaEnemy)enemiesOnFieldGO.GetComponent(typeof(CeciliaEnemy));
										// This break leaves only the foreach. The while condition
										// then ends the search.
										break;
								}
						}
						yield return null;
				}
				// Holds which of the four spawn patterns ran last. 0 means none has run yet, or
				// that a full cycle has just finished.
				int next = 0;
				// Normal mode uses a cooldown maximum of 25 and enemy level 27. Easy mode changes
				// these to 30 and 22.
				CooldownHandler neverEndingCDTimer = new CooldownHandler("NECD", 0f, 25f);
				int enemyLvl = 27;
				if (isEasy)
				{
						neverEndingCDTimer.SetMaxCD(30f);
						enemyLvl = 22;
				}
				// Unity's overloaded == makes bossEnemy != null false once the boss object is
				// destroyed. Both a destroyed boss and an IsDead boss therefore end the loop.
				while (_playerController.BeginLevel && bossEnemy != null && !bossEnemy.IsDead)
				{
						// On a ready frame, one pattern spawns and the cooldown resets to its
						// maximum. UpdateCD runs only on frames that are not ready, so the reset
						// frame does not count down.
						if (neverEndingCDTimer.IsReady())
						{
								// Trace: the first ready frame takes next from 0 to 1 and runs
								// pattern 1. The later ready frames run patterns 2, 3 and 4.
								// Pattern 4 resets next to 0, so the fifth firing runs pattern 1
								// again.
								next++;
								if (next == 1)
								{
										// Patterns 1 and 2 mirror each other. SkeletonDragon and
										// Leapie swap between third arguments 1 and 5, and every
										// spawn is scaled by GetScaleSpiritLevel(enemyLvl).
										SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										// Reads the PlayerController.Instance singleton rather
										// than the _playerController field. It is checked at spawn
										// time, so a change in transformation affects only later
										// patterns.
										if (PlayerController.Instance.IsTransformed)
										{
												SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
												SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										}
								}
								else if (next == 2)
								{
										SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										SpawnEnemySpirit("Leapie", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										if (PlayerController.Instance.IsTransformed)
										{
												SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
												SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										}
								}
								else if (next == 3)
								{
										// Patterns 3 and 4 always spawn two enemies at third
										// arguments 2 and 4. A transformed player adds a pair at 1
										// and 5, giving four spawns instead of two.
										if (PlayerController.Instance.IsTransformed)
										{
												SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
												SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										}
										SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
								}
								else if (next == 4)
								{
										if (PlayerController.Instance.IsTransformed)
										{
												SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
												SpawnEnemySpirit("EvilBunny", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										}
										SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(enemyLvl), 1f);
										// Resetting to 0 here starts the cycle again. Without this
										// reset, next would pass 4 and no branch would match, so
										// nothing more would spawn.
										next = 0;
								}
								// Reached after any of the four patterns. This restarts the full
								// wait before the next pattern.
								neverEndingCDTimer.SetCDToMax();
						}
						else
						{
								neverEndingCDTimer.UpdateCD();
						}
						// One iteration runs per frame, so the cooldown is checked and advanced
						// once per frame.
						yield return null;
				}
		}

		 /// <summary>
		 /// Fixed script of 17 waves, every spawn scaled to level 22. Each block waits on the
		 /// shared _waitForSeconds yield instruction, which rechecks the condition at that
		 /// interval, then spawns and marks the wave handled. The if after each wait repeats that
		 /// wait's exit condition.
		 /// </summary>
		 private IEnumerator Level11Easy()
		{
				// _waveCounter is advanced outside this method. This loop only watches for it to
				// move past _currentWave.
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonHellhound", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						// Set after the first wave's spawns. This releases the BeginLevel wait in
						// NonStopSpawnUntilCeciliaDies.
						_playerController.BeginLevel = true;
						// Trace: _waveCounter 1 and _currentWave 0 exits the wait and spawns this
						// wave. _currentWave then becomes 1, so the next loop waits until the
						// counter reaches 2. Without this line, the following waves would run back
						// to back.
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						// Staggered wave. The fifth argument rises by 3 per Leapie (0, 3, …, 24)
						// while the third goes 1→5→1. The ninth Leapie gets 8×3 = 24, and the
						// IceMage follows at 27.
						SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 2, 2f, 3f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 3, 2f, 6f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 4, 2f, 9f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 5, 2f, 12f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 4, 2f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 3, 2f, 18f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 2, 2f, 21f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 1, 1, 2f, 24f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1f, 27f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						// The fourth argument falls by 2 as the third rises, from 21 at 1 to 13 at
						// 5. In the second group the fifth argument falls from 23 at 1 to 15 at 5.
						SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("EvilBunny", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						// Same layout as the fifth wave, except the entry at third argument 5 is
						// SkeletonHellhound instead of EvilBunny.
						SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("EvilBunny", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonHellhound", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						// The fifth arguments here are 0, 10, 0, 5 and 15, across third arguments
						// 1 to 5.
						SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Magicat", 10, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Magicat", 10, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Magicat", 10, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("Leapie", 15, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 5, 3, 2f, 5f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 15, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						// Same five SkeletonIceMage spawns as the eighth wave.
						SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				while (_currentWave == _waveCounter)
				{
						yield return _waitForSeconds;
				}
				if (_currentWave != _waveCounter)
				{
						// Same layout as the twelfth wave, with counts of 8 for the outer Leapies
						// and a fourth argument of 22 for the middle one.
						SpawnEnemySpirit("Leapie", 8, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 5, 3, 22f, 5f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("MysticSquirrel", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						SpawnEnemySpirit("Leapie", 8, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(22), 1f);
						_currentWave = _waveCounter;
				}
				// Set as soon as the seventeenth wave is spawned. There is no wait for that wave
				// to be cleared.
				_allWavesSpawned = true;
		}
}
