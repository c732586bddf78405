/*
 * Builds and runs the two-button confirm step of an upgrade-tree purchase: a Cancel button and a
 * green Confirm button. When a button fires, control passes to the global IAP overlay. The buttons
 * are created once in the constructor, and the owner then updates and draws them every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.PVP_UpgradeTree
{
    class ConfirmBuy
    {
        private FramedButton[] framedbuttons;
        public ConfirmBuy(Player localplayer)
        {
            framedbuttons = new FramedButton[2];
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 640f), false, 0, 1f,false, 0, false, false, false, false, localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(827f, 580f), false, 0, 1f, false, 0, false, false, false, false, localplayer);
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                // Both buttons share the same scale and a fixed draw width of 20.
                framedbuttons[i].scale = 4.2f;
                framedbuttons[i].DrawRect.Width = 20;
            }
            framedbuttons[0].SetButtonText(false, AllGameText.Button_Cancel, string.Empty);
            framedbuttons[1].SetToGreen();
            framedbuttons[1].SetButtonText(false, AllGameText.Button_Confirm, string.Empty);
        }
        public bool UpdateConfirmButtons(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            bool ActivateIAP = false;
            // Once a button reports a press, the rest are not updated, so at most one button fires
            // per frame and ActivateIAP runs at most once; the true result tells the caller that a
            // button fired.
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                if (!ActivateIAP)
                {
                    ActivateIAP = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                    if (ActivateIAP)
                    {
                        Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                    }
                }
            }
            return ActivateIAP;
        }
        public void DrawConfirmButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet,SpriteFont GameFont, Vector2 Offset)
        {
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                // The same sprite batch and sheet are passed for both the main and the top-layer
                // arguments.
                framedbuttons[i].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset);
            }
        }
    }
}
