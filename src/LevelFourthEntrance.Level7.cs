/*
 * Runs a level's enemy waves as a Unity coroutine, spawning eighteen fixed batches of enemies in
 * order, one batch for each change of the shared wave counter. The state lives on the partial
 * LevelManager subclass: _waveCounter is advanced outside this method, and _currentWave records
 * the value that was last handled. Before each batch the coroutine polls, yielding
 * _waitForSeconds, until the two values differ. It then issues that batch's SpawnEnemySpirit calls
 * and copies _waveCounter into _currentWave, which re-arms the next wait. After the last batch it
 * raises _allWavesSpawned and the iterator ends.
 */
using UnityEngine;
using System.Collections;

public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// Each step is a wait loop followed by a spawn block, so a wave can only start after the one
    /// before it has synced _currentWave. If _waveCounter never moves away from _currentWave, the
    /// first loop yields forever and nothing spawns. Every spawn call passes the same
    /// WSStatic.GetScaleSpiritLevel(36) scale, evaluated again on each call, so changing this
    /// level's scale means editing every call.
    /// </summary>
    private IEnumerator Level7() {
        // The counters are compared only when the coroutine resumes after each _waitForSeconds
        // yield. A change to _waveCounter is therefore noticed on the next resume, not on the
        // frame it happens.
        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
        // The loop above exits only when the counters differ, so this block runs each time control
        // reaches it. All calls inside run one after another, with no yield between them.
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("RoboGuard", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(36), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
            // This is the second Leapie call in this batch and uses different second and third
            // arguments, so the two calls are separate requests rather than duplicates.
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f);

            // Set only after the first batch has been requested. It is not set again in any later
            // wave, so a value reset elsewhere stays reset for the rest of this coroutine.
            _playerController.BeginLevel = true;

            // Copying the counter, instead of adding one, absorbs any number of increments. For
            // example, if _waveCounter goes from 3 to 5 during one wait, only this one batch
            // spawns, and the next loop waits for a value other than 5.
            _currentWave = _waveCounter;
        }

        // Every later wave repeats this same wait-then-spawn shape. Removing the sync line from
        // any block would let the next loop pass immediately and spawn two batches in the same
        // resume.
        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
			// The second batch has seven calls, and Leapie appears twice with different arguments.
			SpawnEnemySpirit("Leapie", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			SpawnEnemySpirit("SkeletonDragon", 5, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(36), 1f);
			SpawnEnemySpirit("RoboGuard", 4, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(36), 1f);
			SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 4, 4, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 4, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// CyborgBabyDragon first appears in this batch, in two calls that differ in their
			// third and fifth arguments.
			SpawnEnemySpirit("CyborgBabyDragon", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 4, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 4, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("CyborgBabyDragon", 4, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// The four calls with a second argument of 1 use third arguments 1, 2, 4 and 5. The
			// five calls after them all pass 15f as the fifth argument and together cover third
			// arguments 1 to 5.
			SpawnEnemySpirit("RoboGuard", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 1, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 4, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// The two MysticSquirrel calls match in name and second argument and differ only in
			// their third and fifth arguments, 1 with 5f and 5 with 8f.
			SpawnEnemySpirit("CyborgBabyDragon", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 4, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 4, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 4, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("CyborgBabyDragon", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 4, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// A second argument of 45 is the largest in this coroutine. It also appears with
			// Leapie in the next batch and with RoboGuard in the fourteenth.
			SpawnEnemySpirit("RoboGuard", 45, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// This batch has the same shape as the previous one: a 45 call followed by four calls
			// of 10. Leapie takes RoboGuard's place, and RoboRocketeer takes SkeletonIceMage's.
			SpawnEnemySpirit("Leapie", 45, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// Every call in this batch passes 15, 1f and 0f, and the third arguments run 1 to 5
			// once each. The three middle calls all use Leapie.
			SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// This batch has the same uniform shape as the previous one. SkeletonHellhound and
			// EvilBunny make their first calls in this coroutine here.
			SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("EvilBunny", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// This batch again uses 15, 1f and 0f with third arguments 1 to 5. Leapie fills both 1
			// and 5.
			SpawnEnemySpirit("Leapie", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("EvilBunny", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// Calls come in pairs that share the second, third and fourth arguments, 8 and 4f,
			// with fifth arguments 0f then 2f. The two single calls use 15 with third arguments 2
			// and 4.
			SpawnEnemySpirit("Leapie", 8, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 8, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 8, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 8, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 8, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 8, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// The pairing matches the previous batch. SkeletonDragon replaces MysticSquirrel in
			// the two calls of 15, and RoboRocketeer is paired with Leapie at third argument 5.
			SpawnEnemySpirit("Leapie", 8, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 8, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 8, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 8, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 8, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 8, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// The first three calls use fourth arguments of 2f, 5f and 10f. The last four share 4,
			// 1f and 15f, with third arguments 1, 2, 3 and 5.
			SpawnEnemySpirit("Leapie", 10, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 15, 2, 5f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 10, 3, 10f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 4, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// Fury, SneakyCat and Magicat are called only in this batch. Fury appears four times,
			// with third arguments 1, 4, 5 and again 4 and 5 in the calls that pass 15f.
			SpawnEnemySpirit("Fury", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 45, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SneakyCat", 1, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Fury", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Fury", 1, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Magicat", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Fury", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 4, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Fury", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// The batch alternates SkeletonDragon and RoboRocketeer across third arguments 1 to 5,
			// all with 15, 1f and 0f.
			SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// Five single calls with a fifth argument of 0f cover third arguments 1 to 5. Five
			// calls of 15 with a fifth argument of 1f then cover the same range again.
			SpawnEnemySpirit("RoboGuard", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 15, 1, 1f, 1f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 15, 2, 1f, 1f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 15, 3, 1f, 1f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 15, 4, 1f, 1f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 15, 5, 1f, 1f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// This batch has the same layout as the previous one, but the names differ, and the
			// calls of 15 pass 0f instead of 1f as the fifth argument.
			SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("EvilBunny", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) {
           yield return _waitForSeconds;
        }
		if (_currentWave != _waveCounter) {
			// This is the largest batch, with fifteen calls in three groups of five. The groups
			// pass fifth arguments of 9f, 0f and 18f, and each group covers third arguments 1 to 5
			// once. They are issued in the listed order, with the 9f group first.
			SpawnEnemySpirit("Leapie", 7, 1, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 7, 2, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 7, 3, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonDragon", 7, 4, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("Leapie", 7, 5, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 7, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 7, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonIceMage", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("MysticSquirrel", 7, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 7, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 7, 1, 1f, 18f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboRocketeer", 7, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("RoboGuard", 7, 3, 1f, 18f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 7, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(36), 1f );
			SpawnEnemySpirit("SkeletonHellhound", 7, 5, 1f, 18f, WSStatic.GetScaleSpiritLevel(36), 1f );
			_currentWave = _waveCounter;
        }

		// Raised as soon as the final batch's calls return. This method waits for nothing else
		// before setting it, and it never clears it.
		_allWavesSpawned = true;
	}
}
