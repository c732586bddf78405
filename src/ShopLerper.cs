/*
 * Holds a Lerp_OffsetManager for the shop screen offset, set up already at its target and moving
 * at speed 2.
 */
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class ShopLerper
    {
        public Lerp_OffsetManager lerpoffsetmanager;
        public void SetUp()
        {
            lerpoffsetmanager = new Lerp_OffsetManager();
            // Starts one screen height above the target and is then forced to finish, so the
            // offset begins at its target.
            lerpoffsetmanager.LerpOnScreenToTargetPointZero(new Vector2(0, 0 - Game1.ReferenceScreenRes.Y));
            lerpoffsetmanager.ForceLerpToCOmplete();
            lerpoffsetmanager.SetLerpSpeed(2f);
        }

        public void Update(float DeltaTime)
        {
            // Update and LerpOffscreen both do nothing until SetUp has created the manager.
            if (lerpoffsetmanager != null)
            {
                lerpoffsetmanager.UpdateLerp(DeltaTime);
            }
        }


        public void LerpOffscreen()
        {
            if (lerpoffsetmanager != null)
            {
                lerpoffsetmanager.LerpOffScreen(true, false);
            }
        }
    }
}
