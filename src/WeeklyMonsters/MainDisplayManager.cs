/*
 * Coordinates the weekly monster screen's text box and, once activated, its monster grid. The text
 * box starts in a server-waiting state and switches to monster choosing when ServerLoaded is
 * called. ActivateMonsyerGriView creates a new MonsterGridViewer and turns on grid handling.
 * Update and draw reach the grid only while the screen-wide X offset is nonzero, and they pass
 * that offset plus 1024. The update returns the grid's exit result and passes its hunt and reveal
 * flags through.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.WeeklyMonsters
{
    class MainDisplayManager
    {
        TextBoxManager textboxmanager;
        public MonsterGridViewer monstergridviewwer;
        public bool ViewingMonsterGrid;
        public MainDisplayManager(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            textboxmanager = new TextBoxManager();
            textboxmanager.SetForServerWaiting(GameFont);
            ViewingMonsterGrid = false;
        }
        /// <summary>
        /// Replaces any earlier grid viewer, so that viewer's state is discarded.
        /// </summary>
        public void ActivateMonsyerGriView(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            monstergridviewwer = new MonsterGridViewer(GameFont, localplayer, SelectedLocalPlayerID);
            ViewingMonsterGrid = true;
        }
        public void ServerLoaded(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            textboxmanager.SetForChoosingMonster(GameFont);
        }
        public bool UpdateMainDisplayManager(float DeltaTime, Vector2[] MultiTouchTapArray,
            Player localplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, float XOffsetForWholeScreen,
            Vector2[] MultiTouchTouchLocations,int SelectedLocalPlayerID, out bool beginHunt, out bool ShowingReveal)
        {
            // Outputs default to false, so callers get false on any frame where the grid is not
            // updated.
            beginHunt = false;
            ShowingReveal = false;
            bool Exiting = false;
            textboxmanager.UpdateTextBoxManager(DeltaTime, MultiTouchTapArray, localplayer);
            if (ViewingMonsterGrid)
            {
                // A zero offset skips the grid, so no exit, hunt or reveal can be reported at
                // offset zero.
                if (XOffsetForWholeScreen != 0)
                {
                    Exiting = monstergridviewwer.UpdateMonsterGridViewer(DeltaTime, GameFont, MultiTouchTapArray, XOffsetForWholeScreen + 1024, MultiTouchTouchLocations, localplayer, SelectedLocalPlayerID, out beginHunt,out ShowingReveal);

                }
            }

            return Exiting;
        }
        public void DrawMainDisplayManager(SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet,
            Vector2 Offset, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Player localplayer, int SelectedLocalPlayerID, Microsoft.Xna.Framework.Graphics.Texture2D DungeonTiles)
        {
            textboxmanager.DrawTextBoxManager(pointspritebatchtoplayer, GameFont, Offset, HUDSheet);
            if (ViewingMonsterGrid)
            {
                // This matches the zero-offset rule in the update, so at offset zero the grid is
                // neither updated nor drawn.
                if (Offset.X != 0)
                {
                   
                        monstergridviewwer.DrawMonsterGridViewer(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset.X+1024, HUDSheet, localplayer, SelectedLocalPlayerID,DungeonTiles);
                  
                }
            }
        }
    }
}
