/*
 * Runs the sale camp interior: an intro text box, an OK button to leave, a sign, and the history
 * screen handled by GarysCornerController. Update advances each part and reports when the player
 * chooses to exit. Draw offsets the text box and OK button by the controller's shared slide value,
 * so they move aside while history is open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors
{
    class SaleCampManager
    {
        ShopTextBox shopinfobox;
        public BackOKButton okbutton;
        LerpHandler_Float ExitLerper;

        SaleCamp.GarysCornerController garyscornercontroller;
        SaleCamp.GoogolSign googolsign;

        public SaleCampManager(SpriteFont GameFont, Player localplayer)
        {
            string text = TransitionalText.LarryIntro1;
            shopinfobox = new ShopTextBox(GameFont, text, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            ExitLerper = new LerpHandler_Float();
            garyscornercontroller = new SaleCamp.GarysCornerController(localplayer);
            googolsign = new SaleCamp.GoogolSign();
        }

        /// <summary>
        /// The result is ExitNow: true when OK reports a tap while the caller is not already
        /// exiting and history is not open.
        /// </summary>
        public bool UpdateMonsterSaleCampManager(float DeltaTime, Vector2[] MultiTouchTapArray,bool Exiting,Player localplayer,SpriteFont GameFont)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool returner =  garyscornercontroller.UpdateGarysCornerController(MultiTouchTapArray, DeltaTime, localplayer,GameFont);
            bool ExitNow = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            // A tap during an exit or while the history screen is open is discarded.
            if(Exiting || garyscornercontroller.ViewingHistory)
            {
                ExitNow = false;
            }
            if (ExitNow && !garyscornercontroller.ViewingHistory)
            {
                googolsign.Exit();
                garyscornercontroller.aboutgoogolbutton.Exit();
                // Starts the OK button's slide toward x -512 while the sign and history button run
                // their own exits.
                ExitLerper.SetLerp(false, -512, 0, 3);
                
            }
            ExitLerper.UpdateLerpHandler(DeltaTime);



            googolsign.UpdateGoogolSign(DeltaTime);
            
            return ExitNow;
        }

        public void DrawGrowthSaleCampManager(SpriteBatch pointspritebatchtoplayer,SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet,Texture2D SpriteSheet)
        {

            googolsign.vLocation = new Vector2(20, ShopEnvironment.FloorHeight);
            // Setting the origin to the full height makes vLocation refer to the sign's bottom
            // edge, placed at x 20 on ShopEnvironment.FloorHeight.
            googolsign.DrawOrigin.Y = googolsign.DrawRect.Height;
            googolsign.DrawGoogolSign(pointspritebatchtoplayer, SpriteSheet);
            // The intro box shifts horizontally with the history slide while keeping the caller's
            // vertical offset.
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont,new Vector2(garyscornercontroller.lerperForEverything.Value,VerticalOffset),HUDSheet);
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value + garyscornercontroller.lerperForEverything.Value, 0));

            garyscornercontroller.DrawGarysCornerController(pointspritebatchtoplayer, SpriteSheet, GameFont,HUDSheet);
        }

    }
}
