// Stand-in for HOTween's PlugVector3Path (tweens a Vector3 member along a path of points).
// Movement runs along the straight segments between the points at an even speed; a curved path
// is followed through the same points.
using Holoville.HOTween.Plugins.Core;
using UnityEngine;

namespace Holoville.HOTween
{
    public class PlugVector3Path : ABSTweenPlugin
    {
        private readonly Vector3[] _path;

        /// <summary>
        /// p_pathType is ignored in this stub, so Curved runs like Linear; HOTween moves a Curved
        /// path along a smooth curve through the points instead of straight lines.
        /// </summary>
        public PlugVector3Path(Vector3[] p_path, PathType p_pathType)
        {
            _path = p_path;
        }

        internal override object Evaluate(object startValue, float fraction)
        {
            if (_path == null || _path.Length == 0)
            {
                return startValue;
            }
            float total = 0.0f;
            for (int i = 1; i < _path.Length; i++)
            {
                total += Distance(_path[i - 1], _path[i]);
            }
            if (total <= 0.0f || fraction >= 1.0f)
            {
                return fraction >= 1.0f ? _path[_path.Length - 1] : _path[0];
            }
            float remaining = total * System.Math.Max(fraction, 0.0f);
            for (int i = 1; i < _path.Length; i++)
            {
                float segment = Distance(_path[i - 1], _path[i]);
                if (remaining <= segment && segment > 0.0f)
                {
                    return Lerp(_path[i - 1], _path[i], remaining / segment);
                }
                remaining -= segment;
            }
            return _path[_path.Length - 1];
        }

        private static float Distance(Vector3 a, Vector3 b)
        {
            float dx = b.x - a.x;
            float dy = b.y - a.y;
            float dz = b.z - a.z;
            return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        private static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }
}
