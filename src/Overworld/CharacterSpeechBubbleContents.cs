/*
 * Holds one entry inside a speech bubble, either a sprite cut from a sheet or one or two lines of
 * text. An entry only counts down, fades and draws while IsOn is set. The owning bubble switches
 * entries on and reads the two flags from UpdateSpeechBubbleContents to chain them. Each entry
 * lasts for its display timer, then fades and resets itself to off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
namespace PrilaTro.Overworld
{
    internal class CharacterSpeechBubbleContents : GameObject
    {
        private string Name;
        private string Name2;
        private bool IsImageNotText;
        private bool UseSpriteSheet;

        private bool DrawWithTwoSTrings;


        private float DisplayTimer;
        public bool IsOn;

        private float TextScale;
        /// <summary>
        /// Only index 0 starts on. ImageScale sets both the draw scale and TextScale. For text, the
        /// rectangle is ignored, and any second string other than empty, null included, switches to
        /// two-line drawing.
        /// </summary>
        public CharacterSpeechBubbleContents(bool IsImage, Rectangle objectrectangle, string TextToDisplay, string SecondTextToDisplay, bool _UseSpriteSheet, int Index, float ImageScale)
        {
            TextScale = ImageScale;
            DisplayTimer = 0;
            IsImageNotText = IsImage;
            UseSpriteSheet = _UseSpriteSheet;
            if (IsImageNotText)
            {
                DrawRect = objectrectangle;
                SetDrawOriginToCentre();
            }
            else
            {
                Name = TextToDisplay;
                if (SecondTextToDisplay != string.Empty)
                {
                    Name2 = SecondTextToDisplay;
                    DrawWithTwoSTrings = true;
                }
                SetAllColours(0, 0, 0);

            }


            if (Index == 0)
            {
                IsOn = true;
            }
            else
            {
                IsOn = false;
            }

            scale = ImageScale;
            SetDisplayTimer();
        }


        /// <summary>
        /// Every showing lasts 1.5 seconds before its fade starts.
        /// </summary>
        private void SetDisplayTimer()
        {
            DisplayTimer = 1.5f;
        }

        /// <summary>
        /// Switches the entry off and re-arms its timer and a fade through SetAlpha for the next
        /// time it is switched on. Alpha does not advance while the entry is off, because
        /// UpdateColours only runs when IsOn is set.
        /// </summary>
        public void Deactivate()
        {
            IsOn = false;
            SetAlpha(true, 0.1f, 0, 1);
            SetDisplayTimer();
        }


        /// <summary>
        /// Used for entry 0 when the bubble restarts, giving it 2 seconds instead of 1.5.
        /// </summary>
        public void ActivateForFade()
        {
            IsOn = true;

            SetDisplayTimer();

            DisplayTimer += 0.5f;

        }

        /// <summary>
        /// Returns true once the timer has run out and fAlpha has reached fTargetAlpha, after which
        /// the entry has reset itself through Deactivate. StartDeactivation is true only on the
        /// pass that starts the fade, while fTargetAlpha was still nonzero.
        /// </summary>
        public bool UpdateSpeechBubbleContents(float DeltaTime, out bool StartDeactivation)
        {
            bool TimerComplete = false;
            StartDeactivation = false;

            if (IsOn)
            {
                DisplayTimer -= DeltaTime;

                UpdateColours(DeltaTime);

                if (DisplayTimer < 0)
                {

                    if (fTargetAlpha != 0)
                    {
                        SetAlpha(true, 0.3f, 1, 0);
                        StartDeactivation = true;
                    }

                    if (fAlpha == fTargetAlpha)
                    {
                        TimerComplete = true;

                        Deactivate();
                    }
                }
            }
            return TimerComplete;
        }


        public void DrawChracterSpeechBubbleContents(Vector2 WorldPositionIncludingOffset,
            float scalemultipliertodrawat,
            SpriteBatch pointspritebatchTopLayer,
            SpriteFont GameFont, Texture2D SpriteSheet, Texture2D OverWorldSheet, float ParentAlpha)

        {
            if (IsOn)
            {
                if (IsImageNotText)
                {
                    // Images sit at a fixed offset from the bubble anchor, 5 right and 21 up, with
                    // the upward part scaled by the vertical screen ratio. Their alpha is
                    // multiplied by the bubble's.
                    vLocation = WorldPositionIncludingOffset + new Vector2(5, -21 * Game1.ScreenRatioUpwardsMultiplier.Y);

                    if (UseSpriteSheet)
                    {
                        WorldOffsetDraw(pointspritebatchTopLayer, SpriteSheet, vLocation,
                              scalemultipliertodrawat * scale,
                              0,
                              true, DrawRect, fAlpha * ParentAlpha, GetColour());
                    }
                    else
                    {
                        WorldOffsetDraw(pointspritebatchTopLayer, OverWorldSheet, vLocation,
                                                             scalemultipliertodrawat * scale,
                                                             0,
                                                             true, DrawRect, fAlpha * ParentAlpha, GetColour());
                    }
                }
                else
                {

                    // Text is placed by converting the anchor through the world offset and scale,
                    // then moving it 10 right and raising it by 37 for two lines or 35 for one
                    // line, times the vertical ratio. Two lines sit 15 above and 15 below that
                    // point.
                    Vector2 TempPosition = (Game1.TranslateLocationToWorldOffsetandScale(WorldPositionIncludingOffset));
                    TempPosition.X += 10;
                    if (DrawWithTwoSTrings)
                    {
                        TempPosition.Y -= 37 * Game1.ScreenRatioUpwardsMultiplier.Y;
                        TextFunctions.DrawJustifiedText(Name, TextScale, TempPosition - new Vector2(0, 15), GetColour(), 1 * fAlpha * ParentAlpha, GameFont, pointspritebatchTopLayer, false, false);
                        TextFunctions.DrawJustifiedText(Name2, TextScale, TempPosition + new Vector2(0, 15), GetColour(), fAlpha * ParentAlpha, GameFont, pointspritebatchTopLayer, false, false);
                    }
                    else
                    {
                        TempPosition.Y -= 35 * Game1.ScreenRatioUpwardsMultiplier.Y;

                        TextFunctions.DrawJustifiedText(Name, TextScale, TempPosition, GetColour(), fAlpha * ParentAlpha, GameFont, pointspritebatchTopLayer, false, false);
                    }


                }
            }
        }
    }
}
