/*
 * Draws and updates the hero customization menu: upgrade buttons, coins, monster party slots, held
 * items, stats, dice, perk buttons, an optional upgrade overlay and the focused pet monster. Most
 * motion uses a target-and-timer pattern: setters such as SetCustomizationHUD,
 * SetMenuHero_ScaleAndOffset, SetLogoLerp and LerpSubMenuOffScreen store a new target and reset
 * its lerp timer only when the target changes, and per-frame update methods move the current value
 * toward that target. UpdateMonsterParty turns taps on party slots into a switch between hero
 * focus and pet monster focus, and drives the monster customization controllers. The shared fields
 * HeroSelectedAndTransitionComplete, SelectedLocalPlayerID and
 * CharacterSelect.SelectedPetMonsterControllerID decide whose items, stats and dice are shown. The
 * monster menu helpers rebuild pedia colours, selection flags and party counts.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Draws every element of the customization page. DrawHeroesPage calls it only while
		/// ScrollerOffsetForTransitions is non-zero. Most elements are shifted by
		/// ScrollerOffsetForTransitions for the horizontal page slide and by
		/// Customization_VerticalOffset for the HUD drop.
		/// </summary>
		public void DrawHeroCustomization()
		{
			for (int btncount = 0; btncount < upgradebuttons.Length; btncount++)
			{
				// Each button receives HUDFrame.fAlpha, so the buttons fade together with the dice
				// HUD frame.
				upgradebuttons[btncount].DrawUpgradeButtons(pointspritebatch, SpriteSheet, ScrollerOffsetForTransitions, HUDFrame.fAlpha, Customization_VerticalOffset, AttackButtonHighLight, HUDSheet, Customization_VerticalOffset, GameFont);
			}
			
			
			foreach (Coins cc in coins)
			{
				cc.DrawCoins(pointspritebatch, SpriteSheet, true);
			}
			
			
			for (int s = 0; s < menumonsterslots.Length; s++)
			{
				// Slots get the local player, the selected hero index and the monster controllers,
				// so each slot can draw its assigned pet monster or the player marker.
				menumonsterslots[s].DrawMonsterSLot(MiniDiceFrame, pointspritebatch, HUDSheet, ScrollerOffsetForTransitions, SpriteSheet, localplayer, SelectedLocalPlayerID, monstercustomizationControler, MiniDiceFrame_ScaleModifierForMonsters, GameFont);
			}
			
			
			
			//Draw Items
			if (HeroSelectedAndTransitionComplete)
			{
				// When the hero is in focus, the hero's held items are drawn. Otherwise the
				// focused pet monster's items are drawn.
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
				{
					localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].DrawItemInSlot(pointspritebatch, HUDSheet, DiceHudOffset + Customization_VerticalOffset, i, false, true);
				}
			}
			else
			{
				// A negative controller ID means no pet monster is focused, so no items are drawn
				// in that case.
				if (CharacterSelect.SelectedPetMonsterControllerID >= 0)
				{
					for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
					{
						localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[i].DrawItemInSlot(pointspritebatch, HUDSheet, DiceHudOffset + Customization_VerticalOffset, i, false, true);
					
					}
				}
			}
			
			
			//Draw Past ability Upgrade BG
			BlandCharacter.Draw(pointspritebatch, SpriteSheet, BlandCharacter.vLocation + DiceHudOffset + Customization_VerticalOffset, 
			BlandCharacter.scale, 0, true, 
			new Microsoft.Xna.Framework.Rectangle(BlandCharacter.DrawRect.Left + 18, BlandCharacter.DrawRect.Top, 18, 18), 0.7f, 
			CustomizationUpgradeColour.UpgradeColour.GetColour());
			// The call above draws an 18x18 cell, taken 18 pixels to the right of BlandCharacter's
			// own rect, at 0.7 alpha and tinted with the upgrade colour as a backdrop. This call
			// then draws the normal sprite on top at the same position.
			BlandCharacter.Draw(pointspritebatch, SpriteSheet, BlandCharacter.vLocation + DiceHudOffset + Customization_VerticalOffset, 
			BlandCharacter.scale, 0, true);
			
			
			// White is used for every name and stat line below.
			Color tempTextColor = new Color(1f, 1f, 1f);
			
			
			//Draw Labels
			TextFunctions.DrawJustifiedText(AllGameText.HeroCustomisation_CustomiseHero, 5, new Vector2(ReferenceScreenRes.X * -0.5f, ReferenceScreenRes.Y * 0.17f) + ScrollerOffsetForTransitions, Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
			
			
			
			// Fraction of the reference width where the name and stat text sits. With a reference
			// width of 1000, the text is placed at x = 700.
			float HeroInfoOffsetX = 0.7f;

			if (HeroSelectedAndTransitionComplete)
			{
				// Stats are shown only for a hero flagged Selected. The name row is at y 430 and
				// uses the larger 3.5 text size; the stat rows sit 30 apart at 465 to 555. Alpha
				// is the HUD alpha multiplied by the third text-alpha object, so the text fades
				// with both.
				if (localplayer.heroes[SelectedLocalPlayerID].Selected)
				{
					localplayer.heroes[SelectedLocalPlayerID].DrawOnCustomizationScreen(pointspritebatch, SpriteSheet, ScrollerOffsetForTransitions, GameFont, 1, false, HUDSheet);
					TextFunctions.DrawTextWithDropShadow(localplayer.heroes[SelectedLocalPlayerID].CharacterName, 3.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 430) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.HeroCustomisation_EnemiesDefeated + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesKilled, 2.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 465) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.HeroCustomisation_DiceRolled + localplayer.heroes[SelectedLocalPlayerID].Stat_DiceRolled, 2.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 495) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.HeroCustomisation_AvgAttack + localplayer.heroes[SelectedLocalPlayerID].Stat_AveragePower, 2.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 525) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.HeroCustomisation_EnemiesCaptured + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured, 2.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 555) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
				}
			}
			else
			{
				// For a focused pet monster, only three rows are drawn, at 430, 465 and 525, which
				// leaves the 495 row empty.
				if (CharacterSelect.SelectedPetMonsterControllerID != -1)
				{
					TextFunctions.DrawTextWithDropShadow(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.CharacterName, 3.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 430) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.HeroCustomisation_BattlesCompleted + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured, 2.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 465) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
					TextFunctions.DrawTextWithDropShadow(AllGameText.HeroCustomisation_AvgAttack + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured, 2.5f, new Vector2(ReferenceScreenRes.X * HeroInfoOffsetX, 525) + Customization_VerticalOffset, tempTextColor, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, pointspritebatch, ReferenceScreenRes, true);
				}
			}
			
			//Draw Dice
			for (int i = 0; i < Gamedice.Length; i++)
			{
				
				// The first NumberOfDiceLockedToCharacter dice are drawn locked. For example, with
				// 2 locked and 5 dice, indices 0 and 1 show as locked and indices 2 to 4 do not.
				bool IsLocked = false;
				if (i < localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter)
				{
					IsLocked = true;
				}
				Gamedice[i].DrawDice(pointspritebatch, SpriteSheet, GameFont, Customization_VerticalOffset, HUDFrame.fAlpha, true, IsLocked, this, 60);
			}
			
			//Draw COins
			TextFunctions.DrawJustifiedText(AllGameText.HeroCustomisation_Coins + (localplayer.Coins - (int)localplayer.CoinsStillBeingAdded), 3, new Vector2(-125, ReferenceScreenRes.Y * 0.16f) + ScrollerOffsetForTransitions, localplayer.CoinsColour.GetColour(), 1, GameFont, pointspritebatch, true, true);
			
			
			// The coin label above subtracts the truncated amount still animating in. For example,
			// with 120 coins and 20.5 pending, it shows 100. This label and the coin label mirror
			// each other 125 units in from opposite edges.
			TextFunctions.DrawJustifiedText(AllGameText.HeroCustomisation_MonsterParty, 3, new Vector2(-ReferenceScreenRes.X + 125, ReferenceScreenRes.Y * 0.16f) + ScrollerOffsetForTransitions, Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
			
			for (int i = 0; i < PerksButtons.Length; i++)
			{
				// Perk buttons also slide with the page offset.
				PerksButtons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
			}
			// The overlay is null when no upgrade overlay is open. SwitchToBondedMonsterView is
			// one place that creates it.
			if (upgradeoverlay != null)
			{
				upgradeoverlay.DrawUpgradeOverLayScreen(ScrollerOffsetForTransitions, pointspritebatch, GameFont, localplayer, SpriteSheet, CustomDiceListForSelectedCharacter, MiniDiceFrame, MiniDiceSwapTextBox, HUDSheet, this, HeroSelectedForCustomizationRatherThanMonster);
			}
			
			// Called last, so the focused monster and its swap button are submitted after
			// everything else on the page.
			DrawFocusedMonsterParty();
		}

		/// <summary>
		/// Skips all drawing only when the page offset is zero and the HUD frame is fully
		/// transparent. The frame is drawn first and the dice HUD after it, with a 0.765 scale
		/// adjustment.
		/// </summary>
		public void DrawCustomizationDiceHUD()
		{
			if (ScrollerOffsetForTransitions != Vector2.Zero || HUDFrame.fAlpha != 0)
			{
				float fHUDScaleAdjust = 0.765f;
				
				HUDFrame.Draw(pointspritebatch, HUDSheet,
				              HUDFrame.vLocation + Customization_VerticalOffset , new Vector2(HUDFrame.scale, HUDFrame.scale), 0, true, HUDFrame.DrawRect,
				              HUDFrame.fAlpha, HUDFrame.GetColour());
				
				DiceRollingHUD.DrawDiceHUDForCustomization(GameFont, pointspritebatch, HUDSheet, DiceHudOffset, Customization_VerticalOffset, HUDFrame, fHUDScaleAdjust, HeroCustomizationDiceHudOffset);
			}
		}
		
		/// <summary>
		/// Runs each frame on the customization page. It handles taps on monster party slots,
		/// updates the swap buttons and monster controllers, ends the swap transition, and ticks
		/// every pet monster's menu state.
		/// </summary>
		public void UpdateMonsterParty()
		{
			// Set once a slot reports a handled tap. Later slots are not updated that frame, so
			// one tap triggers at most one slot.
			bool magicstop = false;
			
			for (int i = 0; i < menumonsterslots.Length; i++)
			{
				if (!magicstop)
				{
					magicstop = menumonsterslots[i].UpdateMonsterSlots(MultiTouchTapArray, DeltaTime, MiniDiceFrame, ScrollerOffsetForTransitions);
					
					if (magicstop)
					{
						// Taps are ignored while either monster controller is still lerping, and
						// during the dice tutorial.
						if (monstercustomizationControler[0].LerpComplete && monstercustomizationControler[1].LerpComplete
							//Cannot click when in this tutorial mode because the user is being introduced to the dice
						    && tutorialmode != ActiveTutorialMode.Menu_SelectDice
						   )
						{

							// A locked slot opens the purchase screen for a monster slot instead
							// of changing focus.
							if (menumonsterslots[i].Locked)
							{
								purchasescreen.SpawnPurchaseScreen(0, PurchaseUpgradeType.MonsterSlot, localplayer);
							}
							else
							{
								//Remove existing selections
								//Check if clicking on the exisiting
								for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; j++)
								{
									// Every pet monster's swap mark is cleared, and then only the
									// monster assigned to the tapped slot is marked. A party index
									// of -1 means the slot is empty.
									localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].SelectedForSwap = false;
								}
								if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
								{
									localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].SelectedForSwap = true;
								}


								// The swap stays active until both controllers finish lerping; the
								// check near the end of this method clears it. The HUD target
								// moves down to (0,600), with auto-return allowed.
								Menu_MonsterPartyCharacterSwapActive = true;
								SetCustomizationHUD(false, false, true);
							
								// True if any slot already holds the player. In that case the tap
								// is treated as a return to hero focus. The return runs only when
								// the tapped slot is the one holding the player; if another slot
								// holds the player, neither branch runs.
								bool exitwithout = false;
								for (int j = 0; j < menumonsterslots.Length; j++)
								{
									if (menumonsterslots[j].PlayerInThisSlot)
									{
										exitwithout = true;
									}
								}
								if (!exitwithout)
								{
									localplayer.heroes[SelectedLocalPlayerID].SetAlphaFormenuHealthBar(false);
								
									// The focused pet monster ID is copied from the slot's party
									// entry, so it is -1 for an empty slot.
									SelectedMonsterSlot = i;
									CharacterSelect.SelectedPetMonsterControllerID = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i];
								
									HeroSelectedForCustomizationRatherThanMonster = false;

									// Marks this slot as holding the player, then moves the hero
									// toward it with the SwapPlayerWithMonsterSlot target.
									menumonsterslots[i].PlayerInThisSlot = true;
									SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapPlayerWithMonsterSlot, false, SelectedLocalPlayerID, false);
									//Remove All upgrade buttons
									upgradebuttons[0].FadeOutAllButThis(UpgradeBtnResult.none);
								
								
									// Empty slot: the upgrade buttons fade toward 0 and a
									// question-mark placeholder is spawned. Its scale is the mini
									// dice frame height divided by the placeholder height, times
									// the frame scale modifiers. For example, heights 40 and 20
									// with a combined modifier of 1.5 give a scale of 3. The swap
									// button then offers SelectMonster.
									if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == -1)
									{
										for (int j = 0; j < upgradebuttons.Length; j++)
										{
											upgradebuttons[j].SetAlpha(true, 0.2f, 1, 0);
										}
									
									
										monstercustomizationControler[0].SpawnMonsterInToFocus(localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i],
										                                                       menumonsterslots[i].vLocation, (float)MiniDiceFrame.DrawRect.Height / (float)Hero_PetMonsterController.QuestionMark.DrawRect.Height * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale), true, false);
										MonsterSwapButtons[0].buttonresult = ButtonResult.SelectMonster;
										ResetMonsterSwapButtons(0, true);
										MonsterSwapButtons[0].GetButtonString(localplayer);
									}
									else
									{
										// Occupied slot: the slot's own pet monster is spawned,
										// scaled by its draw rect height in the same way. Its
										// health bar is shown, and the swap button becomes
										// SwapMonster.
										monstercustomizationControler[0].SpawnMonsterInToFocus(menumonsterslots[i].IndexFromPlayerHeroMonsterList,
										                                                       menumonsterslots[i].vLocation, (float)MiniDiceFrame.DrawRect.Height / (float)localplayer.heroes[SelectedLocalPlayerID].PetMonsters[menumonsterslots[i].IndexFromPlayerHeroMonsterList].petmonster.DrawRect.Height * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale), true, true);
									
										localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SetAlphaFormenuHealthBar(true);
									
										ResetMonsterSwapButtons(0, true);
										MonsterSwapButtons[0].buttonresult = ButtonResult.SwapMonster;
										MonsterSwapButtons[0].GetButtonString(localplayer);
									
										upgradebuttons[0].ForceFade();
									}
								}
								else if (menumonsterslots[i].PlayerInThisSlot)
								{
									// Return path: the upgrade buttons fade back to full, the swap
									// button leaves the screen, the hero regains focus and the
									// slot gives up the player.
									upgradebuttons[0].FadeAlphaBackUp();
									for (int j = 0; j < upgradebuttons.Length; j++)
									{
										upgradebuttons[j].SetAlpha(true, 0.2f, 1, 1);
									}
									
									MonsterSwapButtons[0].LerpOffScreen();
									
									HeroSelectedForCustomizationRatherThanMonster = true;
									
									menumonsterslots[i].PlayerInThisSlot = false;
									
									SetMenuHero_ScaleAndOffset(false, true, UpgradeBtnResult.SwapPlayerWithMonsterSlot, false, SelectedLocalPlayerID, false);
									
									// Ensures only the first controller that is lerping into focus
									// is sent back to this slot.
									bool hi = false;
									for (int j = 0; j < monstercustomizationControler.Length; j++)
									{
										if (!hi && monstercustomizationControler[j].LerpingInToFocus)
										{
											hi = true;
										
											monstercustomizationControler[j].ReturnMonsterToMonsterParty(
																				menumonsterslots[i].vLocation, localplayer, SelectedLocalPlayerID);

											upgradebuttons[0].ForceFade();
										}
									}
									// The pet health bar is hidden only if a pet monster was
									// focused; the hero's bar is shown again.
									if (CharacterSelect.SelectedPetMonsterControllerID != -1)
									{
										localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SetAlphaFormenuHealthBar(false);
									}
									localplayer.heroes[SelectedLocalPlayerID].SetAlphaFormenuHealthBar(true);
								}
							}
						}
					}
				}
			}
			
			
			// Set by the first swap button that handles a tap, so only one press is handled per
			// frame. The colour update above runs every frame, so the buttons follow the current
			// upgrade colour.
			bool stop = false;
			//For monster swapping
			MonsterSwapButtons[0].SetAllColours(CustomizationUpgradeColour.UpgradeColour.fRed,
			                                    CustomizationUpgradeColour.UpgradeColour.fGreen,
			                                    CustomizationUpgradeColour.UpgradeColour.fBlue);
			for (int i = 0; i < MonsterSwapButtons.Length; i++)
			{
				if (!stop)
				{
					stop = MonsterSwapButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
					if (stop)
					{
						// Any handled swap button press opens the bonded monster selection view.
						SwitchToBondedMonsterView(false);
					}
				}
			}
			
			for (int i = 0; i < monstercustomizationControler.Length; i++)
			{
				monstercustomizationControler[i].UpdateMonsterCustomizationController(DeltaTime, localplayer, SelectedLocalPlayerID, MultiTouchTapArray);
			}
			

			// Once both controllers have settled after a swap, the swap flag is cleared and the
			// dice start lerping to the newly focused hero or monster.
			if (Menu_MonsterPartyCharacterSwapActive && monstercustomizationControler[0].LerpComplete && monstercustomizationControler[1].LerpComplete)
			{
				Menu_MonsterPartyCharacterSwapActive = false;
				DiceLerpingToChangeDiceForMonsterInPartySelect = false;
				
				DiceLerpingToChangeToSelectedPlayerOrMonsterInParty=true;
				
			}
			//Pet Monster update
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
			{
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].UpdatePetMonsterForMenu(DeltaTime);
			}
		}

		/// <summary>
		/// Opens the bonded monster selection. Unless this call is a return with a newly bonded
		/// monster, the just-bonded slot is reset to -1. Each call builds a new UpgradeOverlay that
		/// replaces any previous one, and it sends every swap button off screen.
		/// </summary>
		public void SwitchToBondedMonsterView(bool ReturningFromBondScreenWIthNewMonsterBonded)
		{
			if (!ReturningFromBondScreenWIthNewMonsterBonded)
			{
				MonsterSlotThatMonsterWasJustBondedTo=-1;
			}
			monstercustomizationControler[0].LerpMonsterToSelectionSCreen();
			
			UpgradeOverlay.MonsterSelectionViewActive = true;
			
			upgradeoverlay = new UpgradeOverlay(UpgradeBtnResult.AssignBondedMonsters, this, localplayer, Gamedice,
			                                    GameFont, upgradebuttons, GameobjectsForTextAlpha, PerksButtons, purchasescreen,
			                                    HeroSelectedForCustomizationRatherThanMonster, monstercustomizationControler, tutorialmode,
			                                    SelectedLocalPlayerID, MonsterSwapButtons, ReturningFromBondScreenWIthNewMonsterBonded);
			
			
			for (int i = 0; i < MonsterSwapButtons.Length; i++)
			{
				MonsterSwapButtons[i].LerpOffScreen();
			}
			
		}
		public void DrawFocusedMonsterParty()
		{
			//Draw Both Monsters if LERP COmplete etc. In charcter customisation screen
			monstercustomizationControler[0].DrawCustomizationController(localplayer, SelectedLocalPlayerID, 0, SpriteSheet, pointspritebatch, ScrollerOffsetForTransitions, MiniDiceFrame, MiniDiceFrame_ScaleModifierForMonsters, GameFont, ScrollerOffsetForTransitions - new Vector2(0, 0), true, SelectedMonsterSlot, HUDSheet);
			
			MonsterSwapButtons[0].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
		}

		
		/// <summary>
		/// Moves the customization HUD on or off screen. The target offset is (0,0) on screen and
		/// (0,600) off screen, and the frame alpha fades toward 1 or 0 at a 0.15 rate. Instant
		/// snaps only the alpha; the offset still lerps. The timer restarts only when the target
		/// actually changes, so repeated calls with the same direction do not restart the motion.
		/// </summary>
		public void SetCustomizationHUD(bool MoveOnToScreen, bool Instant = false, bool AllowAutoReturnToScreen = false)
		{
			AllowVerticalHUDToAutoReturn = AllowAutoReturnToScreen;
			
			// This starting value is overwritten by both branches below.
			Vector2 ACFhg = Customization_VerticalOffsetTarget;
			if (!MoveOnToScreen)
			{
				
				HUDFrame.SetAlpha(true, 0.15f, 0, 0);
				
				ACFhg = new Vector2(0, 600);
			}
			else
			{
				HUDFrame.SetAlpha(true, 0.15f, 0, 1);
				
				ACFhg = new Vector2(0, 0);
			}
			if (Instant)
			{
				//Vertical
				HUDFrame.fAlpha = HUDFrame.fTargetAlpha;
			}
			
			
			if (ACFhg != Customization_VerticalOffsetTarget)
			{
				Customization_VerticalOffsetTarget = ACFhg;
				Customization_VerticalOffsetLerpTimer = 0;
			}
		}
		
		
		
		public void ItemScreenActivated()
		{
			//Move Hero Over Near Coin
			if (HeroSelectedAndTransitionComplete)
			{
				SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.Items, false, SelectedLocalPlayerID, false);
			}
			else
			{
				
				SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.Items, false, SelectedLocalPlayerID, false);
				
				MonsterSwapButtons[0].LerpOffScreen();
				MonsterSwapButtons[1].LerpOffScreen();
			}
		}
		
		/// <summary>
		/// Chooses where the menu hero lerps to. X and Y hold the position and Z holds the scale.
		/// Reset has priority over Focus; otherwise the target depends on result. A new target is
		/// stored only when it differs, and its Z is then scaled by 0.7, so the Focus scale of 16
		/// is stored as 11.2. HeroLerpMultiplier sets the lerp speed: 2 by default and 5 for slot
		/// swaps.
		/// </summary>
		public void SetMenuHero_ScaleAndOffset(bool Reset, bool Focus, UpgradeBtnResult result, bool instant,
		                                       int HeroIndex, bool CameFromCustomizeButton)
		{
			
			Vector3 AFgdh = HeroTargetLocationandScale;
			
			HeroLerpMultiplier = 2f;
			if (Reset)
			{
				// Reset returns the hero to x = 0.45 of the reference width and
				// HeroSmallButtonScale, and also sends both swap buttons off screen.
				AFgdh = new Vector3(ReferenceScreenRes.X * 0.45f, OriginalHeroLocationAndScale.X, HeroSmallButtonScale);
				//Reset elsewhere
				MonsterSwapButtons[0].LerpOffScreen();
				MonsterSwapButtons[1].LerpOffScreen();
				
				
				
			}
			else if (Focus)
			{
				// Focus marks the hero Selected, which UpdateHeroesPage needs before it will lerp
				// that hero. Coming from the customize button, the hero's current position and
				// scale become both the lerp start and the stored original.
				localplayer.heroes[HeroIndex].Selected = true;
				if (result == UpgradeBtnResult.SwapPlayerWithMonsterSlot)
				{
					HeroLerpMultiplier = 5;
				}
				
				if(CameFromCustomizeButton)
				{
					HeroLocationAndScale = new Vector3(localplayer.heroes[HeroIndex].vLocation.X, localplayer.heroes[HeroIndex].vLocation.Y, localplayer.heroes[HeroIndex].scale);
				
					OriginalHeroLocationAndScale = HeroLocationAndScale;
				}
				
				AFgdh = new Vector3(ReferenceScreenRes.X * 0.5f, 300, 16);
			}
			else //From Upgrade Screen
			{
				if (result==UpgradeBtnResult.none)
				{
					AFgdh = new Vector3(ReferenceScreenRes.X * 0.5f, 400, IdentifierUncutDice_Pack_hardcoded_price1);
				}
				else if (result == UpgradeBtnResult.Items)
				{
					
					if (HeroSelectedAndTransitionComplete)
					{
						AFgdh = new Vector3(ReferenceScreenRes.X * 0.9f, 135,
						                    5);
					}
					else
					{
						// Items while a monster is focused: the hero slides off the left edge to x
						// = -0.2 width and keeps its current Y and scale.
						AFgdh = new Vector3(ReferenceScreenRes.X * -0.2f, HeroTargetLocationandScale.Y, HeroTargetLocationandScale.Z);
					}
				}
				else if (result == UpgradeBtnResult.SelectedDice)
				{
					AFgdh = new Vector3(ReferenceScreenRes.X * 0.94f, 270,
					                    7);
				}
				else if(result==UpgradeBtnResult.SwapPlayerWithMonsterSlot)
				{
					// The hero lerps to the slot that holds the player; GetHeroSLotLocation
					// already adds one screen width to that position.
					Vector2 HeroSLotLocation = GetHeroSLotLocation();
					AFgdh = new Vector3(HeroSLotLocation.X, HeroSLotLocation.Y, 6);

					HeroLerpMultiplier = 5;
				}
				else if (result == UpgradeBtnResult.SwapExistingMonster || result==UpgradeBtnResult.AssignBondedMonsters)
				{
					// Slides the hero one full reference width to the right, off the visible page.
					AFgdh = new Vector3(HeroTargetLocationandScale.X + ReferenceScreenRes.X, HeroTargetLocationandScale.Y, 6);
					
					HeroLerpMultiplier = 2;
				}
				else if(result==UpgradeBtnResult.ReturnFromMonsterSelect)
				{
					Vector2 HeroSLotLocation = GetHeroSLotLocation();
					AFgdh = new Vector3(HeroSLotLocation.X, HeroSLotLocation.Y, 6);
					HeroLerpMultiplier = 2;
					
					
					// Returning from monster selection also resets the first swap button.
					ResetMonsterSwapButtons(0, false);
				}
				
			}
			if (AFgdh != HeroTargetLocationandScale)
			{
				HeroTargetLocationandScale = AFgdh;
				
				HeroTargetLocationandScale.Z *= 0.7f;
				
				HeroLocationandScaleLerpTimer = 0;
			}
			
		}
		
		/// <summary>
		/// Returns the position of the last slot flagged PlayerInThisSlot, shifted right by the
		/// reference width. For example, a slot at (100,50) with width 1000 gives (1100,50). If no
		/// slot holds the player, it returns Vector2.Zero without the shift.
		/// </summary>
		public Vector2 GetHeroSLotLocation()
		{
			Vector2 HeroSLotLocation = Vector2.Zero;
			
			for (int i = 0; i < menumonsterslots.Length; i++)
			{
				if (menumonsterslots[i].PlayerInThisSlot)
				{
					
					HeroSLotLocation = menumonsterslots[i].vLocation;
					
					
					HeroSLotLocation += new Vector2(ReferenceScreenRes.X, 0);
				}
			}
			
			return HeroSLotLocation;
		}
		
		/// <summary>
		/// On screen the logo target is (50,130); off screen it is (-600,130). The lerp timer
		/// restarts only when the target changes.
		/// </summary>
		public void SetLogoLerp(bool ontoscreen, bool instant)
		{
			Vector2 OriginalForLogo = new Vector2(50, 130);
			
			
			
			Vector2 LogoLocation = Vector2.Zero;
			if (ontoscreen)
			{
				LogoLocation =OriginalForLogo;
			}
			else
			{
				LogoLocation = new Vector2(-600, OriginalForLogo.Y);
			}
			
			
			if (LogoLocation != LogoPosTarget)
			{
				LogoPosTarget = LogoLocation;
				
				LogoLerpTimer = 0;
			}
			
			if (instant)
			{
				LogoPosTarget = LogoLocation;
			}
		}
		
		
		
		/// <summary>
		/// Moves the logo toward LogoPosTarget only while a logo exists and it has not yet arrived;
		/// SetLogoLerp resets the timer that this uses.
		/// </summary>
		public void updatelogolerp()
		{
			if (Logo != null)
			{
				if (Logo.vLocation != LogoPosTarget)
				{
					MathStuff.LerpVector(DeltaTime, 0.6f, 0.6f,
					                     ref LogoLerpTimer, LogoPosTarget, ref Logo.vLocation);
				}
			}
			
			
			
		}
		/// <summary>
		/// Picks the page scroll target. The checks run in this order: ResetScrollToZero gives
		/// -width, MoveButtomsToPage1 gives +width, MoveRighttoPage2 gives 2×width, and otherwise
		/// the target is zero. Forcetozero runs last and snaps both the target and the current
		/// offset to zero, overriding the earlier choice.
		/// </summary>
		public void LerpSubMenuOffScreen(bool ResetScrollToZero, bool MoveButtomsToPage1 = false, bool Forcetozero = false, bool MoveRighttoPage2 = false)
		{
			Vector2 Scrollo = ScrollerOffsetForTransitionsTarget;
			if (ResetScrollToZero)
			{
				Scrollo = new Vector2(-ReferenceScreenRes.X, 0);
			}
			else if (MoveButtomsToPage1)
			{
				Scrollo = new Vector2(ReferenceScreenRes.X, 0);
			}
			else if (MoveRighttoPage2)
			{
				Scrollo = new Vector2(ReferenceScreenRes.X * 2, 0);
			}
			else
			{
				Scrollo = Vector2.Zero;
			}
			
			
			
			if (ScrollerOffsetForTransitionsTarget != Scrollo)
			{
				ScrollerOffsetForTransitionsTarget = Scrollo;
				ScrollerOffsetForLerpTimer = 0;
			}
			if (Forcetozero)
			{
				ScrollerOffsetForTransitionsTarget = Vector2.Zero;
				ScrollerOffsetForTransitions = Vector2.Zero;
			}
			
			
		}
		
		
		/// <summary>
		/// Clears the hero lerp state and resets each hero's menu rect, scale and selection before
		/// building the customization page. After this, the first SetMenuHero_ScaleAndOffset call
		/// sees a changed target.
		/// </summary>
		public void SetUpHeroesPage()
		{
			//Reset here central
			HeroLocationandScaleLerpTimer = 0;
			HeroLocationAndScale = Vector3.Zero;
			HeroTargetLocationandScale = Vector3.Zero;
			
			
			for (int i = 0; i < TotalNumberOfHeroes; i++)
			{
				localplayer.heroes[i].SetDrawRectangleForMenu();
				localplayer.heroes[i].scale = HeroSmallButtonScale * 0.7f;
				localplayer.heroes[i].Selected = false;
			}
			
			
			//Set up Hero Stuff
			SetUpHeroCustomization();
		}
		
		
		/// <summary>
		/// When the scroll target is zero, a hero's Y comes from the submenu buttons. A HeroSelect
		/// button sets CustomNext to its Y, and the following CustomizeCharacter button moves it
		/// halfway to its own Y. For example, 200 and 260 give 230. This relies on each HeroSelect
		/// button coming before its CustomizeCharacter button in the list.
		/// </summary>
		public void UpdateHeroesPage()
		{
			//First update Hero Targets, and actual vLocation though if fixed. We are avoiding Lerping because it gets messed up when there is a wait to draw by

			float CustomNext = 0;

			if (ScrollerOffsetForTransitionsTarget == Vector2.Zero)
			{
				
				//Center HUD here
				foreach (FramedButton bbtn in submenubuttons)
				{
					if (bbtn.buttonresult == ButtonResult.HeroSelect)
					{
						CustomNext = bbtn.vLocation.Y;
					}
					else if (bbtn.buttonresult == ButtonResult.CustomizeCharacter)
					{
						CustomNext += (bbtn.vLocation.Y - CustomNext) * 0.5f;
						
						
						
						
						
						// A selected hero's target Y follows the buttons only while its target X
						// still equals the Reset X of 0.45 width, meaning it has not been sent
						// elsewhere.
						if (localplayer.heroes[bbtn.HeroIndex].Selected
						    && ReferenceScreenRes.X * 0.45f == HeroTargetLocationandScale.X)
						
						{
							//Not fixed, so we can edit the vlaues

							HeroTargetLocationandScale.Y = CustomNext;
						}
						// Unselected heroes are placed directly, with no lerp.
						if (!localplayer.heroes[bbtn.HeroIndex].Selected)
						{
							localplayer.heroes[bbtn.HeroIndex].vLocation = new Vector2(ReferenceScreenRes.X * 0.45f, CustomNext);
						}
					}
				}
				
			}

				// Only Selected heroes take the lerped position and scale; the speed is DeltaTime
				// scaled by HeroLerpMultiplier.
				if (HeroLocationAndScale != HeroTargetLocationandScale)
				{
					
					
					for (int i = 0; i < localplayer.heroes.Length; i++)
					{
						if (localplayer.heroes[i].Selected)
						{
							MathStuff.LerpVector3(DeltaTime * HeroLerpMultiplier, 0.5f,
							                      0.5f, ref HeroLocationandScaleLerpTimer,
							                      HeroTargetLocationandScale, ref HeroLocationAndScale);
							localplayer.heroes[i].vLocation = new Vector2(HeroLocationAndScale.X, HeroLocationAndScale.Y);
							localplayer.heroes[i].scale = HeroLocationAndScale.Z;
						}
					}
					
					
					
					
				}
			
			
			//Update Hero Customisation
			if (ScrollerOffsetForTransitions != Vector2.Zero)
			{
				// Customization logic runs only while the page is scrolled away from zero.
				UpdateHeroCustomization(HeroSelectedForCustomizationRatherThanMonster);
			}
			
		}
		
		public void DrawHeroesPage()
		{
			
			for (int i = 0; i < TotalNumberOfHeroes; i++)
			{
				// Heroes are drawn before the customization page that DrawHeroCustomization adds.
				localplayer.heroes[i].DrawMenuHero(pointspritebatch, SpriteSheet, ScrollerOffsetForTransitions);
			}
			
			if (ScrollerOffsetForTransitions != Vector2.Zero)
			{
				DrawHeroCustomization();
			}
		}

		
		/// <summary>
		/// Creates a new MonsterPedia set to show all monsters, clears the monster hunter screen
		/// flag and returns IdentifierUncutDice_Pack_hardcoded_price3.
		/// </summary>
		public float SetUpMonstersForMenu(int AllMonsters_SeenMonstersOrBetter_CapturedMonsters, bool MonsterPediaPage, bool ShowingBondedMonsters)
		{
			SHowingMonsterHunterScreen = false;

			monsterpedia = new MonsterPedia();
			monsterpedia.SetUpMonsterPedia(localplayer,
				MonsterPediaPageType.AllMonsters, 0,
				true);


			return IdentifierUncutDice_Pack_hardcoded_price3;
		}

		
		/// <summary>
		/// Refreshes the pedia colours of every grid cell, based on that cell's template ID and the
		/// local player's state.
		/// </summary>
		public void SetetAllAlphaValuesPerMonster()
		{
			//All Monsters For Monster Pedia
		for (int y = 0; y < MonsterGridY; y++)
			{
			
				for (int x = 0; x < MonsterGridX; x++)
				{
						Monsters[x, y].SetUpMonsterPediaColours(Monsters[x,y].TemplateCharacterArrayIndexID, localplayer);
				}
			}
		}
		
		
		
		
		/// <summary>
		/// Rebuilds the per-monster party counts from scratch: first every entry is zeroed, then
		/// each pet monster with an ID above -1 across all heroes adds one. For example, two heroes
		/// that both hold monster 3 give a count of 2 at index 3. IDs must be lower than the array
		/// length.
		/// </summary>
		public void LockMonstersThatAlreadyAreAssigned()
		{
			for (int j = 0; j < localplayer.NumberOfThisMonsterAssignedToParty.Length; j++)
			{
				localplayer.NumberOfThisMonsterAssignedToParty[j] = 0;
			}
			
			
			for (int i = 0; i < localplayer.heroes.Length; i++)
			{
				
				for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
				{
					if (localplayer.heroes[i].PetMonsters[j].MonsterID > -1)
					{
						localplayer.NumberOfThisMonsterAssignedToParty[localplayer.heroes[i].PetMonsters[j].MonsterID]++;
					}
				}
				
				
				
			}
		}
		
		/// <summary>
		/// Clears the selection flag on every grid cell.
		/// </summary>
		public void DeselectMonstersForMonsterSCreen()
		{
			for (int y = 0; y < MonsterGridY; y++)
			{
				for (int x = 0; x < MonsterGridX; x++)
				{
					Monsters[x, y].MonsterSelected = false;
				}
			}
		}
		
		
		
		/// <summary>
		/// Lerping on, the menu starts one screen width to the right for the pedia or to the left
		/// otherwise, and targets 0. Lerping off, only the target changes, to that same side, and
		/// the lerp starts from the current offset. The timer restarts in both cases.
		/// </summary>
		public void LerpMosnstersOnOrOffSCreen(bool LerpOn, bool MonsterPedia)
		{
			MonstersLerping = true;
			MonsterMenuOffsetLerpTimer = 0;
			if (LerpOn)
			{
				if (MonsterPedia)
				{
					MonsterMenuOffsetX = ReferenceScreenRes.X;
				}
				else
				{
					MonsterMenuOffsetX = -ReferenceScreenRes.X;
				}
				
				MonsterMenuTargetX = 0;
			}
			else
			{
				if (MonsterPedia)
				{
					MonsterMenuTargetX = ReferenceScreenRes.X;
				}
				else
				{
					MonsterMenuTargetX = -ReferenceScreenRes.X;
				}
			}
		}
		
	}
}
