/*
 * Reports mouse input in XNA form by reading the engine's live input on every property access, so
 * the struct holds no data and the constructor arguments are not stored. The button properties map
 * the engine's button indices to XNA button states. Positions are converted from the engine's
 * bottom-left origin to XNA's top-left origin. Scroll and the extra buttons always report zero or
 * Released.
 */
#region Using Statements
using UnityEngine;
#endregion

namespace Microsoft.Xna.Framework.Input
{
    #region MouseState Struct

    public struct MouseState
    {
        public MouseState(
        int x,
        int y,
        int scrollWheel,
        ButtonState leftButton,
        ButtonState middleButton,
        ButtonState rightButton,
        ButtonState xButton1,
        ButtonState xButton2
        )
        {
        }

        #region Equals and Get Hashcode Overrides

        public override bool Equals(object o)
        {
            return false;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        #endregion Equals and Get Hashcode Overrides

        #region Public Fields
        public ButtonState LeftButton
        {
            get
            {
				ButtonState lTS = ButtonState.Released;
				// Engine button index 0 is the left button; the middle and right properties below
				// use indices 2 and 1.
				if (UnityEngine.Input.GetMouseButton(0))
				{
					lTS = ButtonState.Pressed;
				}
                return lTS;
            }
        }

        public ButtonState MiddleButton
        {
            get
            {
				ButtonState lTS = ButtonState.Released;
				if (UnityEngine.Input.GetMouseButton(2))
				{
					lTS = ButtonState.Pressed;
				}
                return lTS;
            }
        }

        public ButtonState RightButton
        {
            get
            {
				ButtonState lTS = ButtonState.Released;
				if (UnityEngine.Input.GetMouseButton(1))
				{
					lTS = ButtonState.Pressed;
				}
                return lTS;
            }
        }

        public int ScrollWheelValue
        {
            get 
            {
                // Always 0, whatever the wheel does.
                return 0;
            }
        }

        public int X
        {
            // The cast truncates the fractional pixel position, for example 120.7 becomes 120.
            get { return (int)UnityEngine.Input.mousePosition.x; }
        }

        public ButtonState XButton1
        {
            get { return ButtonState.Released; }
        }

        public ButtonState XButton2
        {
            get { return ButtonState.Released; }
        }

        public int Y
        {
			// Flips the engine's bottom-up Y so that 0 is the top row; with Screen.height 600 and
			// an engine y of 100, this gives 500.
			get { return (int)(Screen.height - UnityEngine.Input.mousePosition.y); }
        }

        #endregion Public Fields

        #region Public Operators
        public static bool operator !=(MouseState left, MouseState right)
        {
            return false;
        }

        public static bool operator ==(MouseState left, MouseState right)
        {
            return false;
        }
        #endregion Public Operators
    }

    #endregion MouseState Struct
}
