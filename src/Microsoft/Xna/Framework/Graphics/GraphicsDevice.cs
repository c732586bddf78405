using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// The engine's screen seen as an XNA device: a back buffer size and the viewports drawing
    /// goes to (one, covering the screen, to start with).
    /// </summary>
    public class GraphicsDevice
    {
        private readonly List<Viewport> renderingViewports = new List<Viewport>();
        private UnityEngine.Texture2D clearTexture;

        public GraphicsDevice(int backBufferWidth, int backBufferHeight)
        {
            PresentationParameters = new PresentationParameters();
            PresentationParameters.BackBufferWidth = backBufferWidth;
            PresentationParameters.BackBufferHeight = backBufferHeight;
            renderingViewports.Add(new Viewport(0, 0, backBufferWidth, backBufferHeight));
        }

        public PresentationParameters PresentationParameters { get; private set; }

        /// <summary>
        /// The viewports in use; their position and size can be changed in place.
        /// </summary>
        public List<Viewport> GetRenderingViewports
        {
            get { return renderingViewports; }
        }

        /// <summary>
        /// The first rendering viewport, the one sprite batches draw into.
        /// </summary>
        public Viewport Viewport
        {
            get { return renderingViewports[0]; }
        }

        /// <summary>
        /// Fills the first viewport with the colour: the engine's texture draw of one white pixel
        /// stretched over it, tinted (half of each channel leaves white unchanged).
        /// </summary>
        public void Clear(Color color)
        {
            if (clearTexture == null)
            {
                clearTexture = new UnityEngine.Texture2D(1, 1);
                clearTexture.name = "Clear";
                clearTexture.SetPixel(0, 0, UnityEngine.Color.white);
                clearTexture.Apply();
            }
            Viewport viewport = Viewport;
            UnityEngine.Graphics.DrawTexture(new UnityEngine.Rect(viewport.X, viewport.Y, viewport.Width, viewport.Height), clearTexture, new UnityEngine.Rect(0f, 0f, 1f, 1f), 0, 0, 0, 0, color.ToUnityColor() * 0.5f);
        }
    }
}
