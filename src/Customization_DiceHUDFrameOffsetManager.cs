/*
 * Slides a HUD frame between a hidden offset and zero by easing Offset toward TargetHUDOffset.
 * SetCustomOffset, called directly or through either SetUpForSelectableDice call, replaces the
 * hidden offset and snaps both values to it, so the frame starts hidden. BeginLerp picks the
 * target, and UpdateLerp must then be called each frame to move Offset through
 * MathStuff.LerpVector until the two match.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
    /// <summary>
    /// Contains all the data to deal with  for the player kickoff screen kickoff animation
    /// </summary>
    internal class Customization_DiceHUDFrameOffsetManager
    {
        bool DiceTransitionActive;//allows the game to see if the dice nbbs are transitioning
        
        /// <summary>
        /// SetCustomOffset replaces this hidden position, which defaults to (0,200), and BeginLerp
        /// uses it as the target when hiding.
        /// </summary>
        private Vector2 OffscreenYValue=new Vector2(0,200);//where the MBBs start
        
        public Vector2 TargetHUDOffset;
        public Vector2 Offset;

        /// <summary>
        /// Ease progress passed by reference to MathStuff.LerpVector. It is reset to 0 only when
        /// the target changes, so repeating BeginLerp in the same direction doesn't restart the
        /// ease.
        /// </summary>
        private float LerpTimer;
        
        public float LerpSpeedMultiplier;


        public Customization_DiceHUDFrameOffsetManager()
        {
            TargetHUDOffset = OffscreenYValue;
            Offset = TargetHUDOffset;

            LerpSpeedMultiplier = 1f;
        }
        /// <summary>
        /// Set up the NBb locations so they work in the selectable dice screen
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
                // Starting from zero makes the frame slide out from its fully shown position.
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
                // Starting from the hidden offset makes the frame slide in from fully hidden.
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
        /// Returns true only on the call whose step makes Offset exactly equal the target. Once
        /// they match, later calls return false, so use IsLerpComplete to poll the state.
        /// </summary>
        internal bool UpdateLerp(float DeltaTime)
        {
            bool _LerpComplete = false;
            if (TargetHUDOffset != Offset)
            {
                MathStuff.LerpVector(LerpSpeedMultiplier * DeltaTime, 0.5f, 0.5f,  ref LerpTimer, TargetHUDOffset, ref Offset);
                                
                if (TargetHUDOffset == Offset)
                {
                    _LerpComplete = true;
                }
            }
            return _LerpComplete;
        }
    }
}
