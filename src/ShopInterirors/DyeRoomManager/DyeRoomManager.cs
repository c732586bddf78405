/*
 * Runs the dye room interior screen: an info text box plus a back button whose horizontal slide is
 * driven by a float lerper. Each frame the caller runs UpdateDyeRoomManager, which updates both
 * parts and reports a back-button press. It then runs DrawDyeRoomManager, which places the box at
 * the given vertical offset and the button at the lerper's current value.
 */
using Ionic.Zlib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using PrilaTro;
using System.Xml.Serialization;
namespace PrilaTro.ShopInterirors.DyeRoomManager
{
    internal class DyeRoomManager
    {
        private ShopTextBox shopinfobox;

        public BackOKButton okbutton;

        private LerpHandler_Float ExitLerper; 


        /// <summary>
        /// The text box shows one of the dye keeper's lines. The back button is set up with the
        /// interior layout.
        /// </summary>
        public DyeRoomManager(SpriteFont GameFont ,Player localplayer)
        {
            // The line comes from the shared dye room randomizer, so each new manager may open
            // with a different line.
            string Line = DyeRoom.DyeRoomInfo.GetDyeRoomString();
            shopinfobox = new ShopTextBox((SpriteFont)GameFont, Line, false); 
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer); 
            ExitLerper = new LerpHandler_Float(); 
        }
        public bool UpdateDyeRoomManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray,localplayer);
            bool Done = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime); 
            // While the room is already exiting, a press is discarded. The exit slide is not
            // restarted and the caller sees no second completion.
            if (Exiting)
            {
                Done = false;
            }
            if (Done)
            {
                // On the press frame the lerp is started with -512 and 0. Its Value is then used
                // as the button's X offset when drawing.
                ExitLerper.SetLerp(false, -512.0f, 0.0f, 3.0f);
            }
            // The lerper ticks every frame, so the slide keeps moving after Done drops back to
            // false.
            ExitLerper.UpdateLerpHandler(DeltaTime);
            return Done;
        }
        public void DrawDyeRoomManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0.0f,VerticalOffset), HUDSheet);
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value,0.0f)); 
        }
    }
}
