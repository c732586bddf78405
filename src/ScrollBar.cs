/*
 * Vertical scroll bar for a list of items: a thin track from a top-middle point down to a bottom
 * Y, and a handle the player drags along it. Dragging moves the handle by the finger's vertical
 * movement, clamped to the track. The handle's place becomes
 * OffsetForInputsAndDrawingOfScrolledObjects, which runs from 0 with the handle at the top to
 * minus the scrollable distance at the bottom. SetDoNotDraw then recomputes cut-off and fade
 * heights in unscrolled item coordinates. Callers read these directly, or through
 * GetAlphaFromFadeOutArea, to hide or fade items near the track ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro
{
    public class ScrollBar : GameObject
    {
        GameObject SliderHandle;
        float FadeInDelay;
        /// <summary>
        /// Same X as the track top. Its Y is the track's bottom end and the lowest point the handle
        /// can reach.
        /// </summary>
        Vector2 SliderLineAbsoluteBottom;
        float PhysicalHeightOfItemsToBeScrolled_Length;
        /// <summary>
        /// True from the frame a touch starts a drag until the first frame with no touch whose X is
        /// above 0.
        /// </summary>
        bool DragActive;
        float SegmentHeight;
        Vector2 DragPositionLastFrame;
        /// <summary>
        /// Vertical shift to apply to the scrolled items: 0 at the top and negative as the handle
        /// goes down. X is never changed here.
        /// </summary>
        public Vector2 OffsetForInputsAndDrawingOfScrolledObjects;

        /// <summary>
        /// Extra distance added to the top cut-off. It takes effect only the next time SetDoNotDraw
        /// runs.
        /// </summary>
        public float DoNotDrawAbove_Offset;
        public float DoNotDrawItemsAboveThisHeight;
        public float AlphaItemsAboveThisHeight;
        public float DoNotDrawItemsBelowThisHeight;
        public float AlphaItemsBelowThisHeight;
        float FadeOutWidth;
        public ScrollBar(Vector2 TopMiddle, float Bottom, float PhysicalHeightOfItemsToBeScrolled, int NumberOfObjectsVertically, float fadeoutwidth)
        {
            FadeOutWidth = fadeoutwidth;
            OffsetForInputsAndDrawingOfScrolledObjects = Vector2.Zero;
            vLocation = TopMiddle;

            SliderLineAbsoluteBottom = vLocation;
            SliderLineAbsoluteBottom.Y = Bottom;

            PhysicalHeightOfItemsToBeScrolled_Length = PhysicalHeightOfItemsToBeScrolled;
            // The stored length is the content height minus the track height, which is the
            // distance the items can actually travel. With content 1000 and a track from 100 to
            // 500, it is 600.
            PhysicalHeightOfItemsToBeScrolled_Length -= (Bottom - TopMiddle.Y);
            SegmentHeight = (Bottom - TopMiddle.X);
            SegmentHeight = SegmentHeight / (NumberOfObjectsVertically);

            SliderHandle = new GameObject();
            SliderHandle.DrawtoRectangle = true;
            SliderHandle.DrawRect = new Rectangle(0+193, 31, (12)-3, 14-9);
            SliderHandle.scale = 3;
            SliderHandle.vLocation = vLocation;
            SliderHandle.SetDrawOriginToCentre();
            DrawtoRectangle = true;
            DrawRect = Game1.WhitePixelRect;
            DrawOrigin = new Vector2(0.5f, 0);
            scale = 3;
            SetAlpha(false, 0, 0.5f, 0.5f);
            // Called once here so the cut-off heights are valid before the first drag.
            SetDoNotDraw();
        }

        public void SetDoNotDraw()
        {
            // All four heights are track positions minus the current offset, which puts them in
            // the items' unscrolled coordinates. With top 100, bottom 500, offset -300 and no
            // extra offset, the top cut-off is 400 and the bottom one is 800.
            DoNotDrawItemsAboveThisHeight = DoNotDrawAbove_Offset + (vLocation.Y-OffsetForInputsAndDrawingOfScrolledObjects.Y);
            // The top fade ends FadeOutWidth below the top cut-off; items between the cut-off and
            // this height are partly transparent.
            AlphaItemsAboveThisHeight = DoNotDrawAbove_Offset + (DoNotDrawItemsAboveThisHeight+FadeOutWidth);
            DoNotDrawItemsBelowThisHeight = SliderLineAbsoluteBottom.Y-OffsetForInputsAndDrawingOfScrolledObjects.Y;
            // Likewise, the bottom fade starts FadeOutWidth above the bottom cut-off.
            AlphaItemsBelowThisHeight = DoNotDrawItemsBelowThisHeight-FadeOutWidth;
        }
        public float GetAlphaFromFadeOutArea(Vector2 Location)
        {
            float RValue = GetAlphaFromFadeOutArea(Location, 1, 1);
            
            return RValue;

        }

        /// <summary>
        /// Returns 1 in the middle band and when the bar is inactive. Across a fade band it falls
        /// linearly to 0, over a width of FadeOutWidth times the given multiplier. The result is
        /// not clamped, so points past the band give values below 0.
        /// </summary>
        public float GetAlphaFromFadeOutArea(Vector2 Location,float ultiplyBottomWidthByThis, float MultiPlyTopWidthByThis)
        {
            float RValue = 1;
            if (bActive)
            {
                //bottom
                if (Location.Y > AlphaItemsBelowThisHeight)
                {
                    // Example: with a fade width of 50 and AlphaItemsBelowThisHeight at 750, an
                    // item at 775 is halfway through the band, giving 1 - 25/50 = 0.5.
                    RValue = Location.Y - AlphaItemsBelowThisHeight;
                    RValue /= FadeOutWidth * ultiplyBottomWidthByThis;
                    RValue = 1 - RValue;
                }
                // top
                else if (Location.Y < AlphaItemsAboveThisHeight)
                {
                    float distancefromAlpha = AlphaItemsAboveThisHeight - Location.Y;
                    distancefromAlpha /= MultiPlyTopWidthByThis*FadeOutWidth;
                    RValue = 1-distancefromAlpha;
                }

            }

            return RValue;
        }
        public void UpdateScrollBar(float DeltaTime)
        {
            
            if (bActive)
            {

                // UpdateColours is not called for the bar or the handle until FadeInDelay has run
                // out.
                if (FadeInDelay > 0)
                {
                    FadeInDelay -= DeltaTime;
                }
                else
                {
                    SliderHandle.UpdateColours(DeltaTime);
                    UpdateColours(DeltaTime);
                }

                bool touchloved = false;
                if (DragActive==false)
                {
                    for (int t = 0; t < Game1.MultTouchTouchLocations.Length; t++)
                    {
                        // A drag can only start from a touch inside the handle's collision box.
                        // Touches with an X of 0 or less count as absent.
                        if (Game1.MultTouchTouchLocations[t].X>0 && touchloved == false && MathStuff.CheckPointCollision(true,SliderHandle.vLocation, SliderHandle.scale*4, SliderHandle.DrawRect.Width, SliderHandle.DrawRect.Height, Game1.MultTouchTouchLocations[t]))
                        {
                            touchloved = true;
                            DragActive = true;
                            DragPositionLastFrame = Game1.MultTouchTouchLocations[t];
                        }
                    }
                }
                else
                {
                    bool DragStillActive = false;
                    bool OutOfBoundsUp = false;
                    for (int t = 0; t < Game1.MultTouchTouchLocations.Length; t++)
                    {
                        // The first present touch drives the drag each frame, whichever finger it
                        // is.
                        if (DragStillActive == false  && Game1.MultTouchTouchLocations[t].X > 0)
                        {
                            DragStillActive = true;

                            Vector2 PreDrag_mLocal = SliderHandle.vLocation;
                            // The handle moves by the finger's change in Y since the last frame,
                            // then is clamped between the track's top and bottom.
                            SliderHandle.vLocation.Y -= (DragPositionLastFrame.Y - Game1.MultTouchTouchLocations[t].Y);
                            DragPositionLastFrame.Y = Game1.MultTouchTouchLocations[t].Y;
                            if (SliderHandle.vLocation.Y > SliderLineAbsoluteBottom.Y)
                            {
                                SliderHandle.vLocation.Y = SliderLineAbsoluteBottom.Y;
                            }
                            else if (SliderHandle.vLocation.Y < vLocation.Y)
                            {
                                SliderHandle.vLocation.Y = vLocation.Y;
                            }

                            // Offset = -(1 - (bottom - handle) / (bottom - top)) * scroll length.
                            // With top 100, bottom 500, handle at 300 and length 600, this gives
                            // -(1 - 0.5) * 600 = -300.
                            OffsetForInputsAndDrawingOfScrolledObjects.Y = (SliderLineAbsoluteBottom.Y - SliderHandle.vLocation.Y);
                            OffsetForInputsAndDrawingOfScrolledObjects.Y /= (SliderLineAbsoluteBottom.Y - vLocation.Y); // is opposite
                            OffsetForInputsAndDrawingOfScrolledObjects.Y = 1-OffsetForInputsAndDrawingOfScrolledObjects.Y;
                            OffsetForInputsAndDrawingOfScrolledObjects.Y *= -PhysicalHeightOfItemsToBeScrolled_Length;
                            SetDoNotDraw();

                        }

                    }
                    // Lifting every finger ends the drag; the handle and the offset stay where
                    // they were left.
                    if (DragStillActive == false)
                    {
                        DragActive = false;
                    }
                }

            }
            
            

        }

        /// <summary>
        /// Same as the other overload, except that a drag may start from any touch in the left 80%
        /// of the reference width rather than on the handle. The boolean is not read and only
        /// selects this overload.
        /// </summary>
        public void UpdateScrollBar(float DeltaTime, bool scrollingWithoutActuallyTouchingTheScrollbarCauseThisIsMagic)
        {

            if (bActive)
            {

                if (FadeInDelay > 0)
                {
                    FadeInDelay -= DeltaTime;
                }
                else
                {
                    SliderHandle.UpdateColours(DeltaTime);
                    UpdateColours(DeltaTime);
                }

                bool touchloved = false;
                if (DragActive == false)
                {
                    for (int t = 0; t < Game1.MultTouchTouchLocations.Length; t++)
                    {
                        if (Game1.MultTouchTouchLocations[t].X > 0 && touchloved == false && Game1.MultTouchTouchLocations[t].X > 0 && Game1.MultTouchTouchLocations[t].X<0.8f*Game1.ReferenceScreenRes.X)
                        {
                            // Once started this way, the handle still moves by the finger's Y
                            // change, so dragging anywhere in that area scrolls as if the handle
                            // were held.
                            touchloved = true;
                            DragActive = true;
                            DragPositionLastFrame = Game1.MultTouchTouchLocations[t];
                        }
                    }
                }
                else
                {
                    bool DragStillActive = false;
                    bool OutOfBoundsUp = false;
                    for (int t = 0; t < Game1.MultTouchTouchLocations.Length; t++)
                    {
                        if (DragStillActive == false && Game1.MultTouchTouchLocations[t].X > 0)
                        {
                            DragStillActive = true;

                            Vector2 PreDrag_mLocal = SliderHandle.vLocation;
                            SliderHandle.vLocation.Y -= (DragPositionLastFrame.Y - Game1.MultTouchTouchLocations[t].Y);
                            DragPositionLastFrame.Y = Game1.MultTouchTouchLocations[t].Y;
                            if (SliderHandle.vLocation.Y > SliderLineAbsoluteBottom.Y)
                            {
                                SliderHandle.vLocation.Y = SliderLineAbsoluteBottom.Y;
                            }
                            else if (SliderHandle.vLocation.Y < vLocation.Y)
                            {
                                SliderHandle.vLocation.Y = vLocation.Y;
                            }

                            OffsetForInputsAndDrawingOfScrolledObjects.Y = (SliderLineAbsoluteBottom.Y - SliderHandle.vLocation.Y);
                            OffsetForInputsAndDrawingOfScrolledObjects.Y /= (SliderLineAbsoluteBottom.Y - vLocation.Y); // is opposite
                            OffsetForInputsAndDrawingOfScrolledObjects.Y = 1 - OffsetForInputsAndDrawingOfScrolledObjects.Y;
                            OffsetForInputsAndDrawingOfScrolledObjects.Y *= -PhysicalHeightOfItemsToBeScrolled_Length;
                            SetDoNotDraw();

                        }

                    }
                    if (DragStillActive == false)
                    {
                        DragActive = false;
                    }
                }

            }



        }
        /// <summary>
        /// Passing false does nothing. Passing true resets the alpha of both the bar and the handle
        /// and holds their colour updates for half a second, which UpdateScrollBar counts down.
        /// </summary>
        public void FadeIn(bool fadein)
        {
            if (fadein)
            {
                FadeInDelay = 0.5f;
                SetAlpha(false, 1f, 0, 1f);
                SliderHandle.SetAlpha(false, 1f, 0, 1f);
            }
        }
        public void DrawScrollBar(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            if (bActive)
            {



                // The track is drawn with a scale of (scale, track length), stretching DrawRect
                // over the whole track from the top-middle point.
                Draw(pointspritebatch, HUDSheet, Offset + vLocation, new Vector2(scale, SliderLineAbsoluteBottom.Y - vLocation.Y), 0, true, DrawRect, fAlpha, GetColour());
                // Offset shifts only the drawing. The touch tests in UpdateScrollBar use unshifted
                // positions, so a non-zero Offset draws the handle away from where it can be
                // grabbed.
                SliderHandle.Draw(pointspritebatch, HUDSheet, SliderHandle.vLocation + Offset, SliderHandle.scale, 0, true);
                
                
            }
            
        }

    }
}
