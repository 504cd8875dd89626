/*
 * Two coroutine methods script the enemy waves of two stages as fixed blocks of SpawnEnemySpirit
 * calls, one block per advance of the wave counter. Each block first polls until _waveCounter
 * differs from _currentWave, suspending on _waitForSeconds between checks. It then issues its
 * spawn calls and copies _waveCounter into _currentWave, so the next poll waits for the following
 * advance. Level4Easy passes WSStatic.GetScaleSpiritLevel(26) to every spawn and Level5 passes
 * GetScaleSpiritLevel(34). Both set _playerController.BeginLevel only in their first block and set
 * _allWavesSpawned after their last. Nothing in these methods increments _waveCounter, so they
 * depend on another caller advancing it, or they stay suspended in a poll loop.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class LevelFourthEntrance : LevelManager
{

    /// <summary>
    /// Calling this only creates an iterator; the body runs as the enumerator is advanced, for
    /// instance by Unity's StartCoroutine. It walks 17 blocks in order and never loops back, so
    /// running it again needs a new enumerator. Because the wave state lives in fields, two wave
    /// coroutines running at once would compete for each advance: whichever resumes first copies
    /// the counter, and the other then sees no change.
    /// </summary>
    System.Collections.IEnumerator Level4Easy()
    {
        // If _currentWave already differs from _waveCounter when the coroutine starts, this loop
        // is skipped and the first wave spawns on the first step without any yield.
        while (_currentWave == _waveCounter)
        {
            // The comparison is re-checked only when the coroutine resumes after _waitForSeconds,
            // so a wave begins on the resume after the counter changes, not at the moment it
            // changes.
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The two opening calls differ in their second and third arguments, and this one
            // passes 3f as the fifth argument where the next passes 0f.
            SpawnEnemySpirit("CyborgBabyDragon", 7, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            // BeginLevel is raised only here, after the first two spawn calls have been made;
            // later blocks leave it untouched.
            _playerController.BeginLevel = true;
            // Copying the counter instead of incrementing _currentWave means several advances that
            // pile up before a check release only one block. Example: the counter goes from 0 to 2
            // while waiting, so this block spawns and _currentWave becomes 2, and the second block
            // then waits for 3.
            _currentWave = _waveCounter;
        }

        // Every later block repeats this poll, spawn and copy pattern, so an inserted wave needs
        // all three parts, including the assignment that re-arms the next wait.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The second wave mixes two "Leapie" calls with one "SkeletonDragon"; only the first
            // passes 4 as its second argument where the others pass 10.
            SpawnEnemySpirit("Leapie", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The two "SkeletonIceMage" calls use third arguments 1 and 5, with a
            // "CyborgBabyDragon" at 3 between them; every third argument in both methods lies
            // between 1 and 5.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The fourth wave issues four calls with third arguments 1, 3, 5 and 2, and only the
            // first passes 4 instead of 10 as its second argument.
            SpawnEnemySpirit("Leapie", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The fifth wave is the first to include "MysticSquirrel"; the "Leapie" call here
            // passes 1 as its second argument, the smallest value in this method.
            SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The sixth wave introduces "RoboRocketeer", spawned at third arguments 1 and 4, with
            // a "CyborgBabyDragon" at 5.
            SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("RoboRocketeer", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            // This "Leapie" call passes 40 and 13f, larger second and fifth arguments than the two
            // "SkeletonDragon" calls before it, which pass 10 and 0f.
            SpawnEnemySpirit("Leapie", 40, 3, 1f, 13f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // In the eighth wave the first two calls pass 3f as the fifth argument and the last
            // passes 0f; "EvilBunny" first appears in this method here.
            SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 3f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Waves nine to twelve each make five calls with one name and second argument 15, and
            // only the third argument changes, stepping from 1 to 5. This block appears again
            // unchanged as the thirteenth wave.
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // These calls are identical to the twelfth wave's five calls, so editing one of these
            // "SkeletonDragon" rows and not the other makes the two waves differ.
            SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This block keeps the shape of the blocks around it, with "CyborgBabyDragon" at third
            // arguments 1 through 5.
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // In the fourteenth wave both "Leapie" calls pass 13f as the fifth argument, but their
            // second arguments differ widely: 40 at third argument 1 and 2 at third argument 5.
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Leapie", 40, 1, 1f, 13f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 1f, 13f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The fifteenth wave repeats the "SkeletonIceMage" row shape with third arguments 2
            // through 5 only, so it makes four calls rather than five.
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The sixteenth wave spreads three names across third arguments 1 to 5, all with
            // second argument 15 and fifth argument 0f.
            SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("EvilBunny", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The last wave is the only one in this method that uses "Magicat", at third arguments
            // 1 and 3.
            SpawnEnemySpirit("Magicat", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("EvilBunny", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Magicat", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            SpawnEnemySpirit("Leapie", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(26), 1f);
            _currentWave = _waveCounter;
        }

        // This is set right after the final block's spawn calls, with no further wait. It records
        // only that every block has run; nothing here tracks the spawned enemies.
        _allWavesSpawned = true;
    }
    
    /// <summary>
    /// This method shares _currentWave and _waveCounter with Level4Easy. If an earlier level leaves
    /// the counter ahead of _currentWave, the first block here spawns on the first step. It walks
    /// 18 blocks in order.
    /// </summary>
    System.Collections.IEnumerator Level5()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The opening wave makes three calls at third arguments 1, 3 and 5, and BeginLevel is
            // raised after all three.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _playerController.BeginLevel = true;
            // From here on, each further advance of _waveCounter releases the next of the
            // remaining seventeen blocks.
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Two "Leapie" calls share third argument 3 here: one passes second argument 4 and
            // fifth argument 0f, the other 10 and 7f.
            SpawnEnemySpirit("Leapie", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 10, 3, 1f, 7f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The third wave has two groups. First come five "Leapie" calls with second argument 1
            // and fourth argument 15f across third arguments 1 to 5, then five mixed calls that
            // all pass 17f as the fifth argument. The whole block appears again unchanged as the
            // eleventh wave.
            SpawnEnemySpirit("Leapie", 1, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);

            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("RoboRocketeer", 3, 5, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The fourth and fifth waves are identical. Each gives "SkeletonDragon" a second
            // argument of 40 and pairs two "EvilBunny" calls with second argument 3, at third
            // arguments 4 and 3.
            SpawnEnemySpirit("SkeletonDragon", 40, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This block makes the same five calls as the one before, but it runs only after
            // another advance of _waveCounter, not straight after the fourth wave.
            SpawnEnemySpirit("SkeletonDragon", 40, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The sixth wave makes four calls at third arguments 2 to 5, with no call at 1.
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("RoboRocketeer", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // In the seventh wave the first "Leapie" call passes 25 at third argument 5, and the
            // second passes 4 with fifth argument 3f at third argument 1.
            SpawnEnemySpirit("Leapie", 25, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 4, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Magicat", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The eighth wave is a uniform row of five "SkeletonIceMage" calls, with second
            // argument 15 and third arguments 1 to 5.
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The ninth wave introduces "SkeletonHellhound", once at third argument 5; the tenth
            // wave then uses it at 1, 3 and 5.
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonHellhound", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonHellhound", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This block makes the same ten calls as the third wave, in the same order.
            SpawnEnemySpirit("Leapie", 1, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);

            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("RoboRocketeer", 3, 5, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The twelfth wave makes seven calls. Third arguments 2 and 4 each get a "Leapie" with
            // second argument 1 and fifth argument 0f, plus a "MysticSquirrel" with 10 and 2f.
            SpawnEnemySpirit("RoboRocketeer", 10, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // At third arguments 1, 3 and 5 the thirteenth wave pairs a "Leapie" passing fifth
            // argument 0f with another name passing 2f, all with fourth argument 4f. The
            // "MysticSquirrel" calls at 2 and 4 pass 17f.
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 5, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 5, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 5, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            // This "Leapie" call passes 45 and 5f, the largest second argument in either method,
            // among "SkeletonIceMage" calls at third arguments 1, 3 and 5.
            SpawnEnemySpirit("Leapie", 45, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The fifteenth wave makes only three calls, tied with the first as the fewest of any
            // block in this method.
            SpawnEnemySpirit("SkeletonDragon", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The sixteenth wave places "SkeletonIceMage" at third arguments 1, 3 and 5, with
            // other names at 2 and 4.
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The seventeenth wave alternates "CyborgBabyDragon" and "SkeletonDragon" across third
            // arguments 1 to 5.
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The final wave starts with five "Leapie" calls passing second argument 1 and fourth
            // argument 1f, unlike the 15f of the similar groups in the third and eleventh waves. A
            // five-call row follows in which every call passes 4f as the fifth argument.
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(34), 1f);

            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(34), 1f);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 4f, WSStatic.GetScaleSpiritLevel(34), 1f);
            _currentWave = _waveCounter;
        }

        // As in Level4Easy, this line follows the final block directly, so reaching it needs
        // _waveCounter to advance eighteen times. If the advances stop earlier, the flag stays
        // false and the coroutine stays in a poll loop.
        _allWavesSpawned = true;
    }
}
