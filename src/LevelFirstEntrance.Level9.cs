/*
 * Runs two enemy wave schedules as Unity coroutines, Level9Easy and Level9, which follow the same
 * pattern. Each one polls at the interval of _waitForSeconds until _waveCounter differs from
 * _currentWave. It then queues one wave through a batch of SpawnEnemySpirit calls and copies
 * _waveCounter into _currentWave, so the next loop waits for the next change. Other code has to
 * advance _waveCounter, because these methods only read it. The first wave also sets
 * _playerController.BeginLevel, and after the thirteenth wave each method sets _allWavesSpawned
 * and returns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class LevelFirstEntrance : LevelManager
{
    /// <summary>
    /// Schedule of thirteen waves that uses smaller first arguments and scale levels in several
    /// waves than Level9. Being an iterator, nothing in it runs until the IEnumerator is stepped,
    /// typically by StartCoroutine, and it then advances one wave each time _waveCounter moves away
    /// from _currentWave.
    /// </summary>
    IEnumerator Level9Easy()
    {       
        // Blocks the first wave until _waveCounter changes. If _waveCounter already differs from
        // _currentWave when the coroutine starts, the loop body never runs and the first wave is
        // queued in the same frame.
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // The loop only exits when the two values differ, so this block runs exactly once each
        // time the loop above ends.
        if (_currentWave != _waveCounter) {
			// All five calls of the first wave are made back to back in one frame. Any staggering
			// comes from the values passed, such as the fifth argument being 10 and 3 in the last
			// two calls instead of 0.
			SpawnEnemySpirit("SneakyCat", 7, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 5, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Leapie", 4, 2, 2, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 3f, WSStatic.GetScaleSpiritLevel(7), 1f);
			// Set only in the first wave, after its spawns are queued, so anything watching
			// BeginLevel sees the level start together with the first batch.
			_playerController.BeginLevel=true;
			
			// Copies the counter rather than incrementing _currentWave. If _waveCounter jumped
			// from 1 to 3 in one step, this wave would set _currentWave to 3 and the next wave
			// would wait for a further change, so one jump spawns one wave.
			_currentWave = _waveCounter;}

        // Each wave after the first waits the same way, so a wave starts no sooner than one
        // _waitForSeconds interval after _waveCounter changes, and possibly on the next poll.
        while (_currentWave == _waveCounter)
		{ yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("SneakyCat", 7, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 2);
			SpawnEnemySpirit("Fury", 5, 3, 1.0f, 7f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 5, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			// The only call in this wave that passes scale level 2 and a last argument of 3 rather
			// than 7 and 1.
			SpawnEnemySpirit("Fury", 1, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 3);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 10, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 2);
			SpawnEnemySpirit("EvilBunny", 10, 4, 1, 5f, WSStatic.GetScaleSpiritLevel(7), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Splits the wave into two groups of five calls, each with second arguments 1 to 5 and
        // alternating EvilBunny and Fury. The first group passes 0 as the fifth argument and the
        // second group passes 15.
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 1, 1, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(4), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 3, 2, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 3, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 3, 4, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 5, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Wave five is the first to include Magicat, with two calls at scale level 5 next to Fury
        // and EvilBunny at level 7.
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 5, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 2);
			SpawnEnemySpirit("Fury", 2, 2, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 20f, WSStatic.GetScaleSpiritLevel(7), 2);
			SpawnEnemySpirit("Magicat", 1, 2, 1, 3f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("Magicat", 3, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("SneakyCat", 5, 5, 1, 5f, WSStatic.GetScaleSpiritLevel(5), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // As in wave four, five calls with fifth argument 0 come first. The second five pass 15,
        // 16, 17, 18 and 19, rising by one per call, paired with second arguments 1 to 5.
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(4), 1f);
			SpawnEnemySpirit("EvilBunny", 4, 2, 1.0f, 16f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 1.0f, 17f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("EvilBunny", 4, 4, 1.0f, 18f, WSStatic.GetScaleSpiritLevel(6), 1f);
			SpawnEnemySpirit("Fury", 4, 5, 1.0f, 19f, WSStatic.GetScaleSpiritLevel(6), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Three calls only, where the EvilBunny call passes 10 as its first argument and 2 as its
        // last.
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("EvilBunny", 10, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 2);
			SpawnEnemySpirit("SneakyCat", 5, 3, 1.0f, 4f, WSStatic.GetScaleSpiritLevel(3), 1f);
			SpawnEnemySpirit("Magicat", 5, 4, 1.0f, 4f, WSStatic.GetScaleSpiritLevel(5), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Every call in this wave passes 4 as its third argument, where most other waves pass
			// 1, and pairs EvilBunny with Leapie on the same second argument.
			SpawnEnemySpirit("EvilBunny", 4, 4, 4, 2f, WSStatic.GetScaleSpiritLevel(7), 1);
			SpawnEnemySpirit("Leapie", 4, 4, 4, 0f, WSStatic.GetScaleSpiritLevel(7), 1);
			SpawnEnemySpirit("EvilBunny", 2, 1, 4, 2f, WSStatic.GetScaleSpiritLevel(7), 1);
			SpawnEnemySpirit("Leapie", 2, 1, 4, 0f, WSStatic.GetScaleSpiritLevel(7), 1);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Wave nine mixes a large Leapie batch with a Magicat call whose third argument is 5 and
        // fifth is 10.
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Leapie", 10, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 2);
            SpawnEnemySpirit("Magicat", 10, 1, 5, 10f, WSStatic.GetScaleSpiritLevel(7), 1);
            SpawnEnemySpirit("SneakyCat", 3, 2, 3, 3f, WSStatic.GetScaleSpiritLevel(7), 1);
            SpawnEnemySpirit("SneakyCat", 3, 3, 3, 7f, WSStatic.GetScaleSpiritLevel(7), 1);
            _currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Five single Fury calls cover second arguments 1 to 5. A SneakyCat batch of 10 follows
        // with 15 as its fifth argument.
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Fury", 1, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 2, 3, 1, 5f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("SneakyCat", 10, 2, 1, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Alternates scale level 7 with last argument 1f and scale level 1 with last argument 2
        // across second arguments 1 to 5.
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Fury", 1, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 2);
            SpawnEnemySpirit("Fury", 1, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 2);
            SpawnEnemySpirit("Fury", 1, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("Fury", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("Fury", 7, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            SpawnEnemySpirit("SneakyCat", 10, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        // Last wave. Once these calls are made, the method falls straight through to the flag
        // below without waiting again.
        if (_currentWave != _waveCounter) {
            SpawnEnemySpirit("EvilBunny", 5, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
            SpawnEnemySpirit("Leapie", 10, 2, 2, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
            SpawnEnemySpirit("SneakyCat", 10, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
            _currentWave = _waveCounter;}
        // Set right after the thirteenth wave's calls return, so it marks that every wave has been
        // queued. It says nothing about whether the spawned enemies are still alive.
        _allWavesSpawned = true;
    }
	
	/// <summary>
	/// Standard schedule with the same thirteen-wave structure as Level9Easy. Wave by wave it uses
	/// the same names and many of the same second arguments, but larger first arguments and scale
	/// levels in several waves. For example, the first call of wave three passes 20 and scale level
	/// 12 with last argument 3, where the easy schedule passes 10, 7 and 2.
	/// </summary>
	IEnumerator Level9()
    {       
        // Same polling gate as in Level9Easy. Running both coroutines at once would let each of
        // them write _currentWave after its own wave.
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Compared with the easy first wave, these calls pass scale levels 10, 15 and 8
			// instead of 7, and EvilBunny passes 7 instead of 5 as its first argument.
			SpawnEnemySpirit("SneakyCat", 7, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
			SpawnEnemySpirit("EvilBunny", 7, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
			SpawnEnemySpirit("Leapie", 4, 2, 2, 0f, WSStatic.GetScaleSpiritLevel(15), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("EvilBunny", 5, 4, 1.0f, 3f, WSStatic.GetScaleSpiritLevel(8), 1f);
			// As in the easy schedule, BeginLevel is set once, after the first batch is queued.
			_playerController.BeginLevel=true;
			
			_currentWave = _waveCounter;}

        while (_currentWave == _waveCounter)
		{ yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Wave two passes first arguments of 10 where the easy schedule passes 7 and 5, and
			// gives the Fury call at second argument 3 a fifth argument of 0 instead of 7.
			SpawnEnemySpirit("SneakyCat", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 2);
			SpawnEnemySpirit("Fury", 10, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 10, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(2), 3);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 20, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(12), 3);
			SpawnEnemySpirit("EvilBunny", 10, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Keeps the two groups of five from the easy wave four, but the first group passes
			// scale level 8 to every call instead of 7 and 4.
			SpawnEnemySpirit("Fury", 1, 1, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 3, 2, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 3, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 3, 4, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 3, 5, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(7), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Two calls here pass 3 as the last argument where the easy schedule passes 2, and the
			// Magicat calls use scale level 6 instead of 5.
			SpawnEnemySpirit("Fury", 5, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 3);
			SpawnEnemySpirit("Fury", 5, 2, 1.0f, 10f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("EvilBunny", 5, 3, 1.0f, 20f, WSStatic.GetScaleSpiritLevel(8), 3);
			SpawnEnemySpirit("Magicat", 3, 2, 1, 3f, WSStatic.GetScaleSpiritLevel(6), 1f);
			SpawnEnemySpirit("Magicat", 3, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(6), 1f);
			SpawnEnemySpirit("SneakyCat", 5, 5, 1, 5f, WSStatic.GetScaleSpiritLevel(6), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("EvilBunny", 1, 1, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 3, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			SpawnEnemySpirit("EvilBunny", 1, 5, 1.0f, 0f, WSStatic.GetScaleSpiritLevel(7), 1f);
			// The delayed group keeps the 15 to 19 fifth-argument ramp from the easy schedule but
			// passes 4 as every first argument.
			SpawnEnemySpirit("Fury", 4, 1, 1.0f, 15f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("EvilBunny", 4, 2, 1.0f, 16f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("Fury", 4, 3, 1.0f, 17f, WSStatic.GetScaleSpiritLevel(5), 1f);
			SpawnEnemySpirit("EvilBunny", 4, 4, 1.0f, 18f, WSStatic.GetScaleSpiritLevel(6), 1f);
			SpawnEnemySpirit("Fury", 4, 5, 1.0f, 19f, WSStatic.GetScaleSpiritLevel(6), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Doubles the easy first argument from 10 to 20 and passes scale level 9 and last
			// argument 3 instead of 7 and 2.
			SpawnEnemySpirit("EvilBunny", 20, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(9), 3);
			SpawnEnemySpirit("SneakyCat", 5, 3, 1.0f, 4f, WSStatic.GetScaleSpiritLevel(3), 1f);
			SpawnEnemySpirit("Magicat", 5, 4, 1.0f, 4f, WSStatic.GetScaleSpiritLevel(5), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Same layout as the easy wave eight, with scale level 10 in place of 7 for all four
			// calls.
			SpawnEnemySpirit("EvilBunny", 4, 4, 4, 2f, WSStatic.GetScaleSpiritLevel(10), 1);
			SpawnEnemySpirit("Leapie", 4, 4, 4, 0f, WSStatic.GetScaleSpiritLevel(10), 1);
			SpawnEnemySpirit("EvilBunny", 2, 1, 4, 2f, WSStatic.GetScaleSpiritLevel(10), 1);
			SpawnEnemySpirit("Leapie", 2, 1, 4, 0f, WSStatic.GetScaleSpiritLevel(10), 1);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Leapie passes 20 at scale level 14, and Magicat uses a fifth argument of 3 where the
			// easy schedule uses 10.
			SpawnEnemySpirit("Leapie", 20, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(14), 2);
			SpawnEnemySpirit("Magicat", 10, 1, 5, 3f, WSStatic.GetScaleSpiritLevel(7), 1);
			SpawnEnemySpirit("SneakyCat", 3, 2, 3, 3f, WSStatic.GetScaleSpiritLevel(7), 1);
			SpawnEnemySpirit("SneakyCat", 3, 3, 3, 7f, WSStatic.GetScaleSpiritLevel(7), 1);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			SpawnEnemySpirit("Fury", 1, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 2, 3, 1, 5f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			// The trailing SneakyCat batch passes 20 instead of 10, still with 15 as its fifth
			// argument.
			SpawnEnemySpirit("SneakyCat", 20, 2, 1, 15f, WSStatic.GetScaleSpiritLevel(8), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Matches the easy alternating pattern, with scale level 8 replacing 7 on the odd
			// second arguments.
			SpawnEnemySpirit("Fury", 1, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 2, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 2);
			SpawnEnemySpirit("Fury", 1, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("Fury", 1, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 2);
			SpawnEnemySpirit("Fury", 1, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Raises the Fury and SneakyCat scale levels to 12, 8 and 10, and the middle Fury
			// first argument from 7 to 15.
			SpawnEnemySpirit("Fury", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(12), 1f);
			SpawnEnemySpirit("Fury", 15, 3, 1, 0f, WSStatic.GetScaleSpiritLevel(8), 1f);
			SpawnEnemySpirit("SneakyCat", 10, 5, 1, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
			_currentWave = _waveCounter;}
        while (_currentWave == _waveCounter) { yield return _waitForSeconds; }
        if (_currentWave != _waveCounter) {
			// Final wave. EvilBunny passes 10 instead of the easy schedule's 5, and SneakyCat
			// passes scale level 10.
			SpawnEnemySpirit("EvilBunny", 10, 1, 1, 0f, WSStatic.GetScaleSpiritLevel(1), 1f);
			SpawnEnemySpirit("Leapie", 10, 2, 2, 0f, WSStatic.GetScaleSpiritLevel(2), 1f);
			SpawnEnemySpirit("SneakyCat", 10, 4, 1, 0f, WSStatic.GetScaleSpiritLevel(10), 1f);
			_currentWave = _waveCounter;}
        // As in Level9Easy, set as soon as the last wave's calls return, after which the coroutine
        // ends.
        _allWavesSpawned = true;
    }
}
