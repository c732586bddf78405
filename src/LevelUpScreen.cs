/*
 * Keeps a per-portrait count of levels gained and a skip flag for the level-up screen;
 * IncreaseLevel clears the flag and adds to one portrait's slot.
 */
using System;
using System.CodeDom;

namespace PrilaTro
{
    internal class LevelUpScreen
    {
        private int[] LevelsGainedByPortraitID;
        public bool LevelUpScreenShouldBeSkipped = true;

        public LevelUpScreen(PartyPortraits partyportraits)
        {
            LevelUpScreenShouldBeSkipped = true;
            LevelsGainedByPortraitID = new int[partyportraits.LocationObjects.Length];
            for (int i = 0; i < LevelsGainedByPortraitID.Length; i++)
            {
                LevelsGainedByPortraitID[i] = -1;
            }

        }

        public void IncreaseLevel(int Index, int NumberOfLevelsEarned)
        {
            LevelUpScreenShouldBeSkipped = false;
            // Index must be below the portrait count given to the constructor; from the starting
            // -1, earning 2 levels stores 1.
            LevelsGainedByPortraitID[Index] += NumberOfLevelsEarned;
        }

        public void SetUpLevelUpScreen()
        {
        }
    }

}
