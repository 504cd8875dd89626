// Stand-in for HOTween's TweenDelegate (the callback types of a tween).
namespace Holoville.HOTween
{
    public class TweenDelegate
    {
        public delegate void TweenCallback();
    }
}
