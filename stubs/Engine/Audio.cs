// Stand-in for the Unity engine (part: audio), written for this project; it draws nothing.
// Nothing is heard: sources keep their clip, volume, loop and playing state, and every clip played is
// recorded in EngineHost.playedClips and printed to the log with the volume it is heard at (the source's
// volume once the frame's scripts have set it).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        AudioClip() { }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public sealed class AudioListener : Behaviour { }

    public sealed class AudioSource : Behaviour
    {
        bool playing;
        double startedAt, oneShotEnd = -1;
        float _volume = 1f;

        public AudioClip clip { get; set; }
        public float volume { get => _volume; set => _volume = Mathf.Clamp01(value); }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;

        public bool isPlaying
            => (playing && clip != null && (loop || EngineHost.time - startedAt < clip.length)) || EngineHost.time < oneShotEnd;

        public float time
        {
            get
            {
                if (!playing || clip == null) return 0f;
                double t = EngineHost.time - startedAt;
                return (float)(loop && clip.length > 0 ? t % clip.length : Math.Min(t, clip.length));
            }
            set => startedAt = EngineHost.time - value;
        }

        public void Play()
        {
            if (!isActiveAndEnabled || clip == null) return;
            playing = true;
            startedAt = EngineHost.time;
            Played(clip, 1f);
        }

        public void Stop() { playing = false; oneShotEnd = -1; }

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!isActiveAndEnabled || clip == null) return;
            oneShotEnd = Math.Max(oneShotEnd, EngineHost.time + clip.length);
            Played(clip, volumeScale);
        }

        void Played(AudioClip clip, float volumeScale)
        {
            EngineHost.playedClips.Add(clip.name);
            EngineHost.Post(() => EngineHost.log.WriteLine("Audio: " + clip.name + " at volume "
                + (volume * volumeScale).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
        }

        internal override void OnEnabled()
        {
            if (playOnAwake) Play();
        }

        internal override void OnDisabled() => Stop();
    }
}
