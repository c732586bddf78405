/*
 * Shows the battle-victory banner before the wheel spin: the text grows in over a quarter second,
 * holds, and then slides away after a tap or a timeout. UpdateBattleVictory returns true once the
 * slide has gone far enough. The static ReRollActive count is raised when the wheel lands on a
 * re-spin and cleared after any other result, and it chooses which heading is drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro.WheelOfFortune
{
    class BattleVictoryDisplay:GameObject
    {
        float ScreenTimer;
        bool Exiting;
        LerpHandler_Float lerper;

        /// <summary>
        /// Number of re-spins in a row; 0 means this is the first spin.
        /// </summary>
        internal static int ReRollActive = 0;

        public BattleVictoryDisplay(Hero hero)
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
        }
        

        public bool UpdateBattleVictory(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool toreturnreal = false;
            
            // Scale rises linearly to 6 over 0.25 s (0.25 × 4 × 6 = 6), so at 0.125 s it is 3. It
            // uses the timer value from before this frame's DeltaTime is added.
            if (ScreenTimer < 0.25f)
            {
                scale = ScreenTimer  * 4 * 6;
            }
            else
            {
                scale = 6f;
            }
            ScreenTimer += DeltaTime;
            // Taps are ignored for the first 0.5 s. After that, a tap (X >= 0 in the first slot)
            // or passing 2.5 s starts the exit, and only once.
            if (ScreenTimer > 0.5f && (!Exiting))
            {
                if((MultiTouchTapArray[0].X >= 0) || (ScreenTimer > 2.5)){
                Exiting = true;
                lerper.SetLerp(true, 768f, 0f, 4f);
                }
            }
            if (Exiting)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // Reports the screen as done once the slide passes 300, without waiting for it to
                // finish.
                if (lerper.Value > 300)
                {
                    toreturnreal = true;
                }
            }
            return toreturnreal;
        }

        public void DrawBattleVictory(SpriteFont GameFont, SpriteBatch pointspritebatch)
        {
            if (ReRollActive != 0)
            {
                string ExtraBitOfText = AllGameText.BattleVictory_SecondChance;

                // 1 gives the second-chance text, 2 the third, 3 the fourth, and anything above 3
                // the general extra-chance text.
                if (ReRollActive == 2)
                {
                    ExtraBitOfText = AllGameText.BattleVictory_ThirdChance;
                }
                else if (ReRollActive == 3)
                {
                    ExtraBitOfText = AllGameText.BattleVictory_FourthChance;
                }
                else if (ReRollActive > 3)
                {
                    ExtraBitOfText = AllGameText.BattleVictory_ExtraChance;
                } 
                TextFunctions.DrawJustifiedText(ExtraBitOfText, scale, new Vector2(512f, 330f + lerper.Value), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true); 
            }
            else
            {
                TextFunctions.DrawJustifiedText(AllGameText.BattleVictory_Reward, scale, new Vector2(512f, 330f + lerper.Value), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
            }
            // The spin-wheel line sits 90 pixels below the first line and is drawn in every case.
            TextFunctions.DrawJustifiedText(AllGameText.BattleVictory_SpinWheel, scale, new Vector2(512f, 420f + lerper.Value), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
        }

    }
}
