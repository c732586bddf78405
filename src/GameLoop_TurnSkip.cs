/*
 * Shows the enemy-skip banner for one turn. Construction starts a slide and switches speed-up off,
 * and UpdateTurnSkip returns true once the banner has left, restoring the saved speed-up setting.
 * Because the setup lives in the constructor, each skip needs a new instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro
{
    class GameLoop_TurnSkip
    {
        // ---- New Turn skip ----
        float ScreenTime;
        LerpHandler_Float lerper;
        bool Exiting;
        bool WasSpeedUp;
        public GameLoop_TurnSkip()
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -1024, 3);
            WasSpeedUp = Game1.SpeedUpAvctive;
            Game1.SpeedUpAvctive = false;
        }

        public bool UpdateTurnSkip(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool End = false;
            ScreenTime += DeltaTime;

            lerper.UpdateLerpHandler(DeltaTime);

            // Once the banner is within 10 of its centre position (drawn at X 512 + Value), a tap
            // in the first slot or 3 seconds since construction starts the exit slide.
            if (lerper.Value > -10 && !Exiting)
            {
                if (ScreenTime > 3 || MultiTouchTapArray[0].X >= 0)
                {
                    Exiting = true;
                    lerper.SetLerp(false, 1024, 0, 3);
               
                }


            }

            // From then on, End is reported on every call while Value stays above 1000.
            if (Exiting && lerper.Value > 1000)
            {
                End = true;
                Game1.SpeedUpAvctive = WasSpeedUp;
            }

            return End;
        }


        public void DrawTurnSkip(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            TextFunctions.DrawJustifiedText(AllGameText.TurnSkip_EnemySkip, 6, new Vector2(512 + lerper.Value, 200), Color.YellowGreen, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
        }
    }
}
