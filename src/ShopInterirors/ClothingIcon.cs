/*
 * Builds one tappable slot in the costume selection row: a faint backing square, the hero sprite
 * for one skin, and a locked label when that skin is not owned. The constructor reads ownership
 * from Player.CostumesPurchased and blacks out unowned sprites. UpdateClothingIcon only hit-tests
 * taps. The grid decides what a hit means and sets Selected, which DrawClothingIcon reads to add a
 * flashing blue highlight.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Costumes;
namespace PrilaTro.ShopInterirors
{
	 class ClothingIcon:GameObject
	 {
		 PrilaTro.ShopInterirors.CosplayCostumeStore.CostimeIcon costumeicon;


		 public bool Purchased;
		 public bool Selected;

		 public ClothingIcon(int TemplateArrayIndex, int Skin, Vector2 Location)
		 {
			 Selected = false;
			 Purchased = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(TemplateArrayIndex, Skin)];
			 // Skin 0 counts as owned whatever the purchase array holds, so every hero always has
			 // at least one selectable costume.
			 if (Skin == 0)
			 {
				 Purchased = true;
			 }

			 costumeicon = new ShopInterirors.CosplayCostumeStore.CostimeIcon(TemplateArrayIndex, Skin, false,Vector2.Zero);
			 // The sprite moves down by its scaled half-height and its origin moves to the bottom
			 // edge. It stays in the same place as when it was centred, but it is now anchored at
			 // its feet.
			 costumeicon.vLocation.Y += costumeicon.DrawOrigin.Y * costumeicon.scale;
			 costumeicon.DrawOrigin.Y = costumeicon.DrawRect.Height;
			 if (!Purchased)
			 {
				 costumeicon.SetToBlack();
			 }

			 DrawRect = Game1.WhitePixelRect;
			 SetDrawOriginToCentre();
			 vLocation = Location;
             SetAlpha(false, 0.1f, 0.1f, 0f);
		 }

		 public bool UpdateClothingIcon(Vector2[] MultiTouchTapArray, float DeltaTime)
		 {
			 bool BeenTapped = false;
			 for (int i = 0; i < MultiTouchTapArray.Length; i++)
			 {
				 // Taps with negative X are skipped, and once one tap hits, later taps are not
				 // tested.
				 if ((MultiTouchTapArray[i].X >= 0) && (!BeenTapped))
				 {
					 // Tests the tap against a 190 by 220 area around vLocation.
					 BeenTapped = MathStuff.CheckPointCollision(true, vLocation, 1f, 190, 220, MultiTouchTapArray[i]);   
				 }
			 }


			 return BeenTapped;
		 }


		 public void DrawClothingIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,SpriteFont GameFont)
		 {
             if (Selected)
             {
                 // The highlight is drawn first, so it sits beneath the 160-wide backing square,
                 // and its alpha follows a shared flashing value.
                 Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(150, 150*Game1.ScreenRatioUpwardsMultiplier.Y),
                     0f, true, DrawRect, CharacterSelect.FastFlashingLessExtreme.fRed * 0.3f, Color.CornflowerBlue);
             }
			 Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(160, 160*Game1.ScreenRatioUpwardsMultiplier.Y),
				 0f, true, DrawRect, fAlpha, GetColour());
			 costumeicon.DrawCostumeIcon(vLocation + Offset, pointspritebatch, SpriteSheet);
			 if (!Purchased)
			 {
				 TextFunctions.DrawJustifiedText(AllGameText.LevelUnlockCalc_Locked, 3f, vLocation+Offset, Color.White, 0.3f, GameFont, pointspritebatch, true, true);
			 }

		 }
	 }
}
