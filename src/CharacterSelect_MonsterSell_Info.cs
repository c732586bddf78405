/*
 * Sets up, updates and draws the talking info box and two bottom-anchored characters on the
 * release screen. SetUpMonsterSell must run before update or draw, since both use the box and
 * characters it creates. GetInfo picks the text: because of the static counter, the first showing
 * in the process is one of two introductions, and later showings come from a shared randomizer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class CharacterSelect_MonsterSell_Info
    {
        TutorialBox Info;
        LerpHandler_Float lerper;

        GameObject ACtivist;
        GameObject ACtivist1;
        /// <summary>
        /// Static, so the introduction is shown only once across all instances.
        /// </summary>
        private static int CountShown = 0;
        /// <summary>
        /// Shared across instances; GetInfo maps its values to the later texts.
        /// </summary>
        private static UniqueRandomizer uniquerandomizer = new UniqueRandomizer(0, 11);


        public CharacterSelect_MonsterSell_Info()
        {

        }

        public void SetUpMonsterSell(SpriteFont GameFont)
        {
            Info = new TutorialBox();
            string Text = GetInfo();

            Info.SetUpTutorial(Text, GameFont, ActiveTutorialMode.None, true, new Vector2(220f, 500f), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);
            Info.paragraph.ff_frame.SetForSpeech();

            ACtivist = new GameObject();
            ACtivist.DrawRect = CharacterRectangles.ActivistJ;
            ACtivist.SetDrawOriginToCentre();
            // With the origin at the bottom edge, both characters stand with their feet at y 720.
            ACtivist.DrawOrigin.Y = ACtivist.DrawRect.Height;
            ACtivist.vLocation = new Vector2(920f, 720f);
            ACtivist.scale = Game1.PixelScale;

            ACtivist1 = new GameObject();
            ACtivist1.DrawRect = CharacterRectangles.GetActivistMRect();
            ACtivist1.SetDrawOriginToCentre();
            ACtivist1.DrawOrigin.Y = ACtivist1.DrawRect.Height;
            ACtivist1.vLocation = new Vector2(100f, 720f);
            ACtivist1.scale = Game1.PixelScale;
        }

        private string GetInfo()
        {
            string InfoToReturn = string.Empty;
            if (CountShown == 0)
            {
                // Next(0, 2) returns 0 or 1, a coin flip between the two introductions.
                int r = Game1.Rnd.Next(0, 2);

                if (r == 0) { InfoToReturn = AllGameText.Activist_IntroOne; }
                else { InfoToReturn = AllGameText.Activist_IntroTwo; }
                CountShown++;
            }
            else
            {
                int RandomRoll = uniquerandomizer.GetValue();

                // Any roll without a case of its own falls through to the default text.
                switch (RandomRoll)
                {
                    case 1: InfoToReturn = AllGameText.Activist_TextOne; break;
                    case 2: InfoToReturn = AllGameText.Activist_TextTwo; break;
                    case 3: InfoToReturn = AllGameText.Activist_TextThree; break;
                    case 4: InfoToReturn = AllGameText.Activist_TextFour; break;
                    case 5: InfoToReturn = AllGameText.Activist_TextFive; break;
                    case 6: InfoToReturn = AllGameText.Activist_TextSix; break;
                    case 8: InfoToReturn = AllGameText.Activist_TextSeven; break;
                    case 9: InfoToReturn = AllGameText.Activist_TextEight; break;
                    case 10: InfoToReturn = AllGameText.Activist_TextNine; break;
                    default: InfoToReturn = AllGameText.Activist_Ten; break;
                }
            }
            return InfoToReturn;
        }


        public void UpdateMonsterSellCharacterCustomization_Sell_Info(float DeltaTime, bool MonsterSelected, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            if (MonsterSelected)
            {
                // Selecting a monster dismisses the box, and taps can still skip its text.
                Info.DeactivateBox();
            }
            Info.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            Info.UpdateTutorialBox(DeltaTime);
        }


        /// <summary>
        /// Everything is shifted by Offset so the box and both characters slide with the grid; the
        /// characters are drawn even when the box is null.
        /// </summary>
        public void DrawMonsterSellInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSHeet)
        {
            // if text
            if (Info != null)
            {
                Info.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
            }

            // if characters
            ACtivist.Draw(pointspritebatch, SpriteSHeet, ACtivist.vLocation + Offset, ACtivist.scale, 0, true);
            ACtivist1.Draw(pointspritebatch, SpriteSHeet, ACtivist1.vLocation + Offset, ACtivist1.scale, 0, true);
        }
    }
}
