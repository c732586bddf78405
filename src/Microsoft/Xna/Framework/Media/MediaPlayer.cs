/*
 * Plays background music through one shared AudioSource, which callers must assign through the
 * AudioSource setter before IsRepeating, Volume or Play are used, because those members
 * dereference it directly. Play stops any current clip, then swaps in the song's clip. Pause,
 * Resume and Stop return early when no source or clip is set. FadeOut tweens the source's volume
 * to zero, and FadeIn tweens it back to the stored Volume.
 */
#region Using Statements

using UnityEngine;
#endregion

namespace Microsoft.Xna.Framework.Media
{
    #region MediaPlayer Class
    
    public static class MediaPlayer
    {
		#region Static Fields

		#endregion Static Fields

		private static AudioSource audioSource;
		public static AudioSource AudioSource {
			set { audioSource = value;}
		}

        /// <summary>
        /// Evaluated during type initialisation, so an object named XNAEntry must already be in the
        /// scene by the time the class is first used.
        /// </summary>
        private static  UnityAudioTweener myTweener = GameObject.Find("XNAEntry").GetComponent<UnityAudioTweener>();

		#region Public Properties

		#region IsRepeating

		public static bool IsRepeating
		{
			get { return audioSource.loop; }
			set { audioSource.loop = value; }
		}

		#endregion

		#region Volume

		/// <summary>
		/// Stays 0 until Volume is set, so FadeIn fades to silence if no volume has been set.
		/// </summary>
		private static float mVolume = 0.0F;
		public static float Volume
		{
			get { return mVolume; }
			set
			{
				mVolume = value;
				audioSource.volume = mVolume;
					
			}
		}
		#endregion
		
		#endregion Public Methods and Operators

		static internal void FadeOut()
		{
			if(audioSource != null && audioSource.clip != null)
			{
				
				// Tweens the volume to 0 at pitch 1 over 1.612 seconds.
				iTween.AudioTo(audioSource.gameObject,0f,1f,1.612f);
			}
		}
		
		static internal void FadeIn()
		{
			
			if(audioSource != null && audioSource.clip != null)
			{
				
				// Fades back to the last value set through Volume.
				iTween.AudioTo(audioSource.gameObject,mVolume,1f,1.612f);
			}
		}

		static internal void Play(Song song) {
			if(audioSource != null && audioSource.clip != null)
			{
				audioSource.Stop();
			}
			// Runs even when no clip was loaded before, so the first song can be assigned here.
			audioSource.clip = song.Clip;
			PrilaTro.DebugLabel.Log("MedaiPlayer PLAY: " + audioSource.clip.name);
				audioSource.Play();
			
		}

		static internal void Pause() {
			if(audioSource == null || audioSource.clip == null)
				return;
			PrilaTro.DebugLabel.Log("MedaiPlayer PAUSE: " + audioSource.clip.name);
				audioSource.Pause();
		}

		static internal void Resume() {
			if(audioSource == null || audioSource.clip == null)
				return;
			PrilaTro.DebugLabel.Log("MedaiPlayer  RESUME: " + audioSource.clip.name);
			audioSource.Play();
		}

		static internal void Stop() {
			if(audioSource == null || audioSource.clip == null)
				return;
			PrilaTro.DebugLabel.Log("MedaiPlayer STOP: " + audioSource.clip.name);
			audioSource.Stop();
		}
		
	}

    #endregion MediaPlayer Class
}
