/// <summary>
/// A subclass of the Abstract Class LevelManager
/// Its purpose is to assaign additional commands within 
/// this level only, to the couroutines in the parent class.
/// </summary>
/// <remarks>
/// Refer to the parent class LevelManager for general documentation
/// </remarks>
public partial class LevelSecondEntrance : LevelManager
{
    /// <summary>
    /// Runs the fifteen waves in order. Each wave has the same shape: poll until _waveCounter
    /// differs from _currentWave, then make a fixed list of SpawnEnemySpirit calls, then copy
    /// _waveCounter into _currentWave so the next wait starts again. The body never changes
    /// _waveCounter, so this coroutine only moves forward when other code changes it. If that never
    /// happens, the coroutine stays in the current wait loop.
    /// </summary>
    private System.Collections.IEnumerator Level11()
    {
        //Wait out the countdown time until first wave spawns
        while (_currentWave == _waveCounter)
        {
            // The same _waitForSeconds instance is yielded on every poll. The loop re-tests the
            // two counters each time the coroutine resumes, so a change to _waveCounter is seen on
            // the next resume, not at the moment it happens.
            yield return _waitForSeconds;
        }

        // The loop above exits only when the counters differ, so this test always holds once
        // reached. That is also true of every later wave block in this file and in Level12Easy and
        // Level12.
        if (_currentWave != _waveCounter)
        {
            // No yield occurs between the SpawnEnemySpirit calls, so all of a wave's calls run in
            // a single resume of the coroutine, in the order written.
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 5, 1, 5f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 5, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);


            // BeginLevel is set only in this first block, after the first wave's spawn calls.
            // Later blocks leave it alone.
            _playerController.BeginLevel = true; // Restore control of Sakura to the player

            // This syncs to whatever value _waveCounter has now, not _currentWave + 1. For
            // example, if _waveCounter went from 1 to 3 between two polls, only this one block
            // runs and _currentWave becomes 3. Both increments are used up by a single wave, and
            // the next block waits for a further change.
            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until second wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Fury", 2, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until third wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 5, 1, 2f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 7, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 3, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 3, 4, 2f, 1f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            // This call passes 18 to WSStatic.GetScaleSpiritLevel, while the rest of this wave
            // passes 19. The argument is chosen call by call, as in the fourth and sixth waves
            // too.
            SpawnEnemySpirit("Fury", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(
                18), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until fourth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 3, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 3, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Magicat", 4, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 4, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Fury", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                18), 1f);

            SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until fifth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The fifth wave has five Leapie calls that differ only in the third argument (1
            // through 5), followed by five Magicat calls over the same third-argument values with
            // 15f or 17f as the fifth argument.
            SpawnEnemySpirit("Leapie", 1, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 5, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 4, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 4, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 5, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until sixth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 4, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            // This is the only call in the sixth wave that passes 18 rather than 19 to
            // WSStatic.GetScaleSpiritLevel.
            SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                18), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until seventh wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // These five Fury calls differ only in the third argument (1 to 5) and the fifth
            // argument, which rises 0, 5, 10, 15, 20.
            SpawnEnemySpirit("Fury", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Fury", 4, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Fury", 4, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Fury", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Fury", 4, 5, 1f, 20f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 4, 1f, 22f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until eighth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // In the eighth wave, the Leapie calls alternate the second argument between 2 and 1
            // and the fifth argument between 0f and 5f across third-argument values 1 to 5.
            SpawnEnemySpirit("Leapie", 2, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 15f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 4, 15f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until ninth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The ninth wave is the first to pass 10 as the second argument, here for Fury and two
            // MysticSquirrel calls.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;

        }

        //Wait out the countdown time until tenth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("EvilBunny", 2, 3, 10f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;

        }

        //Wait out the countdown time until eleventh wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The eleventh wave repeats the fifth wave's layout, with Leapie calls over
            // third-argument values 1 to 5, then EvilBunny and Magicat calls over the same values
            // with 15f or 17f as the fifth argument.
            SpawnEnemySpirit("Leapie", 2, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 4, 15f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Leapie", 1, 5, 15f, 5f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("EvilBunny", 4, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 4, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 5, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until twelvth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 4, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            _currentWave = _waveCounter;
        }


        //Wait out the countdown time until thirteenth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The second argument here is 15, the largest in this file.
            SpawnEnemySpirit("Leapie", 15, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Magicat", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

           

            _currentWave = _waveCounter;
        }


        //Wait out the countdown time until fourteenth wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Each Leapie call moves the third argument up by one and the fifth argument up by
            // two: 1/0f, 2/2f, 3/4f, 4/6f, 5/8f.
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 1, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 1, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Fury", 5, 3, 1f, 13f,WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 14f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("EvilBunny", 5, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 14f, WSStatic.GetScaleSpiritLevel(
               19), 1f);


           
            _currentWave = _waveCounter;
        }

        //Wait out the countdown time until last wave spawns
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // These Magicat calls follow the same 1 to 5 and 0f to 8f step pattern as the
            // fourteenth wave's Leapie calls.
            SpawnEnemySpirit("Magicat", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Magicat", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Magicat", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Magicat", 1, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            SpawnEnemySpirit("Magicat", 1, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 14f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(
               19), 1f);

            SpawnEnemySpirit("Leapie", 6, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(
                19), 1f);

            _currentWave = _waveCounter;

        }

        // This line is reached only after all fifteen blocks have run, meaning _waveCounter moved
        // away from _currentWave at least fifteen separate times as seen by the polls. If the
        // counter stops changing earlier, the coroutine stays in a wait loop and this flag is
        // never set.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Runs a one-wave level. It waits for the first change of _waveCounter, spawns a single
    /// Kangaroo and a Leapie group, sets BeginLevel, syncs the counters, then sets
    /// _allWavesSpawned.
    /// </summary>
    private System.Collections.IEnumerator Level12Easy()
    {
        
            while (_currentWave == _waveCounter)
            {
                yield return _waitForSeconds;
            }

            if (_currentWave != _waveCounter)
            {
                // Kangaroo goes through the SpawnEnemySpirit overload that takes a prefab from
                // ReusableObjects.Instance.GetEnemySpiritPrefab. Every Level11 call instead passes
                // the name string.
                SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("Kangaroo"), 1, 3, 1f, 0f,
                   WSStatic.GetScaleSpiritLevel(
                   17), 1f);

                // Both this method and Level12 pass 20 to WSStatic.GetScaleSpiritLevel and 2f as
                // the last argument for this Leapie call. Every Level11 call passes 18 or 19 and
                // 1f.
                SpawnEnemySpirit("Leapie", 10, 4, 1f, 0f,
                    WSStatic.GetScaleSpiritLevel(
                    20), 2f);

                _playerController.BeginLevel = true; // Restore control of Sakura to the player

                _currentWave = _waveCounter;
            }

          

            // _allWavesSpawned is set right after the only wave block, so a single change of
            // _waveCounter is enough to finish this coroutine.
            _allWavesSpawned = true;

        
    }

    /// <summary>
    /// Runs the same single wave as Level12Easy. The only difference is that 22, not 17, is passed
    /// to WSStatic.GetScaleSpiritLevel for the Kangaroo.
    /// </summary>
    private System.Collections.IEnumerator Level12()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The Kangaroo is fetched through ReusableObjects.Instance.GetEnemySpiritPrefab,
            // matching Level12Easy, with the scale argument raised from 17 to 22.
            SpawnEnemySpirit(ReusableObjects.Instance.GetEnemySpiritPrefab("Kangaroo"), 1, 3, 1f, 0f,
               WSStatic.GetScaleSpiritLevel(
               22), 1f);

            SpawnEnemySpirit("Leapie", 10, 4, 1f, 0f,
                WSStatic.GetScaleSpiritLevel(
                20), 2f);

            _playerController.BeginLevel = true; // Restore control of Sakura to the player

            _currentWave = _waveCounter;
        }

        

        // As in Level12Easy, no wait follows the single wave, so this flag is set immediately
        // after the Kangaroo and Leapie calls.
        _allWavesSpawned = true;


    }

    /// <summary>
    /// Picks the background track from two values on WingedSakuraDefence.Instance: the content
    /// being played and ChosenLevel. The volume-like second argument always comes from
    /// GameOptionsAndSettings and is paired with the track.
    /// </summary>
    public override void PlayBGM()
    {
        // In Survival, ChosenLevel is never read, so every level here gets secondentrance with
        // Level_2_BGM.
        if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
        {
            WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.secondentrance,
                WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
        }
        else
        {
            // For example, ChosenLevel 11 takes this branch and plays secondentrance, while 12 or
            // higher falls through to the boss track.
            if (WingedSakuraDefence.Instance.ChosenLevel < 12)
            {
                WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.secondentrance,
                    WingedSakuraDefence.Instance.GameOptionsAndSettings.Level_2_BGM);
            }
            else
            {
                // boss_battle_song is paired with BossBGM rather than Level_2_BGM, so the two
                // tracks take their settings from separate options.
                WSAudioManager.Instance.PlayBGM(WSAudioManager.BgmAudioName.boss_battle_song,
                    WingedSakuraDefence.Instance.GameOptionsAndSettings.BossBGM);
            }        
        }

    }
}
