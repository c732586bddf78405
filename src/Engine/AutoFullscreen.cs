/*
 * Declares an internal static flag, initially false, and a public static method that takes the
 * GraphicsDeviceManager by reference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Engine {
    public class AutoFullscreen {
        internal static bool resetScreenSizeToMaximumSize = false;

        public static void ResetScreenSizeToMaximumSize(ref GraphicsDeviceManager graphics) {
        }

    }
}
