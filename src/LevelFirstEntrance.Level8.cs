/*
 * Two coroutines run the same twelve-wave enemy script for this level, one with an Easy variant.
 * Each waits for the shared _waveCounter field to move past _currentWave, then spawns that wave's
 * groups through SpawnEnemySpirit and copies _waveCounter into _currentWave to re-arm the wait.
 * Some other code must advance _waveCounter, because these coroutines only read it, and that is
 * what drives each step. The first wave also sets _playerController.BeginLevel. After the last
 * wave, _allWavesSpawned is set so other code can tell the script has finished.
 */
using System.Collections;

public partial class LevelFirstEntrance : LevelManager
{
    /// <summary>
    /// Coroutine for the easy script, meant to be run once per play of the level. Its wave layout
    /// matches Level8 below, but it often passes smaller values to GetScaleSpiritLevel (for example
    /// 10 instead of 15 for the first Fury) and smaller counts in the final waves.
    /// </summary>
    IEnumerator Level8Easy()
    {
        // Polls by yielding _waitForSeconds on each pass, so a counter change is noticed only
        // after the current wait ends, not within the same frame. If _waveCounter never advances,
        // the coroutine stays parked here and nothing spawns.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // The loop above exits only once the two counters differ, so this block runs exactly once
        // for each wave slot in the script.
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SneakyCat", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10));
            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10));
            SpawnEnemySpirit("Magicat", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            // BeginLevel is set only in the first wave and after that wave's spawn calls, so it
            // flips once the opening enemies have been requested.
            _playerController.BeginLevel = true;
            // Copying the counter re-arms the next wait; without it the next loop would exit at
            // once and the following wave would spawn in the same pass. Because it copies rather
            // than increments, a jump from 1 to 3 still advances the script by only one wave, and
            // _currentWave becomes 3.
            _currentWave = _waveCounter;
        }
        // Every later wave repeats the same wait, spawn and sync pattern, so inserting or removing
        // a wave means copying or deleting one whole loop-plus-block pair.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Only some calls pass a seventh argument (2f here). The other calls use the method's
            // own default for it.
            SpawnEnemySpirit("SneakyCat", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Leapie", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Magicat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Five single-count Fury calls that differ only in the third argument, 1 through 5,
            // followed by a second group whose fifth argument is 15.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Wave four: the largest single Fury call in the easy script, with a count of 20.
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 20, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Magicat", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The fifth argument climbs from 0 to 10 to 20 across these three Fury calls, while
            // their fourth argument is 2f for the later two.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 3f);
            SpawnEnemySpirit("Fury", 5, 2, 2f, 10f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 5, 3, 2f, 20f, WSStatic.GetScaleSpiritLevel(5), 3f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("SneakyCat", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Same five-call opening as wave three, but here the scale level is mixed between 4
            // and 5.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            // The fifth argument steps 15, 16, 17, 18, 19 across these five calls instead of
            // sharing one value.
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(3));
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(3));
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(3));
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Wave seven: two calls only, with the Magicat group taking the extra 2f argument.
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("SneakyCat", 5, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            // Unlike the earlier patterns, every call in this wave is Fury, including the second
            // group of five.
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(3));
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(3));
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Wave nine: the Magicat call below uses 5f as its fourth argument, and the SneakyCat
            // calls use 3f.
            SpawnEnemySpirit("Fury", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 2f);
            SpawnEnemySpirit("Magicat", 10, 1, 5f, 3f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("SneakyCat", 3, 2, 3f, 3f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("SneakyCat", 3, 4, 3f, 7f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            // A single SneakyCat call of count 10 follows the five Fury calls here, where the
            // normal script uses 20.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Wave eleven mirrors wave seven with different third arguments, 4 and 2.
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Magicat", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("SneakyCat", 5, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Final wave of the easy script; its counts (2, 7, 2) are far lower than the normal
        // script's (10, 15, 10).
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 2, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Leapie", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("SneakyCat", 2, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        // Set only after the twelfth wave block has run, so any reader of this flag sees it true
        // only once every spawn call above has been made.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Coroutine for the normal script, with the same twelve slots, the same wait, spawn and sync
    /// loop, and the same final flag as Level8Easy. It differs only in the argument values, mostly
    /// higher GetScaleSpiritLevel inputs and some larger counts.
    /// </summary>
    IEnumerator Level8()
    {
        // Each wait ends only when _waveCounter differs from _currentWave, and it yields
        // _waitForSeconds between checks.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SneakyCat", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10));
            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(10));
            // This Fury call passes 15 to GetScaleSpiritLevel, against 10 in the easy script.
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(15));
            SpawnEnemySpirit("Magicat", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            // Like the easy script, this flag is set once, after the first wave's spawn calls.
            _playerController.BeginLevel = true;
            // Syncing here is what keeps wave two from firing in the same pass; each detected
            // change consumes exactly one block.
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SneakyCat", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 2f);
            SpawnEnemySpirit("Leapie", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Magicat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The five opening Fury calls use scale level 6 here, against 5 in the easy script.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Fury", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Same count of 20 as in the easy script, but with scale level 12 and a seventh
            // argument of 3f instead of 5 and 2f.
            SpawnEnemySpirit("Fury", 20, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(12), 3f);
            SpawnEnemySpirit("Magicat", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // All three Fury calls in this wave use scale level 8, where the easy script uses 5
            // and 4.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 3f);
            SpawnEnemySpirit("Fury", 5, 2, 2f, 10f, WSStatic.GetScaleSpiritLevel(8));
            SpawnEnemySpirit("Fury", 5, 3, 2f, 20f, WSStatic.GetScaleSpiritLevel(8), 3f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("SneakyCat", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The third argument runs 1 through 5 at scale level 7, and the later group uses fifth
            // arguments 15 through 19.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Count 20 at scale level 9 with 3f, against count 10 at level 5 with 2f in the easy
            // script.
            SpawnEnemySpirit("Magicat", 20, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 3f);
            SpawnEnemySpirit("SneakyCat", 5, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(7));
            // The second Fury group here uses scale level 4 throughout, where the easy script
            // alternates between 3 and 4.
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(4));
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(4));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The Fury count doubles to 20 compared with the easy script, and this call passes 3f
            // as its seventh argument.
            SpawnEnemySpirit("Fury", 20, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 3f);
            SpawnEnemySpirit("Magicat", 10, 1, 5f, 3f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("SneakyCat", 3, 2, 3f, 3f, WSStatic.GetScaleSpiritLevel(7));
            SpawnEnemySpirit("SneakyCat", 3, 4, 3f, 7f, WSStatic.GetScaleSpiritLevel(7));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6));
            // Count 20 at scale level 6, where the easy script uses count 10 at level 5.
            SpawnEnemySpirit("SneakyCat", 20, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(6));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // Wave eleven: the Magicat count is 20 at scale level 9, double the easy count.
            SpawnEnemySpirit("Magicat", 20, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 2f);
            SpawnEnemySpirit("SneakyCat", 5, 2, 1f, 4f, WSStatic.GetScaleSpiritLevel(5));
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter)
        {
            // The last wave has the largest values in the script: counts 10, 15 and 10, and scale
            // levels 15, 5 and 10.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(15));
            SpawnEnemySpirit("Leapie", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5));
            SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(10));
            _currentWave = _waveCounter;
        }
        // As in Level8Easy, this is reached only after the twelfth block has run. If _waveCounter
        // stops advancing earlier, this flag stays false.
        _allWavesSpawned = true;
    }
}
