using UnityEngine;

/// <summary>
/// The hub scenes the story moves between (Base, Room, Hallway, Library), each with what its
/// scripts read: the scene handler tagged "Handler", the hub input (WSBaseRaycast) with its quit
/// menu and yes/no popup, the menu buttons (button layer; the name is the menu to open), the
/// background buttons (layer 19; the name is the scene to load) and the conversation box,
/// background, CG and guide arrow of the cutscenes. Also the "End" prefab that BaseHandler loads
/// for the ending.
/// </summary>
public static class StoryScenes
{
    public const string BASE = "Base";
    public const string ROOM = "Room";
    public const string HALLWAY = "Hallway";
    public const string LIBRARY = "Library";

    /// <summary>
    /// WSBaseRaycast's layers: menu buttons, character buttons, background (scene) buttons.
    /// </summary>
    public const int BUTTON_LAYER = 13;
    public const int CHAR_BUTTON_LAYER = 18;
    public const int BG_BUTTON_LAYER = 19;

    #region Scenes
    /// <summary>
    /// Base (the lobby): BaseHandler with the level select menu (closed), the Options and
    /// LevelSelect menu buttons, and the Library, Hallway and Room background buttons.
    /// </summary>
    public static void Base()
    {
        GameObject root = SceneRoot("BaseScene");
        BaseHandler handler = root.AddComponent<BaseHandler>();
        handler._conversation = ConversationBox(root.transform);
        handler.backgroundImg = Background(root.transform);
        handler.cgHandler = Scenes.CG(root.transform);
        handler.arrowGuide = Arrow(root.transform);

        LevelScenes.LayOutLevelSelect(handler);

        // The tutorials point the guide arrow up at the level selector (top right) and down at the
        // way to the Room (bottom right), which stays while the four icons are hidden.
        Transform buttons = Boot.Child(root.transform, "Buttons").transform;
        handler.levelSelectorIconGO = HubButton(buttons, "LevelSelect", BUTTON_LAYER, new Vector3(1685, 950, 0));
        handler.optionIconGO = HubButton(buttons, "Options", BUTTON_LAYER, new Vector3(200, 950, 0));
        handler.libraryIconGO = HubButton(buttons, LIBRARY, BG_BUTTON_LAYER, new Vector3(300, 600, 0));
        handler.hallwayIconGO = HubButton(buttons, HALLWAY, BG_BUTTON_LAYER, new Vector3(300, 300, 0));
        HubButton(buttons, ROOM, BG_BUTTON_LAYER, new Vector3(1605, 80, 0));

        HubInput(root.transform, WSBaseRaycast.Location.Base, handler.arrowGuide);
    }

    /// <summary>
    /// Room: RoomHandler with its menus (RoomMenus: profile and store; the profile menu also
    /// serves as the Save menu), the Profile, Save and Store menu buttons, and the Base background
    /// button (the way back to the lobby).
    /// </summary>
    public static void Room()
    {
        GameObject root = SceneRoot("RoomScene");
        RoomHandler handler = root.AddComponent<RoomHandler>();
        handler._conversation = ConversationBox(root.transform);
        handler.arrowGuide = Arrow(root.transform);

        RoomMenus.LayOut(handler);

        Transform buttons = Boot.Child(root.transform, "Buttons").transform;
        handler.mindyIcon = HubButton(buttons, "Profile", BUTTON_LAYER, new Vector3(1800, 850, 0));
        handler.saveIcon = HubButton(buttons, "Save", BUTTON_LAYER, new Vector3(1500, 850, 0));
        handler.shopIcon = HubButton(buttons, "Store", BUTTON_LAYER, new Vector3(1500, 700, 0));
        handler.lobbyIcon = HubButton(buttons, BASE, BG_BUTTON_LAYER, new Vector3(150, 540, 0));

        HubInput(root.transform, WSBaseRaycast.Location.Room, handler.arrowGuide);
    }

    /// <summary>
    /// Hallway: HallwayHandler (no menus), the Room and Base background buttons.
    /// </summary>
    public static void Hallway()
    {
        GameObject root = SceneRoot("HallwayScene");
        HallwayHandler handler = root.AddComponent<HallwayHandler>();
        handler._conversation = ConversationBox(root.transform);
        Background(root.transform);

        Transform buttons = Boot.Child(root.transform, "Buttons").transform;
        HubButton(buttons, ROOM, BG_BUTTON_LAYER, new Vector3(1500, 540, 0));
        HubButton(buttons, BASE, BG_BUTTON_LAYER, new Vector3(300, 540, 0));

        HubInput(root.transform, WSBaseRaycast.Location.Hallway, null);
    }

    /// <summary>
    /// Library: LibraryHandler (no menus) and the Base background button.
    /// </summary>
    public static void Library()
    {
        GameObject root = SceneRoot("LibraryScene");
        LibraryHandler handler = root.AddComponent<LibraryHandler>();
        handler._conversation = ConversationBox(root.transform);
        handler.backgroundImg = Background(root.transform);
        handler.cgHandler = Scenes.CG(root.transform);

        Transform buttons = Boot.Child(root.transform, "Buttons").transform;
        HubButton(buttons, BASE, BG_BUTTON_LAYER, new Vector3(300, 540, 0));

        HubInput(root.transform, WSBaseRaycast.Location.Base, null);
    }
    #endregion

    #region Hub parts
    private static GameObject SceneRoot(string name)
    {
        GameObject root = new GameObject(name);
        root.tag = "Handler";
        return root;
    }

    /// <summary>
    /// The hub input with its quit menu (ResumeButton, QuitButton, TitleButton; closed) and its
    /// yes/no popup.
    /// </summary>
    public static WSBaseRaycast HubInput(Transform parent, WSBaseRaycast.Location location, ArrowGuideScript arrow)
    {
        GameObject go = Boot.Child(parent, "HubInput");
        WSBaseRaycast input = go.AddComponent<WSBaseRaycast>();
        input.CurrentLocation = location;
        input.arrowGuide = arrow != null ? arrow.gameObject : null;

        GameObject quit = Boot.Child(go.transform, "QuitMenu");
        quit.transform.position = new Vector3(960, 540, -2);
        HubButton(quit.transform, "ResumeButton", BUTTON_LAYER, new Vector3(960, 500, -2));
        HubButton(quit.transform, "QuitButton", BUTTON_LAYER, new Vector3(960, 400, -2));
        HubButton(quit.transform, "TitleButton", BUTTON_LAYER, new Vector3(960, 300, -2));
        quit.SetActive(false);
        input.quitMenu = quit;

        input.yesNoPopup = RoomMenus.Confirmation(go.transform, "YesNoPopup", BuySellConfirmation.ConfirmationFor.YesNo);
        input.convoBox = Boot.Child(go.transform, "ConvoBox");
        return input;
    }

    /// <summary>
    /// A hub button: a sprite with ButtonInfo and a box collider on the layer, at a world position.
    /// </summary>
    public static GameObject HubButton(Transform parent, string name, int layer, Vector3 position)
    {
        return Boot.Button(parent, name, layer, position, new Vector3(250, 100, 10), Space.World);
    }

    /// <summary>
    /// The conversation: its chat box (bottom centre) with the name and the typed dialogue text,
    /// and the portraits' parent.
    /// </summary>
    public static Conversation ConversationBox(Transform parent)
    {
        Conversation conversation = Boot.Child(parent, "Conversation").AddComponent<Conversation>();
        conversation.chatBox = Boot.Child(conversation.transform, "ChatBox");
        conversation.chatBox.transform.localPosition = new Vector3(960, 150, 0);
        conversation.nameText = Boot.Text(conversation.chatBox.transform, "NameText", new Vector3(-660, 110, -1));
        conversation.dialogueText = Boot.Text(conversation.chatBox.transform, "DialogueText", new Vector3(-660, 50, -1));
        conversation.dialogueText.gameObject.AddComponent<TextTween>();
        conversation.portraitContainer = Boot.Child(conversation.transform, "Portraits").transform;
        return conversation;
    }

    private static tk2dSprite Background(Transform parent)
    {
        return Boot.Sprite(parent, "Background", new Vector3(960, 540, 10), Space.World).GetComponent<tk2dSprite>();
    }

    /// <summary>
    /// The guide arrow, hidden until a tutorial points it somewhere.
    /// </summary>
    private static ArrowGuideScript Arrow(Transform parent)
    {
        GameObject arrow = Boot.Sprite(parent, "ArrowGuide");
        arrow.SetActive(false);
        return arrow.AddComponent<ArrowGuideScript>();
    }
    #endregion

    #region Resources
    /// <summary>
    /// The "End" prefab BaseHandler instantiates for the last story event: EndingScript with its
    /// text mid-screen, hidden until the ending shows it.
    /// </summary>
    public static void RegisterEnding()
    {
        if (Resources.Load("End") != null)
        {
            return;
        }
        GameObject prefab = EngineHost.Layout(() =>
        {
            GameObject go = new GameObject("End");
            go.AddComponent<EndingScript>().endingText = Boot.Text(go.transform, "EndingText", new Vector3(960, 540, -1));
            go.SetActive(false);
            return EngineHost.Prefab(go);
        });
        EngineHost.RegisterResource("End", prefab);
    }
    #endregion
}
