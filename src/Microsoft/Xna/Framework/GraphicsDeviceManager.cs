namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The game's wish for its screen size. Registered in the game's services so the game can hand
    /// it the graphics device.
    /// </summary>
    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
            game.Services.AddService(typeof(GraphicsDeviceManager), this);
        }

        public int PreferredBackBufferWidth { get; set; }

        public int PreferredBackBufferHeight { get; set; }

        /// <summary>
        /// Null until the game has made its device (Game.UnityInit).
        /// </summary>
        public Graphics.GraphicsDevice GraphicsDevice { get; internal set; }
    }
}
