/*
 * Turns each frame's raw GamePadState into three flags per button: Pressed on the first frame it
 * is down, Held while it is down, and Released on the first frame after it comes up. The edges are
 * found by comparing the new state with the Held flag kept from the previous call. SetNewState
 * must therefore be called exactly once per frame for Pressed and Released to last one frame. The
 * A button repeats this logic inline, while the other buttons go through UpdateButtonState.
 * MobileButtonState_PreMap reuses that helper for a back button, but only on platforms without
 * gamepad support.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    public class GamePadState_PreMap
    {
        #region Button Pressed buttonHeld buttonReleased.
        /// <summary>
        /// Pressed and Released are one-frame edges. Held is the level, and it is also the memory
        /// that makes edge detection work between calls.
        /// </summary>
        public 
            bool A_buttonPressed = false;
        public bool B_buttonPressed = false;
        public bool X_buttonPressed = false;
        public bool Y_buttonPressed = false;
        public bool A_buttonHeld = false;
        public bool B_buttonHeld = false;
        public bool X_buttonHeld = false;
        public bool Y_buttonHeld = false;
        public bool A_buttonReleased = false;
        public bool B_buttonReleased = false;
        public bool X_buttonReleased = false;
        public bool Y_buttonReleased = false;

        public bool L3_Pressed = false;
        public bool L3_Held = false;
        public bool L3_Released = false;

        public bool R3_Pressed = false;
        public bool R3_Held = false;
        public bool R3_Released = false;

        public bool startbutton_pressed = false;
        public bool startbutton_held = false;
        public bool startbutton_released = false;

        public bool selectbutton_pressed = false;
        public bool selectbutton_released = false;
        public bool selectbutton_held = false;

        public bool LB_Pressed = false;
        public bool LB_Held = false;

        public bool RB_Pressed = false;
        public bool RB_Held = false;

        public bool DPad_L_Pressed = false;
        public bool DPad_L_Held = false;
        public bool DPad_L_Released = false;

        public bool DPad_U_Pressed = false;
        public bool DPad_U_Held = false;
        public bool DPad_U_Released = false;

        public bool DPad_R_Pressed = false;
        public bool DPad_R_Held = false;
        public bool DPad_R_Released = false;

        public bool DPad_D_Pressed = false;
        public bool DPad_D_Held = false;
        public bool DPad_D_Released = false;

        //L and R Sticks Vector 2
        public Vector2 LStickLocaion;
        public Vector2 RStickLocation;

        #endregion

        #region setup
        public bool BackButtonIsHeld = false;
        public bool BackButtonIsTapped = false;
        public bool BackButtonIsReleased = false;

        public GamePadState_PreMap()
        {

        }

        public void SetNewState(GamePadState padstate)
        {
            #region Sticks stuff.
            // Stick positions are copied as they are on each call, with no edge tracking.
            LStickLocaion = new Vector2(padstate.ThumbSticks.Left.X, padstate.ThumbSticks.Left.Y);
            RStickLocation = new Vector2(padstate.ThumbSticks.Right.X, padstate.ThumbSticks.Right.Y);
            #endregion

            #region Buttons stuff...

            #region A_Button

            if (padstate.Buttons.A == ButtonState.Pressed)
            {
                // Pressed is cleared first and set again only if the button was not already held,
                // so it is true for exactly one frame of a press.
                A_buttonReleased = false;
                A_buttonPressed = false;

                if (A_buttonHeld == false)
                {
                    A_buttonPressed = true;
                }


                A_buttonHeld = true;
            }
            else
            {//Not being Held....
                A_buttonReleased = false;

                // Released fires only when the button was held on the previous call. A button that
                // stays up keeps Released false.
                if (A_buttonHeld == true)
                {
                    A_buttonReleased = true;
                }
                else
                {
                    A_buttonReleased = false;
                }

                A_buttonHeld = false;
                A_buttonPressed = false;
            }
            #endregion

            UpdateButtonState(ref B_buttonHeld, ref B_buttonReleased, ref B_buttonPressed, padstate.Buttons.B == ButtonState.Pressed);
            UpdateButtonState(ref X_buttonHeld, ref X_buttonReleased, ref X_buttonPressed, padstate.Buttons.X == ButtonState.Pressed);
            UpdateButtonState(ref Y_buttonHeld, ref Y_buttonReleased, ref Y_buttonPressed, padstate.Buttons.Y == ButtonState.Pressed);
            UpdateButtonState(ref startbutton_held, ref startbutton_released, ref startbutton_pressed, padstate.Buttons.Start == ButtonState.Pressed);



            UpdateButtonState(ref L3_Held, ref L3_Released, ref L3_Pressed, padstate.Buttons.LeftStick == ButtonState.Pressed);
            UpdateButtonState(ref R3_Held, ref R3_Released, ref R3_Pressed, padstate.Buttons.RightStick == ButtonState.Pressed);

            UpdateButtonState(ref DPad_L_Held, ref DPad_L_Released, ref DPad_L_Pressed, padstate.DPad.Left == ButtonState.Pressed);
            UpdateButtonState(ref DPad_U_Held, ref DPad_U_Released, ref DPad_U_Pressed, padstate.DPad.Up == ButtonState.Pressed);
            UpdateButtonState(ref DPad_R_Held, ref DPad_R_Released, ref DPad_R_Pressed, padstate.DPad.Right == ButtonState.Pressed);
            UpdateButtonState(ref DPad_D_Held, ref DPad_D_Released, ref DPad_D_Pressed, padstate.DPad.Down == ButtonState.Pressed);


            #endregion




            // The Back button gets the same per-frame edge tracking as the face buttons.
            UpdateButtonState(ref BackButtonIsHeld, ref BackButtonIsReleased, ref BackButtonIsTapped, padstate.Buttons.Back == ButtonState.Pressed);

        }

        /// <summary>
        /// Shared edge detector. Callers must pass their fields in the order Held, Released,
        /// Pressed. Trace: down on frame 1 with Held false gives Pressed true and Held true. Down
        /// on frame 2 gives Pressed false. Up on frame 3 gives Released true and Held false. Up on
        /// frame 4 gives Released false.
        /// </summary>
        internal static void UpdateButtonState(ref bool Held, ref bool Released, ref bool Pressed, bool ButtonStatePressed)
        {
            if(ButtonStatePressed == true)
            {
                #region Button is Pressed
                Released = false;
                Pressed = false;

                if (Held == false)
                {
                    Pressed = true;
                }


                Held = true;
                #endregion
            }
            else
            {
             #region Button is Not Pressed...
                Released = false;

                if (Held == true)
                {
                    Released = true;
                    
                }
                else
                {
                    Released = false;
                }

                Held = false;
                Pressed = false;
                #endregion
            }

        }

        #endregion

    }

    public class MobileButtonState_PreMap
    {
        #region Mobile Backbutton Pressed buttonHeld buttonReleased.
        public bool MobileBackButtonIsHeld = false;
        public bool MobileBackButtonIsTapped = false;
        public bool MobileBackButtonIsReleased = false;

        #endregion

        public MobileButtonState_PreMap()
        {

        }

        public void SetNewState(GamePadState padstate)
        {
            // On platforms with gamepad support these mobile flags are never updated and keep
            // their constructed value of false.
            if (Game1.Platform_GamePadSupported == false)
            {
			    // The flags are passed in the order Held, Released, Pressed, matching the
			    // parameter order. So Held tracks the steady down state
			    // and Tapped gets the one-frame edge.
			    GamePadState_PreMap.UpdateButtonState(ref MobileBackButtonIsHeld, ref MobileBackButtonIsReleased, ref MobileBackButtonIsTapped, padstate.Buttons.Back == ButtonState.Pressed);
            }
        }
    }
}
