using System.Collections.Generic;

namespace PrilaTro
{
    /// <summary>
    /// Picks the monster sticker a gumball machine gives.
    /// </summary>
    class GameBalancing_GetSticker
    {
        /// <summary>
        /// With UseThisTier the sticker comes from that sticker tier. Otherwise the machine's
        /// colour sets the tier: the red machine gives tier 0, and each better machine gives its
        /// own number's tier or, one time in two, the tier below. Tiers past the last one
        /// collected in sets give the last; a tier with no stickers gives any sticker.
        /// </summary>
        internal static int GetStickerFromGumBallMachine(Dispensertype dispensertype, bool UseThisTier, int Tier)
        {
            if (!UseThisTier)
            {
                Tier = (int)dispensertype;
                if (Tier > 0 && Game1.Rnd.Next(0, 2) == 0)
                {
                    Tier--;
                }
            }

            int HighestTier = 0;
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                if (MonsterData.monstersdataobjects[i].StickerSetteir > HighestTier)
                {
                    HighestTier = MonsterData.monstersdataobjects[i].StickerSetteir;
                }
            }
            if (Tier > HighestTier)
            {
                Tier = HighestTier;
            }

            List<int> Stickers = new List<int>();
            List<int> AnySticker = new List<int>();
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                if (MonsterData.monstersdataobjects[i].StickerSetteir > -1)
                {
                    AnySticker.Add(i);
                    if (MonsterData.monstersdataobjects[i].StickerSetteir == Tier)
                    {
                        Stickers.Add(i);
                    }
                }
            }
            if (Stickers.Count == 0)
            {
                Stickers = AnySticker;
            }
            return Stickers[Game1.Rnd.Next(0, Stickers.Count)];
        }
    }
}
