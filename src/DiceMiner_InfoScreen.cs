/*
 * Picks a speech line for the dice miner screen and shows it in a ShopInfo box set up for the
 * miner. With no uncut dice, one of five out-of-shards lines is chosen. On the very first setup,
 * one of two introductions is chosen. After that, one of four normal lines is chosen, with a
 * 1-in-50 chance that the rare line replaces it.
 */
using System;

using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class DiceMiner_InfoScreen
    {
        ShopInfo shopinfo;
        /// <summary>
        /// Static, so it counts setups across all instances. It rises on every path, so the
        /// introduction appears only if the first setup finds the player holding uncut dice.
        /// </summary>
        static int MessageCounter;

        getMoreUncutDiceButton getMoreDiceButton;

        public DiceMiner_InfoScreen()
        {

        }
        public void SetUpDiceMinerSmashScreen(SpriteFont GameFont, Player localplayer)
        {


            shopinfo = new ShopInfo();
            String DiceMinerMessage = "Null";

            if (Player.UncutDiceCount == 0)
            {
                // Next(0, 5) gives 0 to 4, so a roll of 4 takes the default line.
                int index = Game1.Rnd.Next(0, 5);
                switch (index)
                {
                    case 0: DiceMinerMessage = AllGameText.NoDiceShards1; break;
                    case 1: DiceMinerMessage = AllGameText.NoDiceShards2; break;
                    case 2: DiceMinerMessage = AllGameText.NoDiceShards3; break;
                    case 3: DiceMinerMessage = AllGameText.NoDiceShards4; break;
                    default: DiceMinerMessage = AllGameText.NoDIceShards5; break;
                }
            }
            else if (MessageCounter == 0)
            {
                int select = Game1.Rnd.Next(0, 2);
                if (select == 0)
                {
                    DiceMinerMessage = AllGameText.DiceNerd_SmashDiceIndtroductionOne;
                }
                else
                {
                    DiceMinerMessage = AllGameText.DiceNerd_SmashDiceIndtroductionTwo;
                }
            }
            else
            {
                int select = Game1.Rnd.Next(0, 4);
                if (select == 0)
                { DiceMinerMessage = AllGameText.DiceNerd_SmashDiceNormalSpeechOne; }
                else if (select == 1)
                { DiceMinerMessage = AllGameText.DiceNerd_SmashDiceNormalSpeechTwo; }
                else if (select == 2)
                { DiceMinerMessage = AllGameText.DiceNerd_SmashDiceNormalSpeechThree; }
                else if (select == 3)
                { DiceMinerMessage = AllGameText.DiceNerd_SmashDiceNormalSpeechFour; }


                // A second roll, from 0 to 49, replaces the normal line when it comes up 0.
                select = Game1.Rnd.Next(0, 50);
                if (select == 0)
                {
                    DiceMinerMessage = AllGameText.DiceNerd_SmashDiceRareSpeechOne;
                }

            }
            MessageCounter++;

            // Must come before SetUpShopIndfo, which reads the miner flag when it builds the box.
            shopinfo.SetForMiner();
            shopinfo.SetUpShopIndfo(GameFont, DiceMinerMessage);
        }

        public void UpdateMinerInfo(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            // A tap this frame adds an extra update with a step of 100 before the normal one,
            // moving the box much further along than one frame's time would.
            if (MultiTouchTapArray[0].X > 0)
            {
                shopinfo.UpdateInfo(100);
            }
            shopinfo.UpdateInfo(DeltaTime);
        }

        public void DrawMinerInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            shopinfo.DrawInfo(GameFont, pointspritebatch, HUDSheet, Offset);
        }

    }
}
