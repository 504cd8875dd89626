/*
 * Spawns enemy waves for two levels as Unity coroutines that share one gate: `_currentWave` and
 * `_waveCounter`. Each wave first polls, yielding `_waitForSeconds`, until the two fields differ.
 * It then issues a fixed batch of `SpawnEnemySpirit` calls and copies `_waveCounter` into
 * `_currentWave`, which re-arms the gate for the next wave. The first wave of each level also sets
 * `_playerController.BeginLevel`. After the final batch, `_allWavesSpawned` is raised, so these
 * methods must run to the end for that flag to change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

public partial class LevelSecondEntrance : LevelManager
{
    /// <summary>
    /// Runs eleven gated waves in order. Every call here passes `WSStatic.GetScaleSpiritLevel(15)`
    /// except four calls in the fifth wave, which pass 11. Adding a wave means copying a whole
    /// wait-loop, spawn-block and assignment group; a block without its wait loop would spawn in
    /// the same frame as the block before it.
    /// </summary>
    IEnumerator Level4()
    {
        // Nothing in this method changes either field while it waits, so the loop only ends when
        // something outside this coroutine makes `_waveCounter` differ from `_currentWave`.
        while(_currentWave == _waveCounter)
        {
            // The same cached wait object is yielded on every pass, so the condition is re-checked
            // once per wait interval rather than every frame. A wave can therefore start up to one
            // interval after the counter changes.
            yield return _waitForSeconds;
        }

        // This test is always true when reached, because the loop above only exits once the fields
        // differ and no code runs between the two.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 3, 2, 2.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 9, 2, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Magicat", 6, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f); 
            SpawnEnemySpirit("Fury", 2, 5, 1.0f, 2, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 1, 1, 1.0f, 5.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            // The player's `BeginLevel` flag is set only in this first wave, after its spawn calls
            // have been issued, and later waves never touch it.
            _playerController.BeginLevel = true;
            // Copying the counter rather than adding one lets a jump of several steps count as a
            // single wave. For example, if `_currentWave` is 3 and `_waveCounter` reaches 5 during
            // the wait, only this block runs, `_currentWave` becomes 5, and the next block waits
            // for 6. Leaving this assignment out would make the next loop exit immediately.
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // Second wave; this gate and each one after it repeat the pattern of the first, except
        // that they do not set `BeginLevel`.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 9, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Fury", 1, 3, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Leapie", 1, 5, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f); 
            SpawnEnemySpirit("Magicat", 9, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // Within a block, all calls are issued back to back in the same frame, and this
            // coroutine does not wait for any of them between calls.
            SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Magicat", 7, 1, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 18.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Magicat", 3, 5, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 10, 2, 1.0f, 7.0f, WSStatic.GetScaleSpiritLevel(15), 2.0f);      
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // This wave makes ten calls, each with 1 as the second argument, spread over several
        // values of the fifth argument.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 1, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 1, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Fury", 1, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 1, 1, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 1, 3, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
            
        // Fifth wave, the only block in this method that mixes scale levels: its first two calls
        // use 15 and the remaining four use 11.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 9, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            // A different level value is passed from here through the last call of this block, so
            // changing this wave's scaling means editing each of those calls.
            SpawnEnemySpirit("Leapie", 6, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 6, 3, 2.0f, 0, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("EvilBunny", 6, 4, 2.0f, 15.0f, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            SpawnEnemySpirit("Leapie", 6, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(11), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // From this wave onward every call again uses scale level 15.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 9, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 3, 2.0f, 4.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Magicat", 7, 5, 2.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 2.0f);      
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 4, 1, 4.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 4, 1, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("EvilBunny", 9, 3, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Magicat", 4, 5, 4.0f, 9.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // The first three calls in this block use larger fourth arguments (15, 16 and 17) with a
        // fifth argument of 0.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 15.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 4, 16.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 5,17.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Fury", 4, 1, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 2, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 4, 3, 1.0f, 21.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Magicat", 4, 5, 1.0f, 25.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // This block makes three calls, two of which pass 2.0 as the final argument.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 10, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 4, 4.0f, 0, WSStatic.GetScaleSpiritLevel(15), 2.0f);  
            SpawnEnemySpirit("EvilBunny", 4, 4, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(15), 2.0f);      
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 10, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Magicat", 5, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 1, 2, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // Eleventh and final wave of this method; its first call is the only one here with a final
        // argument of 3.0.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 15, 4, 2.0f, 0, WSStatic.GetScaleSpiritLevel(15), 3.0f);
            SpawnEnemySpirit("Leapie", 3, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("Fury", 3, 3, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);  
            SpawnEnemySpirit("Magicat", 6, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            _currentWave = _waveCounter;
        }

        // This line is reached as soon as the last block's calls return, with no further wait
        // loop, so the flag means every batch has been issued. If the coroutine is stopped before
        // this point, the flag stays false.
        this._allWavesSpawned = true;
    }

    /// <summary>
    /// Follows the same gate pattern as `Level4` but runs thirteen waves and includes
    /// "MysticSquirrel" entries. Every call passes `WSStatic.GetScaleSpiritLevel(12)` except one in
    /// the last wave.
    /// </summary>
    IEnumerator Level5Easy()
    {
        // This loop blocks the first wave until the shared counters diverge, exactly as in
        // `Level4`.
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // The first wave of this level issues two calls before setting `BeginLevel`.
            SpawnEnemySpirit("Fury", 10, 1, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
                       
            // `BeginLevel` is set only here in this method, so later waves of this level leave the
            // player flag unchanged.
            _playerController.BeginLevel = true;
            // This is the same re-arm step as in `Level4`: several counter increments during one
            // wait collapse into a single wave.
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // Second wave: four calls, three of which pass 0 as the fifth argument.
            SpawnEnemySpirit("MysticSquirrel", 10, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 5, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 2.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 10, 1, 1.0f, 6.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 2, 2.0f, 5.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("Magicat", 3, 5, 1.0f, 14.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            // This is the only call in this block with a final argument of 2.0.
            SpawnEnemySpirit("Fury", 10, 4, 1.0f, 7.0f, WSStatic.GetScaleSpiritLevel(12), 2.0f);      
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // This block makes ten calls, each with 1 as the second argument, the same shape as
            // `Level4`'s fourth wave.
            SpawnEnemySpirit("Fury", 1, 1, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Fury", 1, 2, 1.0f, 0.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 3, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("Fury", 1, 5, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("MysticSquirrel", 1, 4, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 1, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 3, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 1, 4, 1.0f, 24.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // Fifth wave; its two "MysticSquirrel" calls pass 2.0 as the fourth argument.
            SpawnEnemySpirit("Leapie", 1, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 6, 2, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 3, 2.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 2.0f, 3.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Unlike the other blocks, this spawn block follows its wait loop with no blank line, but
        // the control flow is unchanged.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 4, 1, 4.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            // The two "EvilBunny" calls here both pass 10.0 as the fourth argument and 0 as the
            // fifth, and they differ only in their third argument.
            SpawnEnemySpirit("EvilBunny", 1, 4, 10.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("EvilBunny", 1, 2, 10.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);    
            SpawnEnemySpirit("MysticSquirrel", 4, 4, 1.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 2, 1.0f, 9.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
                     
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // Seventh wave; its first four calls match `Level4`'s eighth wave apart from the first
        // name and the scale level.
        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 4, 1, 4.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Fury", 4, 1, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("Leapie", 1, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("EvilBunny", 9, 3, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("MysticSquirrel", 8, 5, 4.0f, 9.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // The first three calls pass 13, 14 and 15 as the fourth argument, each one lower than
            // the matching call in `Level4`.
            SpawnEnemySpirit("Leapie", 2, 1, 13.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 4, 14.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 2, 5,15.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("MysticSquirrel", 4, 1, 1.0f, 17.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 2, 1.0f, 19.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 3, 1.0f, 21.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Magicat", 4, 5, 1.0f, 25.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // Ninth wave: four calls; the first two share a fifth argument of 10.0.
            SpawnEnemySpirit("Fury", 10, 2, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 4, 3, 1.0f, 10.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 4, 4.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("EvilBunny", 4, 4, 4.0f, 2.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);      
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // Tenth wave: three calls pass 0 as the fifth argument and two pass 12.0.
            SpawnEnemySpirit("Fury", 10, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 4, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("Fury", 1, 4, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 1, 2, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("MysticSquirrel", 10, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 3, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1.0f, 4.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 3, 3, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("MysticSquirrel", 6, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            // This is the only call in this block with a fourth argument other than 1.0 or 0.
            SpawnEnemySpirit("EvilBunny", 2, 5, 10.0f, 6.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
            
        if(_currentWave != _waveCounter)
        {
            // Twelfth wave: every call here passes 0 as the fifth argument.
            SpawnEnemySpirit("Fury", 10, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 10, 3, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("MysticSquirrel", 5, 2, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 2.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if(_currentWave != _waveCounter)
        {
            // Thirteenth and final wave of this level.
            SpawnEnemySpirit("Leapie", 10, 4, 2.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            SpawnEnemySpirit("Leapie", 6, 1, 1.0f, 0, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            // Unlike every other call in this method, this one passes 15 to `GetScaleSpiritLevel`,
            // so any change to this level's scaling must be made here separately.
            SpawnEnemySpirit("MysticSquirrel", 6, 2, 1.0f, 12.0f, WSStatic.GetScaleSpiritLevel(15), 1.0f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1.0f, 8.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);  
            SpawnEnemySpirit("MysticSquirrel", 6, 5, 1.0f, 15.0f, WSStatic.GetScaleSpiritLevel(12), 1.0f);
            _currentWave = _waveCounter;
        }
            
        // This flag is raised immediately after the thirteenth block is issued, with no wait for
        // that wave to end, matching the end of `Level4`.
        this._allWavesSpawned = true;
    }
}
