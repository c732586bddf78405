/*
 * Drives the sticker album camera. Each update counts the touching fingers, lets the pinch handler
 * change the zoom, adds the drag handler's pan offset to Game1's target position, and then clamps
 * that target to the page bounds. The camera state lives in Game1.WorldOriginandScale (current)
 * and TargetWorldOriginandScale (target), with Z as the scale. TopLeft and BottomRight are static
 * page bounds shared by all instances. Input is ignored while a sticker reveal, the info screen or
 * trade-up is active.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.StickerCollectionScreen.Info;
using PrilaTro.StickerCollectionScreen.TradeUp;

namespace PrilaTro.StickerCollectionScreen
{
    class CameraHandler
    {

        StickerDragHandler draghandler;
        CameraZoomHandler zoomhandler;
        CameraPinchHandler pinchHandler;

        internal Vector2 origGameZoom = Game1.ZoomOrigin;

        internal bool isOutOfWorldBounds = false;

        int counter = 0;

        /// <summary>
        /// The pinch handler writes this on two-finger frames, and it is passed on to the drag
        /// handler.
        /// </summary>
        Vector2 anchorFromPinch = Vector2.Zero;





        public CameraHandler(Vector3 WorldOrigin, Vector3 WorldTarget, float lerpSpeed)
        {
            Game1.SetWorldOriginAndScale(WorldOrigin, WorldTarget, lerpSpeed);




            draghandler = new StickerDragHandler();
            // The minimum pinch scale is the reference width over the page's right edge, for
            // example 1024 / 2048 = 0.5, and the maximum is 9. BottomRight must therefore be set
            // before construction; with 0 the float division gives infinity.
            pinchHandler = new CameraPinchHandler((Game1.ReferenceScreenRes.X / BottomRight.X), 9);
        }


        internal static Vector2 TopLeft = Vector2.Zero;
        internal static Vector2 BottomRight = Vector2.Zero;





        internal static Vector2 screenBounds = Vector2.Zero;
        public Vector2 getScreenBounds()
        {
            // The result is ZoomOrigin plus half the reference resolution, for example (0,0) +
            // (1024,768)/2 = (512,384).
            screenBounds = new Vector2(Game1.ZoomOrigin.X + (Game1.ReferenceScreenRes.X / 2f), Game1.ZoomOrigin.Y + (Game1.ReferenceScreenRes.Y / 2f));



            return screenBounds;

        }



        public void keepCameraWithinStickerPage(Vector2 screenBounds, Vector2 TopLeft, Vector2 BottomRight)
        {



            // get my topLeft and bottomBounds
            Vector2 curPos = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);

            // This is the view's world-space half extent: with bounds (512,384) at scale 2 it is
            // (128,96).
            Vector2 offset = (screenBounds / 2f) / Game1.WorldOriginandScale.Z;






            // get camera's frame
            Vector2 curCameraFrame = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);




            Vector2 camera_TopLeft = curCameraFrame - offset;
            Vector2 camera_BtmRight = curCameraFrame + offset;

            // Each limit is one page corner moved by the half extent; the target position is
            // clamped between these two values.
            Vector2 TopLeftCurPos_OFFSET = BottomRight - offset;
            Vector2 BottomRightCurPos_OFFSET = TopLeft + offset;

            float screenBoundsHeight = BottomRight.Y - TopLeft.Y;

            float cameraFrameHeight = camera_BtmRight.Y - camera_TopLeft.Y;




            System.Console.WriteLine("Current pos is " + curCameraFrame);
            System.Console.WriteLine("TopLeft is " + (BottomRightCurPos_OFFSET.Y - 15));
            System.Console.WriteLine("BottomRight is " + (TopLeftCurPos_OFFSET.Y + 30));


            // When the view is shorter than the page the clamp uses the negated range, otherwise
            // the plain range, with extra allowances of 30 and 15 at the ends.
            if (cameraFrameHeight < screenBoundsHeight)
            {
                Game1.TargetWorldOriginandScale.Y = MathHelper.Clamp(Game1.TargetWorldOriginandScale.Y, -(TopLeftCurPos_OFFSET.Y + 30), -(BottomRightCurPos_OFFSET.Y - 15));
            }
            else
            {
                Game1.TargetWorldOriginandScale.Y = MathHelper.Clamp(Game1.TargetWorldOriginandScale.Y, TopLeftCurPos_OFFSET.Y + 30, BottomRightCurPos_OFFSET.Y - 15);
            }


            // Horizontal limits are pulled in by 5 at each side.
            Game1.TargetWorldOriginandScale.X = MathHelper.Clamp(Game1.TargetWorldOriginandScale.X, BottomRightCurPos_OFFSET.X + 5, TopLeftCurPos_OFFSET.X - 5);


        }


        public void UpdateCameraHandler(float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] ReleaseTapArray, Vector2[] MultTouchTouchLocations)
        {

            int numOfFingers = 0;
            for (int i = 0; i < MultTouchTouchLocations.Length; i++)
            {
                // A slot counts as a finger only when both coordinates are above 0, so a touch at
                // x = 0 or y = 0 is not counted.
                if (MultTouchTouchLocations[i].X > 0 && MultTouchTouchLocations[i].Y > 0)
                {
                    numOfFingers++;

                }
            }

            
            if (!rev_NewStickersController.StickerRevalActive && !InfoController.InfoScreenActive && !TradeUpController.TradeUpIsActive)
            {
            

                // Zoom is applied before the drag, so the drag divides by the scale updated this
                // frame.
                pinchHandler.UpdateZoom(MultTouchTouchLocations, numOfFingers, ref anchorFromPinch, TopLeft, BottomRight);


                // set up the drag to goto the edge
                draghandler.UpdateDrag(DragActive, DragVectorThisFrame, DeltaTime, TopLeft, BottomRight, anchorFromPinch);




                Vector2 centerDifference = anchorFromPinch - new Vector2(Game1.TargetWorldOriginandScale.X, Game1.TargetWorldOriginandScale.Y);


                // Only X and Y get the drag offset and Z is kept, so the pinch zoom stands.
                // Clamping runs afterwards, so it bounds the final target.
                Game1.TargetWorldOriginandScale = new Vector3(Game1.TargetWorldOriginandScale.X + draghandler.OffsetThisFrame.X, Game1.TargetWorldOriginandScale.Y + draghandler.OffsetThisFrame.Y, Game1.TargetWorldOriginandScale.Z);
                keepCameraWithinStickerPage(getScreenBounds(), TopLeft, BottomRight);

                

            }

        }












    }
}
