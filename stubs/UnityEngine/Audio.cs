// Stand-in for the Unity engine's AudioClip, AudioSource and AudioListener: they keep their state and play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        AudioClip()
        {
        }

        /// <summary>Length in seconds.</summary>
        public float length { get; private set; }

        public int frequency { get; private set; }

        public int channels { get; private set; }

        public int samples
        {
            get { return (int)(length * frequency); }
        }

        internal static AudioClip CreateBlank(string name, float seconds)
        {
            return new AudioClip { name = name, length = seconds, frequency = 44100, channels = 2 };
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = frequency > 0 ? lengthSamples / (float)frequency : 0f, frequency = frequency, channels = channels };
        }
    }

    /// <summary>
    /// Play starts the clock at time (or from where Pause left it); each frame moves time on by
    /// the frame's seconds times pitch; a clip that is not looping stops at its end.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        static readonly List<AudioSource> all = new List<AudioSource>();

        bool playing;
        float volumeLevel = 1f;

        public AudioSource()
        {
            all.Add(this);
        }

        public AudioClip clip { get; set; }

        public float volume
        {
            get { return volumeLevel; }
            set { volumeLevel = Mathf.Clamp01(value); }
        }

        public float pitch { get; set; } = 1f;

        public bool loop { get; set; }

        public bool mute { get; set; }

        public bool playOnAwake { get; set; } = true;

        public float panStereo { get; set; }

        /// <summary>Seconds into the clip.</summary>
        public float time { get; set; }

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            playing = true;
        }

        public void Play(ulong delay)
        {
            Play();
        }

        public void PlayDelayed(float delay)
        {
            Play();
        }

        public void PlayOneShot(AudioClip oneShotClip)
        {
        }

        public void PlayOneShot(AudioClip oneShotClip, float volumeScale)
        {
        }

        public void Stop()
        {
            playing = false;
            time = 0f;
        }

        public void Pause()
        {
            playing = false;
        }

        public void UnPause()
        {
            if (clip != null)
            {
                playing = true;
            }
        }

        internal static void AdvanceAll(float dt)
        {
            foreach (AudioSource source in all.ToArray())
            {
                if (!source.playing || source.clip == null || AudioListener.pause)
                {
                    continue;
                }
                source.time += dt * source.pitch;
                float length = source.clip.length;
                if (source.time >= length)
                {
                    if (source.loop && length > 0f)
                    {
                        source.time %= length;
                    }
                    else
                    {
                        source.Stop();
                    }
                }
            }
        }

        internal override void DestroyNow()
        {
            all.Remove(this);
            base.DestroyNow();
        }
    }

    public sealed class AudioListener : Behaviour
    {
        static float masterVolume = 1f;

        public static float volume
        {
            get { return masterVolume; }
            set { masterVolume = Mathf.Clamp01(value); }
        }

        /// <summary>While true, sources keep their place and time does not move for them.</summary>
        public static bool pause { get; set; }
    }
}
