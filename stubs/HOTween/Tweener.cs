// Stand-in for HOTween's Tweener (a tween of named fields or properties of one target object).
// Tweens float, int, Vector3 and Color members straight from their start values to the targets;
// a plug-in (PlugString, PlugVector3Path) gives the values of its member instead.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Plugins.Core;
using UnityEngine;

namespace Holoville.HOTween
{
    public class Tweener : ABSTweenComponent
    {
        private const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        private class TweenedMember
        {
            public PropertyInfo property;
            public FieldInfo field;
            public Type type;
            public object endValue;
            public ABSTweenPlugin plugin;
            public object startValue;
        }

        private readonly object _target;
        private readonly float _delay;
        private readonly List<TweenedMember> _members = new List<TweenedMember>();
        private bool _started;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            _target = target;
            _duration = duration;
            _delay = parms.delay;
            _delayLeft = parms.delay;
            _isPaused = parms.isPaused;
            _autoKill = parms.autoKill;
            _onComplete = parms.onComplete;
            foreach (KeyValuePair<string, object> prop in parms.props)
            {
                AddMember(prop.Key, prop.Value);
            }
        }

        internal override float Delay
        {
            get { return _delay; }
        }

        private void AddMember(string name, object endValue)
        {
            if (_target == null)
            {
                return;
            }
            TweenedMember member = new TweenedMember();
            Type targetType = _target.GetType();
            member.property = targetType.GetProperty(name, MemberFlags);
            if (member.property != null && member.property.CanRead && member.property.CanWrite)
            {
                member.type = member.property.PropertyType;
            }
            else
            {
                member.property = null;
                member.field = targetType.GetField(name, MemberFlags);
                if (member.field == null)
                {
                    Debug.LogWarning("HOTween: " + targetType.Name + " has no field or property named " + name + "; it is not tweened");
                    return;
                }
                member.type = member.field.FieldType;
            }
            member.plugin = endValue as ABSTweenPlugin;
            member.endValue = endValue;
            _members.Add(member);
        }

        internal override void Startup()
        {
            if (_started)
            {
                return;
            }
            _started = true;
            foreach (TweenedMember member in _members)
            {
                member.startValue = member.property != null ? member.property.GetValue(_target, null) : member.field.GetValue(_target);
            }
        }

        internal override void Apply(float fraction)
        {
            foreach (TweenedMember member in _members)
            {
                object value = member.plugin != null
                    ? member.plugin.Evaluate(member.startValue, fraction)
                    : Interpolate(member.type, member.startValue, member.endValue, fraction);
                if (member.property != null)
                {
                    member.property.SetValue(_target, value, null);
                }
                else
                {
                    member.field.SetValue(_target, value);
                }
            }
        }

        internal override bool IsTargetDestroyed()
        {
            UnityEngine.Object unityObject = _target as UnityEngine.Object;
            return !object.ReferenceEquals(unityObject, null) && unityObject == null;
        }

        /// <summary>
        /// Each value here moves in a straight line with t, because this stub applies no easing;
        /// HOTween shapes the progress of every value by the tween's ease type.
        /// </summary>
        private static object Interpolate(Type type, object start, object end, float t)
        {
            if (type == typeof(float))
            {
                float a = Convert.ToSingle(start);
                return a + (Convert.ToSingle(end) - a) * t;
            }
            if (type == typeof(int))
            {
                float a = Convert.ToSingle(start);
                return (int)Math.Round(a + (Convert.ToSingle(end) - a) * t);
            }
            if (type == typeof(Vector3))
            {
                Vector3 a = (Vector3)start;
                Vector3 b = (Vector3)end;
                return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
            }
            if (type == typeof(Color))
            {
                Color a = (Color)start;
                Color b = (Color)end;
                return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
            }
            // In this stub, any type other than these four stays at its start value and jumps to
            // the end only at completion, while HOTween also tweens types such as Vector2,
            // Quaternion and Rect smoothly.
            return t >= 1.0f ? end : start;
        }
    }
}
