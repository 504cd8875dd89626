using System;
using UnityEngine;

/// <summary>
/// The prefabs a level instantiates: the "ReusableObjects" pool under Resources with its enemy and
/// ally spirits, projectile, damage text, ice block and tornado; the spawn point; the mine. Each is
/// laid out as the game's scripts read it: the spirit's class, its sprite, animator, collider,
/// shadow and death animation, its health or summon bar.
/// </summary>
public static class LevelPrefabs
{
    /// <summary>
    /// Enemy prefab names in the pool's index order (ReusableObjects.enemySpiritPrefabs): 0 to 11
    /// the regular enemies, 1 to 5 the early ones, then the four bosses.
    /// </summary>
    public static readonly string[] EnemyNames =
    {
        "Fury", "SneakyCat", "Magicat", "Leapie", "EvilBunny", "MysticSquirrel",
        "CyborgBabyDragon", "RoboGuard", "RoboRocketeer", "SkeletonDragon", "SkeletonHellhound", "SkeletonIceMage",
        "KingAlistair", "Kangaroo", "GrimReaper", "Cecilia"
    };

    /// <summary>
    /// Ally prefab names (AllySpirit.Name_), each a Spirit class of that name.
    /// </summary>
    public static readonly string[] AllyNames =
    {
        "SneakyCat", "Magicat", "Fury", "Leapie", "EvilBunny", "MysticSquirrel", "CyborgBabyDragon",
        "RoboGuard", "RoboRocketeer", "SkeletonDragon", "SkeletonHellhound", "SkeletonIceMage",
        "KingAlistair", "Kangaroo", "GrimReaper", "Cecilia"
    };

    private const float SPIRIT_WIDTH = 100f;
    private const float SPIRIT_HEIGHT = 120f;

    /// <summary>
    /// How far below its row's base the skills' balls fly (SkillFire, SkillWind, SkillDark and
    /// SkillLightning start them at (5 - row) * 135 - 35): an enemy's collider reaches down to it.
    /// </summary>
    private const float SKILL_BALL_DROP = 35f;

    private static GameObject _spawner;
    private static GameObject _mine;
    private static GameObject _pool;

    /// <summary>
    /// The spawn point LevelManager.SpawnEnemySpirit instantiates.
    /// </summary>
    public static GameObject Spawner
    {
        get { return _spawner; }
    }

    /// <summary>
    /// The Mine skill's object (SkillObjectsCache.mineGO).
    /// </summary>
    public static GameObject Mine
    {
        get { return _mine; }
    }

    /// <summary>
    /// The pool prefab registered under Resources "ReusableObjects".
    /// </summary>
    public static GameObject Pool
    {
        get { return _pool; }
    }

    /// <summary>
    /// Builds the prefabs and registers the pool with Resources. Call once per engine run.
    /// </summary>
    public static void Register()
    {
        _spawner = EngineHost.Layout(() =>
        {
            GameObject go = new GameObject("Spawner");
            go.AddComponent<Spawner>();
            return EngineHost.Prefab(go);
        });

        _mine = EngineHost.Layout(() =>
        {
            GameObject go = Boot.Sprite(null, "Mine");
            go.AddComponent<tk2dSpriteAnimator>();
            Boot.Box(go, new Vector3(WSStatic.TILE_WIDTH, WSStatic.TILE_HEIGHT, 1f), new Vector3(WSStatic.TILE_WIDTH / 2f, WSStatic.TILE_HEIGHT / 2f, 0f), true);
            go.AddComponent<Rigidbody>();
            StandaloneMine mine = go.AddComponent<StandaloneMine>();
            EngineHost.FillUnsetReferences(mine);
            return EngineHost.Prefab(go);
        });

        _pool = EngineHost.Layout(() =>
        {
            GameObject go = new GameObject("ReusableObjects");
            ReusableObjects pool = go.AddComponent<ReusableObjects>();
            pool.enemySpiritPrefabs = new GameObject[EnemyNames.Length];
            for (int i = 0; i < EnemyNames.Length; i++)
            {
                pool.enemySpiritPrefabs[i] = Enemy(EnemyNames[i]);
            }
            pool.allySpiritPrefabs = new GameObject[AllyNames.Length];
            for (int i = 0; i < AllyNames.Length; i++)
            {
                pool.allySpiritPrefabs[i] = Ally(AllyNames[i]);
            }
            pool.projectilePrefab = Shot<Projectile>("Projectile");
            pool.damageTextPrefab = DamageTextPrefab();
            pool.frozenPrefab = Frozen();
            pool.tornadoPrefab = Shot<TornadoProjectile>("Tornado");
            return EngineHost.Prefab(go);
        });
        EngineHost.RegisterResource("ReusableObjects", _pool);
    }

    #region Spirits
    /// <summary>
    /// An enemy spirit: its class (name + "Enemy", e.g. LeapieEnemy; a plain EnemySpirit only for a
    /// name without one),
    /// Move, sprite, animator, a collider with a kinematic rigidbody (so shots and areas trigger on
    /// it; it spans its row from the skills' balls up to a spirit's height), a Health child with
    /// its bar, the shadow and the death animation.
    /// </summary>
    public static GameObject Enemy(string name)
    {
        GameObject go = Boot.Sprite(null, name);
        // Drawn on an enemy row's layer (the spawner moves it to its own row's): the health bar
        // reads the row from the layer's last digit, also for an enemy shown off the field.
        go.renderer.sortingLayerName = "ERow1";
        go.AddComponent<tk2dSpriteAnimator>();
        Boot.Box(go, new Vector3(SPIRIT_WIDTH, SPIRIT_HEIGHT + SKILL_BALL_DROP, 1f), new Vector3(0f, (SPIRIT_HEIGHT - SKILL_BALL_DROP) / 2f, 0f), true);
        go.AddComponent<Rigidbody>();
        go.AddComponent<Move>();

        Type type = SpiritType(name + "Enemy", typeof(EnemySpirit)) ?? typeof(EnemySpirit);
        EnemySpirit enemy = (EnemySpirit)go.AddComponent(type);
        HealthChild(go);
        enemy.shadow = Boot.Sprite(go.transform, "Shadow").GetComponent<tk2dSprite>();
        GameObject death = Boot.Sprite(go.transform, "DeathAnimation");
        enemy.deathAnimation = death.AddComponent<tk2dSpriteAnimator>();
        death.SetActive(false);

        KingAlistairEnemy king = enemy as KingAlistairEnemy;
        if (king != null)
        {
            king.callGlow = Animated(go.transform, "CallGlow").transform;
            king.summoningCircle = Animated(go.transform, "SummoningCircle");
            king.yarnBombGO = YarnBombPrefab();
        }
        EngineHost.FillUnsetReferences(enemy);
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// An animated sprite child (effects the bosses play and draw on their own layer).
    /// </summary>
    private static tk2dSpriteAnimator Animated(Transform parent, string name)
    {
        return Boot.Sprite(parent, name).AddComponent<tk2dSpriteAnimator>();
    }

    private static GameObject YarnBombPrefab()
    {
        GameObject go = Boot.Sprite(null, "YarnBomb");
        go.AddComponent<tk2dSpriteAnimator>();
        Boot.Box(go, new Vector3(60f, 60f, 1f), Vector3.zero, true);
        go.AddComponent<Rigidbody>();
        YarnBomb bomb = go.AddComponent<YarnBomb>();
        EngineHost.FillUnsetReferences(bomb);
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// An ally spirit: its Spirit class, sprite, animator, collider, shadow, summon bar (bar and
    /// timer), attack area (a trigger box with a kinematic rigidbody) and death animation.
    /// </summary>
    public static GameObject Ally(string name)
    {
        Type type = SpiritType(name, typeof(Spirit));
        if (type == null)
        {
            return null;
        }
        GameObject go = Boot.Sprite(null, name);
        go.AddComponent<tk2dSpriteAnimator>();
        Boot.Box(go, new Vector3(SPIRIT_WIDTH, SPIRIT_HEIGHT, 1f), new Vector3(0f, SPIRIT_HEIGHT / 2f, 0f), false);
        Spirit spirit = (Spirit)go.AddComponent(type);
        spirit.shadow = Boot.Sprite(go.transform, "Shadow").GetComponent<tk2dSprite>();

        GameObject bar = new GameObject("SummonBar");
        bar.transform.parent = go.transform;
        bar.AddComponent<MeshRenderer>();
        bar.AddComponent<SummonBar>();
        Boot.Child(bar.transform, "Bar").AddComponent<tk2dClippedSprite>();
        Boot.Text(bar.transform, "Timer");

        GameObject area = Boot.Child(go.transform, "AreaCollider");
        Boot.Box(area, new Vector3(WSStatic.TILE_WIDTH, WSStatic.TILE_HEIGHT, 1f), Vector3.zero, true);
        area.AddComponent<Rigidbody>();
        spirit._areaCollider = area.AddComponent<AreaColliderScript>();

        GameObject death = Boot.Sprite(go.transform, "DeathAnimation");
        spirit._deathAnimation = death.AddComponent<tk2dSpriteAnimator>();
        death.SetActive(false);

        AllyParts(spirit);
        EngineHost.FillUnsetReferences(spirit);
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// The parts an ally's script reads or instantiates: the Sneaky Cat's arrow and the Evil
    /// Bunny's bolt (tipped shots), the Magicat's orb and its shadow, the Fury's claw swipe, the
    /// Mystic Squirrel's casting aura (inactive until it starts) and slow aura (a trigger over the
    /// 3x3 tiles around it), the Cyborg Baby Dragon's laser, the Robo Guard's muzzle flashes, the
    /// Robo Rocketeer's rocket, the Skeleton Dragon's fire beam, the Skeleton Hellhound's head, the
    /// Skeleton Ice Mage's glacier, King Alistair's yarn bomb, the Kangaroo's cannonball and
    /// boomerang, the Grim Reaper's scythe and ball start effect, Cecilia's swipe and sword area.
    /// Each is placed from the offsets its script uses, so that the attack meets an enemy of the
    /// ally's row.
    /// </summary>
    private static void AllyParts(Spirit spirit)
    {
        Transform parent = spirit.transform;
        if (spirit is SneakyCat)
        {
            ((SneakyCat)spirit).projectile = TippedShot("Arrow");
        }
        else if (spirit is EvilBunny)
        {
            ((EvilBunny)spirit).projectile = TippedShot("Bolt");
        }
        else if (spirit is Magicat)
        {
            Magicat magicat = (Magicat)spirit;
            tk2dSpriteAnimator orb = Animated(parent, "Orb");
            orb.gameObject.AddComponent<Orb>();
            magicat.orb = orb.GetComponent<tk2dSprite>();
            magicat.orbsShadow = Boot.Sprite(parent, "OrbShadow").GetComponent<tk2dSprite>();
        }
        else if (spirit is Fury)
        {
            ((Fury)spirit).furyClawSwipePrefab = ClawSwipe();
        }
        else if (spirit is MysticSquirrel)
        {
            MysticSquirrel squirrel = (MysticSquirrel)spirit;
            squirrel.castingAura = Animated(parent, "CastingAura").gameObject;
            squirrel.castingAura.AddComponent<CastingAndCreateBall>().glowingBallObject = GlowingBallPrefab();
            squirrel.castingAura.SetActive(false);
            GameObject aura = Boot.Child(parent, "SlowAura");
            // Centred on the squirrel's tile, which MysticSquirrel.Awake leaves 64 right of and 30
            // above the tile's corner.
            Boot.Box(aura, new Vector3(3f * WSStatic.TILE_WIDTH, 3f * WSStatic.TILE_HEIGHT, 1f), new Vector3(0f, WSStatic.TILE_HEIGHT / 2f - 30f, 0f), true);
            squirrel.msAuraEffect = aura.AddComponent<MSAuraEffect>();
        }
        else if (spirit is CyborgBabyDragon)
        {
            ((CyborgBabyDragon)spirit).blueLaser = BlueLaserPrefab();
        }
        else if (spirit is RoboGuard)
        {
            RoboGuard guard = (RoboGuard)spirit;
            guard.shooteffect01 = Boot.Sprite(parent, "ShootEffect01");
            guard.shooteffect02 = Boot.Sprite(parent, "ShootEffect02");
            guard.shooteffect01.SetActive(false);
            guard.shooteffect02.SetActive(false);
        }
        else if (spirit is RoboRocketeer)
        {
            ((RoboRocketeer)spirit).projectile = Shot<Rocket>("Rocket");
        }
        else if (spirit is SkeletonDragon)
        {
            ((SkeletonDragon)spirit).fireBeam = FireBeamPrefab();
        }
        else if (spirit is SkeletonHellhound)
        {
            ((SkeletonHellhound)spirit).skeletonHellhoundHeadPrefab = HellhoundHeadPrefab();
        }
        else if (spirit is SkeletonIceMage)
        {
            ((SkeletonIceMage)spirit).glacier = GlacierPrefab();
        }
        else if (spirit is KingAlistair)
        {
            ((KingAlistair)spirit).yarnBombGO = YarnBombPrefab();
        }
        else if (spirit is Kangaroo)
        {
            ((Kangaroo)spirit).cannonballGO = Shot<Cannonball>("Cannonball");
            ((Kangaroo)spirit).boomerangGO = BoomerangPrefab();
        }
        else if (spirit is GrimReaper)
        {
            GrimReaper reaper = (GrimReaper)spirit;
            reaper.reaperScytheGO = ReaperScythePrefab();
            // Where the ball leaves: 136.5 above the reaper, which stands 27 below its row's base,
            // so that the ball's shadow, 109.5 below the ball, falls on that base.
            reaper.reaperBallStart = Animated(parent, "ReaperBallStart");
            reaper.reaperBallStart.transform.localPosition = new Vector3(60f, 136.5f, 0f);
            reaper.reaperBallStart.gameObject.SetActive(false);
        }
        else if (spirit is Cecilia)
        {
            Cecilia cecilia = (Cecilia)spirit;
            cecilia.furyClawSwipeGO = ClawSwipe();
            // The melee area: her tile and the next (AREA_WIDTH2) on her row's band; she stands
            // 94.5 right of the tile's corner and 32.3 below it.
            GameObject sword = Boot.Child(parent, "SwordCollider");
            Boot.Box(sword, new Vector3(Cecilia.AREA_WIDTH2, WSStatic.TILE_HEIGHT, 1f), new Vector3(Cecilia.AREA_WIDTH2 / 2f - 94.5f, WSStatic.TILE_HEIGHT / 2f + 32.3f, 0f), true);
            sword.AddComponent<Rigidbody>();
            cecilia.swordCollider = sword.AddComponent<AreaColliderScript>();
        }
    }

    private static Type SpiritType(string name, Type baseType)
    {
        Type type = typeof(Spirit).Assembly.GetType(name);
        return type != null && baseType.IsAssignableFrom(type) ? type : null;
    }

    /// <summary>
    /// The Health child (its bar a clipped sprite) of a spirit, or of the field generator.
    /// </summary>
    public static void HealthChild(GameObject parent)
    {
        GameObject health = Boot.Child(parent.transform, "Health");
        health.AddComponent<MeshRenderer>();
        health.AddComponent<Health>();
        Boot.Child(health.transform, "HealthBar").AddComponent<tk2dClippedSprite>();
    }
    #endregion

    #region Shots and effects
    /// <summary>
    /// A shot: the projectile class with its sprite, animator, shadow and a trigger collider.
    /// </summary>
    public static GameObject Shot<T>(string name) where T : Projectile
    {
        T shot = NewShot<T>(name);
        EngineHost.FillUnsetReferences(shot);
        return EngineHost.Prefab(shot.gameObject);
    }

    private static T NewShot<T>(string name) where T : Projectile
    {
        GameObject go = Boot.Sprite(null, name);
        go.AddComponent<tk2dSpriteAnimator>();
        Boot.Box(go, new Vector3(40f, 40f, 1f), Vector3.zero, true);
        T shot = go.AddComponent<T>();
        shot.shadow = Boot.Sprite(go.transform, "Shadow");
        return shot;
    }

    /// <summary>
    /// A shot with tips (ProjectileWithTip): its tk2dSpriteAttachPoint holds the tips in TipType
    /// order, each an inactive animated sprite that Initialize shows.
    /// </summary>
    private static GameObject TippedShot(string name)
    {
        ProjectileWithTip shot = NewShot<ProjectileWithTip>(name);
        tk2dSpriteAttachPoint tips = shot.gameObject.AddComponent<tk2dSpriteAttachPoint>();
        foreach (string tip in Enum.GetNames(typeof(ProjectileWithTip.TipType)))
        {
            tk2dSpriteAnimator animator = Animated(shot.transform, tip + "Tip");
            animator.gameObject.SetActive(false);
            tips.attachPoints.Add(animator.transform);
        }
        EngineHost.FillUnsetReferences(shot);
        return EngineHost.Prefab(shot.gameObject);
    }

    /// <summary>
    /// The Mystic Squirrel's ball: a shot whose shadow keeps to the ground (StayStill).
    /// </summary>
    private static GameObject GlowingBallPrefab()
    {
        GlowingBall ball = NewShot<GlowingBall>("GlowingBall");
        ball.shadowMove = ball.shadow.AddComponent<StayStill>();
        EngineHost.FillUnsetReferences(ball);
        return EngineHost.Prefab(ball.gameObject);
    }

    /// <summary>
    /// The claw swipe of the Fury and of Cecilia: a sprite with a trigger as tall as a spirit,
    /// standing on its row.
    /// </summary>
    private static GameObject ClawSwipe()
    {
        GameObject go = Boot.Sprite(null, "FuryClawSwipe");
        Boot.Box(go, new Vector3(SPIRIT_WIDTH, SPIRIT_HEIGHT, 1f), new Vector3(0f, SPIRIT_HEIGHT / 2f, 0f), true);
        go.AddComponent<FuryClawSwipe>();
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// The Cyborg Baby Dragon's laser: start, mid (sliced) and end beam sprites, the alpha the
    /// fade tweens, and the trigger that BlueLaser stretches (here as it sets it for a beam of no
    /// length).
    /// </summary>
    private static GameObject BlueLaserPrefab()
    {
        GameObject go = new GameObject("BlueLaser");
        Boot.Box(go, new Vector3(100f, WSStatic.TILE_HEIGHT, 1f), new Vector3(-20f, 67f, 0f), true);
        BlueLaser laser = go.AddComponent<BlueLaser>();
        laser.blueLaserAlpha = go.AddComponent<Alpha>();
        laser.startBeam = Boot.Sprite(go.transform, "StartBeam").GetComponent<tk2dSprite>();
        laser.midBeam = Boot.Child(go.transform, "MidBeam").AddComponent<tk2dSlicedSprite>();
        laser.endBeam = Animated(go.transform, "EndBeam");
        return EngineHost.Prefab(go);
    }

    private static GameObject DamageTextPrefab()
    {
        GameObject go = new GameObject("DamageText");
        go.AddComponent<tk2dTextMesh>();
        go.AddComponent<DamageText>();
        return EngineHost.Prefab(go);
    }

    private static GameObject Frozen()
    {
        GameObject go = Boot.Sprite(null, "Frozen");
        go.AddComponent<tk2dSpriteAnimator>();
        FreezeEffect freeze = go.AddComponent<FreezeEffect>();
        EngineHost.FillUnsetReferences(freeze);
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// The dragon's beam: start, middle (sliced, widened as the tip moves) and tip sprites, its
    /// alpha, and a trigger box from the beam's origin up one row (the script resizes it as the
    /// tip moves).
    /// </summary>
    private static GameObject FireBeamPrefab()
    {
        GameObject go = new GameObject("FireBeam");
        Boot.Box(go, new Vector3(100f, WSStatic.TILE_HEIGHT, 1f), new Vector3(-20f, 67f, 0f), true);
        FireBeam beam = go.AddComponent<FireBeam>();
        beam.fireBeamAlpha = go.AddComponent<Alpha>();
        beam.startBeam = Animated(go.transform, "StartBeam");
        beam.midBeam = Boot.Child(go.transform, "MidBeam").AddComponent<tk2dSlicedSprite>();
        beam.endBeam = Animated(go.transform, "EndBeam");
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// A head the hellhound fires along its row: sprite, bite animator, shadow and a trigger box.
    /// </summary>
    private static GameObject HellhoundHeadPrefab()
    {
        GameObject go = Boot.Sprite(null, "SkeletonHellhoundHead");
        go.AddComponent<tk2dSpriteAnimator>();
        Boot.Box(go, new Vector3(80f, 80f, 1f), Vector3.zero, true);
        go.AddComponent<SkeletonHellhoundHeadForward>().shadow = Boot.Sprite(go.transform, "Shadow");
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// The ice mage's glacier. It is placed 30 below its row's base, so its trigger box rises from
    /// there over the row.
    /// </summary>
    private static GameObject GlacierPrefab()
    {
        GameObject go = Boot.Sprite(null, "Glacier");
        go.AddComponent<tk2dSpriteAnimator>();
        Boot.Box(go, new Vector3(WSStatic.TILE_WIDTH, WSStatic.TILE_HEIGHT, 1f), new Vector3(0f, 30f + WSStatic.TILE_HEIGHT / 2f, 0f), true);
        go.AddComponent<Glacier>();
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// The kangaroo's boomerang: its sprite, a trigger box, the shadow it keeps 90 below, and the
    /// hit flash (the only animator under it).
    /// </summary>
    private static GameObject BoomerangPrefab()
    {
        GameObject go = Boot.Sprite(null, "Boomerang");
        Boot.Box(go, new Vector3(100f, 100f, 1f), Vector3.zero, true);
        Boomerang boomerang = go.AddComponent<Boomerang>();
        boomerang.shadowTransform = Boot.Sprite(go.transform, "Shadow").transform;
        Animated(go.transform, "BoomerangEffect");
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// The reaper's scythe strike: a sprite and its animator (it strikes its target on frame 2).
    /// </summary>
    private static GameObject ReaperScythePrefab()
    {
        GameObject go = Boot.Sprite(null, "ReaperScythe");
        go.AddComponent<tk2dSpriteAnimator>();
        go.AddComponent<ReaperScytheAttack>();
        return EngineHost.Prefab(go);
    }
    #endregion
}
