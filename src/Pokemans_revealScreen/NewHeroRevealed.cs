/*
 * Scans every locked hero and asks CharactersUnlockedCalculator whether the player now meets that
 * hero's unlock condition. Matching indices go into a static list, which the reveal screen
 * controller then walks through.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.Pokemans_revealScreen
{
    class NewHeroRevealed
    {

        internal static bool ReadyToDisplayScreen;
        internal static List<int> heroIndexesToBeUnlocked;

        public NewHeroRevealed()
        {

        }


        internal static bool CheckForNewHeroUnlocked(Player localplayer)
        {

            bool herounlocked = false;
            // The list is rebuilt on every call, so it holds only the result of the latest scan.
            heroIndexesToBeUnlocked = new List<int>();

            bool UnusedBool = false;

              for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                        {
                            if (!localplayer.heroes[i].IsUnlocked)
                            {

                                //check if this hero should be unlocked
                                float UnusedFloat;
                                bool shouldbeUnlocked;

                                // Only shouldbeUnlocked is used; the other outputs are discarded.
                                CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(i, localplayer, out UnusedBool, out UnusedFloat, false, out shouldbeUnlocked);

                                if (shouldbeUnlocked)
                                {
                                    // This method only ever sets this flag to true and never
                                    // clears it.
                                    ReadyToDisplayScreen = true;
                                    
                                        herounlocked = true;
                                        heroIndexesToBeUnlocked.Add(i);
                                }
                            }
                        }
              return herounlocked;


        }
    }
}
