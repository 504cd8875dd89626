/*
 * Command-line driver that runs the game headless for a bounded number of frames. Main parses the
 * options into cues (a frame, a kind and a value), sets the data folder, hooks the engine's log
 * and scene events to the console, starts the game through Play.Start and then steps one frame at
 * a time. Before each step it applies follow-up cues queued in a pending list (key releases, mouse
 * presses and releases), then any command-line cues for the current frame. After each step,
 * FileWatch prints files that appeared or changed. Output lines carry the frame count at the time
 * they are printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: lays out the boot objects and Title_Screen, then steps frames until the game quits
/// or the frame limit passes, giving the input the command line asks for at its frame. Prints each
/// scene load, each Debug.Log/print line and each file the game writes.
/// </summary>
public static class Program
{
    /// <summary>
    /// Ten seconds at the 60 frames a second that the usage text gives.
    /// </summary>
    private const int DEFAULT_FRAMES = 600;

    private const string USAGE =
        "usage: dotnet run --project run -- [--frames N] [--data DIR] [--key FRAME:KeyCode]... [--click FRAME:ObjectName]... [--type FRAME:text]...\n" +
        "  --frames N            frame limit (default 600; 60 frames a second)\n" +
        "  --data DIR            Application.persistentDataPath (default: a new folder under the temp dir)\n" +
        "  --key FRAME:KeyCode   press the key at FRAME and release it on the next frame (e.g. 200:Escape)\n" +
        "  --click FRAME:Name    move the mouse onto the named object at FRAME, press on the next frame, release on the one after\n" +
        "  --type FRAME:text     type the text at FRAME (Input.inputString)";

    /// <summary>
    /// One input event: Frame is the frame count it fires at; Kind is key, click or type from the
    /// command line, or key, press or release for follow-ups; Value is a key name, an object name
    /// or text.
    /// </summary>
    private class Cue
    {
        public int Frame;
        public string Kind;
        public string Value;
    }

    public static int Main(string[] args)
    {
        int frames = DEFAULT_FRAMES;
        string data = null;
        List<Cue> actions = new List<Cue>();

        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                string option = args[i];
                // Help is only seen where an option is expected: in "--frames --help" it is taken
                // as the frame value, int.Parse throws and the run exits with 2.
                if (option == "-h" || option == "--help")
                {
                    Console.WriteLine(USAGE);
                    return 0;
                }
                // Every other option takes exactly one value, so a trailing option with none is an
                // error.
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException(option + " needs a value");
                }
                string value = args[++i];
                switch (option)
                {
                    case "--frames":
                        frames = int.Parse(value);
                        break;
                    case "--data":
                        data = value;
                        break;
                    case "--key":
                    case "--click":
                    case "--type":
                        int colon = value.IndexOf(':');
                        // colon <= 0 rejects both a missing colon and an empty frame part such as
                        // ":Escape"; the value is everything after the first colon, so "--type
                        // 10:a:b" types "a:b".
                        if (colon <= 0)
                        {
                            throw new ArgumentException(option + " takes FRAME:value");
                        }
                        // Kind is the option without its leading dashes: "--click" gives "click".
                        Cue action = new Cue { Frame = int.Parse(value.Substring(0, colon)), Kind = option.Substring(2), Value = value.Substring(colon + 1) };
                        if (action.Kind == "key")
                        {
                            // Parsed here only to reject an unknown key name at start-up, ignoring
                            // case; the result is discarded and the name is parsed again in Apply.
                            Enum.Parse(typeof(KeyCode), action.Value, true);
                        }
                        actions.Add(action);
                        break;
                    default:
                        throw new ArgumentException("unknown option " + option);
                }
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            Console.Error.WriteLine(USAGE);
            // Exit code 2 means a bad command line; help and a finished run both return 0.
            return 2;
        }

        if (data == null)
        {
            // Default data folder: "wsd-run-" plus the first 8 hex digits of a new GUID, under the
            // temp directory.
            data = Path.Combine(Path.GetTempPath(), "wsd-run-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        }
        data = Path.GetFullPath(data);
        // Creates the folder and any missing parents; an existing folder is left as it is, so a
        // reused --data DIR keeps its files.
        Directory.CreateDirectory(data);

        EngineHost.Reset();
        Application.persistentDataPath = data;
        Console.WriteLine("data: " + data);

        // Handlers are attached before Play.Start, so the logs and scene loads it produces are
        // printed.
        EngineHost.Logged += (message) => Console.WriteLine(Stamp() + "log: " + message);
        EngineHost.SceneLoaded += (scene) => Console.WriteLine(Stamp() + "scene: " + scene);

        // Built before the game starts: its first scan records the files already in the folder
        // without printing them, so only files written from here on are reported.
        FileWatch files = new FileWatch(data);
        Play.Start();
        files.Report();

        // Releases due on a later frame: mouse button or key.
        List<Cue> pending = new List<Cue>();
        // Stops at the first of a quit request or the frame limit; a limit of 0 or less runs no
        // frames.
        while (!EngineHost.QuitRequested && EngineHost.FrameCount < frames)
        {
            int frame = EngineHost.FrameCount;
            // Follow-ups due now go first, then command-line cues for this frame, then one step.
            // For "--click 100:Start", the mouse moves at 100, the button goes down at 101 and
            // comes up at 102. A cue whose frame the count never equals does not fire.
            ApplyReleases(pending, frame);
            // The whole cue list is scanned every frame, so several cues with the same frame all
            // apply, in command-line order.
            foreach (Cue action in actions)
            {
                if (action.Frame == frame)
                {
                    Apply(action, pending);
                }
            }
            EngineHost.Step();
            files.Report();
        }

        if (EngineHost.QuitRequested)
        {
            Console.WriteLine(Stamp() + "quit");
        }
        else
        {
            Console.WriteLine(Stamp() + "frame limit reached");
        }
        return 0;
    }

    private static string Stamp()
    {
        return "[frame " + EngineHost.FrameCount + "] ";
    }

    private static void Apply(Cue action, List<Cue> pending)
    {
        switch (action.Kind)
        {
            case "key":
                KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), action.Value, true);
                Console.WriteLine(Stamp() + "input: key " + key);
                Input.PressKey(key);
                // The release is queued under the key's own enum name, so the case-sensitive parse
                // in ApplyReleases reads it back.
                pending.Add(new Cue { Frame = action.Frame + 1, Kind = "key", Value = key.ToString() });
                break;
            case "type":
                Console.WriteLine(Stamp() + "input: type \"" + action.Value + "\"");
                Input.TypeString(action.Value);
                break;
            case "click":
                GameObject target = GameObject.Find(action.Value);
                // Checked before ScreenPointOf, which throws for a missing object, so a click on
                // an absent object is reported and skipped instead of ending the run.
                if (target == null)
                {
                    Console.WriteLine(Stamp() + "input: click " + action.Value + " (no such active object)");
                    return;
                }
                Vector3 point = Play.ScreenPointOf(action.Value);
                Console.WriteLine(Stamp() + "input: click " + action.Value + " at (" + point.x + ", " + point.y + ")");
                Input.SetMousePosition(point);
                pending.Add(new Cue { Frame = action.Frame + 1, Kind = "press", Value = action.Value });
                pending.Add(new Cue { Frame = action.Frame + 2, Kind = "release", Value = action.Value });
                break;
        }
    }

    private static void ApplyReleases(List<Cue> pending, int frame)
    {
        for (int i = 0; i < pending.Count; i++)
        {
            Cue action = pending[i];
            if (action.Frame != frame)
            {
                continue;
            }
            switch (action.Kind)
            {
                case "key":
                    Input.ReleaseKey((KeyCode)Enum.Parse(typeof(KeyCode), action.Value));
                    break;
                case "press":
                    Input.PressMouse(0);
                    break;
                case "release":
                    Input.ReleaseMouse(0);
                    break;
            }
            // Removing an item shifts later cues down one place; stepping i back keeps the loop
            // from skipping the cue that moved into slot i.
            pending.RemoveAt(i);
            i--;
        }
    }

    /// <summary>
    /// Compares the data folder's listing (size and write time of each file) frame to frame and
    /// prints each file that appears or changes.
    /// </summary>
    private class FileWatch
    {
        private readonly string _root;
        private readonly Dictionary<string, string> _seen = new Dictionary<string, string>();

        public FileWatch(string root)
        {
            _root = root;
            Scan(false);
        }

        public void Report()
        {
            Scan(true);
        }

        private void Scan(bool print)
        {
            foreach (string file in Directory.GetFiles(_root, "*", SearchOption.AllDirectories))
            {
                FileInfo info = new FileInfo(file);
                // A file counts as changed when its length or its last write time differs from the
                // previous scan; a rewrite that keeps both is not reported.
                string stamp = info.Length + "@" + info.LastWriteTimeUtc.Ticks;
                string previous;
                if (!_seen.TryGetValue(file, out previous) || previous != stamp)
                {
                    // New and changed files are recorded in both modes; print is false only for
                    // the baseline scan in the constructor.
                    _seen[file] = stamp;
                    if (print)
                    {
                        Console.WriteLine(Stamp() + "file written: " + Path.GetRelativePath(_root, file) + " (" + info.Length + " bytes)");
                    }
                }
            }
        }
    }
}
