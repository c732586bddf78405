/*
 * Holds the AudioClip that MediaPlayer.Play puts into its source; Dispose does nothing, so
 * disposing a Song leaves its clip untouched.
 */
#region Using Statements

using System;

#region Application
using UnityEngine;
#endregion
#endregion

namespace Microsoft.Xna.Framework.Media
{
    #region Song Class

    public class Song : IDisposable
    {
		public AudioClip Clip{ get; set; }

		#region IDisposable Implementation

		public void Dispose()
        {

        }

        #endregion IDisposable Implementation
    }

    #endregion Song Class
}
