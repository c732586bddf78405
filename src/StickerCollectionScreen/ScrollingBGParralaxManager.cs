/*
 * Gives the album background parallax by moving it 30% of the camera's motion since the last
 * frame, times a softened zoom factor. The constructor snapshots the camera position, so it should
 * be created after the camera is placed.
 */
using Microsoft.Xna.Framework;
using PrilaTro;

namespace PrilaTro.StickerCollectionScreen
{

    class ScrollingBGParralaxManager
        {

        Vector2 PositionLastFrame;



         public ScrollingBGParralaxManager()
        {
            PositionLastFrame = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);
        }



        public void UpdateParralaxManager(ScrollingBackground scrollingbackgroundformenu)
        {
            // get current camera pos
            Vector2 curPos = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);


            // get camera's zoom level 
            float zoomLevel = Game1.WorldOriginandScale.Z;

            if(zoomLevel > 1)
            {
                // Above 1 the zoom's excess is cut to 40%: zoom 3 gives 1 + 2 × 0.4 = 1.8. Below
                // 1, zoom 0.5 gives 0.5 + 0.5 × 0.6 = 0.8.
                zoomLevel = (( zoomLevel - 1) * .4f);
                zoomLevel += 1;
            }
            else
            {
                zoomLevel = 1 - zoomLevel; 
                zoomLevel = Game1.WorldOriginandScale.Z + ( (zoomLevel - zoomLevel * .4f));

            }

            // move bg by a percentage of the positional change times zoom level









                scrollingbackgroundformenu.vLocation += ((PositionLastFrame - curPos) * .3f * zoomLevel) ;
            




        

            scrollingbackgroundformenu.UpdateScrollingBackGround(0);

            // update the position last frame here
            PositionLastFrame = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);



        }



    }
}
