public partial class LevelThirdEntrance : LevelManager
{
    /// <summary>
    /// Runs the easier variant of this level as a coroutine of sixteen wave blocks. Each block
    /// waits for _waveCounter to move away from _currentWave, issues a fixed set of
    /// SpawnEnemySpirit calls, then copies _waveCounter back into _currentWave so the next wait
    /// blocks again. Every call here passes WSStatic.GetScaleSpiritLevel(18) as the sixth argument
    /// and 1f as the last; Level6 keeps the same layout with 23 instead.
    /// </summary>
    private System.Collections.IEnumerator Level6Easy()
    {
        // Polls until code elsewhere changes _waveCounter. While the two fields match, each pass
        // yields _waitForSeconds to the caller, and the coroutine makes no further progress. If
        // _waveCounter never changes, the routine stays here and _allWavesSpawned is never set.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // The loop above exits only once the fields differ, so this test holds whenever control
        // arrives here. The same pairing of loop and test comes before every wave below.
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",     10,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            // BeginLevel on _playerController is set only in this first block, after its three
            // spawn calls have been issued; later blocks leave it alone.
            _playerController.BeginLevel = true;
            // Resetting _currentWave here is what makes the next while loop block again. Because
            // it copies the counter rather than adding one, a jump of two or more between polls
            // still releases only one block. For example, with _currentWave 1 and _waveCounter 3,
            // the second wave runs once and the routine then waits for the counter to leave 3.
            _currentWave = _waveCounter;
        }

        // Second wait, the same in form as the first; each later wait repeats it.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",     10,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",               3,      3,    2f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",               1,      4,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",       5,      4,    1f,     2, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",       5,      5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    10,  5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              3,   1,    2f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      5,   3,    1f,     10, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      10,  2,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonDragon",   10,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",    4,      4,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",            5,      3,    1f,     10, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",    5,      2,    1f,     13, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    5,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     5,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",             5,     2,    2f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      10,     1,    1f,     2, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      5,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",             1,     4,    2f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      5,     4,    1f,     2, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      5,     5,    1f,     2, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",             1,     1,    21f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              1,     2,    19f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              1,     3,    17f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              1,     4,    15f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",              1,     5,    13f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     1,    1f,     23, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      3,     2,    1f,     21, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      3,     3,    1f,     19, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("EvilBunny",           3,     4,    1f,     17, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",      3,     5,    1f,     15, WSStatic.GetScaleSpiritLevel(18), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",            6,     2,    2f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",    10,    1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",            1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",             1,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",     5,     3,    1f,     10, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",     10,     1,    1f,     2, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",     5,     4,    1f,     2, WSStatic.GetScaleSpiritLevel(18), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    5,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     5,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonDragon",    5,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonDragon",     5,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",      5,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",      5,     3,    2f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",    5,     4,    1f,     4, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     5,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("MysticSquirrel",        1,     1,    21f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",        1,     2,    19f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",        1,     3,    17f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",        1,     4,    15f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",        1,     5,    13f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonDragon",        3,     1,    1f,     23, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",                1,     2,    1f,     21, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",        3,     3,    1f,     19, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("Leapie",                1,     4,    1f,     17, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("MysticSquirrel",        3,     5,    1f,     15, WSStatic.GetScaleSpiritLevel(18), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    5,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     5,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(18), 1f);

            _currentWave = _waveCounter;
        }

        // Set as soon as the last wave's calls return; nothing here waits for those spirits. The
        // flag therefore marks only that all sixteen blocks have run, after sixteen changes of
        // _waveCounter have been seen.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Standard variant with the same sixteen-block wait, spawn and reset sequence as Level6Easy.
    /// Every row keeps the species and the third, fourth and fifth arguments of the matching row
    /// there. The sixth argument is WSStatic.GetScaleSpiritLevel(23), and many second arguments are
    /// raised; for example, the third wave's Leapie row goes from 3 to 10.
    /// </summary>
    private System.Collections.IEnumerator Level6()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",        10,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",         10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",         10,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }

        // Each wait in this routine works like those in Level6Easy: one block is released per
        // observed change of _waveCounter.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",        10,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",                  10,      3,    2f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",                   1,      4,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",          10,      4,    1f,     2, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",          10,      5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",        10,  5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",                  10,   1,    2f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",          5,   3,    1f,     10, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",          10,  2,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonDragon",   10,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",    10,      4,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",            5,      3,    1f,     10, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",    10,      2,    1f,     13, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    10,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",             10,     2,    2f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",              1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",      10,     1,    1f,     2, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",      10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",             1,     4,    2f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",              1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",      10,     4,    1f,     2, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",      10,     5,    1f,     2, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",             2,     1,    21f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",              1,     2,    19f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",              2,     3,    17f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",              1,     4,    15f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",              2,     5,    13f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",      3,     1,    1f,     23, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",      3,     2,    1f,     21, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",      3,     3,    1f,     19, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("EvilBunny",           3,     4,    1f,     17, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",      3,     5,    1f,     15, WSStatic.GetScaleSpiritLevel(23), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",            10,     2,    2f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",    10,    1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",            1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",             1,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",     5,     3,    1f,     10, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",     10,     1,    1f,     2, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",     10,     4,    1f,     2, WSStatic.GetScaleSpiritLevel(23), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    10,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonDragon",    10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",     1,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",     3,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonDragon",     10,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",      1,     1,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",      10,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("Leapie",      10,     3,    2f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",    5,     4,    1f,     4, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     5,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("MysticSquirrel",        2,     1,    21f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",        1,     2,    19f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",        2,     3,    17f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",        1,     4,    15f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",        2,     5,    13f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonDragon",        3,     1,    1f,     23, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",                3,     2,    1f,     21, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",        3,     3,    1f,     19, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("Leapie",                3,     4,    1f,     17, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("MysticSquirrel",        3,     5,    1f,     15, WSStatic.GetScaleSpiritLevel(23), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {SpawnEnemySpirit("SkeletonIceMage",    10,     2,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     3,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);
        SpawnEnemySpirit("SkeletonIceMage",     10,     4,    1f,     0, WSStatic.GetScaleSpiritLevel(23), 1f);

            _currentWave = _waveCounter;
        }

        // Reached once the sixteenth block has issued its calls, so code watching _allWavesSpawned
        // sees it only after sixteen changes of _waveCounter.
        _allWavesSpawned = true;
    }
}
