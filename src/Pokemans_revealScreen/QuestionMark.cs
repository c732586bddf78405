/*
 * A fixed sprite cut from the HUD sheet and placed at (750, 384) at ten times size. The reveal
 * controller draws it beside monster silhouettes and fades it by setting its alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro.Pokemans_revealScreen
{
    class QuestionMark: GameObject
    {

        public QuestionMark()
        {
            DrawRect = new Rectangle(75, 758, 17, 26);
            SetDrawOriginToCentre();

            vLocation = new Vector2(750,384 );

            scale = 10;

            }

        public void UpdateQuestionMark()
        {

        }



        public void DrawQuestionMark(SpriteBatch pointspritebatchtoplayer, Vector2 Offset, Texture2D HUDSheet)
        {
            Draw(pointspritebatchtoplayer, HUDSheet, vLocation + Offset, scale, 0, true);
        }


    }
}
