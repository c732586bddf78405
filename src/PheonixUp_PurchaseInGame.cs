/*
 * Runs the in-game screen for buying one Phoenix Up with an uncut dice. SetUpPheonixPurchaseViewer
 * must run once first. ActivateUpPheonixPurchaseViewer then slides the screen in and builds its
 * buttons, and the parent popup updates and draws it every frame. On cancel or on a purchase, it
 * slides itself out and calls back into the parent, so the revive panel returns with fresh labels.
 * With no dice, it opens the store overlay instead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
namespace PrilaTro
{
	/// <summary>
	/// Manages the Pheonix up purchase screen that appears in game when the player has none stored
	/// </summary>
	internal class PheonixUp_PurchaseInGame 
	{
		
		/// <summary>
		/// Vertical offset of the screen; OffScreenloc means hidden.
		/// </summary>
		private	LerpHandler_Float lerper;
		private UncutDice uncutdice;
		 private Shop_ItemIconButton icon;
		private const float OffScreenloc =768;
		 /// <summary>
		 /// Static so that the static SetUpPhoenixButton can relabel the buy button; it is null
		 /// until the first activation, so that method must not run before then.
		 /// </summary>
		 private static FramedButton[] framedbuttons;
		
		internal static bool PhoenixUpIsFromPoisoning;
		  public bool ActiveSCreen;
		 private bool Exiting ;
		 /// <summary>
		 /// While set, each update rebuilds the screen through ActivateUpPheonixPurchaseViewer.
		 /// </summary>
		 internal static bool ForceResetPheonixPurchaseInGame;
		
		public PheonixUp_PurchaseInGame()
		{
		
		}
		
		/// <summary>
		/// Parks the screen at the bottom of the reference screen and leaves it inactive; the null
		/// checks on lerper in update and draw cover calls made before this.
		/// </summary>
		public void SetUpPheonixPurchaseViewer()
		{
			ActiveSCreen = false;
			ForceResetPheonixPurchaseInGame = false;
			
			lerper= new LerpHandler_Float();
			lerper.SetLerp(true, Game1.ReferenceScreenRes.Y,Game1.ReferenceScreenRes.Y, 2f);
			
			icon = new Shop_ItemIconButton();
			icon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X*0.3F, 70f));
			icon.buttonStatus = ShopButtonStatus.ReadyToBePurchased;
			uncutdice = new UncutDice();
			uncutdice.SetUpUncutDice();
			uncutdice.vLocation = new Vector2(Game1.ReferenceScreenRes.X*0.7F, 70f);
			uncutdice.scale = 3f*Game1.ScreenRationReductionMultiplier.Y;
		}
		
		public void ActivateUpPheonixPurchaseViewer(Player localplayer)
		{
					Exiting = false;
					ActiveSCreen = true;
			// Starts the screen at the bottom edge and slides it up to an offset of 0.
			lerper.SetLerp(true, 0f,Game1.ReferenceScreenRes.Y, 2f);
			
			framedbuttons = new FramedButton[2];
			framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel,
	                                  new Vector2(Game1.ReferenceScreenRes.X*0.3f, 410f),
	                                    false, 0,1f,false,0 ,false,false,false, false, localplayer);
					framedbuttons[1] = new FramedButton(ButtonResult.OK,
	                                   new Vector2(Game1.ReferenceScreenRes.X*0.7f, 410f),
	                                    false, 0,1f,false,0 ,false,false,false, false, localplayer);
	
					for (int I =0; I< framedbuttons.Length;I++)
					{
						framedbuttons[I].scale = 4.2f;
						framedbuttons[I].DrawRect.Width = 60;
								
					}
			
			
					framedbuttons[0].SetButtonText(false,AllGameText.Menu_Cancel,string.Empty);
					SetUpPhoenixButton();
		}
		
		internal static void SetUpPhoenixButton()
		{
				// With no dice, the buy button reads Get and opens the store when pressed; with at
				// least one, it reads OK and spends a dice.
				if (Player.UncutDiceCount == 0)
					{
						framedbuttons[1].SetButtonText(false,AllGameText.Get,string.Empty);
						framedbuttons[1].SetButtonType(false);
						framedbuttons[1].enabled = true;
					}else
					{
						
						framedbuttons[1].SetButtonText(false,AllGameText.OK,string.Empty);
						framedbuttons[1].SetToGreen();
						framedbuttons[1].FlashingText = true;
						framedbuttons[1].enabled = true;
					}
				
		}
		
		public void DeactivateScreen()
		{
		lerper.SetLerp(false, OffScreenloc,0f,2f);
			Exiting = true;
		
		}
		
		public void UpdatePheonixPurchaseViewer(float DeltaTime,Vector2[] MultiTouchTapArray, Player localplayer,
		                                        PheonixUpPopUpButton parent_phoenixpopup, SpriteFont GameFont )
		{
			if (lerper != null)
			{
				lerper.UpdateLerpHandler(DeltaTime);
				
				if ( ForceResetPheonixPurchaseInGame)
				{
					ActivateUpPheonixPurchaseViewer(localplayer);
					
				}
				
			if (ActiveSCreen)
			{
				// The screen stays active, and keeps being drawn, until the slide-out reaches
				// exactly OffScreenloc.
				if (Exiting && lerper.Value ==OffScreenloc)
				{
					
					ActiveSCreen = false;
					
				}
				
				if (lerper.Value !=OffScreenloc)
				{
					bool pressed = false;
					// Buttons are ignored during the slide-out, and only the first pressed button
					// acts in a frame.
					if (ActiveSCreen && Exiting == false)
						{
					
							for( int I =0; I <framedbuttons.Length; I++ )
							{
								if (!pressed)
								{
									pressed = framedbuttons[I].UpdateButton(MultiTouchTapArray,DeltaTime);
									
									if (pressed)
										{
									if (I == 0)
										{
											DeactivateScreen();
											// Calling back into the parent slides the revive panel
											// on screen again.
											parent_phoenixpopup.Activatescreenfomsubmenu(localplayer, GameFont);
											Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
										}else
										if (I == 1)
										{
											// For example, with no Phoenix Ups stored, a purchase
											// makes the count 1, so the reactivated parent shows
											// its green Revive button instead of the error-styled
											// Get prompt.
											if (Player.UncutDiceCount >0)
											{
												UncutDice.AttemptToUseUncutDice(1);
												Player.ShopItems_PhoenixUpItemsStored ++;
												DeactivateScreen();
												parent_phoenixpopup.Activatescreenfomsubmenu(localplayer, GameFont);
												Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hard_Currency_phoenixup, LootType.UncutDice, 1, localplayer);
											}else
											{
												// With no dice, the store overlay opens while this
												// screen stays active beneath it.
												Game1.iapoverlay.ActivateIAP(localplayer, false , GameFont);
												Game1.iapoverlay.ReturnToInGamePheonixScreen = true;
											}
											
											Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
										}
										}
								}
							}
					}
					
					uncutdice.UpdateUncutDice(DeltaTime);
					icon.UpdateShopIconButton(MultiTouchTapArray, new Vector2(0f,lerper.Value),DeltaTime , true);
					
					}
			}
			}
		}
		
		
		public void DrawNewPheonixPurchaseViewer(SpriteBatch pointspritebatch, SpriteFont GameFont,
		                          Texture2D SpriteSheet)
		{
			// Draws only while active and away from OffScreenloc; the icon and the dice share an
			// offset 140 below the panel top.
			if (lerper != null && ActiveSCreen)
			{
				if (lerper.Value !=OffScreenloc)
				{
				
				TextFunctions.DrawJustifiedText(AllGameText.PuchasePheonixInGame,5f*Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X*0.5f, 70f+ lerper.Value), Color.White,1f, GameFont ,pointspritebatch , true,true);
			
				icon.DrawShopIconButton(pointspritebatch, SpriteSheet , new Vector2(0f, lerper.Value + 140f),1.5f*Game1.ScreenRationReductionMultiplier.Y,false, 1f, false);
				uncutdice.DrawUncutDice(pointspritebatch, new Vector2(0f, lerper.Value + 140f), SpriteSheet, false);
				
				for (int I = 0 ; I < framedbuttons.Length; I ++)
				{
					framedbuttons[I].DrawButton(pointspritebatch, SpriteSheet, GameFont , SpriteSheet,  pointspritebatch , new Vector2(0f,lerper.Value));
				}
			}
			
				}
		}
	}
}
