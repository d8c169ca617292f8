// Stand-in for the Unity engine (no engine here): AudioSource, a silent player whose time runs with game time.
namespace UnityEngine
{
    public sealed class AudioSource : Component
    {
        bool playing;
        float startAt;     // game time at which the playback (re)started or was seeked
        float position;    // playback position at startAt

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;

        bool Started => playing && Time.time >= startAt;

        public bool isPlaying => Started;

        // Seconds into the clip; a blank clip plays until stopped.
        public float time
        {
            get => Started ? position + (Time.time - startAt) : position;
            set
            {
                position = value;
                if (Started) startAt = Time.time;
            }
        }

        public void Play() => PlayDelayed(0f);

        public void PlayDelayed(float delay)
        {
            if (playing) position = 0f;
            playing = true;
            startAt = Time.time + delay;
        }

        public void Stop()
        {
            playing = false;
            position = 0f;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
}
