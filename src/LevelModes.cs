namespace Modes
{
    /// <summary>
    /// Difficulty of a level. The names are built into coroutine and sprite names
    /// ("Level3Easy", "lvl_normal"), and Easy..Insane match the mode buttons' indices.
    /// </summary>
    public enum LevelModes
    {
        Easy = 0,
        Normal = 1,
        Hard = 2,
        Insane = 3,
        Tutorial = 4
    }
}
