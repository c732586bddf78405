/*
 * Wraps a Unity texture under the XNA type name. Width and Height read through to it, so one must
 * be set by the constructor or the UnityTexture setter first.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Graphics
{
    public class Texture2D : System.IDisposable
    {
        public Texture2D()
        {
        }

        public Texture2D(UnityEngine.Texture2D unityTexture)
        {
            this.unityTexture = unityTexture;
        }

		public UnityEngine.Texture2D UnityTexture
		{
			set { this.unityTexture = value; }
			get { return (this.unityTexture);}
		}

        /// <summary>
        /// Reads the wrapped texture on every call, so it reflects a texture assigned later through
        /// UnityTexture.
        /// </summary>
        public int Width
        {
			get { return this.unityTexture.width; }
        }

        public int Height
        {
			get { return this.unityTexture.height; }
        }

        public void Dispose() 
        {
        }

        #region Private
        UnityEngine.Texture2D unityTexture;
        #endregion
    }
}
