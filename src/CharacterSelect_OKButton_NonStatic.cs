/*
 * Wraps one framed confirm button that can be placed, sent off screen, tapped and drawn.
 * ActivateNewButton or SetForItemsScreen replaces the button with a new one, and the update and
 * draw methods do nothing while none exists.
 */
namespace PrilaTro
{
    using XnaRect = Microsoft.Xna.Framework.Rectangle;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class CharacterSelect_OKButton_NonStatic
    {
        internal FramedButton OKButton;

        bool LerpingOffForNew;

        public CharacterSelect_OKButton_NonStatic()
        {
        }

        /// <summary>
        /// The default place is X 120, with Y 100 scaled by the screen's upward ratio.
        /// </summary>
        public void ActivateNewButton(Player localplayer)
        {
            ActivateNewButton(localplayer, new Vector2(120, 100 * Game1.ScreenRatioUpwardsMultiplier.Y));
        }
        public void ActivateNewButton(Player localplayer, Vector2 NewLocation)
        {
            OKButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, NewLocation, false, 1, 1, true, 0, true, false, true, false, localplayer);

            OKButton.SetToAlternateButtonSize(0);
            OKButton.SetButtonText(false, AllGameText.OK, string.Empty);
            OKButton.LerpSpeedMultiplier = 2;
        }
        /// <summary>
        /// Reports off screen only when the button has stopped moving, meaning its location equals
        /// its target, and its X lies left of 0 or right of the reference width. It expects a
        /// button to exist already.
        /// </summary>
        public bool IsOffScreen()
        {
            bool ReturnVal = false;
            if (OKButton.ActiveTargetLocation == OKButton.vLocation)
            {
                if (OKButton.vLocation.X < 0 || OKButton.vLocation.X > Game1.ReferenceScreenRes.X)
                {
                    ReturnVal = true;
                }
            }
            return ReturnVal;
        }


        public void SetForItemsScreen(Player localplayer)
        {
            OKButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(930, 50), false, 1, 1, true, 0, true, false, true, false, localplayer);

            OKButton.SetToAlternateButtonSize(0);
            OKButton.SetButtonText(false, AllGameText.OK, string.Empty);
            OKButton.LerpSpeedMultiplier = 2;
        }
        /// <summary>
        /// Starts the exit of the current button; it expects a button to exist already.
        /// </summary>
        public void LerpOffForNewButton(bool LerpOffForever)
        {
            if (LerpOffForever == false)
            {
                LerpingOffForNew = true;
            }
            OKButton.LerpOffScreen();
        }

        /// <summary>
        /// Returns true on the frame the button reports a tap, and false when no button exists.
        /// </summary>
        public bool UpdateOKButton( Vector2[] MultiTouchTapArray,float DeltaTime)
        {
            bool ReturnVal = false;
            if (OKButton != null)
            {
                if (OKButton.UpdateButton(MultiTouchTapArray, DeltaTime))
                {
                    ReturnVal = true;
                }
            }

            return ReturnVal;
        }

        public void DrawOKButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (OKButton != null)
            {
                OKButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
            }
        }

    }
}
