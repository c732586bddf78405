/*
 * Declares two classes whose only members are empty constructors, so neither holds any state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Overworld.Overworld_Maps
{
    class MapManager
    {
        public MapManager()
        {

        }
    }
    class Map_HomeVillage
    {

        public Map_HomeVillage()
        {

        }
    }
}
