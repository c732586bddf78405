/*
 * Shows a tutorial box that cycles through three freeze-information texts, with a ">" button to
 * move to the next one. Pressing the button slides the box off to the left. Once the box is nearly
 * a full screen width away, it is rebuilt with the next text and slides back. The button is drawn
 * at the sum of its own offset and the box's offset, and it only responds when that sum is near
 * zero.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PrilaTro.PVP_Mode.TrophyDiceProgressReveal;

namespace PrilaTro.PVP_Mode.BuyMoreFrozenDice
{
    class TutBoxAndNextButton
    {
        TutorialBox tutbox;

        /// <summary>
        /// Cycles 0, 1, 2, then back to 0.
        /// </summary>
        int TextIndex;

        OKButton buybutton;

        LerpHandler_Float ButtonOnlyLerper;

        LerpHandler_Float lerper;

        bool LerpingOff;
        public TutBoxAndNextButton(SpriteFont GameFont, Player localplayer)
        {
            TextIndex = 0;
            SetUpTutBox(GameFont);

            lerper = new LerpHandler_Float();

            buybutton = new OKButton();


            buybutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X - 100, 200), true);
            buybutton.BackButton.SetButtonText(false,">", string.Empty);

            buybutton.BackButton.scale *= 0.75f;
            buybutton.BackButton.DrawRect.Width = 20;
       

            ButtonOnlyLerper = new LerpHandler_Float();
            ButtonOnlyLerper.SetLerp(true, 0, 1024, 3);
            
          
            
        }
        

        void Cycle()
        {
            // The index moves on here, but the box is only rebuilt once the slide-out passes
            // -1020, so the old text stays visible while it leaves.
            lerper.SetLerp(false, -1024, 0, 3);
            LerpingOff = true;

            TextIndex++;
            if (TextIndex > 2)
            {
                TextIndex = 0;
            }
        }

        void SetUpTutBox(SpriteFont GameFont)
        {
            string localstring = TransitionalText.FreezeInformation;
            if (TextIndex == 1)
            {
                localstring = TransitionalText.FreezeInformation2;
            }
            else
                if (TextIndex == 2)
                {
                    localstring = TransitionalText.FreezeInformation3;
                }


            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(localstring, GameFont, ActiveTutorialMode.None, true,
                new Vector2(100, 160), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
               3, false);
        }

        public void UpdateTutorialBoxAndButton(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            ButtonOnlyLerper.UpdateLerpHandler(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);



            if (lerper.Value < 10)
            {
                tutbox.UpdateTutorialBox(DeltaTime);
            }


            // Ignores presses while either the box or the button is still sliding.
            if (Math.Abs(ButtonOnlyLerper.Value + lerper.Value) < 10)
            {
                bool localpressed = buybutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

                if (localpressed)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    Cycle();
                }
            }
            

            if (LerpingOff)
            {
                // The box is rebuilt here, while it is off screen, so the player never sees the
                // text change.
                if (lerper.Value < -1020)
                {
                    lerper.SetLerp(true, 0, 1024, 3);

                    SetUpTutBox(GameFont);
                }
            }

            



        }

        public void DrawTutorialBoxAndButton(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet,
            Vector2 Offset, Texture2D SpriteSheet)
        {

            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset + new Vector2(lerper.Value, 0));

            

            buybutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(ButtonOnlyLerper.Value + lerper.Value,0)+Offset);

        }
    }
}
