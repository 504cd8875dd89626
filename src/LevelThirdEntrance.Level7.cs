/*
 * Runs the two wave scripts for level 7 of this entrance: Level7Easy for one difficulty and Level7
 * for the other, each a coroutine that spawns sixteen batches of enemies, one batch at a time.
 * Both move the same way. Each waits in a loop while _currentWave equals _waveCounter. Once the
 * two differ it issues one block of SpawnEnemySpirit calls and copies _waveCounter into
 * _currentWave, so the next loop blocks again. Neither method ever changes _waveCounter, so each
 * batch is released only when _waveCounter changes elsewhere. After the last batch each method
 * sets _allWavesSpawned.
 */
using System.Collections;

public partial class LevelThirdEntrance : LevelManager
{
    #region Other Callbacks

    /// <summary>
    /// Sixteen wait-then-spawn steps in a fixed order, every spawn scaled by
    /// WSStatic.GetScaleSpiritLevel with 19 in nearly every call. Each step starts only after the
    /// step before it has resynced _currentWave. So the blocks cannot be reordered by the counter:
    /// the first change of _waveCounter always releases block one, the next change releases block
    /// two, and so on. Adding or removing a block changes how many counter changes the level needs
    /// before _allWavesSpawned is set.
    /// </summary>
    private IEnumerator Level7Easy()
    {
        // This is a polling loop, not an event wait: the condition is checked again after each
        // yield, and nothing in this method can make it false.
        while (_currentWave == _waveCounter)
        {
            // Each pass yields the shared _waitForSeconds object, so how often the counter is
            // checked depends on that object. The method never yields anything else between spawn
            // blocks.
            yield return _waitForSeconds;
        }
        // This check holds whenever it is reached, because the loop above exits only once the two
        // values differ. The spawn block therefore runs exactly once per released step.
        if (_currentWave != _waveCounter)
        {
            // All calls in this block are issued in the same frame, one after another, with no
            // yield between them. Any staggering of the enemies comes from the numeric arguments
            // handled inside SpawnEnemySpirit, not from this coroutine.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            // BeginLevel is set only in this first block and in the matching first block of
            // Level7, after the first batch has been requested.
            _playerController.BeginLevel = true;
            // Copying the counter rather than adding one keeps the two values equal whatever jump
            // happened. Example: if _currentWave is 0 and _waveCounter becomes 1, this block runs
            // and stores 1. If _waveCounter had jumped from 0 to 3, this block still runs only
            // once and stores 3, so the skipped values release no extra blocks. Without this line
            // the next wait loop would exit at once and every block would spawn in the same frame.
            _currentWave = _waveCounter;
        }
        // Second step: it needs another change of _waveCounter after the resync above.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            // The Leapie calls in this method mostly pass 2f as the fourth argument where most
            // other enemy calls pass 1f. The literal is repeated on every line, so changing it
            // means editing each call.
            SpawnEnemySpirit("Leapie", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 4, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 3f, 2f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 3f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Magicat", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 9, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Step five reaches this block after four resyncs.
        if (_currentWave != _waveCounter)
        {
            // These five calls walk the second integer from 1 to 5 while the fourth argument drops
            // by 2 each row: 21, 19, 17, 15, 13.
            SpawnEnemySpirit("MysticSquirrel", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            // The second half of the block walks the same 1 to 5 with the fifth argument dropping
            // from 23 to 15, again by 2. It alternates MysticSquirrel and Leapie, and the first
            // integer is 3 for the squirrels and 1 for the Leapies.
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // All three calls pass 5f as the fifth argument and use the odd values 1, 3 and 5 for
            // the second integer. The middle call uses a first integer of 10, double that of the
            // two outer calls.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 10f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 5, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            // These calls come in pairs, one per second-integer value from 1 to 5. The fifth
            // argument climbs in the pattern 0/2, 5/6, 10/11, 15/16, 20/21, so each MysticSquirrel
            // entry is one or two units above the Leapie entry it follows.
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 2f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 6f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 2f, 10f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 11f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 2f, 15f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 6, 4, 1f, 16f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 2f, 20f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 1, 5, 1f, 21f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This is step ten, one of the shortest blocks, with three calls.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Fury appears only here in this method. Its call and one Magicat call carry nonzero
            // fifth arguments, 6f and 10f.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Magicat", 5, 4, 1f, 10f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Magicat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 10f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 7, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This block issues just two calls, both SkeletonDragon with the same first integer of
            // 5.
            SpawnEnemySpirit("SkeletonDragon", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This block follows the same layout as step five: the fourth argument runs 21 down to
            // 13 on the Leapie rows, and the fifth argument runs 23 down to 15 on the rows that
            // follow. Here the Leapie counts alternate 2, 1, 2, 1, 2.
            SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Magicat", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Magicat", 1, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Magicat", 1, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The sixteenth and last block of this method; no further counter change is waited for
            // after it.
            SpawnEnemySpirit("SkeletonDragon", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonDragon", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 10f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(19), 1f);
            _currentWave = _waveCounter;
        }
        // This is the only assignment to _allWavesSpawned in this file. It runs only after all
        // sixteen blocks have spawned, and the coroutine ends right after it. If the coroutine is
        // stopped before the final step, the flag keeps whatever value it had.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Has the same sixteen steps, enemy types and second-integer values as Level7Easy in the same
    /// order. It differs only in numbers: every call passes 25 to GetScaleSpiritLevel, and many
    /// first-integer values are raised. For example, step three passes 10 on all five calls where
    /// Level7Easy passes 5 on two of them. Step eleven passes 9 for one MysticSquirrel call where
    /// Level7Easy passes 3. The fourth and fifth float arguments match the easy version line for
    /// line, so edits to timing patterns usually need to be made in both methods.
    /// </summary>
    private IEnumerator Level7()
    {
        // The wait works the same way as in Level7Easy: it loops on the shared _waitForSeconds
        // until _waveCounter moves away from _currentWave.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This first block lists the same three enemies as the easy version with the same
            // first integers. Only the scale argument differs.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            // Setting BeginLevel here, inside the first released block, means it does not happen
            // as soon as the coroutine starts. It waits for the first counter change.
            _playerController.BeginLevel = true;
            // This resync is as in Level7Easy. A jump of several counter values still releases
            // only this one block.
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 4, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            // Both MysticSquirrel calls here pass 7 as the first integer where the easy version
            // passes 3. The 3f and 2f float arguments are unchanged.
            SpawnEnemySpirit("MysticSquirrel", 7, 1, 3f, 2f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 7, 2, 3f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Magicat", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Both skeleton calls pass 10 here against 5 in the easy version. The Leapie and
            // MysticSquirrel rows are identical apart from scale.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 9, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // This is the same diagonal layout as step five of Level7Easy: the fourth argument
            // falls 21, 19, 17, 15, 13 across the second integers 1 to 5. The fifth argument then
            // falls 23 to 15 on the following rows.
            SpawnEnemySpirit("MysticSquirrel", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // All three SkeletonIceMage calls here pass 10. In the easy version only the middle
            // call does, so this step spawns with larger values on the outer second integers 1 and
            // 5.
            SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 10f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            // The first SkeletonDragon call and the SkeletonIceMage call pass 10 here, up from 5.
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            // This Leapie call passes 10 as the first integer where Level7Easy passes 5.
            SpawnEnemySpirit("Leapie", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 2f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 6f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 2f, 10f, WSStatic.GetScaleSpiritLevel(25), 1f);
            // This is the one row of this paired step that differs from the easy version: the
            // first integer is 9 instead of 3. Its 11f fifth argument is the same.
            SpawnEnemySpirit("MysticSquirrel", 9, 3, 1f, 11f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 2f, 15f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 6, 4, 1f, 16f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 2f, 20f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 1, 5, 1f, 21f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Step ten matches Level7Easy apart from scale.
            SpawnEnemySpirit("SkeletonIceMage", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Both SkeletonDragon calls rise from 5 to 10. The Leapie call keeps 1f as its fourth
            // argument, as in the easy version.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Here each of the five calls passes 10 as the first integer. The 6f and 10f fifth
            // arguments on Fury and the first Magicat call are kept.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Magicat", 10, 4, 1f, 10f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Magicat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            // Only the second-integer 2 and 4 EvilBunny calls rise to 10. The second-integer 3
            // call stays at 5, as in the easy version.
            SpawnEnemySpirit("EvilBunny", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 4, 1f, 10f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 7, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Every Leapie call here passes 2, where the easy version alternates 2 and 1. Every
            // Magicat call passes 3, where the easy version passes 3 and then 1.
            SpawnEnemySpirit("Leapie", 2, 1, 21f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Magicat", 3, 1, 1f, 23f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 21f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 19f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("MysticSquirrel", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Magicat", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The final block raises SkeletonDragon and SkeletonIceMage to 10. The Leapie call
            // keeps 2 and a fourth argument of 10f.
            SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 10f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            SpawnEnemySpirit("SkeletonIceMage", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(25), 1f);
            _currentWave = _waveCounter;
        }
        // This is set only after all sixteen blocks of this hard version have run, matching the
        // end of Level7Easy.
        _allWavesSpawned = true;
    }
    #endregion
}
