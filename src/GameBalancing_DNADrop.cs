namespace PrilaTro
{
    /// <summary>
    /// A random monster DNA for the cinema's redemption: any monster the player has seen (or,
    /// when asked, captured), a monster of rarity N coming up one time in N.
    /// </summary>
    static class GameBalancing_DNADrop
    {
        /// <summary>
        /// -1 when the player has met no such monster.
        /// </summary>
        internal static int GetRandomDNA(Player localplayer, bool OnlyMonstersAlreadyCaptured)
        {
            int lowest = OnlyMonstersAlreadyCaptured ? 0 : -1;
            int count = 0;
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                if (localplayer.MonstersSeenOrCaptured[i] >= lowest)
                {
                    count++;
                }
            }
            if (count == 0)
            {
                return -1;
            }
            while (true)
            {
                int pick = Game1.Rnd.Next(0, MonsterData.monstersdataobjects.Length);
                if (localplayer.MonstersSeenOrCaptured[pick] >= lowest && Game1.Rnd.Next(0, System.Math.Max(1, MonsterData.monstersdataobjects[pick].Rarity)) == 0)
                {
                    return pick;
                }
            }
        }
    }
}
