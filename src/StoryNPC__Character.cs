/*
 * Places and draws a story NPC beside the hero. SetUpharacter picks the sprite rectangle from the
 * active story element, then puts the NPC to the hero's right with its origin at the bottom
 * centre. DrawStoryNPC_Character then draws it with an added offset. SetUpharacter also writes
 * Game1.TargetWorldOriginandScale.X, so each call changes that shared value as well as this
 * object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class StoryNPC__Character : GameObject
	{
		public StoryNPC__Character()
		{
		}

		public void SetUpharacter(Hero hero, bool IsSecondCharacter = false)
		{
			// The first two checks stand alone and the third opens an else-if chain. Since the
			// active element is a single value, at most one branch matches. If none matches,
			// DrawRect and scale are left as they were.
			if (StoryCheck.ActiveStoryElement == StoryElement.Highlands_01_IntroToHighlandsStart)
			{
				base.DrawRect = CharacterRectangles.Teacher;
				base.scale = Game1.PixelScale;
			}
			if (StoryCheck.ActiveStoryElement == StoryElement.DiceRecipeGuyUnlocked)
			{
				base.DrawRect = CharacterRectangles.DiceOlogistShopGuy;
				base.scale = Game1.PixelScale;
			}
			if (StoryCheck.ActiveStoryElement == StoryElement.ShopGuyUnlocked)
			{
				base.DrawRect = CharacterRectangles.ShopKeeper;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.ActivistsUnlocked)
			{
				base.DrawRect = CharacterRectangles.GetActivistMRect();
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.MonsterBargainPerson)
			{
				base.DrawRect = CharacterRectangles.GetMonsterBargainsRectangle();
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
			{
				base.DrawRect = CharacterRectangles.MinerGuy;
				if (IsSecondCharacter)
				{
					base.DrawRect = CharacterRectangles.GetDiceSmasherGuysRect();
				}
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.KingdomOfCourageGuyFound)
			{
				base.DrawRect = CharacterRectangles.KingdomOfCourage;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.ItemsGuyUnlocked)
			{
				base.DrawRect = CharacterRectangles.ItemsKid;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.RateOurGame)
			{
				base.DrawRect = CharacterRectangles.Teacher;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.CaptureDiceGuyUnlocked)
			{
				base.DrawRect = CharacterRectangles.MonsterHunter;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.BiologistMet)
			{
				base.DrawRect = CharacterRectangles.Biologist;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.ArchitectMet)
			{
				base.DrawRect = CharacterRectangles.Architect;
				base.scale = Game1.PixelScale;
			}
			else if (StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFirstFloor || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor6 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor11 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor16 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor21 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor26 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor31 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor36 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor41 || StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor46)
			{
				base.DrawRect = CharacterRectangles.Teacher;
				base.scale = Game1.PixelScale;
			}
			// The gap in world units added between the hero's and the NPC's half-widths.
			float num = 100f;
			base.vLocation = hero.TargetWorldPosition;
			// Moves right by half the hero's width, half the NPC's width and the 100 gap, with
			// both widths scaled by the NPC's own scale. For example, a hero 16 wide, an NPC 20
			// wide and scale 4 give 32 + 40 + 100 = 172.
			base.vLocation.X = base.vLocation.X + ((float)hero.DrawRect.Width * 0.5f * base.scale + (float)base.DrawRect.Width * 0.5f * base.scale + num);
			// Unlike the NPC offset, the hero width here is unscaled and only half the gap is
			// added: a hero 16 wide gives hero X + 8 + 50.
			Game1.TargetWorldOriginandScale.X = hero.TargetWorldPosition.X + (float)hero.DrawRect.Width * 0.5f + num * 0.5f;
			base.SetDrawOriginToCentre();
			// Moves the origin to the sprite's bottom edge, so vLocation marks its base. This line
			// must come after SetDrawOriginToCentre, or the centring would overwrite it.
			base.DrawOrigin.Y = (float)base.DrawRect.Height;
			if (IsSecondCharacter)
			{
				// Puts the second NPC 150 further right than the first.
				base.vLocation.X = base.vLocation.X + 150f;
			}
		}

		public void DrawStoryNPC_Character(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
		{
			// The X scale is negated while Y keeps the NPC's scale.
			base.WorldOffsetDraw(pointspritebatch, SpriteSheet, base.vLocation + Offset, new Vector2(-base.scale, base.scale), 0f, true);
		}
	}
}
