/*
 * Drives a tappable dice button that slides in from above and shows an uncut dice with a label.
 * SetUpSmashDIceButton must run first, because it creates the dice, the flashing text colour
 * object and the slide animation that the other methods use. The SetFor methods only change the
 * label and the two panel colours. Each update reads the slide position into the dice location.
 * Drawing then stacks three rectangles, the dice and the label around that location. When dice
 * smashing is disabled, taps are ignored and the button stays parked off screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class SmashUncutDiceButton
    {
        /// <summary>
        /// Serves both as the drawn dice and as the anchor for the hit area, the panel and the
        /// label.
        /// </summary>
        public UncutDice diceobject;

        string ButtonText;

        /// <summary>
        /// Its Offset is read each update into the dice location.
        /// </summary>
        Lerp_OffsetManager lerpoffsetManager;

        Color FrontClr;
        Color BackClr;

        /// <summary>
        /// Never drawn itself; it only supplies the cycling colour used for the label text.
        /// </summary>
        GameObject FlashingBtn;



        public SmashUncutDiceButton()
        {
            

        }
        public void SetUpSmashDIceButton()
        {
            FlashingBtn = new GameObject();
            BackClr = Color.DarkBlue;
            FrontClr = new Color(0.3f, 0.3f, 0.8f);

            diceobject = new UncutDice();
            diceobject.SetUpUncutDice();
            // At a multiplier of 1, the scale is 2.5, so the hit area is about 137.5 by 145 and
            // the label sits 60 below the dice centre.
            diceobject.scale = 2.5f * Game1.ScreenRationReductionMultiplier.Y;
            lerpoffsetManager = new Lerp_OffsetManager();
            // Slides from y = -700, above the screen, down to y = 90 at x = 880.
            lerpoffsetManager.SetUpCustomLerp(new Vector2(880, -700), new Vector2(880, 90));
            ButtonText = AllGameText.UncutDice_SmashShort;
            if(Game1.Features_DiceSmashingDisabled == true)
            {
                // Parks both objects off screen so nothing shows while smashing is disabled.
                FlashingBtn.vLocation = new Vector2(-60, -60);
                diceobject.vLocation = new Vector2(-60, -60);
             }
        }
        public void SetForIAP()
        {
            ButtonText = AllGameText.UncutDice_BuyIAP;
        }
        public void SetFor_PlayerHasNoUncutDice()
        {
            FrontClr = new Color(0.3f, 0.7f, 0.8f);
            BackClr = new Color(0.1f, 0.5f, 0.5f);
            ButtonText = AllGameText.UncutDice_BuyIAP;
        }

        public void SetFor_CaptureDiceOverlayHasUncutDice()
        {
            BackClr = Color.DarkBlue;
            FrontClr = new Color(0.3f, 0.3f, 0.8f);
            ButtonText = AllGameText.UncutDice_MoreDiceShards;
        }
        public void SetFor_CaptureDiceOverlayNoUncutDice()
        {
            FrontClr = new Color(0.3f, 0.7f, 0.8f);
            BackClr = new Color(0.1f, 0.5f, 0.5f);
            ButtonText = AllGameText.UncutDice_MoreDiceShards;
        }

        /// <summary>
        /// The exit slide runs at speed 2. Update must keep running for the slide to advance.
        /// </summary>
        public void LerpOffscreen()
        {
            lerpoffsetManager.LerpOffScreen(true, false);
            lerpoffsetManager.SetLerpSpeed(2f);
        }

        public bool UpdateSmashDiceButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool TapDetected = false;


            if (Game1.Features_DiceSmashingDisabled == false)
            {
                //Check tap
                for (int t = 0; t < MultiTouchTapArray.Length; t++)
                {
                    // Only the first tap that hits counts. Later taps are left in the array for
                    // other buttons.
                    if (TapDetected == false)
                    {
                        // The hit area is 55 by 58 times the dice scale, at the point 4 × scale
                        // below the dice, the same point where the panels are drawn.
                        TapDetected = MathStuff.CheckPointCollision(true, diceobject.vLocation + new Vector2(0f, 4f * diceobject.scale), diceobject.scale, 55, 58, MultiTouchTapArray[t]);

                        if (TapDetected == true)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            // The tap is moved far off screen so other buttons checking the same
                            // array this frame do not also react to it.
                            MultiTouchTapArray[t] = new Vector2(-10000, -10000);
                        }
                    }
                }
                //update data
                lerpoffsetManager.UpdateLerp(DeltaTime);
                diceobject.UpdateUncutDice(DeltaTime);
                // The dice follows the slide, so a tap is tested against the previous frame's
                // position.
                diceobject.vLocation = new Vector2(lerpoffsetManager.Offset.X, lerpoffsetManager.Offset.Y);


                // Sets the cycle range each frame. UpdateColours then moves the label colour
                // within it.
                FlashingBtn.ColourCycle(0.5f, 1, 1, 1, 0.5f, 0.7f, 0.9f);
                FlashingBtn.UpdateColours(DeltaTime);
            }
            else
            {
                lerpoffsetManager.LerpOffScreen(true, false);

            }

            
            return TapDetected;
        }
        public void DrawDiceSmashButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // The three panels shrink by 4 units each, from 55×58 to 51×54 to 47×50. This leaves a
            // back-colour border and a black border, each 2 × scale wide. Heights are stretched by
            // the upward screen ratio.
            diceobject.Draw(pointspritebatch, SpriteSheet, diceobject.vLocation + Offset + new Vector2(0, 4*diceobject.scale), new Vector2(diceobject.scale*55, diceobject.scale*58*Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, 0.4f, BackClr, new Vector2(0.5f, 0.5f));
            diceobject.Draw(pointspritebatch, SpriteSheet, diceobject.vLocation + Offset + new Vector2(0, 4 * diceobject.scale), new Vector2(diceobject.scale * 51,diceobject.scale * 54 * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, 0.4f, Color.Black, new Vector2(0.5f, 0.5f));
            diceobject.Draw(pointspritebatch, SpriteSheet, diceobject.vLocation + Offset + new Vector2(0, 4 * diceobject.scale), new Vector2(diceobject.scale * 47, diceobject.scale * 50*Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, 0.6f, FrontClr, new Vector2(0.5f, 0.5f));
            diceobject.DrawUncutDice(pointspritebatch,Offset, SpriteSheet);
            // The label is centred 24 × scale below the dice centre, scaled vertically by the same
            // screen ratio as the panels.
            TextFunctions.DrawJustifiedText(ButtonText, diceobject.scale, Offset+new Vector2(diceobject.vLocation.X, diceobject.vLocation.Y + diceobject.scale * 24 * Game1.ScreenRatioUpwardsMultiplier.Y), FlashingBtn.GetColour(), 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
