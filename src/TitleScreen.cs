/*
 * Runs the title screen. A background image shows, and a logo drops in from above the screen and
 * eases to a stop. Then a tap-to-play prompt slides in. A tap, the back button or a six-second
 * timeout starts the exit. The exit fades the image, sends the logo upward and reverses the prompt
 * slide. The exit finishes by setting the next menu state to Quests once the image alpha reaches
 * zero. Both images come from one texture, loaded through the content manager passed in and
 * released by ExitTitleScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class TitleScreen
    {
        FramedButton TapToPlay;
        GameObject TitleImageObject;
        internal static Texture2D TitleScreenImage;
        float ScreenTimer;
        GameObject PersectiveLogo;
        bool ScreenTrabsitionOffScreen;
        LerpHandler_Float TapToSTartY;
        float speed = 900;
        public TitleScreen(ContentManager SplashMngr)
        {
            TitleScreenImage = SplashMngr.Load<Texture2D>("TitleScreen");
            TapToSTartY = new LerpHandler_Float();
            TapToSTartY.SetLerp(true,0, 300, 1);
            if (Game1.ScreenHeading != null)
            {
                Game1.ScreenHeading.ForceOffScreen();
            }

                
            TitleImageObject = new GameObject();
            TitleImageObject.DrawRect = new Rectangle(0,500,1024,524);
            TitleImageObject.SetDrawOriginToCentre();
            TitleImageObject.scale = 0f;
            TitleImageObject.vLocation = Game1.ReferenceScreenRes * 0.5f;

            // The scale makes the 524-pixel-tall source rectangle fill the reference height. For
            // example, a height of 768 gives about 1.466.
            TitleImageObject.scale = Game1.ReferenceScreenRes.Y / 524f;


            PersectiveLogo = new GameObject();
            PersectiveLogo.DrawRect = new Rectangle(0, 382, 1024, 116);
            PersectiveLogo.DrawtoRectangle = true;
            // The origin is at the bottom centre, and the logo starts at Y -10, so it begins above
            // the screen.
            PersectiveLogo.DrawOrigin = new Vector2(512, 116);
            PersectiveLogo.scale = 1f;
            PersectiveLogo.vLocation = Game1.ReferenceScreenRes * 0.5f;
            PersectiveLogo.vLocation.Y = -10f;
            System.Console.WriteLine();
        }

        public void UpdateTitleScreen(float DeltaTime, ref MenuState NextMenuState, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            ScreenTimer += DeltaTime;
            // Nothing moves for the first 0.3 seconds.
            if (ScreenTimer > 0.3f)
            {
                if (ScreenTrabsitionOffScreen == false)
                {
                    PersectiveLogo.vLocation.Y += speed * DeltaTime;
                    // The speed starts at 900 and only drops by 5 per second, with a floor of 8.
                    // Over the short drop it barely slows, and the clamp at 150 is what stops the
                    // logo.
                    speed -= DeltaTime * 5;
                    if (speed < 8)
                    {
                        speed = 8;
                    }
                    // The prompt only slides in, and input is only accepted, once the logo is
                    // below 140 and more than 1.1 seconds have passed.
                    if (PersectiveLogo.vLocation.Y > 140 && ScreenTimer > 1.1f)
                    {
                        TapToSTartY.UpdateLerpHandler(DeltaTime);
                        // Any of three triggers starts the exit: a first tap entry with a positive
                        // X, the back button, or more than 6 seconds on screen.
                        if (MultiTouchTapArray[0].X > 0 || localplayer.playerinput.BackbuttonPressed || ScreenTimer > 6f)
                        {
                            if (ScreenTrabsitionOffScreen == false)
                            {
                                ScreenTrabsitionOffScreen = true;
                                TapToSTartY.SetLerp(false,400, 0, 2);
                                TitleImageObject.SetAlpha(false,0.2f,1,0);
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            }
                        }
                    }
                    if (PersectiveLogo.vLocation.Y > 150)
                    {
                        PersectiveLogo.vLocation.Y = 150;
                    }
                }
                else
                {
                    TitleImageObject.UpdateColours(DeltaTime);
                    TapToSTartY.UpdateLerpHandler(DeltaTime * 1.5f);
                   
                    float length = 6000f;
                    // The logo moves upward at 9000 units per second, so it leaves the screen
                    // within a fraction of a second.
                    PersectiveLogo.vLocation.Y-= DeltaTime * length* 1.5f;
                    // Only the image fade controls when the screen ends, not the position of the
                    // logo or the prompt.
                    if (TitleImageObject.fAlpha <= 0f)
                    {
                        NextMenuState = MenuState.Quests;
                    }
                }
            }
        }

        public void ExitTitleScreen(ContentManager SplashMngr)
        {
            // Unloading releases everything loaded through this manager, including
            // TitleScreenImage, so drawing must have stopped before this is called.
            SplashMngr.Unload();
        }

        public void DrawTitleScreen(SpriteBatch spritebatch, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            TitleImageObject.Draw(spritebatch, TitleScreenImage, TitleImageObject.vLocation, TitleImageObject.scale * Game1.ScreenRationReductionMultiplier.Y , 0, true);
            PersectiveLogo.Draw(spritebatch, TitleScreenImage, PersectiveLogo.vLocation, PersectiveLogo.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
            // The prompt's Y is 730 plus the lerp value, so it moves with the slide-in and the
            // reverse slide on exit.
            TextFunctions.DrawJustifiedText(AllGameText.TitleScreen_TapToPlay, 3f, new Vector2(512, 730 + TapToSTartY.Value), Color.Gray, CharacterSelect.MidFlashingForSelect.fRed * 1, GameFont, pointspritebatch, true, true);
        }
    }
}
