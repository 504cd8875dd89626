using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so engine tests never run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests that run the game: a reset engine, a fresh persistentDataPath, and the game
/// started as the program starts it (boot objects, then Title_Screen).
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string DataPath;

    /// <summary>
    /// Exceptions the game's scripts threw (the engine logs them and goes on, as Unity does).
    /// </summary>
    protected readonly List<string> ScriptErrors = new List<string>();

    /// <summary>
    /// Scenes loaded since the test began.
    /// </summary>
    protected readonly List<string> LoadedScenes = new List<string>();

    protected EngineTest()
    {
        EngineHost.Logged += OnLogged;
        EngineHost.SceneLoaded += LoadedScenes.Add;
        DataPath = Path.Combine(Path.GetTempPath(), "wsd-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DataPath);
        Boot();
    }

    /// <summary>
    /// Starts the game again from nothing over the same data folder, as a new run of the program.
    /// </summary>
    protected void Boot()
    {
        EngineHost.Reset();
        Application.persistentDataPath = DataPath;
        Play.Start();
    }

    /// <summary>
    /// Waits out the first-boot logo until the title menu answers the mouse.
    /// </summary>
    protected void PassLogo()
    {
        Assert.True(Play.Until(() => Play.Find("Logo") == null, 300), "the logo never went away");
        EngineHost.Step();
    }

    protected WSDOptionsAndSettings Settings
    {
        get { return WingedSakuraDefence.Instance.GameOptionsAndSettings; }
    }

    private void OnLogged(string line)
    {
        if (line.StartsWith("System.") && line.Contains("Exception"))
        {
            ScriptErrors.Add(line);
        }
    }

    public void Dispose()
    {
        EngineHost.Logged -= OnLogged;
        EngineHost.SceneLoaded -= LoadedScenes.Add;
        EngineHost.Reset();
        try
        {
            Directory.Delete(DataPath, true);
        }
        catch (IOException)
        {
        }
        // Every path these tests take runs without a script throwing.
        Assert.Empty(ScriptErrors);
    }
}
