using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The specials round of a battle: while it runs, its heading shows over the battle.
    /// </summary>
    class SpecialsController
    {
        public void DrawSpecialsController(SpriteBatch pointspritebatch, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            TextFunctions.DrawJustifiedText(AllGameText.ItemsViewerViewType_Special, 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.15f), Color.Goldenrod, 1f, GameFont, pointspritebatchtoplayer, true, true);
        }
    }
}
