/*
 * Runs the second entrance battle. Start picks the level number and chooses between the scripted
 * tutorial, survival and normal play. It sets the wave count and experience, prepares the field
 * and the handler, and then starts one wave coroutine. In normal play SetUpLevel reads the wave
 * count and experience from an underscore-separated reward string, while the tutorial fixes them
 * at 3 and 15. Every wave coroutine polls until _waveCounter moves past _currentWave, spawns that
 * wave's spirits, and then copies _waveCounter into _currentWave to wait for the next advance;
 * after its last wave it sets _allWavesSpawned.
 */
using UnityEngine;
using System.Collections;

public partial class LevelSecondEntrance : LevelManager
{
    /// <summary>
    /// Start initializes this with -2 when the prologue tutorial runs and with the resolved level
    /// number otherwise, so it has to be assigned before Start runs or the Initialize call fails.
    /// </summary>
    public SecondEntranceHandler handler;

    // Use this for initialization
    void Start()
    {
        //bgm
        PlayBGM();

        // The base setup runs after PlayBGM and before _levelName and _levelChosen are given this
        // scene's values below.
        base.Start();
        _levelName = "SecondEntrance";
        _levelChosen = WingedSakuraDefence.Instance.ChosenLevel;

        // A chosen level of 0 falls back to level 2, and any other value is used as it is. That
        // number is later built into the coroutine name, so a stored 0 ends up running a Level2
        // coroutine.
        if (_levelChosen == 0)
        {
            _levelChosen = 2;
        }

        // Cleared on every entry, so only the tutorial branch below can leave it true.
        WingedSakuraDefence.Instance.IsTutorial = false;

        // Are we playing survival mode?
        if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
        {
        }
        else
        {
            // Outside survival, the story event picks between the fixed tutorial setup and the
            // reward-driven SetUpLevel. Survival runs neither, so _numberOfWaves and Exp keep
            // whatever they already held when SetFinalWave reads the count.
            if (_playerController.Player.StoryEvent == PlayerCharacter.StoryEvents.Prologue_Tutorial_2)
            {
                WingedSakuraDefence.Instance.IsTutorial = true;
                // Three matches the three waves that PrologueTutorial2 spawns, and experience is
                // fixed instead of being parsed from a reward string.
                _numberOfWaves = 3;
                _playerController.BonusSE = _playerController.BonusSE;
                Exp = 15;
            }
            else
            {

                // Parses the wave count and experience from the reward data and adds the energy
                // bonuses. This must happen before SetFinalWave below reads _numberOfWaves.
                SetUpLevel();
            }
        }

        // Runs after both branches so the wave display gets the final count: 3 in the tutorial, or
        // the first reward field in normal play.
        waveText.SetFinalWave(_numberOfWaves);

        ((FieldGenerator)GameObject.FindGameObjectWithTag("FieldGenerator").GetComponent(typeof(FieldGenerator))).SetUpFieldGenerator(10);

        // The story event is checked again here because the handler value and the coroutine also
        // depend on it. The tutorial passes -2 to the handler instead of a level number.
        if (_playerController.Player.StoryEvent == PlayerCharacter.StoryEvents.Prologue_Tutorial_2)
        {
            handler.Initialize(-2);
            // Only the scripted tutorial coroutine starts in this case, and none of the Level
            // coroutines do.
            StartCoroutine(PrologueTutorial2());
        }
        else
        {
            // Passes the resolved level, so a chosen level of 0 initializes the handler as level
            // 2.
            handler.Initialize(_levelChosen);
            if (WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
            {
                // Survival hands off to PrepareSurvivalMode instead of starting a Level coroutine.
                PrepareSurvivalMode();
            }
            else if (WingedSakuraDefence.Instance.LevelMode == Modes.LevelModes.Easy)
            {
                // The coroutine is started by its method name, so the built string must match a
                // method exactly. Level 1 on Easy builds "Level1Easy" and level 2 builds
                // "Level2Easy". Only Easy adds the mode suffix, and every other mode goes to the
                // branch below.
                StartCoroutine("Level" + _levelChosen + WingedSakuraDefence.Instance.LevelMode.ToString());
            }
            else
            {
                // Modes other than Easy use the plain name, for example "Level2" for the fallback
                // level 2.
                StartCoroutine("Level" + _levelChosen);
            }
        }

    }
    /// <summary>
    /// Splits the reward string at each underscore. Characters before the first underscore form the
    /// wave count, characters between the first and second form the experience, and anything after
    /// the second underscore is skipped. For a reward of "7_120_bonus" this gives 7 waves and 120
    /// experience.
    /// </summary>
    void SetUpLevel()
    {
        string newReward = WingedSakuraDefence.Instance.GetReward(WingedSakuraDefence.Instance.ChosenEntrance, WingedSakuraDefence.Instance.ChosenLevel, WingedSakuraDefence.Instance.LevelMode);

        // waveCount collects the first field, which ends up as the wave count.
        string waveCount = "";
        string expGain = "";
        // Counts the underscores seen so far, which selects the field the current character
        // belongs to.
        int location = 0;
        foreach (char c in newReward)
        {
            // Underscores are only separators and are never copied into a field, so two
            // underscores in a row leave an empty field between them.
            if (c == '_')
            {
                location++;
            }
            else if (location == 0)
            {
                waveCount = waveCount + c;
            }
            else if (location == 1)
            {
                expGain = expGain + c;
            }
        }

        // Convert.ToInt32 throws a FormatException when the first field is empty or not numeric,
        // for example when the reward string starts with an underscore. ToInt64 does the same for
        // the experience field, and Exp is held as a long.
        _numberOfWaves = System.Convert.ToInt32(waveCount);
        Exp = System.Convert.ToInt64(expGain);
        // The bonuses are added rather than assigned, so they stack on whatever the controller
        // already holds. Start calls SetUpLevel once.
        _playerController.BonusSE += 40;
        _playerController.BonusEnergy += 60;
    }

    /// <summary>
    /// Runs the scripted three-wave tutorial. It places a fixed set of mines, then repeats the
    /// level coroutines' cycle of waiting, spawning and re-arming with small spirit groups, and
    /// sets the player's energy to 90 before the second wave spawns.
    /// </summary>
    IEnumerator PrologueTutorial2()
    {
        // Mines are placed only after the map generator has produced its tiles, and the check
        // repeats once per frame.
        while (_mapGenerator.Tiles == null)
        {
            yield return null;
        }

        int numberOfMines = 0;
        // The counter goes from 0 to 1 in one pass, so this block places its ten mines exactly
        // once.
        while (numberOfMines != 1)
        {
            // Each mine is cloned from this cached prefab at the origin, and Init then positions
            // and configures it.
            GameObject mineGoCache = PlayerController.Instance.skillObjectCache.mineGO;
            GameObject mineGo;
            StandaloneMine newMine;

            for (int i = 0; i < 4; i++)
            {
                mineGo = Instantiate(mineGoCache, Vector3.zero, Quaternion.identity) as GameObject;
                newMine = (StandaloneMine)mineGo.GetComponent(typeof(StandaloneMine));
                // Top row of four mines at y 205. For i from 0 to 3 the last argument is i*2,
                // giving 0, 2, 4 and 6, and x is 128 times that value plus 69, giving 69, 325, 581
                // and 837.
                newMine.Init(100, new Vector3(128 * (i * 2) + 69, 205, 0), 4, i * 2);
            }

            for (int i = 0; i < 4; i++)
            {
                mineGo = Instantiate(mineGoCache, Vector3.zero, Quaternion.identity) as GameObject;
                newMine = (StandaloneMine)mineGo.GetComponent(typeof(StandaloneMine));
                // Second row at y 475, with the same four x values and last arguments but 2
                // instead of 4 as the third argument.
                newMine.Init(100, new Vector3(128 * (i * 2) + 69, 475, 0), 2, i * 2);
            }

            mineGo = Instantiate(mineGoCache, Vector3.zero, Quaternion.identity) as GameObject;
            newMine = (StandaloneMine)mineGo.GetComponent(typeof(StandaloneMine));
            // The two single mines follow the same x rule: 128 * 13 + 69 = 1733 here, and 128 * 11
            // + 69 = 1477 for the next one.
            newMine.Init(100, new Vector3(1733, 610, 0), 1, 13);

            mineGo = Instantiate(mineGoCache, Vector3.zero, Quaternion.identity) as GameObject;
            newMine = (StandaloneMine)mineGo.GetComponent(typeof(StandaloneMine));
            newMine.Init(100, new Vector3(1477, 610, 0), 1, 11);

            numberOfMines++;
        }


        // Polls every _waitForSeconds until the wave counter moves on, and the spawns below run
        // only after that change.
        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, 1, 0.7f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, 1, 0.7f);
            SpawnEnemySpirit("SneakyCat", 5, 4, 1f, 3f, 1, 1f);
            // BeginLevel is set together with the first wave's spawns, as in each Level coroutine.
            _playerController.BeginLevel = true;
            // Copying the counter back re-arms the next wait loop, so the following wave waits for
            // another advance.
            _currentWave = _waveCounter;
        }



        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }
        // Energy is assigned, not added. This happens once the second advance is seen and before
        // that wave's spirits spawn.
        _playerController.Energy = 90;
        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, 1, 0.7f);
            SpawnEnemySpirit("SneakyCat", 3, 1, 1f, 3f, 1, 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 7f, 3f, 1, 0.7f);
            SpawnEnemySpirit("SneakyCat", 3, 2, 6f, 0f, 1, 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 7f, 0f, 1, 0.7f);
            SpawnEnemySpirit("SneakyCat", 3, 4, 6f, 3f, 1, 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Third and last tutorial wave, matching the count of 3 set in Start.
            SpawnEnemySpirit("Fury", 3, 1, 1f, 0f, 1, 1f);
            SpawnEnemySpirit("SneakyCat", 1, 1, 1f, 3f, 1, 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 3f, 1, 0.7f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 6f, 1, 1f);
            SpawnEnemySpirit("SneakyCat", 2, 3, 1.5f, 4f, 1, 1f);
            _currentWave = _waveCounter;
        }

        // Set once every scripted wave has been spawned, which is independent of whether the
        // spirits have been defeated.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Five waves for level 1 on Easy. Every spawn here passes GetScaleSpiritLevel(11) as its sixth
    /// argument, where Level1 uses 14 for most spawns, and the last wave opens with ten Leapie
    /// where Level1 has fifteen.
    /// </summary>
    IEnumerator Level1Easy()
    {

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // First wave: the same Leapie entry repeated with the third argument running from 1 to
            // 5.
            SpawnEnemySpirit("Leapie", 2, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            // BeginLevel is set only with the first wave.
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }



        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 3, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 4, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 3, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("SneakyCat", 4, 3, 2f, 5f, WSStatic.GetScaleSpiritLevel(11), 1f);
            // This Magicat is the only spawn in this wave with 2f as its last argument.
            SpawnEnemySpirit("Magicat", 4, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 2f);
            SpawnEnemySpirit("Fury", 4, 5, 1f, 7f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 3, 2, 4f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 2, 4f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 4, 2, 2f, 18f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 3, 4, 4f, 8f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 4, 4, 4f, 10f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 10, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 4, 1, 4f, 8f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 4, 1, 4f, 10f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }
        // Marks that all five waves have spawned.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Five-wave counterpart of Level1Easy for modes other than Easy. It keeps the same wave layout
    /// with mostly larger counts and uses GetScaleSpiritLevel(14) in place of 11.
    /// </summary>
    IEnumerator Level1()
    {

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }



        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 4, 1, 4f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 1, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 6, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 4, 5, 4f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 5, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 2, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 4, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("SneakyCat", 5, 3, 2f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
            // The Magicat and Fury in this wave pass GetScaleSpiritLevel(20) and a last argument
            // of 2f, unlike the other spawns in Level1.
            SpawnEnemySpirit("Magicat", 5, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(20), 2f);
            SpawnEnemySpirit("Fury", 5, 5, 1f, 7f, WSStatic.GetScaleSpiritLevel(20), 2f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 3, 2, 4f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 2, 4f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 5, 2, 2f, 18f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 3, 4, 4f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 5, 4, 4f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // The final wave opens with fifteen Leapie, against ten in Level1Easy.
            SpawnEnemySpirit("Leapie", 15, 5, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 4, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 4, 1, 4f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 5, 1, 4f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _currentWave = _waveCounter;
        }
        // Marks that all five waves have spawned.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Seven waves for level 2 on Easy, reached both by choosing level 2 and through the fallback
    /// from a chosen level of 0. Spawns pass GetScaleSpiritLevel(11), except the single EvilBunny
    /// that opens each of waves five and six.
    /// </summary>
    IEnumerator Level2Easy()
    {

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 8, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 2f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Wave three sends one Fury for each third-argument value from 1 to 5. It then sends
            // one Leapie for each of those values with 15f as the fifth argument.
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);

            SpawnEnemySpirit("Leapie", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);

            SpawnEnemySpirit("Fury", 3, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // This EvilBunny is the only spawn here to pass GetScaleSpiritLevel(1) with 3f as its
            // last argument. Wave six repeats it with 4 as the third argument.
            SpawnEnemySpirit("EvilBunny", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
            SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 8, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 2f, 8f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 8, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 6, 5, 2f, 6f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 5, 2, 1f, 11f, WSStatic.GetScaleSpiritLevel(11), 3f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
            SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 8, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 5, 5, 2f, 6f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 11f, WSStatic.GetScaleSpiritLevel(11), 3f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 10, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Leapie", 10, 4, 4f, 8f, WSStatic.GetScaleSpiritLevel(11), 1f);
            SpawnEnemySpirit("Magicat", 3, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(11), 1f);
            _currentWave = _waveCounter;
        }
        // Set after the seventh wave.
        _allWavesSpawned = true;
    }

    /// <summary>
    /// Version of level 2 for modes other than Easy, mirroring Level2Easy wave for wave with
    /// GetScaleSpiritLevel(14) in place of 11. The wave-two Fury passes 20, and the EvilBunny
    /// entries that open waves five and six keep 1.
    /// </summary>
    IEnumerator Level2()
    {

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 1, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 2, 2, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 2, 4, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 5, 15f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _playerController.BeginLevel = true;
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 2, 3, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 8, 3, 1f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 5, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            // Unlike the rest of this wave, the Fury passes GetScaleSpiritLevel(20) with a last
            // argument of 2f.
            SpawnEnemySpirit("Fury", 5, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(20), 2f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Fury", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);

            SpawnEnemySpirit("Leapie", 1, 1, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 2, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 15f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 1, 1, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 3, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 1, 5, 1f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);

            SpawnEnemySpirit("Fury", 3, 1, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 3, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 4, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 3, 5, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            // Opens wave five with GetScaleSpiritLevel(1) and 3f, as in Level2Easy.
            SpawnEnemySpirit("EvilBunny", 1, 2, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
            SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 8, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 2, 3, 2f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 8, 3, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 6, 5, 2f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 5, 2, 1f, 11f, WSStatic.GetScaleSpiritLevel(14), 3f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("EvilBunny", 1, 4, 1f, 0f, WSStatic.GetScaleSpiritLevel(1), 3f);
            SpawnEnemySpirit("Leapie", 2, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 8, 1, 1f, 4f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 4, 3, 1f, 5f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 5, 5, 2f, 6f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Fury", 4, 4, 1f, 11f, WSStatic.GetScaleSpiritLevel(14), 3f);
            _currentWave = _waveCounter;
        }

        while (_currentWave == _waveCounter)
        {
            yield return _waitForSeconds;
        }

        if (_currentWave != _waveCounter)
        {
            SpawnEnemySpirit("Leapie", 10, 1, 2f, 0f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("EvilBunny", 3, 2, 1f, 2f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Leapie", 10, 4, 4f, 8f, WSStatic.GetScaleSpiritLevel(14), 1f);
            SpawnEnemySpirit("Magicat", 3, 5, 1f, 10f, WSStatic.GetScaleSpiritLevel(14), 1f);
            _currentWave = _waveCounter;
        }
        // Set after the seventh wave, as in Level2Easy.
        _allWavesSpawned = true;
    }
}
