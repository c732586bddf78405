/*
 * Shows the PhoenixUp entry of the inventory: a frame, a title, a stored-count line and a shop
 * icon button that the caller polls each frame. setupPheonixUp_InventoryViewer must run before the
 * update and draw methods, because they use the button and frame it creates. When the button is
 * tapped, the update plays a sound and overwrites every tap point, so later handlers in the same
 * frame see no tap.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class PheonixUp_InventoryViewer
    {
        Shop_ItemIconButton shopicon;
        FF_Frame ff_frame;
        /// <summary>
        /// Amounts subtracted from the Y positions of the title, the icon and count line, and the
        /// frame.
        /// </summary>
        int samTitleOffsetY = 6;
        int samCustomOffsetY = 22;
        int samFrameOffsetY = 20;

        public PheonixUp_InventoryViewer()
        {
        }

        public void setupPheonixUp_InventoryViewer()
        {
            shopicon = new Shop_ItemIconButton();
            // Places the icon at 17% of the reference width and Y 210 − 22 = 188. Its tap width
            // uses 1.5 divided by the upward ratio multiplier, the same factor used to draw it.
            shopicon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X * 0.170f, 210- samCustomOffsetY));
            shopicon.setTapWidthScaled(1.5f / Game1.ScreenRatioUpwardsMultiplier.Y);
            ff_frame = new FF_Frame(new Vector2(90, 88), new Vector2(214, 185- samFrameOffsetY),1f);
        }

        public bool UpdatePheonixUp_InventoryViewer(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 DrawOffset)
        {
            bool Buttontap = false;

            Buttontap = shopicon.UpdateShopIconButton(MultiTouchTapArray,DrawOffset,DeltaTime, true);


            // Taps are ignored during this tutorial step.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
            {
                Buttontap = false;
            }



            if (Buttontap)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                // Moves the tap points far off screen in the caller's own array, consuming them.
                for (int q = 0; q < MultiTouchTapArray.Length; q++)
                {
                    MultiTouchTapArray[q] = new Vector2(-10000, -10000);
                }
             }


            return Buttontap;
        }
        public void DrawPheonixUp_InventoryViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset);

            TextFunctions.DrawJustifiedText(AllGameText.ShopButton_PheonixUp,4f, new Vector2(Game1.ReferenceScreenRes.X * 0.2f, 120-samTitleOffsetY) + Offset, Color.White, 1f, GameFont, pointspritebatch,false,true);
        
        

            // With nothing stored, the count is drawn in red with a flashing alpha; otherwise it
            // is drawn in white.
            if (Player.ShopItems_PhoenixUpItemsStored == 0)
            {
                TextFunctions.DrawJustifiedText(AllGameText.CaptureDice_X + Player.ShopItems_PhoenixUpItemsStored, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173 -samCustomOffsetY) + Offset, Color.Red, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(AllGameText.CaptureDice_X + Player.ShopItems_PhoenixUpItemsStored, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173- samCustomOffsetY) + Offset, Color.White, 1f, GameFont, pointspritebatch, false, false);
            }
           
            shopicon.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 1.5f / Game1.ScreenRatioUpwardsMultiplier.Y, false, 1f, false);

        }


    }
}
