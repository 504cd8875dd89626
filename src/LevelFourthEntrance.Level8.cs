/*
 * Schedules a fixed series of enemy batches as an iterator. Before each batch it keeps yielding
 * while _currentWave equals _waveCounter. Once the two differ it issues one group of
 * SpawnEnemySpirit calls, then copies _waveCounter into _currentWave so the next wait can start.
 * The method only reads _waveCounter, so moving from one batch to the next depends entirely on
 * other code changing that field. The first batch also sets BeginLevel on _playerController, and
 * after the eighteenth batch the method sets _allWavesSpawned and ends.
 */
using System.Collections;
using UnityEngine;

public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// All eighteen steps have the same shape: a wait loop, a spawn block and a resync. The batches
    /// run strictly in source order, one for each change of _waveCounter the loop sees, and a later
    /// batch can only be reached by letting every earlier one run. If whoever advances this
    /// iterator stops advancing it, no later batch spawns and this method never sets
    /// _allWavesSpawned.
    /// </summary>
    private IEnumerator Level8()
    {
		// The loop polls rather than reacting to an event. Each pass yields _waitForSeconds and
		// checks again when resumed, and the loop exits on the first check where _waveCounter
		// differs from _currentWave. If the two already differ on entry, nothing is yielded and
		// the first batch spawns on the very first advance of the iterator.
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Every call in this batch passes GetScaleSpiritLevel(37) as the sixth argument and 1f
			// as the last. GetScaleSpiritLevel is called again for each spawn rather than once per
			// batch, so changing the value means editing each call.
			base.SpawnEnemySpirit("CyborgBabyDragon", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 10, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 10, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			// This is the only place BeginLevel is set, and it happens after this batch's seven
			// spawn calls have been issued. Later batches leave it alone.
			this._playerController.BeginLevel = true;
			// Copying the counter, rather than adding one to _currentWave, keeps the two fields
			// equal even when _waveCounter moved by more than one. For example, if the counter
			// jumped from 0 to 2 during the wait, this batch runs once and _currentWave becomes 2.
			// One batch is used up per observed change, not per unit of increase.
			this._currentWave = this._waveCounter;
		}

		// This resync is what lets the next loop wait. Without the assignment just above, this
		// loop would still see the fields differ and the second batch would spawn immediately
		// after the first.
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// In this batch the fifth argument varies from call to call (0f, 3f, 5f, 6f and 15f).
			// The first batch used only 0f and 2f.
			base.SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 5, 1f, 5f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 4, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 4, 4, 1f, 6f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1f, 6f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			// The same resync closes every block. Removing it from any single block would make the
			// next batch fire in the same step as this one.
			this._currentWave = this._waveCounter;
		}
		// From here to the end, each step repeats the pattern above: wait for a change, spawn,
		// then copy the counter.
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Here the first integer argument is 45 for one call, while the others use 1, 4 or 10.
			// The batch therefore mixes very different first-integer values in one group.
			base.SpawnEnemySpirit("Leapie", 45, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 4, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 5f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SneakyCat", 4, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch has only four calls. As in the previous batch, one of them uses 45 as the
			// first integer.
			base.SpawnEnemySpirit("RoboGuard", 45, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch starts a pattern used by many that follow: five calls, one for each
			// second-integer value from 1 to 5, all with 18 as the first integer and 0f as the
			// fifth argument.
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 18, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 18, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 18, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch has the same five-call layout as the one before, with second-integer
			// values 1 to 5 in order. Only the names differ.
			base.SpawnEnemySpirit("SkeletonDragon", 18, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 18, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 18, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 18, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch keeps the same layout again, with only the names of the five calls
			// changed.
			base.SpawnEnemySpirit("SkeletonDragon", 18, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 18, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 18, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 18, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This is the last of the plain five-call batches that use first integer 18 and fifth
			// argument 0f.
			base.SpawnEnemySpirit("Leapie", 18, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 18, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 18, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 18, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 18, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch works in two passes over second-integer values 1 to 5. The first pass
			// uses first integer 1 and fifth argument 0f, and the second uses 18 and 2f.
			base.SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 18, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 18, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 18, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 18, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 18, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch uses the same two-pass layout as the previous one: five calls with 1 and
			// 0f, then five with 18 and 2f. Only the names differ.
			base.SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The two-pass layout appears a third time here, again with second-integer values 1 to
			// 5 in each pass.
			base.SpawnEnemySpirit("RoboGuard", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 18, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 18, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 18, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// In this batch the fourth argument is 4f for the calls whose first integer is 9,
			// while the two calls using 18 keep 1f. Second-integer values 1, 3 and 5 each get two
			// calls that differ in name and in the fifth argument, 0f then 2f.
			base.SpawnEnemySpirit("Leapie", 9, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 9, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 9, 3, 4f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 9, 3, 4f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 9, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 9, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The calls here are not ordered by second integer: 1, 3, 3, 2, 4, 5. The call using
			// 45 has fifth argument 10f, and the last four calls use 15f.
			base.SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 45, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 4, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 4, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch follows the previous one's mix of first integers 1, 45 and 4, and places
			// the call using 45 and 10f at second integer 5.
			base.SpawnEnemySpirit("RoboGuard", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 45, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 4, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 4, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 4, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// Every call in this batch passes 36 rather than 37 to GetScaleSpiritLevel. The batch
			// also uses 15 as its first integer across second-integer values 1 to 5.
			base.SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			base.SpawnEnemySpirit("RoboGuard", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(36), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// The two-pass layout returns here. The first five calls use 1 and 0f, and the next
			// five use 18 and 2f, with GetScaleSpiritLevel(37) again.
			base.SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonDragon", 18, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 18, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 18, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This batch has fifteen calls in three groups of five. Each group covers
			// second-integer values 1 to 5 with first integer 7, and the groups use fifth
			// arguments 9f, 0f and 18f in turn. Only the call with second integer 3 in the first
			// group passes 36 to GetScaleSpiritLevel.
			base.SpawnEnemySpirit("Leapie", 7, 1, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 7, 2, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 7, 3, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f);
			base.SpawnEnemySpirit("MysticSquirrel", 7, 4, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 7, 5, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 7, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 7, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 1, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 7, 3, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 7, 5, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			this._currentWave = this._waveCounter;
		}
		while (this._currentWave == this._waveCounter)
		{
			yield return this._waitForSeconds;
		}
		if (this._currentWave != this._waveCounter)
		{
			// This final batch has the same three-group layout as the previous one, with 9f, 0f
			// and 18f as fifth arguments. Again only the first group's call with second integer 3
			// passes 36.
			base.SpawnEnemySpirit("Leapie", 7, 1, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 7, 2, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 7, 3, 1f, 9f, WSStatic.GetScaleSpiritLevel(36), 1f);
			base.SpawnEnemySpirit("CyborgBabyDragon", 7, 4, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("Leapie", 7, 5, 1f, 9f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboRocketeer", 7, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 7, 1, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 7, 2, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonHellhound", 7, 3, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("RoboGuard", 7, 4, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			base.SpawnEnemySpirit("SkeletonIceMage", 7, 5, 1f, 18f, WSStatic.GetScaleSpiritLevel(37), 1f);
			// No wait loop follows this last resync, so any later change to _waveCounter spawns
			// nothing further from this method.
			this._currentWave = this._waveCounter;
		}
		// This flag is set as soon as the final batch's spawn calls have returned, not when the
		// spawned enemies are gone. The method then returns, so the iterator finishes in the same
		// step.
		this._allWavesSpawned = true;
    }
}
