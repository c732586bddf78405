using System;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Pads read from the engine's joystick buttons. InitState makes the four states once;
    /// UpdateGamePad refreshes them once a frame, so every GetState in a frame sees the same
    /// snapshot.
    /// </summary>
    public static class GamePad
    {
        private const int MaxPads = 4;

        private static GamePadState[] states;

        public static void InitState()
        {
            states = new GamePadState[MaxPads];
        }

        /// <summary>
        /// Joystick n's buttons 0..9 are A, B, X, Y, left and right shoulder, Back, Start, left
        /// and right stick press, the usual engine layout for such pads. Player one's Back is
        /// also the Escape key, which is how the engine reports a handset's back key. The sticks
        /// and direction pad are engine axes that this layer has no names for, so they stay at
        /// rest.
        /// </summary>
        public static void UpdateGamePad()
        {
            if (states == null)
            {
                InitState();
            }
            for (int i = 0; i < MaxPads; i++)
            {
                int pad = i + 1;
                GamePadButtons buttons = new GamePadButtons();
                buttons.A = Read(pad, 0);
                buttons.B = Read(pad, 1);
                buttons.X = Read(pad, 2);
                buttons.Y = Read(pad, 3);
                buttons.Back = Read(pad, 6);
                buttons.Start = Read(pad, 7);
                buttons.LeftStick = Read(pad, 8);
                buttons.RightStick = Read(pad, 9);
                if (i == 0 && UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
                {
                    buttons.Back = ButtonState.Pressed;
                }
                GamePadState state = new GamePadState();
                state.Buttons = buttons;
                states[i] = state;
            }
        }

        /// <summary>
        /// Before the first UpdateGamePad every pad reads as released.
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            if (states == null)
            {
                return new GamePadState();
            }
            return states[(int)playerIndex];
        }

        private static ButtonState Read(int pad, int button)
        {
            UnityEngine.KeyCode code;
            if (Enum.TryParse("Joystick" + pad + "Button" + button, out code) && UnityEngine.Input.GetKey(code))
            {
                return ButtonState.Pressed;
            }
            return ButtonState.Released;
        }
    }
}
