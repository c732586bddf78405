/*
 * Draws one hero skin as a shop icon scaled to fit a 100-pixel box, or a sold-out marker in its
 * place when the skin is already purchased. The marker is one static GameObject, created by the
 * first icon and repositioned before each draw, so every icon shares it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.CosplayCostumeStore
{
	class CostimeIcon:GameObject
	{
		bool AlreadyPurchased;
		static GameObject SoldOut;

		public CostimeIcon(int TemplateArrayIndex, int Skin, bool _AlreadyPurchased, Vector2 Position)
		{
			AlreadyPurchased = _AlreadyPurchased;

			DrawRect = Hero.GetHeroRectangle(TemplateArrayIndex, Skin);

			// The smaller ratio is used so the longer side becomes 100. For a 50 wide, 200 tall
			// rect, scale is min(0.5, 2) = 0.5.
			scale = Math.Min(100f / DrawRect.Height, 100f / DrawRect.Width);

			vLocation = Position;

			SetDrawOriginToCentre();

			if (AlreadyPurchased)
			{
                SetAlpha(false, 0.4f, 0.4f, 0f);
			}

			if (SoldOut == null)
			{
				SoldOut = new GameObject();
				SoldOut.DrawRect = new Rectangle(876, 437, 16, 13);
				SoldOut.SetDrawOriginToCentre();
				SoldOut.scale = 5;
			}
		}

		public void SetToBlack()
		{
			SetAllColours(0f, 0f, 0f);
		}

		public void UpdateCostumeIcon()
		{

		}


		public void DrawCostumeIcon(Vector2 TopLeftOfBox, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			if (AlreadyPurchased)
			{
				SoldOut.vLocation = vLocation + TopLeftOfBox;
				SoldOut.Draw(pointspritebatch, SpriteSheet);
			}
			else
			{
				Draw(pointspritebatch, SpriteSheet, vLocation + TopLeftOfBox, scale, 0f, true);
			}

		}
	}
}
