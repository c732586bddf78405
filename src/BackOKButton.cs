/*
 * Wraps a single FramedButton used as a back, OK, next, arrow or quest button on different
 * screens. The constructor builds a default back button. Each Set… and BackOKButtonFor… method
 * discards it and builds a new one with its own position, label and style, so whichever ran last
 * decides what appears. UpdateBackOKButton and DrawBackOKButton forward input and drawing to that
 * button each frame, and do nothing while it is null.
 */
using Microsoft.Xna.Framework;
using System;
using System.Linq; //Needed for Array Dot Contains
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class BackOKButton
    {
        /// <summary>
        /// The only state here. Every setup method reassigns it, so the previous button's state
        /// does not carry over.
        /// </summary>
        public FramedButton Back_OKButton; //Ex Constructer

        public BackOKButton(Player localplayer)
        {
            // Default back button at (100, 700). Its flag arguments match SetUpAltBB, while the
            // interior, OK and quest variants pass true for several of them.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100, 700), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false,localplayer);
            // Every variant runs the same order: construct, alternate size 2, shared Buttonscales
            // scale, text, then type.
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            // Single-string label, so the second string is empty. The two-string quest variants
            // below pass true instead.
            Back_OKButton.SetButtonText(false, AllGameText.Menu_Back, string.Empty);
            Back_OKButton.SetButtonType(false);
        }
        public void SetArrow(Player localplayer)
        {
            // Built at (0, 0), so any placement has to come from the Offset given at update and
            // draw time.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(0, 0), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, ">", string.Empty);
            Back_OKButton.SetButtonType(false);

            // Written after the size, scale and text calls, so 20 is the last width stored in
            // DrawRect.
            Back_OKButton.DrawRect.Width = 20;




        }

        public void BackOKButtonForInteriors(Player localplayer)
        {
            // Back button for interiors at (100, 690). It differs from the OK variant in position,
            // label and the last constructor flag.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100, 690), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, true,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, AllGameText.Menu_Back, string.Empty);
            Back_OKButton.SetButtonType(true);

        }
        public void BackOKButtonForOK(Player localplayer)
        {
            // OK button on the right at (900, 690), with the same flags as the quest variants.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900, 690), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, AllGameText.OK, string.Empty);
            Back_OKButton.SetButtonType(true);
        }
        public void BackOKButtonForSkip(Player localplayer)
        {
            // Same position and type as the OK button, but with the last flag true and the
            // MonsterPediaNext label.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900, 690), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, true,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, AllGameText.MonsterPediaNext, string.Empty);
            Back_OKButton.SetButtonType(true);
        }

        public void BackOKButtonForTyrantQuest(Player localplayer)
        {
            // Quest button at (900, 400) with a two-string label, green styling and flashing
            // golden text.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900, 400), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(true, TransitionalText.GoToQuestTyantOne, TransitionalText.GoToQuestTyantTwo);
            Back_OKButton.SetButtonType(true);
            Back_OKButton.SetToGreen();
            Back_OKButton.GoldenFlashingText = true;
        }
        public void BackOKButtonForWeeklyMonsters(Player localplayer)
                {
                    // Same styling as the quest button, but placed lower at (900, 500) with the
                    // weekly-monsters label.
                    Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900, 500), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(true, TransitionalText.Weekly, TransitionalText.Monsters);
            Back_OKButton.SetButtonType(true);
            Back_OKButton.SetToGreen();
            Back_OKButton.GoldenFlashingText = true;
        }

        public void SetUpAltBB(Player localplayer)
        {
            // Back button raised to (100, 550). It has the constructor's flags but
            // SetButtonType(true).
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100, 550), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false,localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, AllGameText.Menu_Back, string.Empty);
            Back_OKButton.SetButtonType(true);
        }
        public bool UpdateBackOKButton(Vector2[] MultiTouchTapArray,float DeltaTime)
        {
            // Zero offset, so the button's own position is used for hit testing.
            return UpdateBackOKButton(MultiTouchTapArray, DeltaTime,Vector2.Zero);
        }
        public bool UpdateBackOKButton(Vector2[] MultiTouchTapArray, float DeltaTime,Vector2 Offset)
        {
            // Stays false when no button has been built, so callers see no press.
            bool pressed = false;
            if (Back_OKButton != null)
            {
                pressed = Back_OKButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
            }
            return pressed;
        }
        public void DrawBackOKButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (Back_OKButton != null)
            {
                // DrawButton takes the sheet and batch in two places, and both get the same
                // objects.
                Back_OKButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset);
            }
        }

    }
}
