/*
 * Holds a static list of the sticker IDs collected in the current tower. The list is reset per
 * run, appended to per monster, or refilled wholesale by a redemption roll.
 */
using System.Collections.Generic;

namespace PrilaTro.StickerCollectionScreen
{
	internal class StickerCollectedDuringCurrentTower
	{
		internal static void ResetList()
		{
			StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower = new List<int>();
		}

		/// <summary>
		/// Needs the list that ResetList (a tower run's set-up) or a redemption creates.
		/// </summary>
		internal static void AddMonsterID(int ID)
		{
			StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Add(ID);
		}

		internal static void GivePlayerStickersFromRedemtion(int TierRedeemed)
		{
			// Replaces the list, so anything gathered earlier is dropped.
			StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower = new List<int>();
			int stickerCount = 1;
			// The roll is 0 to 99 inclusive.
			int roll = Game1.Rnd.Next(0, 100);
			int doubleChance = -1;
			int tripleChance = -1;
			if (TierRedeemed == 0)
			{
				tripleChance = 20;
				doubleChance = 60;
			}
			else if (TierRedeemed == 1)
			{
				tripleChance = 20;
				doubleChance = 50;
			}
			else if (TierRedeemed == 2)
			{
				tripleChance = 15;
				doubleChance = 40;
			}
			else if (TierRedeemed == 3)
			{
				tripleChance = 10;
				doubleChance = 30;
			}
			else if (TierRedeemed == 4)
			{
				tripleChance = 5;
				doubleChance = 20;
			}
			else if (TierRedeemed == 5)
			{
				tripleChance = 1;
				doubleChance = 15;
			}
			else
			{
				tripleChance = 0;
				doubleChance = 5;
			}
			// Because the test uses <=, tier 0 gives 3 stickers for rolls 0 to 20 and 2 stickers
			// for rolls 21 to 60. For example, roll 15 gives 3, roll 45 gives 2 and roll 70 gives
			// 1. Tiers outside 0 to 5 give 2 stickers on rolls 0 to 5.
			if (roll <= tripleChance)
			{
				stickerCount = 3;
			}
			else if (roll <= doubleChance)
			{
				stickerCount = 2;
			}
			for (int i = 0; i < stickerCount; i++)
			{
				// Each sticker is drawn separately, with the tier shifted up by one.
				int stickerFromGumBallMachine = GameBalancing_GetSticker.GetStickerFromGumBallMachine(Dispensertype.Bronze_1, true, TierRedeemed + 1);
				StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Add(stickerFromGumBallMachine);
			}
		}

		internal static List<int> StickerIDs_CollectedInLastTower;
	}
}
