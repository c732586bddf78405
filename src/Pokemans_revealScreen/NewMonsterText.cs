/*
 * Chooses the heading for the top of the reveal screen and draws it at (512, 100). The heading is
 * the new monster text, or the new hero text for heroes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.Pokemans_revealScreen
{
    class NewMonsterText
    {

        string StringTodraw;
        LerpHandler_Float lerper;

        public NewMonsterText(bool IsMonster)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);

            // Defaults to the monster heading; the flag only swaps in the hero heading.
            StringTodraw = AllGameText.NewMonsterText_NewMonster;

            if (!IsMonster)
            {
                StringTodraw = AllGameText.NewMonsterText_NewHero;
            }
        }
        public void UpdateNewMonstersText(float DeltaTime)
        {

            lerper.UpdateLerpHandler(DeltaTime);

        }

        public void DrawNewMonsterHasAppearedText(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {

            TextFunctions.DrawJustifiedText(StringTodraw, 6, new Vector2(512, 100), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true, StringTodraw);
        }


    }
}
