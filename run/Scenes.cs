using UnityEngine;

/// <summary>
/// The scene layouts the program registers with the engine, each laid out when
/// Application.LoadLevel loads its name.
/// </summary>
public static class Scenes
{
    public const string TITLE_SCREEN = "Title_Screen";
    public const string PROLOGUE = "Prologue";

    /// <summary>
    /// Layer of the title buttons (TitleScreenHandler raycasts layer 13).
    /// </summary>
    public const int BUTTON_LAYER = 13;

    public static void Register()
    {
        EngineHost.RegisterScene(TITLE_SCREEN, TitleScreen);
        EngineHost.RegisterScene(PROLOGUE, Prologue);
        EngineHost.RegisterScene(StoryScenes.BASE, StoryScenes.Base);
        EngineHost.RegisterScene(StoryScenes.ROOM, StoryScenes.Room);
        EngineHost.RegisterScene(StoryScenes.HALLWAY, StoryScenes.Hallway);
        EngineHost.RegisterScene(StoryScenes.LIBRARY, StoryScenes.Library);
        StoryScenes.RegisterEnding();
        LevelScenes.Register();
    }

    /// <summary>
    /// Title_Screen: the handler with its logo, background, the four menu buttons under the button
    /// container, the button text and the profile menu (closed).
    /// </summary>
    public static void TitleScreen()
    {
        GameObject root = new GameObject("TitleScreen");
        // Screen and world units are the same: the scene is centred on a 1920x1080 screen.
        root.transform.position = new Vector3(960, 540, 0);
        TitleScreenHandler handler = root.AddComponent<TitleScreenHandler>();

        handler.backgroundImage = Boot.Sprite(root.transform, "Background").transform;

        // The logo covers the screen on the first boot and fades out.
        handler.logo = Boot.Sprite(root.transform, "Logo").AddComponent<Alpha>();

        handler.copyrightImage = Boot.Sprite(root.transform, "Copyright", new Vector3(0, -500, 0)).GetComponent<tk2dSprite>();

        // Buttons (ButtonInfo and Alpha, a collider on the button layer) sit in a column on the
        // left; their order is the order of the hover tweens.
        GameObject buttons = Boot.Child(root.transform, "Buttons");
        buttons.transform.localPosition = new Vector3(-650, 0, 0);
        handler.buttonContainer = buttons.transform;
        string[] names = { "NewGame", "LoadGame", "Options", "Exit" };
        for (int i = 0; i < names.Length; i++)
        {
            Boot.Button(buttons.transform, names[i], BUTTON_LAYER, new Vector3(0, 150 - i * 100, 0), new Vector3(300, 80, 10)).AddComponent<Alpha>();
        }

        GameObject buttonText = Boot.Child(root.transform, "ButtonText");
        buttonText.transform.localPosition = buttons.transform.localPosition;
        for (int i = 0; i < names.Length; i++)
        {
            Boot.Text(buttonText.transform, names[i] + "Text", new Vector3(0, 150 - i * 100, -1)).text = names[i];
        }
        handler.buttonTextContainer = buttonText;

        handler.profileMenu = RoomMenus.ProfileMenu(root.transform);

    }

    /// <summary>
    /// Prologue: the handler with its conversation box (which is also the chat container), its CG
    /// (shown by the script) and the background.
    /// </summary>
    public static void Prologue()
    {
        GameObject root = new GameObject("Prologue");
        root.transform.position = new Vector3(960, 540, 0);
        PrologueHandler handler = root.AddComponent<PrologueHandler>();

        handler.background = Boot.Sprite(root.transform, "Background");

        handler._conversation = StoryScenes.ConversationBox(root.transform);
        handler.chatContainer = handler._conversation.gameObject;

        handler.cgHandler = CG(root.transform);
    }

    /// <summary>
    /// A CG handler with its sprite; hidden until a script shows a CG.
    /// </summary>
    public static CGHandler CG(Transform parent)
    {
        GameObject cg = Boot.Child(parent, "CG");
        CGHandler handler = cg.AddComponent<CGHandler>();
        GameObject sprite = Boot.Child(cg.transform, "CGSprite");
        handler.sprite = sprite.AddComponent<tk2dSprite>();
        handler.sprite.color = new Color(1, 1, 1, 0);
        handler.spriteTransform = sprite.transform;
        cg.SetActive(false);
        return handler;
    }
}
