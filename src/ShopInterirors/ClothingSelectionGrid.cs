/*
 * Lays out one ClothingIcon per costume of a hero in a single row, starting at x 256 and stepping
 * 256 per skin, and keeps exactly one icon selected. The constructor marks the hero's current
 * skin. Each update passes the taps to the icons in order and returns the index of a newly chosen
 * owned skin, or -1 when nothing changed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Costumes;
namespace PrilaTro.ShopInterirors
{
	class ClothingSelectionGrid
	{
		ClothingIcon[] clothingIcons;

		ClothingIcon SelectedIcon;

		public ClothingSelectionGrid(Hero hero)
		{
			clothingIcons = new ClothingIcon[PrilaTro.Costumes.CostmeData.GetNumberOfCostumesForThisHeroIncludingDefault(hero.TemplateCharacterArrayIndexID)];
			for (int i = 0; i < clothingIcons.Length; i++)
			{
				clothingIcons[i] = new ClothingIcon(hero.TemplateCharacterArrayIndexID, i, new Vector2(256+256*i,300));
			}

			// skin_Appearance is used directly as an array index, so it must be below this hero's
			// costume count.
			clothingIcons[(int)hero.skin_Appearance].Selected = true;
		}


		public int UpdateClothingSelectionGrid(Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			int DidSelectionChange = -1;
			bool Selected = false;
			for (int i = 0; i < clothingIcons.Length; i++)
			{
				if (!Selected)
				{
					// The first icon that reports a hit stops the scan. A hit on a locked or
					// already selected icon still stops it, but leaves the result at -1.
					Selected = clothingIcons[i].UpdateClothingIcon(MultiTouchTapArray, DeltaTime);
					if ((Selected) && (clothingIcons[i].Purchased) && (!clothingIcons[i].Selected))
					{
						for (int s = 0; s < clothingIcons.Length; s++)
						{
							clothingIcons[s].Selected = false;
						}
						clothingIcons[i].Selected = true;
						DidSelectionChange = i;
					}
				}
			}
			return DidSelectionChange;
		}

		public void DrawClothingSelectionGrid(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
		{
			for (int i = 0; i < clothingIcons.Length; i++)
			{
				clothingIcons[i].DrawClothingIcon(pointspritebatch, SpriteSheet, Offset, GameFont);
			}
		}


	}
}
