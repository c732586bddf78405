/*
 * Shows an item's stat modifiers as six rows of HUD icons, each with a defence figure to its left
 * and an attack figure to its right. The constructor lays the icons out hidden. SetUpCascade picks
 * the item in ItemArray.itemsArray and starts the fade, and UpdateCacade advances the fade one
 * icon after another. DrawItemStatViewer renders icons and numbers only while Active is set. Text
 * alpha follows each icon's current fAlpha, so the numbers fade in with their row.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class ItemStatViewer_ForItemSwapPage
	{

		public GameObject FireBallSprite;
		public GameObject ForestSprite;
		public GameObject WaterDropSprite;
		public GameObject AttackSprite;
		public GameObject PoisonSprite;
		public GameObject HealthSprite;
		/// <summary>
		/// Shared by all six icons, so their 9x9 source rectangles are drawn at 36x36.
		/// </summary>
		static float SpriteScale = 4f;

		/// <summary>
		/// Index into ItemArray.itemsArray that is read on every draw; only SetUpCascade sets it.
		/// </summary>
		private int ItemArrayIndex;
		public bool Active;

		/// <summary>
		/// Each icon runs its colour update only once the icon before it has reached its target
		/// alpha, giving the order Health, Attack, Poison, FireBall, Forest, WaterDrop. The checks
		/// follow one another rather than being nested, so an icon already at its target lets the
		/// next one advance in the same frame.
		/// </summary>
		public void  UpdateCacade(float DeltaTime)
		{
			if (Active == true)
			{
				HealthSprite.UpdateColours(DeltaTime);
				if (HealthSprite.fTargetAlpha == HealthSprite.fAlpha)
				{
					AttackSprite.UpdateColours(DeltaTime);
				}
				if (AttackSprite.fTargetAlpha == AttackSprite.fAlpha)
				{
					PoisonSprite.UpdateColours(DeltaTime);
				}
				if (PoisonSprite.fTargetAlpha == PoisonSprite.fAlpha)
				{
					FireBallSprite.UpdateColours(DeltaTime);
				}
				if (FireBallSprite.fTargetAlpha == FireBallSprite.fAlpha)
				{
					ForestSprite.UpdateColours(DeltaTime);
				}
				if (ForestSprite.fTargetAlpha == ForestSprite.fAlpha)
				{
					WaterDropSprite.UpdateColours(DeltaTime);
				}
			}
		}

		
		/// <summary>
		/// Must be called before the first draw after construction, because the draw reads the item
		/// index set here; it also re-arms all six fades together.
		/// </summary>
		public void SetUpCascade(int ObjectArrayIndex)
		{
			Active = true;
			ItemArrayIndex = ObjectArrayIndex;

			HealthSprite.SetAlpha(false, 0.1f, 0f, 1f);
			AttackSprite.SetAlpha(false, 0.1f, 0f, 1f);
			PoisonSprite.SetAlpha(false, 0.1f, 0f, 1f);
			FireBallSprite.SetAlpha(false, 0.1f, 0f, 1f);
			ForestSprite.SetAlpha(false, 0.1f, 0f, 1f);
			WaterDropSprite.SetAlpha(false, 0.1f, 0f, 1f);

		}
		/// <summary>
		/// Reuses SetUpCascade with index 0 to reset the fades, then clears Active so nothing
		/// updates or draws until the next SetUpCascade.
		/// </summary>
		public void Deactivate()
		{
			SetUpCascade(0);
			Active = false;
		}


		public ItemStatViewer_ForItemSwapPage(Vector2 ModOrigin)
		{
			Active = false;

			// p counts rows from 0, so the icons sit 0, 45, 90, 135, 180 and 225 units below
			// ModOrigin, in the same order the cascade fades them.
			int p = -1;
			float spacery = 45f;

			p += 1;
			HealthSprite = new GameObject();
			HealthSprite.DrawtoRectangle = true;
			HealthSprite.DrawRect = new Rectangle(495, 236, 9, 9);
			HealthSprite.scale = SpriteScale;
			HealthSprite.vLocation = ModOrigin + new Vector2(0f, p * spacery);
			HealthSprite.SetAlpha(false, 0f, 0f, 0f);
			HealthSprite.SetDrawOriginToCentre();

			p += 1;
			AttackSprite = new GameObject();
			AttackSprite.DrawtoRectangle = true;
			AttackSprite.DrawRect = new Rectangle(495, 226, 9, 9);
			AttackSprite.scale = SpriteScale;
			AttackSprite.vLocation = ModOrigin + new Vector2(0f, p * spacery);
			AttackSprite.SetAlpha(false, 0f, 0f, 0f);
			AttackSprite.SetDrawOriginToCentre();

			p += 1;
			PoisonSprite = new GameObject();
			PoisonSprite.DrawtoRectangle = true;
			PoisonSprite.DrawRect = new Rectangle(495, 245, 9, 9);
			PoisonSprite.scale = SpriteScale;
			PoisonSprite.vLocation = ModOrigin + new Vector2(0f, p * spacery);
			PoisonSprite.SetAlpha(false, 0f, 0f, 0f);
			PoisonSprite.SetDrawOriginToCentre();

			p += 1;
			FireBallSprite = new GameObject();
			FireBallSprite.DrawtoRectangle = true;
			FireBallSprite.DrawRect = new Rectangle(495, 198, 9, 9);
			FireBallSprite.scale = SpriteScale;
			FireBallSprite.vLocation = ModOrigin + new Vector2(0f, p * spacery);
			FireBallSprite.SetAlpha(false, 0f, 0f, 0f);
			FireBallSprite.SetDrawOriginToCentre();

			p += 1;
			ForestSprite = new GameObject();
			ForestSprite.DrawtoRectangle = true;
			ForestSprite.DrawRect = new Rectangle(495, 207, 9, 9);
			ForestSprite.scale = SpriteScale;
			ForestSprite.vLocation = ModOrigin + new Vector2(0f, p * spacery);
			ForestSprite.SetAlpha(false, 0f, 0f, 0f);
			ForestSprite.SetDrawOriginToCentre();

			p += 1;
			WaterDropSprite = new GameObject();
			WaterDropSprite.DrawtoRectangle = true;
			WaterDropSprite.DrawRect = new Rectangle(495, 216, 9, 9);
			WaterDropSprite.scale = SpriteScale;
			WaterDropSprite.vLocation = ModOrigin + new Vector2(0f, p * spacery);
			WaterDropSprite.SetAlpha(false, 0f, 0f, 0f);
			WaterDropSprite.SetDrawOriginToCentre();
		}

		public void DrawItemStatViewer(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 ItemsOffset, SpriteFont GameFont)
		{
			
			// Rows are drawn in a different order from their layout, but each position comes from
			// the icon's vLocation, so draw order moves nothing.
			if (Active == true)
			{
				HealthSprite.Draw(pointspritebatch, HUDSheet, (HealthSprite.vLocation + ItemsOffset), HealthSprite.scale, 0f, true);
				// Health has no defence value, and passing 0 makes the left column show the dimmed
				// Def label instead of a number.
				DrawColumnText(0f, true, HealthSprite, GameFont, pointspritebatch, ItemsOffset);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].HealthMod), false, HealthSprite, GameFont, pointspritebatch, ItemsOffset);

				FireBallSprite.Draw(pointspritebatch, HUDSheet, (FireBallSprite.vLocation + ItemsOffset), FireBallSprite.scale, 0f, true);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].FireDefenceMod), true, FireBallSprite, GameFont, pointspritebatch, ItemsOffset);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].FireAttackMod), false, FireBallSprite, GameFont, pointspritebatch, ItemsOffset);

				ForestSprite.Draw(pointspritebatch, HUDSheet, (ForestSprite.vLocation + ItemsOffset), ForestSprite.scale, 0f, true);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].ForestDefenceMod), true, ForestSprite, GameFont, pointspritebatch, ItemsOffset);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].ForestAttackMod), false, ForestSprite, GameFont, pointspritebatch, ItemsOffset);

				WaterDropSprite.Draw(pointspritebatch, HUDSheet, (WaterDropSprite.vLocation + ItemsOffset), WaterDropSprite.scale, 0f, true);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].WaterDefenceMod), true, WaterDropSprite, GameFont, pointspritebatch, ItemsOffset);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].WaterAttackMod), false, WaterDropSprite, GameFont, pointspritebatch, ItemsOffset);

				AttackSprite.Draw(pointspritebatch, HUDSheet, (AttackSprite.vLocation + ItemsOffset), AttackSprite.scale, 0f, true);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].AttackDefenceMod), true, AttackSprite, GameFont, pointspritebatch, ItemsOffset);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].AttackMod), false, AttackSprite, GameFont, pointspritebatch, ItemsOffset);

				PoisonSprite.Draw(pointspritebatch, HUDSheet, (PoisonSprite.vLocation + ItemsOffset), PoisonSprite.scale, 0f, true);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].PosionDefenceMod), true, PoisonSprite, GameFont, pointspritebatch, ItemsOffset);
				DrawColumnText((float)(ItemArray.itemsArray[ItemArrayIndex].PosionMod), false, PoisonSprite, GameFont, pointspritebatch, ItemsOffset);

			}
		}

		/// <summary>
		/// Convenience overload that always draws a value, never a heading.
		/// </summary>
		public void DrawColumnText(float Value, bool LeftColumn, GameObject GameObj, SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 ItemsOffset)
		{
			DrawColumnText(Value, LeftColumn, GameObj, GameFont, pointspritebatch, ItemsOffset, false);
		}

		public void DrawColumnText(float Value, bool LeftColumn,GameObject GameObj,SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 ItemsOffset, bool DrawHeading)
		{
			// Columns sit 55 units either side of the icon centre and 4 units lower, and the left
			// column uses -55.
			float xSpacer = 55f;
			float AlphaFix = 1f;
			if (LeftColumn == true)
			{
				xSpacer *= -1f;
			}
			if (DrawHeading == true)
			{
				// Heading mode prints only the column label, Def on the left and Atk on the right,
				// in white at the icon's alpha.
				string t = AllGameText.ItemSwapPage_Atk;
				if (LeftColumn == true)
				{
					t = AllGameText.ItemSwapPage_Def;
				}
				TextFunctions.DrawJustifiedText(t, 3.5f, ItemsOffset + GameObj.vLocation + new Vector2(xSpacer, 4f), Color.White,
				                                GameObj.fAlpha * AlphaFix, GameFont, pointspritebatch, true, true);
			}else{
				//draw actual values.
				Color cl = Color.Green;
				// The int cast truncates values: 12.7 prints +12% in green, -3.9 prints -3% in
				// red, and -0.5 takes the red branch but prints 0%.
				string t = "+" + (int)Value;
				string ExtraString = "%";
				if (Value < 0)
				{
					cl = Color.Red;
					t = string.Empty;
					t += (int)Value;
				}else if (Value == 0)
				{
					// A zero value prints no number, only the column's label, in gray at half the
					// icon's alpha, so empty stats look faded.
					cl = Color.Gray;
					t = string.Empty;
					AlphaFix = 0.5f;
					if (LeftColumn == true)
					{
						ExtraString = AllGameText.ItemSwapPage_Def;
					}else{
						ExtraString = AllGameText.ItemSwapPage_Atk;
					}

				}
				TextFunctions.DrawJustifiedText(t + ExtraString, 3.5f, ItemsOffset + GameObj.vLocation + new Vector2(xSpacer, 4f), cl,
				                                GameObj.fAlpha * AlphaFix, GameFont, pointspritebatch, true, true);

			}
		}

	}
}
