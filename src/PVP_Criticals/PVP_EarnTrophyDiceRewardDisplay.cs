/*
 * Builds and shows the PVP end-of-battle results. SetUpResultsView decides win or loss from hero
 * health, reports the result through the ELO system, fills up to three text lines and marks the
 * PVP game complete. UpdateGameOver_DiceRewards advances the text lerp and, after two seconds, a
 * tap returns to statetorevertto; DrawTrophyDiceRewardScreen draws the lines at the lerp offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.PVP_Mode;

namespace PrilaTro.PVP_Criticals
{
    class PVP_EarnTrophyDiceRewardDisplay 
    {
        bool WonTrophyDice;
        bool WonGame;

        string ResultsString1;
        string ResukltsString2;
        string ResultsScreen3;

        LerpHandler_Float lerper;

        /// <summary>
        /// Seconds the results screen has been shown; gates the tap in UpdateGameOver_DiceRewards.
        /// </summary>
        float screentimer;
        #region Statics
        internal static GameRoundState statetorevertto; //incase there is an unlock on the battle finished.
        internal static bool ShownEnding;
        internal static bool ScreenACtive;

        #endregion
        public PVP_EarnTrophyDiceRewardDisplay() { }

        /// <summary>
        /// LevelFailed is set first because the reward lines built below read it.
        /// </summary>
        public void SetUpResultsView(PVP_Trophychest TrophyChest, Hero hero, Player localplayer, int SelectedLocalPlayerID)
        {
            if (hero.battledata.Health <= 0)
            {
                Game1.LevelFailed = true;
            }
            else
            {
                Game1.LevelFailed = false;
            }
            PVP_ELOSystem.CalculateGameResult_AndUploadBattleRecord(localplayer, hero, SelectedLocalPlayerID);
            ScreenACtive = true;
            ShownEnding = true;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -500f, 2);

            WonTrophyDice = false;
            ResultsString1 = string.Empty;
            ResukltsString2 = string.Empty;
            WonGame = true;
            // Default second line for a win, the opponent's vulnerable dice count followed by the
            // stealing text; the checks below may replace it.
            ResukltsString2 = string.Empty + PVP_GameManager.OponentVulnerableDice + Text_PVPResultsStrings.GetStringForStealingDice();

            ResultsScreen3 = string.Empty;
            if (!Game1.LevelFailed)
            {
                if (PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0)
                {
                    ResultsScreen3 = "Bonus Trophy Dice: " + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;
                }
            }
            if (PVP_GameManager.TrophyDIceEarnedRatherThanTaken)
            {
                ResukltsString2 = AllGameText.EarnTrophyDiceReward_1DiceEarned;
            }
            // A raid succeeds only when the hero survives and earned criticals reached the target.
            // Against an opponent's shield outside a revenge battle it only shows the shield text
            // and leaves the chest closed. Otherwise the lid explodes, and a revenge win raises
            // RevengeCounter, which lifts the next battle's CriticalTarget in SetUpCriticals.
            if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget && !Game1.LevelFailed)
            {
                if (PVP_GameManager.OppoenentShieldActive && !PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {
                    WonTrophyDice = true;
                    ResultsString1 = AllGameText.EarnTrophyDiceReward_DefensiveShield;
                  
                }
                else
                {
                    WonTrophyDice = true;
                    ResultsString1 = AllGameText.EarnTrophyDiceReward_RaidSuccess;
                    TrophyChest.ExplodeTheLid();
                    if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
                    {
                        PVPBattleRecord_Manager.RevengeCounter++;
                    }
                }
            }
            else
            {
                ResultsString1 = AllGameText.EarnTrophyDiceReward_BattleVictory;
            }
            // A loss overrides everything above: no trophy dice, the lost text, and the player's
            // own vulnerable dice count.
            if (hero.battledata.Health <= 0)
            {
                WonTrophyDice = false;
                WonGame = false;
                ResultsString1 = AllGameText.EarnTrophyDiceReward_BattleLost;
                ResukltsString2 = string.Empty + PVP_GameManager.PlayerVulnerableDice + AllGameText.EarnTrophyDiceReward_TrophyDiceLost;
            }

            if (WonGame)
            {
                // Only a win moves the world origin to the chest's x position.
                Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(TrophyChest.vLocation.X, Game1.WorldOriginandScale.Y, 0.5f), 1);
            }
            PVP_GameManager.PVPGameComplete = true;

            ServerDateTime.GettingDateTimeFromServer = true;
            ServerDateTime.GetServerDateTime();
        }

        public void UpdateGameOver_DiceRewards(PVP_Trophychest TrophyChest, float DeltaTime, Vector2[] MultiTouchTapArray )
        {
            lerper.UpdateLerpHandler(DeltaTime);
            screentimer += DeltaTime;
            // Taps are ignored for the first two seconds; after that, a first tap entry with an X
            // of 0 or more ends the screen.
            if (screentimer > 2)
            {
                if (MultiTouchTapArray[0].X >= 0)
                {
                    Game1.gameroundstate = statetorevertto;
                    ScreenACtive = false;
                }
            }
        }

        public void DrawTrophyDiceRewardScreen(SpriteBatch pointspritebatch, SpriteFont GameFont) 
        {
            float bump = 0;
            if (PVPBattleRecord_Manager.ThisIsARevengeBattle) bump = 50;
            TextFunctions.DrawJustifiedText(ResultsString1, 5, new Vector2(512, 80 + lerper.Value+bump), Color.White, 1, GameFont, pointspritebatch, true, true);
            Color col = Color.White;
            float scale = 3;
            // A loss draws the second and third lines larger and in red.
            if (!WonGame)
            {
                col = new Color(0.8f, 0.2f, 0.2f);
                scale = 4;
            }
            TextFunctions.DrawJustifiedText(ResukltsString2, scale, new Vector2(512, 120 + lerper.Value+bump), col, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(ResultsScreen3, scale, new Vector2(512, 160 + lerper.Value+bump), col, 1, GameFont, pointspritebatch, true, true);
        }

    }
}
