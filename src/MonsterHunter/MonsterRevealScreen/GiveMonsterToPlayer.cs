/*
 * Declares a parameterless class with a static method that takes the local player.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro.MonsterHunter.MonsterRevealScreen
{
    class GiveMonsterToPlayer
    {
        public GiveMonsterToPlayer() { }

        internal static void GiveMonsterFromHunter(Player localplayer)
        {
           

        }

    }
}
