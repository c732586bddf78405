/*
 * The constructor gathers the IDs of monsters whose sticker set tier is one above the traded tier,
 * for the spinners to cycle. It builds three spinners and a coin and uncut dice image that every
 * spinner's draw gets. Each update advances all spinners and one timer, and stops at most one
 * spinner per frame. Spinner n uses the nth sticker ID in StickerCollectedDuringCurrentTower's
 * list, or a bonus when there are fewer stickers. After all three stop, a first tap sets the next
 * state and starts the fade. The Finished flag keeps that from running twice.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen.TradeUp
{
    /// <summary>
    /// What a trade-in gives: three spinners cycle the monsters of the tier above the traded one
    /// and stop one a second. The first ones stop on the stickers the trade gave (one to three);
    /// the rest roll a bonus. Once all have stopped, a tap reopens the sticker collection, which
    /// adds and reveals the new stickers.
    /// </summary>
    class NewStickerCount_RemoveMonsters
    {
        TradeUpMonsterSpinner[] spinners;
        List<int> IDs_ForNextTier;
        Coins coin;
        UncutDice uncutdice;
        float Timer;
        /// <summary>
        /// Number of stopped spinners, which is also the index of the next one to stop.
        /// </summary>
        int SpinnersStopped;
        bool Finished;

        public NewStickerCount_RemoveMonsters(int Tier, Player localplayer)
        {
            IDs_ForNextTier = new List<int>();
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                if (MonsterData.monstersdataobjects[i].StickerSetteir == Tier + 1)
                {
                    IDs_ForNextTier.Add(i);
                }
            }

            spinners = new TradeUpMonsterSpinner[3];
            for (int i = 0; i < spinners.Length; i++)
            {
                spinners[i] = new TradeUpMonsterSpinner(i);
            }

            coin = new Coins(-1);
            coin.SetUpStaticCoin();
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
        }

        public void UpddateNewStickers(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Game1 Game1Instance)
        {
            Timer += DeltaTime;
            for (int i = 0; i < spinners.Length; i++)
            {
                spinners[i].UpdateTradeUpMonsterSpinner(DeltaTime, IDs_ForNextTier);
            }

            // Spinner n stops once the timer passes n + 1 seconds. Example: at 1.2 s spinner 0
            // stops, spinner 1 waits until past 2 s and spinner 2 until past 3 s.
            if (SpinnersStopped < spinners.Length && Timer > SpinnersStopped + 1)
            {
                List<int> NewStickers = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower;
                // With two new stickers, spinners 0 and 1 show them and spinner 2 stops with a
                // bonus.
                if (SpinnersStopped < NewStickers.Count)
                {
                    spinners[SpinnersStopped].SetStoppedWithMonster(MonsterData.monstersdataobjects[NewStickers[SpinnersStopped]].DrawRectangle);
                }
                else
                {
                    spinners[SpinnersStopped].StopWithBonus(localplayer);
                }
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                SpinnersStopped++;
            }

            // A negative X in the first touch point means no tap.
            if (SpinnersStopped == spinners.Length && !Finished && MultiTouchTapArray[0].X >= 0)
            {
                Finished = true;
                Game1.nextgamestate = GameState.StickerViewerSetUp;
                Game1Instance.screenfade.BeginFade(true);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
            }
        }

        public void DrawNewStickers(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            for (int i = 0; i < spinners.Length; i++)
            {
                spinners[i].DrawMonsterSpinner(pointspritebatchtoplayer, SpriteSheet, coin, uncutdice, GameFont, HUDSheet);
            }
        }
    }
}
