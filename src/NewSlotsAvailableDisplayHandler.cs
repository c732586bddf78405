/*
 * Turns a filled NewDiceSlotsUnlockedScreen into a column of text rows with upgrade shortcut
 * buttons, then reveals the rows one by one. SetUpNew_DiceslotChecker counts the rows, sizes its
 * three arrays, and fills the rows in a fixed order: new backup slots, new primary slots, new dice
 * slots, the dice gap, and finally one shared row for the primary or backup gap.
 * UpdatenewDiceUnlockedScreen times the reveals and handles taps on the shortcuts.
 * DrawNewDiceUnlockedScreen draws a title and the revealed rows. Setup must run before update or
 * draw, because the arrays and TextAlpha are created there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
	internal class NewSlotsAvailableDisplayHandler
	{

		public NewSlotsAvailableDisplayHandler()
		{

		}

		/// <summary>
		/// Gaps are shown only when strictly between 0 and this value, so 1 to 9 levels.
		/// NewDiceSlotsUnlockedScreen uses the same limit to decide whether the screen is worth
		/// showing.
		/// </summary>
		internal static int BiggestViewableLevelGap = 10;

		GameObject TextAlpha;

		public void SetUpNew_DiceslotChecker(NewDiceSlotsUnlockedScreen newdiceslotsUnlockedScreen, SmartObject hero)
		{
			TextAlpha = new GameObject();
			TextAlpha.SetAlpha(false, 1.5f, 0, 1);

			float ScaleForLevelLineDifferences = 4;
			float ScaleForUnlocked = 3;

			// These conditions must match the fill blocks below one for one, or index would run
			// past the arrays. The primary and backup gaps share a single row.
			int NumberOfItems = 0;
			if (newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 0)
				NumberOfItems++;

			if (newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 0)
				NumberOfItems++;

			if (newdiceslotsUnlockedScreen.DiceslotsUnlocked > 0)
				NumberOfItems++;

			if (newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock > 0 && newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock < BiggestViewableLevelGap)
				NumberOfItems++;

			if (newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock > 0 && newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock < BiggestViewableLevelGap
				|| newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock > 0 && newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock < BiggestViewableLevelGap)
				NumberOfItems++;

			ScreenOffsets = new LerpHandler_Float[NumberOfItems];
			slotstrings = new NewSlotsUnlockedStringAndPortrait[NumberOfItems];
			TextScales = new float[NumberOfItems];

			float YDivergence = 100;

			// By precedence this is half the screen height minus (100 - NumberOfItems). Example
			// with 3 rows and a height H: the rows settle at H/2-97, H/2+3 and H/2+103.
			float HeightOffset = (Game1.ReferenceScreenRes.Y * 0.5f) - (YDivergence - 1 * NumberOfItems);
			for (int i = 0; i < NumberOfItems; i++)
			{
				ScreenOffsets[i] = new LerpHandler_Float();
				// Each row slides in from y = -200 to its own spot over 0.3 seconds, once it is
				// revealed.
				ScreenOffsets[i].SetLerp(true, HeightOffset + (YDivergence * i), -200, 0.3f);
				slotstrings[i] = new NewSlotsUnlockedStringAndPortrait();
			}

			// The first row appears after 0.5 seconds, and each further row follows 0.2 seconds
			// after the one before.
			Timer = 0.5f;
			ItemsActive = 0;
			int index = 0;

			if (newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 0)
			{
				slotstrings[index].SetUpString(AllGameText.NewSlots_NewBackUp, ScaleForLevelLineDifferences, hero);

				// For plural counts the second SetUpString call overwrites the singular text that
				// was just set.
				if (newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 1)
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked + AllGameText.NewSlots_NewBackUpSlots, ScaleForLevelLineDifferences, hero);

				// All three rows for new unlocks use the NewMonsterSlot button type, and the gap
				// rows use NeartoUnlockingOnly.
				slotstrings[index].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NewMonsterSlot, index);
				index++;
			}

			if (newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 0)
			{
				slotstrings[index].SetUpString(AllGameText.NewSlots_NewMonster, ScaleForLevelLineDifferences, hero);

				if (newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 1)
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked + AllGameText.NewSlots_NewMonster, ScaleForLevelLineDifferences, hero);

				slotstrings[index].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NewMonsterSlot, index);
				index++;
			}

			if (newdiceslotsUnlockedScreen.DiceslotsUnlocked > 0)
			{
				slotstrings[index].SetUpString(AllGameText.NewSlots_NewBattleDice, ScaleForLevelLineDifferences, hero);

				if (newdiceslotsUnlockedScreen.DiceslotsUnlocked > 1)
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.DiceslotsUnlocked + AllGameText.NewSlots_NewBattleDicePlural, ScaleForLevelLineDifferences, hero);

				slotstrings[index].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NewMonsterSlot, index);
				index++;
			}

			if (newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock > 0 && newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock < BiggestViewableLevelGap)
			{
				if (newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock > 1)
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.ClosestDiceSlotUnockCharacter + AllGameText.NewSlots_Is + newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock + AllGameText.NewSlots_LevelsFrom, ScaleForUnlocked,hero);
				else
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.ClosestDiceSlotUnockCharacter + AllGameText.NewSlots_1LevelFrom, ScaleForUnlocked,hero);

				slotstrings[index].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NeartoUnlockingOnly, index);
				index++;
			}

			if (newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock > 0 && newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock < BiggestViewableLevelGap
				|| newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock > 0 && newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock < BiggestViewableLevelGap)
			{

				int ChosenLevelIteration = 0;
				string SlotName = AllGameText.NewSlots_StorageSlot;
				// The larger gap is shown here.
				if (newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock > newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock)
					ChosenLevelIteration = newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock;
				else if(newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock == newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock)
				{
					int Tiebreaker = Game1.Rnd.Next(0, 2);
					if(Tiebreaker == 0)
						ChosenLevelIteration = newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock ;
					else
					{
						ChosenLevelIteration = newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock;
						SlotName = AllGameText.NewSlots_CombatSlot;
					}

				}
				else
				{
					ChosenLevelIteration = newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock;
					SlotName = AllGameText.NewSlots_CombatSlot;
				}

				// A gap of exactly 1 uses the singular wording.
				if (ChosenLevelIteration > 1)
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.HeroName + AllGameText.NewSlots_Is + ChosenLevelIteration +AllGameText.NewSlots_Levels + SlotName, ScaleForUnlocked, hero);
				else
					slotstrings[index].SetUpString(string.Empty + newdiceslotsUnlockedScreen.HeroName + AllGameText.NewSlots_Is1Level + SlotName, ScaleForUnlocked, hero);

				slotstrings[index].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NeartoUnlockingOnly, index);
				index++;

			}
		}


		float Timer;
		int ItemsActive;
		LerpHandler_Float[] ScreenOffsets;

		float[] TextScales;

		NewSlotsUnlockedStringAndPortrait[] slotstrings;



		public void UpdatenewDiceUnlockedScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
		{

			TextAlpha.UpdateColours(DeltaTime);

			Timer -= DeltaTime;
			if (Timer < 0)
			{
				Timer = 0.2f;
				// ItemsActive keeps growing after every row is shown. That does no harm, because
				// it is only compared with row indexes.
				ItemsActive++;
			}


			for (int i = 0; i < slotstrings.Length; i++)
			{
				if (i < ItemsActive)
				{
					ScreenOffsets[i].UpdateLerpHandler(DeltaTime);
					slotstrings[i].UpdateNewSlotUnlockedViewer(DeltaTime);
				}
			}


			bool ShortcutTappedabckOn = false;
			// Buttons are polled on every row, not only on revealed ones. The first tapped button
			// wins, and every row is then told to deactivate that button's type.
			for (int i = 0; i < slotstrings.Length; i++)
			{
				if (!ShortcutTappedabckOn && slotstrings[i].upgradebutton.UpdateSHortcutButton(MultiTouchTapArray, DeltaTime))
				{
					ShortcutTappedabckOn = true;

					for (int j = 0; j < slotstrings.Length; j++)
						slotstrings[j].upgradebutton.DeactivateThisType(slotstrings[i].upgradebutton.type);
				}

			}
			
		}
		public void DrawNewDiceUnlockedScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont ,NewDiceSlotsUnlockedScreen newdiceslotsUnlockedScreen)
		{

			string TitleString = AllGameText.NewSlots_UpgradeProgress;
			// The title reads as new upgrades if anything unlocked, and as progress if only gaps
			// are listed.
			if(newdiceslotsUnlockedScreen.DiceslotsUnlocked >0 || newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 0 || newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 0)
			{
				TitleString = AllGameText.NewSlots_NewUpgrades;
			}

			TextFunctions.DrawJustifiedText(TitleString, 5f,
				new Vector2(Game1.ReferenceScreenRes.X*0.5f, 100),
				Color.Goldenrod, TextAlpha.fAlpha, GameFont, pointspritebatch, true, true);

			for (int i = 0; i < slotstrings.Length; i++)
			{
				if (i < ItemsActive)
					slotstrings[i].DrawNewSlotUnlcokString(pointspritebatch, SpriteSheet, GameFont, ScreenOffsets[i].Value);
			}
		}
	}
}
