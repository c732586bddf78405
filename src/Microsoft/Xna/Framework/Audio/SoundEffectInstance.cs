/*
 * Wraps one audio clip in a new engine game object that carries an AudioSource and an
 * AudioSourceController, and plays it through XNA-style Play, Pause, Resume and Stop calls. The
 * Pitch and Volume setters write straight through to the source. A pause flag is kept next to the
 * source so that State can tell a paused sound from a stopped one, because the source itself only
 * reports whether it is playing.
 */
#region Using Statements

using System;
using UnityEngine;


#endregion

namespace Microsoft.Xna.Framework.Audio
{
    #region SoundEffectInstance Class

    public class SoundEffectInstance : IDisposable
    {
        #region Constructors

		private AudioSource mAudio;
		private float mVolume = 1.0f;
		private float mPitch;
		private bool mIsPause;
		private GameObject gameObject;
		private AudioSourceController aSC;
        public SoundEffectInstance(AudioClip inClip)
        {
			gameObject = new UnityEngine.GameObject(inClip.name + "SoundEffectAudioClip");
			gameObject.AddComponent<AudioSource>();
			mAudio = gameObject.audio;
				mAudio.clip = inClip;
				mIsPause = false;
				aSC = gameObject.AddComponent<AudioSourceController>();

                // Goes through the setter, so the source starts at engine pitch 1, which is normal
                // speed.
                Pitch = 0;
        }

        ~SoundEffectInstance()
        {
            Dispose();
        }

        #endregion Constructors

        #region Public Properties

        #region Pitch

        public float Pitch
        {
            get { return mPitch; }
            set
            {
                mPitch = value;
				// XNA pitch 0 means no change, but engine pitch 1 does; for example, Pitch 0.5
				// gives engine pitch 1.5 and Pitch -0.5 gives 0.5.
				mAudio.pitch = mPitch + 1.0f;
            }
        }

        #endregion

        #region State

        public SoundState State
        {
			get {
				// This is checked first, so a sound that is playing reports Playing even if the
				// pause flag were somehow set.
				if (mAudio.isPlaying)
				{
					return SoundState.Playing;
				}
				else if (mIsPause)
				{
					return SoundState.Paused;
				}
				else
				{
					return SoundState.Stopped;
				}
			}
        }

        #endregion

        #region Volume

        public float Volume
        {
            get { return mVolume; }
            set
			{
				mVolume = value;
				mAudio.volume = mVolume;
			}
        }

        #endregion

        #endregion Public Properties

        #region Public Methods and Operators

        public void Dispose()
        {
            GC.SuppressFinalize(this);
			// Only sets a flag on the attached controller; the game object is not destroyed here.
			aSC.TriggerDestroy = true;
        }
        public void Pause()
        {
			mAudio.Pause();
			mIsPause = true;
        }

		public virtual void Play()
        {
			// Volume starts at 1, so a sound played before Volume is set plays at full volume.
			mAudio.volume = Volume;
			mAudio.Play();
			mIsPause = false;
        }

        public void Resume()
        {
				mAudio.Play();
				mIsPause = false;
        }

        public void Stop()
        {
				mAudio.Stop();
				mIsPause = false;
        }
        #endregion Public Methods and Operators

    }

    #endregion SoundEffectInstance Class
}
