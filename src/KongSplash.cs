/*
 * Splash image: a 345×375 region of the title-screen texture, drawn centred on the reference
 * screen at scale 1. Its update step does nothing.
 */
using UnityEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class KongSplash : GameObject
    {


        public KongSplash()
        {
            DrawRect=new Rectangle(0,0,345,375);
            SetDrawOriginToCentre();
            vLocation = Game1.ReferenceScreenRes * 0.5f;
            scale = 1f;
        }
        public void UpdateKongSPlash()
        {
        }
        public void DrawKongSPlash(SpriteBatch spritebatch)
        {
            Draw(spritebatch, TitleScreen.TitleScreenImage, vLocation, scale, 0, true);
        }
    }
}
