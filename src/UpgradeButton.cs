/*
 * Runs an upgrade button that is a white-pixel rectangle, sized by VectorScale, with a cycling
 * colour and a fade controlled from outside. Each update handles the colour, the tap check and,
 * for the health purchase, state copied into a framed button. Drawing then either uses that framed
 * button, draws nothing for three menu results, or draws a shadowed coloured rectangle.
 * VectorScale starts at zero, so the hit area and rectangle have no size until the caller sets it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class UpgradeButton : GameObject
    {
        public UpgradeBtnResult upgradebtnresult;
        bool SlidesOnDoesntFadeUp;
        bool AttchedToVerticalMenuObject;
        public float ClrUpdateDelay;
        public Vector2 VectorScale;
        /// <summary>
        /// Created only for SpendMoneyOnHealth and used only under that result.
        /// </summary>
        FramedButton buttonfordrawing;
        public UpgradeButton(Vector2 Location, UpgradeBtnResult upgradebtnrslt, bool slideoninsteadoffade, bool attachedtoverticalmenuelement, Player localplayer)
        {
            AttchedToVerticalMenuObject = attachedtoverticalmenuelement;
            SlidesOnDoesntFadeUp = slideoninsteadoffade;
            upgradebtnresult = upgradebtnrslt;
            vLocation = Location;
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
            scale = 1f;
            SetAlpha(false, 0, 1, 1);
            if(upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
            {
                buttonfordrawing = new FramedButton(ButtonResult.Upgrade_BuyHealth, vLocation, false, 3, 0.7f, false, 0, false, false, false, false, localplayer);
            }
        }

        /// <summary>
        /// Called on every button with the chosen result, so all but the matching button fade.
        /// </summary>
        public void FadeOutAllButThis(UpgradeBtnResult btnresult)
        {
            if (upgradebtnresult != btnresult)
            {
                SetAlpha(true, 0.2f, 0, 0);
            }
        }
        public void ForceFade()
        {
            SetAlpha(false, 0.2f, 0, 1);
            // Colour updates pause for 0.25 seconds after a forced fade.
            ClrUpdateDelay = 0.25f;
        }

        public void FadeAlphaBackUp()
        {
            SetAlpha(true, 0.2f, 0, 0.5f);
        }

        public bool updateUpgradeButtons(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray, Vector2 VerticalOffset)
        {
            // The cycle range is set every frame; the colours only move once the delay has run
            // out.
            ColourCycle(0.2f, 0.2f, 0.7f, 0.2f, 0.8f, 0.7f, 0.1f);
            if (ClrUpdateDelay > 0)
            {
                ClrUpdateDelay -= DeltaTime;
            }
            else
            {
                UpdateColours(DeltaTime);
            }


            bool TapDetected = false;
            // Taps count only while the button is visible and not fading out.
            if (fAlpha > 0 && fTargetAlpha > 0)
            {
                float btncheckoffset = 1.5f;

                for (int t = 0; t < MultiTouchTapArray.Length; t++)
                {
                    // Consumed taps, moved to -10000, and other non-positive x values are skipped.
                    if (MultiTouchTapArray[t].X > 0)
                    {
                        if (AttchedToVerticalMenuObject)
                        {
                            // A button attached to the vertical menu is hit-tested at the menu's
                            // offset, not the given one.
                            Offset = VerticalOffset;
                        }
                        // The hit area is the 1×1 white pixel times VectorScale, which matches the
                        // size of the drawn rectangle.
                        if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width*VectorScale.X , DrawRect.Height*VectorScale.Y  , MultiTouchTapArray[t]))
                        {
                            MultiTouchTapArray[t] = new Vector2(-10000, -10000);
                            TapDetected = true;

                        }
                    }
                }
           
            }

            if(upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
            {
                // The framed button takes this button's location, the shared upgrade colour and
                // the current alpha each update, so its drawing reflects the latest update.
                buttonfordrawing.vLocation = vLocation;
                buttonfordrawing.fRed = CustomizationUpgradeColour.UpgradeColour.fRed;
                buttonfordrawing.fGreen = CustomizationUpgradeColour.UpgradeColour.fGreen;
                buttonfordrawing.fBlue = CustomizationUpgradeColour.UpgradeColour.fBlue;
                buttonfordrawing.fAlpha = fAlpha;
                buttonfordrawing.ButtonText.fAlpha = fAlpha ;
            }

            return TapDetected;
        }

        public void DrawUpgradeButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, float FadeUpAlpha, Vector2 VerticalOffset,GameObject AttackButtonHighLight,Texture2D HUDSheet, Vector2 Customization_VerticalOffset, SpriteFont GameFont)
        {
            if (AttchedToVerticalMenuObject)
            {
                Offset = VerticalOffset;
            }
            else
            {
               //offset starts at normal
            }

            // A button that slides on ignores the caller's fade-up alpha.
            if (SlidesOnDoesntFadeUp)
            {
                FadeUpAlpha = 1f;
            }
            else
            {
            }


            

            if (upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
            {
                buttonfordrawing.DrawButton(pointspritebatch,SpriteSheet, GameFont,SpriteSheet, pointspritebatch,Offset + new Vector2(0, 0));
            }
            else if (upgradebtnresult == UpgradeBtnResult.RestorePlayerHealth_CustomizationMenu || upgradebtnresult == UpgradeBtnResult.Items || upgradebtnresult == UpgradeBtnResult.CustomizeAppearence)
            {
            }
            else
            {  
                // A black shadow at 30% of the combined alpha, offset 3 left and 3 down, sits
                // beneath the coloured rectangle.
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(-3,3), VectorScale, 0, true, DrawRect, 0.3f  * FadeUpAlpha * fAlpha, Color.Black);
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, VectorScale, 0, true, DrawRect, fAlpha * FadeUpAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour());
            }
        }
    }
}
