using System;
using System.Collections.Generic;
using System.Linq;

namespace PrilaTro.Leaderboards
{
    /// <summary>
    /// Holds five tiers of leaderboards, tier 0 the highest and tier 4 the entry tier; each board
    /// holds at most 100 players before another board of the same tier is used.
    /// </summary>
    class ServerLeaderboardManager
    {
        List<ServerLeaderBoard> serverleaderboards_Teir0;
        List<ServerLeaderBoard> serverleaderboards_Teir1;
        List<ServerLeaderBoard> serverleaderboards_Teir2;
        List<ServerLeaderBoard> serverleaderboards_Teir3;
        List<ServerLeaderBoard> serverleaderboards_Teir4;


        public ServerLeaderboardManager()
        {
            serverleaderboards_Teir0 = new List<ServerLeaderBoard>();
            serverleaderboards_Teir1 = new List<ServerLeaderBoard>();
            serverleaderboards_Teir2 = new List<ServerLeaderBoard>();
            serverleaderboards_Teir3 = new List<ServerLeaderBoard>();
            serverleaderboards_Teir4 = new List<ServerLeaderBoard>();
        }

        /// <summary>
        /// Updates Leaderboard Manager, called prior to resimulating the leaderboards
        /// </summary>
        public void UpdateLeaderboardManager()
        {
        }

        /// <summary>
        /// Add New FB player to bottom level leaderboard
        /// </summary>
        /// <param name="PlayerUID"></param>
        /// <param name="TrophyDiceCount"></param>
        public void AddNewPlayerToLeaderboard(string PlayerUID, int TrophyDiceCount)
        {
            bool Added = false;

            // Fills the first tier-4 board that has fewer than 100 players; the Added flag stops
            // later boards from also taking the player.
            foreach (ServerLeaderBoard lb in serverleaderboards_Teir4)
            {
                if (Added==false)
                {
                    if (lb.playersOnLeaderboard.Count < 100)
                    {
                        lb.AddPlayer(PlayerUID, TrophyDiceCount);
                        Added = true;
                    }
                }
            }

            // Every tier-4 board is full, or none exists yet, so a new tier-4 board is opened with
            // this player as its first entry.
            if (!Added)
            {
                ServerLeaderBoard tempLeaderboard = new ServerLeaderBoard(4);
                tempLeaderboard.AddPlayer(PlayerUID,TrophyDiceCount);
                serverleaderboards_Teir4.Add(tempLeaderboard);
            }
        }

        /// <summary>
        /// Check Player's to see which should move up or down, remove the weak, add the strong
        /// </summary>
        /// <param name="LowerLeaderBoards"></param>
        /// <param name="HigherLeaderBoards"></param>
        void CheckMovement(List<ServerLeaderBoard> LowerLeaderBoards, List<ServerLeaderBoard> HigherLeaderBoards)
        {
            foreach (ServerLeaderBoard lBtmp in LowerLeaderBoards)
            {
                for (int i = 0; i < lBtmp.playersOnLeaderboard.Count; i++)
                {
                    // Players with zero or negative dominance are never promoted and lose another
                    // 0.2 each week, so a player at 0 drops to -0.2.
                    if (lBtmp.playersOnLeaderboard[i].Dominance <= 0)
                    {
                        lBtmp.playersOnLeaderboard[i].Dominance = lBtmp.playersOnLeaderboard[i].Dominance - 0.2f;
                    }
                    else
                    {
                        bool Added = false;
                        //add Player to Upper Leaderboards if dominance is great enoiugh

                        if (HigherLeaderBoards.Count > 0)
                        { 
                            // A higher list whose first board is level 0 is the top tier, which
                            // only takes the top dominance-ranked player from the top five of a
                            // board; other tiers take the top two dominance ranks from the top
                            // fifteen.
                            if( HigherLeaderBoards[0].LeaderBoardLevel == 0)
                            {
                                //add to Special Leaderboards

                                if ((lBtmp.playersOnLeaderboard[i].DominanceRanking == 1) && (lBtmp.playersOnLeaderboard[i].LeaderBoardRanking < 5))
                                {
                                    Server_PlayerOnLeaderBoard tempplayer;

                                    Added = RequestNewSpaceInBoard(HigherLeaderBoards, out tempplayer, lBtmp.playersOnLeaderboard[i]);

                                    // When the higher board was full, its lowest player comes back
                                    // and takes this slot, and is given the lower board's tier.
                                    if (tempplayer != null)
                                    {
                                        lBtmp.playersOnLeaderboard[i] = tempplayer;
                                        lBtmp.playersOnLeaderboard[i].CurrentLeaderboardTeir = lBtmp.LeaderBoardLevel;
                                        }
                                    else if (Added)
                                    {
                                        // The higher board had room: the player leaves an empty
                                        // place here, which the purge drops.
                                        lBtmp.playersOnLeaderboard[i] = null;
                                    }

                                    // No higher board had room or an open swap slot, so a new
                                    // higher board may be made for this player.
                                    if (Added == false)
                                    {
                                        AddLeaderBoard(HigherLeaderBoards, lBtmp, lBtmp.playersOnLeaderboard[i]);
                                    }
                                }
                            }
                            else
                            {
                                //add to all other leaderboards
                                if ((lBtmp.playersOnLeaderboard[i].DominanceRanking < 3) && (lBtmp.playersOnLeaderboard[i].LeaderBoardRanking < 15))
                                {
                                    Server_PlayerOnLeaderBoard tempplayer;

                                    Added = RequestNewSpaceInBoard(HigherLeaderBoards, out tempplayer, lBtmp.playersOnLeaderboard[i]);

                                    if (tempplayer != null)
                                    {
                                        lBtmp.playersOnLeaderboard[i] = tempplayer;

                                        lBtmp.playersOnLeaderboard[i].CurrentLeaderboardTeir = lBtmp.LeaderBoardLevel;
                                    }
                                    else if (Added)
                                    {
                                        lBtmp.playersOnLeaderboard[i] = null;
                                    }

                                    if (Added == false)
                                    {
                                        AddLeaderBoard(HigherLeaderBoards, lBtmp, lBtmp.playersOnLeaderboard[i]);
                                    }
                                }
                            }    
                        }

                        if (!Added)
                        {
                            //Player stays   

                        }
                    }
                }
            }
        }

        /// <summary>
        /// If player is suitable promote him?
        /// </summary>
        /// <param name="Higherleaderboard"></param>
        /// <param name="LowerLeaderboard"></param>
        /// <param name="playerToMoveUp"></param>
        void AddLeaderBoard(List<ServerLeaderBoard> Higherleaderboard, ServerLeaderBoard LowerLeaderboard, Server_PlayerOnLeaderBoard playerToMoveUp)
        {
            bool AddNewBoards = true;

            // Only one top-tier board is allowed: moving up from level 1 makes a new level-0 board
            // only when none exists.
            if (LowerLeaderboard.LeaderBoardLevel == 1)
            {
                if (Higherleaderboard.Count > 0)
                {
                    AddNewBoards = false;
                }
            }

            if (AddNewBoards == true)
            {
                // The new board is one level above the lower board, so a level 3 board leads to a
                // new level 2 board.
                ServerLeaderBoard tempLB = new ServerLeaderBoard(LowerLeaderboard.LeaderBoardLevel - 1);
                tempLB.AddPlayer(playerToMoveUp.PlayerUID, playerToMoveUp.TrophyDiceCount);
                Higherleaderboard.Add(tempLB);
                // The player moves up: his place on the lower board is left empty for the purge.
                LowerLeaderboard.playersOnLeaderboard[LowerLeaderboard.playersOnLeaderboard.IndexOf(playerToMoveUp)] = null;
            }
        }

       /// <summary>
       /// Set Number of Players Moved downn to zero
       /// </summary>
       /// <param name="leaderboard"></param>
        void ResetLeaderboardCounters(List<ServerLeaderBoard> leaderboard)
        { 
            foreach(ServerLeaderBoard lb in leaderboard)
            {
                lb.NumberOfPlayersMovedDownFromLeaderboardThisTime = 0;
            }
        }

        /// <summary>
        /// Request for a new space in the current leaderboard- than a new lb is created of the same level
        /// </summary>
        /// <param name="leaderboard"></param>
        /// <param name="player"></param>
        /// <param name="PlayertomoveUp"></param>
        /// <returns></returns>
        bool RequestNewSpaceInBoard(List<ServerLeaderBoard> leaderboard, out Server_PlayerOnLeaderBoard player, Server_PlayerOnLeaderBoard PlayertomoveUp)
        {
            bool createNewLeaderboard = false;
            player = null;
            // The first board with room takes the player, or the first full board that may still
            // swap takes him in place of its lowest player; the search stops there.
            foreach (ServerLeaderBoard lBtmp in leaderboard)
            {
                if (lBtmp.playersOnLeaderboard.Count < 100)
                {

                    createNewLeaderboard = true;
                    lBtmp.AddPlayer(PlayertomoveUp.PlayerUID, PlayertomoveUp.TrophyDiceCount);
                    break;
                }
                else
                {
                    bool Done = false;

                    if (!Done)
                    {
                        // Limits on swaps per full board each run: 6 above level 2, 4 at level 2,
                        // 3 at level 1 and 40 at level 0.
                        if (((lBtmp.NumberOfPlayersMovedDownFromLeaderboardThisTime < 6) && (lBtmp.LeaderBoardLevel > 2))||
                            ((lBtmp.NumberOfPlayersMovedDownFromLeaderboardThisTime < 4) && (lBtmp.LeaderBoardLevel == 2))||
                            ((lBtmp.NumberOfPlayersMovedDownFromLeaderboardThisTime < 3) && (lBtmp.LeaderBoardLevel == 1))||
                            (lBtmp.NumberOfPlayersMovedDownFromLeaderboardThisTime < 40) && (lBtmp.LeaderBoardLevel == 0))
                        {
                            player = lBtmp.GetLowestPlayer(PlayertomoveUp);
                            createNewLeaderboard = true;
                            lBtmp.NumberOfPlayersMovedDownFromLeaderboardThisTime++;
                            Done = true;
                            break;
                        }
                    }
                }        
            }
            // True means the player was placed or swapped in some board, so the caller makes no
            // new board.
            return createNewLeaderboard;
        }

        /// <summary>
        /// WEekly update
        /// </summary>
        public void WeeklyShuffle()
        {
            ResetLeaderboardCounters(this.serverleaderboards_Teir0);
            ResetLeaderboardCounters(this.serverleaderboards_Teir1);
            ResetLeaderboardCounters(this.serverleaderboards_Teir2);
            ResetLeaderboardCounters(this.serverleaderboards_Teir3);
            ResetLeaderboardCounters(this.serverleaderboards_Teir4);

            // Runs from the bottom tier upward, so a player promoted from tier 4 is checked again
            // against tier 2 in the same shuffle.
            CheckMovement(this.serverleaderboards_Teir4, this.serverleaderboards_Teir3);
            CheckMovement(this.serverleaderboards_Teir3, this.serverleaderboards_Teir2);
            CheckMovement(this.serverleaderboards_Teir2, this.serverleaderboards_Teir1);
            CheckMovement(this.serverleaderboards_Teir1, this.serverleaderboards_Teir0);

            // Purging comes after every movement, so boards changed in the shuffle are tidied only
            // once.
            Purge(this.serverleaderboards_Teir0);
            Purge(this.serverleaderboards_Teir1);
            Purge(this.serverleaderboards_Teir2);
            Purge(this.serverleaderboards_Teir3);
            Purge(this.serverleaderboards_Teir4);
        }

        /// <summary>
        /// fill out empty leaderboards
        /// </summary>
        /// <param name="leaderboard"></param>
        void Purge(List<ServerLeaderBoard> leaderboard)
        {
            foreach (ServerLeaderBoard lb in leaderboard)
            {
                lb.PurgeLeaderboard();
            }
        }
    }




    class Server_PlayerOnLeaderBoard
    {
        public int LeaderBoardRanking;//driven by leader board - used to calibrate Dominance
        public float Dominance;//driven by game results
        public int CurrentLeaderboardTeir;//0 Legend, 1 Champion, 2 Contendre, 3 Not that bad, 4 Get shredded if you're stupid enough to enter
        public String PlayerUID;
        public int TrophyDiceCount;
        public int DominanceRanking;

        public Server_PlayerOnLeaderBoard(string UID, int _TrophyDiceCount)
        {
            PlayerUID = UID;
            TrophyDiceCount = _TrophyDiceCount;
        }
        /// <summary>
        /// update leaderboard through dominance rating  based upon PositionInLeaderboard in the top 10%  so 0-1.0
        /// </summary>
        /// <param name="PositionInLeaderboard"></param>
        public void NewBattleComplete( float PositionInLeaderboard, float TotalentriesInThisLeaderboard)
        {
            // Finishing first, second or third gives 6, 3 or 1 extra dominance, on top of the rank
            // bonus below.
            if (PositionInLeaderboard == 1)
            {
                Dominance = Dominance + 6;
            }
            else if (PositionInLeaderboard == 2)
            {
                Dominance = Dominance + 3;
            }
            else if (PositionInLeaderboard == 3)
            {
                Dominance = Dominance + 1;
            }

            //Add to dominance if player is high up in current leaderboard

            if (PositionInLeaderboard < (TotalentriesInThisLeaderboard * 0.1f))
            {
                Dominance = Dominance + 1 + ((TotalentriesInThisLeaderboard * 0.1f) - PositionInLeaderboard);
            }
           else if (PositionInLeaderboard > (TotalentriesInThisLeaderboard * 0.5f))
            {
                Dominance = Dominance - ((PositionInLeaderboard - (TotalentriesInThisLeaderboard * 0.1f)) / ((TotalentriesInThisLeaderboard * 0.5f) - (TotalentriesInThisLeaderboard * 0.1f)));
            }
            else
            {
                
            }
        }
    }
}
