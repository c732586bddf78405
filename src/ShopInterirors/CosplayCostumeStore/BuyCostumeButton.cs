/*
 * Builds the purchase panel for one costume: a framed buy button plus three text lines that slide
 * in from the right. The constructor compares Cost with Player.UncutDiceCount once and records the
 * result in CanAfford. A short player gets a red error style and price text, and otherwise the
 * button gets a green flashing style. UpdatePurchaseButton advances the slide and returns the
 * press result. It does this whether or not the player can pay, so CanAfford carries that
 * decision.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors.CosplayCostumeStore
{
	class BuyCostumeButton
	{
		FramedButton PurchaseButton;
		string string01;
		string string02;
		string string03;
		Color ClrForText;
		public bool CanAfford;

		LerpHandler_Float OnToScreenlerper;


        public BuyCostumeButton(Player localplayer, int Cost)
		{
            PurchaseButton = new FramedButton(ButtonResult.None, new Vector2(716.8f, 500f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
			PurchaseButton.SetToAlternateButtonSize(2);
			PurchaseButton.scale = DiceBuilder_FramedButtons.Buttonscales;
			PurchaseButton.SetButtonText(false, AllGameText.Button_Buy, string.Empty);
			PurchaseButton.SetButtonType(true);
			ClrForText = Color.White;
			// The dice count is written into the text once, so later changes show only when a new
			// button is built.
			string01 = "Current uncut dice Count: " + Player.UncutDiceCount;
			OnToScreenlerper = new LerpHandler_Float();
			// The text starts 1024 to the right and lerps to 0. The button is drawn before this
			// value is added to Offset, so only the text slides.
			OnToScreenlerper.SetLerp(true, 0f, 1024f, 3f);
			// A cost equal to the dice count counts as affordable.
			if (Cost > Player.UncutDiceCount)
			{
				CanAfford = false;
				PurchaseButton.SetToError();
				string02 = "This Costume Costs ";
				string03 = string.Empty + Cost + " Uncut Dice";
				ClrForText = new Color(1f, 0.3f, 0.3f);
				// The error-styled button stays enabled, so a press is still reported when the
				// player cannot pay.
				PurchaseButton.enabled = true;
			}
			else
			{
				PurchaseButton.SetToGreen();
				PurchaseButton.GoldenFlashingText = true;
				string02 = "Buy This Costume For:";
				string03 = string.Empty + Cost + " uncut dice.";
				CanAfford = true;
			}
		}
		public bool UpdatePurchaseButton(Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			OnToScreenlerper.UpdateLerpHandler(DeltaTime);
			bool Buy = PurchaseButton.UpdateButton(MultiTouchTapArray, DeltaTime);
			return Buy;
		}

		public void DrawPurchaseButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
		{
			PurchaseButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
			Offset.X += OnToScreenlerper.Value;
			TextFunctions.DrawJustifiedText(string01, 3f, new Vector2(716, 300f) + Offset, Color.White, 1f, GameFont, pointspritebatch, true, true);
			TextFunctions.DrawJustifiedText(string02, 3f, new Vector2(716, 380) + Offset, ClrForText, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
			TextFunctions.DrawJustifiedText(string03, 3f, new Vector2(716, 420) + Offset, ClrForText, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);

		}
	
	}
}
