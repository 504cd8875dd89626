// Stand-in for 2D Toolkit's tk2dUIProgressBar (a progress bar whose Value runs from 0 to 1).
using UnityEngine;

public class tk2dUIProgressBar : MonoBehaviour
{
    private float _value;

    public float Value
    {
        get { return _value; }
        set { _value = System.Math.Max(0.0f, System.Math.Min(1.0f, value)); }
    }
}
