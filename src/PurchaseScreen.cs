/*
 * Runs a modal purchase prompt for dice, dice slots and monster slots. SpawnPurchaseScreen
 * activates it, picks the title text, and builds Cancel plus Confirm buttons, or Cancel alone when
 * the player's coins fall short of the cost. UpdatePurchaseScreen then reads taps each frame; on
 * Confirm it deducts the stored cost and applies the upgrade to the selected hero or its selected
 * pet monster, autosaving when that is enabled. DrawPurchaseUpgradeScreen renders the prompt over
 * a near-opaque fade. All three share the inherited bActive flag and the cost, type and
 * affordability captured at spawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{	
	/// <summary>
	/// Starts inactive, and the inherited bActive flag gates both update and draw.
	/// </summary>
	class PurchaseScreen : GameObject
	{


		 /// <summary>
		 /// Rebuilt on each spawn with one or two entries, and index 0 is always Cancel.
		 /// </summary>
		 public FramedButton[] purchasbuttons;
		 int Cost; 

		  PurchaseUpgradeType purchaseupgradetype;
		  string StringPurchaseseType;
		  /// <summary>
		  /// True when coins were below the cost at spawn; it chooses the shortfall text in draw
		  /// and is not rechecked later.
		  /// </summary>
		  bool MoneyNoEnough;

		public PurchaseScreen ()
		{

			bActive = false;

		}

		public void SpawnPurchaseScreen(int PurchaseCost, PurchaseUpgradeType upgradetype , Player localplayer)
		{
			
			bActive = true;
			Cost = PurchaseCost;
			purchaseupgradetype = upgradetype;

			// Hero and monster variants share the same title text, and a type matching no branch
			// leaves the title set by the previous spawn.
			if (purchaseupgradetype == PurchaseUpgradeType.DiceSlot || (purchaseupgradetype == PurchaseUpgradeType.MonsterDiceSlot))
			{

				StringPurchaseseType = AllGameText.PurchaseScreen_DiceSlot;

			}
			else if (purchaseupgradetype == PurchaseUpgradeType.Dice || purchaseupgradetype == PurchaseUpgradeType.MonsterDice)
			{

				StringPurchaseseType = AllGameText.PurchaseScreen_NewDice;

			}
			else if(purchaseupgradetype == PurchaseUpgradeType.MonsterSlot)
			{
				
				
				StringPurchaseseType = AllGameText.PurchaseScreen_NewMonsterSlot;
				
			}



			// Affordability uses >=, so exact change counts: 50 coins against a cost of 50 shows
			// Confirm.
			if (localplayer.Coins >= PurchaseCost)
			{
				MoneyNoEnough = false;
			
				purchasbuttons = new FramedButton[2];
				// Buttons sit at 30% and 70% of the reference width; when only Cancel is shown, it
				// is centred at 50%.
				purchasbuttons[0] = new FramedButton( ButtonResult.PurchaseScreen_Cancel, new Vector2( Game1.ReferenceScreenRes.X * 0.30f, 490f), false , 0, 1.2f, false,-1,false,false,false,false,localplayer);
				purchasbuttons[1] = new FramedButton( ButtonResult.PurchaseScreeb_Confirm, new Vector2( Game1.ReferenceScreenRes.X * 0.70f, 490f), false , 0, 1.2f, false,-1,false,false,false,false,localplayer);
				
				purchasbuttons[0].SetAllColours(0.7f,0.2f,0.2f);
				purchasbuttons[1].SetAllColours(0.2f,0.5f,0.2f);
			}
			else
			{
				MoneyNoEnough = true;

				purchasbuttons = new FramedButton[1];
				purchasbuttons[0] = new FramedButton( ButtonResult.PurchaseScreen_Cancel, new Vector2( Game1.ReferenceScreenRes.X * 0.50f, 490f), false , 0, 1.2f, false,-1,false,false,false,false,localplayer);
			
				purchasbuttons[0].SetAllColours(0.7f,0.2f,0.2f);
			}


			for (int i = 0; i < purchasbuttons.Length; i++)
			{
				purchasbuttons[i].SetToAlternateButtonSize(0);
				purchasbuttons[i].ButtonText.scale = 3f;
			}




		}





		public void UpdatePurchaseScreen( Vector2[] MultiTouchTapArray, float DeltaTime,  Player localplayer, Dice[] dice , System.Random Rnd,int SelectedLocalPlayerID)
		{
			
			if (bActive)
			{
				if (purchasbuttons != null)
				{
					// Once one button reports a press the rest are skipped, so a single frame
					// never both cancels and confirms.
					bool BreakReset = false;
					
					for (int i = 0; i < purchasbuttons.Length; i++)
					{
						
						if (!BreakReset)
						{
							BreakReset = purchasbuttons[i].UpdateButton(  MultiTouchTapArray,  DeltaTime);
							
							if (BreakReset)
							{
								if (purchasbuttons[i].buttonresult == ButtonResult.PurchaseScreen_Cancel)
								{
									bActive = false;
								}
								else if (purchasbuttons[i].buttonresult == ButtonResult.PurchaseScreeb_Confirm)
								{
									bActive = false;
									// Coins are taken before the type branches, using the cost
									// captured at spawn rather than a fresh check against the
									// current balance.
									localplayer.AddOrRemoveCoins(-Cost);
									
									
									
									if (purchaseupgradetype == PurchaseUpgradeType.DiceSlot)
									{
										// Only the first Locked entry becomes None, so one
										// purchase opens exactly one slot; the autosave sits
										// inside that branch and runs only when a locked entry was
										// found.
										bool bFirst3 = false;
										for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length; j++)
										{
											
											if (!bFirst3 && localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[j] == DiceType.Locked)
											{
												bFirst3 = true;
												localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[j] = DiceType.None;
												
												
												if ( Game1.g_autoSave)
												{
													SaveLoad.SaveScores( localplayer, 0);
												}
											}
											
										}
										
										// The live dice follow the change: a die marked for swap
										// that is still Locked turns into an empty slot and is
										// rolled again with range 1 to 6.
										for (int j = 0; j < dice.Length; j++)
										{
											
											if ( dice[j].DiceSelectedForSwap )
											{
												
												
												if (dice[j].dicetype == DiceType.Locked)
												{
													dice[j].dicetype = DiceType.EmptySlot;
													dice[j].SetUpRoll(Rnd,1, 6);
													
												}
												
											}
											
										}
										
									}
									else if (purchaseupgradetype == PurchaseUpgradeType.Dice)
									{
										localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfUnlockedDice++;
										
										
										if ( Game1.g_autoSave)
										{
											SaveLoad.SaveScores( localplayer,0);
										}
										
									}
									else if (purchaseupgradetype == PurchaseUpgradeType.MonsterDiceSlot)
									{
										
										bool bFirst3 = false;
										// Same unlock as the hero slot branch, aimed at the pet
										// monster picked by
										// CharacterSelect.SelectedPetMonsterControllerID.
										for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList.Length; j++)
										{
											
											if (!bFirst3 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[j] == DiceType.Locked)
											{
												bFirst3 = true;
												localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[j] = DiceType.None;
												
												
												if ( Game1.g_autoSave)
												{
													SaveLoad.SaveScores( localplayer, 0);
												}
											}
											
										}
										
										for (int j = 0; j < dice.Length; j++)
										{
											
											if ( dice[j].DiceSelectedForSwap )
											{
												
												
												if (dice[j].dicetype == DiceType.Locked)
												{
													dice[j].dicetype = DiceType.EmptySlot;
													dice[j].SetUpRoll(Rnd,1, 6);
													
												}
												
											}
											
										}
										
									}
									else if (purchaseupgradetype == PurchaseUpgradeType.MonsterDice)
									{
										localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfUnlockedDice++;
										
										
										if ( Game1.g_autoSave)
										{
											SaveLoad.SaveScores( localplayer ,0);
										}
										
									}

								}
								else
								{


									System.Console.WriteLine("Button Press in upgrade Screen Eception");
										
								}

							}
								
						}
						
						
						
					}
				}

				// Goldenrod's byte channels are scaled to 0–1 for the inherited colour cycle, so R
				// 218 becomes about 0.855.
				Color Temp = Color.Goldenrod;
				ColourCycle(0.2f,1f,1f,1f,((float)Temp.R)/255f,((float)Temp.G)/255f,((float)Temp.B)/255f);
				
				
				// While the screen is active, every tap is moved far off screen after the buttons
				// read it, so handlers later in the same frame see no tap.
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					MultiTouchTapArray[i] = new Vector2(-10000f,-10000f);
				}
				
				
			}
			
			
			
			
			
		}


		public void DrawPurchaseUpgradeScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch spriteBatch, Player localplayer)
		{
			if (bActive)
			{
				
				ScreenFade.ForceDrawFade( pointspritebatch,SpriteSheet,0.95f);




				TextFunctions.DrawJustifiedText(StringPurchaseseType ,5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 150), Color.Goldenrod, 1f, GameFont, pointspritebatch, true , true);



				if (!MoneyNoEnough)
				{
					// Only this line uses GetColour(), the inherited cycled colour, so it follows
					// the cycle driven in update while the other text keeps fixed colours.
					TextFunctions.DrawJustifiedText( AllGameText.PurchaseScreen_MoneyEnough + Cost,3.5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 400), GetColour(), 1f, GameFont, pointspritebatch, true , true);
				
				}
				else
				{

					// The shortfall view lists the current balance in gold and the cost in red,
					// above the two red warning lines.
					TextFunctions.DrawJustifiedText(AllGameText.PurchaseScreen_Coins + localplayer.Coins ,4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 220), Color.Goldenrod, 1f, GameFont, pointspritebatch, true , true);

					TextFunctions.DrawJustifiedText(AllGameText.PurchaseScreen_Cost + Cost ,4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 250), Color.Red, 1f, GameFont, pointspritebatch, true , true);

					TextFunctions.DrawJustifiedText( AllGameText.PurchaseScreen_MoneyNoEnough,3.5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 400), Color.Red, 1f, GameFont, pointspritebatch, true , true);
					TextFunctions.DrawJustifiedText( AllGameText.PurchaseScreen_MoneyNoEnough2,3.5f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 420), Color.Red, 1f, GameFont, pointspritebatch, true , true);
				}
				


				// Relies on the buttons created by SpawnPurchaseScreen, which is also what sets
				// bActive.
				for (int i = 0; i < purchasbuttons.Length; i++)
				{
					
					purchasbuttons[i].DrawButton( pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, Vector2.Zero);
				}

				
			}

		}


	}
}
