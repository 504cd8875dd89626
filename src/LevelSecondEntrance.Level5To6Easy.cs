/*
 * Scripts the enemy waves of two levels, Level5 and Level6Easy, as Unity coroutines that spawn
 * spirits through SpawnEnemySpirit in fixed batches. Each method steps through a fixed list of
 * waves in order. Before each batch it polls, yielding _waitForSeconds, until _waveCounter differs
 * from _currentWave. After spawning it copies _waveCounter into _currentWave, so the next poll
 * blocks again. Neither method ever writes _waveCounter, so waves advance only when other code
 * changes it; the first batch of each level also sets _playerController.BeginLevel, and the final
 * batch is followed by setting _allWavesSpawned.
 */
using System.Collections;
using UnityEngine;

public partial class LevelSecondEntrance : LevelManager
{
	/// <summary>
	/// Runs 13 waves. Every call passes WSStatic.GetScaleSpiritLevel(15) as its sixth argument. The
	/// seventh argument is 1f except in three calls that pass 2f. The iterator ends once the
	/// thirteenth batch has been requested and _allWavesSpawned is set. It never loops back to the
	/// first wave, so replaying the level needs a fresh call to Level5 to get a new enumerator.
	/// </summary>
	private IEnumerator Level5()
	{
		// Gate for the first wave. The condition is re-checked once per resume, so the batch
		// spawns on the first resume after _waveCounter changes, not at the instant it changes. If
		// the two fields already differ when the coroutine starts, the loop body never runs and
		// the first batch spawns without any wait.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// The calls in a batch run back to back with no yield between them, so this coroutine
			// adds no delay inside a batch.
			SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);

            // BeginLevel is raised only here, after the first batch's spawn calls have been made.
            // Later waves never touch it.
            _playerController.BeginLevel = true;

            // Copying _waveCounter, rather than adding one to _currentWave, means a jump of more
            // than one still produces a single batch. Example: _currentWave is 0 and _waveCounter
            // jumps to 2. This batch spawns, _currentWave becomes 2, and the second batch waits
            // until _waveCounter moves off 2. The skipped value yields no extra batch.
            _currentWave = _waveCounter;
		}

		// Same gate for every later wave. It holds until _waveCounter changes again after the copy
		// made at the end of the previous batch.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);

            _currentWave = _waveCounter;
		}


		// Gates are passed strictly in sequence, so a wave's batch can only run after every
		// earlier batch in this method has run.
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 2, 2, 2f, 5f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Magicat", 3, 5, 1f, 14f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			// Only call in this wave with 2f as the last argument. The sixth argument stays at the
			// level-15 value, so in this method the two arguments vary independently.
			SpawnEnemySpirit("Fury", 10, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(15), 2f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// The calls in this wave fall into two groups by fifth argument. The first five use
			// values from 0f to 4f, and the last five all use 24f.
			SpawnEnemySpirit("Fury", 1, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Fury", 1, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 24f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 1, 2, 1f, 24f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 3, 1f, 24f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 1, 5, 1f, 24f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 4, 1f, 24f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 6, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 2f, 3f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 4, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 1, 4, 10f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 1, 2, 10f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 9f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 12f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("EvilBunny", 4, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Fury", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			// Uses the same arguments as the Leapie call near the end of the previous wave: 1, 3,
			// 1f and 10f.
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 9, 3, 1f, 12f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 8, 5, 4f, 9f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// These three Leapie calls differ only in the third argument (1, 4, 5) and the fourth
			// argument (13f, 14f, 15f). All three use 0f as the fifth argument.
			SpawnEnemySpirit("Leapie", 2, 1, 13f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 2, 4, 14f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 2, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 19f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 21f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Magicat", 4, 5, 1f, 25f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 10, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 4, 4, 4f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 4, 4f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Fury", 1, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 2, 1f, 12f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// One of three calls in this method with 2f as the last argument.
			SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 2f);
			
			SpawnEnemySpirit("Leapie", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 6, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 2, 5, 10f, 6f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("Leapie", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// Last call in this method with 2f as the last argument. After this batch, control
			// goes straight to setting _allWavesSpawned, with no further wait.
			SpawnEnemySpirit("Leapie", 15, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(15), 2f);
			
			SpawnEnemySpirit("Leapie", 6, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 6, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(15), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 6, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(15), 1f);
			_currentWave = _waveCounter;
		}
		
		// Set immediately after the thirteenth batch's spawn calls, with no further gate. This
		// method checks no enemy state before setting it.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Runs 15 waves with the same gate, spawn and copy pattern as Level5. Most calls pass
	/// WSStatic.GetScaleSpiritLevel(14). The five calls that pass GetScaleSpiritLevel(20) are the
	/// only ones here with 2f as the last argument, so those two arguments change together in this
	/// method.
	/// </summary>
	private IEnumerator Level6Easy()
	{
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// First batch of this level. BeginLevel is set only after all five spawn calls here,
			// in the same order as in Level5.
			SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);

			// This call and the second EvilBunny call below use the level-20 value with 2f. The
			// other three calls in the batch use 14 with 1f.
			SpawnEnemySpirit("EvilBunny", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(20), 2f);

			SpawnEnemySpirit("Leapie", 6, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("EvilBunny", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(20), 2f);

            _playerController.BeginLevel = true;

            _currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// The five calls alternating MysticSquirrel and Leapie share 12f as the fourth
			// argument. Their third argument steps 1 to 5 and their fifth argument runs 0f, 1f,
			// 3f, 4f, 5f. The three calls after them share 18f as the fifth argument.
			SpawnEnemySpirit("MysticSquirrel", 2, 1, 12f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("Leapie", 2, 2, 12f, 1f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("MysticSquirrel", 2, 3, 12f, 3f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("Leapie", 2, 4, 12f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("MysticSquirrel", 2, 5, 12f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(14), 1f);

			SpawnEnemySpirit("Fury", 3, 5, 1f, 18f, WSStatic.GetScaleSpiritLevel(14), 1f);

            // Copying here re-arms the gate below, so the third wave waits for another change of
            // _waveCounter.
            _currentWave = _waveCounter;
		}


		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 2, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 2, 3, 2f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 3, 4, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// The wave has two groups by fifth argument. The first five calls use 2f or 4f, and
			// the last five all use 20f.
			SpawnEnemySpirit("Fury", 1, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Fury", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Fury", 1, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Fury", 1, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 20f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 3, 2, 1f, 20f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 3, 1f, 20f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 5, 1f, 20f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 2, 4, 1f, 20f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 5, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 5, 4, 2f, 3f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		// Sixth wave. Its eight calls are repeated in the twelfth wave with one difference, so an
		// edit meant for both must be made in both places.
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 4, 10f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 1, 2, 10f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 9f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 12f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// Three MysticSquirrel calls step the third argument 1, 2, 3 and the fifth argument
			// 0f, 1f, 2f, all with 12f as the fourth argument. The four calls after them share 14f
			// as the fifth argument.
			SpawnEnemySpirit("MysticSquirrel", 1, 1, 12f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 2, 12f, 1f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 1, 3, 12f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 1, 13f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 2, 4, 14f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 3, 2, 1f, 19f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 21f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 1, 5, 1f, 25f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			// This wave mixes values. The Fury call uses the level-14 value with 1f, and the
			// Leapie and MysticSquirrel calls use the level-20 value with 2f.
			SpawnEnemySpirit("Fury", 6, 2, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 2, 4, 4f, 0f, WSStatic.GetScaleSpiritLevel(20), 2f);
			
			SpawnEnemySpirit("MysticSquirrel", 7, 4, 4f, 2f, WSStatic.GetScaleSpiritLevel(20), 2f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Fury", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 6, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 8, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 2, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		// Matches the sixth wave call for call, except the final EvilBunny call, whose second
		// argument is 4 here instead of 5.
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 4, 10f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 1, 2, 10f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 9f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 12f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		// The fifth arguments in this batch are not in ascending order. The Fury call, which comes
		// last, has 7f, below the Magicat call's 14f.
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 9, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Magicat", 4, 4, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Fury", 4, 5, 1f, 7f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		while (_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		
		if (_currentWave != _waveCounter)
		{
			SpawnEnemySpirit("Leapie", 3, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("Leapie", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			// Only call in the last wave that uses the level-20 value and 2f. The other five calls
			// use 14 and 1f.
			SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(20), 2f);
			
			SpawnEnemySpirit("MysticSquirrel", 6, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			
			SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(14), 1f);
			_currentWave = _waveCounter;
		}
		
		// As in Level5, this is set right after the fifteenth batch's spawn calls, and no enemy
		// state is checked first.
		_allWavesSpawned = true;
	}
}
