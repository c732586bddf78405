namespace PrilaTro
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    /// <summary>
    /// Controls when the game screen "fades out" or to black, or "fades in" or to a transparent image.
    /// </summary>
    public class ScreenFade : GameObject
    {
        // Public variables.
        public bool fadingtoblack;
        public bool FadeActive;
        public bool FadeToBlackComplete;
        public bool FadeFromBlackComplete;

        // Private variables.
        private static Color Clr;
        internal static bool ForceColorToBlack;

        /// <summary>
        /// Constructor initializes values for fading within and out of black.
        /// </summary>
        public ScreenFade()
        {
            this.SetAlpha(false, 0f, 0f, 0f);
            this.DrawtoRectangle = true;
            Clr = Color.Black;
        }

        /// <summary>
        /// Sets the colour the screen fades to.
        /// </summary>
        public void SetToWhiteOut(Vector3 Colour)
        {
            // The components are floats from 0 to 1. This colour is static, so it is shared by
            // every ScreenFade instance.
            Clr = new Color(Colour.X, Colour.Y, Colour.Z);
        }

        /// <summary>
        /// Changes a parameter depending on if we are fading to black or not.
        /// </summary>
        public void InstantFade(bool FadeToBlack)
        {
            if (FadeToBlack)
            {
                // Snaps the overlay to full opacity, or clears it, with no transition.
                base.SetAlpha(false, 0f, 1f, 1f);
            }
            else
            {
                base.SetAlpha(false, 0f, 0f, 0f);
            }
        }

        /// <summary>
        /// Allows the screen to completely fade within or out of a half transparent image.
        /// </summary>
        public void BeginCustomFade(bool fadeout, float FadeValue)
        {
            if (fadeout)
            {
                // Starts from the current alpha so a fade in progress carries on without a jump.
                base.SetAlpha(true, 0.2f, this.fAlpha, FadeValue);
                this.fadingtoblack = true;
                this.FadeActive = true;
            }
            else
            {
                base.SetAlpha(true, 0.4f, this.fAlpha, 0f);
                this.fadingtoblack = false;
                this.FadeActive = true;
            }
        }

        /// <summary>
        /// Allows the screen to completely fade within or out of black.
        /// </summary>
        public void BeginFade(bool ToDark)
        {
            if (ToDark)
            {
                base.SetAlpha(true, 0.2f, 0f, 1f);
                this.fadingtoblack = true;
                this.FadeActive = true;
            }
            else
            {
                base.SetAlpha(true, 0.4f, 0f, 0f);
                this.fadingtoblack = false;
                this.FadeActive = true;
            }
        }

        /// <summary>
        /// Controls the fading behavior based on DeltaTime.
        /// </summary>
        public void UpdateScreenFade(float DeltaTime)
        {
            if (ForceColorToBlack)
            {
                ForceColorToBlack = false;
                base.SetAllColours(0f, 0f, 0f);
                Clr = Color.Black;
            }
            // Completion flags stay true for one update only, so readers must check them in the
            // update right after the fade finishes.
            if (this.FadeToBlackComplete)
            {
                this.FadeToBlackComplete = false;
            }
            if (this.FadeFromBlackComplete)
            {
                this.FadeFromBlackComplete = false;
            }
            if (this.fAlpha != this.fTargetAlpha)
            {
                this.FadeActive = true;
                base.UpdateColours(DeltaTime);
                if (this.fAlpha == this.fTargetAlpha)
                {
                    // Any finished fade that does not end at full opacity reports "from black",
                    // including custom fades that stop partway.
                    if (this.fAlpha == 1f)
                    {
                        this.FadeToBlackComplete = true;
                    }
                    else
                    {
                        this.FadeFromBlackComplete = true;
                    }
                }
            }
            else
            {
                this.FadeActive = false;
            }
        }

        /// <summary>
        /// Draws the fade overlay while it is visible.
        /// </summary>
        public void DrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet)
        {
            if (this.fAlpha > 0f)
            {
                // A single white pixel, tinted and stretched to the reference resolution, covers
                // the screen.
                pointspritebatch.Draw(spriteSheet, Microsoft.Xna.Framework.Vector2.Zero, Game1.WhitePixelRect, Clr * this.fAlpha, 0f, Microsoft.Xna.Framework.Vector2.Zero, Game1.Reposition(Game1.ReferenceScreenRes), SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Forcefully fade the screen out or into black.
        /// </summary>
        public static void ForceDrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet, float AlphaValue)
        {
            ForceDrawFade(pointspritebatch, spriteSheet, AlphaValue, Microsoft.Xna.Framework.Vector2.Zero);
        }

        /// <summary>
        /// Forcefully fade the screen out or into black from a viewed part of the screen.
        /// </summary>
        public static void ForceDrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet, float AlphaValue, Microsoft.Xna.Framework.Vector2 Offset)
        {
            if (AlphaValue > 0f)
            {
                // This static draw always uses black and ignores the colour set by SetToWhiteOut.
                pointspritebatch.Draw(spriteSheet, Microsoft.Xna.Framework.Vector2.Zero + Offset, Game1.WhitePixelRect, Color.Black * AlphaValue, 0f, Microsoft.Xna.Framework.Vector2.Zero, Game1.Reposition(Game1.ReferenceScreenRes), SpriteEffects.None, 0f);
            }
        }
    }
}
