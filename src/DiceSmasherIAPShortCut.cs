/*
 * Builds a "More" button near the bottom-right of the screen and draws an uncut-dice sprite on top
 * of it, passing update, slide-off and draw calls to both. SetUpIAPButton must run before any
 * other method, because it creates the button and the dice. The dice's position offset is computed
 * once there. If the player has no uncut dice at setup time, the button text flashes gold.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro {
	class DiceSmasherIAPShortCut {
		public FramedButton BackButton;
		public Vector2 diceOnButtonOffset;
		public UncutDice diceOnButton;
		
		#region setUpdiceBuilder_backButton
		
		public DiceSmasherIAPShortCut ()
		{
		}
		
		public void SetUpIAPButton(Player localplayer)
		{
			float FinalButtonscale = MonsterPedia.ButtonSacleForConstrictor;
			float BackGroundScale = MonsterPedia.Buttonscale;
			// First button
			BackGroundScale = DiceBuilder_FramedButtons.Buttonscales*(1.3f);
			FinalButtonscale = 1f;
			Vector2 ButtonBaseLocation = new Vector2(0, 700);
			// Y sits at 90% of the reference screen height, and X is fixed at 924 in the
			// constructor call below.
			ButtonBaseLocation.Y = Game1.ReferenceScreenRes.Y * 0.9f;
			BackButton = new FramedButton (ButtonResult.GoBack, new Vector2 (924, ButtonBaseLocation.Y), false, 0, FinalButtonscale, true , 0 , false , true, false , false , localplayer);
			BackButton.scale = BackGroundScale;
			BackButton.DrawRect.Width = 30;
			
			BackButton.SetButtonText(false, "More    ", string.Empty);
			
			diceOnButton = new UncutDice();
			diceOnButton.SetUpUncutDice();
			diceOnButton.scale = 1.5f;
			// DrawRect.Width was just set to 30, so X is 15 * scale minus half the scaled rect
			// height. The offset is fixed here, so later changes to the button's scale or rect do
			// not move the dice.
			diceOnButtonOffset = new Vector2(BackButton.DrawRect.Width * BackButton.scale/2f - (BackButton.DrawRect.Height * BackButton.scale/2f), 0);
			// The static count is read only once, at setup, so the flashing text does not change
			// until SetUpIAPButton runs again.
			if(Player.UncutDiceCount == 0)
			{
				BackButton.GoldenFlashingText = true;
			}
		}
		
		public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			// The dice animation advances on every call whether or not the button was hit; only
			// the button's result is returned.
			bool BackButtonSelected = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
			diceOnButton.UpdateUncutDice(DeltaTime);
			
			return BackButtonSelected;
		}
		
		public void LerpOffScreen()
		{
			BackButton.LerpOffScreen();
		}
		
		public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
		{
			BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
			// The dice is placed from BackButton.vLocation on every draw, so it follows the button
			// wherever the button moves.
			diceOnButton.DrawUncutDice(pointspritebatch, BackButton.vLocation + Offset + diceOnButtonOffset, SpriteSheet, false);
		}
		
		#endregion
		
		
	}
}
