/*
 * Shows one slot of a reward spinner. While spinning, it swaps in a random monster sprite from the
 * given tier's ID list every 0.05 s. One of two stop calls ends the spin: either on a given
 * monster sprite, or on a rolled bonus that is credited to the player at once. After stopping,
 * DrawMonsterSpinner draws the reward, using shared coin and dice objects moved onto this slot,
 * plus a caption below it whose vertical offset comes from the lerper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.StickerCollectionScreen.TradeUp
{
    class TradeUpMonsterSpinner : GameObject
    {
        LerpHandler_Float lerper;
        public bool IsSpinning;
        float Timer;
        /// <summary>
        /// Count from the bonus roll; zero means the caption shows the RewardType text instead of a
        /// count.
        /// </summary>
        int NumberOfBonusItems;
        bool RewardIsUncutDice;
        bool RewardIsCoins;
        string RewardType;
        bool DrawHUDSheet;
        public TradeUpMonsterSpinner(int Index)
        {
            DrawHUDSheet = false;
            RewardType = " ";
            RewardIsUncutDice = false;
            RewardIsCoins = false;
            NumberOfBonusItems = 0;
            SetAlpha(true, 0.1f, 0.5f, 0.5f);
            IsSpinning = true;
            lerper = new LerpHandler_Float();
            // The caption offset starts at 1024, far below the sprite; both stop methods reset the
            // lerper with 0 values, bringing the caption towards 150 units below vLocation.
            lerper.SetLerp(true, 1024, 1024, 3f);
            scale = 6;
            float DownscaleHeight = 400;
            // Index 0, 1 and 2 place the slot at 30%, 50% and 70% of the reference width at height
            // 400; any other index leaves vLocation unchanged.
            if (Index == 0)
            {
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.3f, DownscaleHeight );
            }
            else if (Index == 1)
            {
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, DownscaleHeight );
            }
            else if (Index == 2)
            {
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.70f, DownscaleHeight );
            }
        }

        public void UpdateTradeUpMonsterSpinner(float DeltaTime, List<int> IDs_ForThieTeir)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            UpdateColours(DeltaTime);
            if (IsSpinning)
            {
                UpdateSpin(DeltaTime, IDs_ForThieTeir);
            }
        }

        public void SetStoppedWithMonster(Rectangle rec)
        {
            lerper.SetLerp(false, 0, 0, 3f);
            IsSpinning = false;
            DrawRect = rec;
            // Uses the sheet cell one sprite width plus 1 pixel to the left of the monster's
            // rectangle, the same shift UpdateSpin applies and rev_Sticker uses for its outline
            // rectangle.
            DrawRect.X -= rec.Width + 1;
            SetDrawOriginToCentre();
            SetAlpha(true, 0.1f, 1, 1f);
            // NumberOfBonusItems stays 0 on this path, so the caption shows this sticker text.
            RewardType = AllGameText.MonsterSticker;
        }

        public void StopWithBonus(Player localplayer)
        {
            lerper.SetLerp(false, 0, 0, 3f);
            SetAlpha(true, 0.4f, 0.5f, 1f);
            IsSpinning = false;
            ShopButtonType type;
            bool IsUncutDice;
            bool Coins;
            // The roll returns the count and reports the kind through the out parameters. The
            // branches below are tested in order and the first match wins, so a zero count shows
            // NoReward whatever kind was reported.
            NumberOfBonusItems = GameBalancing_StickerSpinBonuses.GetStickerBonus(out type ,out IsUncutDice, out Coins);
            if (NumberOfBonusItems == 0)
            {
                RewardType = AllGameText.NoReward;
            }
            else if (Coins)
            {
                RewardType = " ";
                RewardIsCoins = true;
                // Coins, dice and phoenix-up items are credited here, at the moment the spinner
                // stops, not when the reward is drawn.
                localplayer.AddOrRemoveCoins(NumberOfBonusItems);
            }
            else if (IsUncutDice)
            {
                RewardIsUncutDice = true;
                RewardType = " ";
                UncutDice.AddUncutDice(NumberOfBonusItems, localplayer);
            }
            else if (type == ShopButtonType.PheonixUp)
            {
                RewardType = " ";
                Player.ShopItems_PhoenixUpItemsStored += NumberOfBonusItems;
                DrawRect = PheonixUp.DrawRectangle;
                // Phoenix-up is drawn by this object from the HUD sheet with its own rectangle,
                // rather than through a shared drawing object.
                DrawHUDSheet = true;
            }
        }

        void UpdateSpin(float DeltaTime, List<int> IDs_ForThieTeir)
        {
            Timer += DeltaTime;
            // The loop keeps the swap rate at one per 0.05 s of game time; for example, DeltaTime
            // 0.12 gives two swaps and carries 0.02 into the next frame. The list must not be
            // empty, because Next(0, 0) returns 0 and indexing an empty list throws.
            while (Timer > 0.05f)
            {
                Timer -= 0.05f;
                int Index = Game1.Rnd.Next(0, IDs_ForThieTeir.Count());
                DrawRect = MonsterData.monstersdataobjects[IDs_ForThieTeir[Index]].DrawRectangle;

                DrawRect.X -= DrawRect.Width + 1;
                SetDrawOriginToCentre();
            }
        }

        public void DrawMonsterSpinner(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Coins coin, UncutDice uncutdice,
            SpriteFont GameFont, Texture2D HUDSheet)
        {
            bool AutomatedDraw = true;
            // While spinning, only the current monster sprite is drawn; the caption appears once
            // the spinner has stopped.
            if (!IsSpinning)
            {
                if (RewardIsUncutDice)
                {
                    uncutdice.vLocation = vLocation;
                    uncutdice.scale = 4;
                    uncutdice.DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet, false);
                    // The shared coin and dice objects are moved onto this slot and drawn instead
                    // of the spinner's own sprite.
                    AutomatedDraw = false;
                }
                else if (RewardIsCoins)
                {
                    coin.vLocation = vLocation;
                    coin.scale = 10;
                    coin.SetDrawOriginToCentre();
                    coin.DrawCoins(pointspritebatch, SpriteSheet, true);
                    AutomatedDraw = false;
                }

                // The caption is the count when a bonus was rolled, otherwise the reward text.
                if (NumberOfBonusItems != 0)
                {
                    TextFunctions.DrawJustifiedText("X " + NumberOfBonusItems, 5, vLocation + new Vector2(0, 150 + lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true, false);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(RewardType, 5, vLocation + new Vector2(0, 150 + lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                }
            }

            if (AutomatedDraw)
            {
                Draw(pointspritebatch, DrawHUDSheet ? HUDSheet : SpriteSheet);
            }
        }
    }
}
