/*
 * Declares three classes with only empty constructors; none of them holds state or does any work.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Overworld.WorldLayout.NavigationAndCharacters
{
    class CharacterManager
    {
        public CharacterManager()
        {

        }
    }
    class Character
    {
        public Character()
        {

        }
    }
    class PathFinding
    {
        public PathFinding()
        {

        }
    }
}
