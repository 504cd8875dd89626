/*
 * Volume slider for BGM or SFX. Value, kept between 0 and 1, is mapped to the thumb's local x
 * along the track, and the progress bar stretches to the thumb's right edge. Start measures the
 * track as background width minus thumb width, loads the stored volume from the game settings and
 * places the thumb. Setting Value clamps it and moves the thumb right away.
 */
using UnityEngine;

public class WSSlider : MonoBehaviour
{
    public enum SliderIsFor
    {
        BGM,
        SFX
    }
    public SliderIsFor sliderIsFor;

    public tk2dSlicedSprite background;
    public tk2dSlicedSprite thumbButton;
    public tk2dSlicedSprite progressBar;

    private Transform _thumbButtonTransform;
    private float     _moveAmount;
    private float     _endThumbPosition;
    private float     _value;
    /// <summary>
    /// World x of the thumb when Start ran. The two ThumbXPosition properties derive from it.
    /// </summary>
    private float     _thumbStartXRealPosition;

    public float Value
    {
        get
        { 
            return _value; 
        }

        set
        { 
            _value = value;
            if(_value > 1f)
            {
                _value = 1f;
            }
            else if(_value < 0f)
            {
                _value = 0f;
            }
            UpdateThumbPosition();
        }
    }

    public float ThumbStartXPosition
    {
        get
        {
            return _thumbStartXRealPosition;
        }
    }

    public float ThumbEndXPosition
    {
        get
        {
            // Adds the local track length to the world start x.
            return _thumbStartXRealPosition + _endThumbPosition;
        }
    }

    public float LocalEndThumbPosition
    {
        get
        {
            return _endThumbPosition;
        }
    }

    void Start()
    {
        if (_thumbButtonTransform == null)
        {
            _thumbButtonTransform = thumbButton.transform;
        }
        _thumbStartXRealPosition = _thumbButtonTransform.position.x;
        // A background 200 wide with a thumb 20 wide gives an end of 180 and a _moveAmount of 1.8
        // per percent.
        _endThumbPosition        = background.dimensions.x - thumbButton.dimensions.x;
        _moveAmount              = _endThumbPosition / 100f;
        switch (sliderIsFor)
        {
            case SliderIsFor.BGM:
                // Writes _value directly, so the stored volume skips the 0 to 1 clamp in the Value
                // setter.
                _value = WingedSakuraDefence.Instance.GameOptionsAndSettings.BackgroundMusicVolume;
                break;
            case SliderIsFor.SFX:
                _value = WingedSakuraDefence.Instance.GameOptionsAndSettings.SFXVolume;
                break;
        }
        UpdateThumbPosition();  
    }

    /// <summary>
    /// On the first enable this runs before Start, while _moveAmount is still 0, so the thumb sits
    /// at x 0 until Start places it.
    /// </summary>
    void OnEnable()
    {
        UpdateThumbPosition();
    }

    void UpdateThumbPosition()
    {
        if (_thumbButtonTransform == null)
        {
            _thumbButtonTransform = thumbButton.transform;
        }
        // x = _moveAmount * value * 100, which is the track length times value. A value of 0.5
        // with an end of 180 gives x 90 and a progress width of 90 + 20 = 110.
        _thumbButtonTransform.localPosition = new Vector3(_moveAmount * (_value * 100f), _thumbButtonTransform.localPosition.y, _thumbButtonTransform.localPosition.z);
        progressBar.dimensions = new Vector2(_thumbButtonTransform.localPosition.x + thumbButton.dimensions.x, progressBar.dimensions.y);   
    }
}
