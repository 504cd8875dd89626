/// <summary>
/// Levels of the fourth entrance, numbered like the 1-based ChosenLevel.
/// </summary>
public enum LevelNumber
{
    A4ELevel1 = 1,
    A4ELevel2 = 2,
    A4ELevel3 = 3,
    A4ELevel4 = 4,
    A4ELevel5 = 5,
    A4ELevel6 = 6,
    A4ELevel7 = 7,
    A4ELevel8 = 8,
    A4ELevel9 = 9,
    A4ELevel10 = 10,
    A4ELevel11 = 11,
    A4ELevel12 = 12
}
