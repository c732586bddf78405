/*
 * Adds a timeout message and a cancel button over the reveal screen when the wait for server data
 * goes on too long. The timer only counts while the caller is still waiting. After more than 8
 * seconds, the overlay is activated, and from then on its button and text lerps run and are drawn.
 * When the wait ends, Deactivate sends the text, the button and its lerp back off screen.
 * UpdateTimeOutOverLay returns the button's result, which the caller uses to go back to the map.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro.PVP_Mode
{
    class TimeOutOverlay
    {
        BackOKButton cancelbutton;

        float TimeOutTimer;
        /// <summary>
        /// Never cleared, so the overlay appears at most once for each instance.
        /// </summary>
        bool OverLayActivated;

        /// <summary>
        /// Set once on activation and never cleared; it gates both updating and drawing, so the
        /// slide-off after Deactivate still animates.
        /// </summary>
        bool UpdateButton;

        LerpHandler_Float lerper;
        LerpHandler_Float ButtonLerper;

        public TimeOutOverlay(Player localplayer)
        {
            cancelbutton = new BackOKButton(localplayer);
            // Marked as an error button and enabled at once, so it responds as soon as the overlay
            // starts updating.
            cancelbutton.Back_OKButton.SetToError();
            cancelbutton.Back_OKButton.enabled = true;

            TimeOutTimer = 0f;

            UpdateButton = false;

            lerper = new LerpHandler_Float();
            // The text lerp uses +512 and the button lerp -512, so the text moves vertically and
            // the button horizontally, as DrawTimeOutOverLay shows.
            lerper.SetLerp(true, 0f, 512f, 3f);

            ButtonLerper = new LerpHandler_Float();
            ButtonLerper.SetLerp(true, 0f, -512f, 3f);
        }
        public bool UpdateTimeOutOverLay(float DeltaTime, bool WaitingToSHowProgression, Vector2[] MultiTouchTapArray)
        {
            bool GoBack = false;

            if (WaitingToSHowProgression)
            {
                // The time only builds up while still waiting, so a wait that ends early never
                // shows the overlay.
                TimeOutTimer += DeltaTime;
            }

            if (TimeOutTimer > 8f)
            {
                // Both checks are needed: the timer keeps its value after the wait ends, and the
                // flag stops repeated activation.
                if (!OverLayActivated && WaitingToSHowProgression)
                {
                    Activate();
                }
            }
            if (!WaitingToSHowProgression)
            {
                if (OverLayActivated)
                {
                    Deactivate();
                }
            }

            if (UpdateButton)
            {
                ButtonLerper.UpdateLerpHandler(DeltaTime);

                // The button is only checked while the overlay is active; before that, GoBack is
                // always false.
                GoBack = cancelbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);


                lerper.UpdateLerpHandler(DeltaTime);
            }

            return GoBack;
        }   
        private void Activate()
        {
            OverLayActivated = true;
            UpdateButton = true;    
        }
        public void Deactivate()
        {
            lerper.SetLerp(false, 512f, 0f, 3f);

            cancelbutton.Back_OKButton.LerpOffScreen();
            ButtonLerper.SetLerp(false, -512f, 0f, 3f);       
        }
        public void DrawTimeOutOverLay(SpriteBatch pointspritebatch, SpriteFont GameFont,Texture2D SpriteSheet)
        {
            if (UpdateButton)
            {
                cancelbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(ButtonLerper.Value,0f));

                // Placed at y 700 plus the lerp value, with alpha taken from the shared mid
                // flashing colour.
                TextFunctions.DrawJustifiedText(TransitionalText.DiceRevaealTimeOut, 4f, new Vector2(600f, 700f + lerper.Value),
                    Color.White, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
            }
        }
    }
}
