using UnityEngine;
using System.Collections;

/// <summary>
/// Counts a number up on the level finish page: either a plain value into a text mesh ("EXP: 0"
/// to "EXP: 300"), or experience into a level bar that levels up as it fills (the heroine and
/// each ally). Stopping jumps straight to the end.
/// </summary>
public class IncreaseNumber : MonoBehaviour
{
    #region Constants
    private const float COUNT_DURATION = 1.5f;
    #endregion

    #region Inspector fields
    /// <summary>
    /// The counter text.
    /// </summary>
    public tk2dTextMesh textMesh;
    #endregion

    #region Private fields
    private bool _isExpBar;
    private bool _stopped;

    // Plain counter
    private long _start;
    private long _end;
    private long _value;
    private string _suffix;
    private string _prefix;

    // Experience bar
    private long _toNext;
    private long _totalToNext;
    private long _gain;
    private long _gained;
    private int _level;
    private AllySpirit _spirit;
    #endregion

    #region Initialize
    /// <summary>
    /// A plain counter from start to end, shown as prefix + number + suffix.
    /// </summary>
    public void Initialize(long start, long end, string suffix, string prefix)
    {
        _isExpBar = false;
        _stopped = false;
        _start = start;
        _end = end;
        _value = start;
        _suffix = suffix;
        _prefix = prefix;
        ShowValue();
    }

    /// <summary>
    /// An experience bar at its state before the level: experience still needed for the next
    /// level out of that level's total, the gain to add, and the level. kind is "Player" for the
    /// heroine (read from PlayerController) or "Spirit" for the given ally.
    /// </summary>
    public void Initialize(long current, long toNext, long totalToNext, long gain, int level, string kind, AllySpirit spirit)
    {
        _isExpBar = true;
        _stopped = false;
        _value = current;
        _toNext = toNext;
        _totalToNext = totalToNext;
        _gain = gain;
        _gained = 0;
        _level = level;
        _spirit = spirit;
        ShowLevel();
    }
    #endregion

    #region Counting
    public IEnumerator StartIncreasing()
    {
        if (_isExpBar)
        {
            while (!_stopped && _gained < _gain)
            {
                AddExp(Step(_gain));
                yield return null;
            }
        }
        else
        {
            while (!_stopped && _value < _end)
            {
                _value = System.Math.Min(_end, _value + Step(_end - _start));
                ShowValue();
                yield return null;
            }
        }

        StopIncreasing();
    }

    /// <summary>
    /// Ends the count and shows the final values.
    /// </summary>
    public void StopIncreasing()
    {
        _stopped = true;

        if (_isExpBar)
        {
            ShowFinalExp();
        }
        else
        {
            _value = _end;
            ShowValue();
        }
    }

    /// <summary>
    /// How full the bar (or the plain count) is, from 0 to 1.
    /// </summary>
    public float GetPercent()
    {
        if (_isExpBar)
        {
            if (_totalToNext <= 0)
                return 0f;
            return Mathf.Clamp01((float)(_totalToNext - _toNext) / _totalToNext);
        }

        if (_end == _start)
            return 1f;
        return Mathf.Clamp01((float)(_value - _start) / (_end - _start));
    }

    private long Step(long total)
    {
        return System.Math.Max(1L, (long)Mathf.Ceil(total * Time.deltaTime / COUNT_DURATION));
    }

    private void AddExp(long amount)
    {
        amount = System.Math.Min(amount, _gain - _gained);
        while (amount > 0)
        {
            if (_toNext <= 0 || amount < _toNext)
            {
                // Short of the next level, or a bar without one: the whole amount goes in.
                _toNext = System.Math.Max(0, _toNext - amount);
                _gained += amount;
                _value += amount;
                amount = 0;
            }
            else
            {
                amount -= _toNext;
                _gained += _toNext;
                _value += _toNext;
                _level++;
                // The next level's span is only known at the final level; until then the bar
                // reuses the last span.
                if (_level >= FinalLevel())
                    _totalToNext = FinalTotalToNext();
                _toNext = _totalToNext;
                ShowLevel();
            }
        }
    }

    private void ShowFinalExp()
    {
        _gained = _gain;
        _level = FinalLevel();
        _toNext = FinalToNext();
        _totalToNext = FinalTotalToNext();
        ShowLevel();
    }
    #endregion

    #region Final state
    private int FinalLevel()
    {
        if (_spirit != null)
            return _spirit.Level_;
        return PlayerController.Instance.Player.Level_;
    }

    private long FinalToNext()
    {
        if (_spirit != null)
            return _spirit.ExpToNextLevel_;
        return PlayerController.Instance.Player.ExpToNextLevel_;
    }

    private long FinalTotalToNext()
    {
        if (_spirit != null)
            return _spirit.TotalExpToNextLevel_;
        return PlayerController.Instance.Player.TotalEXPToNextLevel_;
    }
    #endregion

    #region Display
    private void ShowValue()
    {
        textMesh.text = _prefix + _value + _suffix;
        textMesh.Commit();
    }

    private void ShowLevel()
    {
        textMesh.text = _level.ToString("00");
        textMesh.Commit();
    }
    #endregion
}
