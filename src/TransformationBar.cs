/*
 * Shows spiritual energy as a fraction of the transformation requirement by widening a clipped
 * sprite, only for players who can transform. Each frame the target fraction is rounded to
 * hundredths and capped at 1. The shown fraction then moves 0.01 toward it, so the bar animates
 * instead of jumping.
 */
using UnityEngine;

public class TransformationBar : MonoBehaviour
{
  public tk2dClippedSprite clippedSprite;
  public tk2dSprite originalBar;
  private bool _activateScript;
  private float _currentPercent;
  private Rect _transformationRect;

  void Start()
  {
    _currentPercent = 0f;
    if (PlayerController.Instance.Player.CanTransform)
    {
      _activateScript = true;
      originalBar.color = new Color(0.7411765f, 0.7411765f, 0.7411765f, 1);
      // The clip rect starts at zero width and full height.
      _transformationRect = new Rect(0, 0, 0, 1);
    } else
    {
      // Players who cannot transform never run Update.
      this.enabled = false;
    }
  }

  void Update()
  {
    if (_activateScript)
    {
      // Example: 37 energy of 120 required gives 0.3083, so Round(30.83) / 100 = 0.31.
      float seBarPercent = Mathf.Round(PlayerController.Instance.SpiritualEnergy / (float)PlayerController.Instance.TransformationSERequirement * 100) / 100;

      if(seBarPercent > 1)
        seBarPercent = 1;

      if (_currentPercent < seBarPercent)
      {
        if (!Mathf.Approximately(_currentPercent, seBarPercent))
        {
          _currentPercent += 0.01f;
        }
      }
      else if (_currentPercent > seBarPercent)
      {
        if (!Mathf.Approximately(_currentPercent, seBarPercent))
        {
          _currentPercent -= 0.01f;
        }
      }

      // ClipRect is reassigned only when its width actually differs.
      if (!Mathf.Approximately(clippedSprite.ClipRect.width, _currentPercent))
      {
        _transformationRect.width = _currentPercent;
        clippedSprite.ClipRect = _transformationRect;
      }

    }
  }
}
