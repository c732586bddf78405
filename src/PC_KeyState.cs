/*
 * Takes a static per-frame snapshot of selected keyboard keys from Unity's Input class: the
 * arrows, Enter, W, A, S, D, Escape, Backspace, Space and the digits 1 to 5. Unity already reports
 * the edge states: GetKeyDown on the frame a key goes down, GetKey while it is down and GetKeyUp
 * on the frame it comes up. SetUpKeyboardState therefore only copies them into fields and needs no
 * memory of earlier frames. The fields are static, so every reader sees the snapshot from the
 * latest SetUpKeyboardState call, and they read false until the first call. UpdateKeyboardState is
 * a separate edge-detecting helper that works from flags the caller supplies instead of from
 * Unity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using UnityEngine;
namespace PrilaTro
{
    class PC_KeyState
    {
        #region Up Arrow Key Pressed buttonHeld buttonReleased.
        /// <summary>
        /// Set from GetKeyDown, so it is true only on the frame the up arrow goes down.
        /// </summary>
        internal static bool Up_Pressed = false;

        /// <summary>
        /// Set from GetKey, so it is true on every frame the key is down, including the first.
        /// </summary>
        internal static bool Up_Held = false;

        /// <summary>
        /// Set from GetKeyUp, so it is true only on the frame the key is let go.
        /// </summary>
        internal static bool Up_Released = false;

        #endregion

        #region Right Arrow Key Pressed buttonHeld buttonReleased.
        /// <summary>
        /// The right, left and down arrow groups, and the letter, Escape, Backspace and Space
        /// groups below, follow the same Pressed, Held, Released pattern as the up arrow.
        /// </summary>
        internal static bool Right_Pressed = false;

        internal static bool Right_Held = false;

        internal static bool Right_Released = false;

        #endregion

        #region Left Arrow Key Pressed buttonHeld buttonReleased.
        internal static bool Left_Pressed = false;

        internal static bool Left_Held = false;

        internal static bool Left_Released = false;

        #endregion

        #region Down Arrow Key Pressed buttonHeld buttonReleased.
        internal static bool Down_Pressed = false;

        internal static bool Down_Held = false;

        internal static bool Down_Released = false;

        #endregion

        #region Enter Key Pressed buttonHeld buttonReleased.
        /// <summary>
        /// The Enter flags are true for either the main Return key or the keypad Enter key.
        /// </summary>
        internal static bool Enter_Pressed = false;

        internal static bool Enter_Held = false;

        internal static bool Enter_Released = false;

        #endregion

        #region W Key Pressed buttonHeld buttonReleased.
        internal static bool W_Pressed = false;

        internal static bool W_Held = false;

        internal static bool W_Released = false;

        #endregion

        #region A Key Pressed buttonHeld buttonReleased.
        internal static bool A_Pressed = false;

        internal static bool A_Held = false;

        internal static bool A_Released = false;

        #endregion

        #region S Key Pressed buttonHeld buttonReleased.
        internal static bool S_Pressed = false;

        internal static bool S_Held = false;

        internal static bool S_Released = false;

        #endregion

        #region D Key Pressed buttonHeld buttonReleased.
        internal static bool D_Pressed = false;

        internal static bool D_Held = false;

        internal static bool D_Released = false;

        #endregion

        #region Escape Key Pressed buttonHeld buttonReleased.
        internal static bool Escape_Pressed = false;

        internal static bool Escape_Held = false;

        internal static bool Escape_Released = false;

        #endregion

        #region BackSpace Key Pressed buttonHeld buttonReleased.
        internal static bool BackSpace_Pressed = false;

        internal static bool BackSpace_Held = false;

        internal static bool BackSpace_Released = false;

        #endregion

        #region Space KeyPressed buttonHeld buttonReleased.

        internal static bool Space_Pressed = false;

        internal static bool Space_Held = false;

        internal static bool Space_Released = false;


        #endregion

        #region 1 Key Pressed buttonHeld buttonReleased.
        /// <summary>
        /// Each digit group reads both the top-row number key and the matching numeric keypad key.
        /// </summary>
        internal static bool Key_1IsHeld = false;
        internal static bool Key_1IsTapped = false;
        internal static bool Key_1IsReleased = false;
        #endregion

        #region 2 Key Pressed buttonHeld buttonReleased.
        internal static bool Key_2IsHeld = false;
        internal static bool Key_2IsTapped = false;
        internal static bool Key_2IsReleased = false;
        #endregion

        #region 3 Key Pressed buttonHeld buttonReleased.
        internal static bool Key_3IsHeld = false;
        internal static bool Key_3IsTapped = false;
        internal static bool Key_3IsReleased = false;
        #endregion

        #region 4 Key Pressed buttonHeld buttonReleased.
        internal static bool Key_4IsHeld = false;
        internal static bool Key_4IsTapped = false;
        internal static bool Key_4IsReleased = false;
        #endregion

        #region 5 Key Pressed buttonHeld buttonReleased.
        internal static bool Key_5IsHeld = false;
        internal static bool Key_5IsTapped = false;
        internal static bool Key_5IsReleased = false;
        #endregion

        /// <summary>
        /// Call this once per frame from the frame update. Unity's GetKeyDown and GetKeyUp results
        /// hold only for the frame in which they occur, so skipping a frame can miss a press or a
        /// release entirely.
        /// </summary>
        static internal void SetUpKeyboardState()
        {
            #region Keyboard Stufffffff

            #region up arrow key

            // Each field is overwritten on every call, so nothing carries over from one frame to
            // the next.
            Up_Pressed = Input.GetKeyDown(KeyCode.UpArrow);
            Up_Held = Input.GetKey(KeyCode.UpArrow);
            Up_Released = Input.GetKeyUp(KeyCode.UpArrow);

            #endregion

            #region Right arrow key
            Right_Pressed = Input.GetKeyDown(KeyCode.RightArrow);
            Right_Held = Input.GetKey(KeyCode.RightArrow);
            Right_Released = Input.GetKeyUp(KeyCode.RightArrow);

            #endregion

            #region left arrow key
            Left_Pressed = Input.GetKeyDown(KeyCode.LeftArrow);
            Left_Held = Input.GetKey(KeyCode.LeftArrow);
            Left_Released = Input.GetKeyUp(KeyCode.LeftArrow);

            #endregion

            #region Down arrow key
            Down_Pressed = Input.GetKeyDown(KeyCode.DownArrow);
            Down_Held = Input.GetKey(KeyCode.DownArrow);
            Down_Released = Input.GetKeyUp(KeyCode.DownArrow);

            #endregion

            #region Enter key
            // Because the two keys are OR-ed, pressing one while the other is held reports a fresh
            // Pressed edge. Released fires when either key is let go, even if the other is still
            // down.
            Enter_Pressed = Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown( KeyCode.KeypadEnter);
            Enter_Held = Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.KeypadEnter);
            Enter_Released = Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter);

            #endregion

            #region W key

            W_Pressed = Input.GetKeyDown(KeyCode.W);
            W_Held = Input.GetKey(KeyCode.W);
            W_Released = Input.GetKeyUp(KeyCode.W);

            #endregion

            #region A key

            A_Pressed = Input.GetKeyDown(KeyCode.A);
            A_Held = Input.GetKey(KeyCode.A);
            A_Released = Input.GetKeyUp(KeyCode.A);

            #endregion

            #region S key

            S_Pressed = Input.GetKeyDown(KeyCode.S);
            S_Held = Input.GetKey(KeyCode.S);
            S_Released = Input.GetKeyUp(KeyCode.S);

            #endregion

            #region D key

            D_Pressed = Input.GetKeyDown(KeyCode.D);
            D_Held = Input.GetKey(KeyCode.D);
            D_Released = Input.GetKeyUp(KeyCode.D);

            #endregion

            #region Escape key

            Escape_Pressed = Input.GetKeyDown(KeyCode.Escape);
            Escape_Held = Input.GetKey(KeyCode.Escape);
            Escape_Released = Input.GetKeyUp(KeyCode.Escape);

            #endregion

            #region BackSpace

            BackSpace_Pressed = Input.GetKeyDown(KeyCode.Backspace);
            BackSpace_Held = Input.GetKey(KeyCode.Backspace);
            BackSpace_Released = Input.GetKeyUp(KeyCode.Backspace);

            #endregion

            #region Space Key

            Space_Pressed = Input.GetKeyDown(KeyCode.Space);
            Space_Held = Input.GetKey(KeyCode.Space);
            Space_Released = Input.GetKeyUp(KeyCode.Space);

            #endregion

            #region Key 1 
            // OR-ing the top-row and keypad keys means either key alone sets each flag.
            Key_1IsHeld = Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1) ;
            Key_1IsTapped = Input.GetKey(KeyCode.Alpha1) || Input.GetKey(KeyCode.Keypad1);
            Key_1IsReleased = Input.GetKeyUp(KeyCode.Alpha1) || Input.GetKeyUp(KeyCode.Keypad1);
            #endregion

            #region Key 2 Pressed buttonHeld buttonReleased.
            Key_2IsHeld = Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2);
            Key_2IsTapped = Input.GetKey(KeyCode.Alpha2) || Input.GetKey(KeyCode.Keypad2);
            Key_2IsReleased = Input.GetKeyUp(KeyCode.Alpha2) || Input.GetKeyUp(KeyCode.Keypad2);
            #endregion

            #region Key 3 Pressed buttonHeld buttonReleased.
            Key_3IsHeld = Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3);
            Key_3IsTapped = Input.GetKey(KeyCode.Alpha3) || Input.GetKey(KeyCode.Keypad3);
            Key_3IsReleased = Input.GetKeyUp(KeyCode.Alpha3) || Input.GetKeyUp(KeyCode.Keypad3);
            #endregion

            #region Key 4 Pressed buttonHeld buttonReleased.
            Key_4IsHeld = Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Keypad4);
            Key_4IsTapped = Input.GetKey(KeyCode.Alpha4) || Input.GetKey(KeyCode.Keypad4);
            Key_4IsReleased = Input.GetKeyUp(KeyCode.Alpha4)|| Input.GetKeyUp(KeyCode.Keypad4);
            #endregion

            #region Key 5 Pressed buttonHeld buttonReleased.
            Key_5IsHeld = Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Keypad5);
            Key_5IsTapped = Input.GetKey(KeyCode.Alpha5) || Input.GetKey(KeyCode.Keypad5);
            Key_5IsReleased = Input.GetKeyUp(KeyCode.Alpha5) || Input.GetKeyUp(KeyCode.Keypad5);
            #endregion

            #endregion

        }

        /// <summary>
        /// Derives edges from two caller-supplied inputs and the Held flag kept between calls. The
        /// parameters come in the order Held, Released, Pressed.
        /// </summary>
        internal static void UpdateKeyboardState(ref bool ButtonHeld, ref bool ButtonReleased, ref bool ButtonPressed, bool KeyPressed, bool KeyUp)
        {
            // Pressed is cleared on every call and set only when KeyPressed arrives while Held is
            // false. A press reported while the key is already held gives no second edge.
            ButtonPressed = false;

            if (KeyPressed == true)
            {
                if (ButtonHeld == false)
                {
                    ButtonPressed = true;
                }
            }

            // Released fires only when KeyUp arrives while Held is true, and that same step clears
            // Held. Trace: KeyPressed true, KeyUp false and Held false give Pressed true and Held
            // true. A later call with KeyPressed false and KeyUp true gives Released true and Held
            // false. The next call with KeyUp true and Held false leaves Released false.
            ButtonReleased = false;
            
            if (KeyUp == false)
            {
                ButtonHeld = true;
            }
            else if (ButtonHeld == true)
            {
                ButtonReleased = true;
                ButtonHeld = false;
            }
        }
    }
}
