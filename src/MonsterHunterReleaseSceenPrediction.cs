/*
 * Keeps, for each monster box, a short queue of upcoming random indices into that box's contents.
 * A new queue is filled with three values, each from 0 up to one below the box's entry count.
 * Moving it drops the front value and appends a fresh one, so the length stays at three.
 * SetUpNewList builds the array of box data, then replaces the player's static prediction list
 * with one queue per box, in array order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PrilaTro.MonsterHunter;
namespace PrilaTro
{
    [Serializable]
    class MonsterHunterReleaseSceenPrediction
    {
        /// <summary>
        /// For a box of 5 entries each value lies in 0 to 4; index 0 is the next one to be used.
        /// </summary>
        public List<int> TheFuture;
        public MonsterHunterReleaseSceenPrediction() { }
        static internal int LengthOfFuture = 3;
        public void SetUpNewFuture(int NumberOfEntriesInBox)
        {
            TheFuture = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                TheFuture.Add(Game1.Rnd.Next(0, NumberOfEntriesInBox));
            }
        }

        public void MoveTheFuture(int NumberOfEntriesInBox)
        {
            // Removes from the front and appends at the back, so the queue keeps its length;
            // calling this before SetUpNewFuture leaves TheFuture null.
            TheFuture.RemoveAt(0);
            TheFuture.Add(Game1.Rnd.Next(0, NumberOfEntriesInBox));
        }

        static internal void SetUpNewList()
        {
            // The box array must exist before its lengths are read below.
            MonsterBoxDataArrayHolder.SetUpArray();
            Player.monsterhunterpredictions = new List<MonsterHunterReleaseSceenPrediction>();
            // Prediction i belongs to boxcontntsarray[i], so the two lists share indices.
            for (int i = 0; i < MonsterBoxDataArrayHolder.boxcontntsarray.Length; i++)
            {
                MonsterHunterReleaseSceenPrediction newpred = new MonsterHunterReleaseSceenPrediction();
                newpred.SetUpNewFuture(MonsterBoxDataArrayHolder.boxcontntsarray[i].ArrayOfMonstersInsideBox.Length);
                Player.monsterhunterpredictions.Add(newpred);
            }
        }
    }
}
