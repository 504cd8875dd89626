/*
 * Scripts the enemy waves of level 10, with Level10Easy and Level10 as two separate coroutines
 * that are only linked through shared fields of the class. Each coroutine waits in a loop until
 * _waveCounter differs from _currentWave. It then spawns a fixed batch through SpawnEnemySpirit
 * and copies _waveCounter back into _currentWave to arm the next wait. The first batch also sets
 * _playerController.BeginLevel. After the last of its 14 batches, each coroutine sets
 * _allWavesSpawned. Both read and write the same _currentWave field and advance only when
 * _waveCounter changes.
 */
using UnityEngine;
using System.Collections;

public partial class LevelFirstEntrance : LevelManager {
    /// <summary>
    /// Runs 14 wait-then-spawn stages. Its GetScaleSpiritLevel arguments stay between 6 and 9,
    /// against 8 to 11 in Level10. It reaches the end and sets _allWavesSpawned only after
    /// _waveCounter has moved away from _currentWave 14 separate times.
    /// </summary>
    IEnumerator Level10Easy()
    {
        // Polls once per _waitForSeconds yield. Nothing in this method changes _waveCounter, so if
        // nothing else advances it, the coroutine keeps looping here and no enemies appear.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        // This test always passes when reached, because the loop above only exits once the two
        // values differ. The same wait and test pair comes before every batch below.
        if (_currentWave != _waveCounter)
        {
            // First batch: three Leapie calls that share every argument except the second integer
            // (1, 3, 5). Their fourth argument, 13f, is larger than the 1f that most later calls
            // pass.
            SpawnEnemySpirit("Leapie", 2, 1, 13f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 13f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);

            // BeginLevel is set only with this first batch, and only after its spawn calls have
            // been made.
            _playerController.BeginLevel = true;

            // Syncing _currentWave rearms the next wait. If _waveCounter jumps from 1 to 3 between
            // two polls, only this batch spawns and _currentWave becomes 3. The next batch then
            // waits for another change, so the skipped step never gets a batch of its own.
            _currentWave = _waveCounter;
        }

        // Each later stage repeats this shape. Without the assignment that closes each block, this
        // loop would see the values still differing and fall straight through, spawning the next
        // batch in the same frame.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The two Fury calls differ only in their second integer (1 and 3) and their final
            // float (2f and 1f). All three calls use scale level 8, one below the opening batch.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 2f);
            SpawnEnemySpirit("Fury", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);


            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Scale levels mix within a batch here: the Fury calls pass 8 and the Leapie call
            // passes 9. The second Fury call is the first in this method with a nonzero fifth
            // argument, 5f.
            SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 3f);
            SpawnEnemySpirit("Fury", 2, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(8), 2f);
            SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
                        
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {

            // Six calls in two groups: the first three pass 0f as the fifth argument, and the last
            // three pass 17f or 15f.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(9), 1f);            
            SpawnEnemySpirit("Leapie", 3, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(9), 1f);
                        
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The three Fury calls step their fifth argument through 0f, 10f and 20f. Magicat and
            // SneakyCat appear for the first time in this method in this batch.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 5, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 5, 3, 1f, 20f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(9), 1f);
                        
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The second group of three again delays by fifth argument, here 15f, 17f and 19f,
            // rising with the call order.
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);            
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(9), 1f);
            
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // EvilBunny first appears here. Only the Magicat call carries 2f as its last argument;
            // the other two pass 1f.
            SpawnEnemySpirit("Magicat", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 2f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(9), 1f);                        

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Scale levels are mixed: 9 for the first two calls and the last one, 8 for the other
            // three.
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("EvilBunny", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);           
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(8), 1f);            
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(8), 1f);            
            SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(9), 1f);                        
            
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The Magicat and Leapie calls pass fourth arguments of 5f and 3f, where the Fury call
            // passes 1f.
            SpawnEnemySpirit("Fury", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 2f);
            SpawnEnemySpirit("Magicat", 5, 1, 5f, 3f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 4, 4, 3f, 7f, WSStatic.GetScaleSpiritLevel(9), 1f);            

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {

            // The second SneakyCat call, with 12 as its first integer and 2f as its last argument,
            // differs from the first in exactly those two values and in its second integer.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("SneakyCat", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("SneakyCat", 12, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(9), 2f);
            

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Reuses the opening batch's three Leapie calls with 13f, but with second integers 1,
            // 2 and 4, and without setting BeginLevel.
            SpawnEnemySpirit("Leapie", 2, 1, 13f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 13f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 13f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Scale level 7 first appears here, on the two Fury calls; the EvilBunny and Leapie
            // calls keep 9.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 2f);
            SpawnEnemySpirit("Fury", 5, 5, 1f, 20f, WSStatic.GetScaleSpiritLevel(7), 1f);            
            SpawnEnemySpirit("Leapie", 2, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(9), 1f);
            
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Only two calls, carrying the lowest scale levels in this method, 6 and 7.
            SpawnEnemySpirit("EvilBunny", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Leapie", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Fourteenth and final batch. Its closing assignment is followed by no further wait.
            SpawnEnemySpirit("EvilBunny", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);            
            SpawnEnemySpirit("SneakyCat", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            _currentWave = _waveCounter;
        }

        // Set immediately after the last batch is issued, without waiting for any further change
        // of _waveCounter.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Has the same structure and the same count of 14 waits and 14 batches as Level10Easy, but
    /// most batches carry more calls. The two methods share no code, so the wait and sync steps are
    /// written out again in each.
    /// </summary>
    IEnumerator Level10()
    {
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The opening batch spreads five Leapie calls over second integers 1 to 5 with 16f as
            // the fourth argument. Level10Easy uses three calls and 13f here.
            SpawnEnemySpirit("Leapie", 2, 1, 16f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 16f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 16f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 16f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 16f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);

            // As in Level10Easy, BeginLevel is set only here, after the first batch's calls.
            _playerController.BeginLevel = true;

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Same three calls as the easy second batch, at level 10 instead of 8, plus a fourth
            // Fury call at second integer 2.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 2f);
            SpawnEnemySpirit("Fury", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);

            SpawnEnemySpirit("Fury", 2, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 2f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Same as the easy third batch, with every call at level 10 and an extra Leapie call
            // at second integer 4.
            SpawnEnemySpirit("Fury", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 3f);
            SpawnEnemySpirit("Fury", 2, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(10), 2f);
            SpawnEnemySpirit("Leapie", 4, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 4, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Ten calls cover second integers 1 to 5 twice. The first pass uses 0f as the fifth
            // argument; the second pass alternates 15f for Leapie and 17f for Fury.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 3, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 3, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1f, 17f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Scale level 11 appears only here, on the three Fury calls; the other three calls use
            // 10.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 5, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 5, 3, 1f, 20f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 3, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // In the second group of five calls, the fifth argument rises by one, from 15f to 19f,
            // as the second integer goes from 1 to 5.
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The two SneakyCat calls share every argument except the second integer, 1 and 4.
            SpawnEnemySpirit("Magicat", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 2f);
            SpawnEnemySpirit("SneakyCat", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("EvilBunny", 5, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Level 8 is passed to the EvilBunny call at second integer 5 and to the three later
            // Fury calls at 1, 3 and 5. Every other call uses 10.
            SpawnEnemySpirit("EvilBunny", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("EvilBunny", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("EvilBunny", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(8), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The Magicat, SneakyCat and Leapie calls pass fourth arguments of 5f, 3f and 3f,
            // where the Fury call passes 1f.
            SpawnEnemySpirit("Fury", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 2f);
            SpawnEnemySpirit("Magicat", 5, 1, 5f, 3f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 2, 3f, 3f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 4, 4, 3f, 7f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {

            // Fury gets one call at each second integer from 1 to 5. The call at 3 has 2 as its
            // first integer and 5f as its fifth argument.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("SneakyCat", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("SneakyCat", 12, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(10), 2f);


            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Same five-Leapie layout as the opening batch, but with 13f instead of 16f and
            // without setting BeginLevel.
            SpawnEnemySpirit("Leapie", 2, 1, 13f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 13f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 13f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 13f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The Fury call at second integer 5 uses level 8 and 20f; the other calls use level
            // 10.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("EvilBunny", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 2f);
            SpawnEnemySpirit("Fury", 10, 5, 1f, 20f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The Leapie call's first integer, 15, ties with the SneakyCat call in the next batch
            // as the largest first integer in this method.
            SpawnEnemySpirit("EvilBunny", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Leapie", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 2f);

            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Fourteenth and final batch. As in Level10Easy, no wait follows its closing
            // assignment.
            SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("SneakyCat", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
            _currentWave = _waveCounter;
        }

        // Set straight after the fourteenth batch, as in Level10Easy, without waiting for another
        // change of _waveCounter.
        _allWavesSpawned = true;
    }
}
