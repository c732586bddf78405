using System;
using Microsoft.Xna.Framework;
using System.Timers;

namespace PrilaTro
{
    /// <summary>
    /// Drag for scrolling menus with a soft overshoot past Min and Max of up to SpringWidth.
    /// </summary>
    class SpringDrag
    {
        /// <summary>
        /// Returns the current drag calculation for smooth spring movemont - DragThisFrame, SpringWidth(onscreen distance), Min,Max values for bounce back,
        /// and Current Value
        /// </summary>
        /// <param name="DragThisFrame"></param>
        /// <param name="SpringWidth"></param>
        /// <param name="Min"></param>
        /// <param name="Max"></param>
        /// <param name="Current"></param>
        internal static float UpdateSpringyDrag(bool DragActive, float DragThisFrame, float SpringWidth, float Min, float Max, float Current, bool BounceBack = true)
        {
            float effectiveSpringWidth = SpringWidth;

            if ((Current <= Max) && (Current >= Min))
            {
                //its fine

            }
            else if (DragActive == true)
            {
                // Drag that moves the value back toward the range passes through unscaled.
                if (((DragThisFrame < 0) && (Current > Min)) || ((DragThisFrame > 0) && (Current < Min)))
                {
                    //Forever getting less but never 0    
                }
                else
                {
                    float tempSpringCurrent = Current - Min;

                    if (Current > Max)
                    {
                        tempSpringCurrent = Current - Max;
                        
                    }

                    //turn this bit into a percentage of the overlap
                    tempSpringCurrent = Math.Abs(tempSpringCurrent / effectiveSpringWidth);
                    tempSpringCurrent = MathHelper.Clamp(tempSpringCurrent, 0, 1);
                    tempSpringCurrent = 1 - tempSpringCurrent;

                    //multiple Drag by that percentage
                    DragThisFrame = DragThisFrame * tempSpringCurrent;
                }
            }
            else
            {
                if(BounceBack==true)
                {
                    //spring back if no input is being recorded 

                    if (Current > Max)
                    {
                        // Without input, the value closes 35% of the overshoot each call, so 40
                        // past Max moves back 14.
                        DragThisFrame = -(Current - Max) * 0.35f;
                    }
                    else
                    {
                        DragThisFrame = -(Current - Min) * 0.35f;
                    }
                }
            }
            //limit Drag

            if (Current + DragThisFrame > Max + SpringWidth)
            {
                DragThisFrame = (Max - Current) + SpringWidth;
            }
            else if (DragThisFrame + Current < (Min - SpringWidth))
            {
                DragThisFrame = 0;
            }

            return DragThisFrame;
        }
    }
}
