// Stand-in for the Unity engine's Resources: text assets read from the Resources folder, blank art and sound.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The folder is named by the PRILATRO_RESOURCES environment variable, else "Resources" next
    /// to the running program. A path names a file there without its extension. Text files
    /// (.txt, .bytes, .json, .xml, .csv...) load as TextAsset. A texture is blank: sized from a
    /// PNG file at the path if there is one, else DefaultTextureSize square. A sound is a silent
    /// AudioClip, as long as a WAV file at the path says, else one second. Without a type, the
    /// file present decides (text, sound file .wav/.ogg/.mp3, else a texture), so a sound with no
    /// file needs the AudioClip type. The same path and type give back the same object.
    /// </summary>
    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] soundExtensions = { ".wav", ".ogg", ".mp3" };
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>Side of the square blank texture given when no image file says otherwise.</summary>
        public static int DefaultTextureSize = 2048;

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("PRILATRO_RESOURCES");
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppContext.BaseDirectory, "Resources") : folder;
            }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>The asset at path of the given type; null for a text asset with no file, or a type with no asset.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            string key = type.FullName + "|" + path;
            Object asset;
            if (loaded.TryGetValue(key, out asset) && asset != null)
            {
                return asset;
            }
            asset = Create(path, type);
            if (asset != null)
            {
                asset.name = Path.GetFileName(path);
                loaded[key] = asset;
            }
            return asset;
        }

        static Object Create(string path, Type type)
        {
            string textFile = FindFile(path, textExtensions);
            if (textFile != null && type.IsAssignableFrom(typeof(TextAsset)))
            {
                return new TextAsset(File.ReadAllBytes(textFile));
            }
            bool soundFile = FindFile(path, soundExtensions) != null;
            if (type.IsAssignableFrom(typeof(Texture2D)) && !(type == typeof(Object) && soundFile))
            {
                int w = DefaultTextureSize, h = DefaultTextureSize;
                string image = FindFile(path, new[] { ".png" });
                if (image != null)
                {
                    byte[] head = ReadHead(image, 24);
                    if (head.Length == 24 && head[1] == (byte)'P' && head[2] == (byte)'N' && head[3] == (byte)'G')
                    {
                        w = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
                        h = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
                    }
                }
                return new Texture2D(w, h);
            }
            if (type.IsAssignableFrom(typeof(AudioClip)))
            {
                float seconds = 1f;
                string wav = FindFile(path, new[] { ".wav" });
                if (wav != null)
                {
                    seconds = WavSeconds(ReadHead(wav, 44), new FileInfo(wav).Length);
                }
                return AudioClip.CreateBlank(Path.GetFileName(path), seconds);
            }
            return null;
        }

        static string FindFile(string path, string[] extensions)
        {
            string basePath = Path.Combine(Folder, path.Replace('\\', '/'));
            foreach (string ext in extensions)
            {
                if (File.Exists(basePath + ext))
                {
                    return basePath + ext;
                }
            }
            return null;
        }

        static byte[] ReadHead(string file, int count)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                byte[] head = new byte[count];
                int read = fs.Read(head, 0, count);
                return read == count ? head : new byte[0];
            }
        }

        /// <summary>Length of a plain PCM WAV file from its byte rate; one second if the header is not one.</summary>
        static float WavSeconds(byte[] head, long fileLength)
        {
            if (head.Length < 44 || head[0] != (byte)'R' || head[8] != (byte)'W')
            {
                return 1f;
            }
            int byteRate = BitConverter.ToInt32(head, 28);
            return byteRate > 0 ? (fileLength - 44) / (float)byteRate : 1f;
        }
    }
}
