/*
 * Draws a number from 0 to 99 and checks Player.HasOpenedAMonsterTrap. It then branches on the
 * bands 0, 1–10, 11–70 and 71–99, and creates a local integer list in the 11–70 band.
 */
using System.Collections.Generic;

namespace PrilaTro
{
    class GameBalancing_MonsterTraps
    {
        internal static void GetReward()
        {
            int rand = Game1.Rnd.Next(0, 100);

            if (!Player.HasOpenedAMonsterTrap)
            {

            }

            if (rand == 0)
            {

            }
            else if (rand <= 10)
            {

            }
            else if (rand <= 70)
            {
                List<int> upgradeables = new List<int>();
            }
            else
            {

            }
        }
    }
}
