/*
 * Runs the dice phase of a battle round for Game1. Once the reroll animation leaves the screen,
 * UpdateDice deals dice to the actor whose turn it is, syncs the keyboard and gamepad highlight,
 * and then lets AddDicePoints update each die, score every die that resolves and fail the round on
 * a counted one. Gamedice, DiceRolledThisRound and the Current* totals are shared between these
 * steps. AddDicePoints raises DiceRolledThisRound for each player die it scores, and the next
 * frame's selection sync reads that change to move the highlight on. Helpers handle poison-death
 * healing, capture messages, the settle timer and the dying and death flags.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.PVP_Criticals;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace PrilaTro
{
			public partial class Game1 : Microsoft.Xna.Framework.Game
			{

					/// <summary>
					/// Per-frame entry for the dice phase. The selection sync runs before
					/// AddDicePoints, so a die counted in AddDicePoints this frame moves the
					/// highlight only on the next frame's sync.
					/// </summary>
					public void UpdateDice()
					{
							//TUTORIAL
							if (ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0)
									CheckTutorial(0);


							//CHECK FOR NEW DICE
							Dice.UpdateReRollLerp(DeltaTime);
							// New dice are dealt only once the reroll lerp reports its outgoing
							// leg finished. BeginLerp(false) then starts the return, and the
							// set-up calls below fill the dice for the actor taking its turn.
							if (Dice.ReRollLerpOffSceenComplete)
							{

									// In the AIAttacking state nothing is dealt here and no return
									// lerp is started.
									if (gameroundstate != GameRoundState.AIAttacking)
									{
											Dice.BeginLerp(false);

											if (PlayerTakingTurn)
											{
													// The hero gets dice when it is taking its turn.
													// Otherwise each party slot that holds a pet index
													// gets a set-up call if its pet is taking its turn;
													// a slot value of -1 means no pet.
													// CurrentAttackValue is passed to the set-up in both
													// cases.
													if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
															SetUpHeroDice(localplayer.heroes[SelectedLocalPlayerID], CurrentAttackValue);
													else
													{
															for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
															{
																	if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
																			SetUpHeroDice(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, CurrentAttackValue);
															}
													}
											}
											else
											{
													// On the opponent's turn, SetUpMonsterDice is called
													// in array order for every monster flagged
													// Attacking.
													for (int i = 0; i < monsters.Length; i++)
													{
															if (monsters[i].Attacking)
																	SetUpMonsterDice(monsters[i]);
													}
											}
									}
							}



							UpdateGamePadSelectionInput();
							//BASIC DICE STUFF
							AddDicePoints();

					}

					/// <summary>
					/// Gets the current smart object.
					/// </summary>
					/// <returns>The current smart object.</returns>
					public SmartObject GetCurrentSmartObject()
					{
							// Falls back to the selected hero, and scans the pets only when the
							// hero is not taking its turn. If several party pets report
							// IsTakingTurnNow, the last slot wins; if none does, the hero is still
							// returned.
							SmartObject smartObject = localplayer.heroes[SelectedLocalPlayerID];
							if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
							{

							}
							else
							{
									for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
									{
											if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
											{
													smartObject = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
											}
									}
							}

							return smartObject;
					}


					/// <summary>
					/// Gets the valid game dice.
					/// </summary>
					/// <returns>The valid game dice.</returns>
					int GetValidGameDice()
					{
							// Counts the non-empty slots. The selection code treats this as the
							// number of positions in use, so validGameDice minus the rolling count
							// gives the number of dice already stopped.
							int diceCount = 0;
							for (int i = 0; i < Gamedice.Length; i++)
									if (Gamedice[i].dicetype != DiceType.EmptySlot)
											diceCount++;
							return diceCount;

					}

					/// <summary>
					/// Gets the dice rolling.
					/// </summary>
					/// <returns>The dice rolling.</returns>
					int GetDiceRolling()
					{
							// Counts only rolling dice in non-empty slots; an empty slot never
							// counts, even if its rolling flag is set.
							int diceCount = 0;
							for (int i = 0; i < Gamedice.Length; i++)
									if (Gamedice[i].rolling && Gamedice[i].dicetype != DiceType.EmptySlot)
											diceCount++;
							return diceCount;

					}


					/// <summary>
					/// Updates the game pad selection input.
					/// </summary>
					public void UpdateGamePadSelectionInput()
					{

							// Selection logic needs keyboard or gamepad support. It also needs the
							// dice HUD within IdentifierUncutDice_Pack_hardcoded_price1 of its
							// target, the target at Y 0, and the round in PlayerDiceRolling.
							if (Platform_KeyboardInputSupportsed)
							{

									if ((DiceHudOffset - DiceHudTargetOffset).Length() < IdentifierUncutDice_Pack_hardcoded_price1 && DiceHudTargetOffset.Y == 0 && gameroundstate == GameRoundState.PlayerDiceRolling)
									{
											//reset orders
											if (GamePadTrackerDIceRollingCounter != DiceRolledThisRound)
											{

													//"setup dice order"
													int validGameDice = GetValidGameDice();
													// The order array is stored on the hero or pet
													// taking its turn, so each actor keeps its own stop
													// order across frames.
													SmartObject so = GetCurrentSmartObject();

													#region Update Hero Dice A
													// DiceSelectionOrderForInput maps a stop position to
													// a Gamedice index, and position 0 is the die
													// highlighted first. It is built once, from the
													// non-empty slots in array order, with -1 for unused
													// positions. For example, Gamedice {Attack, Empty,
													// Attack, Attack} gives {0, 2, 3, -1}. It has four
													// positions, so at most four non-empty slots fit.
													if (so.DiceSelectionOrderForInput == null)
													{

															//"DiceSelectionOrderForInput is null: settuping up arrays"
															so.DiceSelectionOrderForInput = new int[4];
															so.TempDiceSelectionOrderForInput = new int[4];
															for (int i = 0; i < 4; i++)
															{
																	so.DiceSelectionOrderForInput[i] = -1;
																	so.TempDiceSelectionOrderForInput[i] = -1;
															}

															//dice can be slots, skip over them
															int diceindex = 0;
															for (int i = 0; i < Gamedice.Length; i++)
															{
																	if (Gamedice[i].dicetype != DiceType.EmptySlot)
																	{
																			so.DiceSelectionOrderForInput[diceindex] = i;
																			diceindex++;
																	}
															}
													}
													#endregion

													//reset selection
													for (int i = 0; i < Gamedice.Length; i++)
													{
															Gamedice[i].HotSelectedForGamePadMode = false;
													}

													// This block is reached only when
													// DiceRolledThisRound differs from the tracker,
													// which happens after a die was counted in
													// AddDicePoints. If no die is rolling and the
													// tracker is -2, the tracker is left unchanged, so
													// this check repeats every frame until one of them
													// changes.
													int rollingdice = GetDiceRolling();
													if (rollingdice == 0 && GamePadTrackerDIceRollingCounter == -2)
													{
															//weird initial state, don't do anything
													}
													else
													{
															if (rollingdice == 0)
															{
																	//make sure all the dice are set back, otherwise some dice are sometimes left highlighted

																	for (int i = 0; i < Gamedice.Length; i++)
																	{
																			Gamedice[i].HotSelectedForGamePadMode = false;
																	}



															}
															else
															{
																	#region Update Hero Dice B
																	// validGameDice minus rollingdice is the number of
																	// dice already stopped, which is also the position
																	// of the next die to stop; with 4 valid dice and 3
																	// rolling it is 1. A -1 at that position is filled
																	// with one past the largest index listed, so {0, 2,
																	// -1, -1} at position 2 becomes {0, 2, 3, -1}.
																	if (so.DiceSelectionOrderForInput[validGameDice - rollingdice] == -1)
																	{
																			//"no dice is set, finding the right one...
																			int maxRef = -1;
																			for (int i = 0; i < so.DiceSelectionOrderForInput.Length; i++)
																			{
																					if (so.DiceSelectionOrderForInput[i] > maxRef)
																					{
																							maxRef = so.DiceSelectionOrderForInput[i];
																					}
																			}
																			so.DiceSelectionOrderForInput[validGameDice - rollingdice] = maxRef + 1;
																	}

																	//it's possible to end up with an empty dice slot, let's make sure we wouldn't highlight an empty dice slot

																	if (Gamedice[so.DiceSelectionOrderForInput[validGameDice - rollingdice]].dicetype == DiceType.EmptySlot)
																	{


																			// The listed entry names an empty slot. If the entry
																			// after it names a real die, that entry moves down
																			// one place; every position from the first unfilled
																			// one onward is then reset to -1. Only one entry
																			// ever moves. For example, position 1 of {0, 1, 3,
																			// -1} with slot 1 empty gives {0, 3, -1, -1}.
																			int currentIndex = validGameDice - rollingdice + 1;
																			int targetIndex = validGameDice - rollingdice;

																			if (currentIndex < 4)
																			{
																					//move all dice "over" within range
																					if (Gamedice[so.DiceSelectionOrderForInput[currentIndex]].dicetype != DiceType.EmptySlot)
																					{
																							so.DiceSelectionOrderForInput[targetIndex] = so.DiceSelectionOrderForInput[currentIndex];
																							targetIndex++;
																							currentIndex++;
																					}
																					else
																					{
																							currentIndex++;
																					}
																			}

																			for (; targetIndex < 4; targetIndex++)
																			{
																					so.DiceSelectionOrderForInput[targetIndex] = -1;
																			}

																	}


																	// If the position is still unset, it takes the
																	// lowest-index non-empty die that appears nowhere in
																	// the order. The complete flag keeps that first free
																	// die. If every die is already listed, the position
																	// stays -1.
																	if (so.DiceSelectionOrderForInput[validGameDice - rollingdice] == -1)
																	{
																			//if we have a valid dice open to use, get it for the current empty slot
																			//search this
																			bool complete = false;

																			for (int i = 0; i < Gamedice.Length; i++)
																			{
																					if (Gamedice[i].dicetype != DiceType.EmptySlot && !complete)
																					{
																							bool AleadyUsed = false;
																							for (int g = 0; g < so.DiceSelectionOrderForInput.Length; g++)
																							{
																									if (so.DiceSelectionOrderForInput[g] == i)
																									{
																											AleadyUsed = true;
																									}
																							}

																							if (!AleadyUsed)
																							{
																									so.DiceSelectionOrderForInput[validGameDice - rollingdice] = i;
																									complete = true;
																							}

																					}
																			}
																	}
																	#endregion


																	// Exactly one die ends up highlighted: the one named
																	// at the current stop position.
																	Gamedice[so.DiceSelectionOrderForInput[validGameDice - rollingdice]].HotSelectedForGamePadMode = true;
															}
															// Recording the counter ends this resync until the
															// next die is counted.
															GamePadTrackerDIceRollingCounter = DiceRolledThisRound;
													}
											}

											// Left and right taps move the highlight among dice
											// still rolling and write the chosen die into the
											// current stop position.
											if (localplayer.playerinput.LeftNavTapped || localplayer.playerinput.RightNavTapped)
											{

													int validGameDice = GetValidGameDice();
													int rollingdice = GetDiceRolling();
													SmartObject so = GetCurrentSmartObject();


													int haveSelectedDiceNumber = -1;
													bool anythingOnTheRight = false;
													bool anythingOnTheLeft = false;

													// One pass finds the highlighted die and checks
													// whether a rolling, non-empty die lies before or
													// after it. With no highlighted die,
													// haveSelectedDiceNumber stays -1 and every rolling
													// die counts as left.
													for (int i = 0; i < Gamedice.Length; i++)
													{
															if (Gamedice[i].HotSelectedForGamePadMode)
															{
																	haveSelectedDiceNumber = i;
															}
															else
															{
																	if (Gamedice[i].rolling && Gamedice[i].dicetype != DiceType.EmptySlot)
																	{
																			if (haveSelectedDiceNumber == -1)
																			{
																					anythingOnTheLeft = true;
																			}
																			else
																			{
																					anythingOnTheRight = true;

																			}
																	}
															}
													}

													bool diceselected = false;

													// Keeps the die the current position named before
													// the move, so the swap below can place it
													// elsewhere.
													int o_swaptemp = -1;

													if (localplayer.playerinput.LeftNavTapped)
													{
															// Left picks the nearest rolling die below the
															// highlight. The loop walks downward and
															// diceselected keeps its first match, which is the
															// closest one.
															if (anythingOnTheLeft)
															{
																	//move down
																	for (int i = haveSelectedDiceNumber - 1; i > -1; i--)
																	{
																			if (Gamedice[i].dicetype != DiceType.EmptySlot && !diceselected && Gamedice[i].rolling)
																			{
																					diceselected = true;
																					//move
																					o_swaptemp = so.DiceSelectionOrderForInput[validGameDice - rollingdice];
																					so.DiceSelectionOrderForInput[validGameDice - rollingdice] = i;
																			}
																	}
															}
															else
															{
																	//push down 
																	for (int i = Gamedice.Length - 1; i > 0; i--)
																	{
																			// Wrap-around with nothing on the left picks the
																			// highest-index rolling die. The loop stops at index
																			// 1, so this wrap never reaches die 0.
																			if (Gamedice[i].dicetype != DiceType.EmptySlot && !diceselected && Gamedice[i].rolling)
																			{
																					diceselected = true;
																					//move
																					o_swaptemp = so.DiceSelectionOrderForInput[validGameDice - rollingdice];
																					so.DiceSelectionOrderForInput[validGameDice - rollingdice] = i;
																			}
																	}
															}
													}
													else if (localplayer.playerinput.RightNavTapped)
													{
															// Right picks the nearest rolling die above the
															// highlight. With nothing there, it wraps to the
															// lowest-index rolling die.
															if (anythingOnTheRight)
															{
																	//move up
																	for (int i = haveSelectedDiceNumber + 1; i < Gamedice.Length; i++)
																	{
																			if (Gamedice[i].dicetype != DiceType.EmptySlot && !diceselected && Gamedice[i].rolling)
																			{
																					diceselected = true;
																					//move
																					o_swaptemp = so.DiceSelectionOrderForInput[validGameDice - rollingdice];
																					so.DiceSelectionOrderForInput[validGameDice - rollingdice] = i;
																			}
																	}
															}
															else
															{
																	//move in / loop
																	for (int i = 0; i < Gamedice.Length; i++)
																	{
																			if (Gamedice[i].dicetype != DiceType.EmptySlot && !diceselected && Gamedice[i].rolling)
																			{
																					diceselected = true;
																					//move
																					o_swaptemp = so.DiceSelectionOrderForInput[validGameDice - rollingdice];
																					so.DiceSelectionOrderForInput[validGameDice - rollingdice] = i;
																			}
																	}
															}
													}

													if (diceselected)
													{
															for (int i = 0; i < Gamedice.Length; i++)
															{
																	Gamedice[i].HotSelectedForGamePadMode = false;
															}
															Gamedice[so.DiceSelectionOrderForInput[validGameDice - rollingdice]].HotSelectedForGamePadMode = true;

															// Keeps each die listed once: any later position
															// that already named the newly chosen die takes the
															// displaced one. For example, order {1, 0, 2, 3} at
															// position 1 with die 0 highlighted and a Right tap
															// that picks die 2 gives {1, 2, 0, 3}.
															for (int i = validGameDice - rollingdice; i < so.DiceSelectionOrderForInput.Length; i++)
															{
																	if (i > validGameDice - rollingdice)
																	{
																			if (so.DiceSelectionOrderForInput[i] == so.DiceSelectionOrderForInput[validGameDice - rollingdice])
																			{
																					so.DiceSelectionOrderForInput[i] = o_swaptemp;
																			}
																	}
															}
													}
											}

									}



							}
					}

					/// <summary>
					/// Reports whether key or button input stops die X this frame. The HUD must be
					/// at and targeting Y 0, the round in PlayerDiceRolling, die X rolling, the
					/// player taking the turn and AllowDiceTaps set. Then the highlighted die stops
					/// on LockSelectedDice, any die stops on StopAllDiceButtonTaped, and dice 0 to
					/// 3 stop on their own buttons. An index above 3 answers only the first two.
					/// </summary>
					public bool UpdateKeyboardAndGamePadForStoppingDice(int X)
					{
							bool ExtraInput = false;
							if (Platform_KeyboardInputSupportsed)
							{

									if (DiceHudOffset.Y == 0 && DiceHudTargetOffset.Y == 0)
											if (gameroundstate == GameRoundState.PlayerDiceRolling)
													if (Gamedice[X].rolling)
															if (PlayerTakingTurn)
																	if (AllowDiceTaps)
																	{

																			if (Gamedice[X].HotSelectedForGamePadMode && localplayer.playerinput.LockSelectedDice)
																					ExtraInput = true;

																			if (localplayer.playerinput.StopAllDiceButtonTaped)
																					ExtraInput = true;
																			else if (X == 0)
																			{
																					if (localplayer.playerinput.StopDice1Tapped)
																					{
																							ExtraInput = true;
																					}
																			}
																			else if (X == 1)
																			{
																					if (localplayer.playerinput.StopDice2Tapped)
																					{
																							ExtraInput = true;
																					}
																			}
																			else if (X == 2)
																			{
																					if (localplayer.playerinput.StopDice3Tapped)
																					{
																							ExtraInput = true;
																					}
																			}
																			else if (X == 3)
																			{
																					if (localplayer.playerinput.StopDice4Tapped)
																					{
																							ExtraInput = true;
																					}
																			}

																	}
							}
							return ExtraInput;

					}







					/// <summary>
					/// Runs every frame over all dice. For each die it merges the die's own update
					/// with key, button and roll-all input, and scores any die that resolves.
					/// Scoring records the roll for the actor, checks for a round-failing one, adds
					/// dice and item amounts to the totals and shows the points.
					/// </summary>
					public void AddDicePoints()
					{
							// Passed by ref into the result calculations, so resolving dice can
							// change it. It is shared by all dice in the frame rather than reset
							// per die, and its final value goes to the HUD string and
							// SetUpDicePointsTimer.
							DicePointsType dicebonustype = DicePointsType.SingleMultiplier;

							//cycle through each dice and check input
							for (int i = 0; i < Gamedice.Length; i++)
									if (Gamedice[i] != null)
									{
											// The die's own update result decides whether this die
											// is scored below this frame, unless key input or the
											// roll-all button overrides it.
											bool valueReturn = (Gamedice[i].UpdateDice(MultiTouchTapArray, Rnd, DeltaTime, DiceHudTargetOffset, DiceHudOffset, gameroundstate, PlayerTakingTurn, Gamedice, i));
											bool ExtraInput = UpdateKeyboardAndGamePadForStoppingDice(i);


											if (ExtraInput)
											{

													// When key input stops a die its own update did not
													// resolve, the die is stopped here with sound, the
													// rolling flag cleared and alpha set. It is then
													// scored from its existing RollResult.
													if (!valueReturn)
													{
															Gamedice[i].PlayDicveStopSoundSFX(false);
															Gamedice[i].rolling = false;
															Gamedice[i].SetAlpha(false, 0, 1, 1);

													}
													valueReturn = true;
											}

											//:::::::::: DICE ROLLED ::::::::::
											if (useRollAllButton)
											{

													// With the roll-all button in use, this result
													// replaces valueReturn for every die, overriding the
													// die's own update and key input. The tap test uses
													// the same first touch point for each die, so one
													// tap forces the whole pass. rollAllDice is cleared
													// at the last index, so it lasts for one pass.
													bool tap = MathStuff.CheckPointCollision(true, RollAllButton.vLocation, 0.75f, RollAllButton.DrawRect.Width, RollAllButton.DrawRect.Height, MultiTouchTapArray[0]);

													if (tap)
													{
															rollAllDice = true;
													}

													if (rollAllDice)
													{
															valueReturn = true;
													}
													else
													{
															valueReturn = false;
													}

													if (i == Gamedice.Length - 1)
													{
															rollAllDice = false;
													}
											}

											if (valueReturn)
											{
													// PVP critical checks see every scored player die,
													// including ones and ones saved by the perk.
													if (PVP_Active && PlayerTakingTurn)
													{
															pvp_criticalManager.CheckSpecificDiceRolls(Gamedice[i].RollResult);
													}

													// A perk against a one is asked before DiceRolled counts the die: a turn's first die finds RiskyDiceRolled 0.
													bool ReRollSavedAOne = Gamedice[i].RollResult == 1 && Dice.DoesThisDiceTypeRollAOne(Gamedice[i].dicetype) && PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.ExtraReRollAOneCheck(this);

													//count up all dice roll, used for determining if we can unlock special dice in shrine
													if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow && PlayerTakingTurn)
													{
															// DiceRolledThisRound grows by one for each player
															// die scored, whether a hero or a pet rolled it, and
															// the gamepad sync compares it with its tracker.
															// Only the hero branch also raises the hero's
															// per-round stat.
															localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_DiceRolledThisRound++;
															DiceRolledThisRound++;
															AttackPowerCalculator.DiceRolled(Gamedice[i].dicetype, Gamedice[i].RollResult, localplayer.heroes[SelectedLocalPlayerID]);
													}
													else
													{
															if (PlayerTakingTurn)
															{
																	DiceRolledThisRound++;

																	// This walks every entry of PetMonsters, not only
																	// party slots, and credits each pet flagged
																	// IsTakingTurnNow.
																	for (int P = 0; P < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; P++)
																	{
																			if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.IsTakingTurnNow)
																			{
																					AttackPowerCalculator.DiceRolled(Gamedice[i].dicetype, Gamedice[i].RollResult, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster);
																			}
																	}
															}
															else
															{
																	//check monsters
																	for (int M = 0; M < monsters.Length; M++)
																	{
																			// On the opponent's turn each attacking monster is
																			// credited, and DiceRolledThisRound does not change.
																			if (monsters[M].Attacking)
																			{
																					AttackPowerCalculator.DiceRolled(Gamedice[i].dicetype, Gamedice[i].RollResult, monsters[M]);
																			}
																	}
															}
													}

													// These hold per-die amounts. The result calls below
													// fill them through out parameters before they are
													// added to the running totals.
													int AdditionalPointsVar = 0;
													int Additional_Health_var = 0;
													int Additional_Poison_var = 0;
													int Additional_Elemental_var = 0;

													bool RolledAOneOverRide = false;

													//:::::::::: CHECK FOR ONES ::::::::::
													if (Gamedice[i].RollResult == 1)
													{
															//:::::::::: ATTACK ::::::::::

															if (Dice.IsThisAnAttackDice(Gamedice[i].dicetype))
															{
																	// A one on an attack die shows 1 point. This value
																	// reaches the points visual when the round fails. If
																	// the round does not fail, an out call below
																	// overwrites it unless the die is elemental or a
																	// multiplier.
																	AdditionalPointsVar = 1;
															}

															// An upgrade tree perk can save the player's die from its
															// one: it then scores as a die without a one.
															if (Dice.DoesThisDiceTypeRollAOne(Gamedice[i].dicetype) && !ReRollSavedAOne)
															{
																	//IF THIS IS THE FIRST DICE THAT ROLLS A ONE
																	if (CurrentAttackValue == 0 && PlayerTakingTurn)
																	{
																			// A one counts as a first-die one only while
																			// CurrentAttackValue is still 0 on the player's
																			// turn. It is then recorded on the hero or pet
																			// taking its turn.
																			if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow && PlayerTakingTurn)
																			{
																					localplayer.heroes[SelectedLocalPlayerID].battledata.OnesRolledForThisRoundWithoutOverride++;
																					localplayer.heroes[SelectedLocalPlayerID].battledata.RolledAOneWithFirstDice = true;
																			}
																			else
																			{
																					if (PlayerTakingTurn)
																					{
																							for (int P = 0; P < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; P++)
																							{
																									if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.IsTakingTurnNow)
																									{
																											localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.RolledAOneWithFirstDice = true;
																											localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.OnesRolledForThisRoundWithoutOverride++;
																									}
																							}
																					}
																			}
																	}

																	// RolledAOneOverRide skips all scoring below and
																	// marks the points visual as a failed roll. The
																	// round is failed at this die's screen location.
																	RolledAOneOverRide = true;
																	RoundFailed(Gamedice[i].vLocation);
																	RolledOneSetUp();
																	CharacterDamagePercentOverlay.LerpOffScreen();

															}
															else
															{
																	//no one is here it's ok

																	if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow && PlayerTakingTurn)
																	{
																			// This branch handles a one on a die type that
																			// cannot roll a one, or a one saved by the perk. The
																			// actor's first-die flag is cleared and
																			// NonOnesRolled goes up.
																			localplayer.heroes[SelectedLocalPlayerID].battledata.RolledAOneWithFirstDice = false;
																			localplayer.heroes[SelectedLocalPlayerID].battledata.NonOnesRolled++;
																	}
																	else
																	{
																			if (PlayerTakingTurn)
																			{
																					for (int P = 0; P < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; P++)
																					{
																							if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.IsTakingTurnNow)
																							{
																									localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.RolledAOneWithFirstDice = false;
																									localplayer.heroes[SelectedLocalPlayerID].PetMonsters[P].petmonster.battledata.NonOnesRolled++;
																							}
																					}
																			}
																	}
															}
													}

													#region ::::::::::DICE ROLL OUT CHECKER::::::::::
													// Scoring for every die that did not fail the round.
													// CurrentDiceThatCanRollAOneValue grows by the raw
													// face of each such die, whatever its type.
													if (!RolledAOneOverRide)
													{
															//roll a 1 eventually, fail out on the spot!!!
															CurrentDiceThatCanRollAOneValue += Gamedice[i].RollResult;

															// Elemental dice are handled separately. Only a
															// non-multiplier elemental attack die is calculated,
															// and its amount goes into Additional_Elemental_var
															// rather than attack points.
															if (Dice.IsThisAnElementalDice(Gamedice[i].dicetype))
															{
																	if (Dice.IsThisAnAttackDice(Gamedice[i].dicetype))
																	{

																			if (Dice.IsThisAMultiplierDice(Gamedice[i].dicetype))
																			{
																					//multiplier dice get checked at the end
																			}
																			else
																			{
																					//normal dice, we're just adding value to the result
																					DiceRollComplete_CalculateResults(i, ref dicebonustype, out Additional_Elemental_var, true, false, false, Gamedice[i].dicetype);
																			}
																	}
															}
															else
															{
																	//:::::::::: CHECK FOR ITEM COMBOS (HEALTH AND POISON) (not executors) ::::::::::
																	if (Dice.IsThisAHealthDice(Gamedice[i].dicetype))
																	{
																			// Health, poison and attack are tested
																			// independently, so a die type that belongs to
																			// several of them is calculated for each. A
																			// whole-party type sets the matching multi-target
																			// flag, and multiplier types wait for the step
																			// below.
																			if (Dice.IsThisAWholePartyEffectDice(Gamedice[i].dicetype))
																			{
																					MultiTargetDiceForHealth = true;
																			}

																			if (Dice.IsThisAMultiplierDice(Gamedice[i].dicetype))
																			{
																					//multiplier dice get checked at the end
																			}
																			else
																			{
																					//normal dice, we're just adding value to the result
																					DiceRollComplete_CalculateResults(i, ref dicebonustype, out Additional_Health_var, false, false, true, Gamedice[i].dicetype);

																			}

																	}
																	if (Dice.IsThisAPoisonDice(Gamedice[i].dicetype))
																	{
																			if (Dice.IsThisAWholePartyEffectDice(Gamedice[i].dicetype))
																			{
																					MultiTargetDicePoison = true;
																			}

																			if (Dice.IsThisAMultiplierDice(Gamedice[i].dicetype))
																			{
																					//multiplier dice get checked at the end
																			}
																			else
																			{
																					//normal dice, we're just adding value to the result
																					DiceRollComplete_CalculateResults(i, ref dicebonustype, out Additional_Poison_var, false, true, false, Gamedice[i].dicetype);

																			}

																	}

																	//:::::::::: CHECK IF THIS IS AN ATTACK DICE ::::::::::
																	if (Dice.IsThisAnAttackDice(Gamedice[i].dicetype))
																	{
																			if (Dice.IsThisAWholePartyEffectDice(Gamedice[i].dicetype))
																			{
																					MultiTargetDiceAttack = true;
																			}

																			if (Dice.IsThisAMultiplierDice(Gamedice[i].dicetype))
																			{
																					//multiplier dice get checked at the end
																			}
																			else
																			{
																					//normal dice, we're just adding value to the result
																					DiceRollComplete_CalculateResults(i, ref dicebonustype, out AdditionalPointsVar, true, false, false, Gamedice[i].dicetype);
																			}
																	}
															}

															//:::::::::: NOW CALCULATE AND MULTIPLIERS ON ATTACK DICE OR COMMON EFFECTS ::::::::::
															if (Dice.IsThisAMultiplierDice(Gamedice[i].dicetype))
															{
																	// Multiplier dice scale the amounts through ref
																	// parameters. A plain die instead asks whether
																	// multipliers already held boost it. On the
																	// calculation calls above, the three bool flags
																	// select attack, poison or health in that order.
																	DiceRollComplete_CalculateMultipliersToExistingRoll(i, ref AdditionalPointsVar, ref Additional_Poison_var, ref Additional_Health_var, ref Additional_Elemental_var);
															}
															else
															{
																	//:::::::::: CHECK MULTIPLIER ON WHAT WAS JUST ROLLED ::::::::::
																	//if the dice is not an multiplier, find if we have any eligeble multipliers in the hand that can increase this dice property
																	CheckDiceJustRolledAgaianstExistingMultipliers(i, ref AdditionalPointsVar, ref Additional_Poison_var, ref Additional_Health_var);
															}




															// Dice-only amounts go into the live totals, and
															// AttackPowerCalculator then mirrors the attack and
															// poison totals.
															CurrentAttackValue += AdditionalPointsVar;
															CurrentPoisonAttackValue += Additional_Poison_var;

															CurrentHealthBonusValue += Additional_Health_var;

															//:::::::::: QUEST ATTACK TRACKER :::::::::: 
															#region ::::: OLD BEHAVIOR, ONLY USED BY THE CURRETN ATTACK QUEST TYPE :::::

															AttackPowerCalculator.ActiveAttackPoints = CurrentAttackValue;
															AttackPowerCalculator.ActivePoisonPoints = CurrentPoisonAttackValue;

															#endregion

															// The _JustDice totals hold dice amounts before any
															// item effects.
															CurrentRollingAttackDiceValue_JustDice += AdditionalPointsVar;
															CurrentRollingPoisonDiceValue_JustDice += Additional_Poison_var;
															CurrentRollingHealthBonusValue_JustDice += Additional_Health_var;

															int AdditionalPointsFromItems;
															int Additional_Poison_Points_from_items;
															int Additional_Health_Points_from_items;
															int AdditionalElementalFromItems = 0;


															// Item effects are computed from this die's amounts.
															// Item poison and health go into both the _WithItems
															// and live totals. Item attack goes only into
															// CurrentRollingAttackValue_WithItems, not
															// CurrentAttackValue. For example, 4 attack with an
															// item result of 2 adds 4 to CurrentAttackValue and
															// 2 to the _WithItems total.
															ItemEffectsCalculator.GetValuesFromItems(localplayer, monsters, AdditionalPointsVar, Additional_Poison_var, Additional_Health_var, out AdditionalPointsFromItems, out Additional_Poison_Points_from_items, out Additional_Health_Points_from_items, this);
															CurrentRollingAttackValue_WithItems += AdditionalPointsFromItems;
															CurrentRollingPoisonValue_WithItems += Additional_Poison_Points_from_items;
															CurrentRollingHealthValue_WithItems += Additional_Health_Points_from_items;
															CurrentRollingElementalValue_WithItems += AdditionalElementalFromItems;

															CurrentPoisonAttackValue += Additional_Poison_Points_from_items;
															CurrentHealthBonusValue += Additional_Health_Points_from_items;

															if (PlayerTakingTurn)
															{
																	// Capture messages get the whole running attack
																	// total, not this die's points, and only on the
																	// player's turn.
																	MonsterCapture_ModifyValue(CurrentAttackValue, false);
															}
													}
													#endregion
													//:::::::::: SHOW DICE POINTS ::::::::::
													#region ::::::::::DICE POINTS VISUALS ::::::::::
													bool spawned = false;
													// The first DicePoints entry that accepts the spawn
													// shows this die's amounts, and SetBonusHUDString
													// runs after each attempt until one succeeds. If no
													// entry accepts, nothing is shown.
													foreach (DicePoints item in dicepoints)
													{
															if (!spawned)
															{
																	spawned = item.SpawnDicePoints(AdditionalPointsVar, dicebonustype, tutorialmode, Gamedice[i].PointsType, RolledAOneOverRide, Additional_Health_var, Additional_Poison_var);
																	SetBonusHUDString(dicebonustype);
															}
													}
													#endregion
											}//:::::::::: USE DICE (END) ::::::::::

									}//:::::::::: MAKE SURE DICE IS NOT NULL (END) ::::::::::
							// Runs once per frame after all dice, whether or not any die resolved.
							SetUpDicePointsTimer(dicebonustype);

					}


					/// <summary>
					/// Forwards the points to every monster with an active capture message, with
					/// IsPoisonAttack passed through unchanged.
					/// </summary>
					public void MonsterCapture_ModifyValue(int PointsAdded, bool IsPoisonAttack)
					{
							for (int i = 0; i < monsters.Length; i++)
							{
									if (monsters[i].battledata.capturemessage.bActive)
											monsters[i].battledata.capturemessage.DiceRolled(PointsAdded, IsPoisonAttack);
							}
					}



					/// <summary>
					/// Only opponents are handled here. The kill is recorded for quests, the
					/// monster is marked dead and unselected, and its overkill is shared out as
					/// healing.
					/// </summary>
					public void GiveHealthBonusAfterPoisonDeath(SmartObject DeadThing)
					{
							if (DeadThing.IsOpponnet)
							{
									//quest tracking
									if (BossActiveNow)
									{
											QuestTracker.questtracker.MonsterKilledWithPoison(true, DeadThing.TemplateCharacterArrayIndexID
													, DeadThing.battledata.SpecialMonsterLevel, BossActiveNow);
									}
									else
									{
											QuestTracker.questtracker.MonsterKilledWithPoison(false, DeadThing.TemplateCharacterArrayIndexID
													, DeadThing.battledata.SpecialMonsterLevel, BossActiveNow);
									}

									DeadThing.MonsterSelected = false;
									DeadThing.Dead = true;
									DeadThing.battledata.Dead = true;
									DeadThing.HiddenSelectedForAttack = false;

									//:::::::::: GIVE HEALTH BONUS FIRST ::::::::::
									//need to subtract the negative health number the monster had
									int PointsToGiveAsBonus = -DeadThing.battledata.Health;


									//how many would be left at the beginning of the attack
									int Count = 1;
									// Count starts at 1 for the hero, whatever its health. It adds
									// each filled party slot whose pet still has health above 0.
									for (int p = 0; p < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; p++)
									{
											if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[p] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[p]].petmonster.battledata.Health > 0)
											{
													Count++;
											}
									}

									// Health at or above 0 gives no bonus. Otherwise the overkill
									// is split evenly and rounded up. Health -7 with two living
									// pets gives Count 3 and ceil(7 / 3) = 3 each, so 9 is handed
									// out in total.
									if (PointsToGiveAsBonus > 0)
									{
											PointsToGiveAsBonus = (int)Math.Ceiling((float)PointsToGiveAsBonus / (float)Count);
											healthupeffect.SpawnHealthEffect(localplayer.heroes[SelectedLocalPlayerID], PointsToGiveAsBonus);
											localplayer.heroes[SelectedLocalPlayerID].battledata.IncreaseHealth(PointsToGiveAsBonus);

											// Pets are tested again for health above 0, the same
											// test used for Count.
											for (int p = 0; p < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; p++)
											{
													if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[p] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[p]].petmonster.battledata.Health > 0)
													{
															healthupeffect.SpawnHealthEffect(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[p]].petmonster, PointsToGiveAsBonus);
															localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[p]].petmonster.battledata.IncreaseHealth(PointsToGiveAsBonus);
													}
											}
									}
							}


					}



					/// <summary>
					/// Tracks when the dice settle. If RollComplete is still false, dice were
					/// rolling on the previous call, so the reroll timer is reset to 0, or to -10
					/// when this frame's bonus type is not SingleMultiplier. This reset repeats
					/// every frame while dice roll, so the last one happens on the call where the
					/// final die stops.
					/// </summary>
					public void SetUpDicePointsTimer(DicePointsType dicebonustype)
					{
							if (!RollComplete)
							{
									//its our first time here, track it
									ReRollTimer = 0;
									Rerolled = false;

									if (dicebonustype != DicePointsType.SingleMultiplier)
									{
											ReRollTimer = -10;
									}

							}

							// RollComplete and NumberOfDiceRolling are rebuilt from scratch each
							// call; the roll is complete only when no die is rolling.
							RollComplete = true;
							NumberOfDiceRolling = 0;

							//:::::::::: SETUP DICE STATUS ::::::::::
							for (int i = 0; i < Gamedice.Length; i++)
							{
									if (Gamedice[i].rolling)
									{
											RollComplete = false;
											NumberOfDiceRolling++;
									}
							}

					}
					/// <summary>
					/// Advances every DicePoints entry by the frame time and passes deathskull to
					/// each.
					/// </summary>
					void UpdateDicePoints()
					{

							foreach (DicePoints item in dicepoints)
							{
									item.UpdateDicePoints(DeltaTime, deathskull);

							}
					}

					/// <summary>
					/// Starts the kill fade for the hero at health below 1 and for each party pet
					/// at 0 or less. Anyone already Dying or Dead is skipped, and so are pets whose
					/// target alpha is already 0.
					/// </summary>
					public void CheckForDeadPlayerAndMonsters_AndSetToDying()
					{
							//:::::::::: CHECK FOR DEAD PETMONSTERS AND MONSTERS ::::::::::
							//Dead from loss this round
							if (localplayer.heroes[SelectedLocalPlayerID].battledata.Health < 1 && !localplayer.heroes[SelectedLocalPlayerID].battledata.Dead && !localplayer.heroes[SelectedLocalPlayerID].battledata.Dying)
							{
									//kill
									localplayer.heroes[SelectedLocalPlayerID].SetKillFade();
							}

							//see if the pet monsters got killed on the attack
							for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
							{
									if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health <= 0
																													 && !localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dying && !localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead
																													 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.fTargetAlpha != 0)
									{
											//kill
											localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.SetKillFade();

									}
							}




					}

					/// <summary>
					/// Returns true once neither the hero nor any party pet is Dying without being
					/// Dead. A dying member is marked Dead when its alpha reaches exactly 0, but
					/// that call still returns false, so true comes on a later call.
					/// </summary>
					public bool CheckToSeeIfEveryoneHasFinishedDying()
					{
							bool tempBool = true;

							//check to see if everyone is done
							if (localplayer.heroes[SelectedLocalPlayerID].battledata.Dying && !localplayer.heroes[SelectedLocalPlayerID].battledata.Dead)
							{
									tempBool = false;
									if (localplayer.heroes[SelectedLocalPlayerID].fAlpha == 0)
											localplayer.heroes[SelectedLocalPlayerID].battledata.Dead = true;
							}

							//check to see if the pet monsters got killed on the attack
							for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
							{
									if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dying
																													 && !localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead)
									{
											tempBool = false;
											if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.fAlpha == 0)
													localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead = true;
									}
							}

							return tempBool;
					}
			}
}
