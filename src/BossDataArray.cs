/*
 * Fills a static table of fifty BossData records, ten for each of five zones, which BossData
 * searches by monster name and by array position. SetUpBossDataArray must run before those
 * lookups, since they read bossDataArray directly. Each record keeps the name value AllGameText
 * holds at that moment, and bosses are matched to monster templates by comparing it with each
 * template's Name.
 */
namespace PrilaTro
{
    /// <summary>
    /// One boss for every story level (zone * 100 + level number): each zone's first boss
    /// guards its levels 1 to 5 and its second boss levels 6 to 10, growing stronger level by
    /// level.
    /// </summary>
    static class BossDataArray
    {
        /// <summary>
        /// The index is a position in the table, not a level number: index 10 holds level 101.
        /// IsThisMonsterABoss takes the first record with a matching name, so the Air Tuatara
        /// reports level 1.
        /// </summary>
        public static BossData[] bossDataArray;

        /// <summary>
        /// Each call builds a new array and new records, so later lookups see only the fresh table.
        /// </summary>
        public static void SetUpBossDataArray()
        {
            // Health climbs by 15 per record through the whole table, from 75 at level 1 to 810 at
            // level 410, and does not restart between zones (210 at level 10, then 225 at level
            // 101). Scale restarts at 4 on each zone's first level and rises by 0.2 to 5.8 on its
            // tenth. The order matters, because GetBaseMonsterIDFromBossMonster takes a position
            // in this array.
            bossDataArray = new BossData[]
            {
                new BossData(1, AllGameText.MonsterName_AirTuatara, 75, 4f),
                new BossData(2, AllGameText.MonsterName_AirTuatara, 90, 4.2f),
                new BossData(3, AllGameText.MonsterName_AirTuatara, 105, 4.4f),
                new BossData(4, AllGameText.MonsterName_AirTuatara, 120, 4.6f),
                new BossData(5, AllGameText.MonsterName_AirTuatara, 135, 4.8f),
                new BossData(6, AllGameText.MonsterName_AncientSentinal, 150, 5f),
                new BossData(7, AllGameText.MonsterName_AncientSentinal, 165, 5.2f),
                new BossData(8, AllGameText.MonsterName_AncientSentinal, 180, 5.4f),
                new BossData(9, AllGameText.MonsterName_AncientSentinal, 195, 5.6f),
                new BossData(10, AllGameText.MonsterName_AncientSentinal, 210, 5.8f),
                new BossData(101, AllGameText.MonsterName_Yellulon, 225, 4f),
                new BossData(102, AllGameText.MonsterName_Yellulon, 240, 4.2f),
                new BossData(103, AllGameText.MonsterName_Yellulon, 255, 4.4f),
                new BossData(104, AllGameText.MonsterName_Yellulon, 270, 4.6f),
                new BossData(105, AllGameText.MonsterName_Yellulon, 285, 4.8f),
                new BossData(106, AllGameText.MonsterName_GravityHook, 300, 5f),
                new BossData(107, AllGameText.MonsterName_GravityHook, 315, 5.2f),
                new BossData(108, AllGameText.MonsterName_GravityHook, 330, 5.4f),
                new BossData(109, AllGameText.MonsterName_GravityHook, 345, 5.6f),
                new BossData(110, AllGameText.MonsterName_GravityHook, 360, 5.8f),
                new BossData(201, AllGameText.MonsterName_SepticSnail, 375, 4f),
                new BossData(202, AllGameText.MonsterName_SepticSnail, 390, 4.2f),
                new BossData(203, AllGameText.MonsterName_SepticSnail, 405, 4.4f),
                new BossData(204, AllGameText.MonsterName_SepticSnail, 420, 4.6f),
                new BossData(205, AllGameText.MonsterName_SepticSnail, 435, 4.8f),
                new BossData(206, AllGameText.MonsterName_Gorgle, 450, 5f),
                new BossData(207, AllGameText.MonsterName_Gorgle, 465, 5.2f),
                new BossData(208, AllGameText.MonsterName_Gorgle, 480, 5.4f),
                new BossData(209, AllGameText.MonsterName_Gorgle, 495, 5.6f),
                new BossData(210, AllGameText.MonsterName_Gorgle, 510, 5.8f),
                new BossData(301, AllGameText.MonsterName_Terrornator, 525, 4f),
                new BossData(302, AllGameText.MonsterName_Terrornator, 540, 4.2f),
                new BossData(303, AllGameText.MonsterName_Terrornator, 555, 4.4f),
                new BossData(304, AllGameText.MonsterName_Terrornator, 570, 4.6f),
                new BossData(305, AllGameText.MonsterName_Terrornator, 585, 4.8f),
                new BossData(306, AllGameText.MonsterName_DeathKiss, 600, 5f),
                new BossData(307, AllGameText.MonsterName_DeathKiss, 615, 5.2f),
                new BossData(308, AllGameText.MonsterName_DeathKiss, 630, 5.4f),
                new BossData(309, AllGameText.MonsterName_DeathKiss, 645, 5.6f),
                new BossData(310, AllGameText.MonsterName_DeathKiss, 660, 5.8f),
                new BossData(401, AllGameText.MonsterName_JetRock, 675, 4f),
                new BossData(402, AllGameText.MonsterName_JetRock, 690, 4.2f),
                new BossData(403, AllGameText.MonsterName_JetRock, 705, 4.4f),
                new BossData(404, AllGameText.MonsterName_JetRock, 720, 4.6f),
                new BossData(405, AllGameText.MonsterName_JetRock, 735, 4.8f),
                new BossData(406, AllGameText.MonsterName_DizzyBee, 750, 5f),
                new BossData(407, AllGameText.MonsterName_DizzyBee, 765, 5.2f),
                new BossData(408, AllGameText.MonsterName_DizzyBee, 780, 5.4f),
                new BossData(409, AllGameText.MonsterName_DizzyBee, 795, 5.6f),
                new BossData(410, AllGameText.MonsterName_DizzyBee, 810, 5.8f)
            };
        }
    }
}
