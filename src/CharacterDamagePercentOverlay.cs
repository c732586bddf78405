using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Shows the player, while rolling, how much of the dice roll will reach the tapped enemy:
    /// ItemEffectsCalculator's overall percentage for that match-up (items, elements and the
    /// enemy's defences), green from 100% up and red below.
    /// </summary>
    static class CharacterDamagePercentOverlay
    {
        internal static bool DisplayingPercentage;
        private static int Percentage;

        /// <summary>
        /// Call once ItemEffectsCalculator has worked out the percentage for the new enemy.
        /// </summary>
        internal static void newEnemyTapped()
        {
            Percentage = (int)ItemEffectsCalculator.OverAllPercentBonus;
            DisplayingPercentage = true;
        }

        internal static void LerpOffScreen()
        {
            DisplayingPercentage = false;
        }

        internal static void DrawDamagePercentageOverLay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (!DisplayingPercentage)
            {
                return;
            }
            Color colour = Percentage >= 100 ? Color.GreenYellow : Color.Red;
            TextFunctions.DrawJustifiedText(Percentage + "%", 5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.2f), colour, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
