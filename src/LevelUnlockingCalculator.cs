/*
 * Decides which world-map areas and level buttons are open, using per-area completed and unlocked
 * counts in Player's static arrays, indexed through GetWorldZoneToInt. GetAreaLocked and
 * CheckForAreaLocked compare other areas' completion counts against thresholds. When an area first
 * opens, they store its first unlocked level and set WorldMapReveal flags. After a win,
 * CheckLevelsAttempted and CheckUnlockedLevels raise the counts, and normal play stops unlocking
 * at level 7. GetLevelButtonsCountForWorldMapZone turns the counts into button and locked-button
 * numbers, and adds levels 8 to 10 one at a time as goals from CheckCustmLevelRequirementsUnlocks
 * are met. CheckSpecialSpecialLevelLockedRequirements supplies the objective text and ButtonResult
 * for a locked button.
 */
using System.CodeDom;

namespace PrilaTro
{
    internal static class LevelUnlockingCalculator
    {
        /// <summary>
        /// When true, GetAreaLocked returns false straight away, so every area reports open and
        /// none of the first-visit unlock or reveal side effects run.
        /// </summary>
        internal static bool DebugOverrideLevelUnlocks = false;  // THIS CAN NEVER BE TRUE WHEN YOU CHECK IN!!!!

        private static int LevelsInNearbyByVillage = 10;
        private static int LevelsInValleyOfTombs = 10;
        private static int LevelsInForestOfTrees = 10;
        private static int LevelsInLake = 10;
        private static int LevelsInCavesOfHotFire = 10;


        private static int LockedLevelsInNearbyByVillage = 3;
        private static int LockedLevelsInValleyOfTombs = 3;
        private static int LockedLevelsInForestOfTrees = 3;
        private static int LockedLevelsInLake = 3;
        private static int LockedLevelsInCavesOfHotFire = 3;

        /// <summary>
        /// Goal kinds for levels above 7. GetStat reads a statistic for five of them, and
        /// GetObjectivePercentAndStrings builds text for the same five. Any other kind counts as 0
        /// progress with empty text, so CheckCustmLevelRequirementsUnlocks never reports it met.
        /// </summary>
        public enum SpecialLevelType
        {
            Gate,
            Objective,
            RollThisManyDice,
            PlayThisManyMultiPlayerGames,
            PlayOnThisManyDifferentDays,
            CollectThisManyTrophyDice,
            CaptureThisManyMonsters,
            SeeThisManyMonsters,
            BeatPreviousLevel,
            CompleteThisManyQuests,
            None
        }

        /// <summary>
        /// Returns true while the area is still locked. line1 falls back to "???" because
        /// GetAreaLocked never fills either line, so the caller always sees that placeholder.
        /// </summary>
        public static bool GetLockedAreaStrings(out string line1, out string line2, WorldMapZone zone)
        {
            line1 = string.Empty;
            line2 = string.Empty;
            bool DebugLocked = true;
            DebugLocked = GetAreaLocked(out line1, out line2, zone);
            if (line1 == string.Empty)
            {
                line1 = "???";
            }
            return DebugLocked;
        }



        /// <summary>
        /// Returns true while the area is locked and false once it is open. Calling it can also
        /// write progress and start the new-area reveal, so it is not a pure query.
        /// </summary>
        public static bool GetAreaLocked(out string Line1, out string line2, WorldMapZone mapzone)
        {
            bool bResult = true;
            Line1 = string.Empty;
            line2 = string.Empty;
            if (DebugOverrideLevelUnlocks)
            {
                bResult = false; return bResult;
            }

            // Each case tests completion counts held in other areas' slots. A zone with no case,
            // such as DailyDungeon, keeps bResult true and reports locked.
            switch (mapzone)
            {
                case WorldMapZone.NearbyVillage:
                    bResult = false;
                    // The village is always open, and its unlocked count is raised from 0 to 1 so
                    // its first level button is playable.
                    if (Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] == 0)
                        Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] = 1;
                    break;
                case WorldMapZone.Arena:
                    // Arena opens once slot 1 (the ValleyofTombs slot, per CheckForAreaLocked) has
                    // 6 completed levels.
                    if (Player.CompletedLevelsPerArea[1] >= 6)
                    {
                        bResult = false;
                        // The reveal fires only at exactly 6 completions: a count past 6,
                        // AlreadyShowedArena, ArenaHasBeenRevealed or any multiplayer game played
                        // each block it. No unlocked count is written for Arena, whose
                        // GetWorldZoneToInt value is -1.
                        if (Player.CompletedLevelsPerArea[1] == 6 && !PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AlreadyShowedArena && Player.Stat_AllTime_MultiplayerGamesPlayed == 0 && !Player.ArenaHasBeenRevealed)
                        {
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = -1;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AlreadyShowedArena = true;
                        }
                    }
                    break;
                case WorldMapZone.ValleyofTombs:
                    // ValleyofTombs opens at 7 completed levels in slot 0. It gets its first
                    // unlocked level here but no reveal flags.
                    if (Player.CompletedLevelsPerArea[0] >= 7)
                    {
                        bResult = false;
                        if (Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] == 0)
                            Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] = 1;
                    }
                    break;
                case WorldMapZone.CavesofHotFire:
                    // Caves of Hot Fire opens at 7 completed in slot 1. An unlocked count of 0
                    // marks the first opening, and setting it to 1 in the same step makes the
                    // reveal fire only once.
                    if (Player.CompletedLevelsPerArea[1] >= 7)
                    {
                        bResult = false;
                        if (Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] == 0)
                        {
                            Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] = 1;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 2;
                        }
                    }
                    break;
                case WorldMapZone.ForestofTrees:
                    // Forest opens after only 2 completed levels in slot 2, with the same
                    // once-only reveal keyed on its unlocked count.
                    if (Player.CompletedLevelsPerArea[2] >= 2)
                    {
                        bResult = false;
                        if (Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] == 0)
                        {
                            Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] = 1;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 4;
                        }
                    }
                    break;
                case WorldMapZone.Lake:
                    // Lake opens after 2 completed levels in slot 3, again revealed once through
                    // its unlocked count going from 0 to 1.
                    if (Player.CompletedLevelsPerArea[3] >= 2)
                    {
                        bResult = false;
                        if (Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] == 0)
                        {
                            Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] = 1;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 5;
                        }
                    }
                    break;
                case WorldMapZone.MonsterIsland:
                    // Needs the feature switch off and 4 completions in slot 1. No unlock count or
                    // reveal flag is written here.
                    if (!Game1.Feature_MonsterIslandDisabled && Player.CompletedLevelsPerArea[1] >= 4)
                    {
                        bResult = false;
                    }
                    break;
                case WorldMapZone.RiskyTower:
                    bool AlwaysOpenTower = false;
                    // AlwaysOpenTower is a local false, so only the five-slot test decides. Slots
                    // 0 to 4 must each reach 7; for example counts 7,7,7,7,6 keep the tower
                    // locked.
                    if (AlwaysOpenTower
                        || (Player.CompletedLevelsPerArea[0] >= 7 && Player.CompletedLevelsPerArea[1] >= 7
                        && Player.CompletedLevelsPerArea[2] >= 7 && Player.CompletedLevelsPerArea[3] >= 7
                        && Player.CompletedLevelsPerArea[4] >= 7))
                    {
                        bResult = false;
                        // Player.RiskyTowerRevealed is not set in this method, so while it stays
                        // false every call writes the unlocked count and raises the reveal flags
                        // again.
                        if (!Player.RiskyTowerRevealed)
                        {
                            Player.UnlockedLevelsPerArea[GetWorldZoneToInt(mapzone)] = 1;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
                            PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 6;
                        }
                    }
                    break;
                default:
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Same result as GetAreaLocked (true means locked) and, for the four story areas, makes
        /// sure at least one level is unlocked. The hard-coded indices 1 to 4 must stay in step
        /// with GetWorldZoneToInt.
        /// </summary>
        public static bool CheckForAreaLocked(WorldMapZone mapzone, Player localplayer)
        {
            bool bResult = true;
            // NearbyVillage is reported open without touching progress. Every other listed zone
            // defers to GetAreaLocked, including its side effects. Unlisted zones report locked.
            switch (mapzone)
            {
                case WorldMapZone.NearbyVillage:
                    bResult = false;
                    break;
                case WorldMapZone.ValleyofTombs:
                    string LockedLvlUnlockLines1, LockedLvlUnlockLines2;
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    if (!bResult && Player.UnlockedLevelsPerArea[1] == 0)
                        Player.UnlockedLevelsPerArea[1] = 1;
                    break;
                case WorldMapZone.CavesofHotFire:
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    if (!bResult && Player.UnlockedLevelsPerArea[2] == 0)
                        Player.UnlockedLevelsPerArea[2] = 1;
                    break;
                case WorldMapZone.ForestofTrees:
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    if (!bResult && Player.UnlockedLevelsPerArea[3] == 0)
                        Player.UnlockedLevelsPerArea[3] = 1;
                    break;
                case WorldMapZone.Lake:
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    if (!bResult && Player.UnlockedLevelsPerArea[4] == 0)
                        Player.UnlockedLevelsPerArea[4] = 1;
                    break;
                case WorldMapZone.RiskyTower:
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    break;
                case WorldMapZone.Arena:
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    break;
                case WorldMapZone.MonsterIsland:
                    bResult = GetAreaLocked(out LockedLvlUnlockLines1, out LockedLvlUnlockLines2, mapzone);
                    break;
                default:
                    break;
            }
            return bResult;
        }



        /// <summary>
        /// Playable count is the button count minus the trailing locked buttons. For example, 3
        /// unlocked levels after the village has 2 completions gives 7 buttons, 4 of them locked,
        /// so 3 playable. This call can also raise an area's unlocked count through
        /// GetLevelButtonsCountForWorldMapZone.
        /// </summary>
        internal static int GetNumberOfPlayableLevelsForZone(WorldMapZone zone, Player localplayer)
        {
            int LockedLevelsAmount;
            int PlayableLevels = LevelUnlockingCalculator.GetLevelButtonsCountForWorldMapZone(zone, out LockedLevelsAmount, localplayer);
            return PlayableLevels - LockedLevelsAmount;
        }

        /// <summary>
        /// Returns how many level buttons a zone shows, and through NumberOfLockedLevelsAtEnd how
        /// many of the last ones are locked. DailyDungeon, Arena and RiskyTower have fixed counts.
        /// Story areas use their unlocked count, padded to 7 once slot 0 has 2 completions, and
        /// grow past 7 only after Lake, Forest and Caves each reach 7.
        /// </summary>
        internal static int GetLevelButtonsCountForWorldMapZone(WorldMapZone zone, out int NumberOfLockedLevelsAtEnd, Player localplayer)
        {
            int count = -1;
            NumberOfLockedLevelsAtEnd = 0;


            if (zone == WorldMapZone.DailyDungeon)
            {
                count = 1;
            }
            else if (zone == WorldMapZone.Arena)
            {
                // Arena always has two buttons, with none locked.
                count = 2;
            }
            else if (zone == WorldMapZone.RiskyTower)
            {
                count = 1;
                // RiskyTower shows a second button only once Player.RiskyTowerFlagPosition is
                // above 0.
                if (Player.RiskyTowerFlagPosition > 0)
                {
                    count = 2;
                }
            }
            else
            {
                // Any zone other than the three above starts from its unlocked count, read through
                // GetWorldZoneToInt.
                count = Player.UnlockedLevelsPerArea[GetWorldZoneToInt(zone)];

                // Until slot 0 has 2 completed levels, no locked buttons are padded on, so only
                // unlocked levels show.
                if (Player.CompletedLevelsPerArea[0] >= 2)
                {

                    // Pads the row to 7 buttons; for example, 3 unlocked gives count 7 with 4
                    // locked at the end.
                    if (count < 7)
                    {
                        NumberOfLockedLevelsAtEnd = 7 - count;
                        count = 7;
                    }
                    else
                    {
                        // Levels past 7 are offered only once Lake, Forest and Caves each have 7
                        // completed. Otherwise count stays at the unlocked number with none
                        // locked.
                        if (Player.CompletedLevelsPerArea[GetWorldZoneToInt(WorldMapZone.Lake)] >= 7
                            && Player.CompletedLevelsPerArea[GetWorldZoneToInt(WorldMapZone.ForestofTrees)] >= 7
                            && Player.CompletedLevelsPerArea[GetWorldZoneToInt(WorldMapZone.CavesofHotFire)] >= 7)
                        {
                            float Results = 0f;
                            int gateval = 0;
                            LevelUnlockingCalculator.SpecialLevelType GoalT = LevelUnlockingCalculator.SpecialLevelType.None;
                            // Checks the goal for the next level, unlocked + 1.
                            // CheckCustmLevelRequirementsUnlocks reads its goal from
                            // WorldMap.ActiveAreainWorldMap rather than from zone, so the result
                            // belongs to zone only when zone is the active area.
                            bool UnlockMoreLevels = LevelUnlockingCalculator.CheckCustmLevelRequirementsUnlocks(localplayer, Player.UnlockedLevelsPerArea[GetWorldZoneToInt(zone)] + 1, out Results, out gateval, out GoalT);
                            if (UnlockMoreLevels)
                            {
                                // Meeting a goal writes progress one level per call. With 7
                                // unlocked and the goals for 8 and 9 both met, level 8 unlocks now
                                // and level 9 on a later call.
                                Player.UnlockedLevelsPerArea[GetWorldZoneToInt(zone)]++;
                                count++;
                            }

                            // Re-reading from the array makes count match the stored value whether
                            // or not the increment ran.
                            count = Player.UnlockedLevelsPerArea[GetWorldZoneToInt(zone)];


                            // Below 10, one locked button follows the open ones. For example, 8
                            // unlocked gives 9 buttons with 1 locked, while 10 unlocked gives 10
                            // buttons with none locked.
                            if (count < 10)
                            {
                                NumberOfLockedLevelsAtEnd = 1;
                                count++;
                            }

                            return count;
                        }

                    }
                }
            }

            return count;
        }



        /// <summary>
        /// Maps a zone to its index in the per-area progress arrays: the enum value itself, except
        /// RiskyTower gives 5, MonsterIsland gives 8 and Arena gives -1. Callers that index with
        /// the result must handle -1 first, as DoesThisZoneHaveANewLevel does.
        /// </summary>
        internal static int GetWorldZoneToInt(WorldMapZone zone)
        {
            int zonetoint = (int)zone;
            if (zone == WorldMapZone.RiskyTower)
                zonetoint = 5;

            if (zone == WorldMapZone.Arena || zone == WorldMapZone.Arena)
                zonetoint = -1;
            if (zone == WorldMapZone.MonsterIsland)
                zonetoint = 8;

            return zonetoint;
        }

        /// <summary>
        /// Reports whether a zone has an unlocked level not yet completed; for example, 4 unlocked
        /// and 3 completed gives true. A null CompletedLevelsPerArea gives false.
        /// </summary>
        internal static bool DoesThisZoneHaveANewLevel(bool IfLevelsTriedAlready_StillReturnTrue, WorldMapZone zone, Player localplayer)
        {
            bool newlevel = false;

            if (Player.CompletedLevelsPerArea != null)
            {
                int CompletionIndex = GetWorldZoneToInt(zone);

                // Arena's -1 would be out of range as an index, so Arena skips the count
                // comparison and is judged only by the multiplayer test below.
                if (CompletionIndex == -1)
                {
                    CompletionIndex = 0;
                }
                else if (Player.CompletedLevelsPerArea[CompletionIndex] < Player.UnlockedLevelsPerArea[CompletionIndex])
                    newlevel = true;


                // Arena counts as new until at least one multiplayer game has been played.
                if (zone == WorldMapZone.Arena && Player.Stat_AllTime_MultiplayerGamesPlayed < 1)
                    newlevel = true;
            }
            return newlevel;
        }

        /// <summary>
        /// Records a first-time completion outside PVP. The comparison and the stored value both
        /// subtract ActiveLevelAreaModifier, so they use the same numbering.
        /// </summary>
        internal static bool CheckLevelsAttempted(Player localplayer, int ActiveLevelThatWasJustCompleted)
        {
            bool wasfinished = false;
            // During PVP nothing is recorded and false is returned.
            if (!Game1.PVP_Active)
            {
                // The area comes from the map, not a parameter, so this must run while
                // WorldMap.ActiveAreainWorldMap still names the area just played.
                int CompletionIndex = GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap);

                // mark the level as completed if it's the first time through
                if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier > Player.CompletedLevelsPerArea[CompletionIndex])
                {
                    Player.CompletedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);
                    wasfinished = true;
                }
            }

            return wasfinished;
        }

        /// <summary>
        /// Raises the active area's completed and unlocked counts after a win; neither count ever
        /// drops here. LevelsPlayed, which GetStat uses for CompleteThisManyQuests, rises on every
        /// call.
        /// </summary>
        internal static void CheckUnlockedLevels(Player localplayer, int ActiveLevelThatWasJustCompleted)
        {
            int CompletionIndex = GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap);
            Player.LevelsPlayed++;

            // The zone with enum value 0 uses the level number as given, without subtracting
            // ActiveLevelAreaModifier as the other branches do.
            if ((int)WorldMap.ActiveAreainWorldMap == 0)
            {
                if (Player.CompletedLevelsPerArea[0] < ActiveLevelThatWasJustCompleted)
                    Player.CompletedLevelsPerArea[0] = (byte)ActiveLevelThatWasJustCompleted;

                // Completing level n unlocks n + 1 only while n is below 7, so this path caps
                // unlocks at 7: level 6 unlocks 7, and level 7 unlocks nothing. Levels 8 to 10
                // come from the goal check in GetLevelButtonsCountForWorldMapZone.
                if (ActiveLevelThatWasJustCompleted < 7 && Player.UnlockedLevelsPerArea[0] < ActiveLevelThatWasJustCompleted + 1)
                    Player.UnlockedLevelsPerArea[0] = (byte)(ActiveLevelThatWasJustCompleted + 1);
            }

            else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                // The four story branches apply the same rule to the adjusted level, the level
                // minus ActiveLevelAreaModifier. Zones without a branch, such as Arena or
                // RiskyTower, only get the LevelsPlayed increment.
                if (Player.CompletedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier)
                    Player.CompletedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);

                if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7 && Player.UnlockedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1)
                    Player.UnlockedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1);
            }
            else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
            {
                if (Player.CompletedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier)
                    Player.CompletedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);

                if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7 && Player.UnlockedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1)
                    Player.UnlockedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1);
            }
            else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
            {
                if (Player.CompletedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier)
                    Player.CompletedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);

                if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7 && Player.UnlockedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1)
                    Player.UnlockedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1);
            }

            else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
            {
                if (Player.CompletedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier)
                    Player.CompletedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);

                if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7 && Player.UnlockedLevelsPerArea[CompletionIndex] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1)
                    Player.UnlockedLevelsPerArea[CompletionIndex] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier + 1);
            }
        }


        /// <summary>
        /// Tells whether the goal for LevelToCheck (8, 9 or 10) in the active area is met, which is
        /// when the current statistic divided by the gate reaches 1. It also outputs the clamped
        /// ratio, the gate and the goal type for the caller's text. Levels of 7 or less, levels
        /// above 10 and areas without a branch leave the gate at 0 and return false.
        /// </summary>
        internal static bool CheckCustmLevelRequirementsUnlocks(Player localplayer, int LevelToCheck, out float PercentageZero_to_one, out int GateValue, out LevelUnlockingCalculator.SpecialLevelType _GoaltTypeForThisUnlock)
        {
            bool NeedsToShowALockedLevelButton = true;
            PercentageZero_to_one = 0;
            int LevelValueToCompareTo = 0;
            float CurrentGoalValue = 0;
            SpecialLevelType GoalTypeForThisUnlock = SpecialLevelType.None;


            // Each branch takes one goal type per area and a separate gate count per level. The
            // goal type is set for any level, so it is output even when no gate applies.
            if ((int)WorldMap.ActiveAreainWorldMap == 0)
            {
                GoalTypeForThisUnlock = PrilaTro.GameBalancig_LevelUnlockGoals.NearbyVillageGoalType;
                if (LevelToCheck > 7)
                {
                    NeedsToShowALockedLevelButton = true;


                    if (LevelToCheck == 8)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.NearbyVillageGoal_Level8Count;
                    }
                    else if (LevelToCheck == 9)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.NearbyVillageGoal_Level9Count;
                    }
                    else if (LevelToCheck == 10)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.NearbyVillageGoal_Level10Count;
                    }

                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.ValleyofTombs)
            {
                GoalTypeForThisUnlock = PrilaTro.GameBalancig_LevelUnlockGoals.ValleyOfTheTombsGoalType;
                if (LevelToCheck > 7)
                {
                    NeedsToShowALockedLevelButton = true;


                    if (LevelToCheck == 8)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.ValleyOfTheTombs_Level8Count;
                    }
                    else if (LevelToCheck == 9)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.ValleyOfTheTombs_Level9Count;
                    }
                    else if (LevelToCheck == 10)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.ValleyOfTheTombs_Level10Count;
                    }

                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.CavesofHotFire)
            {
                GoalTypeForThisUnlock = PrilaTro.GameBalancig_LevelUnlockGoals.CavesOfHotFireGoalType;
                if (LevelToCheck > 7)
                {
                    NeedsToShowALockedLevelButton = true;


                    if (LevelToCheck == 8)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.CavesOfHotFire_Level8Count;
                    }
                    else if (LevelToCheck == 9)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.CavesOfHotFire_Level9Count;
                    }
                    else if (LevelToCheck == 10)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.CavesOfHotFire_Level10Count;
                    }

                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.ForestofTrees)
            {
                GoalTypeForThisUnlock = PrilaTro.GameBalancig_LevelUnlockGoals.ForestOfTreesGoalType;
                if (LevelToCheck > 7)
                {
                    NeedsToShowALockedLevelButton = true;


                    if (LevelToCheck == 8)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.ForestOfTrees_Level8Count;
                    }
                    else if (LevelToCheck == 9)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.ForestOfTrees_Level9Count;
                    }
                    else if (LevelToCheck == 10)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.ForestOfTrees_Level10Count;
                    }

                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.Lake)
            {
                GoalTypeForThisUnlock = PrilaTro.GameBalancig_LevelUnlockGoals.LakeSideGoalType;
                if (LevelToCheck > 7)
                {
                    NeedsToShowALockedLevelButton = true;


                    if (LevelToCheck == 8)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.LakeSide_Level8Count;
                    }
                    else if (LevelToCheck == 9)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.LakeSide_Level9Count;
                    }
                    else if (LevelToCheck == 10)
                    {
                        LevelValueToCompareTo = GameBalancig_LevelUnlockGoals.LakeSide_Level10Count;
                    }

                }
            }
            // GetStat runs on every call; with goal None it returns 0.
            CurrentGoalValue = GetStat(GoalTypeForThisUnlock, localplayer);
            GateValue = LevelValueToCompareTo;

            // A zero gate skips the division and leaves the ratio at 0. For example, gate 50 with
            // stat 25 gives 0.5 and false, while stat 60 gives 1.2, clamped to 1, and true.
            if (LevelValueToCompareTo > 0)
                PercentageZero_to_one = CurrentGoalValue / LevelValueToCompareTo;
            PercentageZero_to_one = Microsoft.Xna.Framework.MathHelper.Clamp(PercentageZero_to_one, 0, 1);

            _GoaltTypeForThisUnlock = GoalTypeForThisUnlock;

            // Only the ratio decides the result, so reaching the gate exactly (ratio 1) counts as
            // met.
            if (PercentageZero_to_one >= 1)
                NeedsToShowALockedLevelButton = true;
            else
                NeedsToShowALockedLevelButton = false;

            return NeedsToShowALockedLevelButton;
        }

        /// <summary>
        /// Reads the live statistic for a goal type. RollThisManyDice reads it from localplayer,
        /// the others from Player's static members, and unlisted types return 0.
        /// </summary>
        static float GetStat(SpecialLevelType GoaltTypeForThisUnlock, Player localplayer)
        {
            float CurrentGoalValue = 0;
            switch (GoaltTypeForThisUnlock)
            {
                case SpecialLevelType.CaptureThisManyMonsters:
                    CurrentGoalValue = Player.MonstersCaught_AllTimeCount;
                    break;
                case SpecialLevelType.CompleteThisManyQuests:
                    // This is the counter that CheckUnlockedLevels raises by one on each call.
                    CurrentGoalValue = Player.LevelsPlayed;
                    break;
                case SpecialLevelType.PlayOnThisManyDifferentDays:
                    CurrentGoalValue = Player.Stat_UniqueDaysLoggedIn;
                    break;
                case SpecialLevelType.RollThisManyDice:
                    CurrentGoalValue = localplayer.Stat_TotalDiceRolled;
                    break;
                case SpecialLevelType.CollectThisManyTrophyDice:
                    CurrentGoalValue = Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers;
                    break;
                default: break;
            }
            return CurrentGoalValue;

        }

        /// <summary>
        /// Gives a level button's locked state, objective text and ButtonResult for the active
        /// area. Levels below 8 never report locked here; they only get text. Levels 8 and up
        /// return true with StartLevel_SpecialLocked while their goal is unmet, and false with
        /// StartLevel_Special_GateUnlocked once it is met. Areas without a branch return false,
        /// empty text and ButtonResult.None.
        /// </summary>
        public static bool CheckSpecialSpecialLevelLockedRequirements(int LevelIndexTocheck, Player localplayer, out float PercentageComplete, out string LevelObjectiveText, out ButtonResult btnresult)
        {
            bool NeedsToShowALockedLevelButton = false;
            PercentageComplete = 1; // make this a 1 to avoid a 0 percent opening level bug
            LevelObjectiveText = string.Empty;
            btnresult = ButtonResult.None;

            SpecialLevelType GoaltTypeForThisUnlock = SpecialLevelType.None;
            int GateValue = 0;

            if ((int)WorldMap.ActiveAreainWorldMap == 0)
            {
                if (LevelIndexTocheck == 1)
                {
                    LevelObjectiveText = AllGameText.LevelUnlockCalc_BattleSchool;
                }
                if (LevelIndexTocheck != 1
                    && LevelIndexTocheck < 8)
                {
                    // For levels 2 to 7, the level two past the completed count gets
                    // CompletePreviousLevels text and every other level gets Locked. For example,
                    // with 3 completed, level 5 reads CompletePreviousLevels and level 6 reads
                    // Locked.
                    if (Player.CompletedLevelsPerArea[0] == LevelIndexTocheck - 2)
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_CompletePreviousLevels; }
                    else
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_Locked; }
                }
                else if (LevelIndexTocheck != 1)
                {
                    // Overwrites PercentageComplete with the clamped goal ratio and fills the gate
                    // and goal type used for the text below. The lock decision is then made from
                    // that ratio, not from this call's bool.
                    CheckCustmLevelRequirementsUnlocks(localplayer, LevelIndexTocheck, out PercentageComplete, out GateValue, out GoaltTypeForThisUnlock);



                    NeedsToShowALockedLevelButton = true;
                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.ValleyofTombs)
            {
                // The other story areas use the same text rule on their own completed slot,
                // without the village's level-1 case.
                if (LevelIndexTocheck < 8)
                {
                    if (Player.CompletedLevelsPerArea[1] == LevelIndexTocheck - 2)
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_CompletePreviousLevels; }
                    else
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_Locked; }
                }
                else
                {
                    CheckCustmLevelRequirementsUnlocks(localplayer, LevelIndexTocheck, out PercentageComplete, out GateValue, out GoaltTypeForThisUnlock);
                    NeedsToShowALockedLevelButton = true;
                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.CavesofHotFire)
            {
                if (LevelIndexTocheck < 8)
                {
                    if (Player.CompletedLevelsPerArea[2] == LevelIndexTocheck - 2)
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_CompletePreviousLevels; }
                    else
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_Locked; }
                }
                else
                {
                    CheckCustmLevelRequirementsUnlocks(localplayer, LevelIndexTocheck, out PercentageComplete, out GateValue, out GoaltTypeForThisUnlock);
                    NeedsToShowALockedLevelButton = true;
                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.ForestofTrees)
            {
                if (LevelIndexTocheck < 8)
                {
                    if (Player.CompletedLevelsPerArea[3] == LevelIndexTocheck - 2)
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_CompletePreviousLevels; }
                    else
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_Locked; }
                }
                else
                {
                    CheckCustmLevelRequirementsUnlocks(localplayer, LevelIndexTocheck, out PercentageComplete, out GateValue, out GoaltTypeForThisUnlock);
                    NeedsToShowALockedLevelButton = true;
                }
            }
            else if ((int)WorldMap.ActiveAreainWorldMap == (int)WorldMapZone.Lake)
            {
                if (LevelIndexTocheck < 8)
                {
                    if (Player.CompletedLevelsPerArea[4] == LevelIndexTocheck - 2)
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_CompletePreviousLevels; }
                    else
                    { LevelObjectiveText = AllGameText.LevelUnlockCalc_Locked; }
                }
                else
                {
                    CheckCustmLevelRequirementsUnlocks(localplayer, LevelIndexTocheck, out PercentageComplete, out GateValue, out GoaltTypeForThisUnlock);
                    NeedsToShowALockedLevelButton = true;
                }
            }

            // Only levels 8 and up reach this block.
            if (NeedsToShowALockedLevelButton)
            {
                string Line1 = string.Empty;
                string line2 = string.Empty;
                btnresult = ButtonResult.StartLevel_SpecialLocked;

                // A ratio of 1 means the goal is met, so the button opens as an unlocked gate and
                // false is returned.
                if (PercentageComplete >= 1)
                {
                    NeedsToShowALockedLevelButton = false;
                    btnresult = ButtonResult.StartLevel_Special_GateUnlocked;
                }
                else
                {
                    // Line1 ends with the gate number and a space, so joining line2 gives one
                    // sentence. Goal types without text leave it empty.
                    float Percentage = GetObjectivePercentAndStrings(GoaltTypeForThisUnlock, GateValue, out Line1, out line2, PercentageComplete);
                    LevelObjectiveText = Line1 + line2;// default locked string for special levels
                }
            }



            return NeedsToShowALockedLevelButton;
        }

        /// <summary>
        /// Builds the two text parts for a goal type, with the gate number at the end of the first,
        /// and returns the ratio as a whole percentage. Goal types other than the five handled
        /// leave both strings empty.
        /// </summary>
        static float GetObjectivePercentAndStrings(SpecialLevelType GoaltTypeForThisUnlock, int GateValue, out string Line1, out string line2, float Percent)
        {
            // The cast truncates: 0.999 gives 99 and 0.5 gives 50. A ratio of 1 gives 100, which
            // the next check lowers to 99 because Percent is below 100.
            int Percentage = (int)(Percent * 100); // 0 to 100
            if (Percentage == 100 && Percent < 100)
                Percentage = 99;
            Line1 = string.Empty;
            line2 = string.Empty;
            if (GoaltTypeForThisUnlock == SpecialLevelType.RollThisManyDice)
            {
                Line1 = AllGameText.UnlockCalc_DiceRolls + GateValue + " ";
                line2 = AllGameText.UnlockCalc_DiceRolls2;
            }
            else if (GoaltTypeForThisUnlock == SpecialLevelType.CollectThisManyTrophyDice)
            {
                Line1 = AllGameText.UnlockCalc_PVP_CollectTrophyDice + GateValue + " ";
                line2 = AllGameText.UnlockCalc_PVP_CollectTrophyDice2;
            }
            else if (GoaltTypeForThisUnlock == SpecialLevelType.CaptureThisManyMonsters)
            {
                Line1 = AllGameText.UnlockCalc_MoreMonsters1 + GateValue + " ";
                line2 = AllGameText.UnlockCalc_MoreMonsters2;
            }
            else if (GoaltTypeForThisUnlock == SpecialLevelType.PlayOnThisManyDifferentDays)
            {
                Line1 = AllGameText.UnlockCalc_CheckIns + GateValue + " ";
                line2 = AllGameText.UnlockCalc_CheckIns2;
            }

            if (GoaltTypeForThisUnlock == SpecialLevelType.CompleteThisManyQuests)
            {
                Line1 = AllGameText.UnlockCalc_MoreQuests1 + GateValue + " ";
                line2 = AllGameText.UnlockCalc_MoreQuests2;
            }


            return Percentage;
        }

        /// <summary>
        /// Removes a completed level from CurentlyAvailableLevels by shifting later entries left,
        /// then puts one new level number, the highest seen so far + 1, into the first emptied slot
        /// or the last slot. Entries 0 and -1 count as empty. For example, completing 3 turns
        /// [3,4,5] into [4,5,6] and [3,4,-1] into [4,5,-1]. If the level is not in the array,
        /// nothing changes.
        /// </summary>
        static void CycleLevels(Player localplayer, int ActiveLevelThatWasJustCompleted)
        {
            bool shift = false;
            bool unlockedalevelalready = false;
            int higestvalue = 0;
            // higestvalue covers only entries up to the current index, so the new number is based
            // on what was seen before the slot it fills.
            for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++)
            {
                if (localplayer.CurentlyAvailableLevels[i] > higestvalue)
                    higestvalue = localplayer.CurentlyAvailableLevels[i];


                if (localplayer.CurentlyAvailableLevels[i] == ActiveLevelThatWasJustCompleted)
                    shift = true;

                if (shift)
                {
                    if (i < localplayer.CurentlyAvailableLevels.Length - 1)
                    {
                        // A following 0 or -1 marks the end of real levels, so the current slot
                        // takes the new number instead of copying the empty marker.
                        if (localplayer.CurentlyAvailableLevels[i + 1] != -1 && localplayer.CurentlyAvailableLevels[i + 1] != 0)
                        {
                            localplayer.CurentlyAvailableLevels[i] = localplayer.CurentlyAvailableLevels[i + 1];
                        }
                        else if (!unlockedalevelalready)
                        {
                            unlockedalevelalready = true;
                            localplayer.CurentlyAvailableLevels[i] = higestvalue + 1;
                        }
                    }
                    else if (!unlockedalevelalready)
                    {
                        localplayer.CurentlyAvailableLevels[i] = higestvalue + 1;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the first free slot of CurentlyAvailableLevels. With AddLockedLevel, only a -1
        /// slot counts as free, and it becomes the locked marker 0. Otherwise a 0 or -1 slot gets
        /// the highest earlier number + 1; for example, [2,5,-1] becomes [2,5,6]. An array with no
        /// free slot is left unchanged.
        /// </summary>
        static void AddNewLevel(Player localplayer, bool AddLockedLevel)
        {
            bool unlockedalevelalready = false;
            int higestvalue = 0;
            for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++)
            {
                if (AddLockedLevel)
                {
                    if (localplayer.CurentlyAvailableLevels[i] == -1)
                    {
                        if (!unlockedalevelalready)
                        {
                            unlockedalevelalready = true;
                            localplayer.CurentlyAvailableLevels[i] = 0; // this is the locked level
                        }
                    }
                }
                else if (localplayer.CurentlyAvailableLevels[i] == 0 || localplayer.CurentlyAvailableLevels[i] == -1)
                {
                    if (!unlockedalevelalready)
                    {
                        unlockedalevelalready = true;
                        localplayer.CurentlyAvailableLevels[i] = higestvalue + 1;
                    }
                }
                else
                {
                    // Only entries before the free slot affect the number it receives.
                    if (localplayer.CurentlyAvailableLevels[i] > higestvalue)
                        higestvalue = localplayer.CurentlyAvailableLevels[i];
                }
            }
        }
    }

}
