using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// Loads assets through the engine's Resources folder: the path is the root directory and the
    /// asset name joined by '/', without a file extension. Each manager keeps what it loaded, so
    /// loading a name twice gives the same object until Unload.
    /// </summary>
    public class ContentManager
    {
        private readonly Dictionary<string, object> loadedAssets = new Dictionary<string, object>();

        /// <summary>
        /// Assets here need no game services, so the provider is not kept.
        /// </summary>
        public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
        {
            RootDirectory = rootDirectory;
        }

        public string RootDirectory { get; set; }

        /// <summary>
        /// Textures, sound effects and songs. A missing resource is logged, as SpriteFont logs
        /// one, and wrapped all the same.
        /// </summary>
        public T Load<T>(string assetName)
        {
            object asset;
            if (loadedAssets.TryGetValue(assetName, out asset))
            {
                return (T)asset;
            }

            string path = string.IsNullOrEmpty(RootDirectory) ? assetName : RootDirectory + "/" + assetName;
            if (typeof(T) == typeof(Texture2D))
            {
                asset = new Texture2D(LoadResource<UnityEngine.Texture2D>(path));
            }
            else if (typeof(T) == typeof(SoundEffect))
            {
                SoundEffect soundEffect = new SoundEffect();
                soundEffect.Clip = LoadResource<UnityEngine.AudioClip>(path);
                asset = soundEffect;
            }
            else if (typeof(T) == typeof(Song))
            {
                Song song = new Song();
                song.Clip = LoadResource<UnityEngine.AudioClip>(path);
                asset = song;
            }
            else
            {
                throw new NotSupportedException("ContentManager cannot load " + typeof(T).Name + " assets: " + assetName);
            }

            loadedAssets.Add(assetName, asset);
            return (T)asset;
        }

        private static R LoadResource<R>(string path) where R : UnityEngine.Object
        {
            R resource = UnityEngine.Resources.Load<R>(path);
            if (resource == null)
            {
                UnityEngine.Debug.LogError("Failed to load:" + path);
            }
            return resource;
        }

        /// <summary>
        /// Disposes everything this manager loaded and forgets it, so the next Load reads the
        /// resource again.
        /// </summary>
        public void Unload()
        {
            foreach (object asset in loadedAssets.Values)
            {
                IDisposable disposable = asset as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            loadedAssets.Clear();
        }
    }
}
