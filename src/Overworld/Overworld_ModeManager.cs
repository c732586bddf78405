/*
 * Sets the overworld camera values and creates the OverworldManager, which then receives each
 * update and draw call from this class.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro.Overworld
{
    class Overworld_ModeManager
    {
        OverworldManager overworldmanager;

        public Overworld_ModeManager(Player localplayer, SpriteFont GameFont, ref int SelectedLocalPlayerID)
        {
            // Target and current origin and scale both get (256, 192, 2), and the zoom origin is
            // set to (512, 384).
            Game1.TargetWorldOriginandScale = new Vector3(256,192, 2);
            Game1.WorldOriginandScale = new Vector3(256, 192, 2);
            Game1.ZoomOrigin = new Vector2(512, 384);

            if (overworldmanager == null)
            {
                overworldmanager = new OverworldManager(localplayer, GameFont, ref SelectedLocalPlayerID);
            }
            else
            {
                overworldmanager.CreateAutoHintUI(localplayer, SelectedLocalPlayerID);
                overworldmanager.layoutmanager.ResetBuildings(localplayer, SelectedLocalPlayerID,GameFont);
            }
        }

        public void UpdateOverworld(float DeltaTime, Vector2 OffsetInScreenSpace, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, bool DragActive, ref Vector2 DragVectorThisFrame, Vector2[] ReleaseTapArray, Vector2[] MultTouchTouchLocations, ref int SelectedLocalPlayerID, Vector2 TouchStartLocation,Game1 Game1Instance)
        {
            // Forwarding reorders the arguments: this method takes MultiTouchTapArray third and
            // ReleaseTapArray eighth, while Updateoverworldmanager takes ReleaseTapArray third and
            // MultiTouchTapArray near the end.
            overworldmanager.Updateoverworldmanager(DeltaTime, OffsetInScreenSpace, ReleaseTapArray, localplayer, GameFont, DragActive, ref DragVectorThisFrame, MultTouchTouchLocations, ref SelectedLocalPlayerID, TouchStartLocation, MultiTouchTapArray,Game1Instance);
        }

        /// <summary>
        /// Drawing is forwarded with its arguments in the same order.
        /// </summary>
        public void DrawOverWorldManager(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInScreenSpace, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            overworldmanager.DrawOverWorldManager(pointspritebatch, OverWorldSheet, OffsetInScreenSpace, pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
        }
    }
}
