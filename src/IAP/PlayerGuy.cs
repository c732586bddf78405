/*
 * Makes a world sprite from the selected hero's source rectangle, drawn at the shared world scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.IAP
{
    class PlayerGuy : GameObject
    {
        public PlayerGuy(Player localplayer, int SelectedPlayerID)
        {
            scale = IAPWorldGameManager.WorldScale;
            DrawRect = localplayer.heroes[SelectedPlayerID].DrawRect;
        }
    }
}
