/*
 * Scripts the enemy waves for levels 11 and 12 of LevelFirstEntrance as Unity coroutines, and
 * chooses the background music. Each wave routine sits in a polling loop, yielding the shared
 * _waitForSeconds, until _waveCounter differs from _currentWave. It then issues one batch of
 * SpawnEnemySpirit calls and copies _waveCounter into _currentWave, which makes the next loop wait
 * again. The first batch of every routine also sets _playerController.BeginLevel, and each routine
 * sets _allWavesSpawned after its last batch. Level 11 runs fifteen batches in both variants,
 * level 12 a single batch built around the KingAlistair prefab, and PlayBGM picks the track from
 * the content mode and chosen level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelFirstEntrance : LevelManager
{
    /// <summary>
    /// Fifteen gated batches run in order. Nearly every call passes
    /// WSStatic.GetScaleSpiritLevel(8), with a few raised or lowered entries noted below. Each gate
    /// tests for inequality, not for a step of one. If _waveCounter jumps by two or more during a
    /// wait, only the next batch is released, and the copy at the end of that batch absorbs the
    /// whole jump.
    /// </summary>
    IEnumerator Level11Easy()
    {
        // Blocks until _waveCounter changes, reusing the cached _waitForSeconds on every pass. If
        // _waveCounter never changes, the coroutine waits here with nothing spawned.
        while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		// This test is always true when reached, since no yield separates it from the loop exit.
		// The same pairing precedes every batch below.
		if(_currentWave != _waveCounter)
		{
            // The calls in a batch run back to back in the same resume step. Their literal
            // arguments go straight to SpawnEnemySpirit, so tuning a wave means editing only these
            // values.
            SpawnEnemySpirit("Leapie", 2, 1, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("SneakyCat", 10, 3, 1.0f, 1.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 4, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			
			// Set only with the first batch, so BeginLevel turns true when the opening wave is
			// issued, not when the coroutine starts.
			_playerController.BeginLevel = true;
			// Copying the counter makes the next while loop wait again. Without it, the next gate
			// would pass at once and every remaining batch would spawn in the same frame.
			_currentWave = _waveCounter;
		}
		
		// From here on, each gate waits for the counter change that follows the copy at the end of
		// the previous batch.
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Magicat", 10, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 5, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);

            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            // One of the few calls in this routine whose last argument is 3.0f instead of 1.0f.
            SpawnEnemySpirit("Fury", 15, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 3.0f);
            // Passes the integer 0 where neighbouring calls use 0.0f. C# converts it implicitly,
            // so the call behaves the same.
            SpawnEnemySpirit("Magicat", 10, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            // Four single Leapie calls differ only in the second argument. The later calls in this
            // batch use fifth arguments between 15 and 17.
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 5, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 5, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 5, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 5, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Fury", 5, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 3, 3, 1.0f, 20.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 2, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("SneakyCat", 3, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            // Breaks the level-8 pattern: this EvilBunny call scales from GetScaleSpiritLevel(10).
            SpawnEnemySpirit("EvilBunny", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(10), 1.0f);
            SpawnEnemySpirit("Magicat", 10, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);

            _currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            // Scales at level 9 and passes 2.0f as the last argument, unlike the rest of its
            // batch.
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(9), 2.0f);
            SpawnEnemySpirit("Magicat", 15, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("SneakyCat", 1, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(8), 2.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 4, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 4, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 4, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 4, 5, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("EvilBunny", 12, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 2.0f);
            // Fourth arguments of 5.0f and 3.0f appear only in this batch. Elsewhere in the
            // routine that argument is 1.0f, except for the opening Leapie calls at 13.0f.
            SpawnEnemySpirit("Magicat", 10, 1, 5.0f, 3.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("SneakyCat", 1, 2, 3.0f, 3.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 3.0f, 7.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Fury", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 2, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
             SpawnEnemySpirit("EvilBunny", 5, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
	
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Magicat", 10, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Fury", 2, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
			
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Fury", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 2.0f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 2.0f);
            SpawnEnemySpirit("Fury", 5, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("SneakyCat", 2, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
		
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Leapie", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            // SneakyCat here uses scale level 10 and a last argument of 2.0f.
            SpawnEnemySpirit("SneakyCat", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(10), 2.0f);
		
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
	SpawnEnemySpirit("Magicat", 4, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
        SpawnEnemySpirit("EvilBunny", 4, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
        // The SneakyCat call in this batch and the next one scale from level 12, the highest in
        // the easy routine.
        SpawnEnemySpirit("SneakyCat", 12, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
		
			_currentWave = _waveCounter;
		}
		
		while(_currentWave == _waveCounter)
		{
			yield return _waitForSeconds;
		}
		if(_currentWave != _waveCounter)
		{
            SpawnEnemySpirit("Leapie", 4, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            // Level 9 for EvilBunny, while the following SneakyCat call uses level 12 with a last
            // argument of 3.0f.
            SpawnEnemySpirit("EvilBunny", 4, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(9), 1.0f);
            SpawnEnemySpirit("SneakyCat", 12, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(12), 3.0f);

			_currentWave = _waveCounter;
		}
		// Set right after the fifteenth batch is issued, not when the spawned spirits are gone. A
		// reader of this flag learns only that this routine will issue no more batches.
		_allWavesSpawned = true;

    }
    /// <summary>
    /// Same fifteen-gate structure as Level11Easy, with the base scale raised to
    /// GetScaleSpiritLevel(11). Some batches add calls or use larger first arguments, and several
    /// calls use levels 12, 13 or 15. Gate trace: with _currentWave and _waveCounter both at 3, the
    /// loop keeps yielding. Once _waveCounter becomes 4, the next batch spawns and _currentWave is
    /// set to 4.
    /// </summary>
    IEnumerator Level11()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Compared with the easy opening batch, this one adds a Leapie call with second
            // argument 2.
            SpawnEnemySpirit("Leapie", 2, 1, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 2, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("SneakyCat", 10, 3, 1.0f, 1.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 4, 13.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);

            // As in the easy routine, only the opening batch sets BeginLevel.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Magicat", 10, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 5, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Scales 13 and 12 here are above the routine's base of 11.
            SpawnEnemySpirit("Fury", 15, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(13), 3.0f);
            SpawnEnemySpirit("Magicat", 10, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five single Leapie calls cover second-argument values 1 through 5; the easy version
            // has four of them.
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 1, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 5, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 5, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 5, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 5, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 5, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            // A Fury call absent from the easy batch. The call after it scales at 12.
            SpawnEnemySpirit("Fury", 7, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 3, 3, 1.0f, 20.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 2, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("SneakyCat", 3, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);


            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // EvilBunny scales at 13, while the Magicat call keeps the easy scale of 8.
            SpawnEnemySpirit("EvilBunny", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(13), 1.0f);
            SpawnEnemySpirit("Magicat", 10, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This batch mixes levels 13, 11, 8, 8 and 12, so one wave holds spirits of several
            // scales.
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(13), 2.0f);
            SpawnEnemySpirit("Magicat", 15, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(8), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(12), 2.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 4, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            // An extra Leapie call fills second argument 2 in the delayed group, which the easy
            // routine leaves to Fury and EvilBunny only.
            SpawnEnemySpirit("Leapie", 4, 2, 1.0f, 16.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 4, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 4, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 4, 5, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 12, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 2.0f);
            SpawnEnemySpirit("Magicat", 10, 1, 5.0f, 3.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("SneakyCat", 3, 2, 3.0f, 3.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 3.0f, 7.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 2, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            // The first argument is 12 here against 5 in the matching easy call.
            SpawnEnemySpirit("EvilBunny", 12, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Magicat", 10, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 5, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 2.0f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 2.0f);
            // Fury gets first argument 10 here, double the easy value. The SneakyCat call below
            // drops to level 10.
            SpawnEnemySpirit("Fury", 10, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("SneakyCat", 2, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(10), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 10, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            // SneakyCat now uses scale 15 with first argument 15. Each of the last three batches
            // includes such a call.
            SpawnEnemySpirit("SneakyCat", 15, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(15), 2.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 4, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Fury", 4, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("SneakyCat", 15, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 4, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("SneakyCat", 15, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(15), 3.0f);

            _currentWave = _waveCounter;
        }
        // As in the easy routine, this marks only that every batch has been issued.
        _allWavesSpawned = true;

    }

    /// <summary>
    /// Single-wave routine. After one gate it spawns a KingAlistair spirit from a prefab fetched
    /// through ReusableObjects, then a Leapie group, starts the level and marks all waves spawned,
    /// all in the same resume step. Both calls scale from level 11.
    /// </summary>
    IEnumerator Level12Easy()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Uses the SpawnEnemySpirit overload that takes an object returned by
            // GetEnemySpiritPrefab instead of a name string. The lookup runs by name through
            // ReusableObjects.Instance.
            SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("KingAlistair"), 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(11), 2.0f);

            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }
        // Reached in the same step as the batch, because no yield follows the gate. The routine
        // finishes immediately after the boss wave is issued.
        _allWavesSpawned = true;
    }
    /// <summary>
    /// Identical to Level12Easy except that both calls scale from GetScaleSpiritLevel(13).
    /// </summary>
    IEnumerator Level12()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("KingAlistair"),1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(13), 1.0f);
            SpawnEnemySpirit("Leapie", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(13), 2.0f);

            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }
        _allWavesSpawned = true;
    }
    /// <summary>
    /// Chooses the track in two steps. Survival content always gets firstentrance with the
    /// Level_1_BGM setting; any other content compares ChosenLevel with 12. Example: ChosenLevel 11
    /// plays firstentrance, while ChosenLevel 12 or higher plays boss_battle_song with the BossBGM
    /// setting, matching the KingAlistair wave in Level12.
    /// </summary>
    public override void PlayBGM()
    {
        // Survival is checked first, so ChosenLevel is ignored in that mode.
        if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
        {
            // The second argument is read from GameOptionsAndSettings at call time, so a changed
            // option applies the next time PlayBGM runs.
            WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.firstentrance, WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
        }
        else
        {
            // The comparison is strict less-than, so level 12 itself takes the boss branch.
            if(WingedSakuraDefence.Instance.ChosenLevel < 12)
            {
                WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.firstentrance, WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_1_BGM);
            }
            else
            {
                WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.boss_battle_song, WingedSakuraDefence.Instance.GameOptionsAndSettings.BossBGM);
            }
        }
    }

}
