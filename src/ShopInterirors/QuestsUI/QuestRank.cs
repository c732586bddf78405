/*
 * Shows the player's quest rank: a badge sprite, the rank name, an optional prestige label and the
 * completed-quest count, all slid in horizontally by one lerper. Both the badge and the name come
 * from TimesRank % 5, and the prestige number is TimesRank / 5 rounded down. For example, a
 * TimesRank of 7 gives rank 2 and "Prestige 1". RankUpOverLay builds a new instance after each
 * rank-up so the new rank is shown. Exit() retargets the lerper so everything slides out sideways.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.ShopInterirors.QuestsUI
{
    class QuestRank : GameObject
    {
        int NumberOfRanksAchieved;
        /// <summary>
        /// Static, so the values are shared by every instance.
        /// </summary>
        internal static int QuestsPerRank = 100;
        internal static int RanksPerLoop = 5;
        public int Prestige;

        LerpHandler_Float lerper;

        string RankString;
        string PrestigeString;

        int MissionsComplete;

        public QuestRank(int _NumberOfRanksAchived, int TimesRank)
        {
            int NumberOfRanksAchieved2 = TimesRank % (RanksPerLoop);

            NumberOfRanksAchieved = _NumberOfRanksAchived;
            // Example: a TimesRank of 12 gives floor(12 / 5) = 2.
            Prestige = (int)Math.Floor((TimesRank) / (5f));

            // Example: with 1234 quests, 1234 % 500 = 234, then (1234 - 234) / 100 = 10, and 10 %
            // 5 = 0.
            MissionsComplete = NumberOfRanksAchieved % (QuestsPerRank * RanksPerLoop);

            NumberOfRanksAchieved = (NumberOfRanksAchieved - MissionsComplete) / 100;
            NumberOfRanksAchieved = NumberOfRanksAchieved % (RanksPerLoop);

            DrawRect = GetRankRect(NumberOfRanksAchieved2);
            SetDrawOriginToCentre();
            // Bottom-anchored origin, the same as the gauge sprite, so the badge grows upward when
            // scaled.
            DrawOrigin.Y = DrawRect.Height;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);
            scale = 8;

            RankString = getRankString(NumberOfRanksAchieved2, out PrestigeString, Prestige);
        }

        public void UpdateQuestRank(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void Exit()
        {
            lerper.SetLerp(false, 1024, 0, 3);
        }

        /// <summary>
        /// Maps a rank index from 0 to 4 to its name and builds the prestige label. Any index
        /// outside 0–4 returns a single space.
        /// </summary>
        public string getRankString(int _NumberOfRanksAchieved, out string _Prestige, int PrestigeInt)
        {
            // Stays a single space when PrestigeInt is 0 or less, so no prestige line text is
            // produced.
            _Prestige = " ";
            string result = " ";

            switch (_NumberOfRanksAchieved)
            {
                case 0:
                    {
                        result = TransitionalText.Rank0;
                        break;
                    }
                case 1:
                    {
                        result = TransitionalText.Rank1;
                        break;
                    }
                case 2:
                    {
                        result = TransitionalText.Rank2;
                        break;
                    }

                case 3:
                    {
                        result = TransitionalText.Rank3;
                        break;
                    }
                case 4:
                    {
                        result = TransitionalText.Rank4;
                        break;
                    }
            }

            if(PrestigeInt > 0)
            {
                _Prestige = "Prestige " + PrestigeInt;
            }

            return result;
        }


        /// <summary>
        /// Picks the badge's source rectangle for ranks 0 to 4. Any other value returns a 1x1 rect
        /// at the sheet origin.
        /// </summary>
        public Rectangle GetRankRect(int Rank)
        {
            Rectangle Result = new Rectangle(0,0,1,1);

            switch(Rank)
            {
                case 0:
                    {
                        Result = new Rectangle(1002, 868, 13, 10);
                        break;
                    }
                case 1:
                    {
                        Result = new Rectangle(1002, 853, 13, 14);
                        break;
                    }
                case 2:
                    {
                        Result = new Rectangle(1002, 834, 13, 18);
                        break;
                    }
                case 3:
                    {
                        Result = new Rectangle(988, 856, 13, 18);
                        break;
                    }
                case 4:
                    {
                        Result = new Rectangle(989, 845, 11, 10);
                        break;
                    }
            }

            return Result;
        }


        /// <summary>
        /// Every line shares vLocation + Offset + lerper.Value on X. Y offsets of 0, 20, 50 and 90
        /// stack the badge, rank name, prestige and quest count.
        /// </summary>
        public void DrawQuestRank(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            TextFunctions.DrawJustifiedText("Quests: " + Player.NumberOfQuestsCompleted + string.Empty, 3, vLocation + Offset + new Vector2(lerper.Value, 90), Color.White, 0.7f, GameFont, pointspritebatch, true, true);
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(lerper.Value, 0), scale);
            TextFunctions.DrawJustifiedText(RankString, 3, vLocation + Offset + new Vector2(lerper.Value, 20), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(PrestigeString, 3, vLocation + Offset + new Vector2(lerper.Value, 50), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
        }
    }
}
