/*
 * Drives a confirmation dialog for spending uncut dice on a stamina reset for the selected hero,
 * in either the single-player or the multiplayer form. SetUpPurchaseSmething must run first, since
 * it creates every member and fixes the cost and hero name that the description text is built
 * from. UpdatePurchaseSomething returns true once Cancel or a paid purchase completes, and at that
 * point it starts the lerper whose value DrawPuchaseSomethingWIthDice adds to the buttons' x
 * position. A confirm without enough dice opens the IAP overlay and leaves the dialog open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	class PurchaseSomethingForUncutDiceManager
	{

		BuyThisThingWithUncutDice purchasetype;
		/// <summary>
		/// Set only for the two stamina types; any other type keeps the previous value, which
		/// starts at 0.
		/// </summary>
		int Cost;

		FramedButton[] buttons;
		UncutDice UncutDiceForDrawing;
		LerpHandler_Float lerper;
		TutorialBox tutorialboxfordec;
		MenuStatusBar_MiniStatusBar ministatusbar;
		string HeroName;

		public PurchaseSomethingForUncutDiceManager()
		{
		}



		public void SetUpPurchaseSmething( BuyThisThingWithUncutDice _purchasetype, Player localplayer , int selectedlocalplayerID, SpriteFont GameFont)
		{
			lerper = new LerpHandler_Float();
			ministatusbar = new MenuStatusBar_MiniStatusBar();
			ministatusbar.SetUpNewMiniStatusBar( true, false, false);

			purchasetype = _purchasetype;
			HeroName = localplayer.heroes[selectedlocalplayerID].CharacterName;


			if ( purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
			{
				Cost = GameBalancing_ItemCosts.CostToResetStaminaPerHero;			
			}
			else if ( purchasetype == BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero)
			{
				Cost = GameBalancing_ItemCosts.CostToResetMultiPlayerStaminaPerHero;			
			}

			UncutDiceForDrawing = new UncutDice();
			UncutDiceForDrawing.SetUpUncutDice();
			UncutDiceForDrawing.vLocation = new Vector2 (Game1.ReferenceScreenRes.X*0.5f, Game1.ReferenceScreenRes.Y*0.5f); 
			UncutDiceForDrawing.scale = 4f;

			// Cost and HeroName must be set before this call, because the description text is
			// built from both.
			tutorialboxfordec = new TutorialBox();
			tutorialboxfordec.SetUpTutorial( GetSRingForThisItem(), GameFont, ActiveTutorialMode.None, true, new Vector2(340,150),"HHHHHHHHHHHHHHHHHHHHHHHHHH",3f,false);

			buttons = new FramedButton[2];
			buttons[0] = new FramedButton( ButtonResult.PurchaseScreen_Cancel, new Vector2( Game1.ReferenceScreenRes.X * 0.30f, 600f), false , 0, 1f, true,0,true,false,false,true,localplayer); //cancel
			buttons[0].SetButtonText( false, AllGameText.Menu_Cancel,string.Empty);
			//Yes

			buttons[1] = new FramedButton( ButtonResult.OK, new Vector2( Game1.ReferenceScreenRes.X * 0.70f, 600f), false , 0, 1f, true,0,true,false,false,true,localplayer); //yes

			
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].scale = 3f;
				buttons[i].DrawRect.Width = 100;
			}


			buttons[1].SetButtonText( false, AllGameText.Shop_ConfirmOneWord,string.Empty);




			// Compares against the static Player.UncutDiceCount at setup time: too few dice
			// switches the confirm button type, while enough dice makes its text flash.
			if ( Cost > Player.UncutDiceCount)
			{

				buttons[1].SetButtonType(false);
			}
			else{

				buttons[1].FlashingText = true;
			}

		}


		public bool UpdatePurchaseSomething(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedPlayerID, SpriteFont GameFont)
		{
			bool CompletedButtonPress = false;
			// Only the first pressed button in a frame is handled, and later ones are skipped once
			// breakloop is set.
			bool breakloop = false;

			ministatusbar.UpdateMenuStatusBar(DeltaTime);
			UncutDiceForDrawing.UpdateUncutDice(DeltaTime);


			tutorialboxfordec.UpdateTutorialBox(DeltaTime);

			for (int i = 0; i < buttons.Length; i++)
			{
				if (!breakloop)
				{
					breakloop = buttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
										
					if ( breakloop && i == 0)
					{
						CompletedButtonPress = true;
						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
					}
					else if (breakloop && i == 1)
					{
						// The count is checked again at press time because it can differ from
						// setup; with a cost of 10 and exactly 10 dice, the purchase goes through.
						if ( Cost <= Player.UncutDiceCount)
						{

							UncutDice.AttemptToUseUncutDice(Cost);

							if ( purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
							{
								StaminaManager.ForceResetStamina( false,localplayer);
								PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(  PrilaTro.Metrics.economytransaction_type.HardCurrency_StaminaResetPVE, LootType.UncutDice,Cost,localplayer);
							}
							else
							{
								StaminaManager.ForceResetStamina( true ,localplayer);
								PrilaTro.Metrics.economy_transactions.SetEconomyTransaction( PrilaTro.Metrics.economytransaction_type.HardCurrency_StaminaResetPVP, LootType.UncutDice,Cost,localplayer);
							}



							CompletedButtonPress = true;
						}
						else
						{

							// When dice are short, the IAP overlay opens, and for either stamina
							// type one return flag is set and the other cleared;
							// CompletedButtonPress stays false, so the dialog remains.
							Game1.iapoverlay.ActivateIAP( localplayer, false, GameFont);

							if ( purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
							{

								IAP_GoldUncutDiceViewer.ReturnToResetStaminaPurchaseScreen = true;
								IAP_GoldUncutDiceViewer.ReturnToResetPVPStaminaPurchaseScreen = false;
							}
							else if ( purchasetype == BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero)
							{
								IAP_GoldUncutDiceViewer.ReturnToResetStaminaPurchaseScreen = false;
								IAP_GoldUncutDiceViewer.ReturnToResetPVPStaminaPurchaseScreen = true;
							}


						}


						// Plays on every confirm press, whether the purchase succeeded or the IAP
						// overlay was opened.
						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					}
				}

			}



			if ( CompletedButtonPress)
			{
				// Starts the exit slide once, on the frame the dialog completes.
				lerper.SetLerp( false, 1024f, 0, 4f);
			}



			return CompletedButtonPress;


		}


		public void DrawPuchaseSomethingWIthDice( SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer)
		{

			tutorialboxfordec.DrawTutorialBox( GameFont, pointspritebatch, HUDSheet);
			ministatusbar.DrawMiniStatusBar(pointspritebatch,HUDSheet,SpriteSheet,GameFont,localplayer);
			UncutDiceForDrawing.Draw(pointspritebatch,SpriteSheet);

			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,new Vector2( lerper.Value , 0));
			}





		}


		string GetSRingForThisItem()
		{
			// Returns the literal "NULL" when the type matches neither stamina option.
			string temp = "NULL";

			if ( purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
			{
				temp = AllGameText.ResetStaminaUncutDiceDec + HeroName + AllGameText.ResetStaminaUncutDiceDec2 + Cost + " "  + AllGameText.UncutDice;
			}
			else if ( purchasetype == BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero)
			{
				temp = AllGameText.ResetMPStaminaUncutDiceDec + HeroName + AllGameText.ResetMPStaminaUncutDiceDec2 + Cost + " " +AllGameText.UncutDice;
			}


			return temp;
		}
		
	}

}
