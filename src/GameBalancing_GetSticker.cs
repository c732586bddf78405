namespace PrilaTro
{
    /// <summary>
    /// The sticker a gumball machine gives. The five machine tiers share the sticker tiers out
    /// evenly, higher machines giving higher tiers; within its tiers a sticker of rarity R comes
    /// up one time in R + 1.
    /// </summary>
    static class GameBalancing_GetSticker
    {
        /// <summary>
        /// Returns the monster index of the sticker. UseTier picks the machine tier from Tier
        /// instead of the machine.
        /// </summary>
        internal static int GetStickerFromGumBallMachine(Dispensertype dispenser, bool UseTier, int Tier)
        {
            int machinetier = UseTier ? Tier : (int)dispenser;
            machinetier = System.Math.Max(0, System.Math.Min(4, machinetier));

            int highest = 0;
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                highest = System.Math.Max(highest, MonsterData.monstersdataobjects[i].StickerSetteir);
            }
            int tiers = highest + 1;
            int from = machinetier * tiers / 5;
            int to = System.Math.Max(from, (machinetier + 1) * tiers / 5 - 1);

            while (true)
            {
                int pick = Game1.Rnd.Next(0, MonsterData.monstersdataobjects.Length);
                MonsterDataObject m = MonsterData.monstersdataobjects[pick];
                if (m.StickerSetteir >= from && m.StickerSetteir <= to && Game1.Rnd.Next(0, System.Math.Max(0, m.StickerRarity) + 1) == 0)
                {
                    return pick;
                }
            }
        }
    }
}
