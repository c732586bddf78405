/*
 * Keeps the stack of dice rolled so far and lays each new die out in a grid. The stack is settled
 * either by paying coins or by scattering it when a one is rolled. Reset must run before
 * AddNewDice, UpdateRiskyDice or DrawRiskyDice, because the list is only created there. The static
 * count is shared with RiskyDice, which reads it in CreateDrop to pick its tint.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyDice
{
    class RiskyDiceController
    {

        List<RiskyDice> riskydice;
        static Vector2 StartingPosition = new Vector2(25, 479);
        internal static int NumberOFRiskyDice;
        internal static bool SpawnWithVelocityToMonster = false;

        public void Reset()
        {
            NumberOFRiskyDice = 0;
            riskydice = new List<RiskyDice>();
        }

        public void SpawnCoins(Game1 Game1Instance)
        {
            if (!Game1.Feature_RiskyDiceDisabled)
            {
                Game1.QuestTracker.questtracker.RiskyDiceRolled(NumberOFRiskyDice);



                // Each die pays count/5 + 1 coins; for example, 12 dice give 3 coins apiece, 36 in
                // all.
                int NumberOfCoins = NumberOFRiskyDice/5;
                NumberOfCoins += 1;

                // The flag is true only while these coins are being spawned and is cleared
                // straight after the loop.
                Coins.RiskyDiceSpawn = true;
                foreach (RiskyDice CurrentRiskyDice in riskydice)
                {
                       // Coins appear 20 units above each die, converted from input coordinates to
                       // world coordinates.
                       Game1Instance.SpawnGameCoinsWithValues(NumberOfCoins, Game1.TranslateInputToWorldOffsetandScale(CurrentRiskyDice.vLocation + new Vector2(0,-20)), null);
                }
                Coins.RiskyDiceSpawn = false;
            }

            // Reset runs even when the feature is off, so the stack is always emptied after this
            // call.
            Reset();
        }


    public void AddNewDice()
        {
            int NumberOfRowsInAColoum = 15;

            RiskyDice NewDrop = new RiskyDice();
            // Each column holds 15 dice; die 17 goes in column 1, row 2, which is 8 units right
            // and 2 × scale 2 × height 11 = 44 units up from the start.
            int CurrentColoum = NumberOFRiskyDice / NumberOfRowsInAColoum;
            NewDrop.CreateDrop(StartingPosition + new Vector2(0 + 8 * CurrentColoum, -(NumberOFRiskyDice - CurrentColoum * NumberOfRowsInAColoum) * NewDrop.scale * NewDrop.DrawRect.Height));
            riskydice.Add(NewDrop);

            NumberOFRiskyDice++;
        }

        public void RolledAOne()
        {

            foreach (RiskyDice CurrentRiskyDice in riskydice)
            {
                CurrentRiskyDice.RolledOne();
            }
            // The count and list are emptied after every die has begun its fall, so the next roll
            // starts a fresh stack.
            NumberOFRiskyDice = 0;
            riskydice = new List<RiskyDice>();
        }

        public void UpdateRiskyDice(float DeltaTime)
        {
            foreach (RiskyDice CurrentRiskyDice in riskydice)
            {
                CurrentRiskyDice.UpdateDrop(DeltaTime);
            }
        }


        public void DrawRiskyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (!Game1.Feature_RiskyDiceDisabled)
            {
                foreach (RiskyDice CurrentRiskyDice in riskydice)
                {
                    CurrentRiskyDice.DrawRiskyDice(pointspritebatch, SpriteSheet);
                }

            }
        }

    }
}
