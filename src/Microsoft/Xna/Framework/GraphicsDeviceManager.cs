namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The game's wish for its screen size and mode. Registered in the game's services so the game
    /// can hand it the graphics device; ApplyChanges sets the engine's screen to the wish.
    /// </summary>
    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
            game.Services.AddService(typeof(GraphicsDeviceManager), this);
        }

        public int PreferredBackBufferWidth { get; set; }

        public int PreferredBackBufferHeight { get; set; }

        public bool IsFullScreen { get; set; }

        /// <summary>
        /// Null until the game has made its device (Game.UnityInit).
        /// </summary>
        public Graphics.GraphicsDevice GraphicsDevice { get; internal set; }

        /// <summary>
        /// Resizes the engine's screen, and the device's back buffer and first viewport with it.
        /// </summary>
        public void ApplyChanges()
        {
            UnityEngine.Screen.SetResolution(PreferredBackBufferWidth, PreferredBackBufferHeight, IsFullScreen);
            if (GraphicsDevice != null)
            {
                GraphicsDevice.PresentationParameters.BackBufferWidth = PreferredBackBufferWidth;
                GraphicsDevice.PresentationParameters.BackBufferHeight = PreferredBackBufferHeight;
                GraphicsDevice.Viewport.Width = PreferredBackBufferWidth;
                GraphicsDevice.Viewport.Height = PreferredBackBufferHeight;
            }
        }
    }
}
