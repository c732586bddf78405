/*
 * Shows a single go-hunt button, mirrored to the right-hand side of a 1024-wide layout, and
 * reports when it is tapped. The owner calls UpdateGoHuntingScreen each frame with the current
 * horizontal slide offset and draws with a matching offset. Taps only count while the screen is
 * almost at rest.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class GoHuntingScreen
    {
        BackOKButton GoHuntButton;
        
        public GoHuntingScreen(Player localplayer)
        {
            //Set up Back/OK Buttons
            GoHuntButton = new BackOKButton(localplayer);
            // Mirrors the default X across a 1024 width, so a button at X 100 ends up at 924. Both
            // target fields get the same value so all three positions agree.
            GoHuntButton.Back_OKButton.vLocation.X = 1024 - GoHuntButton.Back_OKButton.vLocation.X; 
            GoHuntButton.Back_OKButton.ActiveTargetLocation.X = GoHuntButton.Back_OKButton.vLocation.X;
            GoHuntButton.Back_OKButton.TargetLocation.X = GoHuntButton.Back_OKButton.vLocation.X;
            GoHuntButton.Back_OKButton.SetButtonType(true);
            GoHuntButton.Back_OKButton.SetButtonText(false, TransitionalText.GoHunt, " ");
            GoHuntButton.Back_OKButton.GoldenFlashingText = true;

            
        }

        public bool UpdateGoHuntingScreen(Vector2[] MultiTouchTapArray, float DeltaTime, float OffsetX)
        {
            bool ReturnVal = false;
            // Taps are only read when the slide offset is under 10 pixels either way, so the
            // button cannot fire while the screen is still moving.
            if (Math.Abs(OffsetX) < 10)
            {
                ReturnVal = GoHuntButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                if (ReturnVal)
                {
                    if (Math.Abs(OffsetX) > 20)
                    {
                        ReturnVal = false;
                    }
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                }
            }
            return ReturnVal;
        }

        public void DrawGoHuntingScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float XOffset)
        {
            GoHuntButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0));
        }
    }
}
