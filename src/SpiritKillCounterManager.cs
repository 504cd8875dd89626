using System.Collections.Generic;

/// <summary>
/// Kill counts per enemy spirit, written to XML with the profile. Kills made during a level go to
/// a working copy taken when the level begins (UpdateTempList) and are kept only when the level
/// is won (TransferList).
/// </summary>
public class SpiritKillCounterManager
{
    public List<SpiritKillCounter> SpiritKillList_;

    /// <summary>
    /// This level's working copy. Private, so it is not saved.
    /// </summary>
    private List<SpiritKillCounter> _tempList;

    public SpiritKillCounterManager()
    {
        SpiritKillList_ = new List<SpiritKillCounter>();
    }

    /// <summary>
    /// Starts a level's working copy from the saved counts.
    /// </summary>
    public void UpdateTempList()
    {
        _tempList = CopyOf(SpiritKillList_);
    }

    /// <summary>
    /// Counts a kill of spiritName in the working copy, adding its counter on the first kill. The
    /// counter unlocks once its kills reach killsToUnlock.
    /// </summary>
    public void UpdateSpiritKillCounter(string spiritName, int killsToUnlock)
    {
        if (_tempList == null)
        {
            UpdateTempList();
        }

        SpiritKillCounter counter = _tempList.Find(delegate(SpiritKillCounter c) { return c.Name_ == spiritName; });
        if (counter == null)
        {
            counter = new SpiritKillCounter(spiritName, killsToUnlock);
            _tempList.Add(counter);
        }

        counter.Kills++;
        if (counter.Kills >= counter.NumberToKill_)
        {
            counter.IsLocked = false;
        }
    }

    /// <summary>
    /// Keeps the working copy's counts. Called when a level is won.
    /// </summary>
    public void TransferList()
    {
        if (_tempList != null)
        {
            SpiritKillList_ = CopyOf(_tempList);
        }
    }

    private static List<SpiritKillCounter> CopyOf(List<SpiritKillCounter> list)
    {
        List<SpiritKillCounter> copy = new List<SpiritKillCounter>();
        foreach (SpiritKillCounter counter in list)
        {
            SpiritKillCounter c = new SpiritKillCounter(counter.Name_, counter.NumberToKill_);
            c.Kills = counter.Kills;
            c.IsLocked = counter.IsLocked;
            copy.Add(c);
        }
        return copy;
    }
}
