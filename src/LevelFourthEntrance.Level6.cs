/*
 * Runs as a coroutine on LevelFourthEntrance that scripts eighteen enemy waves in fixed order, one
 * SpawnEnemySpirit batch per wave. Before each batch it polls, yielding _waitForSeconds, until
 * _waveCounter differs from _currentWave. After the batch it copies _waveCounter into
 * _currentWave, which rearms the next wait. The first batch also sets
 * _playerController.BeginLevel, and after the last one the method sets _allWavesSpawned. The
 * method itself never writes _waveCounter, so some other part of the game has to change it to let
 * each wave through.
 */
using System.Collections;

public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// Returns an iterator, so nothing here runs until the caller drives it, for example as a
    /// coroutine, and each wave resumes where the previous wait stopped. If _waveCounter never
    /// changes, the method stays in the first loop and keeps yielding without ever finishing.
    /// </summary>
    IEnumerator Level6()
    {
        // The loop exits only once _waveCounter has moved away from _currentWave. If the two
        // already differ when the method starts, the first batch spawns at once, with no wait.
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        // No yield separates this test from the loop above, so it always holds here. Every later
        // wave repeats the same pair of loop and test.
        if (_currentWave != _waveCounter)
        {
            // All calls in this method pass the same last two arguments,
            // WSStatic.GetScaleSpiritLevel(35) and 1. Only the name, the three integers and the
            // float change from call to call.
            SpawnEnemySpirit("SkeletonDragon", 5, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 5, 1, 1, 6.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            // BeginLevel is set only here, after the first batch has been requested, so it is set
            // at most once per run of the method.
            _playerController.BeginLevel = true;
            // The counter is copied into _currentWave, not incremented. If _waveCounter jumps from
            // 0 to 3 before this runs, _currentWave becomes 3 and the next wave waits for a value
            // other than 3. That jump releases only one batch and skips none.
            _currentWave = _waveCounter;
        }

        // The wait for wave two starts right after the copy above. A change to _waveCounter that
        // happens while batch one is being spawned is therefore covered by that copy and does not
        // release this loop.
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // In the second batch seven names each appear once. The second integer reaches 5, and
            // the float is 6.0 or 10.0 on three of the calls.
            SpawnEnemySpirit("SkeletonDragon", 5, 2, 1, 6.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 5, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 1, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1, 10.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("RoboRocketeer", 5, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1, 6.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // In the third batch Leapie calls use 2 as the third integer and 0.0 as the float.
            // Each one is paired with another name that has the same second integer and 10.0 as
            // the float, for the values 2, 3 and 5.
            SpawnEnemySpirit("Leapie", 4, 2, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 4, 2, 1, 10.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 3, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 3, 1, 10.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 5, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 4, 5, 1, 10.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The fourth batch opens with two Leapie calls whose first integer is 1. After them
            // come five calls with 4, 15.0 and second integers 1 to 5 in turn.
            SpawnEnemySpirit("Leapie", 1, 1, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 4, 1, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("RoboRocketeer", 4, 2, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 4, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 5, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            // The first integer here is 45, far above the 1 to 15 used by the other calls so far.
            // The same value appears again in waves six, thirteen and fourteen.
            SpawnEnemySpirit("Leapie", 45, 5, 1 , 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 4, 2, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 4, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The sixth batch has four calls, all with a float of 0.0 and second integers 1 to 4.
            // The Leapie call again uses 45.
            SpawnEnemySpirit("Leapie", 45, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // From the seventh batch on, several waves use 15 as the first integer and 0.0 as the
            // float on every call. Their second integers run 1 to 5, except here, where they start
            // at 2.
            SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The eighth batch has five calls with second integers 1 to 5 in order. Leapie appears
            // on two of them.
            SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // SkeletonHellhound first appears in the ninth batch. In the tenth batch just below,
            // it appears on two of the five calls.
            SpawnEnemySpirit("Leapie", 15, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonHellhound", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("EvilBunny", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonHellhound", 15, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonHellhound", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The eleventh batch pairs calls that share a second integer of 1, 3 or 5 and use 4 as
            // the third integer. One call of each pair uses 0.0 as the float and the other 2.0.
            // Between the pairs, MysticSquirrel calls with 10 take second integers 2 and 4.
            SpawnEnemySpirit("Leapie", 5, 1, 4, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("EvilBunny", 5, 1, 4, 2.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 5, 3, 4, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Magicat", 5, 3, 4, 2.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 5, 5, 4, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 5, 5, 4, 2.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The twelfth batch uses the same layout as the eleventh but changes names. It
            // introduces SneakyCat and puts EvilBunny at second integers 1 and 5.
            SpawnEnemySpirit("Leapie", 5, 1, 4, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 4, 2.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("EvilBunny", 10, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 5, 3, 4, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Magicat", 5, 3, 4, 2.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SneakyCat", 10, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 5, 5, 4, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("EvilBunny", 5, 5, 4, 2.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The thirteenth batch reuses the wave-five pattern. Four Leapie calls with 1 and one
            // with 45 come first, followed by four calls with 15.0.
            SpawnEnemySpirit("Leapie", 1, 1, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 2, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 45, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 4, 2, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 5, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // In the fourteenth batch the Leapie call with 45 moves to second integer 2. Below it,
            // SkeletonDragon takes second integer 4 instead of 2.
            SpawnEnemySpirit("Leapie", 1, 1, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 45, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 3, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 4, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 1, 5, 2, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 4, 4, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 4, 5, 1, 15.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The fifteenth to seventeenth batches go back to five calls each with 15 and 0.0.
            // SkeletonIceMage and RoboRocketeer each take three of the five calls in their wave.
            SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 15, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("RoboRocketeer", 15, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 15, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("RoboRocketeer", 15, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonHellhound", 15, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }

        if (_currentWave != _waveCounter)
        {
            // The final batch makes two passes over second integers 1 to 5, all with 7 as the
            // first integer. The first five calls use 0.0 as the float.
            SpawnEnemySpirit("Leapie", 7, 1, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 7, 2, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 7, 3, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonDragon", 7, 4, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("Leapie", 7, 5, 1, 0.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            // The second pass repeats second integers 1 to 5 with 9.0 as the float, and every one
            // of its names differs from the name in the first pass at the same second integer.
            SpawnEnemySpirit("RoboRocketeer", 7, 1, 1, 9.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("RoboRocketeer", 7, 2, 1, 9.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonIceMage", 7, 3, 1, 9.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("MysticSquirrel", 7, 4, 1, 9.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            SpawnEnemySpirit("SkeletonHellhound", 7, 5, 1, 9.0f, WSStatic.GetScaleSpiritLevel(35), 1);
            // This copy is written after the last batch, but no loop follows it, so later changes
            // to _waveCounter release nothing more from this method.
            _currentWave = _waveCounter;
        }

        // This is reached only after the eighteenth batch has been requested. Once it is set, the
        // iterator ends, and _allWavesSpawned is never reset here.
        _allWavesSpawned = true;
    }
}
