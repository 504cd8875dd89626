// Stand-in for 2D Toolkit's tk2dCamera (the pixel-perfect 2D camera). The screen here is 16:9, so the
// resolution override in force has an aspect ratio denominator of 9.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
    private static tk2dCamera _instance;

    private tk2dCameraResolutionOverride _currentResolutionOverride;

    public static tk2dCamera Instance
    {
        get
        {
            if (_instance == null)
            {
                Object[] cameras = FindObjectsOfType(typeof(tk2dCamera));
                _instance = cameras.Length > 0 ? (tk2dCamera)cameras[0] : null;
            }
            return _instance;
        }
    }

    public tk2dCameraResolutionOverride CurrentResolutionOverride
    {
        get
        {
            if (_currentResolutionOverride == null)
            {
                _currentResolutionOverride = new tk2dCameraResolutionOverride();
                _currentResolutionOverride.aspectRatioDenominator = 9.0f;
            }
            return _currentResolutionOverride;
        }
    }

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }
}
