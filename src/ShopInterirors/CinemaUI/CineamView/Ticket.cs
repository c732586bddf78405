/*
 * A 17x9 ticket sprite at (300, 300), scaled by 16 times the screen ratio reduction and drawn
 * around its centre plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CinemaUI.CineamView
{
    class Ticket : GameObject
    {
        public Ticket(bool CanWatchMove)
        {
            DrawRect = new Rectangle(783, 858, 17, 9);
            scale = 16 * Game1.ScreenRationReductionMultiplier.Y;
            SetDrawOriginToCentre();
            vLocation = new Vector2(300, 300);

            // The sheet region shows whether a movie can be watched: x 783 when it can and x 765
            // when it cannot.
            if (CanWatchMove)
            {
                DrawRect = new Rectangle(783, 858, 17, 9);
            }
            else
            {
                DrawRect = new Rectangle(765, 858, 17, 9);
            }
        }

        public void UpdateTicket(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawTicket(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, scale, 0, true);
        }
    }
}
