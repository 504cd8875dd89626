// Part of the HOTween stand-in: the hidden component whose Update advances every tween by the frame time.
using UnityEngine;

namespace Holoville.HOTween.Core
{
    internal class TweenRunner : MonoBehaviour
    {
        private void Update()
        {
            HOTween.Update(Time.deltaTime);
        }
    }
}
