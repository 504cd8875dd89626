using System.Collections.Generic;

/// <summary>
/// The levels the profile has completed, written to XML with the profile.
/// </summary>
public class LevelsCompletedContainer
{
    public List<LevelStats> _list;

    public LevelsCompletedContainer()
    {
        _list = new List<LevelStats>();
    }

    public void AddToList(LevelStats stats)
    {
        _list.Add(stats);
    }

    /// <summary>
    /// Null when no level of that name has been completed.
    /// </summary>
    public LevelStats GetLevelStatsByName(string name)
    {
        foreach (LevelStats stats in _list)
        {
            if (stats.Name_ == name)
            {
                return stats;
            }
        }

        return null;
    }
}
