/*
 * Sizes the sticker grid from the monster data: Height comes from the largest StickerSet and Width
 * from the largest StickerSetteir.
 */
namespace PrilaTro.StickerCollectionScreen
{
	internal class StickerCollectionSizeCheck
	{
		internal static void SetWidthAndHeightOfStickerCollectionArray()
		{
			StickerCollectionSizeCheck.Width = 0;
			StickerCollectionSizeCheck.Height = 0;
			for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
			{
				if (MonsterData.monstersdataobjects[i].StickerSet > StickerCollectionSizeCheck.Height)
				{
					StickerCollectionSizeCheck.Height = MonsterData.monstersdataobjects[i].StickerSet;
				}
				if (MonsterData.monstersdataobjects[i].StickerSetteir > StickerCollectionSizeCheck.Width)
				{
					StickerCollectionSizeCheck.Width = MonsterData.monstersdataobjects[i].StickerSetteir;
				}
			}
			// Adding one turns the largest index into a count. For example, a largest set of 4
			// gives Height 5. An empty monster array gives 1 for each, and negative values never
			// raise either one.
			StickerCollectionSizeCheck.Height++;
			StickerCollectionSizeCheck.Width++;
		}

		internal static int Width;

		internal static int Height;
	}
}
