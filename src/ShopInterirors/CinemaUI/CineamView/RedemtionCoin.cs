/*
 * A coin sprite at (724, 300), cut from a 12x12 sheet region and scaled by 14 times the screen
 * ratio reduction. Each update advances its GameObject colours, and it is drawn around its centre
 * at its location plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CinemaUI.CineamView
{
    class RedemtionCoin : GameObject
    {
        public RedemtionCoin()
        {
            DrawRect = new Rectangle(789, 868, 12, 12);
            scale = 14 * Game1.ScreenRationReductionMultiplier.Y;
            SetDrawOriginToCentre();
            vLocation = new Vector2(724, 300);
        }

        public void UpdateRedemtionCoin(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawRedemtionCoin(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, scale, 0, true);
        }
    }
}
