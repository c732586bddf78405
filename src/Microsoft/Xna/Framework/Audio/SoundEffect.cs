/*
 * Wraps a Unity AudioClip in an XNA-style sound type. Each Play call builds a new
 * SoundEffectInstance from the current Clip and plays it without keeping a reference to it, and
 * Dispose releases nothing.
 */
using UnityEngine;
using System;


namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect : IDisposable
    {
        
        public SoundEffect()
        {
            
        }
        
        public AudioClip Clip
        {
            get;
            set;
        }
        
        public void Play()
        {
            SoundEffectInstance noname = CreateInstance();
            noname.Play();
        }
        
        public SoundEffectInstance CreateInstance()
        {
            return new SoundEffectInstance(Clip);
        }
        public void Dispose()
        {
        }
    }
}
