/*
 * Turns a two-finger pinch into a camera scale. On the first two-finger frame it records the
 * finger distance as a baseline. Each later frame scales the change in distance by the current
 * zoom, divides it by 110, adds it to the current scale, clamps the result to [minScale, maxScale]
 * and sends it to Game1.SetWorldOriginAndScale. Target X and Y are kept. Fewer than two fingers
 * resets the state, while three or more leave it untouched.
 */
using Microsoft.Xna.Framework;

using PrilaTro;

namespace PrilaTro.StickerCollectionScreen
{
    class CameraPinchHandler
    {


        float pinchDifference;
        float initialPinchDifference;
        float amtToScale;

        float minScale;
        float maxScale;

        float magnitudeLastFrame;
        float magnitudeCurFrame;

        bool isPinching;

        Vector2 origZoomOrigin = Game1.ZoomOrigin;
        Vector2 zoomOrigin = Vector2.Zero;
        /// <summary>
        /// A zoomOrigin that is zero or negative means there is no anchor, which is reported as
        /// this far off-screen point.
        /// </summary>
        Vector2 offScreenVector = new Vector2(-10000, -10000);


        public CameraPinchHandler(float minimumScale, float maximumScale)
        {

            // update the minScale, maxScale for current screens
            minScale = minimumScale;
            maxScale = maximumScale;

        }

        /// <summary>
        /// The inequalities are strict, so a target exactly on an edge counts as outside; note that
        /// BtmRight is the first parameter.
        /// </summary>
        public bool checkIfCameraWithinBounds(Vector2 BtmRight, Vector2 TopLeft)
        {
            if (Game1.TargetWorldOriginandScale.X < BtmRight.X && Game1.TargetWorldOriginandScale.Y < BtmRight.Y &&
               Game1.TargetWorldOriginandScale.X > TopLeft.X && Game1.TargetWorldOriginandScale.Y > TopLeft.Y)
            {

                return true;
            }



            return false;
        }

         public Vector2 TranslateToStickerPagePos(Vector2 position)
        {
            Vector2 translatedLocation = Game1.TranslateInputToWorldOffsetandScale(position);

            // Subtracts the zoom origin's Y, scaled by the current zoom, from the translated world
            // position.
            translatedLocation.Y -=  Game1.ZoomOrigin.Y * Game1.WorldOriginandScale.Z;
           

            return translatedLocation;
        }


        public void UpdateZoom(Vector2[] MultiTouchLocations, int numOfFingers, ref Vector2 anchorFromPinch, Vector2 TopLeft, Vector2 BtmRight)
        {









            // Pinch to zoom the windo
            if (numOfFingers < 2)
            {
                // Resetting here makes the next two-finger frame take a fresh baseline, so the
                // jump in distance between separate touches is not read as a pinch.
                isPinching = false;
                magnitudeLastFrame = 0;
                magnitudeCurFrame = 0;
                pinchDifference = 0;
                initialPinchDifference = 0;







            }
            else if (numOfFingers == 2)
            {

                // first pinch frame
                if (!isPinching)
                {
                    // Recording the baseline on the first frame makes that frame's difference 0.
                    magnitudeLastFrame = Vector2.Distance(MultiTouchLocations[0], MultiTouchLocations[1]);
                    isPinching = true;


                }

                if (isPinching)
                {

                    // No scaling happens while the current scale is outside the allowed range.
                    if (Game1.WorldOriginandScale.Z >= minScale && Game1.WorldOriginandScale.Z <= maxScale)
                    {

                     

                        magnitudeCurFrame = Vector2.Distance(MultiTouchLocations[0], MultiTouchLocations[1]);



                        pinchDifference = magnitudeCurFrame - magnitudeLastFrame;

                        // Example: fingers spread by 22 px at scale 2 give 44, then 44 / 110 =
                        // 0.4, so the new scale is 2.4.
                        pinchDifference *= Game1.WorldOriginandScale.Z;

                        // The baseline moves to this frame's distance unless the scaled difference
                        // equals last frame's; with still fingers both are 0 and the baseline is
                        // kept.
                        if (pinchDifference != initialPinchDifference)
                        {
                            magnitudeLastFrame = magnitudeCurFrame;
                        }



                        float maxPossibleScrollOff = 110;



                        amtToScale = Game1.WorldOriginandScale.Z + (pinchDifference / maxPossibleScrollOff);


                        amtToScale = MathHelper.Clamp(amtToScale, minScale, maxScale);








                        initialPinchDifference = pinchDifference;

                        // The camera eases from its current state toward the same X and Y with the
                        // new scale, at speed 18.
                        Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(Game1.TargetWorldOriginandScale.X, Game1.TargetWorldOriginandScale.Y, amtToScale), 18f);




                    }

                    if (zoomOrigin.X > 0 && zoomOrigin.Y > 0)
                    {
                        anchorFromPinch = zoomOrigin;

                    }
                    else
                    {
                        anchorFromPinch = offScreenVector;
                    }

                }
            }



        }


    }




}
