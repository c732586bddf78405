/*
 * Runs the sale camp's history screen: a button tap slides everything left while a history panel
 * and its quiz buttons slide in from the right, and the reverse slide ends the view.
 * UpdateGarysCornerController drives one shared lerp whose value offsets the button, the history
 * panel and, through the public lerperForEverything field, parts drawn by SaleCampManager. The
 * history and quiz buttons are rebuilt on each entry. The googolhistory field is only assigned
 * when history opens, so Draw and the history branch of Update rely on ViewingHistory being set
 * only alongside it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.SaleCamp
{
    class GarysCornerController
    {
        public AboutGoogolButton aboutgoogolbutton;
        LerpHandler_Float Buttonlerper;
        public bool ViewingHistory;
        public LerpHandler_Float lerperForEverything;
        GoogolHistory googolhistory;

        HarrysCorner.HarrysQuizButtonController quizButtons;

        public GarysCornerController(Player localplayer)
        {
            ViewingHistory = false;
            aboutgoogolbutton = new AboutGoogolButton(localplayer);
            Buttonlerper = new LerpHandler_Float();
            lerperForEverything = new LerpHandler_Float();
            quizButtons = new HarrysCorner.HarrysQuizButtonController(localplayer);
        }

        public bool UpdateGarysCornerController(Vector2[] MultiTouchTapArray,float DeltaTime,Player localplayer,SpriteFont GameFont)
        {
            bool returner = false;

            var changeView = aboutgoogolbutton.UpdateGoogolButton(MultiTouchTapArray, DeltaTime);

            if(changeView && !ViewingHistory)
            {
                // Starts the slide. The code later compares TargetValue against 0, so -1024 here
                // is the target the shared offset moves toward.
                lerperForEverything.SetLerp(false, -1024, 0, 3);
                ViewingHistory = true;
                quizButtons = new HarrysCorner.HarrysQuizButtonController(localplayer);
                googolhistory = new GoogolHistory(localplayer,GameFont);

            }

            lerperForEverything.UpdateLerpHandler(DeltaTime);
            Buttonlerper.UpdateLerpHandler(DeltaTime);

            // The history branch runs while the slide heads to -1024. Once the history reports
            // finished, the target becomes 0, and the else branch waits for the value to arrive
            // back at 0 before leaving the view.
            if(ViewingHistory && lerperForEverything.TargetValue != 0)
            {
                bool YesWasPressed = false;
                bool NoWasPressed = false;

                if (!googolhistory.harrystext.IsComplete)
                {
                    // Quiz taps are read only while the history text is unfinished; otherwise both
                    // flags stay false when passed to CheckUserButtons.
                    quizButtons.UpdateHarrysQuizButtonController(MultiTouchTapArray, DeltaTime, out YesWasPressed, out NoWasPressed, googolhistory.harrystext.shopinfobox.tutbox.paragraph.ParagraphIsComplete,googolhistory.harrystext.ButtonActiveCountDown);
                }
                googolhistory.CheckUserButtons(YesWasPressed, NoWasPressed, GameFont, quizButtons,localplayer);
                // The panel's x offset is 1024 plus the shared value, so as the value goes from 0
                // to -1024 the panel moves from x 1024 to x 0.
                returner = googolhistory.UpdateGogolHistory(DeltaTime, MultiTouchTapArray,new Vector2(1024+lerperForEverything.Value,0), localplayer, quizButtons.SpecialRemoveButtonLerper.Value);

                // The target then becomes 0, so this branch is left and returner, the method's
                // result, is true just for the frame the history reports done.
                if (returner)
                {
                    lerperForEverything.SetLerp(false, 0, 0, 3);
                }
            }
            else if(ViewingHistory && lerperForEverything.Value == 0)
            {
                ViewingHistory = false;
            }

            return returner;
        }

        public void DrawGarysCornerController(SpriteBatch pointspritebatch,Texture2D SpriteSheet,SpriteFont GameFont, Texture2D HUDSheet)
        {
            // The button shares the slide, so it leaves to the left as the history enters.
            aboutgoogolbutton.DrawGoogolButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(Buttonlerper.Value+lerperForEverything.Value,0));

            if (ViewingHistory)
            {
                if (!googolhistory.harrystext.IsComplete)
                {
                    quizButtons.DrawHarrysQuizButtonController(pointspritebatch, SpriteSheet, GameFont, new Vector2(1024+lerperForEverything.Value, 0));
                }
                googolhistory.DrawGoogolHistory(pointspritebatch, SpriteSheet, GameFont, new Vector2(1024+lerperForEverything.Value, 0),HUDSheet,quizButtons.SpecialRemoveButtonLerper.Value);
            }
        }
    }
}
