/*
 * Drives two fifteen-group enemy spawn sequences, Level4Easy and Level4, each written as an
 * iterator that requests one group of spawns per change it sees in _waveCounter. Each group waits
 * until _waveCounter no longer equals _currentWave, calls SpawnEnemySpirit for its enemies, then
 * copies _waveCounter into _currentWave so the next group waits for the following change. Neither
 * method writes _waveCounter, so progress depends on it being changed from outside them. The two
 * methods make the same calls in the same order, with the same enemy names and the same second,
 * third, fourth and last arguments. Only the first number and the value passed to
 * WSStatic.GetScaleSpiritLevel differ, and where the first number differs it is larger in Level4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LevelThirdEntrance : LevelManager
{
    #region Easy

    /// <summary>
    /// Easy variant: every spawn here passes WSStatic.GetScaleSpiritLevel(17), called afresh for
    /// each spawn, and the body only advances when whatever iterates it, such as Unity's coroutine
    /// runner, resumes it.
    /// </summary>
    IEnumerator Level4Easy()
    {
        // Polls rather than blocks: while the two counters still match, it yields the shared
        // _waitForSeconds and re-tests after resuming, so how soon a group follows a change
        // depends on that field. For example, with both counters at 0, the loop keeps yielding
        // until _waveCounter becomes 1, then falls through to the spawns.
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // All four calls run within one resumption, so every request in a group is issued
            // before the iterator yields again.
            SpawnEnemySpirit("Leapie", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            // Set only here, after the opening group's spawns have been requested, so BeginLevel
            // turns true when the first wave starts rather than when the method begins; no later
            // group touches it.
            _playerController.BeginLevel = true;
            // Syncing _currentWave to the value that ended the wait re-arms the next loop. If
            // _waveCounter jumped by two between checks, say from 0 to 2, this block still runs
            // once, _currentWave becomes 2, and the next group waits for a further change, so that
            // jump produces only one group's spawns.
            _currentWave = _waveCounter;
		}

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Three single Leapie calls on second arguments 2, 4 and 3 come first, then
            // MysticSquirrel calls on the same three; across both methods the second argument
            // always lies between 1 and 5.
            SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            // Level4 passes 9 as the first number for these three MysticSquirrel calls instead of
            // 5; every other argument matches.
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Five Fury calls sweep second arguments 1 through 5 with fourth argument 0, and the
            // next five repeat that sweep with fourth argument 15, alternating EvilBunny and
            // Magicat. This group is the same in Level4 apart from the level value.
            SpawnEnemySpirit("Fury", 1, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Fury", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Fury", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Fury", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Fury", 1, 5, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Magicat", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Magicat", 3, 4, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // The two outer Leapie calls use 2 and 5 here against 10 and 10 in Level4, and the
            // Leapie at second argument 4 uses 1 against 3.
            SpawnEnemySpirit("Leapie", 2, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // This group mixes third arguments 1 and 5; across both methods the third argument
            // takes only the values 1, 2, 4, 5 and 13. Level4 raises both Fury first numbers from
            // 5 to 10 and the Leapie one from 3 to 5.
            SpawnEnemySpirit("Fury", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("SkeletonIceMage", 3, 2, 5, 3, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Magicat", 3, 3, 5, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 3, 4, 5, 5, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Fury", 5, 5, 1, 25, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Five Leapie calls with third argument 13 sweep second arguments 1 to 5, with first
            // numbers alternating 2, 1, 2, 1, 2. Level4 uses 2 for all five and also raises both
            // MysticSquirrel first numbers below from 1 to 3.
            SpawnEnemySpirit("Leapie", 2, 1, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 3, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 5, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Fury", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Magicat", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 1, 3, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 1, 5, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // One of the smaller groups, with three calls; Level4 raises both Leapie first numbers
            // from 1 to 2.
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 2, 10, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 2, 10, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Fury and Leapie both use first number 7 here against 20 in Level4, which is the
            // largest first number in either method.
            SpawnEnemySpirit("Fury", 7, 5, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 7, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            // Level4 passes 9 to all three of these calls, where this method uses 5, 5 and 7.
            SpawnEnemySpirit("EvilBunny", 5, 1, 1, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 7, 3, 1, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // The SkeletonIceMage first number is 8 here and 10 in Level4. The Leapie at second
            // argument 1 goes from 2 to 4, while the one at 4 stays at 3.
            SpawnEnemySpirit("SkeletonIceMage", 8, 3, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 1, 2, 10, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 3, 4, 2, 10, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Paired calls share second arguments 4 and 5 and third argument 4, with Leapie at
            // fourth argument 0 and MysticSquirrel at 2. In Level4 the two Leapie calls and the
            // first EvilBunny call rise from 2 to 4.
            SpawnEnemySpirit("Leapie", 2, 4, 4, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 4, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 5, 4, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 4, 2, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 2, 2, 2, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 4, 3, 2, 7, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Four EvilBunny calls alternate fourth arguments 0 and 5 across second arguments 2 to
            // 5. Level4 doubles the SkeletonIceMage first number from 5 to 10 and lifts the middle
            // two EvilBunny calls from 2 to 4.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 4, 2, 2, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 2, 3, 2, 5, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 2, 4, 2, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 4, 5, 2, 5, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Same shape as the sixth group, except the Leapie alternation starts at 1 instead of
            // 2 and EvilBunny fills the second and fourth slots. Level4 makes all five Leapie
            // calls 2 and both EvilBunny calls 3.
            SpawnEnemySpirit("Leapie", 1, 1, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 1, 2, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 1, 4, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // This Fury call and its counterpart in Level4 are the only spawns in their methods
            // whose last argument is 2 rather than 1. Level4 also raises Fury and Leapie from 7 to
            // 20 and the middle MysticSquirrel from 1 to 3.
            SpawnEnemySpirit("Fury", 7, 4, 1, 0, WSStatic.GetScaleSpiritLevel(17), 2);
            SpawnEnemySpirit("Leapie", 7, 2, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 5, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 1, 3, 5, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 5, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Last group; Level4 doubles SkeletonIceMage to 10 and raises the Leapie calls at
            // second arguments 2 and 4 from 2 to 4.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 2, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 5, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 2, 0, WSStatic.GetScaleSpiritLevel(17), 1);
            SpawnEnemySpirit("EvilBunny", 4, 5, 2, 5, WSStatic.GetScaleSpiritLevel(17), 1);
            _currentWave = _waveCounter;
        }
        // Reached right after the last group's calls are issued, so the flag means every group has
        // been requested, not that the spawned enemies are gone. If _waveCounter stops changing
        // before the fifteenth group, the iterator stays in a wait loop and this line is never
        // reached.
        _allWavesSpawned = true;
    }

    #endregion

    /// <summary>
    /// Normal variant: the same fifteen groups, with every spawn passing
    /// WSStatic.GetScaleSpiritLevel(22) instead of 17; the per-group first-number differences are
    /// noted on the matching easy groups.
    /// </summary>
    IEnumerator Level4()
    {
        // Each wait yields _waitForSeconds and re-tests only after resuming, so a change that is
        // undone before the next check, for example 3 to 4 and back to 3, is never seen and no
        // group runs for it.
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        // Only inequality is tested, so a _waveCounter that moved down rather than up would also
        // start this group.
        if (_currentWave != _waveCounter)
        {
            // The opening group uses the same calls and first numbers as the easy opening group;
            // only the level value differs.
            SpawnEnemySpirit("Leapie", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            // Raised after this group's requests, at the same point as in Level4Easy, and not
            // touched again.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
		}

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 9, 2, 1, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 9, 4, 1, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 9, 3, 1, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Fury", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Fury", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Fury", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Fury", 1, 5, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Magicat", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Magicat", 3, 4, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Both outer Leapie calls use 10 here, the largest change from the easy version within
            // this group.
            SpawnEnemySpirit("Leapie", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 3, 4, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Both Fury calls use 10, with fourth arguments 0 and 25; 25 is the largest fourth
            // argument in either method.
            SpawnEnemySpirit("Fury", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("SkeletonIceMage", 3, 2, 5, 3, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Magicat", 3, 3, 5, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 5, 4, 5, 5, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Fury", 10, 5, 1, 25, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Unlike the easy version's alternating 2 and 1, all five Leapie calls here use 2.
            SpawnEnemySpirit("Leapie", 2, 1, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 3, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 5, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Fury", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Magicat", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 2, 10, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 2, 10, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Fury at second argument 5 and Leapie at second argument 1 each use first number 20,
            // while the two MysticSquirrel calls keep 3 as in the easy version.
            SpawnEnemySpirit("Fury", 20, 5, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 20, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            // All three of these calls use 9, where the easy version differs per call.
            SpawnEnemySpirit("EvilBunny", 9, 1, 1, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 9, 2, 1, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 9, 3, 1, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 4, 1, 2, 10, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 3, 4, 2, 10, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // The MysticSquirrel calls keep first number 4 in both variants; only the Leapie calls
            // and the first EvilBunny call are raised.
            SpawnEnemySpirit("Leapie", 4, 4, 4, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 4, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 4, 5, 4, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 4, 2, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 2, 2, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 3, 2, 7, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // The SkeletonIceMage first number is twice the easy version's 5, and all four
            // EvilBunny calls use 4.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 2, 2, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 3, 2, 5, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 4, 2, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 5, 2, 5, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // All five Leapie calls use 2 and both EvilBunny calls use 3, so every call in this
            // group has a first number of at least 2.
            SpawnEnemySpirit("Leapie", 2, 1, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 3, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 2, 5, 13, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // The last argument of 2 sets this Fury call apart from every other spawn in Level4.
            SpawnEnemySpirit("Fury", 20, 4, 1, 0, WSStatic.GetScaleSpiritLevel(22), 2);
            SpawnEnemySpirit("Leapie", 20, 2, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 5, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 5, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 5, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Final group; all four calls after SkeletonIceMage use first number 4.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 4, 2, 2, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 5, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("Leapie", 4, 4, 2, 0, WSStatic.GetScaleSpiritLevel(22), 1);
            SpawnEnemySpirit("EvilBunny", 4, 5, 2, 5, WSStatic.GetScaleSpiritLevel(22), 1);
            _currentWave = _waveCounter;
        }
        // Set once the final group's requests are issued, as in the easy method; the iterator then
        // ends and yields nothing more.
        _allWavesSpawned = true;
    }
}
