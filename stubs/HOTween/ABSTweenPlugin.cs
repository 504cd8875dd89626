// Stand-in for HOTween's ABSTweenPlugin (the base of the plug-ins that tween a value in a special way).
// A plug-in gives the value at a fraction of the tween, from the value the member had at the start.
namespace Holoville.HOTween.Plugins.Core
{
    public abstract class ABSTweenPlugin
    {
        internal abstract object Evaluate(object startValue, float fraction);
    }
}
