/*
 * Builds and runs a two-tab shop table. One tab has five buttons that turn uncut dice into gold
 * coins. The other holds six store packs that buy uncut dice and is drawn one reference screen
 * width to the right. AddEntriesForIAP must run after construction and before UpdateTable or
 * DrawTable, because it creates both entry arrays and the bargain stickers that those methods use
 * without null checks. Each frame, UpdateTable feeds taps to the entries and either converts dice
 * to coins locally or hands a pack's entry type to Game1.AttemptPurchase. DrawTable renders both
 * tabs, plus a sale banner when the sale flag read at construction is set.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Color = Microsoft.Xna.Framework.Graphics.Color;
using PrilaTro.IAP;

namespace PrilaTro
{
    /// <summary>
    /// Holds the entry arrays for both tabs, while the layout values live in static fields shared
    /// by every instance.
    /// </summary>
    class TableDisplay
    {

         /// <summary>
         /// Static, so each new TableDisplay resets the column count seen by all instances; the
         /// constructor sets it to 3.
         /// </summary>
         static int TableColumns;
         /// <summary>
         /// Width per column, indexed 0 to TableColumns - 1; the constructor fills 100, 620 and
         /// 100, a total row width of 820. The same array is passed into every entry built by
         /// AddEntriesForIAP.
         /// </summary>
         static float[] ColumnWidths;

       /// <summary>
       /// Offset added to every origin used for the uncut dice tab, both for hit testing in
       /// UpdateTable and for drawing in DrawTable, so that tab lies one reference screen width to
       /// the right of the gold tab at the same height.
       /// </summary>
       Vector2 DiceTabOrigin = new Vector2(Game1.ReferenceScreenRes.X, 0 ); 

        /// <summary>
        /// Row height handed to every entry; the constructor sets it to 75.
        /// </summary>
        float RowHeight;

          /// <summary>
          /// The five dice-to-gold entries; an entry's array index is also the PurchaseLevel that
          /// UpdateTable passes to ConvetDiceToCoins.
          /// </summary>
          Table_Entry[] Tableentries;

          /// <summary>
          /// Created from the dice tab entries at the end of AddEntriesForIAP and then updated and
          /// drawn every frame, so it stays null until that call.
          /// </summary>
          BargainStrickerManager bargainstickers;


      /// <summary>
      /// Decides both whether pack labels show bonus dice and whether DrawTable shows the sale
      /// banner; being static, the most recently constructed TableDisplay sets it for all.
      /// </summary>
      internal static  bool SaleActiveThirtyPercent;

         /// <summary>
         /// The six uncut dice pack entries, hit tested and drawn at the DiceTabOrigin offset.
         /// </summary>
         Table_Entry[] TableentriesUncutDiceTab;
         

      



        public TableDisplay()
        {
             // The sale state is sampled only here, so a sale that starts or ends later shows up
             // only once a new TableDisplay is built.
             SaleActiveThirtyPercent = SaleSystem.SaleManager.CheckSaleActive();

              TableColumns     = 3;
              ColumnWidths = new float[TableColumns];

              ColumnWidths[0] = 100;
              ColumnWidths[1] = 620;
              ColumnWidths[2] = 100;



               RowHeight       = 75;
        }

        /// <summary>
        /// Rebuilds both entry arrays from scratch, so calling it again refreshes labels, prices
        /// and affordability. localplayer is not read here; affordability comes from the static
        /// Player.UncutDiceCount.
        /// </summary>
        public void AddEntriesForIAP( Player localplayer, Game1.InAppRetrieveObserver retrieveObserver)
        {
            // The size must match the five blocks below; a sixth block would throw
            // IndexOutOfRangeException.
            Tableentries = new Table_Entry[5];

            int BuildCounter = 0;

            Tableentries[BuildCounter] = new Table_Entry();
            // The label joins the localized text with this level's dice cost and gold return. The
            // last argument marks the button affordable when the player holds at least the dice
            // cost, e.g. a cost of 10 with 12 dice held gives true; it is computed only here, at
            // build time.
            Tableentries[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl1, BuildCounter, RowHeight, string.Empty, AllGameText.GoldForDice_Top + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl1) + " " + AllGameText.GoldFor1Dice_Mid + " " + GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl1) + AllGameText.GoldForDice_Botton, string.Empty, (GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1 <= Player.UncutDiceCount));
            BuildCounter++;

            Tableentries[BuildCounter] = new Table_Entry();
            // Same pattern as level 1, but with the plural middle text.
            Tableentries[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl2, BuildCounter, RowHeight, string.Empty, AllGameText.GoldForDice_Top + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl2) + " " + AllGameText.GoldForMultipleDice_Mid + " " + GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl2) + AllGameText.GoldForDice_Botton, string.Empty, (GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl2 <= Player.UncutDiceCount));
            BuildCounter++;

            Tableentries[BuildCounter] = new Table_Entry();
            Tableentries[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl3, BuildCounter, RowHeight, string.Empty, AllGameText.GoldForDice_Top + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl3) + " " + AllGameText.GoldForMultipleDice_Mid + " " + GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl3) + AllGameText.GoldForDice_Botton, string.Empty, (GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl3 <= Player.UncutDiceCount));
            BuildCounter++;

            Tableentries[BuildCounter] = new Table_Entry();
            Tableentries[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl4, BuildCounter, RowHeight, string.Empty, AllGameText.GoldForDice_Top + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl4) + " " + AllGameText.GoldForMultipleDice_Mid + " " + GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl4) + AllGameText.GoldForDice_Botton, string.Empty, (GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl4 <= Player.UncutDiceCount));

            BuildCounter++;
            Tableentries[BuildCounter] = new Table_Entry();
            // The literal row index 4 equals BuildCounter at this point, so rows stay numbered 0
            // to 4.
            Tableentries[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl5, 4, RowHeight, string.Empty, AllGameText.GoldForDice_Top + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl5) + " " + AllGameText.GoldForMultipleDice_Mid + " " + GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl5) + AllGameText.GoldForDice_Botton, string.Empty, (GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl5 <= Player.UncutDiceCount));


            // Six pack entries; BuildCounter restarts so that row indices in this tab run 0 to 5.
            TableentriesUncutDiceTab = new Table_Entry[6];

            BuildCounter = 0;

            TableentriesUncutDiceTab[BuildCounter] = new Table_Entry();


            // Normal label: dice count, text, then the store price looked up by product id through
            // retrieveObserver. The final true keeps pack buttons enabled regardless of the
            // player's balance.
            TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl1, BuildCounter, RowHeight, string.Empty,
                AllGameText.UncutDicePuchaseString + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl1) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("5-uncutdice-t02_hard", retrieveObserver)
                , string.Empty, true);
            // During a sale, CreateIAPTableEntry runs again on the same entry and replaces its
            // label with the bonus form.
            if (SaleActiveThirtyPercent == true)
            {



                int NmbUD0 = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl1);

                // Bonus dice are ceil(count × 1.3) − count, shown as "count + bonus". For a count
                // of 15, 15 × 1.3f is just under 19.5 and Ceiling gives 20, so the label reads 15
                // + 5. The price text matches the normal label.
                TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl1, BuildCounter, RowHeight, string.Empty,
                    AllGameText.UncutDicePuchaseString + string.Empty + NmbUD0 + " + " + ((int)Math.Ceiling(NmbUD0 * 1.3f) - NmbUD0) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("5-uncutdice-t02_hard", retrieveObserver)
                    , string.Empty, true);
            }

            BuildCounter++;

            TableentriesUncutDiceTab[BuildCounter] = new Table_Entry();
            TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl2, BuildCounter, RowHeight, string.Empty,
                AllGameText.UncutDicePuchaseString + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl2) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("15-uncutdice-t05_hard", retrieveObserver)
                , string.Empty, true);
            // Same sale rebuild as for the first pack.
            if (SaleActiveThirtyPercent == true)
            {
                int NmbUD1 = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl2);
                 

                TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl2, BuildCounter, RowHeight, string.Empty,
                  AllGameText.UncutDicePuchaseString + string.Empty + NmbUD1 + " + " + ((int)Math.Ceiling(NmbUD1 * 1.3f) - NmbUD1) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("15-uncutdice-t05_hard", retrieveObserver)
                  , string.Empty, true);
            }

            
            BuildCounter++;

            TableentriesUncutDiceTab[BuildCounter] = new Table_Entry();
            TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl3, BuildCounter, RowHeight, string.Empty,
                AllGameText.UncutDicePuchaseString + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl3) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("35-uncutdice-t10_hard", retrieveObserver)
                , string.Empty, true);

            if (SaleActiveThirtyPercent == true)
            {
                int NmbUD2 = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl3);

                TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl3, BuildCounter, RowHeight, string.Empty,
                  AllGameText.UncutDicePuchaseString + string.Empty + NmbUD2 + " + " + ((int)Math.Ceiling(NmbUD2 * 1.3f) - NmbUD2) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("35-uncutdice-t10_hard", retrieveObserver)
                  , string.Empty, true);
            }
            BuildCounter++;

            TableentriesUncutDiceTab[BuildCounter] = new Table_Entry();
            TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl4, BuildCounter, RowHeight, string.Empty,
                AllGameText.UncutDicePuchaseString + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl4) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("75-uncutdice-t20_hard", retrieveObserver)
                , string.Empty, true);

            if (SaleActiveThirtyPercent == true)
            {
                int NmbUD3 = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl4);

                TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl4, BuildCounter, RowHeight, string.Empty,
                  AllGameText.UncutDicePuchaseString + string.Empty + NmbUD3 + " + " + ((int)Math.Ceiling(NmbUD3 * 1.3f) - NmbUD3) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("75-uncutdice-t20_hard", retrieveObserver)
                  , string.Empty, true);

            }

            BuildCounter++;

            TableentriesUncutDiceTab[BuildCounter] = new Table_Entry();
            TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl5, BuildCounter, RowHeight, string.Empty,
                AllGameText.UncutDicePuchaseString + string.Empty + GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl5) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("200-uncutdice-t50_hard", retrieveObserver)
                , string.Empty, true);

            if (SaleActiveThirtyPercent == true)
            {
                int NmbUD4 = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl5);

                TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl5, BuildCounter, RowHeight, string.Empty,
                  AllGameText.UncutDicePuchaseString + string.Empty + NmbUD4 + " + " + ((int)Math.Ceiling(NmbUD4 * 1.3f) - NmbUD4) + " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("200-uncutdice-t50_hard", retrieveObserver)
                  , string.Empty, true);
            }

            BuildCounter++;

            TableentriesUncutDiceTab[BuildCounter] = new Table_Entry();
            TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl6, BuildCounter, RowHeight, string.Empty,
                AllGameText.UncutDicePuchaseString + string.Empty
                + GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl6) + " " + AllGameText.UncutDicePuchaseString2
                + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("500-uncutdice-t60_hard", retrieveObserver)
                , string.Empty, true); 
            if (SaleActiveThirtyPercent == true)
            {
                int NmbUD5 = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl6);
                 
                TableentriesUncutDiceTab[BuildCounter].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl6, BuildCounter, RowHeight, string.Empty, AllGameText.UncutDicePuchaseString + string.Empty + NmbUD5 + " + " + ((int)Math.Ceiling(NmbUD5*1.3f) - NmbUD5 )+ " " + AllGameText.UncutDicePuchaseString2 + AllGameText.TableDisplay_For + GameBalancing_UncutDiceToGold.GetCostForThisIAP("500-uncutdice-t60_hard", retrieveObserver)
                    , string.Empty, true);   
           
            }


            // Built last because it receives the finished dice tab array, after every pack entry
            // exists.
            bargainstickers = new BargainStrickerManager(TableentriesUncutDiceTab);

        }




        /// <summary>
        /// Processes one frame of input for both tabs and returns true when a pack button was
        /// tapped and a store purchase was requested, not when it completed. PlayerPurchedCoins is
        /// set when a dice-to-gold tap hits an entry flagged buyable, and
        /// PlayerPressedNotEnoughCoins when it hits one that is not; both are cleared at the start
        /// of each call.
        /// </summary>
        public bool UpdateTable(Vector2 TableOrigin, Vector2[] MultiTouchTapArray, float DeltaTime, Game1 game1instance, Player localplayer, out bool PlayerPurchedCoins, out bool PlayerPressedNotEnoughCoins)
        {
            // The sticker animation advances on every call, independently of any touch handling.
            bargainstickers.UpdateBargainSticker(DeltaTime);


            PlayerPurchedCoins = false;
            PlayerPressedNotEnoughCoins = false;

            bool PlayerJustBoughtUncutDice = false; 

            // Once an entry reports a handled touch, the entries after it in the same array are
            // not updated at all this frame, so one tap triggers at most one action per tab.
            bool LocalTouchJustProcessed = false;

            for (int i = 0; i < Tableentries.Length; i++)
            {
                if (LocalTouchJustProcessed == false)
                {
                    LocalTouchJustProcessed = Tableentries[i].UpdateTableEntry(DeltaTime, MultiTouchTapArray, TableOrigin);


                    if (LocalTouchJustProcessed)
                    {

                        // While Game1.PDelay is active, a tap is consumed but does nothing.
                        if (Game1.PDelay.bActive == false)
                        {
                            // The conversion is attempted before CanBuy is checked. It relies on
                            // UncutDice.AttemptToUseUncutDice to refuse when dice are short, and
                            // CanBuy only picks the sound and the out flag.
                            ConvetDiceToCoins(i, localplayer);

                            if (Tableentries[i].CanBuy)
                            {
                                PlayerPurchedCoins = true;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            }
                            else
                            {
                                // button greyed out
                                PlayerPressedNotEnoughCoins = true;
                            }
                        }
                    }
                }
            }


            // Reset so the dice tab gets its own single-tap allowance, whatever happened in the
            // gold tab.
            LocalTouchJustProcessed = false;

            for (int i = 0; i < TableentriesUncutDiceTab.Length; i++)
            {
                if (LocalTouchJustProcessed == false)
                {
                    // Entries hit test against the origin shifted by DiceTabOrigin, matching where
                    // DrawTable draws them.
                    LocalTouchJustProcessed = TableentriesUncutDiceTab[i].UpdateTableEntry(DeltaTime, MultiTouchTapArray, (TableOrigin + DiceTabOrigin));

                    if (LocalTouchJustProcessed)
                    {
                        if (Game1.PDelay.bActive == false)
                        {
                            {
                                // Only the entry type is passed here; Game1 carries out the store
                                // flow itself.
                                game1instance.AttemptPurchase(TableentriesUncutDiceTab[i].entrytype);
                            }

                            // Set as soon as the request is made, before the purchase result is
                            // known.
                            PlayerJustBoughtUncutDice = true;
                        }
                    }
                }



                

            }


            return PlayerJustBoughtUncutDice;
        }



        /// <summary>
        /// PurchaseLevel 0 to 4 selects dice cost and gold reward levels 1 to 5, and any other
        /// value does nothing. On success it credits coins, grows both purchase stats by the gold
        /// amount and logs the spend to metrics. If AttemptToUseUncutDice returns false, nothing
        /// changes.
        /// </summary>
        public void ConvetDiceToCoins(int PurchaseLevel, Player localplayer)
        {
            if (PurchaseLevel == 0)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1))
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1);

                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1;

                    // Metrics records the number of dice spent, not the gold received.
                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins1, LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1, localplayer);
                }
            }
            if (PurchaseLevel == 1)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl2))
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl2);

                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl2;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl2;

                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins2, LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl2, localplayer);
                }
            }
            if (PurchaseLevel == 2)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl3))
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl3);

                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl3;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl3;

                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins3, LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl3, localplayer);
                }
            }
            if (PurchaseLevel == 3)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl4))
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl4);


                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl4;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl4;

                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins4, LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl4, localplayer);
                }
            }
            if (PurchaseLevel == 4)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl5))
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl5);


                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl5;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl5;

                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins5, LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl5, localplayer);
                }
            }

        }

        /// <summary>
        /// Draws the optional sale banner, then the gold tab, then the dice tab, and the stickers
        /// last so they overlay the pack buttons.
        /// </summary>
        public void DrawTable(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 OriginAndOffset)
        {
            if (SaleActiveThirtyPercent == true)
            {

                 // The banner sits at x 512 and 100 units above the table origin (50 − 150), e.g.
                 // an origin Y of 300 puts the title at 200.
                 Vector2 SaleTextPlace = new Vector2(512, 50 + OriginAndOffset.Y - 150);

                TextFunctions.DrawJustifiedText("SALE!", 5f, SaleTextPlace, Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText("30% extra uncut dice!", 4f, new Vector2(SaleTextPlace.X, SaleTextPlace.Y + 45), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);


                TextFunctions.DrawJustifiedText("offer lasts until July 8th", 3f, new Vector2(SaleTextPlace.X, SaleTextPlace.Y + 80), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
            }

            for (int i = 0; i < Tableentries.Length; i++)
            {
                Tableentries[i].DrawTableEntry(pointspritebatch, SpriteSheet, OriginAndOffset, GameFont);
            }
            for (int i = 0; i < TableentriesUncutDiceTab.Length; i++)
            {

                TableentriesUncutDiceTab[i].DrawTableEntry(pointspritebatch, SpriteSheet, OriginAndOffset + DiceTabOrigin, GameFont);
            }

            // Uses the same dice tab offset as the pack entries, so the stickers line up with
            // them.
            bargainstickers.DrawBargainStrickerManager(pointspritebatch, SpriteSheet, OriginAndOffset + DiceTabOrigin, GameFont);
        }

    }
}
