// Stand-in for the Unity engine's TextAsset: a text file loaded through Resources.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] content;

        internal TextAsset(byte[] bytes)
        {
            content = bytes;
        }

        /// <summary>The content read as UTF-8, without a byte-order mark.</summary>
        public string text
        {
            get
            {
                int skip = content.Length >= 3 && content[0] == 0xEF && content[1] == 0xBB && content[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(content, skip, content.Length - skip);
            }
        }
    }
}
