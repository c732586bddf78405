using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The speech box that explains the phoenix up while the pop-up offers a free one. It types
    /// its text out while the pop-up is up and closes with it.
    /// </summary>
    class PhoenixUpTutorialSystem
    {
        private TutorialBox InformationBox;
        private bool Active;

        public PhoenixUpTutorialSystem(bool FreePheonixes, bool FromVOTlastlevel, SpriteFont GameFont)
        {
            Active = FreePheonixes;
            InformationBox = new TutorialBox();
            InformationBox.SetUpTutorial(AllGameText.ShopSimpleDescriptionPhoenixUp, GameFont, ActiveTutorialMode.None, true, new Vector2(250, 150), "HHHHHHHHHHHHHkkkkHHHHHHHHHHHHHHHHHH", 3f, false);
        }

        public void Updatephoenixtutorial(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            if (Active)
            {
                InformationBox.UpdateTutorialBox(DeltaTime);
            }
        }

        public void Exit()
        {
            Active = false;
            InformationBox.DeactivateBox();
        }

        public void DrawPhoenixUpTutorialSystem(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            if (Active)
            {
                InformationBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Vector2.Zero);
            }
        }
    }
}
