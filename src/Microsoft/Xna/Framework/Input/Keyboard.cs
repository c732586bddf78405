using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Maps XNA keys to the engine's key codes. BuildUnityKeyCodeLookupTable fills the map once at
    /// start-up; a letter key has the code of the same name and a digit key Dn the code Alphan.
    /// </summary>
    public static class Keyboard
    {
        private static Dictionary<Keys, UnityEngine.KeyCode> unityKeyCodes;

        public static void BuildUnityKeyCodeLookupTable()
        {
            unityKeyCodes = new Dictionary<Keys, UnityEngine.KeyCode>();
            foreach (Keys key in Enum.GetValues(typeof(Keys)))
            {
                string name = key.ToString();
                if (name.Length == 2 && name[0] == 'D' && char.IsDigit(name[1]))
                {
                    name = "Alpha" + name[1];
                }
                UnityEngine.KeyCode code;
                if (Enum.TryParse(name, out code))
                {
                    unityKeyCodes[key] = code;
                }
            }
        }

        /// <summary>
        /// A key the table has no code for (or a table not built yet) gives KeyCode.None, which is
        /// never down.
        /// </summary>
        internal static UnityEngine.KeyCode ToUnityKeyCode(Keys key)
        {
            UnityEngine.KeyCode code;
            if (unityKeyCodes != null && unityKeyCodes.TryGetValue(key, out code))
            {
                return code;
            }
            return UnityEngine.KeyCode.None;
        }

        /// <summary>
        /// The held flags are indexed by key value; KeyboardState itself reads live input.
        /// </summary>
        public static KeyboardState GetState()
        {
            bool[] keyStates = new bool[256];
            foreach (Keys key in Enum.GetValues(typeof(Keys)))
            {
                keyStates[(int)key] = UnityEngine.Input.GetKey(ToUnityKeyCode(key));
            }
            return new KeyboardState(keyStates);
        }
    }
}
