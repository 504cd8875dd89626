// Stands in for Unity's engine API (UnityEngine.AudioSource, AudioClip): no sound; a source counts as playing for
// its clip's length (in unscaled time), or until stopped when it loops.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        /// <summary>The length of a blank placeholder clip, in seconds.</summary>
        internal const float BlankLength = 1f;

        private readonly float _length;

        /// <summary>A blank placeholder clip (the game's audio files are absent).</summary>
        public AudioClip() : this("") { }

        public AudioClip(string name)
        {
            this.name = name;
            _length = BlankLength;
        }

        public float length { get { return _length; } }
    }

    public sealed class AudioSource : Behaviour
    {
        private bool _playing;
        private double _startRealtime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public int priority { get; set; } = 128;
        public bool playOnAwake { get; set; } = true;

        public bool isPlaying
        {
            get
            {
                if (!_playing || clip == null)
                {
                    return false;
                }
                if (loop)
                {
                    return true;
                }
                return Engine.RealTime < _startRealtime + clip.length;
            }
        }

        /// <summary>Seconds into the clip (0 while a delayed start waits).</summary>
        public float time
        {
            get
            {
                if (!isPlaying)
                {
                    return 0f;
                }
                double t = Engine.RealTime - _startRealtime;
                return t < 0 ? 0f : (float)(t % clip.length);
            }
        }

        public void Play() { PlayDelayed(0f); }

        public void PlayDelayed(float delay)
        {
            _playing = clip != null;
            _startRealtime = Engine.RealTime + delay;
        }

        public void Stop() { _playing = false; }

        public void Pause() { _playing = false; }
    }
}
