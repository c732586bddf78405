/*
 * Provides parts for a sale-camp screen. A sign sprite and a labelled button each slide
 * horizontally by their own lerper: update advances it, Exit() retargets it off-screen, and draw
 * adds its value to the position. A history panel wraps HarrysText and a back button. Yes/no
 * presses go to the text first, then the quiz buttons are rebuilt from its new state. The buttons
 * are disabled while a countdown runs, unless a forced reset re-enables them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.ShopInterirors.SaleCamp.HarrysCorner;

namespace PrilaTro.ShopInterirors.SaleCamp
{
    class GoogolSign : GameObject
    {
        LerpHandler_Float ExitLerper;

        public GoogolSign()
        {
            ExitLerper = new LerpHandler_Float();
            // Set at construction and advanced by UpdateGoogolSign, so the sign slides
            // horizontally onto the screen.
            ExitLerper.SetLerp(true, 0, -1024, 1);

            DrawRect = CharacterRectangles.GoogleSign;
            scale = Game1.PixelScale;
            vLocation = new Vector2(200, 500);
        }

        public void Exit()
        {
            // Slides the sign to -1024, past the left edge.
            ExitLerper.SetLerp(false, -1024, 0, 3);
        }

        public void UpdateGoogolSign(float DeltaTime)
        {
            ExitLerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawGoogolSign(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            Draw(pointspritebatch, SpriteSheet, new Vector2(ExitLerper.Value, 0) + vLocation, scale);
        }
    }




    class AboutGoogolButton
    {
        BackOKButton backOkButton;
        LerpHandler_Float ExitLerper;

        public AboutGoogolButton(Player localplayer)
        {
            backOkButton = new BackOKButton(localplayer);
            ExitLerper = new LerpHandler_Float();
            // Uses the two-line button type, so two text strings are supplied.
            backOkButton.BackOKButtonForTyrantQuest(localplayer);
            backOkButton.Back_OKButton.SetButtonType(true);
            backOkButton.Back_OKButton.SetButtonText(true, TransitionalText.GoogolBTN_one, TransitionalText.GoogolBTN_two);
        }

        public void Exit()
        {
            ExitLerper.SetLerp(false, 1024, 0, 2);
        }

        public bool UpdateGoogolButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            ExitLerper.UpdateLerpHandler(DeltaTime);
            // The press result is returned whatever the slide position, so a tap can register
            // while the button is moving.
            return(backOkButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime));
        }


        public void DrawGoogolButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
             backOkButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(ExitLerper.Value, 0));
        }
    }

    class GoogolHistory
    {
        BackOKButton backbutton;
        BackOKButton nextbutton;
        public HarrysText harrystext;

        public GoogolHistory(Player localplayer, SpriteFont GameFont)
        {
            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);
            harrystext = new HarrysText(GameFont);
        }

        /// <summary>
        /// Does nothing unless yes or no was pressed. The text is updated first so that
        /// SetNewButtons sees the new IsQuestion and TextCounter.
        /// </summary>
        public void CheckUserButtons(bool YesWasPressed, bool NoWasPressed, SpriteFont GameFont, HarrysQuizButtonController quizButtons, Player localplayer)
        {
            if (YesWasPressed == true || NoWasPressed == true)
            {
                harrystext.UpdateNewButtonPress(YesWasPressed, NoWasPressed, GameFont);
                quizButtons.SetNewButtons(harrystext.IsQuestion, harrystext.TextCounter,localplayer);

                // While a countdown is running, the quiz buttons are disabled, unless a forced
                // reset is in progress.
                if (harrystext.ButtonActiveCountDown > 0 && harrystext.ForceReset == false)
                {
                    quizButtons.SpecialDeactivateButtons();
                }

                if (harrystext.ForceReset)
                {
                    quizButtons.SoecialRenableButtons();
                }
            }
        }

        public bool UpdateGogolHistory(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 DrawOffset, Player localplayer, float SpecialRemoveButtonLerperValue)
        {
            harrystext.UpdateHarrysText(DeltaTime, MultiTouchTapArray, localplayer);

            bool Exit = false;

            // Back is read only after the countdown ends and the removal lerper is at 0, or at any
            // time during a forced reset.
            if ((harrystext.ButtonActiveCountDown <= 0 && SpecialRemoveButtonLerperValue == 0) || harrystext.ForceReset == true)
            {
                Exit = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            }

            return Exit;
        }

        public void DrawGoogolHistory(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DrawOffset, Texture2D HUDSheet, float SpecialRemoveButtonLerperValue)
        {
            // Drawing stops once the panel has slid to X 1024 or beyond, past the right edge.
            if(DrawOffset.X < 1024)
            {
                backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, DrawOffset + new Vector2(0, SpecialRemoveButtonLerperValue));
                harrystext.DrawHarrysText(pointspritebatchtoplayer, GameFont, DrawOffset, HUDSheet);
            }
        }
    }
}
