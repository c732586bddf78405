/*
 * Static helpers that draw text through a SpriteBatch with optional black drop shadows, in several
 * layouts: anchored left or right, centred on a point, vertically centred, and runs of pieces
 * placed side by side. Most draw paths first map a reference-resolution scale and position to the
 * screen through Game1.Rescale and Game1.Reposition. They then measure the string with the
 * SpriteFont to place it. Chains of overloads fill in defaults and funnel into one full
 * DrawTextWithDropShadow and one full DrawJustifiedText. GetFloatToDecimalPoints turns a number
 * into text with a fixed count of decimals.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using System.Text;

namespace PrilaTro
{
    static class TextFunctions
    {
        /// <summary>
        /// Returns the factor that fits stringtodraw to the width of TargetLengthString: 200 wide
        /// against a 100-wide target gives 0.5. clampTo1 stops short strings from being enlarged.
        /// An empty stringtodraw measures 0 wide, so the division gives infinity, which clampTo1
        /// turns into 1.
        /// </summary>
        public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, string TargetLengthString, SpriteFont ThisFont, bool clampTo1)
        {
            Vector2 StringStringsize = ThisFont.MeasureString(stringtodraw);
            Vector2 StringStringTargetSize = ThisFont.MeasureString(TargetLengthString);

            float Multiplier = StringStringTargetSize.X / StringStringsize.X;

            if (clampTo1)
            {
                Multiplier = MathHelper.Min(1, Multiplier);
            }

            return Multiplier;

        }

        public static void DrawVerticalCentredTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified)
        {
            // The size uses reference-unit scale, because the callee does the rescaling. The text
            // is raised by 42% of its scaled height so its middle sits near Location.Y, and the -=
            // changes only this by-value copy.
            Vector2 size = ThisFont.MeasureString(stringToDraw) * scale;

            DrawTextWithDropShadow(stringToDraw, scale, new Vector2(Location.X, Location.Y -= size.Y * 0.42f), clr, Alpha, ThisFont, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified);
        }

        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow = true, bool RightJustified = false)
        {
            // Defaults added here are upper-casing, shadow alpha 1 and vertical handle 2.
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified, true, 1.0f, 2);
        }

        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha = 1.0f, int VerticalHandle_Top_Middle_Bottom = 2)
        {
            // Turns on the reposition-and-rescale step.
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified, ConvertToUpper, 1.0f, VerticalHandle_Top_Middle_Bottom, true);
        }

        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale)
        {
            // Chooses the single shadow rather than the full outline.
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha, VerticalHandle_Top_Middle_Bottom, RepositionAndRescale, false);
        }

        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale, bool DrawFullShadow)
        {
            // A null string draws nothing and only writes a console message.
            if (stringToDraw != null)
            {

                Vector2 Offset = Vector2.Zero;

                // Offset is still zero here, so Location and scale are simply mapped from
                // reference to screen space.
                if (RepositionAndRescale)
                {
                    scale = Game1.Rescale(scale);
                    Location = Game1.Reposition(Location + Offset);
                }

                if (ConvertToUpper)
                {
                    stringToDraw = stringToDraw.ToUpper();
                }

                Vector2 sizeZeroOffset = ThisFont.MeasureString(stringToDraw);
                
                Offset = Vector2.Zero;
                if (VerticalHandle_Top_Middle_Bottom == 0)
                {
                    Offset.Y = 0f;
                }
                else if (VerticalHandle_Top_Middle_Bottom == 1)
                {
                    Offset.Y *= 0.5f;
                }

                Offset.Y *= scale;

                Offset = Vector2.Zero;
                // From here only the measured width matters, and Y is dropped, so Location.Y is
                // always the top of the text.
                Offset = ThisFont.MeasureString(stringToDraw);

                // Left-justified text starts at Location. Right-justified text shifts left by its
                // scaled width so it ends there: 50 wide at scale 2 starts 100 left of Location.X.
                if (RightJustified == false)
                {
                    Offset.X = 0;
                }

                Offset.Y = 0.0f;

                if (DrawWithDropShadow == true)
                {
                    // The shadow offset grows with scale and is clamped to 1..3 pixels. Scale 2
                    // gives 1.5625 - 0.2207 = 1.3418, and scale 5 gives 3.6855, clamped to 3.
                    float ShadowDisplacement = UnityEngine.Mathf.Clamp((0.78125f * scale) - 0.2207f,1f,3f);

                    // The shadow goes below and right of the text and uses the same Alpha. It is
                    // drawn before the text, so when the batch draws in call order the text covers
                    // it.
                    spritebatch.DrawString(ThisFont, stringToDraw, new Vector2(Location.X + ShadowDisplacement, Location.Y + ShadowDisplacement) - (Offset * scale), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);

                    // Adds one copy shifted only down and one shifted only right, filling the
                    // corners of a thicker lower-right shadow.
                    if (DrawFullShadow)
                    {
                        spritebatch.DrawString(ThisFont, stringToDraw, new Vector2(Location.X , Location.Y + ShadowDisplacement) - (Offset * scale), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
                        spritebatch.DrawString(ThisFont, stringToDraw, new Vector2(Location.X + ShadowDisplacement, Location.Y) - (Offset * scale), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
                    }

                }
                spritebatch.DrawString(ThisFont, stringToDraw, Location - (Offset * scale), clr * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
            }
            else
            {
                System.Console.WriteLine("STRING TO DRAW IS NULL");
            }

        }

        /// <summary>
        /// Draws the strings one after another on one line, each in the colour at the same index,
        /// so Colours needs at least as many entries as stings. Scale and Location are mapped to
        /// screen space once, before the loop.
        /// </summary>
        public static void DrawConcatinatedText(string[] stings, Color[] Colours, float scale, Vector2 Location, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha)
        {
            string TotalString = string.Empty;

            Vector2 Offset = Vector2.Zero;

            scale = Game1.Rescale(scale);
            Location = Game1.Reposition(Location);

            for (int i = 0; i < stings.Length; i++)
            {
                TotalString += stings[i];
            }

            if (ConvertToUpper)
            {
                TotalString = TotalString.ToUpper();
            }


            Vector2 sizeZeroOffset = ThisFont.MeasureString(TotalString);

            string TotalStringSoFar = string.Empty;

            for (int i = 0; i < stings.Length; i++)
            {
                // Each piece starts after the scaled width of all earlier pieces: with "AB" then
                // "CD" at scale 2, "CD" starts at twice the width of "AB" right of Location.
                Vector2 HelpSizeZeroOffset = ThisFont.MeasureString(TotalStringSoFar);
                HelpSizeZeroOffset.X *= scale;
                HelpSizeZeroOffset.Y = 0;

                Vector2 StringLocation = HelpSizeZeroOffset + Location;


                if (DrawWithDropShadow == true)
                {
                    // Unlike DrawTextWithDropShadow, this shadow goes left and down, clamped to
                    // the same 1..3 range.
                    float ShadowDisplacement = UnityEngine.Mathf.Clamp((0.78125f * scale) - 0.2207f, 1f, 3f);

                    spritebatch.DrawString(ThisFont, stings[i], StringLocation + new Vector2(-ShadowDisplacement, ShadowDisplacement) - (Offset * scale), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
                }

                spritebatch.DrawString(ThisFont, stings[i], StringLocation, Colours[i] * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);

                TotalStringSoFar += stings[i];
            }
        }

        /// <summary>
        /// Scales Value to an integer, then writes the digits with a point inserted before the last
        /// NumberOfDecimalPoints of them. Multipliers are set only for 2, 3 and 4 places; any other
        /// count keeps 10, which matches 1 place.
        /// </summary>
        public static string GetFloatToDecimalPoints(float Value, int NumberOfDecimalPoints)
        {
            string StringToOutput = "0.0";
            System.Text.StringBuilder helpbuilder = new StringBuilder("                         ");

            float Multiplier = 10.0f;

            if (NumberOfDecimalPoints == 2)
            {
                Multiplier = 100.0f;

                StringToOutput = "0.00";
            }

            if (NumberOfDecimalPoints == 3)
            {
                Multiplier = 1000.0f;

                StringToOutput = "0.000";
            }
            if (NumberOfDecimalPoints == 4)
            {
                Multiplier = 10000.0f;

                StringToOutput = "0.0000";
            }

            // Zero skips formatting and returns the preset text, such as "0.00" for 2 places.
            if (Value != 0)
            {
                // The cast truncates toward zero rather than rounding: 1.239 at 2 places becomes
                // 123, and later "1.23".
                int Numerator = (int)(Value * Multiplier);
                // Digits are zero-padded so there is always at least one digit before the point.
                string Numeratorstring = Numerator.ToString().TrimStart('-').PadLeft(NumberOfDecimalPoints + 1, '0');
                // The sign is stripped before padding and put back after, so the padding lands
                // between the sign and the digits: -5 at 2 places gives "-005", and later "-0.05".
                if (Numerator < 0)
                {
                    Numeratorstring = "-" + Numeratorstring;
                }
                // Once the digit with exactly NumberOfDecimalPoints digits after it is written,
                // the point takes the next slot and every later digit shifts one right. "123" at 2
                // places gets the point after index 0.
                int CharPosAddition = 0;
                for (int i = 0; i < Numeratorstring.Length; i++)
                {
                    helpbuilder[i + CharPosAddition] = Numeratorstring[i];

                    // Small values keep their leading zero, e.g. 0.05 at 2 places gives "0.05".
                    if (i == Numeratorstring.Length - (NumberOfDecimalPoints + 1))
                    {
                        CharPosAddition = 1;
                        helpbuilder[i + CharPosAddition] = '.';
                    }
                }

                // Removing every space leaves only the formatted number, because the padded
                // builder holds 25 slots and everything unwritten is a space.
                StringBuilder helpbuilder2 = new StringBuilder(string.Empty);
                for (int i = 0; i < helpbuilder.Length; i++)
                {
                    if (helpbuilder[i] != ' ')
                    {
                        helpbuilder2.Append(helpbuilder[i]);
                    }
                }

                StringToOutput = helpbuilder2.ToString();
            }
            return StringToOutput;
        }

        /// <summary>
        /// Draws four pieces left to right on a shared bottom line at Location.Y, each with its own
        /// scale, colour and alpha. Location is in reference coordinates, since every position
        /// passes through Game1.Reposition.
        /// </summary>
        public static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha, string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha, string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha, string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha, Vector2 Location, SpriteFont BigFont, SpriteBatch spritebatch, bool Uppercase, bool CentreJustify, bool DrawWithDropShadow)
        {
            if (Uppercase == true)
            {
                // With Uppercase, ToUpper is called on each string, so none may be null in that
                // case.
                FirststringToDraw = FirststringToDraw.ToUpper();
                SecondstringToDraw = SecondstringToDraw.ToUpper();
                ThirdstringToDraw = ThirdstringToDraw.ToUpper();
                FourthstringToDraw = FourthstringToDraw.ToUpper();
            }

            // Sizes are measured at the reference-unit scales before those scales are rescaled,
            // because the positions they feed are repositioned later.
            Vector2 Firstsize = BigFont.MeasureString(FirststringToDraw) * Firstscale;
            Vector2 Secondsize = BigFont.MeasureString(SecondstringToDraw) * Secondscale;
            Vector2 Thirdsize = BigFont.MeasureString(ThirdstringToDraw) * Thirdscale;
            Vector2 Fourthsize = BigFont.MeasureString(FourthstringToDraw) * Fourthscale;

            Firstscale = Game1.Rescale(Firstscale);

            Secondscale = Game1.Rescale(Secondscale);

            Thirdscale = Game1.Rescale(Thirdscale);

            Fourthscale = Game1.Rescale(Fourthscale);

            Vector2 bottomleft = Location;

            if (CentreJustify == true)
            {
                // Centring moves left by half of Firstsize + Secondsize + Thirdsize; the Y part of
                // that is discarded on the next line.
                bottomleft = Location - ((Firstsize + Secondsize + Thirdsize) * 0.5f);
            }

            bottomleft.Y = Location.Y;

            // An Offset of 1 lifts each piece by its full scaled height, so Location.Y is each
            // piece's bottom. A piece 16 high at scale 2 starts 32 above it.
            float Offset = 1.0f;

            #region Drop Shadow
            if (DrawWithDropShadow == true)
            {
                // Uses the rescaled first scale minus 1, clamped to 0.5..2, added after Reposition
                // so it is in screen pixels. A screen scale of 2.5 gives 1.5.
                float Displacement = UnityEngine.Mathf.Clamp((Firstscale - 1f), 0.5f, 2f);

                Vector2 ShadowDisplacement = new Vector2(Displacement, Displacement);

                spritebatch.DrawString(BigFont, FirststringToDraw, ShadowDisplacement + Game1.Reposition(new Vector2(bottomleft.X, Location.Y - Firstsize.Y * Offset)), Color.Black * FirstAlpha, 0.0f, new Vector2(0.0f, 0f), Firstscale, SpriteEffects.None, 0);
                // Each piece starts at bottomleft.X plus the summed widths of the pieces before
                // it.
                spritebatch.DrawString(BigFont, SecondstringToDraw, ShadowDisplacement+ Game1.Reposition(new Vector2(bottomleft.X + Firstsize.X, Location.Y - Secondsize.Y * Offset)), Color.Black * SecondAlpha, 0.0f, new Vector2(0.0f, 0f), Secondscale, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, ThirdstringToDraw, ShadowDisplacement + Game1.Reposition(new Vector2(bottomleft.X + Firstsize.X + Secondsize.X, Location.Y - Thirdsize.Y * Offset)), Color.Black * ThirdAlpha, 0.0f, new Vector2(0.0f, 0f), Thirdscale, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, FourthstringToDraw, ShadowDisplacement + Game1.Reposition(new Vector2(bottomleft.X + Firstsize.X + Secondsize.X + Thirdsize.X, Location.Y - Fourthsize.Y * Offset)), Color.Black * FourthAlpha, 0.0f, new Vector2(0.0f, 0f), Fourthscale, SpriteEffects.None, 0);

            }
            #endregion

            // The coloured pieces repeat the shadow positions without the displacement.
            spritebatch.DrawString(BigFont, FirststringToDraw, Game1.Reposition(new Vector2(bottomleft.X, Location.Y - Firstsize.Y * Offset)), Firstclr * FirstAlpha, 0.0f, new Vector2(0.0f, 0f), Firstscale, SpriteEffects.None, 0);
            spritebatch.DrawString(BigFont, SecondstringToDraw, Game1.Reposition(new Vector2(bottomleft.X + Firstsize.X, Location.Y - Secondsize.Y * Offset)), Secondclr * SecondAlpha, 0.0f, new Vector2(0.0f, 0f), Secondscale, SpriteEffects.None, 0);
            spritebatch.DrawString(BigFont, ThirdstringToDraw, Game1.Reposition(new Vector2(bottomleft.X + Firstsize.X + Secondsize.X, Location.Y - Thirdsize.Y * Offset)), Thirdclr * ThirdAlpha, 0.0f, new Vector2(0.0f, 0f), Thirdscale, SpriteEffects.None, 0);
            spritebatch.DrawString(BigFont, FourthstringToDraw, Game1.Reposition(new Vector2(bottomleft.X + Firstsize.X + Secondsize.X + Thirdsize.X, Location.Y - Fourthsize.Y * Offset)), Fourthclr * FourthAlpha, 0.0f, new Vector2(0.0f, 0f), Fourthscale, SpriteEffects.None, 0);


        }

        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow = true, bool Uppercase = true)
        {
            // Centres the text on Location by measuring the drawn string itself.
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, Uppercase, stringToDraw);
        }

        /// <summary>
        /// With JustifyCentre false, Location is the text's top-left corner instead of its centre;
        /// with AffectedByScreenScale false, scale and Location are screen values instead of
        /// reference-resolution ones.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool JustifyCentre, bool AffectedByScreenScale, bool DrawWithDropShadow = true)
        {
            // This path always upper-cases and draws only the single shadow.
            if (!JustifyCentre)
            {
                DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, Game1.ScreenResolution, DrawWithDropShadow, false, true, 1.0f, 2, AffectedByScreenScale);
            }
            else
            {
                if (!AffectedByScreenScale)
                {
                    // Screen values are turned back into reference ones before the centred draw
                    // rescales them again. At screen width 1920 and reference width 960, scale 4
                    // becomes 2.
                    scale = (scale / Game1.ScreenResolution.X) * Game1.ReferenceScreenRes.X;
                    Location = (Location / Game1.ScreenResolution) * Game1.ReferenceScreenRes;
                }
                // Binds to the overload ending in DrawWithDropShadow and Uppercase, because that
                // one needs no optional values, so the text is upper-cased and centred.
                DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, true);
            }
        }

        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure)
        {
            // Single shadow, with no full outline.
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, Uppercase, StringToMeasure, false);
        }

        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure, bool drawFullShadow)
        {
          
            Vector2 screenResolution = Game1.ScreenResolution;

            // Scale and Location are mapped to screen space first, so callers pass
            // reference-resolution values.
            scale = Game1.Rescale(scale);
            Location = Game1.Reposition(Location);

            if (Uppercase == true)
            {
                stringToDraw = stringToDraw.ToUpper();
                // StringToMeasure may be null. The size then stays zero, so Location becomes the
                // text's top-left corner instead of its centre.
                if (StringToMeasure != null)
                {
                    StringToMeasure = StringToMeasure.ToUpper();
                }
            }

            Vector2 size = new Vector2(0, 0);

            if (StringToMeasure != null)
            {
                // Centring uses StringToMeasure's size rather than the drawn string's, so strings
                // measured against one template share an anchor. A 40 by 10 template at screen
                // scale 2 puts the top-left 40 left of and 10 above Location.
                size = BigFont.MeasureString(StringToMeasure);
            }

            if (DrawWithDropShadow == true)
            {
                // The shift is 0.65 of the screen scale, clamped to 1..2, going left and down.
                // Scale 2 gives 1.3, and scale 4 gives 2.
                float Displacement = UnityEngine.Mathf.Clamp(scale * 0.65f, 1f, 2f);

                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - ((size.X / 2) * scale) - Displacement, Location.Y - ((size.Y / 2) * scale) + Displacement), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
                
                // Adds straight-down and straight-left copies so the shadow reads as a solid
                // outline.
                if (drawFullShadow)
                {
                    spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - ((size.X / 2) * scale), Location.Y - ((size.Y / 2) * scale) + Displacement), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
                    spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - ((size.X / 2) * scale) - Displacement, Location.Y - ((size.Y / 2) * scale) ), Color.Black * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
                }
            }

            // The text itself is drawn last, at the centred position with no displacement.
            spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - ((size.X / 2) * scale), Location.Y - ((size.Y / 2) * scale)), clr * Alpha, 0.0f, new Vector2(0.0f, 0f), scale, SpriteEffects.None, 0);
        }
    }
}
