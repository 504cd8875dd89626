using UnityEngine;

/// <summary>
/// A named countdown. Cooldown runs down to 0 with the frame time and is ready at 0; SetCDToMax
/// starts it again from MaxCD.
/// </summary>
public class CooldownHandler
{
    #region Fields
    public string Name;

    /// <summary>
    /// Seconds left; never below 0, so callers may test for exactly 0.
    /// </summary>
    public float Cooldown;

    public float MaxCD;
    #endregion

    public CooldownHandler(string name, float cooldown, float maxCD)
    {
        Name = name;
        Cooldown = cooldown;
        MaxCD = maxCD;
    }

    #region Methods
    /// <summary>
    /// Counts down by the frame time unless the game is paused.
    /// </summary>
    public void UpdateCD()
    {
        if (WingedSakuraDefence.Instance != null && WingedSakuraDefence.Instance.IsPaused)
            return;

        UpdateCDWhilePaused();
    }

    /// <summary>
    /// Counts down by the frame time whether or not the game is paused (menus, title, audio).
    /// </summary>
    public void UpdateCDWhilePaused()
    {
        Cooldown -= Time.deltaTime;

        if (Cooldown < 0f)
            Cooldown = 0f;
    }

    public bool IsReady()
    {
        return Cooldown <= 0f;
    }

    public void SetCDToMax()
    {
        Cooldown = MaxCD;
    }

    /// <summary>
    /// Changes only the maximum; the running countdown is left as it is.
    /// </summary>
    public void SetMaxCD(float maxCD)
    {
        MaxCD = maxCD;
    }
    #endregion
}
