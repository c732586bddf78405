/*
 * Steps a zoom level on each tap release and writes it to the target scale: 0.5, 1, 2, 4, 6, 8,
 * and then 10 exceeds 9 and wraps back to 0.5. The constructor's value of 2 replaces the field's
 * initial 3.
 */
using Microsoft.Xna.Framework;
using PrilaTro;

namespace PrilaTro.StickerCollectionScreen
{
    class CameraZoomHandler
    {



        float CurrentZoomLevel = 3;



        public CameraZoomHandler()
        {

            CurrentZoomLevel = 2;

        }


        public void Updaterev_CameraZoomHandler(Vector2[] MultiTouchReleaseTapArray)
        {





            // Slot 0 with X >= 0 counts as a released tap.
            if (MultiTouchReleaseTapArray[0].X >= 0)
            {



                if (CurrentZoomLevel == .5f)
                {
                    CurrentZoomLevel = 1;
                }

                else if (CurrentZoomLevel == 1)
                {
                    CurrentZoomLevel = 2;

                }

                else
                {
                    CurrentZoomLevel += 2;
                }


                if (CurrentZoomLevel > 9)
                {
                    CurrentZoomLevel = .5f;
                }



                Game1.TargetWorldOriginandScale.Z = CurrentZoomLevel;
            }
        }

    }
}
