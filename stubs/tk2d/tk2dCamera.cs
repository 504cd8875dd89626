// Stand-in for 2D Toolkit's tk2dCamera (the pixel-perfect 2D camera). The resolution override in force
// follows the screen's current resolution: an aspect ratio denominator of 10 on a 16:10 screen, else 9.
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
            }
            _currentResolutionOverride.aspectRatioDenominator = Screen.width * 10 == Screen.height * 16 ? 10.0f : 9.0f;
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
