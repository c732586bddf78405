/*
 * Holds one column of dice for the reveal grid and animates it with a delay that grows with the
 * column's index. The stacks share one counter, passed by reference, so across all stacks only the
 * first NumberOfDiceToUpdate dice are updated. Dice are drawn from the top of the array down, so
 * index 0 ends up on top.
 */
using System;
using Microsoft.Xna.Framework; //required for xna framework
using Microsoft.Xna.Framework.Graphics; //required for xna framework
using PrilaTro;
using Ionic.Zlib;
using System.Xml.Serialization;

namespace PrilaTro.PVP_Mode.TrophyDiceProgressReveal
{
    class DiceStack
    {
        public DiceInDiceStack[] diceindicestack;

        /// <summary>
        /// Set to Index times 0.1 seconds, so column 0 starts at once, column 3 after 0.3 seconds,
        /// and so on.
        /// </summary>
        private float UpdatePause;

        public DiceStack(   float Xloc, 
                            int NumberOfDiceInThisStack,
                            int TotalDiceInStack,
                            int Index,
                            int FrozenDiceInThisStack,
                            int DiceToSkipAtStart
                            )
        {
            diceindicestack = new DiceInDiceStack[NumberOfDiceInThisStack];

            for (int i = 0; i < diceindicestack.Length; i++)
            {
                diceindicestack[i] = new DiceInDiceStack(i, new Vector2(70, 400f), Xloc, TotalDiceInStack,
                  FrozenDiceInThisStack > i);
            }

            UpdatePause = (float)Index;
            UpdatePause *= 0.1f;
        }
        public void UpdateDiceStack(float   DeltaTime, 
                                    int     NumberOfDiceToUpdate, 
                                    ref int Counter)
        {
            // The delay only counts down while the shared count is still within the limit on
            // entry, so columns past the limit stay paused.
            if (Counter <= NumberOfDiceToUpdate && UpdatePause > 0)
            {
                UpdatePause -= DeltaTime;
            }
            if (UpdatePause <= 0)
            {
                // Carries over the time the pause went past zero; a pause at -0.02 adds 0.02
                // seconds, so the first active frame loses no time.
                DeltaTime += -UpdatePause;
                UpdatePause = 0;

                for (int i = 0; i < diceindicestack.Length; i++)
                {
                    // Every die in an active stack raises the shared count, including skipped
                    // ones, so later stacks see the total so far.
                    Counter++;
                    if (Counter > NumberOfDiceToUpdate)
                    {
                        continue;
                    }
                    diceindicestack[i].UpdateDiceInStack(DeltaTime); 
                }
            }


        }
        public void DrawDiceStack(  Texture2D SpriteSheet, 
                                    SpriteBatch pointspritebatch, 
                                    Vector2 Offset)
        {
            // Drawn from the last index back to 0, so lower indices are drawn later and appear on
            // top.
            for (int i = diceindicestack.Length - 1; i > -1; i--)
            {
                diceindicestack[i].DrawDiceInStack(pointspritebatch, SpriteSheet, Offset);
            }
        }
    }
}
