/*
 * Moves a HUD frame between a hidden offset and zero by easing Offset toward TargetHUDOffset each
 * frame. SetCustomOffset, also reached through both SetUpForSelectableDice calls, sets the hidden
 * offset and snaps the target and Offset to it. BeginLerp sets the direction, and UpdateLerp then
 * steps Offset through MathStuff.LerpVector. Asking to hide a frame whose target is already hidden
 * nudges Offset off that target, so UpdateLerp has work to do again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Contains all the data to deal with  for the player kickoff screen kickoff animation
    /// </summary>
    internal class Customization_DiceHudOffsetManager
    {
        bool DiceTransitionActive;//allows the game to see if the dice pbbs are transitioning
        
        private Vector2 OffscreenYValue=new Vector2(0,200);//where the MBBs start
        
        public Vector2 TargetHUDOffset;
        public Vector2 Offset;

        /// <summary>
        /// Ease progress passed by reference to MathStuff.LerpVector, cleared only when BeginLerp
        /// changes the target.
        /// </summary>
        private float LerpTimer;

        public float LerpSpeedMultiplier;


        public Customization_DiceHudOffsetManager()
        {
            TargetHUDOffset = OffscreenYValue;
            Offset = TargetHUDOffset;

            LerpSpeedMultiplier = 1f;
        }
        /// <summary>
        /// Set up the  pbb locations so they work in the selectable dice screen
        /// </summary>
        public void SetUpForSelectableDice()
        {
            SetCustomOffset(new Vector2(0,-530));
            
        }
        public void SetUpForSelectableDice_Hero()
        {
            SetCustomOffset(new Vector2(-200,0));
        }
        public void SetCustomOffset(Vector2 TGTOffset)
        {
            OffscreenYValue = TGTOffset;

            TargetHUDOffset = OffscreenYValue;
            Offset = TargetHUDOffset;
        }

        internal void BeginLerp(bool LerpOffscreen,bool ForceToLerpStartPoint)
        {
            
            if (LerpOffscreen)
            {
                if (TargetHUDOffset !=OffscreenYValue)
                {
                    TargetHUDOffset =OffscreenYValue;
                    LerpTimer = 0;
                }
                else
                {
                    // Puts Offset 2 units beyond the hidden Y so UpdateLerp sees a difference,
                    // eases back and returns true when it lands. With the default (0,200),
                    // Offset.Y becomes 202. LerpTimer is not reset here, and if
                    // ForceToLerpStartPoint is true the next step overwrites Offset with zero.
                    Offset.Y = OffscreenYValue.Y + 2;//fixes a bug with very low updates causing
                }
                if (ForceToLerpStartPoint)
                {
                    Offset=Vector2.Zero;
                }
            }
            else
            {
                if (TargetHUDOffset !=Vector2.Zero)
                {
                    LerpTimer = 0;
                    //third option
                    TargetHUDOffset = Vector2.Zero;

                }
                if (ForceToLerpStartPoint)
                {
                    Offset = OffscreenYValue;
                }
            }
            
        }

        public bool IsLerpComplete()
        {
            bool _LerpComplete = true;
            if (TargetHUDOffset != Offset)
            {
                _LerpComplete = false;
            }
            return _LerpComplete;
        }



        /// <summary>
        /// Steps only while Offset differs from the target, with the step being DeltaTime scaled by
        /// LerpSpeedMultiplier. Returns true just on the step that makes the two exactly equal.
        /// </summary>
        internal bool UpdateLerp(float DeltaTime)
        {
            bool _LerpComplete = false;
            if (TargetHUDOffset != Offset)
            {
                MathStuff.LerpVector(DeltaTime * LerpSpeedMultiplier * 1, 0.5f, 0.5f, ref LerpTimer, TargetHUDOffset, ref Offset);
                                
                if (TargetHUDOffset == Offset)
                {
                    _LerpComplete = true;
                }
            }
            return _LerpComplete;
        }
    }
}
