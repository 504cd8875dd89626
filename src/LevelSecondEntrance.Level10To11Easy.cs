/*
 * Scripts two levels as coroutines that release enemies in fixed batches, one batch each time the
 * shared wave counter changes. Each coroutine alternates two steps. A polling loop yields
 * _waitForSeconds while _currentWave still equals _waveCounter. A block then issues a list of
 * SpawnEnemySpirit calls and copies _waveCounter into _currentWave to arm the next wait. The
 * coroutines never advance themselves: other code must change _waveCounter once for each of the
 * fifteen batches in either level. The first batch of each level also sets
 * _playerController.BeginLevel, and each coroutine sets _allWavesSpawned after its last batch.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

public partial class LevelSecondEntrance : LevelManager
{

    /// <summary>
    /// Runs fifteen batches for this level, passing GetScaleSpiritLevel either 17 or 18 in each
    /// call. As an iterator, none of its body runs until it is iterated, so it does nothing unless
    /// started as a coroutine. Each step runs from one yield to the next, so a whole batch of spawn
    /// calls is issued within a single step.
    /// </summary>
    private IEnumerator Level10()
    {
        // If _waveCounter already differs from _currentWave when the coroutine starts, this loop
        // is skipped and batch one spawns on the very first step with no yield.
        while (_currentWave == _waveCounter)
        {
            // Yields the shared _waitForSeconds object between checks, so the counter is polled at
            // that pace rather than the coroutine being signalled when it changes.
            yield return _waitForSeconds;
        }

        // This test repeats the loop's exit condition, so it holds whenever control reaches it,
        // and the batch runs once per observed counter change.
        if (_currentWave != _waveCounter)
        {
            // Every call in this file passes 1.0f as its last argument, and the second integer
            // only takes values from 1 to 5.
            SpawnEnemySpirit("Fury", 5, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 2, 5.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 6, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 5, 4, 5.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            // BeginLevel is set only in this first batch, after its five spawn calls have been
            // issued.
            _playerController.BeginLevel = true;
            // Copying the counter rather than incrementing means a counter that jumped several
            // steps still yields one batch. With _currentWave 2 and _waveCounter 4, this batch
            // spawns once, _currentWave becomes 4, and the next batch waits for a further change.
            // Without this line, the next loop would exit at once and every later batch would
            // spawn in the same step.
            _currentWave = _waveCounter;
        }
        // Every following wait-and-spawn pair has this same shape; only the spawn list differs.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Second batch has five calls: MysticSquirrel and Magicat use scale level 18, while
            // Leapie, Fury and EvilBunny use 17.
            SpawnEnemySpirit("Leapie", 2, 4, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 8, 5, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Fury", 8, 4, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Third batch has seven calls; the two Leapie calls use level 17 and the rest use 18.
            SpawnEnemySpirit("Fury", 5, 2, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 3, 2.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 1, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 2.0f, 6.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Fury", 4, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The first five calls step the second integer from 1 to 5 while the fifth argument
            // rises by 2 each time, from 0 to 8. The next three pass 13, 16 and 18 with second
            // integers 3, 4 and 5.
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 4, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Fury", 5, 3, 1.0f, 13.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1.0f, 16.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            // This is the only call in this batch using scale level 17.
            SpawnEnemySpirit("EvilBunny", 5, 5, 1.0f, 18.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 2, 2.0f, 20.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Four calls; the EvilBunny entry has the largest first integer in the batch, at 10.
            SpawnEnemySpirit("Leapie", 2, 3, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 6, 3, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 4.0f, 3.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 10, 5, 3.0f, 6.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Six calls, all at scale level 18.
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 2, 4.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 2, 4, 1.0f, 3.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 2, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five calls whose fifth arguments are all 7 or 8.
            SpawnEnemySpirit("Fury", 4, 1, 1.0f, 7.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 7, 3, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 2, 1.0f, 7.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Magicat", 7, 4, 2.0f, 7.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Six calls; the two calls with a third argument of 5.0f both pass 2.0f as their
            // fifth.
            SpawnEnemySpirit("Magicat", 4, 1, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Leapie", 7, 1, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 2, 2.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Magicat", 8, 2, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Fury", 5, 5, 5.0f, 2.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Magicat", 4, 4, 5.0f, 2.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 4, 4, 3.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 8, 3, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 8, 2, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            // This is the only call in the batch with a third argument of 10.0f.
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 10.0f, 17.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Leapie passes 10 as its first integer, the largest in this batch; the fifth
            // arguments run 0, 0, 5, 10, 15.
            SpawnEnemySpirit("Leapie", 10, 4, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 6, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 1, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five calls alternating Leapie at level 18 with EvilBunny at level 17.
            SpawnEnemySpirit("Leapie", 2, 2, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 3, 2.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 4, 2.0f, 4.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Every call in this batch uses scale level 17.
            SpawnEnemySpirit("Magicat", 5, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 2, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 5, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Three calls; the first integer 15 is the largest value in that position anywhere in
            // this method.
            SpawnEnemySpirit("Leapie", 15, 1, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Same three kinds and the same third and fifth arguments as the previous batch, with
            // different first and second integers.
            SpawnEnemySpirit("Leapie", 7, 5, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Final batch repeats the fourth batch's staircase: Leapie in all five calls, second
            // integer 1 to 5, fifth arguments 0, 2, 4, 6, 8. Four calls with fifth arguments
            // between 13 and 15 follow.
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("Fury", 4, 3, 1.0f, 13.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(17), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(18), 1.0f);
            // No loop follows this assignment, so later counter changes spawn nothing more from
            // this coroutine.
            _currentWave = _waveCounter;
        }
        // Reached in the same step as the last batch, straight after it. The coroutine then
        // finishes, so _allWavesSpawned turns true only once all fifteen batches have been issued.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Same wait-and-spawn structure as Level10, with fifteen batches of its own, but every call
    /// passes GetScaleSpiritLevel(16).
    /// </summary>
    private IEnumerator Level11Easy()
    {
        // As in Level10, this first wait holds the opening batch until _waveCounter moves away
        // from _currentWave.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Opening batch: two MysticSquirrel calls that differ only in the second integer, 2
            // and 4.
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 1, 5.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 5, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            // Set only here in this method, after the opening batch's calls.
            _playerController.BeginLevel = true;
            // Re-arms the next wait; dropping it would let all remaining batches spawn in this
            // same step.
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Second batch: two Magicat calls identical apart from second integers 1 and 5.
            SpawnEnemySpirit("Magicat", 3, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 2, 3, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Six calls, one per second integer except 2, which gets both a Leapie and a
            // MysticSquirrel call.
            SpawnEnemySpirit("Leapie", 3, 1, 2.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 7, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 3, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 2.0f, 1.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 3, 5, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Four calls share 4.0f as the third argument, pairing second integers 3 and 5 with
            // fifth arguments 0 and 2.
            SpawnEnemySpirit("Fury", 3, 3, 4.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 4, 5, 4.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 3, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five Leapie calls identical except for the second integer, 1 to 5, all with third
            // argument 15.0f. Five Magicat calls follow with fifth arguments of 15 or 17.
            SpawnEnemySpirit("Leapie", 1, 1, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 2, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 1, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 4, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five calls, one for each second integer from 1 to 5.
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 2, 5, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five Fury calls step the second integer from 1 to 5 while the fifth argument climbs
            // by 5, from 0 to 20.
            SpawnEnemySpirit("Fury", 4, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 2, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 4, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 4, 5, 1.0f, 20.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 22.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Same pattern as the fifth batch: Leapie at 15.0f on each second integer, then
            // MysticSquirrel at fifth arguments 15 or 17. Here the Leapie fifth arguments
            // alternate 0 and 5.
            SpawnEnemySpirit("Leapie", 1, 1, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 15.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 15.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 5, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five calls, again one per second integer.
            SpawnEnemySpirit("Fury", 7, 1, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 7, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // One call per second integer; only the EvilBunny call uses a third argument of 10.0f.
            SpawnEnemySpirit("Leapie", 5, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 5, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 2, 3, 10.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Again five Leapie calls at 15.0f across second integers 1 to 5, followed by
            // EvilBunny and Magicat calls at fifth arguments 15 or 17.
            SpawnEnemySpirit("Leapie", 1, 1, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 3, 15.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 15.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 15.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 1, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 1, 2, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 3, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // One call per second integer, with fifth arguments 2, 4, 4, 15, 15.
            SpawnEnemySpirit("Magicat", 4, 1, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // One call per second integer; the two calls on integers 1 and 5 share fifth argument
            // 15.
            SpawnEnemySpirit("Leapie", 7, 3, 2.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 7, 4, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 3, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Staircase batch: second integer 1 to 5 with fifth argument 0 to 8 in steps of 2,
            // then four calls at 13 to 15. It matches Level10's last batch except for the first
            // integers and scale level.
            SpawnEnemySpirit("Leapie", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Fury", 2, 3, 1.0f, 13.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Last batch uses the staircase with Magicat instead of Leapie, then three more calls
            // at fifth arguments 14, 15 and 21.
            SpawnEnemySpirit("Magicat", 1, 1, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 1, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 1, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 1, 4, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Magicat", 1, 5, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 3, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            SpawnEnemySpirit("Leapie", 6, 2, 1.0f, 21.0f, WSStatic.GetScaleSpiritLevel(16), 1.0f);
            // No wait follows this assignment.
            _currentWave = _waveCounter;
        }
        // Set straight after the fifteenth batch in the same step; the coroutine then ends.
        _allWavesSpawned = true;
    }
}
