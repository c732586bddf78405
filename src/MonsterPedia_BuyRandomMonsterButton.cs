/*
 * Holds the single MonsterPedia "buy monster" button at (830,150). SetUpAtStartOfSCreen creates
 * the button, so it must run before the update, draw or LerpOffScreen calls, which all use that
 * button. Update forwards taps and returns whether the button fired. Draw always uses a zero
 * offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    // this button is that one the left of the tween button
    // as in buy new monster
    class MonsterPedia_BuyRandomMonsterButton
    {
        FramedButton BuyMonsterButton;
        float ButtonScale;
        float TargetButtonScale;

        float LerpTimer;

        public MonsterPedia_BuyRandomMonsterButton()
        {


        }
        public void SetUpAtStartOfSCreen(Player localplayer)
        {

            BuyMonsterButton = new FramedButton(ButtonResult.MonsterPedia_BuyMonster, new Vector2(830, 150), false, 1, 
                DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer * 0.8f, true, 0, true, false, false, false, localplayer);
            // A wider frame than the default, with the scale reduced to 0.8 of the standard button
            // scale.
            BuyMonsterButton.DrawRect.Width = 70;
            
            BuyMonsterButton.scale = DiceBuilder_FramedButtons.Buttonscales * 0.8f;
            this.ButtonScale = 0;
            this.TargetButtonScale = 0;
        }

        public void LerpOffScreen()
        {
            BuyMonsterButton.LerpOffScreen();
        }

        /// <summary>
        /// Returns the FramedButton's own press result. The Offset argument is not applied to hit
        /// testing.
        /// </summary>
        public bool UpdateBuyRandomMonster(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool success = BuyMonsterButton.UpdateButton(MultiTouchTapArray, DeltaTime);

            return success;
        }

        public void DrawRandomMonsterButton(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch,Vector2 Offset)
        {
            BuyMonsterButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
        }

    }
}
