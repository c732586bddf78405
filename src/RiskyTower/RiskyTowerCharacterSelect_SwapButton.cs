/*
 * Builds and drives one framed "go back" button for the risky tower's character-select screen. The
 * constructor creates the button only when the world map's active area is the risky tower, so
 * elsewhere btn stays null. Update and Draw repeat that zone check and also do nothing while the
 * select grid shows heroes. Draw shifts the button sideways by the shared
 * lerperforBackToHeroesbutton value, so it slides with the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.RiskyTower
{
	internal class RiskyTowerCharacterSelect_SwapButton
	{
		
		private FramedButton btn;
		
		public RiskyTowerCharacterSelect_SwapButton(Player localplayer)
		{
			ActivateRiskyTowerCharacterSelect_SwapButton(localplayer);
		}
		
		public void ActivateRiskyTowerCharacterSelect_SwapButton(Player localplayer)
		{
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
			{
				// Creating the button only inside the tower zone is what Update and Draw rely on
				// when they call btn without a null check.
				btn = new FramedButton(ButtonResult.GoBack, new Vector2(120f, 450f), false, 1, 1f, false, 0, true, false, false, true, localplayer);
				btn.SetButtonText(false, AllGameText.SwapButton_Heroes, string.Empty);
				btn.scale = DiceBuilder_FramedButtons.Buttonscales;
				btn.GoldenFlashingText = true;
				FramedButton framedButton = btn;
				// Shrinks the label to 90% of the scale the button text already had, so the heroes
				// text fits the narrowed 43-pixel draw rectangle.
				framedButton.ButtonText.scale = framedButton.ButtonText.scale * 0.9f;
				btn.DrawRect.Width = 43;
			}
		}
		
		public bool UpdateRiskyTowerCharacterSelect_SwapButton(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			bool result = false;
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
			{
				// Returns the button's own tap result, so true means it was pressed this frame.
				result = btn.UpdateButton(MultiTouchTapArray, DeltaTime);
			}
			return result;
		}
		
		public void DrawRiskyTowerCharacterSelect_SwapButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
			{
				btn.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.Value, 0f));
			}
		}
		
		public void LerpOffScreen()
		{
			if (btn != null)
			{
				btn.LerpOffScreen();
			}
		}
	}
}
