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

        public void Clear(Color color)
        {
            UnityEngine.GL.Clear(true, true, color.ToUnityColor());
        }
    }
}
