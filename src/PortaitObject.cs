/*
 * A GameObject that eases its position and scale toward targets on each update. ScreenLocation is
 * its home position, and SetUpLerp prepares a slide on or off screen from the top or the bottom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro
{
    class PortaitObject : GameObject
    {

        public float LerpTimer;
        public Vector2 TargetLocation;

        private float Easein;
        private float EaseOut;


        public Vector2 ScreenLocation;
        public float TargetScale;

        public PortaitObject(Vector2 location, float Scale)
        {
            vLocation = location;
            ScreenLocation = location;
            TargetLocation = location;
            scale = Scale;
            TargetScale = scale;
        }

        public void SetUpLerp(bool LerpFromBottom, bool LerpFromTop, bool LerpOnToScreen)
        {

            // Starts from the home position; bottom takes priority when both flags are set.
            // Sliding on moves the current location off screen, to Y 1000 or -220, and keeps the
            // target at home. Sliding off keeps the current location and sets the target off
            // screen instead.
            TargetLocation = ScreenLocation;
            LerpTimer = 0;


            if (LerpFromBottom)
            {
                if (LerpOnToScreen)
                {
                    vLocation = new Vector2(TargetLocation.X, 1000);

                }
                else
                {
                    TargetLocation = new Vector2(TargetLocation.X, 1000);
                }
            }
            else if (LerpFromTop)
            {
                if (LerpOnToScreen)
                {
                    vLocation = new Vector2(TargetLocation.X, -220);

                }
                else
                {
                    TargetLocation = new Vector2(TargetLocation.X, -220);
                }
            }



        }


        /// <summary>
        /// Leaves LerpTimer unchanged, unlike SetUpLerp.
        /// </summary>
        public void LerpToSpecificPoint(Vector2 newTargetPosition, float NewTargetScale)
        {
            TargetLocation = newTargetPosition;
            TargetScale = NewTargetScale;
        }

        public void UpdateablePortraitObject(float DeltaTime)
        {
            EaseOut = 0.6f;
            Easein = 0.6f;




            // Position and scale are packed into one Vector3, so a single LerpVector3 call eases
            // all three at three times the frame time. Updates stop only when the values exactly
            // equal the target.
            if ((vLocation != TargetLocation) || scale != TargetScale)
            {

                Vector3 StartVec = new Vector3(vLocation.X, vLocation.Y, scale);
                Vector3 EndVec = new Vector3(TargetLocation.X, TargetLocation.Y, TargetScale);

                MathStuff.LerpVector3(DeltaTime * 3, EaseOut, Easein, ref LerpTimer, EndVec, ref StartVec);


                scale = StartVec.Z;

                vLocation = new Vector2(StartVec.X, StartVec.Y);


            }
        }

        public void DrawPortraitObject()
        {

        }
    }
}
