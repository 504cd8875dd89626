// Stand-in for HOTween's TweenParms (the settings of a tween: the members to tween and their targets,
// delay, pause, auto-kill and the completion callback), built by chained calls.
using System.Collections.Generic;
using Holoville.HOTween.Plugins.Core;

namespace Holoville.HOTween
{
    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
        internal TweenDelegate.TweenCallback onComplete;
        internal bool autoKill = true;
        internal bool isPaused;
        internal float delay;

        /// <summary>
        /// Tweens the member with this name to the given value.
        /// </summary>
        public TweenParms Prop(string p_propName, object p_endVal)
        {
            props.Add(new KeyValuePair<string, object>(p_propName, p_endVal));
            return this;
        }

        /// <summary>
        /// Tweens the member with this name as the plug-in says.
        /// </summary>
        public TweenParms Prop(string p_propName, ABSTweenPlugin p_plugin)
        {
            props.Add(new KeyValuePair<string, object>(p_propName, p_plugin));
            return this;
        }

        /// <summary>
        /// Drops the members added so far and tweens only this one.
        /// </summary>
        public TweenParms NewProp(string p_propName, object p_endVal)
        {
            props.Clear();
            return Prop(p_propName, p_endVal);
        }

        public TweenParms OnComplete(TweenDelegate.TweenCallback p_function)
        {
            onComplete = p_function;
            return this;
        }

        /// <summary>
        /// False keeps the tween after it completes, so it can be played again.
        /// </summary>
        public TweenParms AutoKill(bool p_active)
        {
            autoKill = p_active;
            return this;
        }

        /// <summary>
        /// True creates the tween paused.
        /// </summary>
        public TweenParms Pause(bool p_pause)
        {
            isPaused = p_pause;
            return this;
        }

        public TweenParms Delay(float p_delay)
        {
            delay = p_delay;
            return this;
        }
    }
}
