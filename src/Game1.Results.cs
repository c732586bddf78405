/*
 * Extends the main game class with the post-battle results screen, the in-battle tutorial steps,
 * advert timing and the conversions between reference, screen and world coordinates. UpdateResults
 * waits for the fade and a one-second delay, then on input (or at once in the multiplayer view)
 * saves, resets stamina and shop transfers and picks nextgamestate, letting a monster or hero
 * reveal or the risky tower reward screen override it. The tutorial methods read and write the
 * shared tutorialmode, tutorialarrows and input flags: the setup methods place arrows for a mode,
 * and the update methods advance or end the mode once the dice, monster selection or round state
 * show the step is done. GetScreenResolution must run before the coordinate helpers, because
 * SetUpScreenRatio, Reposition and Rescale read the ScreenResolution it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		#region Results Screen Data And Functionality
		/// <summary>
		/// Runs every frame while on the results screen. The controller is updated even during a
		/// fade, but the exit logic only runs after the fade has finished, MenuTimer has passed one
		/// second, and the controller's canskip flag allows leaving.
		/// </summary>
		public void UpdateResults()
		{
			//all update from results screen should go here
			resultsscreencontroller.UpdateResultsController(DeltaTime, localplayer.heroes[SelectedLocalPlayerID], MultiTouchTapArray, scrollingbackgroundformenu,localplayer);
			if (!screenfade.FadeActive)
			{
				MenuTimer += DeltaTime;
				if (MenuTimer > 1.0F && ResultsScreenController.canskip == true)
				{
					// Coming from the chance screen, any touch slot with X at or above zero leads
					// straight to the menu, without the saving, stamina and reveal checks below.
					if (FromChanceScreen)
					{
						for (int touch = 0; touch < MultiTouchTapArray.Length; touch++)
						{
							if (MultiTouchTapArray[touch].X >= 0)
							{
								// Moving the touch far off-screen consumes it, so checks that look
								// for X at or above zero do not handle the same tap again.
								MultiTouchTapArray[touch] = new Vector2(-10000, -10000);
								screenfade.BeginFade(true);
								ResetDiceRollingHUDForMenu();
								SetetAllAlphaValuesPerMonster();
								nextgamestate = GameState.Menu;
								// Both branches enable the first page buttons; the second call is
								// made only for a monster never seen or captured.
								if (localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia] > 0)
								{
									SetMonsterPediaPageButtons(true, false, false);
								}
								else
								{
									SetMonsterPediaPageButtons(true, false, false);
									SetMonsterPediaPageButtons(false, true, false);
								}
							}
						}

					}
					else if (ResultsScreenController.resultsscreenMode != ResultsScreenMode.MultiplayerResultsView)
					{

						// Outside the multiplayer view, leaving needs a tap in the first touch
						// slot or the back button; the multiplayer view below leaves without
						// waiting for input.
						if (MultiTouchTapArray[0].X > 0 || localplayer.playerinput.BackbuttonPressed)
						{
							screenfade.BeginFade(true);
							// MenuSetUp is the default; the PVP branch and the reveal checks
							// further down may replace it.
							nextgamestate = GameState.MenuSetUp;
							if (g_autoSave)
							{
								SaveLoad.SaveScores(localplayer, 0);
							}
							Shop_PurchasedItemsWaitingForTransfer.ResetItems();
							
							// After PVP the player goes to the hunting grounds setup on a loss and
							// to the wheel of fortune setup on a win, and both hunting grounds
							// modes are reset to their mode select setup either way.
							if (PVP_Active)
							{
								 
								StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);
								PVP_GameManager.SetUpPVP(localplayer.heroes[SelectedLocalPlayerID], localplayer);

								if (LevelFailed == true)
								{
									nextgamestate = GameState.HuntingGroundsSetUp;
								}
								else
								{
									nextgamestate = GameState.WheelOfFortuneSetUp;
								}
								PVP_GameManager.NewHeroHasBeenSet=false;
								HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
								HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;

							}
							else
							{
								// The two conditions are complements, so exactly one call runs:
								// LevelFailed true with RiskyTowerActive false takes only the
								// second, and every other combination takes only the first.
								if ((!LevelFailed) || RiskyTowerActive)
								{
									StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
								}
								if (LevelFailed == true && !RiskyTowerActive)
								{
									StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
								}
							}

							// Runs on every exit from this branch, PVP included, before the reveal
							// checks settle the next state.
							worldmap.CheckNewUnlockedArea_FromResults(localplayer, this, partyportraits);

							// A PVP win goes to the wheel of fortune with no reveal screens; every
							// other destination can be overridden below.
							if (nextgamestate != GameState.WheelOfFortuneSetUp)
							{
								// The reveal screens read nextgamestatetogto to know where to go
								// once they finish, so it is stored before nextgamestate is
								// replaced.
								PrilaTro.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;

								// The order sets priority: a new monster reveal wins over a new
								// hero, which wins over the risky tower reward.
								// CheckForPokemansScreen advances the stored XP level as a side
								// effect, so it is called once and first.
								if (CheckForPokemansScreen())
								{
									nextgamestate = GameState.MonsterRevealedSetUp;
								}
								else if (PrilaTro.Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer))
								{
									PrilaTro.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;
									nextgamestate = GameState.HeroRevaledSetUp;

								}
								// Check if screen should direct you to the risky tower screen instead of the next game screen
								else if (RiskyTowerActive)
								{
									// Only reached when neither reveal fired; nextgamestatetogto
									// still holds the earlier destination.
									nextgamestate = GameState.RiskyTowerRewardScreenSetUp;
								}
							}
						}
					}
					else if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.MultiplayerResultsView)
					{
						// Same exit sequence as the tapped case above, but taken as soon as the
						// timer and canskip allow, with no input needed.
						screenfade.BeginFade(true);
						nextgamestate = GameState.MenuSetUp;
						if (g_autoSave)
						{
							SaveLoad.SaveScores(localplayer, 0);
						}
						Shop_PurchasedItemsWaitingForTransfer.ResetItems();

						if (PVP_Active)
						{
							StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);
							PVP_GameManager.SetUpPVP(localplayer.heroes[SelectedLocalPlayerID], localplayer);

							if (LevelFailed == true)
							{
								nextgamestate = GameState.HuntingGroundsSetUp;
							}
							else
							{
							    nextgamestate = GameState.WheelOfFortuneSetUp;
							}
							PVP_GameManager.NewHeroHasBeenSet=false;
							HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
							HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;

						}
						else
						{
							if ((!LevelFailed) || RiskyTowerActive)
							{
								StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
							}
							if (LevelFailed == true && !RiskyTowerActive)
							{
								StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
							}
						}

						worldmap.CheckNewUnlockedArea_FromResults(localplayer, this, partyportraits);

						if (nextgamestate != GameState.WheelOfFortuneSetUp)
						{
							PrilaTro.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;

							if (CheckForPokemansScreen())
							{
								nextgamestate = GameState.MonsterRevealedSetUp;
							}
							else if (PrilaTro.Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer))
							{
								PrilaTro.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;
								nextgamestate = GameState.HeroRevaledSetUp;

							}
							// Check if screen should direct you to the risky tower screen instead of the next game screen
							else if (RiskyTowerActive)
							{
								nextgamestate = GameState.RiskyTowerRewardScreenSetUp;
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Steps the recorded pre-results XP level up to the hero's current level one level at a
		/// time, asking the reveal controller about each level reached, and returns true if any
		/// level reports a new monster. For example, going from level 3 to a current level of 5, it
		/// checks 4 with Isfirst true, then 5 with Isfirst false. Because XPLevelBeforeResults is
		/// left equal to the current level, a second call returns false until the hero levels
		/// again.
		/// </summary>
		public bool CheckForPokemansScreen()
		{
			bool retval = false;
			bool Isfirst = true;
			while (ResultsScreenController.XPLevelBeforeResults < localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel)
			{
				ResultsScreenController.XPLevelBeforeResults++;
				if (PrilaTro.Pokemans_revealScreen.RevalScreenController.CheckForNewMonster(ResultsScreenController.XPLevelBeforeResults, Isfirst))
				{
					retval = true;
				}
				Isfirst = false;
			}

			return retval;

		}

		/// <summary>
		/// Draws the scrolling menu background first, then the results controller for the selected
		/// hero and the player.
		/// </summary>
		public void DrawResults()
		{
			scrollingbackgroundformenu.DrawScrollingBackGround(spriteBatch, SpriteSheet);
			resultsscreencontroller.DrawResultsController(pointspritebatch, HUDSheet, SpriteSheet, localplayer.heroes[SelectedLocalPlayerID], GameFont, GameFont, localplayer);
		}
		#endregion

		#region iosGameCenter

		public void SetUpGameCenter()
		{

		}
		private static void SignInSuccessful()
		{
		}


		public void DisplayGameCenterAchievements()
		{
		}

		private void CheckLevelsCompleteAchievements()
		{
		}

		public static void SaveScoreToIosGameCenter()
		{
		}

		public static void ShowAchievements() {
		}
		public static void ShowLeaderboard() {
		}
		#endregion

		#region Tutorials & Guides

		/// <summary>
		/// Moves the capture tutorial from its second step to the fourth and clears
		/// ResetTutorialToNone so the caller keeps the new mode; any other mode leaves both the
		/// mode and the flag unchanged.
		/// </summary>
		private void DeactivateMonsterCaptureTutorial(ref bool ResetTutorialToNone)
		{
			if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
			{
				tutorialmode = ActiveTutorialMode.CaptureTheMonsters04;
				SetUpTutorial();
				ResetTutorialToNone = false;
				tutorialIndex++;
			}

		}
		/// <summary>
		/// Steps the poison tutorial forward one stage, 01 to 02 to 03 to 04. At stage 04 nothing
		/// changes and ResetTutorialToNone keeps the caller's value.
		/// </summary>
		private void DeactivatePoisonTutorial(ref bool ResetTutorialToNone)
		{
			if (tutorialmode == ActiveTutorialMode.PoisonDice01)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.PoisonDice02;
				SetUpTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.PoisonDice02)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.PoisonDice03;
				SetUpTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.PoisonDice03)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.PoisonDice04;
				SetUpTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.PoisonDice04)
			{
			}


		}

		/// <summary>
		/// Builds the on-screen state for the current step of the first battle tutorial: the text
		/// box, which HUD parts are hidden, and the arrows added to tutorialarrows. Only the mode
		/// matching tutorialmode is set up; other modes pass through with no change.
		/// </summary>
		private void SetUpFirstTutorial_UntilEnemyFirstTurn()
		{
			if (tutorialmode == ActiveTutorialMode.Welcome_ThisIsYourHero)
			{
				AllowEnemySelection = false;
				drawattack = false;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_ThisIsYourHero, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				Hero.DrawHudBarForHero = false;
				DrawTutorialArrow = true;
				// The hero arrow starts at the hero's location, moves up by the hero's draw height
				// times PixelScale, back down by 35 times the reduction multiplier, and 50 to the
				// left.
				TutorialArrow tutorialarrow1 = new TutorialArrow(true);
				tutorialarrow1.vLocation = localplayer.heroes[SelectedLocalPlayerID].vLocation;
				tutorialarrow1.DrawOrigin.Y = 9;
				tutorialarrow1.vLocation.Y -= localplayer.heroes[SelectedLocalPlayerID].DrawRect.Height * (PixelScale);
				tutorialarrow1.vLocation.Y += 35 * (ScreenRationReductionMultiplier.Y);
				tutorialarrow1.vLocation.X -= 50;

				tutorialarrows.Add(tutorialarrow1);

			}
			else if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
			{
				Monster.DrawHealthBarsForMonsters = false;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_TheseAreTheEnemies, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				Hero.DrawHudBarForHero = false;
				DiceHudTargetOffset = OffScreenOffset; //Where we want the hud NOT to be
				DrawTutorialArrow = true;
				// Arrows go over the first two monsters only, so this step needs at least two
				// entries in monsters. Each arrow is lifted by head height plus flight height plus
				// 5, times PixelScale.
				for (int arrows = 0; arrows < 2; arrows++)
				{
					TutorialArrow tutorialarrow1 = new TutorialArrow(true);
					tutorialarrow1.vLocation = monsters[arrows].vLocation;
					tutorialarrow1.DrawOrigin.Y = 9;
					tutorialarrow1.vLocation.Y -= ((float)(monsters[arrows].HeadHeight + monsters[arrows].FlightHeight + 5) * (PixelScale));
					tutorialarrows.Add(tutorialarrow1);
				}
			}
			else if (tutorialmode == ActiveTutorialMode.StopTheDice)
			{


				turnbanner.SetTurnBannerTransition(true, true);
				Monster.DrawHealthBarsForMonsters = false;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_StopTheDice, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				Hero.DrawHudBarForHero = false;
				DrawTutorialArrow = true;
				for (int arrows = 0; arrows < 2; arrows++)
				{
					TutorialArrow tutorialarrow1 = new TutorialArrow(false);
					tutorialarrow1.vLocation = Gamedice[arrows].vLocation;
					tutorialarrow1.DrawOrigin.Y = 9;
					tutorialarrow1.scale = PixelScale;
					tutorialarrow1.vLocation.Y -= 46.2F;
					tutorialarrows.Add(tutorialarrow1);
				}
				// The two dice are preset to show 3 and 6 so the step starts from known faces; the
				// value returned through temp is not used.
				Gamedice[0].RollResult = 3;
				Vector2 temp;
				Gamedice[0].DrawRect = Gamedice[0].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out temp, new Vector2(-1, -1), Gamedice[0].RollResult);
				Gamedice[1].RollResult = 6;
				Gamedice[1].DrawRect = Gamedice[1].GetRandomDrawRectangle(Rnd, new Vector2(-1, -1), out temp, new Vector2(-1, -1), Gamedice[1].RollResult);
			}
			else if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
			{

				AllowEnemySelection = true;
				// SharedUpdateOne ignores monster taps while TutorialTimer is 0.5 or more.
				TutorialTimer = 0.5F;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_SelectTheEnemy, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				DrawTutorialArrow = true;
				for (int arrows = 0; arrows < 2; arrows++)
				{
					TutorialArrow tutorialarrow1 = new TutorialArrow(true);
					tutorialarrow1.vLocation = monsters[arrows].vLocation;
					tutorialarrow1.DrawOrigin.Y = 9;
					tutorialarrow1.vLocation.Y -= ((float)(monsters[arrows].HeadHeight + monsters[arrows].FlightHeight + 5) * (PixelScale));
					tutorialarrows.Add(tutorialarrow1);
				}

			}
			else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
			{

				TutorialTimer = 0.2F;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_PerformFirstAttack, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				DrawTutorialArrow = true;
				TutorialArrow tutorialarrow1 = new TutorialArrow(false);
				// This arrow sits at a fixed point, 83% across and 75% down the reference screen,
				// rather than over a game object.
				tutorialarrow1.vLocation = new Vector2(ReferenceScreenRes.X * 0.83F, ReferenceScreenRes.Y * 0.75f);
				tutorialarrow1.scale = PixelScale;
				tutorialarrow1.DrawOrigin.Y = 9;

				tutorialarrows.Add(tutorialarrow1);
			}
			else if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
			{
				AllowEnemiesToAttack = false;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_MonstersFirstAttack, GameFont, tutorialmode, false, Vector2.Zero, "X", 4, true);
			}
			else if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice)
			{

				tutorialbox.SetUpTutorial(AllGameText.Tutorial_MonstersRollDice, GameFont, tutorialmode, false, Vector2.Zero, "X", 4, true);
			}
			else if (tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
			{

				tutorialbox.SetUpTutorial(AllGameText.Tutorial_MonstersRollOne, GameFont, tutorialmode, false, Vector2.Zero, "X", 4, true);
				// The second monster is set to roll three dice, and ForceDice is called right
				// after while this step's text is shown.
				monsters[1].monsterAIcontroller.NumberOfDiceRollsToMake = 3;
				ForceDice();
			}


		}
		private void SetUpSecondTutorialRollADOuble()
		{
		}
		private void SetUpThirdTutorialExplainRollOne()
		{
		}


		/// <summary>
		/// Sets up each step of the monster capture tutorial. The third step places an arrow over
		/// every monster rather than a fixed two, and its lift is also scaled by
		/// ScreenRatioUpwardsMultiplier.Y.
		/// </summary>
		private void SetUpMonsterCatchingTutorial()
		{
			if (tutorialmode == ActiveTutorialMode.CaptureMonsters)

			{
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_Capture01, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				drawattack = false;
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
			{
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_Capture02, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				DrawTutorialArrow = true;

				for (int dice = 0; dice < 2; dice++)
				{
					TutorialArrow tutorialarrow1 = new TutorialArrow(false);
					tutorialarrow1.vLocation = Gamedice[dice].vLocation;
					tutorialarrow1.DrawOrigin.Y = 9;
					tutorialarrow1.scale = PixelScale;
					tutorialarrow1.vLocation.Y -= 46.2F;
					tutorialarrows.Add(tutorialarrow1);


				}
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters03)
			{
				AllowEnemySelection = true;
				TutorialTimer = 0.5F;
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_Capture03, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				DrawTutorialArrow = true;
				for (int arrows = 0; arrows < monsters.Length; arrows++)
				{
					TutorialArrow tutorialarrow1 = new TutorialArrow(true);
					tutorialarrow1.vLocation = monsters[arrows].vLocation;
					tutorialarrow1.DrawOrigin.Y = 9;
					tutorialarrow1.vLocation.Y -= ((float)(monsters[arrows].HeadHeight + 5) * (PixelScale * ScreenRatioUpwardsMultiplier.Y));
					tutorialarrows.Add(tutorialarrow1);
				}
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
			{
				tutorialbox.SetUpTutorial(AllGameText.Tutorial_Capture04, GameFont, tutorialmode, false, Vector2.Zero, "X", 4);
				TutorialTimer = 0.2F;
				DrawTutorialArrow = true;
				TutorialTimer = 0.4F;
				TutorialArrow tutorialarrow1 = new TutorialArrow(false);
				// Same fixed attack-button arrow as the first tutorial, but 80% down the reference
				// screen instead of 75%.
				tutorialarrow1.vLocation = new Vector2(ReferenceScreenRes.X * 0.83F, ReferenceScreenRes.Y * 0.8f);
				tutorialarrow1.scale = PixelScale;
				tutorialarrow1.DrawOrigin.Y = 9;

				tutorialarrows.Add(tutorialarrow1);
			}
		}
		/// <summary>
		/// Runs the dice during the tutorial steps where the player stops them, and blocks text
		/// skipping while it does. AnythingIsRolling is read before the dice are updated, so it
		/// reflects the state at the start of this call.
		/// </summary>
		private void UltraGameTutorialIUpdate(ref bool AllowTextSkip)
		{

			if (tutorialmode == ActiveTutorialMode.StopTheDice || tutorialmode == ActiveTutorialMode.CaptureMonsters2 || tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
			{
				AllowTextSkip = false;
				bool AnythingIsRolling = false;
				int Diceinthislot = Gamedice.Length;

				for (int Dices = 0; Dices < Diceinthislot; Dices++)
				{
					if (Gamedice[Dices].rolling)
					{
						AnythingIsRolling = true;
					}
					// AddDicePoints runs once per die here, and again below for each die that
					// lands a new value.
					AddDicePoints();
				}
				for (int Dices = 0; Dices < Gamedice.Length; Dices++)
				{
					bool rollnewdicevalue = Gamedice[Dices].UpdateDice(MultiTouchTapArray, Rnd, 0, DiceHudTargetOffset, DiceHudOffset, gameroundstate, PlayerTakingTurn);


					// A die that lands adds its value to CurrentAttackValue unless its points type
					// is Heal; a Heal die instead gives the hero that much health along with a
					// matching effect.
					if (rollnewdicevalue)
					{
						if (PlayerTakingTurn)
						{
							DiceRolledThisRound++;
						}
						if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
						{
							localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_DiceRolledThisRound++;
						}

						AddDicePoints();

						if (Gamedice[Dices].PointsType != DicePointsType.Heal)
						{
							CurrentAttackValue += Gamedice[Dices].RollResult;
						}
						else
						{
							// create healing effect and give health.
							SpawnExplodingThings(localplayer.heroes[SelectedLocalPlayerID].vLocation, 0, Gamedice[Dices].RollResult);
							healthupeffect.SpawnHealthEffect(localplayer.heroes[SelectedLocalPlayerID], Gamedice[Dices].RollResult);
							localplayer.heroes[SelectedLocalPlayerID].IncreaseHealth(Gamedice[Dices].RollResult);
						}

						// Arrows are matched to dice by X position, since each arrow was placed at
						// its die's location; a matching arrow fades out.
						foreach (TutorialArrow Arrow in tutorialarrows)
						{
							if (Arrow.vLocation.X == Gamedice[Dices].vLocation.X)
							{
								Arrow.SetAlpha(true, 0.1F, 1, 0);
							}

						}
					}

					// Checked inside the loop, so in StopTheDice the tutorial ends as soon as no
					// die was rolling at the start of the call.
					if (tutorialmode == ActiveTutorialMode.StopTheDice && !AnythingIsRolling)
					{
						DeactivateTutorial();

					}
				}
				if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
				{
					// Needs at least two arrows in tutorialarrows; the arrow over each stopped die
					// fades out.
					if (!Gamedice[0].rolling) tutorialarrows[0].SetAlpha(true, 0.2F, 1, 0);
					if (!Gamedice[1].rolling) tutorialarrows[1].SetAlpha(true, 0.2F, 1, 0);

				}
				// Once every die has stopped, a tap whose X is beyond
				// IdentifierUncutDice_Pack_hardcoded_price5 ends the step and turns attack drawing
				// back on.
				if (!AnythingIsRolling && MultiTouchTapArray[0].X > IdentifierUncutDice_Pack_hardcoded_price5)
				{
					DeactivateTutorial();
					drawattack = true;
				}
			}
		}

		/// <summary>
		/// Per-frame handler for the first tutorial; the modes with empty branches need no
		/// per-frame work here.
		/// </summary>
		private void UpdateFirstTutorial(ref bool AllowTextSkip, ref bool EmptyInputs)
		{
			if (tutorialmode == ActiveTutorialMode.None)
			{
			}
			else if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
			{
			}
			else if (tutorialmode == ActiveTutorialMode.StopTheDice)
			{
				UltraGameTutorialIUpdate(ref AllowTextSkip);
				// Rechecked because the dice update may already have ended this step. Only then
				// are arrows over stopped dice faded, and an arrow whose target alpha is already 0
				// is skipped so its fade is not restarted each frame.
				if (tutorialmode == ActiveTutorialMode.StopTheDice)
				{
					for (int Dices = 0; Dices < Gamedice.Length; Dices++)
					{
						if (!Gamedice[Dices].rolling && tutorialarrows[Dices].fTargetAlpha != 0)
						{
							tutorialarrows[Dices].SetAlpha(true, 0.2F, 1, 0);
						}
					}
				}

			}
			else if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
			{
				// Text skip and the attack button stay blocked until a monster is picked; the step
				// ends when any monster reports MonsterSelected.
				EmptyInputs = false;
				AllowTextSkip = false;
				AllowAttackButton = false;
				bool MustDeactive = false;
				for (int monsternos = 0; monsternos < monsters.Length; monsternos++)
				{
					if ((monsters[monsternos]).MonsterSelected)
					{

						MustDeactive = true;
					}

				}
				if (MustDeactive)
				{
					DeactivateTutorial();
				}

			}

			else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
			{
				// The attack button is enabled so the player can start the attack that
				// SharedUpdateTwo waits for.
				AllowAttackButton = true;
				SharedUpdateTwo(ref AllowTextSkip);
			}

		}

		/// <summary>
		/// In the first capture dice demo step, the tutorial box and arrows are hidden, and any
		/// arrows are dropped by swapping in a new empty list; a null list stays null.
		/// </summary>
		private void UpdateCaptureDiceTutorial(ref bool EmptyInputs, ref bool DrawTutorialBox)
		{
			if (tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
			{
				EmptyInputs = false;
				DrawTutorialBox = false;
				DrawTutorialArrow = false;

				if (tutorialarrows != null && tutorialarrows.Count > 0)
				{
					DrawTutorialArrow = false;
					tutorialarrows = new List<TutorialArrow>();
				}

			}
		}
		/// <summary>
		/// The second capture step ends only when no die is rolling, since MustDeactive is true
		/// while any die still rolls. The mode is set to CaptureTheMonsters04 after
		/// DeactivateTutorial returns, so that is the step that gets set up.
		/// </summary>
		private void UpdateMonsterCaptureTutorial(ref bool AllowTextSkip, ref bool EmptyInputs)
		{
			if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
			{
				AllowAttackButton = false;
				EmptyInputs = false;
				AllowTextSkip = false;
				bool MustDeactive = false;
				for (int index = 0; index < Gamedice.Length; index++)
				{
					if (Gamedice[index].rolling)
					{

						MustDeactive = true;
					}

				}

				// Needs at least two dice and two arrows.
				if (!Gamedice[0].rolling) tutorialarrows[0].SetAlpha(true, 0.2F, 1, 0);
				if (!Gamedice[1].rolling) tutorialarrows[1].SetAlpha(true, 0.2F, 1, 0);

				if (!MustDeactive)
				{
					DeactivateTutorial();
					tutorialmode = ActiveTutorialMode.CaptureTheMonsters04;
					SetUpTutorial();

				}
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
			{
				AllowAttackButton = true;
				EmptyInputs = false;
				SharedUpdateTwo(ref AllowTextSkip);
			}

		}


		/// <summary>
		/// During the attack tutorial steps, HUD taps are processed and the step ends once the
		/// round state reaches PlayerAttackSetUp.
		/// </summary>
		private void SharedUpdateTwo(ref bool AllowTextSkip)
		{
			if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack || tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
			{
				UpdateHUDButtonTaps(true, true);
				AllowTextSkip = false;
				if (gameroundstate == GameRoundState.PlayerAttackSetUp)
				{
					DeactivateTutorial();

				}
			}
		}


		/// <summary>
		/// Handles enemy selection during the select steps; text skip is allowed only while the
		/// round is in AIAttackingSetUp.
		/// </summary>
		private void SharedUpdateOne(ref bool AllowTextSkip)
		{
			if (tutorialmode == ActiveTutorialMode.SelectTheEnemy || tutorialmode == ActiveTutorialMode.CaptureTheMonsters03)
			{
				AllowTextSkip = false;
				if (gameroundstate == GameRoundState.AIAttackingSetUp)
				{
					AllowTextSkip = true;
				}
				if (TutorialTimer < 0.5F)
				{

					bool AllowSelectingEnemies;
					// A Monster array of the current monsters is built once per call and passed to
					// each monster's update; the AllowSelectingEnemies result is not read.
					Monster[] myenemyarray = ((monsters.Cast<Monster>().ToArray()) as Monster[]);
					for (int enemies = 0; enemies < monsters.Length; enemies++)
					{
						((monsters[enemies]) as Monster).UpdateOpponents(0, MultiTouchTapArray, myenemyarray, MonsterSelected, gameroundstate, Rnd, out AllowSelectingEnemies);
					}
					for (int monsternos = 0; monsternos < monsters.Length; monsternos++)
					{
						// Each selected monster found sets the mode to None and calls
						// CheckTutorial(0), so two selected monsters mean two calls.
						if ((monsters[monsternos]).MonsterSelected)
						{

							tutorialmode = ActiveTutorialMode.None;
							CheckTutorial(0);
						}

					}
				}
			}

		}
		#endregion

		#region Screenspace update and draw for buffering during update
		/// <summary>
		/// Reads the back buffer size and, when adverts are on, takes AdvertisingHeight off the
		/// usable height; for example, a 1280 by 720 back buffer with an advert height of 50 gives
		/// 1280 by 670. SetUpScreenRatio is called last because it reads the ScreenResolution
		/// stored here.
		/// </summary>
		public void GetScreenResolution()
		{
			ScreenResolution = new Vector2(GraphicsDevice.PresentationParameters.BackBufferWidth, GraphicsDevice.PresentationParameters.BackBufferHeight);
			if (Platform_AdvertsEnabled)
			{
				ScreenResolution.Y-= AdvertisingHeight;
			}
			SetUpScreenRatio();
		}
		#endregion
		#region Advert Data and update functionality
		public static void Advert_SetPosition()
		{
		}

		public void Advert_RequestAd()
		{
		}

		/// <summary>
		/// Update the advert.
		/// </summary>
		public void UpdateAdvert()
		{
			if (Platform_AdvertsEnabled)
			{
				// A new advert is requested each time the accumulated time passes
				// defaultAdvertRefreshRate. The timer is reset to zero, so any time beyond the
				// threshold is dropped rather than carried over.
				AdvertRefreshTimer += DeltaTime;
				if (AdvertRefreshTimer > defaultAdvertRefreshRate)
				{
					AdvertRefreshTimer = 0;
					Advert_RequestAd();
				}
			}
		}
		/// <summary>
		/// Draws the advertising blackout after drawing everything else this frame so that we draw on top.
		/// </summary>
		public void DrawAdvertisingBlackOut()
		{
			//blackout bar on the bottom so that it doesnt look like a skin is being used
			pointspritebatch.Draw(SpriteSheet, new Vector2(0, ScreenResolution.Y), WhitePixelRect, Color.Black, 0, Vector2.Zero, new Vector2(ScreenResolution.X, AdvertisingHeight), SpriteEffects.None, 0);
		}
        #endregion
        #region Camera World Space to Screen Space Calculations

        /// <summary>
        /// takes in a vector 2 location and return a translated vector the represents it's position
        /// when the texture is displayed on screen when it's rescaled to that scale
        /// </summary>
        /// <param name="Location"></param>
        /// <returns></returns>
        public static Vector2 TranslateLocationToWorldOffsetandScale(Vector2 Location)
		{
			// Uses the world scale stored in the Z component of WorldOriginandScale.
			Location = TranslateLocationToWorldOffsetandCustomScale(Location, WorldOriginandScale.Z);
			return Location;
		}
		/// <summary>
		/// takes in a vector 2 location and return a translated vector the represents it's position
		/// when the texture is displayed on screen when it's rescaled to a custom scale
		/// </summary>
		/// <param name="Location"></param>
		/// <returns></returns>
		public static Vector2 TranslateLocationToWorldOffsetandCustomScale(Vector2 Location, float Wscale)
		{

			// Makes the position relative to the world origin, centres it on the reference screen,
			// then scales its distance from ZoomOrigin. With Wscale 2, a point 10 units right of
			// ZoomOrigin ends up 20 units right of it, while a point on ZoomOrigin does not move.
			Location.X -= WorldOriginandScale.X;
			Location.Y -= WorldOriginandScale.Y;
			Location += (ReferenceScreenRes * 0.5f);
			Location = ZoomOrigin + (Location - ZoomOrigin) * Wscale;
			return Location;
		}
		/// <summary>
		/// Maps a touch in screen space back to world space at the current world scale.
		/// </summary>
		public static Vector2 TranslateInputToWorldOffsetandScale(Vector2 TouchLocation)
		{
			TouchLocation = TranslateScreenSpaceToWorldOffsetandCustomScale(TouchLocation, WorldOriginandScale.Z);
			return TouchLocation;
		}
		/// <summary>
		/// Blends each channel linearly: at Value equal to MaxValue the result is
		/// HundredPercentColor, and at 0 it is ZeroPercentColour. From black to white with Value 25
		/// of 100, each channel is 255 times 0.25, which is 63.75, truncated to 63. Value is not
		/// clamped, alpha is not taken from either input, and a MaxValue of zero is a float
		/// division, not an exception.
		/// </summary>
		public static Color GetPercentCrosfadeBetweenColours(Color ZeroPercentColour, Color HundredPercentColor, float Value, float MaxValue)
		{
			Color Fadedcolor = Color.White;
			float PercentTOFade = Value / MaxValue;
			float FinalPercentColorRed = ((HundredPercentColor.R - ZeroPercentColour.R) * PercentTOFade) + ZeroPercentColour.R;
			float FinalPercentColorGreen = ((HundredPercentColor.G - ZeroPercentColour.G) * PercentTOFade) + ZeroPercentColour.G;
			float FinalPercentColorBlue = ((HundredPercentColor.B - ZeroPercentColour.B) * PercentTOFade) + ZeroPercentColour.B;
			Fadedcolor = new Color((int)FinalPercentColorRed, (int)FinalPercentColorGreen, (int)FinalPercentColorBlue);
			return Fadedcolor;
		}

		public static Vector2 TranslateScreenSpaceToWorldOffsetandCustomScale(Vector2 TouchLocation, float wscale)
		{

			// Starts from the world origin, lowered by VerticulOrigingHeightOffset times the
			// reference height, then adds the touch's offset from a fixed screen point divided by
			// wscale. With wscale 2, a touch 100 units right of that point lands 50 world units
			// right of the origin.
			Vector2 Location = new Vector2(WorldOriginandScale.X, (WorldOriginandScale.Y + (ReferenceScreenRes.Y*VerticulOrigingHeightOffset)));

			Location += ((TouchLocation - new Vector2(ReferenceScreenRes.X*0.5F, 480F)) * (1.0F / wscale));
			TouchLocation = Location;
			return TouchLocation;
		}

		/// <summary>
		/// Scales a reference-resolution position to the actual screen with no origin correction.
		/// </summary>
		public static Vector2 Reposition(Vector2 Position)
		{
			Vector2 output = Reposition(Position, Vector2.Zero, Vector2.Zero);
			return output;
		}

		/// <summary>
		/// Fills the colour channels with random values from 0.00 to 0.99 until at least one
		/// exceeds 0.7. A roll of 0 to 5 out of 15 leaves one or two channels untouched, keeping
		/// whatever the caller passed in, while rolls of 6 to 14 randomise all three. A roll of 3
		/// fixes red and green, so blue is redrawn until it is above 0.7, unless the incoming red
		/// or green already is, in which case the first pass ends the loop.
		/// </summary>
		public static void GetRandomBrightColour(ref float Red, ref float Green, ref float Blue, System.Random Rnd)
		{
			bool colorfound = false;

			bool red1 = true;
			bool green1 = true; ;
			bool blue1 = true;
			int xd = Rnd.Next(0, 15);
			if (xd == 0)
			{
				red1 = false;
			}
			else if (xd == 1)
			{
				green1 = false;
			}
			else if (xd == 2)
			{
				blue1 = false;
			}
			else if (xd == 3)
			{
				red1 = false;
				green1 = false;
			}
			else if (xd == 4)
			{
				red1 = false;
				blue1 = false;
			}
			else if (xd == 5)
			{
				green1 = false;
				blue1 = false;
			}
			while (!colorfound)
			{
				if (red1)
				{
					Red = ((float)Rnd.Next(0, 100) * 0.01f);
				}
				if (green1)
				{
					Green = ((float)Rnd.Next(0, 100) * 0.01f);
				}
				if (blue1)
				{
					Blue = ((float)Rnd.Next(0, 100) * 0.01f);
				}
				if (Red > 0.7F || Green > 0.7F || Blue > 0.7F) { colorfound = true; }
			}
		}

		/// <summary>
		/// Converts a position from reference resolution to screen resolution by the ratio of the
		/// two; with reference 800 by 480 and screen 1600 by 960, (400, 240) becomes (800, 480).
		/// When Origin is non-zero, half the scaled origin is removed before the conversion and
		/// added back after, so that offset keeps its size in pixels instead of being stretched.
		/// </summary>
		public static Vector2 Reposition(Vector2 Position, Vector2 Origin, Vector2 scale)
		{
			Vector2 outputVector = Vector2.Zero;
			if (Origin != Vector2.Zero)
			{
				Position -= (Origin * scale) * 0.5f;
			}
			outputVector = (Position / ReferenceScreenRes) * ScreenResolution;

			if (Origin != Vector2.Zero)
			{
				outputVector += (Origin * scale) * 0.5f;
			}
			return outputVector;
		}

		/// <summary>
		/// Compares the reference aspect ratio with the screen's. When the screen is wider, only
		/// the Y multipliers change, computed against the constant 1.3333334; otherwise only the X
		/// multipliers change, from the height-over-width ratios. A 1920 by 1080 screen taking the
		/// first branch gives about 1.778, so the upward Y multiplier is about 1.333 and the
		/// reduction Y multiplier is 0.75.
		/// </summary>
		public static void SetUpScreenRatio()
		{
			if (ReferenceScreenRes.X/ReferenceScreenRes.Y < ScreenResolution.X/ScreenResolution.Y)
			{
				float Screenratio = 1.3333334F;
				float aScreenratio = ScreenResolution.X / ScreenResolution.Y;
				ScreenRatioUpwardsMultiplier.Y = aScreenratio / Screenratio;
				ScreenRationReductionMultiplier.Y = Screenratio / aScreenratio;
				ScreenRatioUpwardsMultiplier.X = 1;
				ScreenRationReductionMultiplier.X = 1;
			}
			else
			{
				float Screenratio = ReferenceScreenRes.Y / ReferenceScreenRes.X;
				float aScreenratio = ScreenResolution.Y / ScreenResolution.X;
				ScreenRatioUpwardsMultiplier.X =  aScreenratio/ Screenratio;
				ScreenRationReductionMultiplier.X = Screenratio / aScreenratio;
				ScreenRatioUpwardsMultiplier.Y = 1 ;
				ScreenRationReductionMultiplier.Y = 1;
			}
		}
		/// <summary>
		/// Scales a size by screen width over reference width only, so height does not affect it;
		/// with a reference width of 800 and a screen width of 1600, 2 becomes 4.
		/// </summary>
		public static float Rescale(float scale)
		{
			scale = (scale / ReferenceScreenRes.X) * ScreenResolution.X;
			return scale;
		}
        #endregion
    }
}
