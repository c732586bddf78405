/*
 * Holds the reward screen's OK button, which starts inactive. While the button is inactive, the
 * first tap activates it without pressing it. Once it is active, taps go to the framed button and
 * its press is returned; the reward screen can also activate it directly through ButtonActive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class DiceBuiltConfirmButton
    {
        public FramedButton BackButton;
        public bool ButtonActive;

        public void SetUpConfirmButton(Player localplayer)
        {
            ButtonActive = false;
            float BuildScare = MonsterPedia.ButtonSacleForConstrictor;
            float Buttonscale = MonsterPedia.Buttonscale;
            // The scale ends up as 4.3 × 1.3 = 5.59, with BuildScare 1, matching the build
            // screen's centre button.
            Buttonscale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            BuildScare = 1;

            Vector2 BuildLocation = new Vector2(0, 700);
            BuildLocation.Y = Game1.ReferenceScreenRes.Y * 0.9f;

            BackButton = new FramedButton(ButtonResult.GoBack, new Vector2(Game1.ReferenceScreenRes.X*0.8f, BuildLocation.Y), false, 0, BuildScare, true, 0, false, true,false, false,localplayer);
           BackButton.GoldenFlashingText = true;
           BackButton.SetButtonText(false, AllGameText.OK, string.Empty);
            BackButton.scale = Buttonscale;
            BackButton.DrawRect.Width = 30;
        }
        public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool pressback = false;
            if (ButtonActive == false)
            {
                // Only the first tap slot is checked, and a negative X is read as no tap. The tap
                // is then overwritten, so anything reading the array later this frame does not see
                // it.
                if (MultiTouchTapArray[0].X >= 0)
                {
                    ButtonActive = true;
                    MultiTouchTapArray[0] = new Vector2(-1000, -1000);
                }
            }
            else
            {
                pressback = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            }
            return pressback;
        }
        public void LerpOffScreen()
        {
            BackButton.LerpOffScreen();

        }
        public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {

            BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,Offset);
        }
}
}
