using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

namespace PrilaTro
{
    /// <summary>
    /// Only the most basic dice. it allows us to lerp a basic version of a dice between two point. this is used to show the transition from one dice type to another.
    /// it exists because lerping full dice would be too labour intensive, and lerping highlighted dice would take too long.
    /// The dice layers need to be lerped seperately from one another to do this properly.
    /// </summary>
    class CustomizeDice_TemporaryVisualLerpingDice : GameObject
    { 
       private Lerp_OffsetManager lerpoffsetmanager;

        public CustomizeDice_TemporaryVisualLerpingDice() // Set up Data
        {
            lerpoffsetmanager = new Lerp_OffsetManager(); //new class
        }

        public bool SetUpNewLerpingDice(Dice Origindice, Dice TargetDice) //lerp dice from origin to target
        {          
            bool StartedLerping = false;
            // Returns false without touching state while a lerp is running, so a new request is
            // dropped rather than queued.
            if (bActive == false) // if we're currently lerping something, and the player triggers a new lerping event, just forget about it.
            {
                StartedLerping = true;
                DrawtoRectangle = true;

                // Uses the target dice's sprite from the start, so only position, scale and colour
                // change during the move.
                DrawRect = TargetDice.DrawRect;

                SetAllColours(Origindice.fRed, Origindice.fGreen, Origindice.fBlue); //colour
                scale = Origindice.scale;

                // Z carries the scale, so position and size are lerped together from the origin
                // dice to the target dice.
                lerpoffsetmanager.LerpOnScreenToTargetPointZero(new Microsoft.Xna.Framework.Vector3(Origindice.vLocation.X, Origindice.vLocation.Y, Origindice.scale)); //start at origin
                lerpoffsetmanager.LerpToSpecificPoint(new Microsoft.Xna.Framework.Vector3(TargetDice.vLocation.X, TargetDice.vLocation.Y, TargetDice.scale)); //lerp to target

                bActive = true;

                SetDrawOriginToCentre();
                lerpoffsetmanager.SetLerpSpeed(2);

                // Copies the start offset straight away so the first draw is not at the old
                // location and scale.
                CopyScale(); //vlocation and scale start in the wrong place.
            }
            return StartedLerping;
        }

        public void UpdateVisualLerpDice(float DeltaTime) // update per frame logic
        {
            if(bActive == true)
            {
                UpdateColours(DeltaTime);
                lerpoffsetmanager.UpdateLerp(DeltaTime);

                if (lerpoffsetmanager.IsLerpComplete() == true)
                {
                    bActive = false;
                }
                // Still copied on the frame the lerp completes so the final state is the exact
                // target.
                CopyScale();
            }
        }

        /// <summary>
        /// Link the offset manager to the visual lerptiondice
        /// </summary>
        private void CopyScale() 
        {
            scale = lerpoffsetmanager.Offset.Z;
            vLocation = new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y);
        }

        public void DrawVisualLerpDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (bActive == true)
            {
                Draw(pointspritebatch, SpriteSheet);
            }
        }

    }
}
