/*
 * Scripts the enemy spawns for two levels as iterator coroutines, Level8 and Level9Easy. Each one
 * repeatedly waits until _waveCounter differs from _currentWave, issues one fixed batch of
 * SpawnEnemySpirit calls, and then copies _waveCounter into _currentWave to mark that wave as
 * handled. Each method steps through fifteen such batches in order and then sets _allWavesSpawned.
 * These methods only read _waveCounter and only write _currentWave, so something else in the
 * partial LevelManager subclass has to change the counter for any batch to appear. The first batch
 * of each level also sets BeginLevel on _playerController.
 */
using System.Collections;

public partial class LevelSecondEntrance : LevelManager
{
	/// <summary>
	/// Runs one batch per change of _waveCounter, fifteen batches in all. The level numbers it
	/// passes to WSStatic.GetScaleSpiritLevel are 17 or 18, apart from one call that passes 15.
	/// </summary>
	private IEnumerator Level8()
	{
		// Polls instead of blocking: each pass yields _waitForSeconds and then checks the counters
		// again. There is no timeout, so if _waveCounter never moves away from _currentWave, the
		// iterator stays in this loop and spawns nothing.
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		// The loop above only exits when the two counters differ, so this block runs once each
		// time execution reaches it. The same holds for every later wait-and-check pair.
		if (this._currentWave != this._waveCounter)
		{
			// Every call has the same shape: a spirit name, two integers, two floats, a scale from
			// WSStatic.GetScaleSpiritLevel, and a final float. The calls run in order within one
			// resume of the iterator, so the whole batch is issued before the next yield.
			this.SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 2, 5f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 4, 5f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			// Set after the first batch's calls and only in the first wave. Later waves leave
			// BeginLevel alone.
			this._playerController.BeginLevel = true;
			// Copies the counter instead of adding one to _currentWave. If _waveCounter went from
			// 0 to 3 during the wait, _currentWave becomes 3 and the next wait lasts until the
			// counter changes again. The skipped values therefore produce one batch, not three.
			this._currentWave = this._waveCounter;
		}
		// Waits for the next counter change. The same wait, spawn and acknowledge pattern repeats
		// for every remaining wave of this level.
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			// Second batch. It mixes GetScaleSpiritLevel(17) and (18) calls, and it is the first
			// batch to use EvilBunny and Magicat.
			this.SpawnEnemySpirit("EvilBunny", 8, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Magicat", 10, 5, 1f, 3f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1f);
			// The final float is 2f here, while the other calls in this batch pass 1f. In Level8,
			// 2f also appears at the end of a call in the fourth, sixth, eighth and last batches.
			this.SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(18), 2f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Fury", 10, 3, 4f, 3f, WSStatic.GetScaleSpiritLevel(18), 1f);
			// The Fury and EvilBunny calls here pass 4f and 3f as the first float, larger than the
			// 1f most calls use.
			this.SpawnEnemySpirit("EvilBunny", 10, 4, 3f, 6f, WSStatic.GetScaleSpiritLevel(17), 2f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Nine calls: the first five pass 1 and 1 for the two leading integers and step the
			// second float 0, 2, 4, 6, 8. The last four pass 3 for the first integer and step it
			// 13, 14, 15, 16.
			this.SpawnEnemySpirit("MysticSquirrel", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 5, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Fury", 3, 2, 1f, 13f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 14f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 5, 2f, 16f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The first two calls share the same integers and first float (4, 3, 4f) and differ
			// only in name and second float (2f against 0f).
			this.SpawnEnemySpirit("MysticSquirrel", 4, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 4, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 2, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(18), 1f);
			// Closes this batch with the largest second float in it, 15f, together with the 2f
			// final value.
			this.SpawnEnemySpirit("EvilBunny", 2, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(18), 2f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Every call here passes a second float of 7f or 8f.
			this.SpawnEnemySpirit("Fury", 5, 1, 1f, 7f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 3, 1f, 7f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 4, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Magicat", 5, 5, 2f, 7f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The only call in Level8 that asks GetScaleSpiritLevel for level 15. The other calls
			// in this method ask for 17 or 18.
			this.SpawnEnemySpirit("MysticSquirrel", 7, 2, 1f, 17f, WSStatic.GetScaleSpiritLevel(15), 1f);
			this.SpawnEnemySpirit("Leapie", 7, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Leapie", 2, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			// Fury passes 2f as its final float. The other calls in this batch pass 1f.
			this.SpawnEnemySpirit("Fury", 3, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(17), 2f);
			this.SpawnEnemySpirit("Magicat", 4, 5, 5f, 2f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("Leapie", 2, 5, 2f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1f);
			// Passes 10f as the first float, the largest value at that position in either method,
			// along with 17f as the second float.
			this.SpawnEnemySpirit("MysticSquirrel", 4, 5, 10f, 17f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Leapie appears three times in this batch, and EvilBunny twice.
			this.SpawnEnemySpirit("Leapie", 4, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("Leapie", 4, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 2, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("Leapie", 4, 5, 2f, 4f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Two calls pass 10 as the first integer, paired with 0f as the second float.
			this.SpawnEnemySpirit("Leapie", 10, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("Magicat", 5, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("EvilBunny", 5, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Each MysticSquirrel call in this batch passes 17, whereas most MysticSquirrel calls
			// in Level8 pass 18. The later squirrel calls at the same level come in the final two
			// batches that use MysticSquirrel in this way.
			this.SpawnEnemySpirit("Magicat", 4, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Three calls, each with 10 as the first integer. The second floats step 0f, 5f, 10f.
			this.SpawnEnemySpirit("Fury", 10, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Same layout as the fifth batch: five single-count calls with the second float
			// stepping 0 to 8, followed by four calls at 13f to 15f.
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("EvilBunny", 1, 3, 1f, 4f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("Fury", 4, 1, 1f, 13f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 14f, WSStatic.GetScaleSpiritLevel(18), 1f);
			// The only call in this batch that passes GetScaleSpiritLevel(17). The others pass 18.
			this.SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(17), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 14f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Last batch of Level8. The first integer, 15, is the largest at that position in
			// either method.
			this.SpawnEnemySpirit("Leapie", 15, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(18), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 1f);
			// Ends Level8's spawns with a 2f final float. No further wait follows, so this batch
			// is never acknowledged by a later loop.
			this.SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(17), 2f);
			this._currentWave = this._waveCounter;
		}
		// Reached only after all fifteen waits have ended and their batches have been issued. The
		// flag therefore means every batch was requested, with no statement about the spawned
		// spirits themselves.
		this._allWavesSpawned = true;
		// Ends the iterator. Any later change to _waveCounter gets no response from this method.
		yield break;
	}

	/// <summary>
	/// Same fifteen-wave structure as Level8 with a different roster. It mostly asks
	/// GetScaleSpiritLevel for level 14; two calls ask for 15 and one asks for 20.
	/// </summary>
	private IEnumerator Level9Easy()
	{
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The first batch has four calls, against five in Level8's first batch. The third call
			// passes GetScaleSpiritLevel(15) instead of 14.
			this.SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 2, 5f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(15), 1f);
			this.SpawnEnemySpirit("Leapie", 5, 4, 5f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			// As in Level8, BeginLevel is raised only once the first wave's calls have been made.
			this._playerController.BeginLevel = true;
			// Copies the counter, so missed increments are absorbed here just as in Level8.
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Magicat", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			// The second call in this method to pass level 15. The rest of the batch passes 14.
			this.SpawnEnemySpirit("Magicat", 5, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(15), 1f);
			this.SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Two Leapie calls in this batch pass 0f as the second float. The MysticSquirrel and
			// Magicat calls pass 5f or 6f.
			this.SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 3, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 2, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Magicat", 3, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("Leapie", 2, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			// Fury and EvilBunny use first floats of 4f and 3f here. EvilBunny also passes 10 for
			// the first integer, the largest count in this batch.
			this.SpawnEnemySpirit("Fury", 5, 2, 4f, 3f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 10, 5, 3f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The first five calls all pass 1 and 1 for the two leading integers and step the
			// second float 0, 2, 4, 6, 8. This differs from Level8's matching batch, which varies
			// the second integer.
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Fury", 1, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			// The calls from here on step the second float 13f to 16f and use different second
			// integers (2, 5, 4, 3).
			this.SpawnEnemySpirit("Fury", 2, 2, 1f, 13f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 4, 5, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 3, 2f, 16f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The first two calls share a first float of 4f. The rest pass 1f.
			this.SpawnEnemySpirit("MysticSquirrel", 4, 2, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 2, 4f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Second floats alternate between 7f and 8f, as in the matching Level8 batch.
			this.SpawnEnemySpirit("Fury", 4, 1, 1f, 7f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 3, 3, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 2, 1f, 7f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 3, 5, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Magicat", 3, 4, 2f, 7f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Passes 17f as its second float, the largest value in this batch.
			this.SpawnEnemySpirit("MysticSquirrel", 4, 3, 1f, 17f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 6, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 2, 2f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			// Fury and Magicat both pass 5f and 2f for their two floats.
			this.SpawnEnemySpirit("Fury", 4, 5, 5f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Magicat", 2, 4, 5f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Two Leapie calls with the same integers (1, 4) bracket this batch. They differ in
			// their floats: 2f and 2f for the first, 3f and 17f for the last.
			this.SpawnEnemySpirit("Leapie", 1, 4, 2f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 4, 2, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 8, 1, 1f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 4, 3f, 17f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			this.SpawnEnemySpirit("Leapie", 1, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 5, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
			// The only call in Level9Easy that asks for GetScaleSpiritLevel(20). It is also the
			// only call in this method whose final float is 2f.
			this.SpawnEnemySpirit("Leapie", 1, 3, 2f, 2f, WSStatic.GetScaleSpiritLevel(20), 2f);
			this.SpawnEnemySpirit("EvilBunny", 2, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 3, 5, 2f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Second floats step 0f, 0f, 5f, 10f, 15f through the batch.
			this.SpawnEnemySpirit("Leapie", 3, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 5, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Magicat", 2, 1, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 3, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Magicat passes 1 and 1 for its integers, the smallest counts in this batch.
			this.SpawnEnemySpirit("Magicat", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 3, 2, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Fury passes 7 as the first integer and 2f as the first float. The two MysticSquirrel
			// calls share 5f as their second float.
			this.SpawnEnemySpirit("Fury", 7, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Like the fifth batch: four single-count calls on the same second integer with the
			// second float stepping 0 to 6, followed by calls at 13f to 15f.
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Leapie", 1, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 1, 1, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("Fury", 4, 2, 1f, 13f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 2, 1, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 2, 3, 1f, 14f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Last batch of Level9Easy. Every call except Leapie passes 5f as the second float.
			this.SpawnEnemySpirit("Leapie", 4, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 2, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this.SpawnEnemySpirit("MysticSquirrel", 5, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
			this._currentWave = this._waveCounter;
		}
		// Set once the fifteenth batch has been issued, in the same way as at the end of Level8.
		this._allWavesSpawned = true;
		// Ends Level9Easy. Later counter changes produce no further spawns from it.
		yield break;
	}
}
