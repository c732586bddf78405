/*
 * Builds a tilde-separated list of where a monster can be found. A boss returns one entry: the
 * boss-stage prefix plus its stage name. For other monsters, GetzoneandLevel decodes each code in
 * LevelsFoundIn into a zone, a zero-based level and an unlock state. Each entry is then shown as
 * hidden text, as a name with the required XP level, or as the plain name.
 */
namespace PrilaTro
{
    class GetMonsterLocations
    {

    


        public GetMonsterLocations()
        {

        }


        /// <summary>
        /// IsBoss is always set before returning. An empty LevelsFoundIn gives an empty string, and
        /// each non-boss entry ends with a tilde.
        /// </summary>
        internal static string GetMonsterLocationsAsString(int MonsterIndex, out bool IsBoss, Hero hero)
        {

            IsBoss = false;

            string Locations = "";

            int bossStageID;

            // need to check if this monster is supposed to be a boss, if it is, check some data which will say, which boss id it is ETC ETC TC
            if (BossData.IsThisMonsterABoss(MonsterIndex, out bossStageID))
            {
                WorldMapZone worldmapzone = WorldMapZone.Arena;
                int level = 0;

                bool LevelIsUnlocked;
                GetzoneandLevel(bossStageID, out worldmapzone, out level, out LevelIsUnlocked);

                IsBoss = true;
                Locations = AllGameText.GetMonsterLocations_BossStage + Game1.GetLevelName(level, worldmapzone);
                return Locations;
            }
            else
            {
                for (int i = 0; i < MonsterData.monstersdataobjects[MonsterIndex].LevelsFoundIn.Length; i++)
                {
                    WorldMapZone worldmapzone = WorldMapZone.Arena;
                    int level = 0;


                    bool LevelIsUnlocked;
                    GetzoneandLevel(MonsterData.monstersdataobjects[MonsterIndex].LevelsFoundIn[i], out worldmapzone, out level, out LevelIsUnlocked);


                    // Locking is checked first, so a locked level hides its name even when the XP
                    // requirement is also unmet.
                    if (!LevelIsUnlocked)
                    {
                        Locations += "???????~";
                    }
                    else if (MonsterData.monstersdataobjects[MonsterIndex].XPLevelRequiredToAppear > hero.battledata.CurrentXPLevel)
                    {
                        // Used when the hero's current XP level is below the monster's
                        // requirement. The required level is appended after the localized text and
                        // closed with a bracket.
                        Locations += Game1.GetLevelName(level, worldmapzone) + AllGameText.GetMonsterLocations_Lvl + MonsterData.monstersdataobjects[MonsterIndex].XPLevelRequiredToAppear + ")";
                        Locations += "~";
                    }
                    else
                    {
                        // A level name of "NULL" is replaced with fixed text.
                        if (Game1.GetLevelName(level, worldmapzone) != "NULL")
                        {
                            Locations += Game1.GetLevelName(level, worldmapzone);
                        }
                        else
                            Locations += "monster hunter";
                        Locations += "~";
                    }

                }
            }

            return Locations;
        }

        /// <summary>
        /// Codes pack the zone and level number as zone*100 + level number. For example, 305 gives
        /// zoneIndex 3, level 4 and ForestofTrees, and counts as unlocked only if
        /// Player.CompletedLevelsPerArea[3] is at least 5.
        /// </summary>
        internal static void GetzoneandLevel(int LevelFromMonsterData, out WorldMapZone mapzone, out int level, out bool LevelIsUnlocked)
        {

            level = (LevelFromMonsterData % 100) - 1;
            LevelIsUnlocked = true;



            int zoneIndex = LevelFromMonsterData / 100;

            if (Player.CompletedLevelsPerArea[zoneIndex] < level + 1)
            {
                LevelIsUnlocked = false;
            }
            // Zone index 0, or any index above 5 that passes the array lookup, stays
            // NearbyVillage.
            mapzone = WorldMapZone.NearbyVillage;

            if (zoneIndex == 1)
                mapzone = WorldMapZone.ValleyofTombs;
            else if (zoneIndex == 2)
                mapzone = WorldMapZone.CavesofHotFire;
            else if (zoneIndex == 3)
                mapzone = WorldMapZone.ForestofTrees;
            else if (zoneIndex == 4)
                mapzone = WorldMapZone.Lake;
            else if (zoneIndex == 5)
                mapzone = WorldMapZone.RiskyTower;

            return;
        }


    }
}
