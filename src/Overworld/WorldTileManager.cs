/*
 * Declares a tile manager class whose constructor does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro.Overworld
{
    class WorldTileManager
    {
        public WorldTileManager()
        {
         

        }
    }
}
