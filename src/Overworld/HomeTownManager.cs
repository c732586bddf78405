/*
 * Holds a public RevealingNewBuilding flag and, when constructed, passes the local player and font
 * to CharacterSelect.SetNewAutoHintManager. Its update and draw methods do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.AutoHint;
using PrilaTro.Overworld;
namespace PrilaTro.Overworld
{
    internal class HomeTownManager 
    {
        public bool RevealingNewBuilding;

        public HomeTownManager(Player localplayer, SpriteFont GameFont) 
        {
            CharacterSelect.SetNewAutoHintManager(localplayer, GameFont);
        }
        public void UpdateHomeTownManager()
        {
        }

        public void DrawHomeTownManager()
        {
        }
    }
}
