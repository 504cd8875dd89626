/*
 * Two coroutines, Level8Easy and Level8, script the same sixteen spawn waves at two strengths, and
 * both are driven by the shared fields _currentWave and _waveCounter. Each wave polls on
 * _waitForSeconds until _waveCounter differs from _currentWave, then issues a fixed batch of
 * SpawnEnemySpirit calls and copies _waveCounter into _currentWave so the next wait starts fresh.
 * The first wave also sets _playerController.BeginLevel, and after the sixteenth batch the
 * coroutine sets _allWavesSpawned and ends. The coroutines only read _waveCounter, so a full run
 * needs that counter to change sixteen times.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class LevelThirdEntrance : LevelManager
{
    /// <summary>
    /// Easy variant: every spawn passes WSStatic.GetScaleSpiritLevel(19) and a final argument of 1.
    /// The coroutine takes no parameters, so whatever starts it decides which variant runs.
    /// </summary>
    private IEnumerator Level8Easy()
    {
        // Blocks until _waveCounter moves off _currentWave, checking once per _waitForSeconds. If
        // the counter never changes, the coroutine stays parked here and none of its waves spawn.
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        // The loop above exits only once the two fields differ, so this block runs once per wave.
        // If _waveCounter was bumped several times between polls, this single block still runs
        // only once, and the sync at its end absorbs the extra bumps.
        if (_currentWave != _waveCounter)
        {
            // The opening wave is two SkeletonHellhound calls that differ only in the third
            // argument, 1 and 5. Across both coroutines that argument always stays between 1 and
            // 5.
            SpawnEnemySpirit("SkeletonHellhound", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            // BeginLevel is raised only here, after the first batch has been requested. Neither
            // coroutine touches it in a later wave.
            _playerController.BeginLevel = true;
            // Syncing _currentWave to the counter re-arms the next wait. Without it, the following
            // while would exit at once and every later wave would spawn in the same frame.
            _currentWave = _waveCounter;
        }
        // Each following wave repeats this wait, spawn and sync pattern; only the calls inside the
        // block change.
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 2 passes 5 to SkeletonDragon, which Level8 raises to 10. Leapie and
            // SkeletonHellhound keep 4 and 10 in both scripts.
            SpawnEnemySpirit("SkeletonDragon", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 4, 5, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 4 sends SkeletonDragon twice, the second time with 10 and a fourth argument of
            // 2. Level8 gives both dragons 10.
            SpawnEnemySpirit("SkeletonDragon", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 5 uses a staggered layout. First come five Leapie calls with the third argument
            // running 1 to 5 while the fourth steps down 21, 19, 17, 15, 13.
            SpawnEnemySpirit("Leapie", 1, 1, 21, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 19, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 15, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            // In the second half of the pattern, the fourth argument drops back to 1 and the fifth
            // argument takes over the countdown 23, 21, 19, 17, 15. The fifth argument is 0 in
            // every call outside these staggered groups.
            SpawnEnemySpirit("Magicat", 3, 1, 1, 23, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1, 21, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Magicat", 3, 3, 1, 19, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1, 17, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Magicat", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 6 repeats the SkeletonHellhound pair of wave 1, with the third argument moved
            // to 2 and 4.
            SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 7 places three SkeletonIceMage calls at third arguments 1, 3 and 5 with counts
            // 5, 10, 5. Level8's matching wave passes 10 for all three.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonHellhound", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 5, 1, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            // EvilBunny first appears in wave 9 of both scripts.
            SpawnEnemySpirit("EvilBunny", 5, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("EvilBunny", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonHellhound", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 11 alternates SkeletonDragon and MysticSquirrel across third arguments 1 to 4,
            // and only the second dragon takes a fourth argument of 2.
            SpawnEnemySpirit("SkeletonDragon", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonDragon", 5, 3, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 12 is identical to Level8's wave 12 apart from the GetScaleSpiritLevel
            // argument.
            SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 13 reuses the staggered layout of wave 5, with MysticSquirrel and Leapie
            // alternating in the first half and a mixed second half.
            SpawnEnemySpirit("MysticSquirrel", 1, 1, 21, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 19, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 15, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 3, 1, 1, 23, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 3, 2, 1, 21, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 1, 3, 1, 19, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 3, 4, 1, 17, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 2, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            // In wave 14 this EvilBunny gets 1, where Level8 passes 5. The SkeletonDragon above
            // likewise gets 5 here and 10 there.
            SpawnEnemySpirit("EvilBunny", 1, 4, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("EvilBunny", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 15 is staggered again, and the Leapie second arguments alternate 1, 2, 1, 2, 1
            // across the five third-argument values.
            SpawnEnemySpirit("Leapie", 1, 1, 21, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 19, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 15, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("EvilBunny", 3, 1, 1, 23, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1, 21, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("Magicat", 1, 3, 1, 19, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1, 17, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("EvilBunny", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // This is the sixteenth and last wave; once its sync runs, the line after the block
            // executes without another wait.
            SpawnEnemySpirit("SkeletonHellhound", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            SpawnEnemySpirit("SkeletonHellhound", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(19), 1);
            _currentWave = _waveCounter;
        }
        // The flag is set straight after the last batch is requested, not once the spawned enemies
        // are gone. The coroutine then returns and never reads _waveCounter again.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Standard variant: it has the same sixteen waves as Level8Easy, with the same enemy names and
    /// the same third, fourth, fifth and last arguments, call for call. Every GetScaleSpiritLevel
    /// call gets 25 instead of 19, and the second argument is never lower than its Easy
    /// counterpart; for example, wave 2's SkeletonDragon goes from 5 to 10.
    /// </summary>
    private IEnumerator Level8()
    {
        // Gating works as in Level8Easy: poll every _waitForSeconds until _waveCounter differs,
        // spawn the batch, then sync _currentWave.
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 1 matches Level8Easy's first wave except for the GetScaleSpiritLevel argument.
            SpawnEnemySpirit("SkeletonHellhound", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            // This flag is raised only in the first block, after the first two spawns, just as in
            // Level8Easy.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // SkeletonDragon gets 10 here, where Level8Easy passes 5.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            // MysticSquirrel's second argument is 10 here, against 5 in Level8Easy.
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 4, 5, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // In the wave 5 staggered group, the Leapie second arguments alternate 1, 2, 1, 2, 1
            // where Level8Easy uses 1 throughout. The fourth argument still counts 21 down to 13.
            SpawnEnemySpirit("Leapie", 1, 1, 21, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 2, 2, 19, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 17, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 2, 4, 15, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 13, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            // The fifth-argument countdown from 23 to 15 is unchanged from the Easy script.
            SpawnEnemySpirit("Magicat", 3, 1, 1, 23, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1, 21, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Magicat", 3, 3, 1, 19, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1, 17, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Magicat", 3, 5, 1, 15, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonHellhound", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // All three SkeletonIceMage calls take 10, against 5, 10, 5 in Level8Easy.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 8 raises every call to 10; in Level8Easy only the last MysticSquirrel has 10.
            SpawnEnemySpirit("SkeletonHellhound", 10, 3, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 10, 1, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            // Both EvilBunny calls take 10 here, while Level8Easy gives the one at third argument
            // 4 only 5.
            SpawnEnemySpirit("EvilBunny", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("EvilBunny", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonHellhound", 5, 5, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 11 gives both SkeletonDragon calls 10; the MysticSquirrel calls keep 5.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonIceMage", 5, 3, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // In wave 13, each MysticSquirrel in the first half takes 2 where Level8Easy takes 1,
            // while Leapie stays at 1.
            SpawnEnemySpirit("MysticSquirrel",    2, 1, 21, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",            1, 2, 19, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel",    2, 3, 17, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",            1, 4, 15, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel",    2, 5, 13, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",            3, 1, 1,  23, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 3, 2, 1,  21, WSStatic.GetScaleSpiritLevel(25), 1);
            // This MysticSquirrel takes 3, where the matching Easy call passes 1.
            SpawnEnemySpirit("MysticSquirrel",    3, 3, 1,  19, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 3, 4, 1,  17, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel",    3, 5, 1,  15, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // Wave 14 raises SkeletonDragon to 10 and the EvilBunny at third argument 4 from 1 to
            // 5.
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",         1,  3, 2, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("EvilBunny",      5,  4, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("EvilBunny",      5,  1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // In wave 15, all five Leapie calls take 2, so the Easy pattern 1, 2, 1, 2, 1 becomes
            // uniform. The second half of the wave matches Level8Easy.
            SpawnEnemySpirit("Leapie",         2, 1, 21, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",         2, 2, 19, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",         2, 3, 17, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",         2, 4, 15, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Leapie",         2, 5, 13, 0,  WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("EvilBunny",      3, 1, 1,  23, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1,  21, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("Magicat",        3, 3, 1,  19, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1,  17, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("EvilBunny",      3, 5, 1,  15, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
            yield return _waitForSeconds;
        if (_currentWave != _waveCounter)
        {
            // The final wave is the same pair of SkeletonHellhound calls as in the Easy script.
            SpawnEnemySpirit("SkeletonHellhound", 5, 1, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            SpawnEnemySpirit("SkeletonHellhound", 5, 2, 1, 0, WSStatic.GetScaleSpiritLevel(25), 1);
            _currentWave = _waveCounter;
        }
        // As in Level8Easy, the flag is raised as soon as the last batch is requested, and the
        // coroutine ends here.
        _allWavesSpawned = true;
    }
}
