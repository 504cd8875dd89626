// Stands in for Unity's engine API (UnityEngine.YieldInstruction, Coroutine, WaitForSeconds): what a coroutine
// yields. The engine (Engine.cs) runs them each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    /// <summary>Waits this many seconds of scaled time (Time.time).</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float _seconds;

        public WaitForSeconds(float seconds) { _seconds = seconds; }
    }

    /// <summary>A running coroutine; yielding it waits until it ends.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour _owner;
        internal string _methodName;
        internal IEnumerator _routine;
        internal readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        internal bool _done;

        // What the routine waits for: the frame it yielded in, a time to reach, or another coroutine.
        internal int _waitFrame;
        internal double _resumeTime;
        internal Coroutine _waitFor;

        internal Coroutine()
        {
        }
    }
}
