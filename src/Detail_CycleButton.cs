/*
 * Builds a green "Swap to / New Quest" button and an UncutDice sprite next to it.
 * UpdateCycleButton animates the dice and reports a tap. Draw_CycleButtons draws both shifted 1024
 * to the right of the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro{
	namespace Quests{
		class Detail_CycleButton{

			UncutDice uncutdice;
			FramedButton SpendDiceButton;

			public Detail_CycleButton(Player localplayer) {
				SpendDiceButton = new FramedButton(ButtonResult.GoBack,
					new Vector2(750,300),
					false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, true, false, false, true, localplayer);
				SpendDiceButton.SetToAlternateButtonSize(2);
				SpendDiceButton.scale = DiceBuilder_FramedButtons.Buttonscales;
				SpendDiceButton.SetButtonText(true, "Swap to", "New Quest");
				SpendDiceButton.SetButtonType(true);
				SpendDiceButton.SetToGreen();

				uncutdice = new UncutDice();
				uncutdice.SetUpUncutDice();
				uncutdice.vLocation = new Vector2(900, 300);

			}

			public bool UpdateCycleButton(float DeltaTime, Vector2 [] MultiTouchTapArray){
				// The dice animates every frame, whether or not the button is pressed.
				uncutdice.UpdateUncutDice(DeltaTime);
				bool Button1Result = SpendDiceButton.UpdateButton(MultiTouchTapArray, DeltaTime);
				// While a premium popup is active, a tap is discarded. Without this,
				// QuestDetail_Manager would build another purchase popup over the open one.
				if(InGamePremiumPurchase.PremiumPopUpActive){
					Button1Result = false;
				}
				return Button1Result;

			}
				
			public void Draw_CycleButtons(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont){

				uncutdice.DrawUncutDice(pointspritebatch, Offset + new Vector2(1024, 0), SpriteSheet, false);

				SpendDiceButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(1024,0));

			}
		}
	}
}
