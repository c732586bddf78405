using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.PVP_UpgradeTree
{
    class CostDisplay : GameObject
    {
        private Coins coin;
        private TutorialBox tutbox;
        public LerpHandler_Float lerper;
        private string St1;
        private string St2;
        private Vector2 OffsetVert;
        private Vector2 LerperOffset;

        public CostDisplay(int Cost)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, 700f, 4f);
            St1 = AllGameText.PurchaseString;
            // Prepending string.Empty makes the int join as text, so a cost of 50 gives "50"
            // followed by PurchaseString2.
            St2 = string.Empty + Cost + AllGameText.PurchaseString2;
            vLocation = new Vector2(827f,485f);
            OffsetVert = new Vector2(0f, 35f);
        }
        public void UpdateCost(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Until the first update, LerperOffset keeps its zero default, so the text draws at
            // its base position.
            LerperOffset = new Vector2(lerper.Value, 0f);
        }
        public void DrawCostDisplay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 HorizontalOffset)
        {
            TextFunctions.DrawJustifiedText(St1, 4f, vLocation + LerperOffset + HorizontalOffset, Color.White, 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(St2, 4f, vLocation + LerperOffset + OffsetVert + HorizontalOffset, Color.White, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
