/*
 * Drives one level's enemy waves as a coroutine. It sleeps in a polling loop until _waveCounter
 * moves away from _currentWave, spawns a fixed batch through SpawnEnemySpirit, then copies
 * _waveCounter into _currentWave so the next poll waits again. Those two fields are the only
 * handshake with the rest of the class, so whatever advances _waveCounter decides when each of the
 * seventeen batches appears. The first batch also sets _playerController.BeginLevel, and after the
 * last batch _allWavesSpawned is set and the coroutine ends.
 */
using System.Collections;
using UnityEngine;

public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// As an iterator, none of this body runs until the returned IEnumerator is enumerated, and it
    /// then advances one yield at a time, so calling Level3() alone spawns nothing. Every wave has
    /// the same wait, spawn and re-arm shape, so a wave is added by copying one whole block before
    /// the final flag.
    /// </summary>
    IEnumerator Level3()
    {
        // Each pass hands _waitForSeconds back to whatever drives the enumerator, so a change to
        // _waveCounter is only noticed on the next resume after it happens. If the two fields
        // already differ when the coroutine starts, the loop is skipped and the first wave spawns
        // on the first step.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // No yield sits between the loop exit and this test, so it always passes here, and the
        // same holds for every later wave block.
        if (_currentWave != _waveCounter)
        {
            // All calls in a batch run back to back within one resume. Every call in this method
            // passes WSStatic.GetScaleSpiritLevel(32), evaluated again for each call, and a final
            // 1. Only the name and the four integers after it vary.
            SpawnEnemySpirit("Leapie", 100, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            // This is the only call in this batch with a nonzero fifth argument (10); the other
            // four calls pass 0.
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1, 10, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 4, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            // BeginLevel is set only in this first batch, after its spawns are issued; later waves
            // leave it untouched.
            _playerController.BeginLevel = true;
            // The wait is re-armed by copying, not incrementing. If _waveCounter advanced twice
            // while the loop slept, say from 1 to 3, one batch spawns and _currentWave becomes 3,
            // so the skipped step does not trigger a second batch.
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            // EvilBunny here and in the next two batches passes 7 as its fifth argument, while
            // every other call in those three batches passes 0.
            SpawnEnemySpirit("EvilBunny", 4, 4, 1, 7, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Magicat", 4, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // The third batch reuses the second batch's EvilBunny and Magicat entries but swaps their
        // third arguments, 3 and 2 instead of 4 and 5.
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("RoboRocketeer", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 4, 3, 1, 7, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Magicat", 4, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 10, 4, 1, 7, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Magicat", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // These four Leapie calls pass 1 as the first integer and a descending third integer
            // (19, 17, 15, 13) while the second integer climbs from 2 to 5. The same pattern
            // recurs in the eighth and thirteenth batches.
            SpawnEnemySpirit("Leapie", 1, 2, 19, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 15, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            // These five SkeletonDragon calls differ only in the second integer, 1 through 5, and
            // all pass 20 as the fifth. Batches six, seven, nine and sixteen repeat this
            // one-call-per-value layout with other kinds.
            SpawnEnemySpirit("SkeletonDragon", 15, 1, 1, 20, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1, 20, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1, 20, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1, 20, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1, 20, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("MysticSquirrel", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The eighth batch adds a Leapie call with second integer 1 that shares the third
            // integer 19 with the call after it, where the fifth batch's run starts at 2.
            SpawnEnemySpirit("Leapie", 1, 1, 19, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 19, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 15, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            // From this batch on, the only nonzero fifth integer is 3. It is used here and in
            // batches nine, thirteen, fourteen and fifteen.
            SpawnEnemySpirit("RoboRocketeer", 15, 1, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 2, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 3, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 4, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 5, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 15, 1, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 15, 2, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 15, 3, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 15, 4, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 15, 5, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The tenth batch alternates SkeletonIceMage and SkeletonDragon across second integers
            // 1 to 5.
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // SneakyCat is spawned only in this eleventh batch. The Leapie calls after it pass 1
            // for both the first and third integers, unlike the descending runs used elsewhere.
            SpawnEnemySpirit("SneakyCat", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 15, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            // The last two calls of the twelfth batch pass 2 as the first integer, where the rest
            // of the batch passes 15.
            SpawnEnemySpirit("SkeletonIceMage", 2, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 2, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 15, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            // SkeletonHellhound appears only in this thirteenth batch, sharing the fifth integer 3
            // with the SkeletonDragon call above it.
            SpawnEnemySpirit("SkeletonHellhound", 4, 4, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 10, 1, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 4, 2, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 3, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("EvilBunny", 4, 4, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 5, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The fifteenth batch has only three calls. Its Leapie entry passes 45, the largest
            // first integer after the 100 in the first batch.
            SpawnEnemySpirit("Leapie", 45, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 3, 1, 3, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // In this final batch the _currentWave update still runs, but no later loop waits on
            // it.
            SpawnEnemySpirit("Leapie", 15, 1, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1, 0, WSStatic.GetScaleSpiritLevel(32), 1);
            _currentWave = _waveCounter;
        }

        // This line is reached in the same resume that spawns the seventeenth batch, and the
        // coroutine then finishes. Before that point this method never sets the flag.
        _allWavesSpawned = true;
    }
}
