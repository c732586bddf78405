// Stand-in for the Unity engine's AudioClip, AudioSource and AudioListener: they keep their state and play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        /// <summary>Length in seconds.</summary>
        public float length { get; private set; }

        internal static AudioClip CreateBlank(string name, float seconds)
        {
            return new AudioClip { name = name, length = seconds };
        }
    }

    /// <summary>
    /// Play runs the clock on from time (where Pause left it, or 0 after Stop); each frame moves
    /// time on by the frame's seconds times pitch; a clip that is not looping stops at its end.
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

        /// <summary>0 to 1.</summary>
        public float volume
        {
            get { return volumeLevel; }
            set { volumeLevel = Mathf.Clamp01(value); }
        }

        public float pitch { get; set; } = 1f;

        public bool loop { get; set; }

        /// <summary>Seconds into the clip.</summary>
        public float time { get; set; }

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = clip != null;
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

        internal static void AdvanceAll(float dt)
        {
            foreach (AudioSource source in all.ToArray())
            {
                if (!source.playing || source.clip == null)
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

    /// <summary>Hears the scene's sound; switching it off is all the game does with it.</summary>
    public sealed class AudioListener : Behaviour
    {
    }
}
