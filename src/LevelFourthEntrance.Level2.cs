/*
 * Runs this level's seventeen spawn waves as a coroutine. It polls until _waveCounter moves away
 * from _currentWave, requests a fixed batch of enemies through SpawnEnemySpirit, then copies
 * _waveCounter into _currentWave so the next poll waits for another change. The two counters carry
 * the wave handshake: something outside this method advances _waveCounter, and this method only
 * catches up to it. The first batch also sets the player controller's BeginLevel flag, and after
 * the seventeenth batch the method sets _allWavesSpawned and ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// Each wave is a wait loop followed by a spawn block, written out in sequence, so wave order
    /// is position in this method. Adding or reordering a wave means moving a whole pair, and the
    /// wave count is the number of pairs rather than a stored constant.
    /// </summary>
    IEnumerator Level2()
    {
        // Nothing spawns until _waveCounter differs from _currentWave, so if both start equal the
        // level stays empty until _waveCounter is changed from outside this method. If they
        // already differ when the coroutine starts, the first batch spawns on the first step
        // without waiting.
        while (_currentWave == _waveCounter)
        {
            // Yielding _waitForSeconds between checks means a change to _waveCounter is only
            // noticed when the coroutine resumes after that wait, not at the moment it happens.
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Every SpawnEnemySpirit call passes a name, two ints, two floats and the result of
            // WSStatic.GetScaleSpiritLevel(31), so changing that level value means editing each
            // call. Across all waves the third argument is always between 1 and 5, and each wave
            // uses every value from 1 to 5 at least once. The fifth argument written as - 0f
            // compares equal to 0f.
            SpawnEnemySpirit("Leapie", 10, 1, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 4, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("EvilBunny", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            // BeginLevel is set only here, after the first batch is requested and before the wave
            // is marked handled; later waves leave it untouched.
            _playerController.BeginLevel = true;
            // Copying rather than incrementing means each block consumes one change of any size.
            // If _currentWave is 3 and _waveCounter jumps to 5 before the next poll, only one
            // batch spawns, _currentWave becomes 5, and the next loop waits for a further change.
            _currentWave = _waveCounter;
        }

        // The same wait-then-spawn pattern repeats before each of the remaining sixteen batches.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 20, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("RoboRocketeer", 5, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            // Only a few calls pass a nonzero fifth argument: 10f, 15f, 20f, and the 15f to 23f
            // values in the two staggered batches. All the rest pass - 0f.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Magicat", 4, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // SkeletonIceMage and MysticSquirrel alternate here. The ninth and thirteenth batches
            // reuse this mix with different second and third arguments.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This batch spawns only MysticSquirrel, split over five calls whose second argument
            // alternates 10, 4, 10, 4, 10.
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("RoboRocketeer", 10, 2, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("RoboRocketeer", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 4, 5, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            // Third argument 5 appears twice in this batch: once with - 0f and once with 20f as
            // the fifth argument.
            SpawnEnemySpirit("Leapie", 20, 5, 2f, 20f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 4, 1, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Four of the five calls here use SkeletonDragon; the single MysticSquirrel call takes
            // third argument 3.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This staggered batch has ten calls. The first five use second argument 1, third
            // argument 1 to 5, and a fourth argument falling by 2 (21, 19, 17, 15, 13). The next
            // five repeat third arguments 1 to 5 with fourth argument 1f and a fifth argument
            // falling by 2 from 23f to 15f.
            SpawnEnemySpirit("Leapie", 1, 1, 21f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 1, 2, 19f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 1, 3, 17f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 1, 4, 15f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 1, 5, 13f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 4, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This batch uses the same five names in the same order as the first batch, with
            // SkeletonDragon again given fifth argument 10f; only the ints differ.
            SpawnEnemySpirit("Leapie", 15, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("EvilBunny", 4, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 15, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 15, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 4, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Magicat", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // SkeletonHellhound first appears in this batch and appears once more, in the last
            // one.
            SpawnEnemySpirit("Leapie", 10, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 2, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("RoboRocketeer", 10, 1, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 2f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This batch has the same staggered layout as the earlier ten-call batch. The
            // difference is that the second argument of the first five calls alternates 1, 2, 1,
            // 2, 1, and the last five mix Leapie, MysticSquirrel and RoboRocketeer.
            SpawnEnemySpirit("Leapie", 1, 1, 21f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 2, 2, 19f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 1, 3,  17f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 2, 4, 15f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 1, 5, 13f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 4, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("Leapie", 4, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("RoboRocketeer", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This is the last batch, and no wait follows it.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("RoboRocketeer", 10, 4, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, - 0f, WSStatic.GetScaleSpiritLevel(31));
            _currentWave = _waveCounter;
        }

        // This flag is set right after the seventeenth batch is requested, without waiting for
        // another _waveCounter change. It records that every spawn call has been issued, not that
        // the spawned enemies are gone. The coroutine then finishes, so later changes to
        // _waveCounter spawn nothing from this method.
        _allWavesSpawned = true;
    }
}
