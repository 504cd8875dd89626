// Stand-in for 2D Toolkit's tk2dSpriteAnimationClip (a named clip of frames played at a rate).
public class tk2dSpriteAnimationClip
{
    public string name;
    public float fps;
    public int frameCount;
}
