/*
 * Draws a black-tinted white-pixel backdrop at half the reference screen height. SetupPVPOverlay
 * creates and colours the backdrop object, so it must run before DrawPVPOverlay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro {
    class PVPOverlay {

        GameObject skybox;

       public PVPOverlay() {

        }

        public void SetupPVPOverlay() {
            skybox = new GameObject();
            skybox.DrawRect = Game1.WhitePixelRect;
            skybox.SetAllColours(0, 0, 0);
        }

        public void DrawPVPOverlay(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // X comes from the object's own location; the second vector passes the full reference
            // width by half the reference height.
            skybox.Draw(pointspritebatch, SpriteSheet, new Vector2(skybox.vLocation.X, Game1.ReferenceScreenRes.Y*0.5f), new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y*0.5f), 0, true, skybox.DrawRect, 1, skybox.GetColour());


        }

    }

}
