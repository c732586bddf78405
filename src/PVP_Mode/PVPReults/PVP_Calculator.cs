/*
 * Works out how many trophy dice each side stakes in a PvP battle. Results are written into shared
 * static fields on PVP_GameManager rather than returned. SetUpDiceStakes runs a fixed pipeline: it
 * computes unfrozen dice, turns a frozen-baseline share into stakes, tops up or shifts dice into
 * the bonus stake for low-count players, and caps the player's stake and the opponent's total. It
 * then applies revenge values and a final cap. Each step reads what the one before it wrote. For a
 * revenge battle, InitializeRevengeBattle must run first so the stolen count is in place.
 */
using System;
namespace PrilaTro.PVP_Mode.PVPReults
{
    class PVP_Calculator
    {

         internal static void SetUpDiceStakes()
        {
            // Cleared first because a later step adds to the bonus with += and would otherwise
            // carry over a previous battle's value.
            PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 0;
            // Must run before the player's count is read below, because it resyncs
            // Player.TrophyDiceCount from the sign-in data and fills the raw unfrozen values that
            // later caps fall back to.
            SetUnprotectedDice();
            // The count the trophy dice progress takes the battle's change from.
            PVP_GameManager.PlayerTrophyDiceAtStartOfLastBattle = Player.TrophyDiceCount;
            // Both calls write to this same out variable, so after the second call it holds only
            // the opponent's count of dice removed for being frozen.
            int frozenLoss;
            // The unfrozen counts from SetUnprotectedDice are replaced here by the frozen-baseline
            // stake, which never exceeds them.
            PVP_GameManager.PlayerVulnerableDice     = GatDiceStakeAtFromOriginalValues(Player.TrophyDiceCount, PVP_GameManager.PlayerVulnerableDice, out frozenLoss);
            PVP_GameManager.OponentVulnerableDice = GatDiceStakeAtFromOriginalValues(PVP_GameManager.OpponentDataDice.TrophyDice, PVP_GameManager.OponentVulnerableDice, out frozenLoss);

            PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice = frozenLoss;
            // The order matters: the guarantee assigns the bonus outright, the opponent protection
            // then adds to it or shifts dice into it, and the player protection only caps the
            // player's stake.
            SetUpPlayerGuaranteeDceWinsForLowLevelPlayer();
            SetUpOpponentProtectionForLowLevelPlayers();
            SetIpPlayerProtactionForLocalLossesIfLowLevel();

            // Ensures the opponent stakes at least 2 in total. Example: with 1 raw unfrozen die
            // the stake becomes 1 and the bonus 1; with 5 raw the stake becomes 2 and the bonus is
            // left as it was.
            if ((PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) < 2)
            {
                PVP_GameManager.OponentVulnerableDice = Math.Min(2, PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue);

                if (PVP_GameManager.OponentVulnerableDice < 2)
                {
                    // you've already scrapped them so reduce what player is stoling
                    PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 2 - PVP_GameManager.OponentVulnerableDice;
                }
            }

            PVP_OpponentShield.CheckShieldActiveOnOpponent();
             
            // The player's cap is taken from the opponent's stake before that stake is cut to 400.
            // SecondaryLossCheck runs last so that it also sees the revenge insurance.
            SetLocalLossLimites();
            SetLocalMaxLimits();
            if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
            {
                SetUpRevengeDiceStakes();
            }
            SecondaryLossCheck();
        }



        /// <summary>
        /// Rewrites the opponent's stake after a local win. Nothing changes once the criticals
        /// target is reached. With the opponent's shield active, only the single bonus die is at
        /// stake; otherwise one vulnerable die is at stake and there is no bonus.
        /// </summary>
        internal static void SetValuesForAfterLocalWinWithoutBreakingLocks()
        {

            if(PrilaTro.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PrilaTro.PVP_Criticals.PVP_Critical_Manager.CriticalTarget )
            {
                //locals are already broken
                //do nothing
            }
            else if (PVP_GameManager.OppoenentShieldActive)
            {
                PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 1;
                PVP_GameManager.OponentVulnerableDice = 0;
            }
            else
            {
                //give the player the bonus
                PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 0;
                PVP_GameManager.OponentVulnerableDice = 1;
            }

            // make sure there is never a negative value
            {
                if (PVP_GameManager.OponentVulnerableDice < 0)
                {
                    PVP_GameManager.OponentVulnerableDice = 0;
                }
                if (PVP_GameManager.PlayerVulnerableDice < 0)
                {
                    PVP_GameManager.PlayerVulnerableDice = 0;
                }
            }
        }

        
        
        
        

       


        
        
        /// <summary>
        /// Copies the stolen counts and revenge counter from the battle record into
        /// PVPBattleRecord_Manager, where SetUpRevengeDiceStakes reads the remote player's stolen
        /// count.
        /// </summary>
        internal static void InitializeRevengeBattle(TableEntry_BattleResults tableentry)
        {

            PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen = tableentry.MasterPvPBattleRecord.TrophyDiceRemovedFromLocalPlayer;
            PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole = tableentry.MasterPvPBattleRecord.trophyDiceStolen;
            PVPBattleRecord_Manager.RevengeCounter = tableentry.MasterPvPBattleRecord.revengeCount;
        }

        /// <summary>
        /// Raises the opponent's stake toward what they stole plus a bonus, limited by their raw
        /// unfrozen dice, and moves any shortfall into the bonus stake as insurance.
        /// </summary>
        internal static void SetUpRevengeDiceStakes()
        {
            PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = 0;
            // Kept so the stake can be restored at the end when the player holds more than 500
            // dice.
            int DiceOriginal_OponentVulnerableDice = PVP_GameManager.OponentVulnerableDice;
            int DiceOriginal_PVP_BonusDIceStakeIfOpponentTooLow = PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;

            if (PVP_GameManager.OponentVulnerableDice < PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole)
            {
                PVP_GameManager.OponentVulnerableDice = Math.Min(PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole,PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue);
                
            }
            // Holds the stake before the bonus is added, so it can later be turned into the extra
            // count shown on screen.
            PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly = PVP_GameManager.OponentVulnerableDice;
            
            
            //the revenge should mathc the amout stolen plus a minium bonus equel to at least 2 or stolen count plus 20 percent
            // so if 100 dice where origually stollen the opponent will get up to 120 dice as long as they have 120 unfrozen dice.
            //if they have less check if they could have 2-19 dice then give them that many.
            //if not leave them alone and give them what they have back.
            int baseValueForRevengeBattle = PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole + Math.Max(2, (int)(PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole * .2f));

            // Example: 100 stolen gives a target of 100 + max(2, 20) = 120, and 5 stolen gives 5 +
            // 2 = 7, since 20 percent of 5 truncates to 1. With a 120 target and 150 raw unfrozen
            // dice the stake becomes 120; with 90 raw it becomes 90.
            if (baseValueForRevengeBattle < PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue)
            {
                PVP_GameManager.OponentVulnerableDice = baseValueForRevengeBattle;
            }
            else
            {
                PVP_GameManager.OponentVulnerableDice = PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue;
            }

            // Tracing 100 stolen with 90 raw dice: the drawing value was 90, so it becomes 120 -
            // 90 = 30. The insurance is also 120 - 90 = 30, and it becomes the bonus stake.
            PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly = baseValueForRevengeBattle - PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly ;
            PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = baseValueForRevengeBattle - PVP_GameManager.OponentVulnerableDice;
            //The opponent always wins the bonus dice - so insurance for the opponent is added to this as it comes into play when the oponent is protected 
            PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = PVP_GameManager.InsuranceDogDiceCountForRevengeBattle;
            PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = Math.Max(0, PVP_GameManager.InsuranceDogDiceCountForRevengeBattle);

            PVP_GameManager.InsuranceDogBlockedDueToHigherDiceValue = 0;

            if(Player.TrophyDiceCount  > 500) // the revnge bonus calculatior becomes unfefgrul when the player has too many dice for the opponent to have equel number for revege.
            {
                //put the dice ttol what they where origanly if the dice capature attempt was rejected
                if (PVP_GameManager.OponentVulnerableDice < DiceOriginal_OponentVulnerableDice)
                {
                    // Only the vulnerable stake is restored; the bonus and insurance set above are
                    // kept.
                    PVP_GameManager.OponentVulnerableDice = DiceOriginal_OponentVulnerableDice;
                }
            }
        }

        /// <summary>
        /// Clears the player's revenge bonus stake and always returns 0, so winning a revenge
        /// battle yields no extra dice here.
        /// </summary>
        internal static int GetRevengeBattleValuesForWin()
        {

            PVP_GameManager.PlayerVulnerableBonusDiceForEnemy_ForRevenge = 0;

            //revenge is it's own reword when you wint a revenge the remote player should always get their disce back
            
            return 0;
        }
        
        /// <summary>
        /// Vulnerable dice are the total minus the newly frozen dice, floored at 0. The floored
        /// values are also saved as the raw ceilings that later caps fall back to.
        /// </summary>
        internal static void SetUnprotectedDice()
        {

            DebugLabel.Log("opp td: " +       PVP_GameManager. OpponentDataDice.TrophyDice.ToString());
            PVP_GameManager. OponentVulnerableDice = PVP_GameManager. OpponentDataDice.TrophyDice - PVP_GameManager. OpponentNewFrozenDice;
            PVP_GameManager.PlayerVulnerableDice = SignInController.PlayerDiceData.TrophyDice - PVP_GameManager.PlayerNewFrozenDice;
            
            PVP_GameManager.OponentVulnerableDice = Math.Max(PVP_GameManager.OponentVulnerableDice, 0);
            PVP_GameManager.PlayerVulnerableDice = Math.Max(PVP_GameManager.PlayerVulnerableDice, 0);
            
            PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue = PVP_GameManager.PlayerVulnerableDice;
            PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue = PVP_GameManager.OponentVulnerableDice;
            //the player dice seems to get reset - reset it
           Player.TrophyDiceCount = SignInController.PlayerDiceData.TrophyDice;
        }

        

        /// <summary>
        /// Tops up the opponent's stake through the bonus for low-count players. Example: with 3
        /// vulnerable, a player holding 40 dice gets a bonus of 7, making 10, and a player with 80
        /// gets 2, making 5. A player with 100 or more gets nothing.
        /// </summary>
        static void SetUpPlayerGuaranteeDceWinsForLowLevelPlayer()
        {
            if(PVP_GameManager.OponentVulnerableDice < 10)
            {
                if (Player.TrophyDiceCount < 50)
                {
                    PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 10 - PVP_GameManager.OponentVulnerableDice;
                }
                else if (PVP_GameManager.OponentVulnerableDice < 5)
                {
                    if (Player.TrophyDiceCount < 100)
                    {
                        PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 5 - PVP_GameManager.OponentVulnerableDice;
                    }
                }
            }

        }

        /// <summary>
        /// Caps the player's stake at half of the opponent's stake plus bonus, keeping at least 1
        /// if the player had any. In a revenge battle only the chance is set to 0.75, and no cap is
        /// applied here.
        /// </summary>
        static void SetLocalLossLimites()
        {
            float MagicBlockChance = 0.5f;
            if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
            {
                MagicBlockChance = 0.75f;
            }
            else// Dice balancing off as it can cause pane with new player
            {
                // Example: an opponent stake of 10 plus a bonus of 3 gives (int)(13 * 0.5) = 6, so
                // a player stake of 20 drops to 6. A total of 1 gives 0, which is raised back to
                // 1.
                if (PVP_GameManager.PlayerVulnerableDice > (int)((PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) * MagicBlockChance))//not a revenge bout
                {
                    bool skipprotecting = PVP_GameManager.PlayerVulnerableDice > 0;
                    PVP_GameManager.PlayerVulnerableDice = (int)((PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) * MagicBlockChance);
                  if( PVP_GameManager.PlayerVulnerableDice == 0 && skipprotecting)
                    {
                        PVP_GameManager.PlayerVulnerableDice = 1;
                    }
                }
                // Keeps the stake within the player's raw unfrozen dice.
                if (PVP_GameManager.PlayerVulnerableDice > PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue) //if soemthing is really really wronf its your dice total.  there seem to be a problem where this is getting apllied more than once and it dopes half the value each uime throigh this loop
                {
                  PVP_GameManager.PlayerVulnerableDice = PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue; // reset it to what it was
                }
            }
        }

        /// <summary>
        /// Caps the player's stake at all the opponent has on the table (vulnerable plus bonus plus
        /// revenge insurance), then at the player's own dice count.
        /// </summary>
        static void SecondaryLossCheck()
        {
            if (PVP_GameManager.PlayerVulnerableDice > PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + PVP_GameManager.InsuranceDogDiceCountForRevengeBattle)
            {
                PVP_GameManager.PlayerVulnerableDice = PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + PVP_GameManager.InsuranceDogDiceCountForRevengeBattle;
            }

            if (PVP_GameManager.PlayerVulnerableDice > Player.TrophyDiceCount) 
            {
                PVP_GameManager.PlayerVulnerableDice = Player.TrophyDiceCount;
            }

        }

        /// <summary>
        /// Caps the opponent's vulnerable dice at 400, then trims the bonus so that the two
        /// together stay at 400 or less.
        /// </summary>
        static void SetLocalMaxLimits()
        {
            // acahing stops the opponent getting too many.
            if (PVP_GameManager.OponentVulnerableDice > 400)
            {
                PVP_GameManager.OponentVulnerableDice = 400;
            }

            if (PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + PVP_GameManager.OponentVulnerableDice > 400)
            {
                PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 400 - PVP_GameManager.OponentVulnerableDice;
            }
        }

        /// <summary>
        /// Moves dice from the opponent's vulnerable stake into the bonus without changing their
        /// sum. It moves 2 dice for opponents holding 25 to 49, and up to 5 for those holding fewer
        /// than 25. Example: 4 vulnerable with 20 total moves all 4, leaving 0.
        /// </summary>
        static void SetUpOpponentProtectionForLowLevelPlayers()
        {
            if (PVP_GameManager.OpponentDataDice.TrophyDice < 50 && PVP_GameManager.OpponentDataDice.TrophyDice >= 25)
            {
                if (PVP_GameManager.OponentVulnerableDice > 3)
                {
                    PVP_GameManager.OponentVulnerableDice -= 2;
                    PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow += 2;
                }
            }
            else if (PVP_GameManager.OpponentDataDice.TrophyDice < 25)
            {
                if (PVP_GameManager.OponentVulnerableDice > 5)
                {
                    PVP_GameManager.OponentVulnerableDice -= 5;
                    PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow += 5;
                }
                else
                {
                    PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow += PVP_GameManager.OponentVulnerableDice;
                    PVP_GameManager.OponentVulnerableDice = 0;
                }
            }
        }

        /// <summary>
        /// Caps the player's stake by their dice count: 1 for 1 to 9 dice, 2 for 10 to 24, and 5
        /// for 25 to 99. A count of 0, or of 100 or more, is left alone.
        /// </summary>
        static void SetIpPlayerProtactionForLocalLossesIfLowLevel()
        {
            if (Player.TrophyDiceCount < 10 && Player.TrophyDiceCount > 0)
            {

                if (PVP_GameManager.PlayerVulnerableDice > 1)
                {
                    PVP_GameManager.PlayerVulnerableDice = 1;
                }
            }
            else if (Player.TrophyDiceCount < 25 && Player.TrophyDiceCount > 0)
            {
                if (PVP_GameManager.PlayerVulnerableDice > 2)
                {
                    PVP_GameManager.PlayerVulnerableDice = 2;
                }
            }
            else if (Player.TrophyDiceCount < 100 && Player.TrophyDiceCount > 0)
            {
                if (PVP_GameManager.PlayerVulnerableDice > 5)
                {
                    PVP_GameManager.PlayerVulnerableDice = 5;
                }
            }
            
        }


        
        /// <summary>
        /// Stakes half of the dice above the frozen baseline, capped at the unfrozen dice, and
        /// reports the excess through the out value. Example, if the baseline for 100 is 60: the 40
        /// above it give 20, and with 15 unfrozen the stake is 15 and 5 are reported as removed.
        /// </summary>
        static int GatDiceStakeAtFromOriginalValues(int OriginalTotalDice, int UnfrozenDice, out int NumberOfDiceRemovedDueToFrozen)
        {
            NumberOfDiceRemovedDueToFrozen = 0;
            int FrozenDiceAmout = OriginalTotalDice - GameBalancing_PVPDiceVallidator.GetFrozenDiceBaseLineValue(OriginalTotalDice);
            int  Stake1 = FrozenDiceAmout / 2;

            if (Stake1 > UnfrozenDice)
            {
                NumberOfDiceRemovedDueToFrozen = Stake1 - UnfrozenDice;

                Stake1 = UnfrozenDice;
            }

            // A stake of 1 or less is raised to 2 when more than 2 dice are unfrozen; otherwise it
            // becomes the unfrozen count, so 0 unfrozen dice stake 0.
            if (Stake1 <= 1)
            {
                if (UnfrozenDice > 2)
                {
                    Stake1 = 2;
                }
                else
                {
                    Stake1 = UnfrozenDice;
                }
            }

            return Stake1;
        }


        
    }
}
