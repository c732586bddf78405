/*
 * Works out, for each hero slot, the text describing its unlock objective and how far the local
 * player has got towards it, and can set a hero's IsUnlocked flag when that objective is met.
 * CreatePercentArray fills two parallel static arrays, one entry per real hero plus the
 * coming-soon slots, by calling GetStringAndCheckThisHeroForUnlock with unlocking enabled.
 * CheckUplockedCharacters walks only the locked heroes, with unlocking disabled. Every result is
 * computed from Player statistics and hero data read at call time, so the arrays reflect the
 * moment CreatePercentArray last ran.
 */
using System;
using System.Linq;

namespace PrilaTro
{
    static class CharactersUnlockedCalculator
    {

        /// <summary>
        /// Parallel to HeroObjectiveStrings: entry i is the progress value for hero i. It stays
        /// null until CreatePercentArray runs.
        /// </summary>
        internal static float[] HeroUnlocksPercentComplete;
        internal static string[] HeroObjectiveStrings;


        internal static void CreatePercentArray(Player localplayer)
        {
            // Both arrays are reallocated on every call, so references kept from an earlier call
            // go stale. localplayer.heroes must have at least this many entries, because the
            // coming-soon branch writes to heroes[i] for the extra slots.
            HeroUnlocksPercentComplete = new float[Game1.TotalNumberOfHeroes + CharacterSelect.NumberOfComingSoonHeroes];
            HeroObjectiveStrings = new string[Game1.TotalNumberOfHeroes + CharacterSelect.NumberOfComingSoonHeroes];

            for (int i = 0; i < HeroObjectiveStrings.Length; i++)
            {
                float PercentComplete = 0f;
                bool WasJustUnlocked = false;

                // Slots from TotalNumberOfHeroes upward are coming-soon placeholders. They get
                // fixed text and zero progress, and are forced locked whatever their saved state.
                if(i >= Game1.TotalNumberOfHeroes)
                {
                    HeroObjectiveStrings[i] = AllGameText.ComingSoon;
                    HeroUnlocksPercentComplete[i] = 0f;
                    localplayer.heroes[i].IsUnlocked = false;
                }
                else
                {
                    bool ReadyToUnlock = false;
                    // Passing true for UnlockNewCharacters means that building the display arrays
                    // also unlocks any hero whose objective is already met. WasJustUnlocked and
                    // ReadyToUnlock are discarded here.
                    HeroObjectiveStrings[i] = GetStringAndCheckThisHeroForUnlock(i, localplayer, out WasJustUnlocked, out PercentComplete, true, out ReadyToUnlock);
                    HeroUnlocksPercentComplete[i] = PercentComplete;
                }

            }

        }





        /// <summary>
        /// Visits only heroes that are still locked and passes false for UnlockNewCharacters, so
        /// the per-hero check evaluates objectives without setting IsUnlocked. Its returned string
        /// and out values are not kept.
        /// </summary>
        internal static bool CheckUplockedCharacters(Player localplayer)
        {
            bool WeHaveJustUnlockedANewCharacter = false;

            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (!localplayer.heroes[i].IsUnlocked)
                {
                    bool WasJustUnlocked = false;
                    float PercentComplete = 0f;
                    bool ReadyToUnlock;
                    GetStringAndCheckThisHeroForUnlock(i, localplayer, out WasJustUnlocked, out PercentComplete, false, out ReadyToUnlock);
                }
            } // finish for each hero

            return WeHaveJustUnlockedANewCharacter;
        }



        /// <summary>
        /// Each HeroIndex from 1 to 7 has its own independent if block; any other index, including
        /// 0, matches none and returns string.Empty with zero progress. Most blocks follow one
        /// pattern: once the threshold is met, the hero is unlocked if unlocking was requested and
        /// it is still locked, which sets WasJustUnlocked. ReadyToUnlock is then reported only if
        /// the hero is still locked afterwards, which is the case when UnlockNewCharacters is
        /// false.
        /// </summary>
        internal static string GetStringAndCheckThisHeroForUnlock(int HeroIndex, Player localplayer, out bool WasJustUnlocked, out float PercentComplete, bool UnlockNewCharacters, out bool ReadyToUnlock)
        {
            string theobjectivestring = string.Empty;
            PercentComplete = 0f;
            WasJustUnlocked = false;
            ReadyToUnlock = false;

            if (HeroIndex == 1)
            { // hero 1 is the wizard
                // The wizard objective is measured against the player-wide Player.LevelsPlayed
                // count, not against a per-hero stat.
                if (Player.LevelsPlayed >= GameBalanceStats.Wizardunlockedafterbeatingthismanylevels)
                {
                    if (!localplayer.heroes[HeroIndex].IsUnlocked && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        ReadyToUnlock = true;
                    }

                }

                theobjectivestring = AllGameText.PlayerUnlockString_1 + GameBalanceStats.Wizardunlockedafterbeatingthismanylevels + AllGameText.PlayerUnlockString_1B;
                PercentComplete = MathStuff.GetPercent(Player.LevelsPlayed, 150f);
            }


            if (HeroIndex == 2)
            { // hero 2 is the necromancer
                // Uses the player's total kill count across all heroes. For example, 2000 kills
                // meets the threshold and 1999 does not.
                if (localplayer.Stat_TotalEnemiesKilled >= 2000)
                {
                    if (!localplayer.heroes[HeroIndex].IsUnlocked && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        ReadyToUnlock = true;
                    }
                }

                theobjectivestring = AllGameText.PlayerUnlockString_2;
                PercentComplete = MathStuff.GetPercent(localplayer.Stat_TotalEnemiesKilled, 2000f);
            }


            if (HeroIndex == 3)
            { // hero 3 is the Viking


                // Viking objective: the highest MaxHealth among all pet monsters owned by any
                // hero, skipping empty pet slots whose petmonster is null. For example, pets with
                // 120 and 260 max health give 260, which meets the 250 threshold.
                int BiggestPetMOnsterHealthSoFar = 0;

                for (int i = 0; i < localplayer.heroes.Length; i++)
                {
                    for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
                    {
                        if (localplayer.heroes[i].PetMonsters[j].petmonster != null)
                        {
                            BiggestPetMOnsterHealthSoFar = Math.Max(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.MaxHealth, BiggestPetMOnsterHealthSoFar);
                        }
                    }
                }

                if (BiggestPetMOnsterHealthSoFar >= 250)
                {
                    if (!localplayer.heroes[HeroIndex].IsUnlocked && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        ReadyToUnlock = true;
                    }
                }

                theobjectivestring = AllGameText.PlayerUnlockString_3;
                PercentComplete = MathStuff.GetPercent(BiggestPetMOnsterHealthSoFar, 250f);
            }



            if (HeroIndex == 4)
            { // hero 4 is the Hunter


                // The hunter objective is tracked on the kill count of hero slot 1 (the wizard),
                // not on the player total. It stays 0 when that slot is null.
                int WizardsKillScore = 0;
                if (localplayer.heroes[1] != null)
                {
                    WizardsKillScore = localplayer.heroes[1].Stat_EnemiesKilled;
                    if (localplayer.heroes[1].Stat_EnemiesKilled >= 1000)
                    {
                        if (!localplayer.heroes[HeroIndex].IsUnlocked && UnlockNewCharacters)
                        {
                            WasJustUnlocked = true;
                            localplayer.heroes[HeroIndex].IsUnlocked = true;
                        }
                        if (!localplayer.heroes[HeroIndex].IsUnlocked)
                        {
                            ReadyToUnlock = true;
                        }
                    }
                }
                

                // While hero slot 1 is still locked, the secret variant of the text is shown
                // instead of the normal objective.
                if(localplayer.heroes[1].IsUnlocked){
                    theobjectivestring = AllGameText.PlayerUnlockString_4;
                }
                else
                {
                    theobjectivestring = AllGameText.PlayerUnlockString_4_Secret;
                }
                PercentComplete = MathStuff.GetPercent(WizardsKillScore, 1000f);
            }


            if (HeroIndex == 5)
            { // hero 5 is the thief

                // Here UnlockNewCharacters is part of the threshold test itself, so when it is
                // false nothing inside this block runs.
                if (localplayer.Stat_TotalDiceRolled >= 10000 && UnlockNewCharacters)
                {
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        ReadyToUnlock = true;
                    }
                }

                theobjectivestring = AllGameText.PlayerUnlockString_5;
                PercentComplete = MathStuff.GetPercent(localplayer.Stat_TotalDiceRolled, 10000f);
            }


            if (HeroIndex == 6)
            { // hero 6 is the soldier

                // Soldier objective: the highest current Health (not MaxHealth) in any hero's
                // battledata, skipping heroes that have no battledata. For example, heroes at 350
                // and 410 give 410, which meets the 400 threshold.
                int Highesthp = 0;
                for (int i = 0; i < localplayer.heroes.Length; i++)
                {
                    if (localplayer.heroes[i].battledata != null)
                    {
                        Highesthp = Math.Max(Highesthp, localplayer.heroes[i].battledata.Health);
                    }
                }
                if (Highesthp >= 400)
                {
                    if (!localplayer.heroes[HeroIndex].IsUnlocked && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        ReadyToUnlock = true;
                    }
                }
                else
                {
                    theobjectivestring = AllGameText.PlayerUnlockString_6;
                    PercentComplete = MathStuff.GetPercent(Highesthp, 400f);
                }

            }

            // heroindex 7, the assassin
            if (HeroIndex == 7)
            {
                // The assassin objective compares the current coin balance, so spending coins
                // lowers the reported progress again.
                if(localplayer.Coins >= 10000)
                {
                    if (!localplayer.heroes[HeroIndex].IsUnlocked && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (!localplayer.heroes[HeroIndex].IsUnlocked)
                    {
                        ReadyToUnlock = true;
                    }
                }
                else
                {
                    theobjectivestring = AllGameText.PlayerUnlockString_7;
                    PercentComplete = MathStuff.GetPercent(localplayer.Coins, 10000f);
                }
            }

            return theobjectivestring;

        }


    }
}
