/*
 * Wraps a single FramedButton for the capture minigame. It is set up as either a stop-dice or a
 * new-dice button, then updated and drawn through pass-through calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
    class MonsterCapture_ButtonManager
    {

        public FramedButton Button;
        public bool ButtonMode_Stop_dice;

        public MonsterCapture_ButtonManager()
        {

        }

        /// <summary>
        /// Call this before any other method, since the rest dereference Button. The size values
        /// read at the top are replaced before use: the button gets 1.3 times the dice-builder
        /// button scale, and ConstSize becomes 1.
        /// </summary>
        public void SetUpCaptureGameButton(Player localplayer, bool StopDice)
        {

            float ConstSize = MonsterPedia.ButtonSacleForConstrictor;
            float ButtonSize = MonsterPedia.Buttonscale;

            ButtonMode_Stop_dice = StopDice;


            ButtonSize = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            ConstSize = 1.0f;


            Vector2 PossitionAdjustment = new Vector2(800, 700);
            PossitionAdjustment.Y = Game1.ReferenceScreenRes.Y * 0.9f;


            Vector2 PotentialStartPos = new Vector2(884, 610);

            Button = new FramedButton(ButtonResult.OK, PotentialStartPos, false, 0, ConstSize, true, 0, false, true, false, false, localplayer);
            Button.scale = ButtonSize;
            Button.DrawRect.Width = 40;
            // The stop-dice text is always set first; for a new-dice button it is then replaced by
            // the two-part new/dice text.
            Button.SetButtonText(false, AllGameText.ButtonManager_StopDice, string.Empty);

            if (StopDice == false)
            {
                Button.SetButtonText(true, AllGameText.ButtonManager_New, AllGameText.ButtonManager_Dice);
            }
        }

        public bool UpdateCaptureGameButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            // Returns whatever FramedButton.UpdateButton reports for these taps.
            bool UpdateButton = Button.UpdateButton(MultiTouchTapArray, DeltaTime);
            return UpdateButton;
        }

        public void LerpOffScreen()
        {
            Button.LerpOffScreen();
        }
        public void DrawCaptureGameButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch,
             Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
             
               Button.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,Vector2.Zero);
        }



    }
}
