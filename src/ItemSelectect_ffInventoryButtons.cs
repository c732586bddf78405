/*
 * Builds one framed button for the inventory slot panel, Assign when the slot is shown empty and
 * Unequip otherwise, and reports which button was tapped. The constructor fixes the button's role,
 * position and size. UpdateInventoryButtons returns the ButtonResult of the first button that
 * registers a press. DrawInventoryButtons draws every button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class ItemSelectect_ffInventoryButtons
    {
        FramedButton[] buttons;
        private bool ShowingEmpty;
        internal static float AssignItemTargetScale = 0;

        public ItemSelectect_ffInventoryButtons(bool _ShowingEmpty, Player localplayer, int ItemSelectedOnGrid)
        {
            ShowingEmpty = _ShowingEmpty;

            // One entry; the loops below work for any length.
            buttons = new FramedButton[1];

            float buttonheight = MonsterPedia.ButtonSacleForConstrictor;
            float scale = MonsterPedia.Buttonscale;
            
            // The MonsterPedia values read above are replaced before use. The width scale becomes
            // 1.3 times the shared dice-builder value, and the height is fixed at 1.
            scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            buttonheight = 1f;

            if (ShowingEmpty)
            {
                // Assign sits at three quarters of the reference width, and Unequip at 0.6, the
                // same spot as the static discard button.
                buttons[0] = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 490), false, 0, buttonheight, false, 0, true, false, false, false, localplayer);
                buttons[0].SetButtonText(true, AllGameText.AssignItem, AllGameText.AssignItemTwo);
                buttons[0].DrawRect.Width = 30;
                buttons[0].FlashingText = true;
            }
            else
            {
                buttons[0] = new FramedButton(ButtonResult.DiscardItem, new Vector2(Game1.ReferenceScreenRes.X * 0.6f, 490), false, 0, buttonheight, false, 0, true, false, false, false, localplayer);
                buttons[0].SetButtonText(true, AllGameText.Unequip, AllGameText.Unequiptwo);
                buttons[0].DrawRect.Width = 30;
                buttons[0].FlashingText = true;
            }
            
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].scale = scale * Game1.ScreenRationReductionMultiplier.Y;
        }


        public bool UpdateInventoryButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset,  out ButtonResult btnresult)
        {
            bool btnpressed = false;
            btnresult = ButtonResult.None;

            for (int k = 0; k < buttons.Length; k++)
            {
                // Once a press is found, later buttons are not updated this frame and btnresult
                // keeps the first button's result. With no press, it stays None.
                if (!btnpressed)
                {
                    btnpressed = buttons[k].UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
                    if (btnpressed)
                        btnresult = buttons[k].buttonresult;
                }
            }
            return btnpressed;
        }

        public void DrawInventoryButtons(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
        }
    }
    
}
