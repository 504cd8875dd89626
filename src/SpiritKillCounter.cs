/// <summary>
/// Kills of one enemy spirit. It stays locked until Kills reaches NumberToKill_.
/// </summary>
public class SpiritKillCounter
{
    public string Name_;
    public int Kills;
    public int NumberToKill_;
    public bool IsLocked;

    /// <summary>
    /// Needed by XmlSerializer.
    /// </summary>
    public SpiritKillCounter()
    {
        IsLocked = true;
    }

    public SpiritKillCounter(string name, int numberToKill)
    {
        Name_ = name;
        NumberToKill_ = numberToKill;
        IsLocked = true;
    }
}
