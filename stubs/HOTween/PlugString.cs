// Stand-in for HOTween's PlugString (tweens a string member by typing out the target text).
using Holoville.HOTween.Plugins.Core;

namespace Holoville.HOTween
{
    public class PlugString : ABSTweenPlugin
    {
        private readonly string _endValue;

        public PlugString(string p_endVal, EaseType p_easeType)
        {
            _endValue = p_endVal ?? "";
        }

        internal override object Evaluate(object startValue, float fraction)
        {
            int shown = (int)System.Math.Round(_endValue.Length * fraction);
            return _endValue.Substring(0, System.Math.Min(shown, _endValue.Length));
        }
    }
}
