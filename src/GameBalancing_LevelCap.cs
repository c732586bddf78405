/*
 * Maps a rank to a level cap: rank 1 gives 20, 2 gives 40, 3 gives 70 and 4 gives 99; every other
 * rank, including 0, negatives and 5 or more, gives 10.
 */
namespace PrilaTro
{
    class GameBalancing_LevelCap
    {
        internal static int playerLevelCap = 99;

        internal static int GetLevelCap(int Rank)
        {
            int i = 10;
            if (Rank == 1)
            {
                i = 20;
            }
            if (Rank == 2)
            {
                i = 40;
            }
            if (Rank == 3)
            {
                i = 70;
            }
            if (Rank == 4)
            {
                i = 99;
            }
            return i;
        }
    }
}
