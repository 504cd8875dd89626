/// <summary>
/// One completed level, named entrance plus level number (e.g. "FirstEntrance3").
/// </summary>
public class LevelStats
{
    public string Name_;

    /// <summary>
    /// Needed by XmlSerializer.
    /// </summary>
    public LevelStats()
    {
    }

    public LevelStats(string name)
    {
        Name_ = name;
    }
}
