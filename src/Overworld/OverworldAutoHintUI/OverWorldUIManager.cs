/*
 * Wraps one AutoHintUIManager and forwards construction, update, drawing and the hint-text lerp to
 * it unchanged, so OverworldManager reaches the hint portrait bar only through this class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Overworld.OverworldAutoHintUI
{
    class OverWorldUIManager
    {
        private AutoHintUIManager hintportraitsmanager;
        public OverWorldUIManager(Player localplayer, int SelectedLocalPlayerID)
        {
            hintportraitsmanager = new AutoHintUIManager(localplayer, SelectedLocalPlayerID);
        }

        /// <summary>
        /// OverworldManager passes true while a hint blocks input and false once the hint
        /// completes.
        /// </summary>
        public void LerpOffForHintText(bool LerpOff)
        {
            hintportraitsmanager.DeactivateElementsForHintText(LerpOff);
        }

        public void UpdateOverWorldUI(float DeltaTime, Vector2[] ReleaseTapArray, bool DragActive, ref Vector2 DragVectorThisFrame, Vector2 TouchStartLocation, Player localplayer, ref int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
        {
            hintportraitsmanager.UpdateAutoHintUIManager(DeltaTime, ReleaseTapArray, DragActive, ref DragVectorThisFrame, TouchStartLocation, localplayer, ref SelectedLocalPlayerID,MultiTouchTapArray);
        }

        public void DrawOverWorldUI(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            hintportraitsmanager.DrawAutoHintUIManager(pointspritebatchtoplayer, SpriteSheet, GameFont);
        }
    }
}
