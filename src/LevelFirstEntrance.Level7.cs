/*
 * Two coroutines script the same eleven-wave enemy sequence for this level at two strengths:
 * Level7Easy and Level7. Each one waits until `_waveCounter` moves away from `_currentWave`, then
 * queues one wave through `SpawnEnemySpirit`. It then copies `_waveCounter` into `_currentWave` so
 * the next wait loop holds until the counter changes again. Both coroutines share `_currentWave`,
 * `_waveCounter`, `_waitForSeconds`, `_playerController` and `_allWavesSpawned` with the rest of
 * the class. Whatever advances `_waveCounter` is what releases each wave; these methods only read
 * it.
 */
using UnityEngine;
using System.Collections;

public partial class LevelFirstEntrance : LevelManager {
    
    /// <summary>
    /// Runs eleven wait-then-spawn blocks in fixed order, then sets `_allWavesSpawned`. Waves
    /// cannot be skipped or reordered, because each block's wait starts only after the previous
    /// block has copied the counter. Each `SpawnEnemySpirit` call passes a spirit name, two ints,
    /// two floats, the result of `WSStatic.GetScaleSpiritLevel` for a level number, and a final
    /// float.
    /// </summary>
    IEnumerator Level7Easy()
    {
        // Polls once per `_waitForSeconds` rather than every frame. If `_currentWave` already
        // differs from `_waveCounter` when the coroutine starts, the first wave is queued
        // immediately without yielding.
        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
        // The loop above exits only once the two fields differ, and nothing runs between the loop
        // and this test, so this branch runs every time it is reached.
        if (_currentWave != _waveCounter)
        {
            // In this first wave all four calls pass 0 as the fifth argument. Their second
            // arguments are 1, 2, 3 and 5, and the first call alone passes 2f as the last
            // argument.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Fury", 2, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            // `BeginLevel` is set only in the first wave of either coroutine. It is set after that
            // wave's spawn calls have been made, so the player is released once the first enemies
            // are queued.
            _playerController.BeginLevel = true;
            // Copies the counter rather than incrementing, so a jump is absorbed in one step. If
            // `_waveCounter` goes from 0 to 2 before the poll, only this wave is queued,
            // `_currentWave` becomes 2, and wave two then waits for the counter to reach a new
            // value such as 3.
            _currentWave = _waveCounter; 
        }

        // Same wait as before: the second wave stays blocked until `_waveCounter` changes again
        // after the copy above.
        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
        if (_currentWave != _waveCounter)
        {
            // Two Fury calls differ only in the second argument (2 and 3), so the same group is
            // issued for two different slots.
            SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            _currentWave = _waveCounter; 
        }
        
        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
        if (_currentWave != _waveCounter)
        {
            // The first five calls pass second arguments 1 through 5 with 0 as the fifth argument.
            // The next five repeat those second arguments with 15f, giving two groups separated in
            // that argument.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 3, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 2, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            _currentWave = _waveCounter;
        }
       

        while(_currentWave == _waveCounter)
        {
            
        yield return _waitForSeconds;
            }
            
            
            
        if (_currentWave != _waveCounter)
            
        {
            // Fury and Magicat alternate across second arguments 1 to 5. The level number rises
            // from 4 to 5 on the last two of these calls.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
        }

        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
       if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            // This wave is the first to pass 5f as the fourth argument. It also staggers the fifth
            // argument between 3, 0 and 5 across the three non-Fury calls.
            SpawnEnemySpirit("Magicat", 3, 1, 5f, 3f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 5f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 5f, 5f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
        }
        
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
            
        
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // The fifth argument steps 15, 16, 17, 18, 19 while the second argument walks 1 to 5,
            // so each slot's follow-up group differs by one unit from the previous slot's.
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
            
        }

  while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
            
        if (_currentWave != _waveCounter)
        {
             // Only two calls in this wave: Magicat with 0 as the fifth argument and Leapie with
             // 4f.
             SpawnEnemySpirit("Magicat", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 2f);
            SpawnEnemySpirit("Leapie", 5, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
        }
        
          while(_currentWave == _waveCounter)
        {
            
            yield return _waitForSeconds;}

        if (_currentWave != _waveCounter)
        {
            // Both Fury calls are identical except for the second argument (3 and 5).
            SpawnEnemySpirit("Fury", 5, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 5, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
            
        if (_currentWave != _waveCounter)
        {
            // Both pairs of calls at the end share 5f as the fourth argument. They differ in the
            // fifth argument (3f and 7f) and in the second argument.
            SpawnEnemySpirit("Fury", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Magicat", 10, 4, 5f, 3f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 5f, 3f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 5f, 7f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
            
        }
        while(_currentWave == _waveCounter)
        {
            

            yield return _waitForSeconds;
        }
            
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // Same 15 to 19 stagger as the sixth wave, but the level numbers alternate between 4
            // and 5 instead of staying at 4.
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
         }
        
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        
        if (_currentWave != _waveCounter)
        {
            // The Leapie call is placed among the single Fury calls and shares the second argument
            // 3 with the Fury call at 15f below. The last call passes 18f with a count-like first
            // argument of 15.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 2f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 2f);
            SpawnEnemySpirit("Leapie", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 2f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 2f);
            SpawnEnemySpirit("Fury", 15, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(3), 2f);
            _currentWave = _waveCounter;
            
        }
        
        // Set straight after the eleventh wave's calls, without waiting for another counter
        // change, and never reset here. Whatever reads this flag sees it only after every spawn
        // call in this method has been made.
        _allWavesSpawned = true;
    }
    
       
    
    
    /// <summary>
    /// Issues the same eleven waves as Level7Easy, call for call. Name, second argument, fourth and
    /// fifth arguments and last argument all match, and the first argument or level number passed
    /// to `GetScaleSpiritLevel` is equal or larger here. For example, wave five passes 20 and level
    /// 8 for the first Fury call where Level7Easy passes 10 and level 5. The wait, branch and copy
    /// steps work exactly as in Level7Easy.
    /// </summary>
    IEnumerator Level7()
    {
        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
        if (_currentWave != _waveCounter)
        {
            // Levels 7, 7, 5 and 4 here correspond to 5, 4, 3 and 3 in the first wave of
            // Level7Easy.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 2f);
            SpawnEnemySpirit("Fury", 2, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            // Same placement as in Level7Easy: `BeginLevel` is set once, after the first wave's
            // calls.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter; 
        }

        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("SneakyCat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 2f);
            SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
        }
        
        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            // Unlike Level7Easy, every call in the 15f group passes 3 as the first argument
            // instead of alternating 2 and 3.
            SpawnEnemySpirit("Fury", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
       

        while(_currentWave == _waveCounter)
        {
            
        yield return _waitForSeconds;
            }
            
            
            
        if (_currentWave != _waveCounter) 
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
        }

        while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
       if (_currentWave != _waveCounter)
        {
            // First argument 20 and level 8 against 10 and level 5 in the matching wave of
            // Level7Easy. The three calls below also use level 5 instead of 4.
            SpawnEnemySpirit("Fury", 20, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 2f);
            SpawnEnemySpirit("Magicat", 3, 1, 5f, 3f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 5f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 5f, 5f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter; 
        }
        
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
            
        
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter; 
            
        }

  while(_currentWave == _waveCounter)
        {yield return _waitForSeconds;}
            
            
        if (_currentWave != _waveCounter)
        {
             // The Magicat call doubles the first argument to 20 and raises the level to 7. The
             // Leapie call is unchanged from Level7Easy.
             SpawnEnemySpirit("Magicat", 20, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 2f);
            SpawnEnemySpirit("Leapie", 5, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter; 
        }
        
          while(_currentWave == _waveCounter)
        {
            
            yield return _waitForSeconds;}

        if (_currentWave != _waveCounter)
        {
            // Level 10 is the highest number passed to `GetScaleSpiritLevel` in either coroutine,
            // against level 5 for the same two calls in Level7Easy.
            SpawnEnemySpirit("Fury", 5, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 5, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);
            _currentWave = _waveCounter;
        }
        
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
            
        if (_currentWave != _waveCounter)
        {
            // The first call passes 20 instead of 10, and the two trailing Fury calls use level 7
            // instead of 4 and 5.
            SpawnEnemySpirit("Fury", 20, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 2f);
            SpawnEnemySpirit("Magicat", 10, 4, 5f, 3f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 5f, 3f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 5f, 7f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;
            
        }
        while(_currentWave == _waveCounter)
        {
            

            yield return _waitForSeconds;
        }
            
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
         }
        
        while(_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        
        if (_currentWave != _waveCounter)
        {
            // The five zero-offset calls use level 5 instead of 4. The two calls at 15f and 18f
            // keep level 3, as in Level7Easy.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Leapie", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 2f);
            SpawnEnemySpirit("Fury", 15, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(3), 2f);
            _currentWave = _waveCounter;
            
        }
        
        // As in Level7Easy, the flag is set immediately after the eleventh wave is queued, and it
        // marks the end of this coroutine's work.
        _allWavesSpawned = true;
    }
}
