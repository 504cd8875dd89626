// Stand-in for HOTween's ABSTweenComponent (the playback controls and state of a tween).
// Time runs on the scaled frame time, forward from 0 to duration (after any delay) or backwards to 0.
using System.Collections;

namespace Holoville.HOTween
{
    public abstract class ABSTweenComponent
    {
        internal float _duration;
        internal float _delayLeft;
        internal float _position;
        internal bool _isPaused;
        internal bool _isComplete;
        internal bool _isBackwards;
        internal bool _isKilled;
        internal bool _autoKill = true;
        internal TweenDelegate.TweenCallback _onComplete;

        public bool isPaused
        {
            get { return _isPaused; }
        }

        public bool isComplete
        {
            get { return _isComplete; }
        }

        /// <summary>
        /// Seconds played, not counting the delay.
        /// </summary>
        public float elapsed
        {
            get { return _position; }
        }

        /// <summary>
        /// Time position within the tween, from 0 to duration.
        /// </summary>
        public float position
        {
            get { return _position; }
        }

        public float duration
        {
            get { return _duration; }
        }

        /// <summary>
        /// Resumes in the direction it was going.
        /// </summary>
        public void Play()
        {
            _isPaused = false;
        }

        public void PlayForward()
        {
            _isBackwards = false;
            _isPaused = false;
        }

        public void PlayBackwards()
        {
            _isBackwards = true;
            _isPaused = false;
        }

        public void Pause()
        {
            _isPaused = true;
        }

        /// <summary>
        /// Goes back to the start values, delay included, and pauses.
        /// </summary>
        public void Rewind()
        {
            if (_isKilled)
            {
                return;
            }
            Startup();
            _delayLeft = Delay;
            _position = 0.0f;
            _isComplete = false;
            _isBackwards = false;
            _isPaused = true;
            Apply(0.0f);
        }

        /// <summary>
        /// Jumps to the end values and completes.
        /// </summary>
        public void Complete()
        {
            if (_isKilled || _isComplete)
            {
                return;
            }
            Startup();
            _delayLeft = 0.0f;
            _position = _duration;
            Apply(1.0f);
            DoComplete();
        }

        /// <summary>
        /// Stops the tween for good, leaving its members where they are.
        /// </summary>
        public void Kill()
        {
            if (_isKilled)
            {
                return;
            }
            _isKilled = true;
            HOTween.Remove(this);
        }

        /// <summary>
        /// For a coroutine to yield: ends once the tween has completed (or was killed before it could).
        /// </summary>
        public IEnumerator WaitForCompletion()
        {
            while (!_isComplete && !_isKilled)
            {
                yield return null;
            }
        }

        internal abstract float Delay { get; }

        /// <summary>
        /// Takes the start values from the target, once.
        /// </summary>
        internal abstract void Startup();

        /// <summary>
        /// Sets the target's members to their values at this fraction of the tween.
        /// </summary>
        internal abstract void Apply(float fraction);

        internal abstract bool IsTargetDestroyed();

        internal void Update(float deltaTime)
        {
            if (_isKilled || _isPaused)
            {
                return;
            }
            if (IsTargetDestroyed())
            {
                Kill();
                return;
            }
            if (!_isBackwards)
            {
                if (_isComplete)
                {
                    return;
                }
                if (_delayLeft > 0.0f)
                {
                    _delayLeft -= deltaTime;
                    if (_delayLeft > 0.0f)
                    {
                        return;
                    }
                    deltaTime = -_delayLeft;
                    _delayLeft = 0.0f;
                }
                Startup();
                _position = System.Math.Min(_position + deltaTime, _duration);
                Apply(Fraction());
                if (_position >= _duration)
                {
                    DoComplete();
                }
            }
            else if (_position > 0.0f)
            {
                _isComplete = false;
                _position = System.Math.Max(_position - deltaTime, 0.0f);
                Apply(Fraction());
            }
        }

        private float Fraction()
        {
            return _duration > 0.0f ? _position / _duration : 1.0f;
        }

        private void DoComplete()
        {
            _isComplete = true;
            if (_onComplete != null)
            {
                _onComplete();
            }
            if (_autoKill)
            {
                Kill();
            }
        }
    }
}
