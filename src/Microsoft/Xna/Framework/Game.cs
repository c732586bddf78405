using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Base of the game class, driven by the engine instead of running its own loop: the host
    /// calls UnityInit once, then Begin (Initialize, then LoadContent), then Tick once a frame
    /// (Update, then Draw).
    /// </summary>
    public class Game
    {
        private GraphicsDevice graphicsDevice;
        private TimeSpan totalGameTime = TimeSpan.Zero;

        public Game()
        {
            Services = new GameServiceContainer();
            Content = new ContentManager(Services, string.Empty);
        }

        public GameServiceContainer Services { get; private set; }

        public ContentManager Content { get; private set; }

        /// <summary>
        /// Null until UnityInit has run.
        /// </summary>
        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDevice; }
        }

        /// <summary>
        /// Makes the graphics device for the engine's screen, whose size is the back buffer's.
        /// A GraphicsDeviceManager made for this game is then pointed at the device.
        /// </summary>
        public void UnityInit()
        {
            graphicsDevice = new GraphicsDevice(UnityEngine.Screen.width, UnityEngine.Screen.height);
            GraphicsDeviceManager manager = (GraphicsDeviceManager)Services.GetService(typeof(GraphicsDeviceManager));
            if (manager != null)
            {
                manager.GraphicsDevice = graphicsDevice;
            }
        }

        public void Begin()
        {
            Initialize();
            LoadContent();
        }

        /// <summary>
        /// One frame: deltaTime seconds have passed since the last one.
        /// </summary>
        public void Tick(float deltaTime)
        {
            TimeSpan elapsed = TimeSpan.FromSeconds(deltaTime);
            totalGameTime += elapsed;
            GameTime gameTime = new GameTime(totalGameTime, elapsed);
            Update(gameTime);
            Draw(gameTime);
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }
    }
}
