/*
 * Declares an empty class with no members in the weekly monsters namespace.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PrilaTro.MonsterHunter;

namespace PrilaTro.WeeklyMonsters
{
    class MonsterGridControlelr
    {

    }
}
