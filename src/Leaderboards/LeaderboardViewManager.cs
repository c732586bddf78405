using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.Leaderboards
{
    /// <summary>
    /// The leaderboard panel of the hunting grounds: the last boards the server sent, one row a
    /// player (place, name, trophy dice), scrolled by dragging, with a back button. Until boards
    /// arrive it says it is waiting for them.
    /// </summary>
    class LeaderboardViewManager
    {
        static LeaderboardEntry[] Entries;
        static bool WaitingForBoards;
        static int DiceRequiredForNextRank;
        static int PlayerRank;
        static int LeaderboardTier;

        const float RowHeight = 48;
        const float FirstRowY = 160;
        BackOKButton backbutton;
        float Scroll;

        public LeaderboardViewManager(Player localplayer)
        {
            backbutton = new BackOKButton(localplayer);
            Scroll = 0;
        }

        internal static void RequestingLeaderboards()
        {
            WaitingForBoards = true;
        }

        /// <summary>
        /// DiceRequired is the trophy dice the player still needs for the next tier, -1 in the
        /// top tier.
        /// </summary>
        internal static void LeaderBoardsRetrieved(LeaderboardEntry[] LeaderboardEntries, int DiceRequired, int _PlayerRank, int _LeaderboardTier)
        {
            Entries = LeaderboardEntries;
            DiceRequiredForNextRank = DiceRequired;
            PlayerRank = _PlayerRank;
            LeaderboardTier = _LeaderboardTier;
            WaitingForBoards = false;
        }

        /// <summary>
        /// True while the boards shown agree with the player's trophy dice: nothing shown yet, or
        /// the player's own row holds their current count. False when the player has no row.
        /// </summary>
        public bool IsPlayerTrophyDiceMatchingLeaderbaord()
        {
            if (Entries == null)
            {
                return true;
            }
            for (int i = 0; i < Entries.Length; i++)
            {
                if (Entries[i].UID == SignInController.mInstance.GetPlayerID())
                {
                    return Entries[i].TrophyDiceCount == Player.TrophyDiceCount;
                }
            }
            return false;
        }

        /// <summary>
        /// Drags scroll the rows, kept between the first and the last row. True when the back
        /// button is pressed once the panel has slid into place.
        /// </summary>
        public bool UpdateLeaderboardsManager(Vector2[] MultiTouchTapArray, float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2 Offset, Player localplayer)
        {
            if (DragActive)
            {
                int Rows = Entries == null ? 0 : Entries.Length;
                float Lowest = Math.Min(0, Game1.ReferenceScreenRes.Y - FirstRowY - 100 - Rows * RowHeight);
                Scroll = MathHelper.Clamp(Scroll + DragVectorThisFrame.Y, Lowest, 0);
            }

            bool GoBack = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime, Offset);
            return GoBack && Math.Abs(Offset.X) < 10;
        }

        public void DrawLeaderboard(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            if (WaitingForBoards || Entries == null)
            {
                TextFunctions.DrawTextWithDropShadow("Waiting for the leaderboards...", 3, new Vector2(100, FirstRowY) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            }
            else
            {
                string Heading = "Tier " + (LeaderboardTier + 1) + "   Your place: " + (PlayerRank + 1);
                if (DiceRequiredForNextRank >= 0)
                {
                    Heading += "   Next tier: " + DiceRequiredForNextRank + " trophy dice";
                }
                TextFunctions.DrawTextWithDropShadow(Heading, 3, new Vector2(100, FirstRowY - RowHeight) + Offset, Color.Goldenrod, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

                for (int i = 0; i < Entries.Length; i++)
                {
                    float Y = FirstRowY + Scroll + i * RowHeight;
                    if (Y < FirstRowY - 1 || Y > Game1.ReferenceScreenRes.Y - 100)
                    {
                        continue;
                    }
                    Color clr = Entries[i].Rank == PlayerRank ? Color.Goldenrod : Color.White;
                    TextFunctions.DrawTextWithDropShadow((Entries[i].Rank + 1) + ". " + Entries[i].DisplayName, 3, new Vector2(100, Y) + Offset, clr, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(string.Empty + Entries[i].TrophyDiceCount, 3, new Vector2(900, Y) + Offset, clr, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
                }
            }

            backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }
    }
}
