using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the Room menu tests: the game started as the program starts it, a new player as a new
/// game makes it, then the Room scene; input helpers for drags and right-clicks.
/// </summary>
public abstract class RoomTest : EngineTest
{
    protected PlayerCharacter Player
    {
        get { return PlayerController.Instance.Player; }
    }

    protected RoomHandler Room
    {
        get { return (RoomHandler)GameObject.FindGameObjectWithTag("Handler").GetComponent(typeof(RoomHandler)); }
    }

    /// <summary>
    /// A new game's player in the Room, after its fade-in.
    /// </summary>
    protected void EnterRoom()
    {
        PlayerController.Instance.NewGame();
        Application.LoadLevel(StoryScenes.ROOM);
        EngineHost.Step(60);
        Assert.Equal(StoryScenes.ROOM, Application.loadedLevelName);
    }

    /// <summary>
    /// Fails with the scripts' exceptions, if any were thrown so far.
    /// </summary>
    protected void NoScriptErrors()
    {
        Assert.True(ScriptErrors.Count == 0, string.Join("\n", ScriptErrors));
    }

    /// <summary>
    /// Clicks the Room's menu button and waits for the menu's opening tweens.
    /// </summary>
    protected void OpenMenu(string button)
    {
        Play.Click(button);
        EngineHost.Step(40);
    }

    /// <summary>
    /// Clicks the object and lets the page tweens run.
    /// </summary>
    protected void ClickAndWait(string name)
    {
        Play.Click(name);
        EngineHost.Step(30);
    }

    /// <summary>
    /// Presses the left button over one object, moves the held mouse over another, releases it.
    /// </summary>
    protected void Drag(string from, string to)
    {
        Play.Hover(from);
        EngineHost.Step();
        Input.PressMouse(0);
        EngineHost.Step();
        Vector3 start = Play.ScreenPointOf(from);
        Vector3 end = Play.ScreenPointOf(to);
        for (int i = 1; i <= 5; i++)
        {
            Input.SetMousePosition(Vector3.Lerp(start, end, i / 5.0F));
            EngineHost.Step();
        }
        Input.ReleaseMouse(0);
        EngineHost.Step();
        EngineHost.Step(10);
    }

    /// <summary>
    /// Hovers the object, then presses and releases the right button.
    /// </summary>
    protected void RightClick(string name)
    {
        Play.Hover(name);
        EngineHost.Step(2);
        Input.PressMouse(1);
        EngineHost.Step();
        Input.ReleaseMouse(1);
        EngineHost.Step();
        EngineHost.Step(10);
    }

    /// <summary>
    /// The text of the named text mesh under the named object.
    /// </summary>
    protected static string TextUnder(string objectName, string meshName)
    {
        foreach (tk2dTextMesh tm in Play.Find(objectName).GetComponentsInChildren<tk2dTextMesh>())
        {
            if (tm.name == meshName)
            {
                return tm.text;
            }
        }
        throw new InvalidOperationException("No text mesh " + meshName + " under " + objectName);
    }
}
