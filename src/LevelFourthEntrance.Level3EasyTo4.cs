public partial class LevelFourthEntrance : LevelManager
{
    /// <summary>
    /// Coroutine-style iterator that plays out 17 waves in a fixed order. It reads _waveCounter but
    /// never changes it, so each wave starts only after other code makes _waveCounter differ from
    /// _currentWave. Every spawn passes WSStatic.GetScaleSpiritLevel(0x19), that is 25, and the
    /// call is evaluated again for each spawn rather than once. If the iterator is stopped or never
    /// resumed before the end, this method does not set _allWavesSpawned.
    /// </summary>
    private System.Collections.IEnumerator Level3Easy()
    {
        // Wait gate: while the two values match, the iterator yields the shared _waitForSeconds
        // object and rechecks only when it is resumed, so a counter change is seen on the next
        // resume rather than at once. If _waveCounter never changes, this loop never ends and
        // nothing spawns.
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        // The loop above exits only when the two values differ, and no yield comes between them,
        // so execution reaches this wave body on that same resume.
        if (this._currentWave != this._waveCounter)
        {
            // First wave: five groups, one on each second-integer value 1 to 5. Only the
            // SkeletonDragon group has a nonzero fifth argument (10f). The first integer 100 for
            // Leapie is the largest in this method.
            this.SpawnEnemySpirit("Leapie", 100, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 4, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            // BeginLevel is set true only here, after the first wave's spawn calls, and no later
            // wave in this method changes it.
            this._playerController.BeginLevel = true;
            // Copying _waveCounter into _currentWave re-arms the next gate. For example, if the
            // counter goes from 0 to 1, this wave spawns, _currentWave becomes 1, and the next
            // loop waits until the counter leaves 1. If the counter jumps from 0 to 2 in one step,
            // only this one wave runs and _currentWave becomes 2, so skipped steps are not
            // replayed.
            this._currentWave = this._waveCounter;
        }
        // Same gate as before. Every later wave repeats this wait, spawn and copy pattern, and the
        // order of the blocks is the order in which waves come.
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Second wave: four groups, and EvilBunny is the only one given 7f as its fifth
            // argument.
            this.SpawnEnemySpirit("SkeletonIceMage", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Magicat", 4, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            // Without this copy the next gate would still see the values differing, and wave three
            // would spawn on the same resume as wave two.
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Third wave keeps three names from the second wave with their second integers
            // rearranged (MysticSquirrel 3 to 4, EvilBunny 4 to 3, Magicat 5 to 2) and replaces
            // SkeletonIceMage with RoboRocketeer.
            this.SpawnEnemySpirit("RoboRocketeer", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 7f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Magicat", 4, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fourth wave flips the first integers: SkeletonDragon and MysticSquirrel get 5, while
            // EvilBunny and Magicat get 10.
            this.SpawnEnemySpirit("SkeletonDragon", 5, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 5, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 10, 4, 1f, 7f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Magicat", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fifth wave opens with four single Leapie calls. Their second integer steps 2, 3, 4,
            // 5 while the first float falls 19, 17, 15, 13, a drop of 2 per step. These are the
            // first calls with a first float other than 1f.
            this.SpawnEnemySpirit("Leapie", 1, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            // Five SkeletonDragon groups follow, one for each second-integer value 1 to 5, all
            // with 15 and a fifth argument of 20f, the largest such value in this method.
            this.SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 20f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 20f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 20f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 20f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 20f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Sixth wave: one SkeletonIceMage group for each second integer 1 to 5, with all other
            // arguments the same. Several later waves use this one-name-per-value layout.
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Seventh wave: the same layout with MysticSquirrel.
            this.SpawnEnemySpirit("MysticSquirrel", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Eighth wave extends the stepped Leapie pattern of the fifth wave down to second
            // integer 1, also at 19f, so values 1 and 2 share a first float.
            this.SpawnEnemySpirit("Leapie", 1, 1, 19f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 2, 19f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            // Five RoboRocketeer groups follow, each with 15 and a fifth argument of 3f.
            this.SpawnEnemySpirit("RoboRocketeer", 15, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("RoboRocketeer", 15, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("RoboRocketeer", 15, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("RoboRocketeer", 15, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("RoboRocketeer", 15, 5, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Ninth wave: EvilBunny on each second integer 1 to 5, each with 3f.
            this.SpawnEnemySpirit("EvilBunny", 15, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 15, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 15, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 15, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 15, 5, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Tenth wave alternates SkeletonIceMage on the odd values (1, 3, 5) with
            // SkeletonDragon on the even ones (2, 4).
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Eleventh wave starts with a SneakyCat group of 15 on value 1, the only SneakyCat
            // call in this file. It then places single Leapie calls on values 2 to 5 with a first
            // float of 1f, unlike the stepped floats of the fifth and eighth waves.
            this.SpawnEnemySpirit("SneakyCat", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Twelfth wave: the SkeletonIceMage calls on 4 and 5 get 2 as their first integer,
            // against 15 for the other three calls.
            this.SpawnEnemySpirit("Leapie", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 2, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 2, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Thirteenth wave reuses the 3-to-5 part of the stepped Leapie pattern (17, 15, 13).
            // The SkeletonDragon call below also uses second integer 3, so two calls in this wave
            // share that value.
            this.SpawnEnemySpirit("Leapie", 1, 3, 17f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 5, 13f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            // SkeletonHellhound is spawned only here in this file.
            this.SpawnEnemySpirit("SkeletonHellhound", 4, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fourteenth wave: every call passes 3f as its fifth argument, with EvilBunny on both
            // 2 and 4.
            this.SpawnEnemySpirit("Magicat", 10, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 4, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 15, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("EvilBunny", 4, 4, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("RoboRocketeer", 15, 5, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fifteenth wave has only three calls. The first integer 0x2d, that is 45, is given to
            // a single Leapie group on value 1.
            this.SpawnEnemySpirit("Leapie", 0x2d, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 15, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Sixteenth wave: SkeletonIceMage on every value 1 to 5, the same as the sixth wave.
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Seventeenth and last wave: one Leapie group on 1 and SkeletonDragon on 2 to 5.
            this.SpawnEnemySpirit("Leapie", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x19), 1f);
            this._currentWave = this._waveCounter;
        }
        // Reached only after all 17 waves have passed their gates and spawned, so _allWavesSpawned
        // turns true right after the final spawn calls, without waiting for another counter
        // change.
        this._allWavesSpawned = true;
    }

    /// <summary>
    /// Follows the same wait, spawn and copy flow as Level3Easy with its own 17 waves, but every
    /// spawn passes WSStatic.GetScaleSpiritLevel(0x21), that is 33. It also reads but never writes
    /// _waveCounter, sets BeginLevel only in its first wave and sets _allWavesSpawned only after
    /// its last.
    /// </summary>
    private System.Collections.IEnumerator Level4()
    {
        // Gate for wave one: nothing spawns until _waveCounter differs from _currentWave, and
        // while they match each pass yields _waitForSeconds.
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // First wave: two CyborgBabyDragon groups, issued with second integer 3 before 1. The
            // first carries 3f as its fifth argument and the second 0f.
            this.SpawnEnemySpirit("CyborgBabyDragon", 7, 3, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            // As in Level3Easy, BeginLevel is set after the first wave's spawn calls and before
            // the copy re-arms the gate.
            this._playerController.BeginLevel = true;
            // Re-arms the gate: the next block waits for the counter to move again, and a jump of
            // several steps still triggers only one wave.
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Second wave: Leapie on 4 and 2, and SkeletonDragon on 5.
            this.SpawnEnemySpirit("Leapie", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Leapie", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Third wave: SkeletonIceMage on both ends (1 and 5) with CyborgBabyDragon on 3
            // between them.
            this.SpawnEnemySpirit("SkeletonIceMage", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fourth wave lists its second integers out of order (1, 3, 5, 2), and the calls run
            // in the listed order.
            this.SpawnEnemySpirit("Leapie", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Leapie", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fifth wave: a single Leapie on 2 and a MysticSquirrel group of 4 on 4, beside two
            // CyborgBabyDragon groups of 10.
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Leapie", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("MysticSquirrel", 4, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Sixth wave: RoboRocketeer on 1 and 4, and CyborgBabyDragon on 5.
            this.SpawnEnemySpirit("RoboRocketeer", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("RoboRocketeer", 10, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Seventh wave: SkeletonDragon on both outer values, 1 and 5.
            this.SpawnEnemySpirit("SkeletonDragon", 10, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 10, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            // Leapie with first integer 40 and 13f as its fifth argument. The same pair appears
            // again in the fourteenth wave.
            this.SpawnEnemySpirit("Leapie", 40, 3, 1f, 13f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Eighth wave: the first two calls carry 3f and the last carries 0f.
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 1, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("EvilBunny", 4, 5, 1f, 3f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // The ninth to thirteenth waves each put one name on every value 1 to 5, in this
            // order: SkeletonIceMage, SkeletonDragon, CyborgBabyDragon, SkeletonDragon,
            // SkeletonIceMage.
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            this.SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            this.SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fourteenth wave: SkeletonDragon groups on 2 and 3, then a Leapie group of 40 on 1
            // and a Leapie group of 2 on 5, both with 13f.
            this.SpawnEnemySpirit("SkeletonDragon", 10, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 10, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Leapie", 40, 1, 1f, 13f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Leapie", 2, 5, 1f, 13f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Fifteenth wave covers only values 2 to 5 and leaves 1 out, unlike the five-call
            // waves before it.
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonIceMage", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Sixteenth wave: SkeletonDragon and EvilBunny on 1 and 2, then three CyborgBabyDragon
            // groups on 3 to 5.
            this.SpawnEnemySpirit("SkeletonDragon", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("EvilBunny", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("CyborgBabyDragon", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        while (this._currentWave == this._waveCounter)
        {
            yield return this._waitForSeconds;
        }
        if (this._currentWave != this._waveCounter)
        {
            // Seventeenth and final wave: five calls, with Magicat on both 1 and 3.
            this.SpawnEnemySpirit("Magicat", 15, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("EvilBunny", 15, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Magicat", 15, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("SkeletonDragon", 15, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this.SpawnEnemySpirit("Leapie", 15, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(0x21), 1f);
            this._currentWave = this._waveCounter;
        }
        // Set right after the seventeenth wave's spawns. The iterator then ends, so later changes
        // to _waveCounter trigger nothing more here.
        this._allWavesSpawned = true;
    }
}
