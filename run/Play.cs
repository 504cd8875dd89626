using System;
using UnityEngine;

/// <summary>
/// Input as a player gives it: the mouse moved onto an object (the centre of its collider, found
/// through the camera so the game's own raycast finds it), the button pressed and released, keys
/// pressed and released. Each call steps the frames it needs.
/// </summary>
public static class Play
{
    /// <summary>
    /// Starts the game: the boot objects, the registered scenes, then Title_Screen.
    /// </summary>
    public static void Start()
    {
        Boot.LayOut();
        Scenes.Register();
        Application.LoadLevel(Scenes.TITLE_SCREEN);
    }

    /// <summary>
    /// The live, active object with this name, or null.
    /// </summary>
    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>
    /// Screen point over the centre of the named object's collider (screen and world units are the
    /// same through the game's pixel-perfect camera).
    /// </summary>
    public static Vector3 ScreenPointOf(string name)
    {
        GameObject target = Find(name);
        if (target == null)
        {
            throw new InvalidOperationException("No active object named " + name);
        }
        Collider collider = target.GetComponent<Collider>();
        Vector3 world = collider != null ? collider.bounds.center : target.transform.position;
        return Camera.main.WorldToScreenPoint(world);
    }

    /// <summary>
    /// Moves the mouse over the named object.
    /// </summary>
    public static void Hover(string name)
    {
        Input.SetMousePosition(ScreenPointOf(name));
    }

    /// <summary>
    /// Moves the mouse over the object, presses the left button for a frame and releases it on the
    /// next, then steps one more frame.
    /// </summary>
    public static void Click(string name)
    {
        Hover(name);
        EngineHost.Step();
        Input.PressMouse(0);
        EngineHost.Step();
        Input.ReleaseMouse(0);
        EngineHost.Step();
    }

    /// <summary>
    /// Presses the key for one frame and releases it on the next.
    /// </summary>
    public static void Key(KeyCode key)
    {
        Input.PressKey(key);
        EngineHost.Step();
        Input.ReleaseKey(key);
        EngineHost.Step();
    }

    /// <summary>
    /// Steps frames until the condition holds or the limit passes; true if it held.
    /// </summary>
    public static bool Until(Func<bool> condition, int maxFrames)
    {
        for (int i = 0; i < maxFrames; i++)
        {
            if (condition())
            {
                return true;
            }
            EngineHost.Step();
        }
        return condition();
    }
}
