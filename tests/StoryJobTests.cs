using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// J3 (profile save and load), J6 (hub navigation and the hub quit menu) and J7 (a story scene in
/// the lobby, the Hallway and the prologue tutorials it leads to), each from the program's start
/// with the player's clicks and keys. Reaching a hub is the scene load the game's fade makes, with
/// the profile a player would have there.
/// </summary>
public class StoryJobTests : EngineTest
{
    private const string PROFILE1 = "WSMA_Profile1.wsdat";
    private const string AUTOSAVE = "WSMA_AutoSave.wsdat";

    private string _lastLine = string.Empty;

    public StoryJobTests()
    {
        // A static of the hub input that a cutscene leaves set; a new run of the program starts
        // with it clear.
        WSBaseRaycast.DisableEscapeKey = false;
        EngineHost.Logged += ForgiveLoggedPreview;
    }

    /// <summary>
    /// Previewing a slot that holds no save reads an empty file; PlayerCharacter catches that and
    /// logs the exception (then shows the slot as empty). That line is not a script failure.
    /// </summary>
    private void ForgiveLoggedPreview(string line)
    {
        if (_lastLine == "PlayerCharacter Reading: XML Deserializer has failed." && ScriptErrors.Count > 0 && ScriptErrors[ScriptErrors.Count - 1] == line)
        {
            ScriptErrors.RemoveAt(ScriptErrors.Count - 1);
        }
        _lastLine = line;
    }

    #region Helpers
    private PlayerCharacter Player
    {
        get { return PlayerController.Instance.Player; }
    }

    /// <summary>
    /// Arrives in a hub scene as the fade loads it, and lets its Start and fade-in run.
    /// </summary>
    private void Arrive(string scene)
    {
        Application.LoadLevel(scene);
        EngineHost.Step(60);
    }

    /// <summary>
    /// Clicks the background button named after a scene and waits for that scene.
    /// </summary>
    private void GoThrough(string button, string scene)
    {
        Assert.True(Play.Until(() => Play.Find(button) != null, 120), "no button " + button + " in " + Application.loadedLevelName);
        Play.Click(button);
        Assert.True(Play.Until(() => Application.loadedLevelName == scene, 300), button + " never loaded " + scene);
        EngineHost.Step(30);
    }

    private BuySellConfirmation Popup(string name)
    {
        return Play.Find(name).GetComponent<BuySellConfirmation>();
    }

    /// <summary>
    /// The save/load menu's Confirm: clicked, then the save or load and its half-second wait run.
    /// </summary>
    private void Confirm()
    {
        Play.Click("Confirm");
        EngineHost.Step(45);
    }

    /// <summary>
    /// Opens the title's Load Game.
    /// </summary>
    private void OpenLoadGame()
    {
        PassLogo();
        Play.Click("LoadGame");
        EngineHost.Step(30);
    }

    private static List<string> ItemNames(PlayerCharacter player)
    {
        return player.InventoryItems.InventoryList_.Select(item => item.Name_ + "/" + item.ItemQuantity).ToList();
    }
    #endregion

    #region J3 Save and load
    [Fact]
    public void AProfileSavedInTheRoomIsEncryptedAndTheTitleLoadsItBack()
    {
        PassLogo();
        Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level6;
        Player.Level_ = 7;
        Player.SakuraCoin_ = 4321;
        Player.InventoryItems.AddToInventory(new OreItem(Item.Grade.A));
        List<string> items = ItemNames(Player);
        Arrive(StoryScenes.ROOM);

        Play.Click("Save");
        EngineHost.Step(30);
        Play.Click("SaveButton");
        Assert.Equal("Overwrite this profile?", Popup("SaveLoadConfirmation").bodyTM.text);
        Confirm();
        Assert.Equal("Saving Complete", Popup("SaveLoadConfirmation").bodyTM.text);
        Play.Click("Confirm");

        byte[] file = File.ReadAllBytes(Path.Combine(DataPath, PROFILE1));
        Assert.NotEmpty(file);
        Assert.DoesNotContain("WSD_Player", Encoding.UTF8.GetString(file));
        Assert.NotEqual((byte)'<', file[0]);

        // A new run of the program over the same folder.
        Boot();
        Assert.Equal(1, Player.Level_);
        OpenLoadGame();
        Play.Click("LoadButton");
        Assert.Equal("Load this profile?", Popup("SaveLoadConfirmation").bodyTM.text);
        Confirm();
        Assert.Equal("Loading Complete", Popup("SaveLoadConfirmation").bodyTM.text);
        Play.Click("Confirm");

        Assert.True(Play.Until(() => Application.loadedLevelName == StoryScenes.ROOM, 300), "the load never went to the Room");
        Assert.Equal(7, Player.Level_);
        Assert.Equal(4321, Player.SakuraCoin_);
        Assert.Equal(PlayerCharacter.StoryEvents.After_FE_Level6, Player.StoryEvent);
        Assert.Equal(items, ItemNames(Player));
    }

    [Fact]
    public void EscapeDuringTheLoadsWaitLeavesThePopupToFinishTheLoad()
    {
        PassLogo();
        Player.Level_ = 7;
        Arrive(StoryScenes.ROOM);
        Play.Click("Save");
        EngineHost.Step(30);
        Play.Click("SaveButton");
        Confirm();
        Play.Click("Confirm");

        Boot();
        OpenLoadGame();
        Play.Click("LoadButton");
        Play.Click("Confirm");
        EngineHost.Step(5);
        Play.Key(KeyCode.Escape);
        EngineHost.Step(40);

        Assert.Equal("Loading Complete", Popup("SaveLoadConfirmation").bodyTM.text);
        Play.Click("Confirm");
        Assert.True(Play.Until(() => Application.loadedLevelName == StoryScenes.ROOM, 300), "the load never went to the Room");
        Assert.Equal(7, Player.Level_);
    }

    [Fact]
    public void TheTitleAndTheAutosaveSlotRefuseASaveAndAnEmptySlotLoadsNothing()
    {
        OpenLoadGame();
        PlayerCharacter before = Player;

        // Title: saving is refused; only an OK closes the popup.
        Play.Click("SaveButton");
        Assert.Equal("You can't save here.", Popup("SaveLoadConfirmation").bodyTM.text);
        Confirm();
        Assert.Null(Play.Find("SaveLoadConfirmation"));
        Assert.Equal(0, new FileInfo(Path.Combine(DataPath, PROFILE1)).Length);

        // An empty slot: nothing to load, the title stays.
        Play.Click("Profile2Text");
        Play.Click("LoadButton");
        Assert.Equal("This profile is empty.", Popup("SaveLoadConfirmation").bodyTM.text);
        Confirm();
        EngineHost.Step(60);
        Assert.Equal(Scenes.TITLE_SCREEN, Application.loadedLevelName);
        Assert.Same(before, Player);

        // Room: the Autosave slot refuses a manual save.
        Player.StoryEvent = PlayerCharacter.StoryEvents.After_FE_Level6;
        Arrive(StoryScenes.ROOM);
        Play.Click("Save");
        EngineHost.Step(30);
        Play.Click("AutoSaveText");
        Play.Click("SaveButton");
        Assert.StartsWith("The game automatically", Popup("SaveLoadConfirmation").bodyTM.text);
        Confirm();
        Assert.Equal(0, new FileInfo(Path.Combine(DataPath, AUTOSAVE)).Length);
    }
    #endregion

    #region J6 Hubs
    [Fact]
    public void BackgroundButtonsLoadTheScenesTheyNameAndTheQuitMenuReturnsToTheTitle()
    {
        PassLogo();
        Player.StoryEvent = PlayerCharacter.StoryEvents.After_The_Beginning;
        Arrive(StoryScenes.BASE);

        GoThrough(StoryScenes.LIBRARY, StoryScenes.LIBRARY);
        GoThrough(StoryScenes.BASE, StoryScenes.BASE);
        GoThrough(StoryScenes.HALLWAY, StoryScenes.HALLWAY);
        GoThrough(StoryScenes.ROOM, StoryScenes.ROOM);

        // The Room granted a new spirit on arrival, so leaving asks first; Yes goes to the lobby.
        Assert.True(Player.NewSpirit);
        Play.Click(StoryScenes.BASE);
        Assert.Contains("new ^C25D8ECFFSpirit", Popup("YesNoPopup").bodyTM.text);
        Assert.Equal(StoryScenes.ROOM, Application.loadedLevelName);
        Play.Click("Confirm");
        Assert.True(Play.Until(() => Application.loadedLevelName == StoryScenes.BASE, 300), "Yes never went to the lobby");
        EngineHost.Step(30);

        Play.Key(KeyCode.Escape);
        Assert.NotNull(Play.Find("QuitMenu"));
        Play.Click("TitleButton");
        Assert.Null(Play.Find("QuitMenu"));
        Play.Click("Confirm");
        Assert.True(Play.Until(() => Application.loadedLevelName == Scenes.TITLE_SCREEN, 300), "Title never went back to the title");
    }
    #endregion

    #region J7 Story
    [Fact]
    public void TheLobbyPlaysTheTutorialChatWithItsCuesAndMovesTheStoryOn()
    {
        PassLogo();
        Player.StoryEvent = PlayerCharacter.StoryEvents.After_Prologue_Tutorial_2;
        Application.LoadLevel(StoryScenes.BASE);
        Conversation chat = ((BaseHandler)Object.FindObjectOfType(typeof(BaseHandler)))._conversation;

        // PrologueScripts.Part7_Tutorial: Minzy shows at place 2, then slides to place 3 as she
        // speaks; Mindy stays at place 1.
        Assert.True(Play.Until(() => chat.nameText != null && chat.nameText.text == "Minzy", 60), "the chat never began");
        EngineHost.Step(40);
        Transform minzy = chat.portraitContainer.Find("MinzyV1");
        Transform mindy = chat.portraitContainer.Find("MindyV1");
        Assert.Equal(1220f, minzy.localPosition.x, 1);
        Assert.Equal(280f, mindy.localPosition.x, 1);
        Assert.True(minzy.localScale.x > 0);
        // The lobby's icons are hidden for the tutorial and the rest is moved off camera.
        Assert.Null(Play.Find("LevelSelect"));
        Assert.True(Play.Find(StoryScenes.ROOM).transform.position.y > 5000);

        // The next line: Minzy turns to face left (".c.i2-3"); the line types in whole.
        Assert.True(AdvanceUntil(() => chat.nameText.text == "Mindy"), "the chat never reached Mindy's line");
        EngineHost.Step(60);
        Assert.Equal("Did we just teleport here!? Wait!", chat.dialogueText.text);
        Assert.True(minzy.localScale.x < 0);

        Assert.True(AdvanceUntil(() => Player.StoryEvent == PlayerCharacter.StoryEvents.New_Spirit), "the story never moved on");
        Assert.False(chat.chatBox.activeSelf);
        Assert.NotNull(Play.Find("ArrowGuide"));
        Assert.True(Play.Find(StoryScenes.ROOM).transform.position.y < 5000);
    }

    [Fact]
    public void TheLastStoryEventPlaysTheEndingThenGoesToTheRoomWithTheStoryDone()
    {
        PassLogo();
        Player.StoryEvent = PlayerCharacter.StoryEvents.After_4E_Level12;
        Player.Cutscene = "After4E12";
        Application.LoadLevel(StoryScenes.BASE);

        EndingScript ending = null;
        for (int i = 0; i < 400 && Application.loadedLevelName == StoryScenes.BASE; i++)
        {
            if (ending == null)
            {
                ending = (EndingScript)Object.FindObjectOfType(typeof(EndingScript));
            }
            Play.Key(KeyCode.Space);
            EngineHost.Step(8);
        }

        Assert.NotNull(ending);
        Assert.Equal(StoryScenes.ROOM, Application.loadedLevelName);
        Assert.Equal(PlayerCharacter.StoryEvents.Done, Player.StoryEvent);
        Assert.Equal(string.Empty, Player.Cutscene);
    }

    [Fact]
    public void TheHallwayAfterTheFirstTutorialPlaysItsChatThenTheSecondTutorialFindsItsIcons()
    {
        PassLogo();
        Player.StoryEvent = PlayerCharacter.StoryEvents.Prologue_Tutorial_1;
        Application.LoadLevel(StoryScenes.HALLWAY);
        Conversation chat = ((HallwayHandler)Object.FindObjectOfType(typeof(HallwayHandler)))._conversation;

        Assert.True(AdvanceUntil(() => chat.nameText.text == "Seven"), "the Hallway's chat never began");
        Assert.True(AdvanceUntil(() => LoadedScenes.Contains("SecondEntrance"), 150), "the Hallway never went on");
        Assert.Equal(PlayerCharacter.StoryEvents.Prologue_Tutorial_2, Player.StoryEvent);

        // The second tutorial's S-Pause prompt comes once it has found the Sneaky Cat icon; its
        // Magicat is in the second slot.
        Assert.True(AdvanceUntil(() => Prompt().StartsWith("Are you ready"), 60, KeyCode.Return), "the tutorial never began");
        Play.Key(Settings.StartNextWave);
        Assert.True(Play.Until(() => Prompt().StartsWith("Let's enter S-Pause"), 600), "the tutorial stopped at its icons");
        Play.Key(Settings.StrategicPause);
        Assert.True(Play.Until(() => Prompt().StartsWith("Let's summon a Magicat"), 60));
        Assert.Equal("Magicat", Player.ActiveSpirits.AllySpiritList_[1].Name_);
    }

    [Fact]
    public void TheLeapieTutorialFindsItsThreeSpiritIcons()
    {
        PassLogo();
        Player.StoryEvent = PlayerCharacter.StoryEvents.Prologue_Tutorial_3;
        Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Leapie"));
        Player.SwapSpirit("Magicat", 1);
        Player.SwapSpirit("Leapie", 2);
        WingedSakuraDefence.Instance.ContentBeingPlayed = LevelSelectMenu.Content.Story;
        WingedSakuraDefence.Instance.ChosenEntrance = LevelSelectMenu.Entrance.FirstEntrance;
        WingedSakuraDefence.Instance.ChosenLevel = 1;
        Application.LoadLevel("FirstEntrance");

        Assert.True(AdvanceUntil(() => Prompt().StartsWith("Are you ready"), 60, KeyCode.Return), "the tutorial stopped at its icons");
    }

    private static string Prompt()
    {
        Minichat minichat = PlayerController.Instance.miniChatHandler;
        return minichat.minichat3.localScale.x > 0.5f ? minichat.minichat3TM.text : string.Empty;
    }

    /// <summary>
    /// Presses a key every few frames, as a reader clicks through the lines, until the condition
    /// holds.
    /// </summary>
    private static bool AdvanceUntil(System.Func<bool> condition, int presses = 60, KeyCode key = KeyCode.Space)
    {
        for (int i = 0; i < presses && !condition(); i++)
        {
            Play.Key(key);
            EngineHost.Step(8);
        }
        return condition();
    }
    #endregion
}
