/*
 * Wraps one framed button that exists and acts only while the world map's active area is
 * RiskyTower. The constructor builds it through ActivateButton, and drawing and updating repeat
 * the same area check. LerpOffScreen is the only member that tests the button for null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class StickerCollectionButton
	{
		public StickerCollectionButton(Player localplayer)
		{
			this.ActivateButton(localplayer);
		}

		public void Drawstickerviewbutton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
			{
				RiskyTowerCharacterSelect.drawriskytowerSelectScreen(pointspritebatch, SpriteSheet, GameFont);
				// Drawn after the select screen so the button sits on top of it.
				this.btn.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, 0f);
			}
		}

		public void ActivateButton(Player localplayer)
		{
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
			{
				// Keeps the current target origin values and passes new ones before the button is
				// built.
				Game1.SetWorldOriginAndScale(new Vector3(Game1.TargetWorldOriginandScale.X, Game1.TargetWorldOriginandScale.Y, Game1.TargetWorldOriginandScale.Z), new Vector3(512f, 100f, 1f), 0.5f);
				this.btn = new FramedButton(ButtonResult.GoBack, new Vector2(850f, 550f), false, 1, 1f, true, 0, true, false, false, false, localplayer, null, null, null, null);
				this.btn.SetButtonText(true, AllGameText.StickerCollection_Sticker, AllGameText.StickerCollection_Collection);
				this.btn.scale = DiceBuilder_FramedButtons.Buttonscales;
				this.btn.GoldenFlashingText = true;
				this.btn.ButtonText.scale *= 0.9f;
				// Overrides the draw width after the shared button scale has been applied.
				this.btn.DrawRect.Width = 50;
			}
		}

		public bool UpdateStickerCollectionButton(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
			{
				// Outside RiskyTower the button is never updated, so this method reports false.
				return this.btn.UpdateButton(MultiTouchTapArray, DeltaTime, false);
			}
			return false;
		}

		public void LerpOffScreen()
		{
			if (this.btn != null)
			{
				this.btn.LerpOffScreen();
			}
		}

		private FramedButton btn;
	}
}
