// Stand-in for the Unity engine's Input class: holds the mouse, keys and touches the host feeds.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The host feeds events at any time (SetMousePosition, PressMouseButton, PressKey, TypeText,
    /// SetTouches...); Host.RunFrame calls BeginFrame, which makes them visible for that frame:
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
        static string pendingText = string.Empty;
        static string frameText = string.Empty;
        static Touch[] liveTouches = new Touch[0];
        static Touch[] frameTouches = new Touch[0];

        // ---- What the game reads ----

        public static Vector3 mousePosition
        {
            get { return frameMouse; }
        }

        public static bool GetMouseButton(int button)
        {
            return frameHeld.Contains(MouseKey(button));
        }

        public static bool GetMouseButtonDown(int button)
        {
            return frameDown.Contains(MouseKey(button));
        }

        public static bool GetMouseButtonUp(int button)
        {
            return frameUp.Contains(MouseKey(button));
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

        public static bool anyKey
        {
            get { return frameHeld.Count > 0; }
        }

        /// <summary>Characters typed since the last frame.</summary>
        public static string inputString
        {
            get { return frameText; }
        }

        public static Touch[] touches
        {
            get { return (Touch[])frameTouches.Clone(); }
        }

        public static int touchCount
        {
            get { return frameTouches.Length; }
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

        public static void TypeText(string text)
        {
            pendingText += text;
        }

        /// <summary>The touches the next frames report (the host sets their phases).</summary>
        public static void SetTouches(params Touch[] touches)
        {
            liveTouches = touches == null ? new Touch[0] : (Touch[])touches.Clone();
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
            frameText = pendingText;
            pendingText = string.Empty;
            frameTouches = liveTouches;
        }

        static KeyCode MouseKey(int button)
        {
            return KeyCode.Mouse0 + button;
        }
    }
}
