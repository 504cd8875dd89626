using System;
using UnityEngine;

/// <summary>
/// The objects that live through every scene, as the first scene of the game holds them: the
/// camera with its fade and tk2d camera, the game singleton with its options menu, the player
/// object with its controllers, and the audio manager prefab under Resources.
/// </summary>
public static class Boot
{
    /// <summary>
    /// Lays out the boot objects. Each is kept through scene loads.
    /// </summary>
    public static void LayOut()
    {
        // A static flag of the player object outlives the engine's reset; the first PlayerController
        // of a run must see it cleared, as at the start of the program.
        PlayerController.IsAwake = false;

        DefineLayers();
        RegisterAudioManagerPrefab();
        RegisterArtData();
        NameLoopingClips();

        // One layout, as one scene: every boot object exists before the first Awake runs (the
        // fade reads the game singleton's FirstBoot in its Awake).
        EngineHost.Layout(() =>
        {
            UnityEngine.Object.DontDestroyOnLoad(LayOutGameSingleton());
            UnityEngine.Object.DontDestroyOnLoad(LayOutCamera());
            UnityEngine.Object.DontDestroyOnLoad(LayOutPlayer());
        });
    }

    /// <summary>
    /// The project's named layers, as its tag manager settings hold them. "Button" (13) and
    /// "AllowToolTip" (17) are the numbers the scripts also use directly; the others are free
    /// numbers, read only through their names.
    /// </summary>
    public static void DefineLayers()
    {
        EngineHost.DefineLayer(8, "Option");
        EngineHost.DefineLayer(9, "Tile");
        EngineHost.DefineLayer(10, "Ally");
        EngineHost.DefineLayer(11, "Enemy");
        EngineHost.DefineLayer(13, "Button");
        EngineHost.DefineLayer(17, "AllowToolTip");
    }

    #region Camera
    private static GameObject LayOutCamera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(960, 540, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<tk2dCamera>();
        // The fade's overlay: a sprite just in front of the camera.
        GameObject overlay = Child(camera.transform, "FadeOverlay");
        overlay.transform.localPosition = new Vector3(0, 0, 1);
        overlay.AddComponent<MeshRenderer>();
        camera.AddComponent<FadeController>().fadeSprite = overlay.AddComponent<tk2dSprite>();
        return camera;
    }
    #endregion

    #region Game singleton
    private static GameObject LayOutGameSingleton()
    {
        GameObject game = new GameObject("WingedSakuraDefence");
        WingedSakuraDefence wsd = game.AddComponent<WingedSakuraDefence>();
        GameObject options = OptionsMenu.LayOut(game.transform);
        wsd.optionsMenu = options;
        return game;
    }
    #endregion

    #region Player
    private static GameObject LayOutPlayer()
    {
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        PlayerController controller = player.AddComponent<PlayerController>();
        player.AddComponent<SteamLeaderboards>();

        // Spirit controller: its first child is the ally placement indicator.
        GameObject spirit = Child(player.transform, "PlayerSpiritController");
        PlayerSpiritController spiritController = spirit.AddComponent<PlayerSpiritController>();
        GameObject spiritIndicator = Child(spirit.transform, "AllySpiritPlacementIndicator");
        AllySpiritPlacementIndicator allyIndicator = spiritIndicator.AddComponent<AllySpiritPlacementIndicator>();
        allyIndicator.spiritController = spiritController;
        spiritController.allySpiritPlacementIndicator = allyIndicator;
        spiritIndicator.SetActive(false);

        GameObject skill = Child(player.transform, "PlayerSkillController");
        PlayerSkillController skillController = skill.AddComponent<PlayerSkillController>();
        GameObject skillIndicator = Child(skill.transform, "SkillPlacementIndicator");
        AllySpiritPlacementIndicator skillPlacement = skillIndicator.AddComponent<AllySpiritPlacementIndicator>();
        skillController.playerSpiritController = spiritController;
        skillController.skillPlacementIndicator = skillPlacement;
        skillIndicator.SetActive(false);

        // Both controllers wait inactive until a level turns them on (ActivateControllers).
        spirit.SetActive(false);
        skill.SetActive(false);

        GameObject cache = Child(player.transform, "SkillObjectsCache");
        SkillObjectsCache skillCache = cache.AddComponent<SkillObjectsCache>();

        controller.playerSpiritController = spirit;
        controller.playerSkillController = skill;
        controller.skillObjectCache = skillCache;
        controller.miniChatHandler = LayOutMinichat(player.transform);

        EngineHost.FillUnsetReferences(allyIndicator);
        EngineHost.FillUnsetReferences(skillPlacement);
        return player;
    }

    private static Minichat LayOutMinichat(Transform parent)
    {
        GameObject chats = Child(parent, "Minichat");
        Minichat minichat = chats.AddComponent<Minichat>();
        minichat.minichat1 = ChatBubble(chats.transform, "Minichat1", new Vector3(-600, -300, 0), out minichat.minichat1NameSprite, out minichat.minichat1TM);
        minichat.minichat2 = ChatBubble(chats.transform, "Minichat2", new Vector3(-600, -180, 0), out minichat.minichat2NameSprite, out minichat.minichat2TM);
        minichat.minichat3 = ChatBubble(chats.transform, "Minichat3", new Vector3(600, -300, 0), out minichat.minichat3NameSprite, out minichat.minichat3TM);
        tk2dSprite unused;
        minichat.tooltipLargeTransform = ChatBubble(chats.transform, "TooltipLarge", new Vector3(0, -300, 0), out unused, out minichat.tooltipLargeTM);
        return minichat;
    }

    private static Transform ChatBubble(Transform parent, string name, Vector3 position, out tk2dSprite nameSprite, out tk2dTextMesh text)
    {
        GameObject bubble = Child(parent, name);
        bubble.transform.localPosition = position;
        // Bubbles rest closed; the minichat tweens their scale up to 1 to open them.
        bubble.transform.localScale = new Vector3(0, 0, 1);
        nameSprite = Child(bubble.transform, "Name").AddComponent<tk2dSprite>();
        text = Text(bubble.transform, "Text");
        return bubble.transform;
    }
    #endregion

    #region Audio
    /// <summary>
    /// WSAudioManager.Instance instantiates the "WSAudioManager" prefab from Resources. Its clip
    /// arrays are indexed by the BgmAudioName and SfxAudioName values, so each gets a blank clip
    /// named after its enum name.
    /// </summary>
    private static void RegisterAudioManagerPrefab()
    {
        GameObject prefab = EngineHost.Layout(() =>
        {
            GameObject go = new GameObject("WSAudioManager");
            WSAudioManager manager = go.AddComponent<WSAudioManager>();
            manager.bgmAudioClips = BlankClips(typeof(WSAudioManager.BgmAudioName));
            manager.sfxClips = BlankClips(typeof(WSAudioManager.SfxAudioName));
            return EngineHost.Prefab(go);
        });
        EngineHost.RegisterResource("WSAudioManager", prefab);
    }

    /// <summary>
    /// The sprite collections that CGs ("CG&lt;n&gt;Data", CGHandler.Initialize) and backgrounds
    /// ("BG&lt;n&gt;Data", BaseHandler.SetBGImage) load from Resources: each a prefab holding a blank
    /// collection.
    /// </summary>
    private static void RegisterArtData()
    {
        int[] cgs = { 1, 2, 3, 4, 5, 7, 8, 9, 10 };
        foreach (int cg in cgs)
        {
            RegisterCollection("CG" + cg + "Data");
        }
        for (int bg = 1; bg <= 4; bg++)
        {
            RegisterCollection("BG" + bg + "Data");
        }
    }

    private static void RegisterCollection(string path)
    {
        GameObject prefab = EngineHost.Layout(() =>
        {
            GameObject go = new GameObject(path);
            SpriteCollectionDataHolder holder = go.AddComponent<SpriteCollectionDataHolder>();
            holder.spriteCollectionData = go.AddComponent<tk2dSpriteCollectionData>();
            return EngineHost.Prefab(go);
        });
        EngineHost.RegisterResource(path, prefab);
    }

    /// <summary>
    /// The sprite clips that loop, as their absent art's wrap mode would say: those a script plays
    /// and doesn't wait to end (flights of shots and balls, walks, idles, holds and charges that the
    /// script itself ends). A clip a script waits on (AnimationCompleted, or a check that it has
    /// stopped playing) plays once.
    /// </summary>
    private static void NameLoopingClips()
    {
        tk2dSpriteAnimator.LoopingClips = new System.Collections.Generic.HashSet<string>
        {
            "Fireball", "Wind_Ball", "Lightning_Ball", "Dark_Ball", "Tornado", "Bullet", "ReaperBall_Loop", "Cannonball",
            "Fire_Arrow", "Hurricane_Tip", "YarnBomb_Golf", "YarnBomb_Roll", "Fireworks_Up",
            "SneakyCat_NORMAL_Idle", "Fury_NORMAL_Idle", "Magicat_NORMAL_Idle", "EvilBunny_Idle", "RoboRocketeer_Idle",
            "RoboGuard_Idle", "Cecilia_Idle", "KingAlistair_Idle", "Kangaroo_Idle", "SkeletonHellhound_Idle",
            "SkeletonDragon_Idle", "SkeletonIceMage_Idle", "CyborgBabyDragon_Idle", "GrimReaper_Idle", "Mine_Idle",
            "Cecilia_Walk", "KingAlistair_Walk", "GrimReaper_Walk", "Kangaroo_Walk", "Kangaroo_Jump",
            "RoboGuard_Atk", "SkeletonDragon_Atk1-1", "GrimReaper_Attack2_Loopable", "GrimReaper_Call_Hold",
            "MysticSquirrel_Channel", "Cecilia_Fly", "Cecilia_Call", "Cecilia_Charge1", "Cecilia_Charge2", "Cecilia_Retreat",
            "FireBeam_Tip", "FireBeam_End", "Freeze", "ReaperGhost_1", "ReaperGhost_2", "ReaperGhost_3"
        };
    }

    private static AudioClip[] BlankClips(Type names)
    {
        string[] clipNames = Enum.GetNames(names);
        AudioClip[] clips = new AudioClip[clipNames.Length];
        for (int i = 0; i < clipNames.Length; i++)
        {
            clips[(int)Enum.Parse(names, clipNames[i])] = new AudioClip(clipNames[i]);
        }
        return clips;
    }
    #endregion

    /// <summary>
    /// Fills the component's unset inspector references with blank objects, placed under the
    /// component's own object so that they share its life (kept, or destroyed with its scene) and its
    /// active state.
    /// </summary>
    public static void FillUnset(Component component)
    {
        System.Collections.Generic.HashSet<GameObject> before = new System.Collections.Generic.HashSet<GameObject>();
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
        {
            before.Add(go);
        }
        EngineHost.FillUnsetReferences(component);
        foreach (System.Reflection.FieldInfo field in component.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
        {
            object value = field.GetValue(component);
            GameObject blank = value as GameObject;
            if (blank == null && value is Component)
            {
                blank = ((Component)value).gameObject;
            }
            if (blank != null && blank.transform.parent == null && !before.Contains(blank))
            {
                blank.transform.parent = component.transform;
                before.Add(blank);
            }
        }
    }

    #region Builders
    /// <summary>
    /// A new GameObject placed under the given parent (a root object when the parent is null).
    /// </summary>
    public static GameObject Child(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    /// <summary>
    /// A new child on the layer, at the position: local to the parent, or in the world with
    /// Space.World.
    /// </summary>
    public static GameObject Child(Transform parent, string name, int layer, Vector3 position, Space relativeTo = Space.Self)
    {
        GameObject child = Child(parent, name);
        if (relativeTo == Space.World)
        {
            child.transform.position = position;
        }
        else
        {
            child.transform.localPosition = position;
        }
        child.layer = layer;
        return child;
    }

    /// <summary>
    /// A button: a tk2d sprite (and, with a label, a text mesh showing it), a box collider of the
    /// size and a ButtonInfo, on the layer at the position.
    /// </summary>
    public static GameObject Button(Transform parent, string name, int layer, Vector3 position, Vector3 size, Space relativeTo = Space.Self, string label = null)
    {
        GameObject button = Child(parent, name, layer, position, relativeTo);
        button.AddComponent<tk2dSprite>();
        if (label != null)
        {
            button.AddComponent<tk2dTextMesh>().text = label;
        }
        Box(button, size);
        button.AddComponent<ButtonInfo>();
        return button;
    }

    /// <summary>
    /// A new child (or root object) with a tk2d sprite, at the position.
    /// </summary>
    public static GameObject Sprite(Transform parent, string name, Vector3 position = default(Vector3), Space relativeTo = Space.Self)
    {
        GameObject go = Child(parent, name, 0, position, relativeTo);
        go.AddComponent<tk2dSprite>();
        return go;
    }

    /// <summary>
    /// A new child with a tk2d text mesh, at the position.
    /// </summary>
    public static tk2dTextMesh Text(Transform parent, string name, Vector3 position = default(Vector3), Space relativeTo = Space.Self)
    {
        return Child(parent, name, 0, position, relativeTo).AddComponent<tk2dTextMesh>();
    }

    /// <summary>
    /// A solid box collider of the size, centred on the object.
    /// </summary>
    public static BoxCollider Box(GameObject go, Vector3 size)
    {
        return Box(go, size, Vector3.zero, false);
    }

    /// <summary>
    /// A box collider of the size around the centre (local to the object); a trigger when asked.
    /// </summary>
    public static BoxCollider Box(GameObject go, Vector3 size, Vector3 center, bool trigger)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.center = center;
        box.isTrigger = trigger;
        return box;
    }
    #endregion
}
