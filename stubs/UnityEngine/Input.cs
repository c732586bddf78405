// Stand-in for the Unity engine's Input class: holds the mouse and keys the host feeds.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The host feeds events at any time (SetMousePosition, PressMouseButton, PressKey...);
    /// Host.RunFrame calls BeginFrame, which makes them visible for that frame:
    /// a press since the last frame reads as GetKeyDown, a release as GetKeyUp, and a key pressed
    /// and released between two frames reads as held for that one frame. Mouse positions are in
    /// pixels from the bottom-left corner, as in the engine.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> liveKeys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pendingDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pendingUp = new HashSet<KeyCode>();
        static HashSet<KeyCode> frameHeld = new HashSet<KeyCode>();
        static HashSet<KeyCode> frameDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> frameUp = new HashSet<KeyCode>();
        static Vector3 liveMouse;
        static Vector3 frameMouse;

        // ---- What the game reads ----

        public static Vector3 mousePosition
        {
            get { return frameMouse; }
        }

        public static bool GetMouseButton(int button)
        {
            return frameHeld.Contains(MouseKey(button));
        }

        public static bool GetKey(KeyCode key)
        {
            return frameHeld.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return frameDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return frameUp.Contains(key);
        }

        // ---- What the host feeds ----

        /// <summary>Moves the pointer to x, y pixels from the bottom-left corner.</summary>
        public static void SetMousePosition(float x, float y)
        {
            liveMouse = new Vector3(x, y, 0f);
        }

        public static void PressMouseButton(int button)
        {
            PressKey(MouseKey(button));
        }

        public static void ReleaseMouseButton(int button)
        {
            ReleaseKey(MouseKey(button));
        }

        public static void PressKey(KeyCode key)
        {
            if (liveKeys.Add(key))
            {
                pendingDown.Add(key);
            }
        }

        public static void ReleaseKey(KeyCode key)
        {
            if (liveKeys.Remove(key))
            {
                pendingUp.Add(key);
            }
        }

        /// <summary>Makes what was fed since the last frame visible to this frame.</summary>
        public static void BeginFrame()
        {
            frameDown = new HashSet<KeyCode>(pendingDown);
            frameUp = new HashSet<KeyCode>(pendingUp);
            frameHeld = new HashSet<KeyCode>(liveKeys);
            frameHeld.UnionWith(frameDown);
            pendingDown.Clear();
            pendingUp.Clear();
            frameMouse = liveMouse;
        }

        static KeyCode MouseKey(int button)
        {
            return KeyCode.Mouse0 + button;
        }
    }
}
