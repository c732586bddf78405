namespace PrilaTro.SoldeTix
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// The release room of a level: while its round runs, the room's heading shows across the top
    /// of the screen.
    /// </summary>
    class SoldeTixManager
    {
        public void DrawSoldeTixManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            TextFunctions.DrawJustifiedText(AllGameText.DungeonSetup_Release, 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.15f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
