/*
 * Predicts the player's leaderboard rank from their trophy dice and draws the post-match
 * leaderboard panel. The constructor computes NewRank once from
 * LeaderBoardEntryManager.leaderboardentries. The draw method picks a headline and a trophy sprite
 * from whether the level failed and the PVP dice stakes. UpdateDisplayLeaderBoardResults reports a
 * single tap to dismiss the panel.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DisplayNewLeaderboardRank
    {
        GameObject trophy = new GameObject();
        /// <summary>
        /// Rank the player would hold, or -1 when the entry list is empty.
        /// </summary>
        public int NewRank;
        /// <summary>
        /// Latches after the first accepted tap so the update reports true only once.
        /// </summary>
        bool Exiting;
        public DisplayNewLeaderboardRank()
        {
            {
                Exiting = false;
                bool SetNewRank = false;
                NewRank = -1;

                int RankMeOut = 0;
                for (int o = 0; o < PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries.Length; o++)
                {
                    if (PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries[o].UID == SignInController.mInstance.GetPlayerID())
                    {
                        RankMeOut = PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries[o].Rank;
                    }
                }
                // Scans in array order, and the first entry with no more trophy dice than the
                // player sets the rank. For example, with entries holding 50, 30 and 10 dice at
                // ranks 0, 1 and 2, a player with 30 dice gets NewRank 1.
                for (int i = 0; i < PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries.Length; i++)
                {
                    if (!SetNewRank 
                        && (PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries[i].TrophyDiceCount <= Player.TrophyDiceCount))
                    {
                        SetNewRank = true;
                        NewRank = PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries[i].Rank;
                    }
                }

                // When every entry beats the player, the player is placed at the last entry's
                // rank; an empty list leaves NewRank at -1.
                if (!SetNewRank && PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries.Length > 0 //This block is for locating a new rank if you are below the ranks
                    && PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries[PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries.Length-1].TrophyDiceCount > Player.TrophyDiceCount)
                {
                    NewRank = PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries[PrilaTro.Leaderboards.LeaderBoardEntryManager.leaderboardentries.Length - 1].Rank;
                }


            }

        }

        public bool UpdateDisplayLeaderBoardResults(Vector2[] MultiTouchTapArray, float LerperValue)
        {
            bool RTN = false;
            {
                // Only tap slot 0 is checked; taps are ignored until LerperValue passes -50, and
                // also once the panel has started exiting.
                if (LerperValue > -50 && !Exiting && MultiTouchTapArray[0].X >= 0)
                {
                    RTN = true;
                    Exiting = true;
                }
            }
            return RTN;
        }

        public void DrawLeaderBoardResults(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset, Texture2D SpriteSheet)
        {
            {
                trophy.SetDrawOriginToCentre();
                // The rank-up branch needs a win and a positive dice stake on the opponent side; a
                // loss with vulnerable player dice shows rank-down, and every other case shows the
                // plain leaderboard headline.
                if (!Game1.LevelFailed
                    && (PVP_GameManager.OponentVulnerableDice > 0 || PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0))
                {
                    TextFunctions.DrawJustifiedText(AllGameText.MonsterpediaFusionManager_RankUp, 7, new Vector2(512, 100) + Offset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed,
                        GameFont, pointspritebatch, false, true);
                    trophy.DrawRect = new Rectangle(857, 367, 26, 22);

                    // The new rank line is only shown while the player is still below the dice
                    // needed for the next tier.
                    if (Player.TrophyDiceCount < PrilaTro.Leaderboards.LeaderBoardEntryManager.DiceRequiredForNextTeir) {
                        // Shows NewRank + 1, so an entry at rank 0 reads as 1.
                        TextFunctions.DrawJustifiedText(AllGameText.NewLeaderboardRank_RankNow + (NewRank+1), 5, new Vector2(512, 450) + Offset, Color.White, 1f, 
                        GameFont, pointspritebatch, false, true);
                       }
                }
                else if (Game1.LevelFailed && PVP_GameManager.PlayerVulnerableDice > 0)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.NewLeaderboardRank_RankDown, 7, new Vector2(512, 100) + Offset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed,
                        GameFont, pointspritebatch, false, true);
                    trophy.DrawRect = new Rectangle(884, 367, 26, 22);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(AllGameText.NewLeaderboardRank_Leaderboard, 7, new Vector2(512, 100) + Offset, Color.White,  CharacterSelect.FastFlashingLessExtreme.fRed,
                        GameFont, pointspritebatch, false, true);
                    trophy.DrawRect = new Rectangle(911, 367, 26, 22);
                }
                // The trophy sprite picked above is drawn centred at scale 6 between the headline
                // and the collect prompt.
                trophy.Draw(pointspritebatch, SpriteSheet, new Vector2(512, 270) + Offset, 6f, 0f, true);

                TextFunctions.DrawJustifiedText(AllGameText.NewLeaderboardRank_Collect, 4, new Vector2(512, 670) + Offset, Color.White,  CharacterSelect.SlowerFlashingForSelect.fRed,
                        GameFont, pointspritebatch, false, true);
            }

        }

    }
}
