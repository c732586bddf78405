/*
 * Holds the tower's four purchasable specials as static state shared across the game: a level and
 * an active flag for each item, plus the effect value each level maps to. Each Set* method maps a
 * level through a fixed table. Called with false, it caches the value for the current level;
 * called with true, it only reports the next level's value as a whole percent for shop text.
 * SetUpPercentages must be run again whenever a level or active flag changes. ResetTowerVariables
 * clears everything and reloads saved levels when a run is resumed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
    class RiskyTowerItems
    {

        internal static bool BlockActive;
        internal static int Block_Lvl;
        internal static bool MonsterMissATurnActive;
        internal static int MonsterMissATurnLevel;
        internal static float MonsterMissAturnChancePercent;
        internal static bool MassiveDamageActive;
        internal static int MassiceDamage_Lvl;
        internal static float MassiveDamagePower_PercentageOfBossStartingHealth;
        internal static bool WhiteBreezeActive;
        internal static int WhiteBreezeLevel;
        internal static int WhiteBreezeHealthValue;
        /// <summary>
        /// It starts at 0.8, but ResetTowerVariables sets it to 0, and SetBlock stores 0 while
        /// blocking is inactive.
        /// </summary>
        internal static float BlockMultiplier = 0.8f;
        internal static void ResetTowerVariables()
        {
            BlockActive = false;
            MonsterMissATurnActive = false;
            MassiveDamageActive = false;
            WhiteBreezeActive = false;
            WhiteBreezeHealthValue = 0;
            BlockMultiplier = 0;
            MonsterMissAturnChancePercent = 0;
            MassiveDamagePower_PercentageOfBossStartingHealth = 0;
            WhiteBreezeLevel = 0;
            MassiceDamage_Lvl = 0;
            MonsterMissATurnLevel = 0;
            Block_Lvl = 0;

            if (Game1.RiskyTowerResumed)
            {
                // Saved levels are read in the order Block, MassiveDamage, MissTurn, WhiteBreeze.
                // Any item with a level above 0 counts as active.
                Block_Lvl = Player.RiskyTowerFlags_LevelsForEachSpecial[0];
                MassiceDamage_Lvl = Player.RiskyTowerFlags_LevelsForEachSpecial[1];
                MonsterMissATurnLevel = Player.RiskyTowerFlags_LevelsForEachSpecial[2];
                WhiteBreezeLevel = Player.RiskyTowerFlags_LevelsForEachSpecial[3];

                if (Block_Lvl > 0)
                {
                    BlockActive = true;
                }

                if (MassiceDamage_Lvl > 0)
                {
                    MassiveDamageActive = true;
                }

                if (MonsterMissATurnLevel > 0)
                {
                    MonsterMissATurnActive = true;
                }
                if (WhiteBreezeLevel > 0)
                {
                    WhiteBreezeActive = true;
                }

                // Rebuilds the cached effect values from the restored levels; without this call
                // they would stay at 0.
                SetUpPercentages();

            }


        }

        /// <summary>
        /// Turns the stored multiplier into a percent. For example, 0.4 gives 100 - 40 = 60, and
        /// the inactive value 0 gives 100.
        /// </summary>
        internal static int GetBlockPercent()
        {
            int i = (int)(BlockMultiplier * 100);
            i = 100 - i;
            return i;
        }

        internal static void SetUpPercentages()
        {
            SetBlock(false);
            SetMissATurn(false);
            SetMassiveDamage(false);
            SetWhiteBreeze(false);
        }

        /// <summary>
        /// Returns the health value in both modes: 400, 500 or 600 for levels 1 to 3, and 700 for 4
        /// and 5. Any other level, or an inactive item read with false, gives 0.
        /// </summary>
        internal static int SetWhiteBreeze(bool GetOneAboveCurrent)
        {
            int sendback = 0;
            int checkmodifer = 0;
            if (GetOneAboveCurrent)
            {
                checkmodifer = 1;
            }
            // With false, an inactive item yields 0 whatever its level. With true, the table is
            // read even when the item is inactive, because the result describes a purchase.
            if (WhiteBreezeActive || GetOneAboveCurrent)
            {
                if (WhiteBreezeLevel + checkmodifer == 0)
                {
                    sendback = 0;
                }
                else if (WhiteBreezeLevel + checkmodifer == 1)
                {
                    sendback = 400;
                }
                else if (WhiteBreezeLevel + checkmodifer == 2)
                {
                    sendback = 500;
                }
                else if (WhiteBreezeLevel + checkmodifer == 3)
                {
                    sendback =600;
                }
                else if ((WhiteBreezeLevel + checkmodifer == 4) || (WhiteBreezeLevel + checkmodifer == 5))
                {
                    sendback = 700;
                }

            }
            if (!GetOneAboveCurrent)
            {
                WhiteBreezeHealthValue = sendback;
            }
            return sendback;
        }

        /// <summary>
        /// With true, it returns the next level's fraction as a percent: level 2 looks up level 3,
        /// gets 0.3, and returns 30. With false, it stores the fraction and returns 0.
        /// </summary>
        internal static int SetMassiveDamage(bool GetOneAboveCurrent)
        {
            int ReturnRound = 0;
            float sendback = 0;
            int checkmodifer = 0;
            if (GetOneAboveCurrent)
            {
                checkmodifer = 1;
            }
            if ((MassiveDamageActive) || (GetOneAboveCurrent))
            {
                if (MassiceDamage_Lvl + checkmodifer == 0)
                {
                    sendback = 0;
                }
                else if (MassiceDamage_Lvl + checkmodifer == 1)
                {
                    sendback = 0.1f;
                }
                else if (MassiceDamage_Lvl + checkmodifer == 2)
                {
                    sendback = 0.2f;
                }
                else if (MassiceDamage_Lvl + checkmodifer == 3)
                {
                    sendback = 0.3f;
                }
                else if ((MassiceDamage_Lvl + checkmodifer == 4) || (MassiceDamage_Lvl + checkmodifer == 5))
                {
                    sendback = 0.4f;

                }

            }
            if (!GetOneAboveCurrent)
            {
                MassiveDamagePower_PercentageOfBossStartingHealth = sendback;
            }
            else
            {
                ReturnRound = (int)(sendback * 100);
            }
            return ReturnRound;
            
        }
        /// <summary>
        /// The chance climbs 0.1, 0.2, 0.25, then 0.3 for levels 4 and 5. At level 1 the shop reads
        /// level 2 and shows 20.
        /// </summary>
        internal static int SetMissATurn(bool GetOneAboveCurrent)
        {
            int ReturnRound = 0;
            float sendback = 0;
            int checkmodifer = 0;
            if (GetOneAboveCurrent)
            {
                checkmodifer = 1;
            }
            if ((MonsterMissATurnActive)||(GetOneAboveCurrent))
            {
                if (MonsterMissATurnLevel + checkmodifer == 0)
                {
                    sendback = 0;
                }
                if (MonsterMissATurnLevel + checkmodifer == 1)
                {
                    sendback = 0.1f;
                }
                else if (MonsterMissATurnLevel + checkmodifer == 2)
                {
                    sendback = 0.2f;
                }
                else if (MonsterMissATurnLevel + checkmodifer == 3)
                {
                    sendback = 0.25f;
                }
                else if ((MonsterMissATurnLevel + checkmodifer == 4) || (MonsterMissATurnLevel + checkmodifer == 5))
                {
                    sendback = 0.3f;
                }
                
            }
            if (!GetOneAboveCurrent)
            {
                MonsterMissAturnChancePercent = sendback;
            }
            else
            {
                ReturnRound = (int)(sendback * 100);
            }
            return ReturnRound;
        }

        /// <summary>
        /// Higher levels give lower values: 0.75, 0.5, 0.4, then 0.3 for levels 4 and 5. The value
        /// is 0 when the item is inactive or the level is beyond 5.
        /// </summary>
        internal static int SetBlock(bool GetOneAboveCurrent)
        {
            int ReturnRound = 0;
            float sendback = 0;
            int checkmodifer = 0;
            if (GetOneAboveCurrent)
            {
                checkmodifer = 1;
            }
            if ((BlockActive) || (GetOneAboveCurrent))
            {
                if (Block_Lvl + checkmodifer == 0)
                {
                    sendback = 0;
                }
                else if (Block_Lvl + checkmodifer == 1)
                {
                    sendback = 0.75f;
                }
                else if (Block_Lvl + checkmodifer == 2)
                {
                    sendback = 0.5f;
                }
                else if (Block_Lvl + checkmodifer == 3)
                {
                    sendback = 0.4f;
                }
                else if ((Block_Lvl + checkmodifer == 4) || (Block_Lvl + checkmodifer == 5))
                {
                    sendback = 0.3f;
                }
               
            }


            if (!GetOneAboveCurrent)
            {
                BlockMultiplier = sendback;
            }
            else
            {
                ReturnRound = (int)(sendback * 100);
            }
            return ReturnRound;
        }
    }
}
