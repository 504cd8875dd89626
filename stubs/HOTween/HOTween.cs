// Stand-in for HOTween's HOTween class (creates tweens and runs them every frame).
// The tweens are run by a hidden runner object kept across scene loads, made on first use and made
// again if it has been destroyed.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
    public static class HOTween
    {
        private static readonly List<ABSTweenComponent> _tweens = new List<ABSTweenComponent>();
        private static TweenRunner _runner;

        /// <summary>
        /// Tweens the members of p_target named in p_parms to their given values over p_duration seconds.
        /// </summary>
        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            EnsureRunner();
            Tweener tweener = new Tweener(p_target, p_duration, p_parms);
            _tweens.Add(tweener);
            return tweener;
        }

        internal static void Remove(ABSTweenComponent tween)
        {
            _tweens.Remove(tween);
        }

        internal static void Update(float deltaTime)
        {
            ABSTweenComponent[] tweens = _tweens.ToArray();
            foreach (ABSTweenComponent tween in tweens)
            {
                tween.Update(deltaTime);
            }
        }

        private static void EnsureRunner()
        {
            if (_runner != null)
            {
                return;
            }
            // A destroyed runner means the world it ran in is gone, and its tweens with it.
            foreach (ABSTweenComponent tween in _tweens.ToArray())
            {
                tween.Kill();
            }
            GameObject runnerObject = new GameObject("HOTween");
            _runner = runnerObject.AddComponent<TweenRunner>();
            Object.DontDestroyOnLoad(runnerObject);
        }
    }
}
