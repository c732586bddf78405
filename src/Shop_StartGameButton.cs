 
#if NETFX_CORE
using Windows.UI.Popups;
#endif
 
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class Shop_StartGameButton
    {
        FramedButton startbutton;
        bool LerpingOffScreen;
        public Shop_StartGameButton(Player localplayer)
        {
            float ButtHeight = 710;

            startbutton = new FramedButton(ButtonResult.None, new Vector2(920, ButtHeight), false, 0, 1.5f  , true, 0, true, false, false, false, localplayer);
            startbutton.GoldenFlashingText = true;
            startbutton.scale = 5;
            startbutton.DrawRect.Width = 35;
            startbutton.SetButtonType(false);
            startbutton.SetAllColours(0.4f, 0.8f, 0.4f);
            startbutton.SetButtonText(false, AllGameText.StartGameButton_Play, string.Empty);

            LerpingOffScreen = false;

            startbutton.scale *= Game1.ScreenRationReductionMultiplier.Y;
            startbutton.ButtonText.scale *= Game1.ScreenRationReductionMultiplier.Y;
        }

        public void LerpOffSCreen()
        {
            startbutton.LerpOffScreen();
            LerpingOffScreen = true;
        }

        public bool UpdateStartButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool GoClick = startbutton.UpdateButton(MultiTouchTapArray, DeltaTime);
            if (LerpingOffScreen)
            {
                GoClick = false;
            }
            return GoClick;
        }

        public void DrawStartButton(SpriteBatch pointspritebatch,  Texture2D SpriteSheet, SpriteFont GameFont)
        {
            startbutton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
        }
    }
}
