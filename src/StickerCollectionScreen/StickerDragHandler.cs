/*
 * Turns drag input into a per-frame pan offset with momentum and a spring at the edges. While
 * dragging, the offset follows the finger, divided by the scale. On release the last drag vector
 * is cut to 40%, then applied every frame and multiplied by a friction of 0.92. A touch without a
 * drag stops the momentum. UpdateSpring then passes each axis through SpringDrag within the window
 * inset by 96 and 64, and weakens momentum on any axis the spring changed. CameraHandler adds
 * OffsetThisFrame to the camera target.
 */
using Microsoft.Xna.Framework;


namespace PrilaTro.StickerCollectionScreen
{
    internal class StickerDragHandler : GameObject
    {
        Vector2 DragVectorLastFrame;
        float Friction;
        public Vector2 TotalOffset;
        public Vector2 OffsetThisFrame;
        bool DragWasActiveLastFrame;


        float tempScale;
        float XOffset;
        float YOffset;

        public StickerDragHandler()
        {
            // Starting as true sends the first frame without a drag through the release branch,
            // with a zero vector.
            DragWasActiveLastFrame = true;
            TotalOffset = Vector2.Zero;
            Friction = .92f;
            OffsetThisFrame = Vector2.Zero;

        }


        public void UpdateDrag(bool DragActive, Vector2 DragVectorThisFrame, float DeltaTime, Vector2 WindowTopLeft, Vector2 WindowBottomRight, Vector2 anchorFromPinch)
        {

            bool anyTouch = false;
            if (!DragActive)
            {
                for (int i = 0; i < Game1.MultTouchTouchLocations.Length; i++)
                {
                    // Any slot with X >= 0 counts as a touch, which is a looser test than
                    // CameraHandler's finger count.
                    if (Game1.MultTouchTouchLocations[i].X >= 0)
                    {
                        anyTouch = true;
                    }
                }
            }


            if (DragActive)
            {
                DragWasActiveLastFrame = true;
                DragVectorLastFrame = DragVectorThisFrame;
                // Example: a 20 px drag at scale 2 moves the view by -10 world units.
                OffsetThisFrame = -(DragVectorThisFrame / (Game1.WorldOriginandScale.Z));
                TotalOffset += OffsetThisFrame;
            }
            else if (DragWasActiveLastFrame)
            {
                DragWasActiveLastFrame = false;
                // Release example: (20,0) becomes (8,0), which at scale 2 gives an offset of -4
                // this frame.
                DragVectorLastFrame *= 0.4f;
                UpdateDragMomentum(DeltaTime);
            }
            else if (anyTouch)
            {
                DragVectorLastFrame = Vector2.Zero;
            }
            else
            {
                // Momentum decays by 0.92 per frame; after 28 frames about 10% is left.
                UpdateDragMomentum(DeltaTime);
            }
            UpdateSpring(WindowTopLeft, WindowBottomRight, DragActive);

        }





        void UpdateDragMomentum(float DeltaTime)
        {
            // Momentum divides by the target scale, while dragging uses the current scale.
            OffsetThisFrame = -DragVectorLastFrame / Game1.TargetWorldOriginandScale.Z;
            TotalOffset += OffsetThisFrame;
            DragVectorLastFrame *= Friction;
        }

        float InverseLerp(float val1Min, float val1Max, float val2Min, float val2Max, float value, bool useSecond)
        {
            float range1 = val1Max - val1Min;
            float range2 = val2Max - val2Min;
            // The result is val2Max minus value times range2/range1, clamped to [val2Min,
            // val2Max]. For ranges 0–10 and 0–1 with value 3, that is 1 - 0.3 = 0.7. If range1 is
            // 0, the division gives infinity.
            float ratio = range2 / range1;
            float alpha = value * ratio;
            float result = val2Max - alpha;

            if (result <= val2Min)
                result = val2Min;
            else if (result >= val2Max)
                result = val2Max;


            return result;
        }






        void UpdateSpring(Vector2 WindowTopLeft, Vector2 WindowBottomRight, bool DragActive)
        {

            // The spring's scale input shrinks as zoom grows: 300 / 2 = 150.
            tempScale = 300 / Game1.WorldOriginandScale.Z;
            XOffset = 96;
            YOffset = 64;








            bool usingMovementVector = DragActive;



            // The spring treats movement as active while dragging or while momentum is longer than
            // 0.5.
            if (DragVectorLastFrame.Length() > 0.5f)
                usingMovementVector = true;



            Vector2 offsetVector = OffsetThisFrame;
            OffsetThisFrame.X = SpringDrag.UpdateSpringyDrag(usingMovementVector, offsetVector.X, tempScale, WindowTopLeft.X + XOffset, WindowBottomRight.X - XOffset, Game1.TargetWorldOriginandScale.X, false);
            OffsetThisFrame.Y = SpringDrag.UpdateSpringyDrag(usingMovementVector, offsetVector.Y, tempScale, WindowTopLeft.Y + YOffset, WindowBottomRight.Y - YOffset, Game1.TargetWorldOriginandScale.Y, false);


            // When the spring changed an axis, that axis's momentum is cut to 80%, so it fades out
            // against an edge.
            if (OffsetThisFrame.X != offsetVector.X)
            {
                DragVectorLastFrame.X *= .8f;

            }
            if (OffsetThisFrame.Y != offsetVector.Y)
            {

                DragVectorLastFrame.Y *= .8f;

            }



        }
    }
}
