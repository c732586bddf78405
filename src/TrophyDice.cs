/*
 * Sprite for a single trophy die, using either the normal or the bonus frame and drawn at full or
 * dimmed colour, in screen space or in world space as loot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class TrophyDice : GameObject
    {

        public TrophyDice()
            : base()
        {

            DrawRect = new Rectangle(836, 123, 27, 32);
            SetDrawOriginToCentre();
            SetTrophyDiceType(false);
        }

        public TrophyDice(bool FadedOut, Vector2 Position, float _Scale)
            : base()
        {

            DrawRect = new Rectangle(836, 123, 27, 32);
            SetDrawOriginToCentre();
            SetTrophyDiceType(FadedOut);
            vLocation = Position;
            scale = _Scale;
        }

        /// <summary>
        /// Only the source frame changes. It is the same 27x32 size, so the centred origin and the
        /// colour still fit.
        /// </summary>
        public void SetToBonusTrophy()
        {
            DrawRect = new Rectangle(989, 353, 27, 32);
        }

        /// <summary>
        /// A faded die is tinted to 20% brightness; otherwise the tint is white.
        /// </summary>
        public void SetTrophyDiceType(bool FadedOut)
        {
            if (FadedOut)
            {
                SetAllColours(0.2f, 0.2f, 0.2f);
            }
            else
            {
                SetAllColours(1, 1, 1);
            }
        }

        public void UpdateTrophyDice()
        {

        }


        /// <summary>
        /// Draws with no offset through the offset overload.
        /// </summary>
        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            DrawTrophyDice(pointspritebatch, SpriteSheet, Vector2.Zero);
        }

        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true);
        }


        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Color color)
        {

            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, DrawRect, 1.0f, color);

        }
        /// <summary>
        /// Overwrites the stored position and alpha, so later draws of this same object use them
        /// too.
        /// </summary>
        public void WorldDrawAsLoot(Vector2 _vLocation, SpriteBatch pointspritebatch, Texture2D HUDSheet, float scale, float _fAlpha)
        {
            this.vLocation = _vLocation;
            this.fAlpha = _fAlpha;
            WorldOffsetDraw(pointspritebatch, HUDSheet);
        }
    }
}
