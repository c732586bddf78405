/*
 * Awards one cinema stamp reward and then presents it. The constructor does the awarding: it
 * charges SeletedID + 1 stamps, gets the slot's loot type and amount, adds items, DNA, coins or
 * other stock to the player, autosaves if enabled and lays out the reward icons.
 * UpdateRedemtionReveal starts one icon lerp every 0.3 seconds, then accepts OK or back 0.6
 * seconds after the last one. DrawRedemtionReveal draws the icons, or the stamp itself when there
 * are none, under headings that follow the last lerp. The static Prediction fields keep the next
 * pre-rolled item and DNA results between instances.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro;
using PrilaTro.ShopInterirors.CinemaUI.StampSheet;

namespace PrilaTro.ShopInterirors.CinemaUI
{
    class RedemtionReveal
    {
        BackOKButton GoBackAfterRevealButton;
        TutorialBox tutbox;
        ShopTextBox RedemtionDescriotioninfobox;

        Vector2 RewardLeft;

        int NumberToBeAwarded;
        LootType loottype;

		/// <summary>
		/// One lerp per reward icon, giving its vertical offset. The array always has at least one
		/// entry, because the headings and the stamp read from it.
		/// </summary>
		LerpHandler_Float[] lerpersforrewards;
        GameObject[] RewardItem;

        /// <summary>
        /// Holds the item or genome ID for each icon, in the same order as RewardItem.
        /// </summary>
        int[] ItemOrMonsterID;

        /// <summary>
        /// Base y for the reward icons, and for the stamp when there are no icons.
        /// </summary>
        static float RewardHeight = 350f;

        /// <summary>
        /// Time since the last lerp was started. Once every lerp has started, it keeps counting and
        /// gates the OK button at 0.6 seconds.
        /// </summary>
        float TimerForNewLerps = 0f;
        /// <summary>
        /// Counts how many lerps have started, in order from index 0.
        /// </summary>
        int LerpersActive = 0;

        // The 3 item predictiion numbers are an attempt to ensure that specific rares cannot be
        // rolled twice in 3rd stamp sheet
        internal static int PredictionItem1 = -1;
        internal static int PredictionItem2 = -1;
        internal static int PredictionItem3 = -1;
        /// <summary>
        /// The DNA predictions follow the same pattern, one per reward slot up to the third.
        /// </summary>
        internal static int PredictionDNA1 = -1;
        internal static int PredictionDNA2 = -1;
        internal static int PredictionDNA3 = -1;

    public RedemtionReveal(Player localplayer)
    {
        GoBackAfterRevealButton = new BackOKButton(localplayer);
        GoBackAfterRevealButton.BackOKButtonForInteriors(localplayer);
        GoBackAfterRevealButton.Back_OKButton.SetButtonText(false,AllGameText.OK," ");

        ItemOrMonsterID = new int[0];

        DiceShardType tempnouse;

        // The loot type and the amount to award both depend on the selected slot index.
        loottype = StampEntry.GetLootTypeForThisIndex(StampSheetManager.SeletedID, out NumberToBeAwarded, out tempnouse);

            RewardItem = new GameObject[0];

        lerpersforrewards = new LerpHandler_Float[0];

        // Slot n costs n + 1 stamps, so slot 7 removes 8. The constructor does no balance check of
        // its own.
        Game1.CinemaStampsCollected -= (StampSheetManager.SeletedID +1); // We take out those stamps

        // Items and Gifts
        if (loottype == LootType.IventoryItem)
        {
            ItemOrMonsterID = new int[1];
            RewardItem = new GameObject[1];

            // Slots 0 to 7 draw from the common roll, 8 to 14 from the uncommon roll, and 15 and
            // up from rare or better.
            if (StampSheetManager.SeletedID < 8) // Reset Common items  
            {
                // Each pool awards the value rolled last time and then rolls the next one at once,
                // so the field always holds the upcoming result. A value of -1 means nothing has
                // been rolled yet, so the first use rolls one for itself.
                if (PredictionItem1 == -1) {PredictionItem1 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 0);}

                ItemOrMonsterID[0] = PredictionItem1;

                PredictionItem1 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 0);
            }
            else if (StampSheetManager.SeletedID < 15) // Reset UnCommon items  
            {
                if (PredictionItem2 == -1) {PredictionItem2 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 2);}

                ItemOrMonsterID[0] = PredictionItem2;

                PredictionItem2 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 2);
            }
            else // Rare Or better regardless of modification status
            {
                if (PredictionItem3 == -1) {PredictionItem3 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.RareOrBetter, 0, false, false, -1);}

                ItemOrMonsterID[0] = PredictionItem3;

                PredictionItem3 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.RareOrBetter, 0, false, false, -1);
            }

            RewardItem[0] = new GameObject();
            RewardItem[0].DrawRect = ItemArray.itemsArray[ItemOrMonsterID[0]].DrawRect;

            // A count below 1, whether zero or negative, is set straight to 1; any other count
            // goes up by one.
            if (localplayer.ItemsCollected_Unassigned[ItemOrMonsterID[0]] < 1)
            {
                localplayer.ItemsCollected_Unassigned[ItemOrMonsterID[0]] = 1;
            }
            else
            {
                localplayer.ItemsCollected_Unassigned[ItemOrMonsterID[0]]++;
            }

            lerpersforrewards = new LerpHandler_Float[RewardItem.Length];
        }
        // DNa
        else if (loottype == LootType.DNA)
        {
            RewardItem = new GameObject[NumberToBeAwarded];
            ItemOrMonsterID = new int[NumberToBeAwarded];

            // Slots 0 to 2 each use their own stored prediction, with the same award-then-reroll
            // pattern. A slot of 3 or more takes PredictionDNA1 as slot 0's re-roll left it.
            for (int i = 0; i < NumberToBeAwarded; i++)
            {
                if (i == 0 && PredictionDNA1 == -1) {PredictionDNA1 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);}
                int ChosenGenome = PredictionDNA1;

                if (i == 1) { if (PredictionDNA2 == -1) {PredictionDNA2 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);} ChosenGenome = PredictionDNA2;}
                if (i == 2) { if (PredictionDNA3 == -1) {PredictionDNA3 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);} ChosenGenome = PredictionDNA3;}
				
                if (i == 0)
                {
                    PredictionDNA1 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                }
                else if (i == 1)
                {
                    PredictionDNA2 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                }
                else if (i == 2)
                {
                    PredictionDNA3 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                }

                ItemOrMonsterID[i] = ChosenGenome;

                RewardItem[i] = new GameObject();
                RewardItem[i].DrawRect = MonsterData.monstersdataobjects[ChosenGenome].DrawRectangle;

                // Same counting rule as for items: below 1 becomes 1, otherwise add one.
                if (localplayer.MonstersSeenOrCaptured[ChosenGenome] < 1)
                {
                    localplayer.MonstersSeenOrCaptured[ChosenGenome] = 1;
                }
                else
                {
                    localplayer.MonstersSeenOrCaptured[ChosenGenome]++;
                }
            }

            lerpersforrewards = new LerpHandler_Float[RewardItem.Length];
        }
        else if (loottype == LootType.PhoenixUp)
        {
            // This loot type and the ones below add straight to counters and create no icons, so
            // RewardItem stays empty.
            Player.ShopItems_PhoenixUpItemsStored += NumberToBeAwarded;
        }
        // Dice shards
        else if (loottype == LootType.DiceShard)
        {
            localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.normal, NumberToBeAwarded);
        }
        // Coins
        else if (loottype == LootType.Coin)
        {
            localplayer.AddOrRemoveCoins(NumberToBeAwarded);
        }
        // Uncut Dice
        else if (loottype == LootType.UncutDice)
        {
            UncutDice.AddUncutDice(NumberToBeAwarded, localplayer);
        }
        //Building Materials
        else if (loottype == LootType.BuildingMaterials)
        {
            Player.NumberOfBuildingPiecesStored += NumberToBeAwarded;
        }

        if (Game1.g_autoSave)
        {
            // The save runs after both the stamp deduction and the award, so they go into the same
            // save.
            SaveLoad.SaveScores(localplayer, 0);
        }

		// This stops it from choking on an item having giving an array of zero length
		if (lerpersforrewards.Length == 0) 
		{
			lerpersforrewards = new LerpHandler_Float[1];
		}
		
        for (int i = 0; i < lerpersforrewards.Length; i++)
        {
            lerpersforrewards[i] = new LerpHandler_Float();
            // Each lerp is set from 0 to -768 over 3, but Update only advances it once it has been
            // started.
            lerpersforrewards[i].SetLerp(true, 0.0f, -(768), 3.0f);
        }

        // Initial Item Positions
        float BoksLength = 600;
        // Icons share a row 600 wide. With 3 rewards the spacing is 600 / 4 = 150 and each icon
        // fits a 130 square. With 1 reward the spacing is 300, and the size is capped at 200.
        float ItemDivider = BoksLength / (RewardItem.Length + 1);
        float ItemSize = ItemDivider-20;
        if (ItemSize < 10) {ItemSize = 10;}
        ItemSize = Math.Min(ItemSize, 200);
        for (int i = 0; i < RewardItem.Length; i++)
        {
            RewardItem[i].vLocation = new Vector2((ItemDivider * i) + 1, RewardHeight);
            // The scale fits the sprite inside an ItemSize square while keeping its aspect ratio.
            RewardItem[i].scale = Math.Min(ItemSize / RewardItem[i].DrawRect.Width, ItemSize / RewardItem[i].DrawRect.Height);
            RewardItem[i].SetDrawOriginToCentre();
        }
        // RewardLeft shifts the row so its icons centre near x = 512. Two icons at 1 and 201 shift
        // by 412, to 413 and 613. Three icons at 1, 151 and 301 shift by 362, to 363, 513 and 663.
        // With more than three rewards the shift stays 0.
        RewardLeft = Vector2.Zero;
        if (RewardItem.Length == 1 || RewardItem.Length == 0)
        {
            RewardLeft.X = 512f;
        }
        else if (RewardItem.Length == 2)
        {
            RewardLeft.X = 512f - ((RewardItem[1].vLocation.X - RewardItem[0].vLocation.X) * 0.5f);
        }
        else  if (RewardItem.Length == 3)
        {
            RewardLeft.X = 512f - ((RewardItem[1].vLocation.X - RewardItem[0].vLocation.X) );
        }
    }
    public void UpdateRedemtionReveal(float DeltaTime, Vector2[] MultiTouchTapArray, out bool PressedExit, Player localplayer)
    {
        PressedExit = false;

        TimerForNewLerps += DeltaTime;
        // One more lerp starts each time 0.3 seconds pass. The reset keeps the timer under 0.6
        // until every lerp has started, so with 3 rewards the OK button goes live about 1.5
        // seconds in.
        if (TimerForNewLerps > 0.3f && LerpersActive < lerpersforrewards.Length)
        {
            TimerForNewLerps = 0f;
            LerpersActive++;
        }
        else if (TimerForNewLerps > 0.6f)
        {
            PressedExit = GoBackAfterRevealButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            if (localplayer.playerinput.BackbuttonPressed)
            {
                PressedExit = true;
            }
            // Clears the back press so code that reads the flag later sees it as handled.
            localplayer.playerinput.BackbuttonPressed = false;

        }

        // Only lerps that have started advance; the rest keep the value SetLerp gave them.
        for (int i = 0; i < LerpersActive; i++)
        {
            if (i < lerpersforrewards.Length)
            {
                lerpersforrewards[i].UpdateLerpHandler(DeltaTime);
            }
        }
    }
    public void DrawRedemtionReveal(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, String HeadingString, SpriteFont GameFont, StampEntry stampentry, Texture2D HUDSheet, float VerticalExitLerperValue)
    {
        for (int i = 0; i < RewardItem.Length; i++)
        {
            RewardItem[i].Draw(pointspritebatchtoplayer, SpriteSheet, RewardItem[i].vLocation + RewardLeft + new Vector2(0f, lerpersforrewards[i].Value + VerticalExitLerperValue), RewardItem[i].scale, 0f, true);
        }

        // Otherwise for autonomy will not show a stamp
        if (RewardItem.Length == 0)
        {
            // With no icons, the selected stamp is drawn instead, moving on the single lerp the
            // constructor added.
            stampentry.DrawStampEntry(new Vector2(512f, RewardHeight + lerpersforrewards[0].Value + VerticalExitLerperValue), pointspritebatchtoplayer, SpriteSheet, HUDSheet, true, false);
        }

        // Both headings follow the last lerp, so they move with the final icon to start.
        TextFunctions.DrawJustifiedText(TransitionalText.CinemaAwarded, 7f, new Vector2(512f, 130f + lerpersforrewards[lerpersforrewards.Length - 1].Value + VerticalExitLerperValue), Color.Goldenrod, PrilaTro.CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
        TextFunctions.DrawJustifiedText(HeadingString, 7f, new Vector2(512f, 200f + lerpersforrewards[lerpersforrewards.Length - 1].Value + VerticalExitLerperValue), Color.Goldenrod, PrilaTro.CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);

        // This uses the same threshold as Update, so the button appears only once it accepts
        // input.
        if (TimerForNewLerps > 0.6f)
        {
            GoBackAfterRevealButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0f, VerticalExitLerperValue));
        }
    }
    }
}
