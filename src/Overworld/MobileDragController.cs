using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Overworld
{
    class MobileDragController
    {
        /// <summary>
        /// Shared vertical pan offset for town and world map; only Y is changed in this class. Each
        /// new controller resets it to the town default.
        /// </summary>
        internal static Vector2 WorldMapOffsetDrag = Vector2.Zero;
        internal static float TownDefaultVerticalOffset = -100; //means slightly up. Positive means down and towards us.
        float Max;
        float Min;
        float BounceWidth;

        public MobileDragController()
        {
            // Max sits one bounce width above zero, so with BounceWidth 100 the drag settles no
            // lower than -100, the same as the town default.
            BounceWidth = 100;
            Max = -BounceWidth;
            // Min is scaled by the screen ratio here and scaled again when passed to the spring,
            // so at a ratio of 1.2 the limit used is -550 * 1.2 * 1.2 = -792.
            Min = -550 * Game1.ScreenRatioUpwardsMultiplier.Y;
            WorldMapOffsetDrag = new Vector2(0, TownDefaultVerticalOffset);
        }
      
        /// <summary>
        /// this is for vertical panning, both in town and on the world map.
        /// the lerpers in Mobile_SwipeToTownManager work on the horizontal panning.
        /// </summary>
        public void UpdateMobileDrag( bool DragActive, Vector2 DragVectorThisFrame)
        {
            // Tutorial scroll step: a positive Y drag is cut to zero, so the player can only pan
            // one way until the house is reached.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                if (DragVectorThisFrame.Y > 0)
                {
                    DragVectorThisFrame.Y = 0;  //for the tutorial, I dont want the player to be able to drag too far down.
                }
            }

            if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse ||
                OverWorldQuestRewardsManager.OverWorldQuestRewardActive)
            {
                DragVectorThisFrame = Vector2.Zero;   //no dragging while building the tutorial house
                                                      //the same for quest rewards
            }
            
            //dont move up and down if were on the worldmap and the world map has gone underwater - the underwater image cant act like a backdrop because the overworld scenes are massive
            if (WorldMapHorizontalLocationManager.lerper.TargetValue == 1024)
            {
                if (WorldMapHorizontalLocationManager.lerper.Value >= 1000)
                {
                    WorldMapOffsetDrag.Y += SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, BounceWidth, Min*Game1.ScreenRatioUpwardsMultiplier.Y, Max, WorldMapOffsetDrag.Y, true);
                }
            }
            else
            {
                // In every other state the spring drag runs each frame, even with no touch, so a
                // released drag can bounce back inside its limits.
                WorldMapOffsetDrag.Y += SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, BounceWidth, Min * Game1.ScreenRatioUpwardsMultiplier.Y, Max, WorldMapOffsetDrag.Y, true);
            }
          
        }

    }
}
