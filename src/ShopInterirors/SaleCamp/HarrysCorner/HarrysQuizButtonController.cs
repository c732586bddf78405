/*
 * Builds and runs the answer buttons for the history quiz: one centred OK button for plain text,
 * or a Yes/No pair for questions whose labels depend on the script position.
 * HarrysQuizButtonController wraps HarrysQuizButtons and gates its taps behind a countdown passed
 * in by the caller. It also keeps a separate lerp whose value callers read as an extra offset.
 * Each new button set restarts a lerp that slides the buttons up into place, and taps are ignored
 * until the paragraph is complete and that slide has finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.SaleCamp.HarrysCorner
{
    class HarrysQuizButtonController
    {
        HarrysQuizButtons quizbuttons;
        LerpHandler_Float lerper;
        public LerpHandler_Float SpecialRemoveButtonLerper;

        /// <summary>
        /// SetForStartingButtons must run here because HarrysQuizButtons leaves its buttons and
        /// lerp unset until one of its Set methods is called.
        /// </summary>
        public HarrysQuizButtonController(Player localplayer)
        {
            quizbuttons = new HarrysQuizButtons();
            quizbuttons.SetForStartingButtons(localplayer);
            lerper = new LerpHandler_Float();
            SpecialRemoveButtonLerper = new LerpHandler_Float();
        }

        /// <summary>
        /// Acts only when the offset rests at exactly 0, so a call made during a slide is ignored;
        /// it lerps toward 768, and SoecialRenableButtons lerps back to 0.
        /// </summary>
        public void SpecialDeactivateButtons()
        {
            if (SpecialRemoveButtonLerper.Value == 0)
            {
                SpecialRemoveButtonLerper.SetLerp(true, 768, 0, 3);
            }
        }

        /// <summary>
        /// Acts on any nonzero value, including one still mid-slide, restarting the lerp toward 0.
        /// </summary>
        public void SoecialRenableButtons()
        {
            if(SpecialRemoveButtonLerper.Value != 0)
            {
                SpecialRemoveButtonLerper.SetLerp(true, 0, 768, 3);
            }
        }

        /// <summary>
        /// Plain text gets the single OK button; a question gets the Yes/No pair labelled for
        /// TextCounter.
        /// </summary>
        public void SetNewButtons(bool IsQuestion, int TextCounter,Player localplayer)
        {
            if (!IsQuestion)
            {
                quizbuttons.SetForOneButton(localplayer);
            }
            else
            {
                quizbuttons.SetForTwoButtons(localplayer,TextCounter);
            }

        }

        public void UpdateHarrysQuizButtonController(Vector2[] MultiTouchTapArray, float DeltaTime, out bool YesWasPressed, out bool NoWasPressed, bool ParagraphIsComplete,float SpecialTextTimer)
        {
            // The remove lerp advances on every call, even while taps are blocked below.
            SpecialRemoveButtonLerper.UpdateLerpHandler(DeltaTime);
            YesWasPressed = false;
            NoWasPressed = false;
            
            // GarysCornerController passes HarrysText.ButtonActiveCountDown here, so taps are
            // ignored until that countdown reaches 0 or below, and both outs stay false meanwhile.
            if (SpecialTextTimer <= 0)
            quizbuttons.UpdateHarrysQuizButtons(MultiTouchTapArray, DeltaTime, out YesWasPressed, out NoWasPressed, ParagraphIsComplete);
           
        }

        public void DrawHarrysQuizButtonController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Vector2 Offset)
        {
            quizbuttons.DrawHarrysQuizButtons(pointspritebatch, SpriteSheet, GameFont, Offset+new Vector2(0, 0));
        }
    }

    /// <summary>
    /// Holds the current button set. NoButton is only updated and drawn while TwoButtons is true,
    /// so a pair button left over from before SetForOneButton stays hidden.
    /// </summary>
    class HarrysQuizButtons
    {
        FramedButton NextOrYesButton;
        FramedButton NoButton;
        bool TwoButtons;
        LerpHandler_Float buttonlerper;

        public HarrysQuizButtons()
        {

        }

        public void SetForOneButton(Player localplayer)
        {
            TwoButtons = false;
            // Centred horizontally at x 1024/2 = 512, y 600.
            NextOrYesButton = new FramedButton(ButtonResult.GoBack,new Vector2(1024/2,600), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            NextOrYesButton.SetToAlternateButtonSize(2);
            NextOrYesButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            NextOrYesButton.SetButtonText(false, AllGameText.OK, string.Empty);
            NextOrYesButton.SetButtonType(false);
            NextOrYesButton.SetButtonType(true);
            SetLerpForNew();
        }

        public void SetForStartingButtons(Player localplayer)
        {
            SetForOneButton(localplayer);
        }

        public void SetForTwoButtons(Player localplayer, int TextCounter)
        {
            TwoButtons = true;
            // The pair sits at x 712 and x 312, each 200 from the 512 centre used by the single
            // button.
            NextOrYesButton = new FramedButton(ButtonResult.GoBack, new Vector2(1024-312, 600), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, true, false, localplayer);
            NextOrYesButton.SetToAlternateButtonSize(2);
            NextOrYesButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            NextOrYesButton.SetButtonText(false, TransitionalText.Yes, string.Empty);
            NextOrYesButton.SetButtonType(false);

            NoButton = new FramedButton(ButtonResult.GoBack, new Vector2(312, 600), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, true, false, localplayer);
            NoButton.SetToAlternateButtonSize(2);
            NoButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            NoButton.SetButtonText(false, TransitionalText.No, string.Empty);
            NoButton.SetButtonType(false);


            // These TextCounter values are the ones HarrysText holds right after showing its
            // questions at script positions 1, 3 and 8, since it increments the counter after
            // choosing each text. The question at position 5 leaves 6, which keeps the plain
            // Yes/No labels.
            if(TextCounter == 2)
            {
                NoButton.SetButtonText(false, TransitionalText.HarryGoogle, " ");
                NextOrYesButton.SetButtonText(false,TransitionalText.HarryGoogol, " ");
            }

            if (TextCounter == 4)
            {
                NoButton.SetButtonText(false,TransitionalText.HarryIGuessSo, " ");
                NoButton.DrawRect.Width =45;
                NextOrYesButton.SetButtonText(false,TransitionalText.HarryNotReally," ");
                NextOrYesButton.DrawRect.Width =45;
            }

            // Labels are swapped here: the button that reports YesWasPressed shows No, and
            // NoButton shows Yes.
            if(TextCounter == 9)
            {
                NextOrYesButton.SetButtonText(false, TransitionalText.No, string.Empty);
                NoButton.SetButtonText(false, TransitionalText.Yes, string.Empty);
            }



            NoButton.SetButtonType(true);
            NextOrYesButton.SetButtonType(true);

            SetLerpForNew();
        }
        void SetLerpForNew()
        {
            buttonlerper = new LerpHandler_Float();
            // Update reads taps only at a value of 0, and Draw hides the buttons at 1024-256, so
            // the lerp runs from 768 down to 0. The value is added to y, sliding the buttons up
            // from y 1368 to y 600.
            buttonlerper.SetLerp(true, 0, 1024-256, 3);
        }

        public void UpdateHarrysQuizButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out bool YesWasPressed, out bool NoWasPressed, bool ParagraphIsComplete)
        {
            NoWasPressed = false;
            YesWasPressed = false;
            // The slide waits for the paragraph to finish, so the buttons stay hidden below until
            // the text is fully shown.
            if (ParagraphIsComplete)
            {
                buttonlerper.UpdateLerpHandler(DeltaTime);
                // Exact equality: taps are read only after the slide has fully settled.
                if (buttonlerper.Value == 0)
                {
                    if (TwoButtons)
                    {
                        NoWasPressed = NoButton.UpdateButton(MultiTouchTapArray, DeltaTime);
                    }
                    YesWasPressed = NextOrYesButton.UpdateButton(MultiTouchTapArray, DeltaTime);
                }
            }
        }

        public void DrawHarrysQuizButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // Drawing starts as soon as the value drops below its 768 start.
            if (buttonlerper.Value < 1024-256)
            {
                if (TwoButtons)
                {
                    NoButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset+new Vector2(0,buttonlerper.Value));
                }
                NextOrYesButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset+new Vector2(0, buttonlerper.Value));
            }
        }
    }
}
