namespace PrilaTro.SoldeTix
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// The release room of a level: while its round runs, the room's heading shows across the top
    /// of the screen. The monster was set free on the release screen; once the room has shown, a
    /// tap ends the round and the game goes back to the menu, as a quit does.
    /// </summary>
    class SoldeTixManager
    {
        float Timer;
        bool Exiting;

        public void UpdateSoldeTixManager(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
        {
            Timer += DeltaTime;
            if (!Exiting && Timer > 1.5f && MultiTouchTapArray[0].X >= 0)
            {
                Exiting = true;
                Game1.nextgamestate = GameState.MenuSetUp;
                Game1.NextMenuState = MenuState.PlayerQuitGame;
                Game1Instance.screenfade.BeginFade(true);
            }
        }

        public void DrawSoldeTixManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            TextFunctions.DrawJustifiedText(AllGameText.DungeonSetup_Release, 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.15f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
