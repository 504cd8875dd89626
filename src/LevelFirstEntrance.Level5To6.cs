/*
 * Scripts the enemy waves for three levels of LevelFirstEntrance as coroutines: Level5, Level6Easy
 * and Level6. Each wave waits in a polling loop until _waveCounter differs from _currentWave. It
 * then makes a run of SpawnEnemySpirit calls with literal arguments and
 * WSStatic.GetScaleSpiritLevel values, and copies _waveCounter into _currentWave so the next wait
 * begins. Nothing in these methods changes _waveCounter, so they only react to it. The first wave
 * of each method also sets _playerController.BeginLevel, and the last sets _allWavesSpawned right
 * after its calls.
 */
using UnityEngine;
using System.Collections;

public partial class LevelFirstEntrance : LevelManager {
    /// <summary>
    /// Runs nine waves in a fixed order. Each wave needs its own change of _waveCounter. The waves
    /// never overlap, because a wave's calls finish before the next wait starts.
    /// </summary>
    private IEnumerator Level5() {
        // Keeps the coroutine suspended on _waitForSeconds while the two counters match, and
        // checks again each time it resumes. If the counters already differ when the coroutine
        // starts, the loop body never runs and the first wave spawns on the first step without
        // yielding.
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        // The loop above only exits when the counters differ, and nothing runs between that exit
        // and this test, so the condition holds whenever it is reached.
        if (_currentWave != _waveCounter) {
            // All calls in a wave run back to back in one step, with no yield between them. Any
            // spacing in time between these groups must come from SpawnEnemySpirit and its
            // arguments, not from this method.
            SpawnEnemySpirit("Magicat", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            // These two Fury calls pass the same arguments except the fifth, 5f here and 0f below,
            // so two separate spawn requests are made for lane value 5.
            SpawnEnemySpirit("Fury", 1, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            // Set only in the first wave of each method, after that wave's spawn calls have been
            // issued and before the counters are resynced. Later waves leave it untouched.
            _playerController.BeginLevel = true;
            // Copies the counter instead of incrementing _currentWave. Example: if _waveCounter
            // moved from 2 to 4 during the wait, this wave spawns once and _currentWave becomes 4.
            // The next wave then waits for a further change, so skipped counter values never queue
            // extra waves.
            _currentWave = _waveCounter;
        }
        // The same wait pattern repeats before every wave. Deleting a resync line above would let
        // the next wave fire on the same step as the one before it.
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Magicat", 7, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The Fury calls here step their fifth argument from 5f up to 7f as the
            // fourth-position value rises from 1 to 5. The Magicat and SneakyCat calls below use
            // larger fifth values, 13f to 24f.
            SpawnEnemySpirit("Fury", 2, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 2, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 2, 5, 1f, 7f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 4, 1, 1f, 13f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 18f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 4, 5, 1f, 24f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 6, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 8, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(2), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The fifth arguments in this wave are 1f, 0f, 10f and 5f, so the calls are not listed
            // in order of that value. Reordering the lines only changes the order of the
            // SpawnEnemySpirit calls within this single step.
            SpawnEnemySpirit("SneakyCat", 10, 1, 1f, 1f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("SneakyCat", 15, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(2), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // This wave mixes a fourth argument of 2f on three calls with 1f on the others. The
            // last Fury call has the largest fifth value in the wave, 25f.
            SpawnEnemySpirit("Fury", 20, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 3, 1, 2f, 3f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Magicat", 3, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 2f, 5f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Fury", 10, 1, 1f, 25f, WSStatic.GetScaleSpiritLevel(1), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Five single-count Fury calls cover second-position values 1 to 5. Their fifth
            // arguments are 0f, 2f, 7f, 12f and 12f, so the last two share a value.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 7f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 12f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The smallest wave of Level5: two Fury calls that differ only in the third argument,
            // both using GetScaleSpiritLevel(10).
            SpawnEnemySpirit("Fury", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);
            SpawnEnemySpirit("Fury", 5, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(10), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The seventh argument here is 2f, where almost every other call in this method passes
            // 1f. Search for it before assuming that argument is constant.
            SpawnEnemySpirit("Magicat", 20, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Magicat", 10, 4, 5f, 3f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("Fury", 2, 5, 5f, 3f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 5f, 3f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;
        }
        // Set as soon as the ninth wave's calls return, without waiting for another counter
        // change. It only marks that every spawn call was issued, not that the spawned enemies are
        // gone. If the coroutine is stopped before this line, the flag is never set.
        _allWavesSpawned = true;
    }
    /// <summary>
    /// Runs ten waves, using the same wait, spawn and resync cycle as Level5. Level6 below repeats
    /// this wave structure, so an edit to one level's layout usually needs matching edits in the
    /// other.
    /// </summary>
    private IEnumerator Level6Easy() {
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 3, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // As in Level5, BeginLevel is raised only after the first wave, which here is a single
            // Leapie call, has been issued.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Uses 2f for the seventh argument, like the matching call in Level6.
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 3, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The fourth argument is 1f on the first two calls and 4f on the next two. The last
            // call goes back to 1f but has a fifth value of 12f.
            SpawnEnemySpirit("SneakyCat", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 1, 4, 4f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 2, 4, 4f, 2f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 2, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Fury uses the seventh-argument value 2f here. Level6 uses it in the same place but
            // raises the GetScaleSpiritLevel argument from 5 to 8.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 13f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The longest Fury sequence in this method. There are three immediate single calls at
            // 0f and four grouped calls with fifth values from 15f to 19f. Level6 adds two more
            // single calls in this wave.
            SpawnEnemySpirit("Leapie", 2, 4, 4f, 18f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 4f, 20f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 2, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(3), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Every call in this wave passes 4f as the fourth argument. The fifth values rise
            // steadily, 5f, 7f, 12f, 14f, 18f and 20f, in the order the calls are listed.
            SpawnEnemySpirit("Magicat", 1, 1, 4f, 5f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 1, 4f, 7f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 2, 3, 4f, 12f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 3, 4f, 14f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 4f, 18f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 3, 4, 4f, 20f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Five single Fury calls alternate fifth values 6f, 8f, 6f, 8f, 6f. They are followed
            // by five calls whose fifth values step by 2f, from 18f to 26f.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 8f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 6f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 2, 1, 1f, 18f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 2, 1f, 20f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 1, 3, 1f, 22f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 4, 1f, 24f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Magicat", 2, 5, 1f, 26f, WSStatic.GetScaleSpiritLevel(3), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The fifth arguments are 5f, 8f, 9f and 12f. The GetScaleSpiritLevel argument is 3
            // only on the first call; the rest pass 4 or 5.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 2, 3, 1f, 9f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The last wave of Level6Easy. Leapie again uses 2f as the seventh argument, and the
            // three calls after it switch to 5f for the fourth.
            SpawnEnemySpirit("Leapie", 6, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(5), 2f);
            SpawnEnemySpirit("Magicat", 6, 4, 5f, 7f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 5f, 3f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 5f, 9f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        // Reached only after all ten waves have been triggered, one counter change each. As in
        // Level5, the flag is set in the same step as the last spawn calls.
        _allWavesSpawned = true;
    }
    /// <summary>
    /// Follows Level6Easy wave for wave: ten waves with the same species and the same
    /// second-position values. The first two waves are identical. Where the two levels differ,
    /// Level6 passes the larger count or the larger GetScaleSpiritLevel argument, and its sixth
    /// wave has two extra single Fury calls.
    /// </summary>
    private IEnumerator Level6() {
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 3, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // The BeginLevel rule is the same as in the other two methods: it is set once, in the
            // first wave only.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 2f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 3, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // Compared with the easy variant, this Magicat count is 4 instead of 3 and the second
            // Fury call is 3 instead of 1. Fury's GetScaleSpiritLevel argument rises from 4 to 5.
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(3), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // SneakyCat here uses GetScaleSpiritLevel(8), against 6 in the easy variant. The other
            // four calls also pass larger numbers than their counterparts there.
            SpawnEnemySpirit("SneakyCat", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(8), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 2, 4, 4f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 4f, 2f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 3, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(6), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Matches the easy wave's seventh argument of 2f but passes 8 instead of 5 to
            // GetScaleSpiritLevel.
            SpawnEnemySpirit("Fury", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(8), 2f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 13f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 5, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("SneakyCat", 4, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(3), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 2, 4, 4f, 18f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 4, 4f, 20f, WSStatic.GetScaleSpiritLevel(5), 1f);
            // Five single Fury calls cover second-position values 1 to 5, all at
            // GetScaleSpiritLevel(6). The easy variant has only the odd-numbered three.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 2, 1f, 16f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1f, 19f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // Same fourth and fifth arguments as the easy wave. Counts and GetScaleSpiritLevel
            // values are raised, with every call here using 5.
            SpawnEnemySpirit("Magicat", 2, 1, 4f, 5f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 1, 4f, 7f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 2, 3, 4f, 12f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 3, 3, 4f, 14f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 2, 5, 4f, 18f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 3, 4, 4f, 20f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The fifth arguments keep the easy variant's pattern of 6f, 8f, 6f, 8f, 6f, then 18f
            // to 26f. The counts and GetScaleSpiritLevel arguments are larger.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 8f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 6f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Magicat", 3, 1, 1f, 18f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 2, 1f, 20f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 3, 3, 1f, 22f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("SneakyCat", 3, 4, 1f, 24f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Magicat", 3, 5, 1f, 26f, WSStatic.GetScaleSpiritLevel(4), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The first Fury call passes 6 to GetScaleSpiritLevel where the easy variant passes 3,
            // and this Magicat count rises from 2 to 4.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 5f, WSStatic.GetScaleSpiritLevel(6), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 9f, WSStatic.GetScaleSpiritLevel(5), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 12f, WSStatic.GetScaleSpiritLevel(5), 1f);
            _currentWave = _waveCounter;
        }
        while (_currentWave == _waveCounter) {
            yield return _waitForSeconds;
        }
        if (_currentWave != _waveCounter) {
            // The last wave. Magicat's count is 10 instead of 6, and the two Fury calls use
            // GetScaleSpiritLevel(7).
            SpawnEnemySpirit("Leapie", 6, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(6), 2f);
            SpawnEnemySpirit("Magicat", 10, 4, 5f, 7f, WSStatic.GetScaleSpiritLevel(4), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 5f, 3f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 5f, 9f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;
        }
        // As in the other two methods, the flag is set right after the tenth wave's calls, with no
        // further wait.
        _allWavesSpawned = true;
    }
}
