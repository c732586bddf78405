/*
 * Declares two classes with only empty constructors; neither holds state or does any work.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Overworld.PathFindingInfo
{
    class PathFindingSetUpManager
    {
        public PathFindingSetUpManager()
        {

        }
    }

    class PathFinding_HomeVillage
    {
        public PathFinding_HomeVillage()
        {

        }
    }
}
