/*
 * Answers key queries by mapping each XNA key through Keyboard.ToUnityKeyCode and asking the
 * engine's live input whether that key is held, so the answer reflects the current frame, not the
 * instance.
 */
#region Using Statements
using UnityEngine;
#endregion

namespace Microsoft.Xna.Framework.Input
{
    public class KeyboardState
    {
        public KeyboardState(bool[] keyStates)
        {
        }
        public static bool IsKeyPressed(Keys keys)
        {
			return UnityEngine.Input.GetKey(Keyboard.ToUnityKeyCode(keys));
        }

		internal bool IsKeyDown(Keys keys)
		{
			// True on every frame while the key is held.
			return UnityEngine.Input.GetKey(Keyboard.ToUnityKeyCode(keys));
		}

		internal bool IsKeyUp(Keys keys)
		{
			return !UnityEngine.Input.GetKey(Keyboard.ToUnityKeyCode(keys));
		}
	}
}
