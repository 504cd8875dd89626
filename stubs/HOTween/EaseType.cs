// Stand-in for HOTween's EaseType (the easing curves of a tween).
namespace Holoville.HOTween
{
    public enum EaseType
    {
        Linear
    }
}
