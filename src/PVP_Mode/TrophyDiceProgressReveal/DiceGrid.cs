/*
 * Lays out a player's trophy dice as columns of DiceStack and drives the animations that freeze,
 * thaw or knock dice away. The constructor works out how many columns fit and drops whole leading
 * columns when there are too many. It then shifts every count down by the number of dice skipped,
 * so all later comparisons are positions within the visible grid. Dice are counted column by
 * column, giving each die a running index that StartDefrostOrFreeze and StartLosingDiceOrAdding
 * test against those counts. UpdateDiceGrid passes one shared index through all stacks by
 * reference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PrilaTro.PVP_Mode.TrophyDiceProgressReveal {
class DiceGrid {
	internal static int NumberOfDicePerColumn = 20;
	private int OriginalFrozenDice;
	private int OriginalTrophyDice;
	private int NewFrozenDice;
	private int NewTrophyDice;
	private DiceStack [] DiceStack;

	private bool AddNewDiceHasStarted;
	public int DiceGainedFromRemoteLoses;
	private int NumberOfDiceColumnsCroppedAtStart;
	private int NumberOfDiceToBeSkippedInDiceGrid;
	
	public DiceGrid(int _OriginalFrozenDice, int _OriginalTrophyDice, int _NewFrozenDice, int _NewTrophyDice) {
		NumberOfDiceToBeSkippedInDiceGrid = 0;
		NumberOfDiceColumnsCroppedAtStart = 0;
		AddNewDiceHasStarted = false;
		// Holds how many dice the new total exceeds the original by. For example, original 42 and
		// new 50 give 8, while any drop gives 0.
		DiceGainedFromRemoteLoses = _OriginalTrophyDice - _NewTrophyDice;

		if (DiceGainedFromRemoteLoses < 0) {
			DiceGainedFromRemoteLoses = -DiceGainedFromRemoteLoses;
		} else {
			DiceGainedFromRemoteLoses = 0;
		}

		int ScreenHeight = 660;
		// With 20 dice per column, 660 / 20 = 33 columns fit. For example, 700 dice need 35
		// columns, so 2 are cropped and 40 dice are skipped.
		int NumberOfColumnsToShow = (int) Math.Ceiling((float)(_OriginalTrophyDice + DiceGainedFromRemoteLoses) / (float) NumberOfDicePerColumn);
		if (NumberOfColumnsToShow >= ScreenHeight / NumberOfDicePerColumn ) {
			NumberOfDiceColumnsCroppedAtStart = NumberOfColumnsToShow;
			NumberOfColumnsToShow = ScreenHeight / NumberOfDicePerColumn;
			NumberOfDiceColumnsCroppedAtStart -= NumberOfColumnsToShow;
		}

		NumberOfDiceToBeSkippedInDiceGrid = NumberOfDiceColumnsCroppedAtStart * NumberOfDicePerColumn;

		// All four counts become relative to the first visible die. They go negative when a count
		// is below the number of dice skipped.
		OriginalFrozenDice = _OriginalFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
		OriginalTrophyDice = _OriginalTrophyDice - NumberOfDiceToBeSkippedInDiceGrid;
		NewFrozenDice = _NewFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
		NewTrophyDice = _NewTrophyDice - NumberOfDiceToBeSkippedInDiceGrid;

		this.DiceStack = new DiceStack [NumberOfColumnsToShow];

		int NumberOfDiceInStart = _OriginalTrophyDice + DiceGainedFromRemoteLoses - NumberOfDiceToBeSkippedInDiceGrid;
		int NumberOfFrozenDiceInStart = _OriginalFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;

		float XDiceDistance = 30;
		// Centres the grid on x 512 with 30-pixel spacing. For example, 5 columns start at 512 - 4
		// * 15 = 452 and end at 572.
		float XWidthOfGridInPixels = 512 - ((float)(NumberOfColumnsToShow - 1)) * XDiceDistance * 0.5f;

		for (int a=0; a<NumberOfColumnsToShow; a++) {
			// Each column takes up to 20 of the dice still left. Once the total runs out, later
			// columns receive zero or less.
			this.DiceStack[a] = new DiceStack(
				XWidthOfGridInPixels + a * XDiceDistance, 
				Math.Min(NumberOfDiceInStart, NumberOfDicePerColumn), 
				NumberOfDicePerColumn,
				a,
				Math.Min(NumberOfFrozenDiceInStart, NumberOfDicePerColumn),
				NumberOfDiceToBeSkippedInDiceGrid);

			NumberOfDiceInStart -= NumberOfDicePerColumn;
			NumberOfFrozenDiceInStart -= NumberOfDicePerColumn;

		}
	}
	public void StartDefrostFromPurchaseNewFrozenDice(int NewlyFrozenDice) {
		// Takes the new frozen count from PVP_GameManager.PlayerNewFrozenDice, shifted by the dice
		// skipped, then runs the freeze pass.
		NewFrozenDice = PVP_GameManager.PlayerNewFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
		StartDefrostOrFreeze (false);
	}
	public void SetFrozenDiceToMatch() {
		OriginalFrozenDice = NewFrozenDice;
	}


	/// <summary>
	/// Defrost pass: dice whose index lies from NewFrozenDice up to but not including
	/// OriginalFrozenDice are thawed with a rising stagger. For example, original 10 and new 6 thaw
	/// indices 6 to 9. FreezingCount carries on into the freeze pass, so freeze staggers follow the
	/// defrost ones.
	/// </summary>
	public void StartDefrostOrFreeze(bool IsDefrostNotFreeze) {
		bool BreakOut = false;
		int DiceCount = 0;
		int FreezingCount = 0;

		if (IsDefrostNotFreeze) {

			for (int a=0; a<this.DiceStack.Length; a++) {
				if (!BreakOut) {
					for (int b=0; b<this.DiceStack[a].diceindicestack.Length; b++) {
						if (DiceCount >= NewFrozenDice && DiceCount < OriginalFrozenDice ) {
							this.DiceStack [a].diceindicestack [b].Defrost (FreezingCount);
							FreezingCount++;
						}
						DiceCount++;
					}
				}
			}
		}



		// Captured before OriginalFrozenDice may be replaced, so the freeze loop's bounds use the
		// counts from before this call. The entry test, however, sees the replaced value.
		int SavuedNewFrozenValue = NewFrozenDice;
		int SavedOldFrozenValue = OriginalFrozenDice;
		if (!IsDefrostNotFreeze) {
			OriginalFrozenDice = PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen - NumberOfDiceToBeSkippedInDiceGrid;
		}


		// Freezes every not-yet-frozen die below the new count. The loop stops starting new
		// columns once max(old, new) dice have been counted.
		if (NewFrozenDice > OriginalFrozenDice ||
		    !IsDefrostNotFreeze) {
			DiceCount = 0;
			for(int a=0; a<this.DiceStack.Length; a++) {
				if(!BreakOut) {
					for(int b=0; b<this.DiceStack[a].diceindicestack.Length; b++) {
						if(DiceCount < SavuedNewFrozenValue) {
							if (!this.DiceStack[a].diceindicestack[b].Frozen) {
								this.DiceStack[a].diceindicestack[b].Freeze(FreezingCount);
								FreezingCount++;
							}
						}
						DiceCount++;
						if(DiceCount >=  Math.Max(SavedOldFrozenValue, SavuedNewFrozenValue)) { 
							BreakOut=true; 
						} 
					}
				}
			}
		}
	}

	/// <summary>
	/// Every die at index NewTrophyDice or above is knocked away with a staggered delay; for
	/// example, new 42 removes indices 42 onward. It also sets AddNewDiceHasStarted, which widens
	/// the update range.
	/// </summary>
	public void StartLosingDiceOrAdding() {
		AddNewDiceHasStarted = true;

		int DiceCount = 0;
		int LoseCount = 0;
		for(int a=0; a<this.DiceStack.Length; a++) {
			for(int b=0; b<this.DiceStack[a].diceindicestack.Length; b++) {
				if(DiceCount >= NewTrophyDice) {
					this.DiceStack[a].diceindicestack[b].LooseThisDce(LoseCount);
					LoseCount++;
				}
				DiceCount++;
			}
		}
	}
	public void UpdateDiceGrid(float DeltaTime) {
		int DiceIndex = 0;
		// Before StartLosingDiceOrAdding, only the player's private dice count is looped.
		// Afterwards the gained dice are added, for example 42 + 8 = 50.
		int NumberOfDiceToLoop = SignInController.PlayerDiceData.PrivateDice;
		if (AddNewDiceHasStarted) {
			NumberOfDiceToLoop = SignInController.PlayerDiceData.PrivateDice + DiceGainedFromRemoteLoses;
		}

		for(int a=0; a<this.DiceStack.Length; a++) {
			this.DiceStack[a].UpdateDiceStack(DeltaTime, NumberOfDiceToLoop, ref DiceIndex);
		}

	}

	public void DrawDiceGrid(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset) {
		for(int a=0; a<this.DiceStack.Length; a++) {
			this.DiceStack[a].DrawDiceStack (SpriteSheet, pointspritebatch, Offset);
		}

	}
}
}
