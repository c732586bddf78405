using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// One chest of a treasure room. A tap chooses it (only while no chest has been chosen); it then
    /// opens for OpenTime seconds and on the frame it finishes raises GiveRewardToPlayerThisFrame,
    /// leaving the reward itself to the room and the game loop.
    /// </summary>
    class TreasureChest : GameObject
    {
        const float OpenTime = 0.6f;
        const int ChestsInATreasureRoom = 3;

        public int Index;
        public bool containsCoins;
        public int CoinValue_OR_ItemID;
        public int Rarity;
        public bool GiveRewardToPlayerThisFrame;
        public bool OpenComplete;
        public bool Opening;
        public bool Destroyed;
        float OpenTimer;

        public TreasureChest(int index)
        {
            Index = index;
            DrawtoRectangle = true;
            bActive = false;
        }

        /// <summary>
        /// Places the chest in a row to the right of the hero, spaced by its index, and takes its
        /// contents.
        /// </summary>
        public void SetUpTreasuerChests(int NumberOfChests, TreasureContents contents, Game1 Game1Instance)
        {
            containsCoins = contents.ContainsCoins;
            CoinValue_OR_ItemID = contents.CoinValue_OR_ItemID;
            Rarity = Math.Max(0, Math.Min(4, contents.Rarity));
            vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.3f + Index * 220f, 0f);
            scale = Game1.PixelScale;
            DrawRect = GetClosedRect();
            DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height);
            Opening = false;
            OpenComplete = false;
            Destroyed = false;
            GiveRewardToPlayerThisFrame = false;
            OpenTimer = 0;
            SetAllColours(1f, 1f, 1f);
            SetAlpha(false, 0.3f, 1f, 1f);
        }

        Rectangle GetClosedRect()
        {
            return new Rectangle(400 + Rarity * 20, 300, 18, 16);
        }

        Rectangle GetOpenRect()
        {
            return new Rectangle(400 + Rarity * 20, 318, 18, 16);
        }

        /// <summary>
        /// Returns true on the frame this chest is chosen by a tap.
        /// </summary>
        public bool UpdateTreasureChest(Vector2[] MultiTouchTapArray, bool ChestHasBeenSelected, float DeltaTime, Player localplayer, int SelectedLocalPlayerID)
        {
            GiveRewardToPlayerThisFrame = false;
            UpdateColours(DeltaTime);
            if (!bActive || Destroyed)
            {
                return false;
            }

            if (Opening)
            {
                if (!OpenComplete)
                {
                    OpenTimer += DeltaTime;
                    if (OpenTimer >= OpenTime)
                    {
                        OpenComplete = true;
                        GiveRewardToPlayerThisFrame = true;
                        DrawRect = GetOpenRect();
                        Metrics.treasure_chest.Set_Treasure_Chest(containsCoins ? CoinValue_OR_ItemID : 0, 0, 0, containsCoins ? 0 : 1, false, localplayer);
                    }
                }
                return false;
            }

            if (ChestHasBeenSelected || MultiTouchTapArray == null)
            {
                return false;
            }

            Vector2 screenLocation = Game1.TranslateLocationToWorldOffsetandScale(vLocation - new Vector2(0, DrawRect.Height * scale * 0.5f));
            float screenScale = scale * Game1.WorldOriginandScale.Z;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X >= 0f && MathStuff.CheckPointCollision(true, screenLocation, screenScale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]))
                {
                    MultiTouchTapArray[i] = new Vector2(-2000f, -2000f);
                    Opening = true;
                    OpenTimer = 0;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.TreasureRoom_ChestOpen);
                    return true;
                }
            }
            return false;
        }

        public void DrawTreasureChest(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (bActive && !Destroyed)
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet);
            }
        }

        /// <summary>
        /// Rays behind an opening or open chest, and the coin count over it once open.
        /// </summary>
        public void DrawSunRays(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (!bActive || Destroyed || !Opening)
            {
                return;
            }

            float fade = MathHelper.Clamp(OpenTimer / OpenTime, 0f, 1f);
            AwesomeRay.Ray.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation - new Vector2(0, DrawRect.Height * scale * 0.5f), scale * (0.5f + fade), AwesomeRay.Ray.Rotation, true, AwesomeRay.Ray.DrawRect, fade * 0.5f, AwesomeRay.Ray.GetColour());

            if (OpenComplete && containsCoins)
            {
                Vector2 textLocation = Game1.TranslateLocationToWorldOffsetandScale(vLocation - new Vector2(0, DrawRect.Height * scale + 30f));
                string value = "+" + CoinValue_OR_ItemID;
                TextFunctions.DrawJustifiedText(value, 3f, textLocation, Color.Gold, 1f, GameFont, pointspritebatch, true, false);
            }
        }

        /// <summary>
        /// Destroys the chest with the smallest reward still standing. Coin chests count by their
        /// coin value and rank below any item chest.
        /// </summary>
        public static void DestroyLamestCrate(TreasureChest[] treasurechests)
        {
            int lamest = -1;
            for (int i = 0; i < treasurechests.Length; i++)
            {
                TreasureChest chest = treasurechests[i];
                if (!chest.bActive || chest.Destroyed || chest.Opening)
                {
                    continue;
                }
                if (lamest == -1 || IsLamer(chest, treasurechests[lamest]))
                {
                    lamest = i;
                }
            }

            if (lamest != -1)
            {
                treasurechests[lamest].Destroyed = true;
                treasurechests[lamest].bActive = false;
            }
        }

        static bool IsLamer(TreasureChest a, TreasureChest b)
        {
            if (a.containsCoins != b.containsCoins)
            {
                return a.containsCoins;
            }
            if (a.containsCoins)
            {
                return a.CoinValue_OR_ItemID < b.CoinValue_OR_ItemID;
            }
            return a.Rarity < b.Rarity;
        }

        /// <summary>
        /// Whether the room about to start (CurrentRoom + 1) is one of the level's treasure rooms
        /// (Game1.TreasureRoomIndexes, or the room after a quest level's boss: the tower, PVP and
        /// the daily dungeons keep their own rules), and how many chests it holds: one on the
        /// tutorial level, three elsewhere. The tutorial chest counts as already found once level 0
        /// has been completed, so a replay of it gets no chest room.
        /// </summary>
        public static int GetIfRoomIsTreasureRoom_AndChestCount(Player localplayer, out bool ItsATreasureRoom, out bool ChestAlreadyFoundOnTutorialLevel)
        {
            ItsATreasureRoom = false;
            ChestAlreadyFoundOnTutorialLevel = false;

            int[] treasureRooms = Game1.g_self != null ? Game1.g_self.TreasureRoomIndexes : null;
            if (treasureRooms != null && Array.IndexOf(treasureRooms, Game1.CurrentRoom + 1) >= 0
                || Game1.CurrentRoom == Game1.MaximumRoomsOnThisLevel && Game1.ActiveLevel > 0
                && !Game1.RiskyTowerActive && !Game1.PVP_Active && !DailyDungeon.DailyDungeonActive)
            {
                ItsATreasureRoom = true;
            }

            if (Game1.ActiveLevel == 0)
            {
                ChestAlreadyFoundOnTutorialLevel = Player.CompletedLevelsPerArea != null && Player.CompletedLevelsPerArea[0] > 0;
                return 1;
            }
            return ChestsInATreasureRoom;
        }
    }
}
