using System.Collections.Generic;

namespace PrilaTro.Leaderboards
{
    /// <summary>
    /// One board of a leaderboard tier (level 0 the top tier, 4 the entry tier), holding its
    /// players ordered by trophy dice.
    /// </summary>
    class ServerLeaderBoard
    {
        public int LeaderBoardLevel;
        public List<Server_PlayerOnLeaderBoard> playersOnLeaderboard;
        public int NumberOfPlayersMovedDownFromLeaderboardThisTime;

        public ServerLeaderBoard(int _leaderBoardLevel)
        {
            LeaderBoardLevel = _leaderBoardLevel;
            playersOnLeaderboard = new List<Server_PlayerOnLeaderBoard>();
            NumberOfPlayersMovedDownFromLeaderboardThisTime = 0;
        }

        public void AddPlayer(string PlayerUID, int TrophyDiceCount)
        {
            Server_PlayerOnLeaderBoard player = new Server_PlayerOnLeaderBoard(PlayerUID, TrophyDiceCount);
            player.CurrentLeaderboardTeir = LeaderBoardLevel;
            playersOnLeaderboard.Add(player);
            UpdateRankings();
        }

        /// <summary>
        /// Takes the player with the fewest trophy dice off this board, puts the promoted player
        /// in their place and returns the one taken off.
        /// </summary>
        public Server_PlayerOnLeaderBoard GetLowestPlayer(Server_PlayerOnLeaderBoard PlayerToMoveUp)
        {
            int lowest = 0;
            for (int i = 1; i < playersOnLeaderboard.Count; i++)
            {
                if (playersOnLeaderboard[i].TrophyDiceCount < playersOnLeaderboard[lowest].TrophyDiceCount)
                {
                    lowest = i;
                }
            }
            Server_PlayerOnLeaderBoard lowestPlayer = playersOnLeaderboard[lowest];
            PlayerToMoveUp.CurrentLeaderboardTeir = LeaderBoardLevel;
            playersOnLeaderboard[lowest] = PlayerToMoveUp;
            UpdateRankings();
            return lowestPlayer;
        }

        /// <summary>
        /// Drops empty places and ranks the players again.
        /// </summary>
        public void PurgeLeaderboard()
        {
            playersOnLeaderboard.RemoveAll(player => player == null || string.IsNullOrEmpty(player.PlayerUID));
            UpdateRankings();
        }

        /// <summary>
        /// Orders the board by trophy dice (LeaderBoardRanking counts from 0 at the top) and ranks
        /// dominance from 1 for the most dominant player.
        /// </summary>
        private void UpdateRankings()
        {
            playersOnLeaderboard.Sort((a, b) => b.TrophyDiceCount.CompareTo(a.TrophyDiceCount));
            for (int i = 0; i < playersOnLeaderboard.Count; i++)
            {
                playersOnLeaderboard[i].LeaderBoardRanking = i;
            }
            List<Server_PlayerOnLeaderBoard> byDominance = new List<Server_PlayerOnLeaderBoard>(playersOnLeaderboard);
            byDominance.Sort((a, b) => b.Dominance.CompareTo(a.Dominance));
            for (int i = 0; i < byDominance.Count; i++)
            {
                byDominance[i].DominanceRanking = i + 1;
            }
        }
    }
}
