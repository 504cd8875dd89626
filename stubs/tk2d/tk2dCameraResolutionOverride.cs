// Stand-in for 2D Toolkit's tk2dCameraResolutionOverride (the camera settings chosen for a screen shape).
public class tk2dCameraResolutionOverride
{
    public float aspectRatioDenominator;
}
