/*
 * Links the end of a PvP round to the stake calculator. On a win it hands off to the calculator's
 * post-win rewrite, and on a loss it returns the player's stake. It also counts unlocked heroes.
 * At game end it settles the dice, updates the win streak and may send a push notification.
 */
namespace PrilaTro.PVP_Mode
{
    class PVP_ELOSystem
    {
        internal static float MaximumAmountCanBeTaken = 0.2f;

        //The call fro localplayer wins
        //Called from [PVP_Game_Controller].LocalPlayerRoundCompleted
        internal static void GetDiceFromLocalWin()
        {
            PrilaTro.PVP_Mode.PVPReults.PVP_Calculator.SetValuesForAfterLocalWinWithoutBreakingLocks();
        }


        /// <summary>
        /// Counts unlocked heroes among the first Game1.TotalNumberOfHeroes entries of the player's
        /// hero array.
        /// </summary>
        internal static  int GetHeroesUnlocked(Player localplayer)
        {
            int ReturnCounter = 0;
            for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
            {
                if (localplayer.heroes[i].IsUnlocked)
                {
                    if (i < Game1.TotalNumberOfHeroes)
                        ReturnCounter++;
                }
            }
            return ReturnCounter;
        }

        /// <summary>
        /// Zeroes the opponent's stake and bonus, then returns the player's stake as the number of
        /// dice lost.
        /// </summary>
        internal static int GetTrophyDiceFromLocalLoss()
        {
            int ReturnCounter = 0;
            PVP_GameManager.OponentVulnerableDice = 0;
            PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 0;
            ReturnCounter = PVP_GameManager.PlayerVulnerableDice;

            return ReturnCounter;
        }

        internal static void CalculateGameResult_AndUploadBattleRecord(Player localplayer, Hero hero, int SelectedLocalPlayerID )
        {
            if (Game1.PVP_Active)
            {
                PVP_GameManager.GetDiceTrophyDiceFromEnemy(localplayer,SelectedLocalPlayerID);
                PVP_GameManager.LocalPlayerRoundCompleted(Game1.LevelFailed, hero, localplayer);

                // The streak is incremented first and then reset to 0 when the level failed, so a
                // loss always leaves it at 0.
                Player.ConsecutivePVPWins++;
                if (Game1.LevelFailed)
                {
                    Player.ConsecutivePVPWins = 0;
                }

            }

            // Checked even when PvP is not active, using whatever stake is left in the shared
            // field.
            if (PVP_GameManager.OponentVulnerableDice > 10) // local player won more than 10 dice
            {                Results_SendPushNotification.ActivatePushNotification(PVPBattleRecord_Manager.RevengeCounter);
            }

        }

        
    }
}
