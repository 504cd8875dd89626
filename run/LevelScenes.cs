using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level scenes (FirstEntrance … FourthEntrance, each with its LevelFinish page) and the Base's
/// level select menu with its confirmation page. Each layout gives the scripts the objects their
/// inspector fields name; fields their jobs never read are filled with blanks.
/// </summary>
public static class LevelScenes
{
    /// <summary>
    /// Layer of the level's pause menu buttons (LevelRayCastForButtons raycasts layer 22).
    /// </summary>
    public const int LEVEL_UI_LAYER = 22;
    public const int BUTTON_LAYER = 13;
    public const int ALLOW_TOOLTIP_LAYER = 17;
    public const int TEXT_BUTTON_LAYER = 20;

    /// <summary>
    /// The project's named layers the level scripts look up by name (LayerMask.NameToLayer).
    /// </summary>
    private static readonly KeyValuePair<string, int>[] Layers =
    {
        new KeyValuePair<string, int>("Button", BUTTON_LAYER),
        new KeyValuePair<string, int>("AllowToolTip", ALLOW_TOOLTIP_LAYER),
        new KeyValuePair<string, int>("Tile", 9),
        new KeyValuePair<string, int>("Ally", 10),
        new KeyValuePair<string, int>("Enemy", 11),
    };

    /// <summary>
    /// Registers the four entrance scenes and the level prefabs, and names the layers they use.
    /// </summary>
    public static void Register()
    {
        DefineLayers();
        LevelPrefabs.Register();
        foreach (LevelSelectMenu.Entrance entrance in Enum.GetValues(typeof(LevelSelectMenu.Entrance)))
        {
            LevelSelectMenu.Entrance e = entrance;
            EngineHost.RegisterScene(e.ToString(), () => Entrance(e));
        }
    }

    /// <summary>
    /// Names each layer at its number, unless the host already named it; a taken number moves the
    /// name to the next free one.
    /// </summary>
    private static void DefineLayers()
    {
        foreach (KeyValuePair<string, int> layer in Layers)
        {
            if (LayerMask.NameToLayer(layer.Key) >= 0)
            {
                continue;
            }
            int number = layer.Value;
            while (!string.IsNullOrEmpty(LayerMask.LayerToName(number)))
            {
                number++;
            }
            EngineHost.DefineLayer(number, layer.Key);
        }
    }

    #region Entrance scenes
    /// <summary>
    /// An entrance scene: the level manager of that entrance with its handler, the map, the allies'
    /// container, the field generator, the level UI (wave text, timer, icons, pause menu, popup)
    /// and the finish page.
    /// </summary>
    public static void Entrance(LevelSelectMenu.Entrance entrance)
    {
        Camera camera = Camera.main;
        if (camera.GetComponent<DragClickCamera>() == null)
        {
            camera.gameObject.AddComponent<DragClickCamera>();
        }
        SkillObjectsCache cache = PlayerController.Instance.skillObjectCache;
        if (cache != null && cache.mineGO == null)
        {
            cache.mineGO = LevelPrefabs.Mine;
        }
        // The player's placement indicators draw the card or skill under the cursor: a sprite,
        // and the area helper's renderer.
        PlayerController player = PlayerController.Instance;
        Indicator(player.GetPlayerSpiritControllerComponent().allySpiritPlacementIndicator);
        Indicator(player.GetPlayerSkillControllerComponent().skillPlacementIndicator);

        GameObject root = new GameObject(entrance.ToString());
        root.transform.position = Vector3.zero;

        GameObject map = Boot.Child(root.transform, "Map");
        map.tag = "Map";
        map.AddComponent<MapGenerator>();

        GameObject allies = new GameObject("AlliesInPlayfield");
        allies.tag = "AlliesInPlayfield";
        allies.AddComponent<AlliesInPlayfield>();

        FieldGenerator fieldGenerator = LayOutFieldGenerator(root.transform);

        GameObject ui = Boot.Child(root.transform, "UIContent");
        ui.tag = "UIContent";
        BuySellConfirmation popup = LayOutYesNoPopup(ui.transform);
        LevelUIListener uiListener = LayOutLevelUI(ui.transform, popup);

        // The level manager has no children: the win check counts them (enemies are put under it).
        GameObject managerGO = new GameObject("LevelManager");
        managerGO.tag = "LevelManager";
        GameObject handlerGO = Boot.Child(root.transform, "EntranceHandler");
        handlerGO.tag = "Handler";

        LevelManager manager;
        EntranceHandler handler;
        switch (entrance)
        {
            case LevelSelectMenu.Entrance.FirstEntrance:
                LevelFirstEntrance first = managerGO.AddComponent<LevelFirstEntrance>();
                first.handler = handlerGO.AddComponent<FirstEntranceHandler>();
                first.handler.spiritSkillUIContent = uiListener.gameObject;
                manager = first;
                handler = first.handler;
                break;
            case LevelSelectMenu.Entrance.SecondEntrance:
                LevelSecondEntrance second = managerGO.AddComponent<LevelSecondEntrance>();
                second.handler = handlerGO.AddComponent<SecondEntranceHandler>();
                second.handler.levelUIListener = uiListener;
                second.handler.spiritSkillUIContent = uiListener.gameObject;
                manager = second;
                handler = second.handler;
                break;
            case LevelSelectMenu.Entrance.ThirdEntrance:
                LevelThirdEntrance third = managerGO.AddComponent<LevelThirdEntrance>();
                third.handler = handlerGO.AddComponent<ThirdEntranceHandler>();
                third.handler.cgHandler = Scenes.CG(root.transform);
                manager = third;
                handler = third.handler;
                break;
            default:
                LevelFourthEntrance fourth = managerGO.AddComponent<LevelFourthEntrance>();
                fourth.handler = handlerGO.AddComponent<FourthEntranceHandler>();
                manager = fourth;
                handler = fourth.handler;
                break;
        }

        manager.spawnerPrefab = LevelPrefabs.Spawner;
        manager.FieldGen = fieldGenerator;
        manager.yesNoPopup = popup;
        manager.convo = StoryScenes.ConversationBox(root.transform);
        manager.convo.gameObject.SetActive(false);
        manager.waveText = LayOutWaveText(ui.transform);
        GameObject bonus = Boot.Child(ui.transform, "SENextLevelText");
        bonus.AddComponent<tk2dTextMesh>();
        manager.seNextLevelText = bonus.AddComponent<SENextLevelText>();
        bonus.SetActive(false);
        manager.uiStuff = Boot.Child(ui.transform, "UIStuff");
        LayOutCounters(manager.uiStuff.transform);
        manager.skillUiStuff = Boot.Child(ui.transform, "SkillUIStuff");
        manager.levelFinishPage = LayOutLevelFinish(root.transform);

        handler.SkillContent = Boot.Child(ui.transform, "SkillContent").transform;
        GameObject arrow = Boot.Sprite(ui.transform, "ArrowGuide");
        handler.arrowGuide = arrow.AddComponent<ArrowGuideScript>();
        Boot.FillUnset(handler.arrowGuide);
        arrow.SetActive(false);
        handler._conversation = manager.convo;
        Boot.FillUnset(handler);
    }

    private static void Indicator(AllySpiritPlacementIndicator indicator)
    {
        if (indicator == null)
        {
            return;
        }
        if (indicator.GetComponent<tk2dSprite>() == null)
        {
            indicator.gameObject.AddComponent<tk2dSprite>();
        }
        // The area helper lives with the player (a blank left outside it goes with the first scene).
        if (indicator.areaHelper == null)
        {
            indicator.areaHelper = Boot.Child(indicator.transform, "AreaHelper").AddComponent<tk2dSlicedSprite>();
        }
    }

    /// <summary>
    /// The field generator the enemies hit when they leak: tag FieldGenerator, its Health child and
    /// the damage text it shows.
    /// </summary>
    private static FieldGenerator LayOutFieldGenerator(Transform parent)
    {
        GameObject go = Boot.Child(parent, "FieldGenerator");
        go.tag = "FieldGenerator";
        go.transform.position = new Vector3(0f, 405f, 0f);
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        renderer.sortingLayerName = "PRow3";
        FieldGenerator fieldGenerator = go.AddComponent<FieldGenerator>();
        fieldGenerator.damageTextPrefab = LevelPrefabs.Pool.GetComponent<ReusableObjects>().damageTextPrefab;
        LevelPrefabs.HealthChild(go);
        return fieldGenerator;
    }

    /// <summary>
    /// Wave number: two digits for the wave, a dash, two for the last wave.
    /// </summary>
    private static WaveText LayOutWaveText(Transform parent)
    {
        GameObject go = Boot.Child(parent, "WaveText");
        go.transform.position = new Vector3(150f, 1030f, 0f);
        WaveText wave = go.AddComponent<WaveText>();
        wave.waveTextTransform = go.transform;
        wave.firstdigit = Digit(go.transform, "FirstDigit", 0);
        wave.seconddigit = Digit(go.transform, "SecondDigit", 45);
        wave.dash = Boot.Sprite(go.transform, "Dash");
        wave.thirddigit = Digit(go.transform, "ThirdDigit", 135);
        wave.fourthdigit = Digit(go.transform, "FourthDigit", 180);
        wave.digitPrefab = EngineHost.Prefab(Boot.Sprite(null, "Digit"));
        return wave;
    }

    private static tk2dSprite Digit(Transform parent, string name, float x)
    {
        return Boot.Sprite(parent, name, new Vector3(x, 0f, 0f)).GetComponent<tk2dSprite>();
    }

    /// <summary>
    /// The level HUD: LevelUIListener with the spirit and skill icons and the wave timer (colliders
    /// on the Button layer), the S-Pause content, and the pause menu (PauseMenuListener and
    /// LevelRayCastForButtons; its buttons on layer 22).
    /// </summary>
    private static LevelUIListener LayOutLevelUI(Transform parent, BuySellConfirmation popup)
    {
        GameObject go = Boot.Child(parent, "LevelUI");
        LevelUIListener listener = go.AddComponent<LevelUIListener>();

        GameObject timer = Boot.Child(go.transform, "NextWaveTimer", BUTTON_LAYER, new Vector3(1800f, 1030f, 0f), Space.World);
        Boot.Box(timer, new Vector3(200f, 60f, 1f));
        GameObject timerText = Boot.Child(timer.transform, "NextWaveTimerText");
        timerText.AddComponent<tk2dTextMesh>();
        timerText.AddComponent<NextWaveTimerText>();

        listener.spiritIcons = new SkillIconHandler[8];
        for (int i = 0; i < listener.spiritIcons.Length; i++)
        {
            listener.spiritIcons[i] = Icon(go.transform, "SpiritIcon" + i, new Vector3(200f + i * 110f, 60f, 0f));
            HotkeyUIText hotkey = listener.spiritIcons[i].hotkeyTextMesh.gameObject.AddComponent<HotkeyUIText>();
            hotkey.hkType = HotkeyUIText.HKType.Spirit;
        }
        listener.skillIcons = new SkillIconHandler[4];
        for (int i = 0; i < listener.skillIcons.Length; i++)
        {
            listener.skillIcons[i] = Icon(go.transform, "SkillIcon" + i, new Vector3(1200f + i * 110f, 60f, 0f));
            listener.skillIcons[i].hotkeyTextMesh.gameObject.AddComponent<HotkeyUITextSkill>();
        }

        listener.sPauseContent = Boot.Sprite(go.transform, "SPauseContent");

        GameObject pause = Boot.Child(go.transform, "PauseMenu");
        PauseMenuListener pauseListener = pause.AddComponent<PauseMenuListener>();
        GameObject content = Boot.Child(pause.transform, "PauseMenuContent");
        content.transform.position = new Vector3(960f, 540f, 0f);
        pauseListener.pauseMenuContent = content;
        listener.pauseMenuListener = pauseListener;

        LevelRayCastForButtons buttons = pause.AddComponent<LevelRayCastForButtons>();
        buttons.pauseModeListener = pauseListener;
        buttons.levelUIListener = listener;
        buttons.yesNoPopup = popup;
        string[] names = { "ResumeButton", "OptionButton", "RestartButton", "LobbyButton", "QuitButton" };
        for (int i = 0; i < names.Length; i++)
        {
            tk2dSprite sprite = LevelButton(content.transform, names[i], new Vector3(0f, 200f - i * 100f, 0f));
            if (names[i] == "RestartButton")
            {
                buttons.restartButtonSprite = sprite;
            }
            else if (names[i] == "LobbyButton")
            {
                buttons.lobbyButtonSprite = sprite;
            }
        }
        // The S-Pause button stays on the HUD, outside the pause menu.
        buttons.spauseButtonSprite = LevelButton(go.transform, "SPauseButton", new Vector3(1650f, 1030f, 0f));
        return listener;
    }

    /// <summary>
    /// A HUD icon: SkillIconHandler with its cover, texts and picture, clickable on the Button layer.
    /// Its hotkey text is named after the slot digit that ends the icon's name, as the hotkey label
    /// scripts read it.
    /// </summary>
    private static SkillIconHandler Icon(Transform parent, string name, Vector3 position)
    {
        GameObject go = Boot.Child(parent, name, BUTTON_LAYER, position, Space.World);
        Boot.Box(go, new Vector3(100f, 100f, 1f));
        SkillIconHandler icon = go.AddComponent<SkillIconHandler>();
        icon.icon = Boot.Child(go.transform, "Icon").AddComponent<tk2dSprite>();
        icon.cooldownCover = Boot.Child(go.transform, "CooldownCover").AddComponent<tk2dSprite>();
        icon.cdTextMesh = Boot.Text(go.transform, "CDText");
        icon.energyTextMesh = Boot.Text(go.transform, "EnergyText");
        icon.hotkeyTextMesh = Boot.Text(go.transform, name.Substring(name.Length - 1) + "HotkeyText");
        return icon;
    }

    /// <summary>
    /// The HUD's counters and the transformation's bar and portrait. The spiritual energy and
    /// energy show three digit sprites, the field's health and the wave's seconds two, each at 0
    /// until its value changes; the bar's fill is clipped to nothing until the script fills it with
    /// the share of the transformation's SE; the portrait shows the heroine (sprite 186,
    /// TransformationPortraitSwitch's PORTRAIT_ID).
    /// </summary>
    private static void LayOutCounters(Transform parent)
    {
        EnergyCounter(parent, "SECounter", EnergyTextForUI.Type.SE, new Vector3(400f, 1030f, 0f));
        EnergyCounter(parent, "EnergyCounter", EnergyTextForUI.Type.E, new Vector3(700f, 1030f, 0f));
        DoubleDigitCounter(parent, "HealthCounter", DoubleDigitTextSprite.Type.Health, new Vector3(1000f, 1030f, 0f));
        DoubleDigitCounter(parent, "SecondsCounter", DoubleDigitTextSprite.Type.Seconds, new Vector3(1600f, 1030f, 0f));

        GameObject bar = Boot.Child(parent, "TransformationBar", 0, new Vector3(250f, 950f, 0f), Space.World);
        TransformationBar transformation = bar.AddComponent<TransformationBar>();
        transformation.originalBar = bar.AddComponent<tk2dSprite>();
        transformation.clippedSprite = Boot.Child(bar.transform, "SEBar").AddComponent<tk2dClippedSprite>();
        transformation.clippedSprite.ClipRect = new Rect(0f, 0f, 0f, 1f);

        GameObject portrait = Boot.Sprite(parent, "Portrait", new Vector3(80f, 980f, 0f), Space.World);
        TransformationPortraitSwitch portraitSwitch = portrait.AddComponent<TransformationPortraitSwitch>();
        portraitSwitch.sprite = portrait.GetComponent<tk2dSprite>();
        portraitSwitch.sprite.SetSprite(186);
    }

    private static void EnergyCounter(Transform parent, string name, EnergyTextForUI.Type type, Vector3 position)
    {
        GameObject go = Boot.Child(parent, name, 0, position, Space.World);
        EnergyTextForUI counter = go.AddComponent<EnergyTextForUI>();
        counter.type = type;
        string zero = (type == EnergyTextForUI.Type.SE ? "SE_" : "E_") + "0";
        counter.firstdigit = Digit(go.transform, "FirstDigit", 0f);
        counter.secondigit = Digit(go.transform, "SecondDigit", 45f);
        counter.thirdigit = Digit(go.transform, "ThirdDigit", 90f);
        foreach (tk2dSprite digit in new[] { counter.firstdigit, counter.secondigit, counter.thirdigit })
        {
            digit.SetSprite(zero);
        }
    }

    private static void DoubleDigitCounter(Transform parent, string name, DoubleDigitTextSprite.Type type, Vector3 position)
    {
        GameObject go = Boot.Child(parent, name, 0, position, Space.World);
        DoubleDigitTextSprite counter = go.AddComponent<DoubleDigitTextSprite>();
        counter.type = type;
        counter.firstDigit = Digit(go.transform, "FirstDigit", 0f);
        counter.secondDigit = Digit(go.transform, "SecondDigit", 45f);
        counter.firstDigit.SetSprite("W_0");
        counter.secondDigit.SetSprite("W_0");
    }

    /// <summary>
    /// A level UI button on layer 22 (ButtonInfo and a collider); returns its sprite, a child, as
    /// LevelRayCastForButtons reads the button through the sprite's parent.
    /// </summary>
    private static tk2dSprite LevelButton(Transform parent, string name, Vector3 localPosition)
    {
        ButtonInfo info = InfoButton(parent, name, LEVEL_UI_LAYER, localPosition, new Vector3(300f, 80f, 1f));
        tk2dSprite sprite = Boot.Child(info.transform, name + "Sprite").AddComponent<tk2dSprite>();
        info.sprite = sprite;
        info.textMesh = Boot.Text(info.transform, name + "Text");
        return sprite;
    }

    /// <summary>
    /// The yes/no popup (BuySellConfirmation for YesNo) with its Confirm and Cancel buttons on the
    /// Button layer; closed.
    /// </summary>
    public static BuySellConfirmation LayOutYesNoPopup(Transform parent)
    {
        GameObject go = Boot.Child(parent, "YesNoPopup");
        go.transform.position = new Vector3(960f, 540f, 0f);
        BuySellConfirmation popup = go.AddComponent<BuySellConfirmation>();
        popup.confirmationFor = BuySellConfirmation.ConfirmationFor.YesNo;
        popup.titleTM = Boot.Text(go.transform, "Title");
        popup.bodyTM = Boot.Text(go.transform, "Body");
        popup.itemIcon = Boot.Child(go.transform, "ItemIcon").AddComponent<tk2dSprite>();
        popup.confirmButtonTM = PopupButton(go.transform, "Confirm", -150f);
        popup.cancelButtonTM = PopupButton(go.transform, "Cancel", 150f);
        Boot.FillUnset(popup);
        go.SetActive(false);
        return popup;
    }

    private static tk2dTextMesh PopupButton(Transform parent, string name, float x)
    {
        ButtonInfo info = InfoButton(parent, name, BUTTON_LAYER, new Vector3(x, -100f, -1f), new Vector3(200f, 80f, 1f));
        info.sprite = Boot.Child(info.transform, name + "Sprite").AddComponent<tk2dSprite>();
        // The button's text mesh sits on the button itself: InitYesNo moves and hides the button
        // through it.
        info.textMesh = info.gameObject.AddComponent<tk2dTextMesh>();
        return info.textMesh;
    }
    #endregion

    #region Level finish
    /// <summary>
    /// The victory page (inactive until the level ends): texts, EXP counters for the heroine and
    /// the eight spirit slots, the XP and item sections it slides in and out, the Next and
    /// Leaderboard buttons, the six item blossoms, the survival page, and a yes/no popup of its
    /// own (the level's pause menu clears a yes on the level's popup, whoever asked).
    /// </summary>
    private static LevelFinish LayOutLevelFinish(Transform parent)
    {
        GameObject go = Boot.Child(parent, "LevelFinish");
        go.transform.position = new Vector3(960f, 540f, -5f);
        LevelFinish finish = go.AddComponent<LevelFinish>();
        finish.yesNoPopup = LayOutYesNoPopup(go.transform);
        finish.yesNoPopup.transform.position = new Vector3(960f, 540f, -7f);

        finish.titleTextMesh = Boot.Text(go.transform, "Title");
        finish.titleTextMeshAlpha = finish.titleTextMesh.gameObject.AddComponent<Alpha>();
        finish.baseExpTextMesh = Boot.Text(go.transform, "BaseExp");
        finish.bonusExpTextMesh = Boot.Text(go.transform, "BonusExp");
        finish.characterLevelTextMesh = Boot.Text(go.transform, "CharacterLevel");
        finish.timeTextMesh = Boot.Text(go.transform, "Time");
        finish.itemSelectionTextMesh = Boot.Text(go.transform, "ItemSelection");
        finish.itemSelectionTextMeshAlpha = finish.itemSelectionTextMesh.gameObject.AddComponent<Alpha>();

        finish.expIncNumber = Counter(go.transform, "ExpCounter");
        finish.mainCharacter = Counter(go.transform, "MainCharacterCounter");
        finish.allySpirits = new List<IncreaseNumber>();
        for (int i = 0; i < 8; i++)
        {
            GameObject slot = Boot.Child(go.transform, "SpiritSlot" + i);
            Boot.Child(slot.transform, "SpiritSprite").AddComponent<tk2dSprite>();
            finish.allySpirits.Add(Counter(slot.transform, "SpiritCounter" + i));
        }

        finish.translateOutOfScreenObjects = new Transform[9];
        for (int i = 0; i < finish.translateOutOfScreenObjects.Length; i++)
        {
            GameObject section = Boot.Sprite(null, "XPSection" + i);
            section.transform.parent = go.transform;
            section.AddComponent<Alpha>();
            finish.translateOutOfScreenObjects[i] = section.transform;
        }

        finish.nextButtonSprite = FinishButton(go.transform, "NextButton", new Vector3(700f, -400f, -1f));
        finish.nextButtonAlpha = finish.nextButtonSprite.gameObject.AddComponent<Alpha>();
        finish.leaderboardButtonSprite = FinishButton(go.transform, "LeaderboardButton", new Vector3(500f, -400f, -1f));
        finish.leaderboardButtonAlpha = finish.leaderboardButtonSprite.gameObject.AddComponent<Alpha>();

        // Blossoms sit at the centre and spread out into two rows of three when the item page
        // comes in.
        finish.translateOutOfScreenObjectsItems = new Transform[6];
        for (int i = 0; i < 6; i++)
        {
            GameObject item = Boot.Child(go.transform, "Item" + i, BUTTON_LAYER, Vector3.zero);
            Boot.Box(item, new Vector3(200f, 120f, 1f));
            LevelFinishItemSelect select = item.AddComponent<LevelFinishItemSelect>();
            select.itemImg = Boot.Child(item.transform, "ItemImg").AddComponent<tk2dSprite>();
            select.fillImg = Boot.Child(item.transform, "FillImg").AddComponent<tk2dSprite>();
            item.AddComponent<Alpha>();
            finish.translateOutOfScreenObjectsItems[i] = item.transform;
        }

        // The item popup stays active, parked off screen (Init moves it in, ExitItemPopup parks
        // it); its Go and Cancel images sit under button parents that Init shows or hides.
        // The survival page that follows the items: the next fifteen waves' enemies, the team,
        // and the way on (Room, or Continue to the next entrance).
        GameObject survival = Boot.Child(go.transform, "SurvivalTwo");
        finish.survivalModeContentTransformTwo = survival.transform;
        Boot.Text(survival.transform, "DescriptionTitle");
        FinishButton(survival.transform, "RoomButton", new Vector3(-200f, -400f, -1f));
        FinishButton(survival.transform, "ContinueButton", new Vector3(200f, -400f, -1f));
        survival.SetActive(false);
        finish.enemyIconPrefab = IconPrefab("EnemyIcon", ButtonInfo.Filter.Spirit, false);
        finish.allyIconPrefab = IconPrefab("AllyIcon", ButtonInfo.Filter.Items, false);
        finish.skillIconPrefab = IconPrefab("SkillIcon", ButtonInfo.Filter.PlayerSkill, true);

        GameObject itemPopup = Boot.Child(go.transform, "ItemPopup");
        itemPopup.transform.position = new Vector3(960f, 9000f, -6f);
        finish.itemPopup = itemPopup.AddComponent<ItemPopup>();
        finish.itemPopup.goButtonImage = Boot.Child(Boot.Child(itemPopup.transform, "GoB").transform, "GoImage").AddComponent<tk2dSprite>();
        finish.itemPopup.cancelButtonImage = Boot.Child(Boot.Child(itemPopup.transform, "CancelB").transform, "CancelImage").AddComponent<tk2dSprite>();
        Boot.FillUnset(finish.itemPopup);

        Boot.FillUnset(finish);
        foreach (Alpha alpha in new[] { finish.minzyAlpha, finish.mindyAlpha, finish.minzyV2Alpha, finish.mindyV2Alpha,
                                        finish.mainCharLvlBar, finish.cherryBlossomAlpha, finish.botUI, finish.topUI,
                                        finish.topRightUIAlpha, finish.topLeftUIAlpha })
        {
            if (alpha.GetComponent<Renderer>() == null)
            {
                alpha.gameObject.AddComponent<MeshRenderer>();
            }
        }
        go.SetActive(false);
        return finish;
    }

    private static IncreaseNumber Counter(Transform parent, string name)
    {
        GameObject go = Boot.Child(parent, name);
        IncreaseNumber counter = go.AddComponent<IncreaseNumber>();
        counter.textMesh = Boot.Text(go.transform, "Text");
        return counter;
    }

    private static tk2dSprite FinishButton(Transform parent, string name, Vector3 localPosition)
    {
        GameObject button = Boot.Child(parent, name, BUTTON_LAYER, localPosition);
        Boot.Box(button, new Vector3(160f, 100f, 1f));
        return button.AddComponent<tk2dSprite>();
    }
    #endregion

    #region Level select
    /// <summary>
    /// The Base's level select menu (closed; BaseHandler.SetMenuVisible("LevelSelect") opens it):
    /// the Story and Survival tabs (text buttons), the four entrance buttons, the level slot prefab
    /// its grid is made of, the confirmation page (LevelConfirmationHelper with its mode buttons,
    /// Begin and the rewards tooltip) and the two survival pages. Sets handler.levelSelectMenu.
    /// </summary>
    public static LevelSelectMenu LayOutLevelSelect(BaseHandler handler)
    {
        GameObject go = Boot.Child(handler.transform, "LevelSelectMenu");
        go.transform.position = new Vector3(0f, 0f, -2f);
        go.SetActive(false);
        LevelSelectMenu menu = go.AddComponent<LevelSelectMenu>();
        handler.levelSelectMenu = menu;

        menu.topUI = Bar(go.transform, "TopUI", new Vector3(960f, 1300f, 0f));
        menu.botUI = Bar(go.transform, "BotUI", new Vector3(960f, -260f, 0f));
        menu.gameTimer = Boot.Text(menu.topUI.transform, "GameTimer");
        menu.directoryTextMesh = Boot.Text(menu.topUI.transform, "Directory");

        // Tabs on the top bar: text buttons; Story starts active.
        menu._previousPage = MenuButton(menu.topUI.transform, "StoryText", TEXT_BUTTON_LAYER, new Vector3(-200f, -60f, -1f));
        MenuButton(menu.topUI.transform, "SurvivalText", TEXT_BUTTON_LAYER, new Vector3(200f, -60f, -1f));
        MenuButton(menu.botUI.transform, "Back", BUTTON_LAYER, new Vector3(-800f, 60f, -1f));
        MenuButton(menu.botUI.transform, "_Help", BUTTON_LAYER, new Vector3(800f, 60f, -1f));

        #region Entrances
        // The container slides 500 left as it comes in; the buttons end up in a row at y 540.
        GameObject entrances = Boot.Sprite(go.transform, "Entrances", new Vector3(500f, 0f, 0f), Space.World);
        menu.entranceContainer = entrances.AddComponent<Alpha>();
        menu.entrances = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            ButtonInfo entrance = MenuButton(entrances.transform, ((LevelSelectMenu.Entrance)i).ToString(), BUTTON_LAYER,
                                             new Vector3(300f + i * 440f, 540f, -1f));
            entrance.filter = ButtonInfo.Filter.Categories;
            entrance.index = i;
            menu.entrances[i] = entrance.gameObject;
        }
        entrances.SetActive(false);
        #endregion

        #region Level slots
        GameObject levels = Boot.Child(go.transform, "LevelSelecting");
        menu.levelSelectingContainerTransform = levels.transform;
        menu.levelSelectingGO = LevelSlot();
        levels.SetActive(false);
        #endregion

        #region Confirmation
        GameObject confirmation = Boot.Child(go.transform, "Confirmation");
        confirmation.transform.position = new Vector3(960f, 540f, 0f);
        LevelConfirmationHelper helper = confirmation.AddComponent<LevelConfirmationHelper>();
        menu.levelConfirmationPage = helper;
        helper.storyDescriptionTM = Boot.Text(confirmation.transform, "StoryDescription");
        helper.rewardTM = Boot.Text(confirmation.transform, "Reward");
        helper.cherryBlossomSprites = new tk2dSprite[4];
        for (int i = 0; i < 4; i++)
        {
            helper.cherryBlossomSprites[i] = Boot.Child(confirmation.transform, "Blossom" + i).AddComponent<tk2dSprite>();
        }
        GameObject top = Boot.Child(confirmation.transform, "TopSection");
        menu.topSectionContainerInConfirmationPage = top.transform;
        GameObject title = Boot.Child(top.transform, "Title");
        helper.titleContainer = title.transform;
        helper.firstWord = Boot.Child(title.transform, "FirstWord").AddComponent<tk2dSprite>();
        helper.firstDigit = Boot.Child(title.transform, "FirstDigit").AddComponent<tk2dSprite>();
        helper.secondDigit = Boot.Child(title.transform, "SecondDigit").AddComponent<tk2dSprite>();
        helper.titleMode = Boot.Child(title.transform, "TitleMode").AddComponent<tk2dSprite>();
        GameObject modes = Boot.Child(confirmation.transform, "Modes");
        menu.modeContainer = modes.transform;
        helper.selectModes = new ButtonInfo[4];
        for (int i = 0; i < 4; i++)
        {
            ButtonInfo mode = MenuButton(modes.transform, ((Modes.LevelModes)i).ToString(), BUTTON_LAYER,
                                         new Vector3(-450f + i * 300f, -100f, -1f));
            mode.filter = ButtonInfo.Filter.ModeSelecting;
            mode.index = i;
            helper.selectModes[i] = mode;
        }
        menu.entranceBeginButton = MenuButton(confirmation.transform, "Begin", BUTTON_LAYER, new Vector3(600f, -400f, -1f)).transform;
        ButtonInfo leaderboard = MenuButton(confirmation.transform, "LB", BUTTON_LAYER, new Vector3(750f, -400f, -1f));
        menu.entranceLBButton = leaderboard.transform;
        leaderboard.gameObject.SetActive(false);
        MenuButton(confirmation.transform, "Rewards", ALLOW_TOOLTIP_LAYER, new Vector3(-600f, -400f, -1f));
        confirmation.SetActive(false);
        #endregion

        #region Survival
        GameObject survival = Boot.Child(go.transform, "Survival");
        survival.transform.position = new Vector3(960f, 540f, 0f);
        menu.survivalModeContentTransform = survival.transform;
        Boot.Text(survival.transform, "HighestWaveTM");
        menu.hardbuttonSprite = SpriteButton(survival.transform, "HardSurvival", new Vector3(-400f, 0f, -1f));
        menu.insaneButtonSprite = SpriteButton(survival.transform, "InsaneSurvival", new Vector3(0f, 0f, -1f));
        menu.continueButtonSprite = SpriteButton(survival.transform, "ContinueSurvival", new Vector3(400f, 0f, -1f));
        survival.SetActive(false);

        GameObject survivalTwo = Boot.Child(go.transform, "SurvivalTwo");
        menu.survivalModeContentTransformTwo = survivalTwo.transform;
        Boot.Text(survivalTwo.transform, "DescriptionTitle");
        menu.newEnemiesButton = MenuButton(survivalTwo.transform, "NewEnemiesButton", BUTTON_LAYER, new Vector3(1500f, 300f, -1f)).gameObject;
        MenuButton(survivalTwo.transform, "BeginButton", BUTTON_LAYER, new Vector3(1700f, 150f, -1f));
        menu.leaderboardButton = MenuButton(go.transform, "_Leaderboards", BUTTON_LAYER, new Vector3(1500f, 150f, -1f)).gameObject;
        menu.leaderboardButton.SetActive(false);
        survivalTwo.SetActive(false);
        menu.enemyIconPrefab = IconPrefab("EnemyIcon", ButtonInfo.Filter.Spirit, false);
        menu.allyIconPrefab = IconPrefab("AllyIcon", ButtonInfo.Filter.Items, false);
        menu.skillIconPrefab = IconPrefab("SkillIcon", ButtonInfo.Filter.PlayerSkill, true);
        #endregion

        GameObject tooltip = Boot.Child(go.transform, "Tooltip");
        menu.tooltipBorder = tooltip.AddComponent<tk2dSlicedSprite>();
        menu.tooltipBG = Boot.Child(tooltip.transform, "BG").AddComponent<tk2dSlicedSprite>();
        menu.tooltipTM = Boot.Text(tooltip.transform, "Text");
        tooltip.SetActive(false);
        return menu;
    }

    /// <summary>
    /// A bar (top or bottom) that tweens in with its alpha.
    /// </summary>
    private static Alpha Bar(Transform parent, string name, Vector3 position)
    {
        return Boot.Sprite(parent, name, position, Space.World).AddComponent<Alpha>();
    }

    /// <summary>
    /// A menu button: ButtonInfo with its sprite and text, and a collider on the given layer.
    /// </summary>
    private static ButtonInfo MenuButton(Transform parent, string name, int layer, Vector3 localPosition)
    {
        ButtonInfo info = InfoButton(parent, name, layer, localPosition, new Vector3(200f, 80f, 1f));
        info.sprite = info.gameObject.AddComponent<tk2dSprite>();
        info.textMesh = Boot.Text(info.transform, name + "Text");
        return info;
    }

    /// <summary>
    /// A button whose sprite is its child (the menu dims the sprite and turns off its parent's
    /// collider).
    /// </summary>
    private static tk2dBaseSprite SpriteButton(Transform parent, string name, Vector3 localPosition)
    {
        ButtonInfo info = InfoButton(parent, name, BUTTON_LAYER, localPosition, new Vector3(300f, 120f, 1f));
        info.sprite = Boot.Child(info.transform, name + "Sprite").AddComponent<tk2dSprite>();
        return info.sprite;
    }

    /// <summary>
    /// What the level's buttons share: a collider of the size and a ButtonInfo, on the layer at the
    /// local position. Each adds its sprite and text after these.
    /// </summary>
    private static ButtonInfo InfoButton(Transform parent, string name, int layer, Vector3 localPosition, Vector3 size)
    {
        GameObject button = Boot.Child(parent, name, layer, localPosition);
        Boot.Box(button, size);
        return button.AddComponent<ButtonInfo>();
    }

    /// <summary>
    /// One level slot of the grid (LevelSelectingHelper): the button (LevelSelecting filter, named
    /// by the menu after its index), its digits, level text and four blossoms.
    /// </summary>
    private static GameObject LevelSlot()
    {
        GameObject go = Boot.Child(null, "LevelSlot", BUTTON_LAYER, Vector3.zero);
        Boot.Box(go, new Vector3(400f, 200f, 1f));
        go.AddComponent<tk2dSprite>();
        Alpha alpha = go.AddComponent<Alpha>();
        ButtonInfo info = go.AddComponent<ButtonInfo>();
        info.filter = ButtonInfo.Filter.LevelSelecting;
        info.sprite = go.GetComponent<tk2dSprite>();
        LevelSelectingHelper slot = go.AddComponent<LevelSelectingHelper>();
        slot.alpha = alpha;
        slot.buttonInfo = info;
        slot.levelSprite = info.GetComponent<tk2dSprite>();
        slot.levelText = Boot.Child(go.transform, "LevelText").AddComponent<tk2dSprite>();
        slot.firstDigit = Boot.Child(go.transform, "FirstDigit").AddComponent<tk2dSprite>();
        slot.secondDigit = Boot.Child(go.transform, "SecondDigit").AddComponent<tk2dSprite>();
        slot.blossomSprites = new tk2dSprite[4];
        for (int i = 0; i < 4; i++)
        {
            slot.blossomSprites[i] = Boot.Child(go.transform, "Blossom" + i).AddComponent<tk2dSprite>();
        }
        return EngineHost.Prefab(go);
    }

    /// <summary>
    /// A survival page icon: a tooltip button whose child sprite holds the hotkey and cost texts.
    /// </summary>
    private static GameObject IconPrefab(string name, ButtonInfo.Filter filter, bool skill)
    {
        GameObject go = Boot.Child(null, name, ALLOW_TOOLTIP_LAYER, Vector3.zero);
        if (skill)
        {
            go.tag = "Skill";
        }
        Boot.Box(go, new Vector3(100f, 100f, 1f));
        ButtonInfo info = go.AddComponent<ButtonInfo>();
        info.filter = filter;
        GameObject picture = Boot.Child(go.transform, "Icon");
        info.sprite = picture.AddComponent<tk2dSprite>();
        Boot.Text(picture.transform, "Hotkey");
        Boot.Text(picture.transform, skill ? "ECons" : "SECons");
        if (filter == ButtonInfo.Filter.Spirit)
        {
            go.AddComponent<EnemyIconForDisplay>();
        }
        return EngineHost.Prefab(go);
    }
    #endregion
}
