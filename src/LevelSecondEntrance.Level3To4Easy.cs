/*
 * Scripted enemy wave schedules for three levels, each written as a coroutine that spawns one
 * batch of spirits per wave through SpawnEnemySpirit. All three share the fields _currentWave and
 * _waveCounter. Each coroutine polls, yielding _waitForSeconds between checks, until _waveCounter
 * differs from _currentWave. It then requests the next batch and copies _waveCounter into
 * _currentWave, so it blocks again until the counter moves. Only the first batch of each coroutine
 * sets _playerController.BeginLevel, and each coroutine sets _allWavesSpawned right after its last
 * batch.
 */
using UnityEngine;
using System.Collections;

public partial class LevelSecondEntrance : LevelManager
{

	/// <summary>
	/// Nine waves, passing GetScaleSpiritLevel arguments of 11 or 12 except in the three calls that
	/// pass 1 together with a trailing 3f. The coroutine never advances _waveCounter itself, so
	/// unless that field changes elsewhere it stays in the first wait loop, resuming once per
	/// _waitForSeconds yield.
	/// </summary>
	IEnumerator Level3Easy()
	{
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		// The while loop above exits only once the two fields differ, so this branch runs on the
		// same resume that ends the wait.
		if (_currentWave != _waveCounter)
		{
            // Five calls that differ only in spirit name, second argument (1 through 5) and
            // GetScaleSpiritLevel argument (11 or 12). Level3 repeats these calls with 14 and 15.
            this.SpawnEnemySpirit("Leapie", 2, 1, 15, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 2, 2, 15, 0, WSStatic.GetScaleSpiritLevel(12));
            this.SpawnEnemySpirit("Leapie", 2, 3, 15, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 2, 4, 15, 0, WSStatic.GetScaleSpiritLevel(12));
            this.SpawnEnemySpirit("Leapie", 2, 5, 15, 0, WSStatic.GetScaleSpiritLevel(12));
			// Raised only after the first batch has been requested, and only in this first wave.
			// The later waves leave it unchanged.
			_playerController.BeginLevel = true;
			// _currentWave takes the current counter value rather than being incremented, so a
			// counter that jumps by more than one during the wait still yields a single batch. For
			// example, with _currentWave at 2 and _waveCounter moving to 4, this wave spawns once,
			// _currentWave becomes 4, and the next wait holds until the counter leaves 4.
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 6, 1, 2, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 6, 2, 2, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 6, 3, 2, 0, WSStatic.GetScaleSpiritLevel(11));
            // The only call in this wave with a nonzero fifth argument (15); the other four pass
            // 0.
            this.SpawnEnemySpirit("EvilBunny", 6, 4, 2, 15, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 6, 5, 2, 0, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Uses GetScaleSpiritLevel(1) plus a seventh argument of 3f, unlike the six-argument
            // level 11 calls around it. The same pairing recurs in waves four and six.
            this.SpawnEnemySpirit("Fury", 2, 1, 4, 0, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Magicat", 7, 3, 1, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 1, 3, 1, 13, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Magicat", 5, 4, 1, 7, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 1, 4, 1, 16, WSStatic.GetScaleSpiritLevel(11));
            // A seven-argument call with 2f that keeps level 11. The matching Level3 call passes
            // 10 as its first argument and level 20.
            this.SpawnEnemySpirit("Fury", 7, 5, 1, 7, WSStatic.GetScaleSpiritLevel(11), 2f);
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Wave four opens with the same GetScaleSpiritLevel(1) and 3f pairing, here for an
            // EvilBunny.
            this.SpawnEnemySpirit("EvilBunny", 2, 4, 1, 0, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("Leapie", 5, 2, 4, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("EvilBunny", 5, 2, 4, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 2, 1, 1, 15, WSStatic.GetScaleSpiritLevel(11));
            // These two Fury calls are identical apart from the fifth argument, 0 and 20.
            this.SpawnEnemySpirit("Fury", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 5, 5, 1, 20, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Six calls; the fifth arguments run upward from 0 to 11 in listing order.
            this.SpawnEnemySpirit("Leapie", 5, 4, 4, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 5, 4, 4, 2, WSStatic.GetScaleSpiritLevel(11));
            // Level3's copy of this wave adds a Leapie with arguments 1, 3, 4, 6 right after this
            // call, giving it seven calls against six here.
            this.SpawnEnemySpirit("Leapie", 1, 2, 4, 3, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 2, 4, 6, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 3, 4, 8, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 11, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Two EvilBunny calls identical apart from the fifth argument (0 and 8), both at level
            // 1 with 3f.
            this.SpawnEnemySpirit("EvilBunny", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("EvilBunny", 1, 4, 1, 8, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("EvilBunny", 7, 2, 1, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 8, WSStatic.GetScaleSpiritLevel(11));
            // Level3 follows this call with an extra Fury (1, 4, 4, 10), so its version of this
            // wave has eight calls against seven here.
            this.SpawnEnemySpirit("Leapie", 1, 3, 4, 9, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 7, 5, 1, 11, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // The largest batch in this method, with nine calls. Level3 adds a tenth, a Leapie
            // with arguments 1, 3, 4, 11.
            this.SpawnEnemySpirit("Fury", 1, 2, 4, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("EvilBunny", 1, 3, 4, 1, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 4, 4, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 5, 4, 3, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 4, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 1, 1, 4, 10, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 1, 4, 4, 12, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("EvilBunny", 1, 5, 4, 13, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 1, 1, 4, 14, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Level3's copy of this wave differs only in the GetScaleSpiritLevel argument and in
            // the Leapie below whose first argument is 3 here and 4 there.
            this.SpawnEnemySpirit("Leapie", 5, 2, 4, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 5, 2, 4, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 2, 3, 4, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Magicat", 2, 3, 4, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 3, 4, 2, 3, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 5, 5, 1, 4, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		// Final wave. No wait follows it, so _allWavesSpawned is set on the same resume that
		// requests this batch.
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 2, 3, 4, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 2, 3, 4, 2, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 3, 4, 1, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 2, 4, 15, 1, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 8, WSStatic.GetScaleSpiritLevel(11));
            // The one seven-argument call in this wave, first argument 10 with 2f. Level3 passes
            // level 20 for it.
            this.SpawnEnemySpirit("Fury", 10, 1, 1, 25, WSStatic.GetScaleSpiritLevel(11), 2f);
            this.SpawnEnemySpirit("Leapie", 4, 4, 4, 20, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Fury", 5, 4, 4, 22, WSStatic.GetScaleSpiritLevel(11));

			_currentWave = _waveCounter;
		}
		// Set as soon as the last batch has been requested, not when its enemies are gone; the
		// coroutine then ends.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Nine-wave schedule that mirrors Level3Easy call for call, apart from these changes. It uses
	/// GetScaleSpiritLevel 14 or 15 in place of 11 or 12, and level 20 for two Fury calls. Several
	/// calls have larger first arguments, and waves five, six, seven and nine each gain one extra
	/// call. The level 1 calls with 3f are kept unchanged.
	/// </summary>
	IEnumerator Level3()
	{
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		// Same opening batch as Level3Easy, with levels 14 and 15. BeginLevel is again set only in
		// this wave.
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 2, 1, 15, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 2, 2, 15, 0, WSStatic.GetScaleSpiritLevel(15));
            this.SpawnEnemySpirit("Leapie", 2, 3, 15, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 2, 4, 15, 0, WSStatic.GetScaleSpiritLevel(15));
            this.SpawnEnemySpirit("Leapie", 2, 5, 15, 0, WSStatic.GetScaleSpiritLevel(15));

			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 6, 1, 2, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 6, 2, 2, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 6, 3, 2, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("EvilBunny", 6, 4, 2, 15, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 6, 5, 2, 0, WSStatic.GetScaleSpiritLevel(14));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // GetScaleSpiritLevel(1) with 3f is kept from the easy schedule, while the rest of the
            // wave moves to level 14.
            this.SpawnEnemySpirit("Fury", 2, 1, 4, 0, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(14));
            // First argument 9 here and 7 on the next Magicat, against 7 and 5 in Level3Easy.
            this.SpawnEnemySpirit("Magicat", 9, 3, 1, 2, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 3, 1, 13, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Magicat", 7, 4, 1, 7, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 4, 1, 16, WSStatic.GetScaleSpiritLevel(14));
            // Level 20 with first argument 10, above the level 14 used by the rest of the wave.
            this.SpawnEnemySpirit("Fury", 10, 5, 1, 7, WSStatic.GetScaleSpiritLevel(20), 2f);
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("EvilBunny", 2, 4, 1, 0, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("Leapie", 5, 2, 4, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("EvilBunny", 5, 2, 4, 2, WSStatic.GetScaleSpiritLevel(14));
            // First argument 3, against 2 in the Level3Easy copy.
            this.SpawnEnemySpirit("Leapie", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 5, 5, 1, 20, WSStatic.GetScaleSpiritLevel(14));
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 5, 4, 4, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 5, 4, 4, 2, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 2, 4, 3, WSStatic.GetScaleSpiritLevel(14));
            // Added relative to Level3Easy, placing a Leapie and a Fury at the same second
            // argument (3) and fifth argument (6).
            this.SpawnEnemySpirit("Leapie", 1, 3, 4, 6, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 2, 4, 6, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 3, 4, 8, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 11, WSStatic.GetScaleSpiritLevel(14));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("EvilBunny", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("EvilBunny", 1, 4, 1, 8, WSStatic.GetScaleSpiritLevel(1), 3f);
            this.SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(14));
            // First argument 9, against 7 in Level3Easy.
            this.SpawnEnemySpirit("EvilBunny", 9, 2, 1, 2, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 8, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 3, 4, 9, WSStatic.GetScaleSpiritLevel(14));
            // Added relative to Level3Easy, between the Leapie and the final Fury.
            this.SpawnEnemySpirit("Fury", 1, 4, 4, 10, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 10, 5, 1, 11, WSStatic.GetScaleSpiritLevel(14));
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Fury", 1, 2, 4, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("EvilBunny", 1, 3, 4, 1, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 4, 4, 2, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 5, 4, 3, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 4, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 1, 4, 10, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 3, 4, 11, WSStatic.GetScaleSpiritLevel(14));
            // Added relative to Level3Easy, making this the ten-call batch of the method.
            this.SpawnEnemySpirit("Leapie", 1, 4, 4, 12, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("EvilBunny", 1, 5, 4, 13, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 1, 1, 4, 14, WSStatic.GetScaleSpiritLevel(14));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 5, 2, 4, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 5, 2, 4, 2, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Leapie", 2, 3, 4, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Magicat", 2, 3, 4, 2, WSStatic.GetScaleSpiritLevel(14));
            // First argument 4, against 3 in Level3Easy.
            this.SpawnEnemySpirit("Leapie", 4, 4, 2, 3, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 5, 5, 1, 4, WSStatic.GetScaleSpiritLevel(14));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 2, 3, 4, 0, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 2, 3, 4, 2, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 3, 4, 1, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 2, 4, 15, 1, WSStatic.GetScaleSpiritLevel(14));
            // Added relative to Level3Easy.
            this.SpawnEnemySpirit("Fury", 1, 5, 4, 3, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 1, 1, 4, 8, WSStatic.GetScaleSpiritLevel(14));
            // Level 20, matching the other raised Fury call in wave three.
            this.SpawnEnemySpirit("Fury", 10, 1, 1, 25, WSStatic.GetScaleSpiritLevel(20), 2f);
            this.SpawnEnemySpirit("Leapie", 4, 4, 4, 20, WSStatic.GetScaleSpiritLevel(14));
            this.SpawnEnemySpirit("Fury", 5, 4, 4, 22, WSStatic.GetScaleSpiritLevel(14));

			_currentWave = _waveCounter;
		}
		// Set after the ninth batch, as in Level3Easy.
		_allWavesSpawned = true;
	}

	/// <summary>
	/// Eleven-wave schedule built around GetScaleSpiritLevel(13). The fifth wave uses level 11 for
	/// four calls, and the last wave uses level 15 for all its calls. Unlike the two Level3
	/// schedules, no call here passes level 1.
	/// </summary>
	IEnumerator Level4Easy()
	{
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 3, 2, 2, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 9, 2, 1, 8, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Magicat", 6, 4, 1, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 2, 5, 1, 2, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 1, 1, 5, WSStatic.GetScaleSpiritLevel(13));

			// As in the other two schedules, BeginLevel is set only after the first batch.
			_playerController.BeginLevel = true;
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 9, 4, 1, 2, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 1, 2, 1, 4, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 3, 1, 6, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 1, 5, 1, 8, WSStatic.GetScaleSpiritLevel(13));
            // A Magicat with first argument 9 closes the wave, and its fifth argument of 10 is the
            // largest in this batch.
            this.SpawnEnemySpirit("Magicat", 9, 2, 1, 10, WSStatic.GetScaleSpiritLevel(13));

			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 2, 1, 2, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Magicat", 7, 1, 1, 6, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 2, 1, 2, 18, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Magicat", 3, 5, 1, 14, WSStatic.GetScaleSpiritLevel(13));
            // The only seven-argument call in this wave, first argument 10 with 2f.
            this.SpawnEnemySpirit("Fury", 10, 2, 1, 7, WSStatic.GetScaleSpiritLevel(13), 2f);

			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Ten calls in two groups of five. The first group uses fifth arguments of 2 or 4 and
            // the second group all use 24. Each group covers second arguments 1 through 5.
            this.SpawnEnemySpirit("Fury", 1, 1, 1, 4, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 2, 1, 2, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 3, 1, 4, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 5, 1, 2, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 4, 1, 4, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 1, 1, 24, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 1, 2, 1, 24, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 3, 1, 24, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 1, 5, 1, 24, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 1, 4, 1, 24, WSStatic.GetScaleSpiritLevel(13));

			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // The first two calls use level 13 like the rest of the method.
            this.SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 9, 2, 1, 2, WSStatic.GetScaleSpiritLevel(13));
            // These four calls copy Level3Easy's second wave, levels included, leaving out its
            // Fury. That makes this wave mix levels 13 and 11.
            this.SpawnEnemySpirit("Leapie", 6, 1, 2, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 6, 3, 2, 0, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("EvilBunny", 6, 4, 2, 15, WSStatic.GetScaleSpiritLevel(11));
            this.SpawnEnemySpirit("Leapie", 6, 5, 2, 0, WSStatic.GetScaleSpiritLevel(11));
			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            this.SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 9, 2, 1, 2, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 3, 3, 2, 4, WSStatic.GetScaleSpiritLevel(13));
            // The only seven-argument call in this wave, passing 2f at level 13.
            this.SpawnEnemySpirit("Magicat", 7, 5, 2, 2, WSStatic.GetScaleSpiritLevel(13), 2f);
			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Two calls sharing first, second and third arguments (4, 1, 4), separated only by the
            // fifth argument, 0 and 2.
            this.SpawnEnemySpirit("Leapie", 4, 1, 4, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 4, 1, 4, 2, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 1, 3, 1, 10, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 9, 3, 1, 12, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Magicat", 4, 5, 4, 9, WSStatic.GetScaleSpiritLevel(13));

			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Three Leapie calls whose third arguments step 15, 16 and 17; nowhere else in the
            // file does that argument exceed 15.
            this.SpawnEnemySpirit("Leapie", 2, 1, 15, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 2, 4, 16, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 2, 5, 17, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 4, 1, 1, 17, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 4, 2, 1, 19, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 4, 3, 1, 21, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Magicat", 4, 5, 1, 25, WSStatic.GetScaleSpiritLevel(13));

			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // The shortest batch in the method, at three calls. The Fury with fifth argument 10 is
            // listed before the calls using 0 and 2.
            this.SpawnEnemySpirit("Fury", 10, 3, 1, 10, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 4, 4, 4, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("EvilBunny", 4, 4, 4, 2, WSStatic.GetScaleSpiritLevel(13));

			_currentWave = _waveCounter;
		}

		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // Three calls share fifth argument 0, and the two Fury calls at the end share 12.
            this.SpawnEnemySpirit("Fury", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Magicat", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Leapie", 4, 5, 2, 0, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 4, 1, 12, WSStatic.GetScaleSpiritLevel(13));
            this.SpawnEnemySpirit("Fury", 1, 2, 1, 12, WSStatic.GetScaleSpiritLevel(13));

			_currentWave = _waveCounter;
		}
		while (_currentWave == _waveCounter) yield return _waitForSeconds;
		if (_currentWave != _waveCounter)
		{
            // The last wave raises every call to level 15. This Leapie passes 15 as its first
            // argument, the largest first argument anywhere in the file.
            this.SpawnEnemySpirit("Leapie", 15, 4, 2, 0, WSStatic.GetScaleSpiritLevel(15));
            this.SpawnEnemySpirit("Leapie", 3, 1, 1, 0, WSStatic.GetScaleSpiritLevel(15));
            this.SpawnEnemySpirit("EvilBunny", 3, 2, 1, 4, WSStatic.GetScaleSpiritLevel(15));
            this.SpawnEnemySpirit("Fury", 3, 3, 1, 8, WSStatic.GetScaleSpiritLevel(15));
            this.SpawnEnemySpirit("Magicat", 6, 5, 1, 15, WSStatic.GetScaleSpiritLevel(15));

			_currentWave = _waveCounter;
		}

		// Set directly after the eleventh batch is requested; no further wait follows.
		_allWavesSpawned = true;
	}
}
