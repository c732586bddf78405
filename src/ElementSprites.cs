/*
 * Builds six shared element icons from the HUD sheet and draws one of them on a dice or beside a
 * health bar. SetUpElementSprites must run before any draw, because the draw methods pass these
 * static fields to GameObject methods and the fields are null until then. Each public draw method
 * maps an Element_Or_AttackType value to an icon. Neutral uses the attack icon. The method then
 * hands the icon to a private overload, which works out the draw position and scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class ElementSprites
	{
		/// <summary>
		/// All six icons get the same setup and differ only in the Y of their 9-by-9 source
		/// rectangle, all in the column at X 495. Calling this again replaces every icon with a new
		/// object.
		/// </summary>
		internal static void SetUpElementSprites()
		{
			ElementSprites.HealthSprite = new GameObject();
			ElementSprites.HealthSprite.DrawtoRectangle = true;
			ElementSprites.HealthSprite.DrawRect = new Rectangle(495, 236, 9, 9);
			ElementSprites.HealthSprite.scale = 3f;
			ElementSprites.HealthSprite.SetAlpha(false, 0f, 0f, 0f);
			ElementSprites.HealthSprite.SetDrawOriginToCentre();
			ElementSprites.AttackSprite = new GameObject();
			ElementSprites.AttackSprite.DrawtoRectangle = true;
			ElementSprites.AttackSprite.DrawRect = new Rectangle(495, 226, 9, 9);
			ElementSprites.AttackSprite.scale = 3f;
			ElementSprites.AttackSprite.SetAlpha(false, 0f, 0f, 0f);
			ElementSprites.AttackSprite.SetDrawOriginToCentre();
			ElementSprites.PoisonSprite = new GameObject();
			ElementSprites.PoisonSprite.DrawtoRectangle = true;
			ElementSprites.PoisonSprite.DrawRect = new Rectangle(495, 245, 9, 9);
			ElementSprites.PoisonSprite.scale = 3f;
			ElementSprites.PoisonSprite.SetAlpha(false, 0f, 0f, 0f);
			ElementSprites.PoisonSprite.SetDrawOriginToCentre();
			ElementSprites.FireSprite = new GameObject();
			ElementSprites.FireSprite.DrawtoRectangle = true;
			ElementSprites.FireSprite.DrawRect = new Rectangle(495, 198, 9, 9);
			ElementSprites.FireSprite.scale = 3f;
			ElementSprites.FireSprite.SetAlpha(false, 0f, 0f, 0f);
			ElementSprites.FireSprite.SetDrawOriginToCentre();
			ElementSprites.ForestSprite = new GameObject();
			ElementSprites.ForestSprite.DrawtoRectangle = true;
			ElementSprites.ForestSprite.DrawRect = new Rectangle(495, 207, 9, 9);
			ElementSprites.ForestSprite.scale = 3f;
			ElementSprites.ForestSprite.SetAlpha(false, 0f, 0f, 0f);
			ElementSprites.ForestSprite.SetDrawOriginToCentre();
			ElementSprites.WaterSprite = new GameObject();
			ElementSprites.WaterSprite.DrawtoRectangle = true;
			ElementSprites.WaterSprite.DrawRect = new Rectangle(495, 216, 9, 9);
			ElementSprites.WaterSprite.scale = 3f;
			ElementSprites.WaterSprite.SetAlpha(false, 0f, 0f, 0f);
			ElementSprites.WaterSprite.SetDrawOriginToCentre();
		}

		/// <summary>
		/// Neutral is drawn with the attack icon, and Fire, Forest and Water with their own icons.
		/// Any other value returns without drawing. The remaining arguments are passed on
		/// unchanged.
		/// </summary>
		public static void DrawElementOnDice(Vector2 DiceLocation, float DiceScale, Rectangle DiceDrawRectangle, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet, Element_Or_AttackType element)
		{
			switch (element)
			{
			case Element_Or_AttackType.Neutral:
				ElementSprites.DrawElementOnDice(ElementSprites.AttackSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
				return;
			case Element_Or_AttackType.Fire:
				ElementSprites.DrawElementOnDice(ElementSprites.FireSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
				return;
			case Element_Or_AttackType.Forest:
				ElementSprites.DrawElementOnDice(ElementSprites.ForestSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
				return;
			case Element_Or_AttackType.Water:
				ElementSprites.DrawElementOnDice(ElementSprites.WaterSprite, DiceLocation, DiceScale, DiceDrawRectangle, DiceDrawOrigin, AlphaOverride, pointspritebatch, HUDSheet);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Uses the same mapping as DrawElementOnDice. The private overload takes HUDSheet before
		/// the sprite batch, the reverse of this method's order, so keep the two in step when
		/// editing either.
		/// </summary>
		public static void DrawElementOnHealthBar(Vector2 AboveHeadOrigin, float AlphaMultiplier, Element_Or_AttackType element, SpriteBatch pointspritebatch, Texture2D HUDSheet, float HealthBarDrawWidth, float AlphaForOtherElementsToBeUsedAsmultiplier)
		{
			switch (element)
			{
			case Element_Or_AttackType.Neutral:
				ElementSprites.DrawElementOnHealthBar(ElementSprites.AttackSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
				return;
			case Element_Or_AttackType.Fire:
				ElementSprites.DrawElementOnHealthBar(ElementSprites.FireSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
				return;
			case Element_Or_AttackType.Forest:
				ElementSprites.DrawElementOnHealthBar(ElementSprites.ForestSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
				return;
			case Element_Or_AttackType.Water:
				ElementSprites.DrawElementOnHealthBar(ElementSprites.WaterSprite, AboveHeadOrigin, AlphaMultiplier, HUDSheet, pointspritebatch, HealthBarDrawWidth, AlphaForOtherElementsToBeUsedAsmultiplier);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Places the icon to the left of the bar and 15 above AboveHeadOrigin. The X offset is
		/// half the bar width plus 8, plus 25 times the last parameter. With width 100 and that
		/// parameter at 1, the icon sits 83 to the left; at 0 it sits 58 to the left. It is drawn
		/// at scale 2 with AlphaMultiplier as its alpha.
		/// </summary>
		private static void DrawElementOnHealthBar(GameObject ElementSprite, Vector2 AboveHeadOrigin, float AlphaMultiplier, Texture2D HUDSheet, SpriteBatch pointspritebatch, float HealthBarDrawWidth, float AlphaForOtherElementsToBeUsedAsmultiplier)
		{
			ElementSprite.Draw(pointspritebatch, HUDSheet, AboveHeadOrigin - new Vector2(HealthBarDrawWidth * 0.5f + 8f + 25f * AlphaForOtherElementsToBeUsedAsmultiplier, 15f), 2f, 0f, true, ElementSprite.DrawRect, AlphaMultiplier, Color.White);
		}

		public static void DrawElementOnMonster(Vector2 MonsterLocation, float MonsterScale, Rectangle MonsterRect, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet, Element_Or_AttackType element)
		{
			switch (element)
			{
			}
		}

		/// <summary>
		/// Lifts the icon above MonsterLocation by the rectangle height plus 10, times
		/// MonsterScale. For example, a 32-high rectangle at scale 3 puts it 126 above.
		/// </summary>
		private static void DrawElementOnMonster(GameObject ElementSprite, Vector2 MonsterLocation, float MonsterScale, Rectangle DiceDrawRectangle, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			ElementSprite.WorldOffsetDraw(pointspritebatch, HUDSheet, new Vector2(MonsterLocation.X, MonsterLocation.Y - ((float)DiceDrawRectangle.Height + 10f) * MonsterScale), new Vector2(2f, 2f), 0f, true, ElementSprite.DrawRect, AlphaOverride, Color.White, 4f, false);
		}

		/// <summary>
		/// Offsets by half the dice rectangle times DiceScale and draws at half the dice scale. For
		/// example, a 16-by-16 dice at scale 4 gets the icon 32 right and 32 down from
		/// DiceLocation, at scale 2.
		/// </summary>
		private static void DrawElementOnDice(GameObject ElementSprite, Vector2 DiceLocation, float DiceScale, Rectangle DiceDrawRectangle, Vector2 DiceDrawOrigin, float AlphaOverride, SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			ElementSprite.Draw(pointspritebatch, HUDSheet, DiceLocation + new Vector2((float)DiceDrawRectangle.Width, (float)DiceDrawRectangle.Height) * 0.5f * DiceScale, DiceScale * 0.5f, 0f, true);
		}

		/// <summary>
		/// Null until SetUpElementSprites assigns it, as are the other five icon fields.
		/// </summary>
		private static GameObject FireSprite;

		private static GameObject ForestSprite;

		private static GameObject WaterSprite;

		private static GameObject AttackSprite;

		private static GameObject PoisonSprite;

		private static GameObject HealthSprite;
	}
}
