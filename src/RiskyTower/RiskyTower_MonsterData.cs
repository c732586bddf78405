/*
 * Keeps a static table of tower boss entries and picks bosses from it floor by floor.
 * SetUpRiskyTowerMonsterData builds the table and must run first, because the other two methods
 * read its Length and its entries. GetBaseMonsterIDFromRiskyTowerBossMonster draws one entry that
 * has not appeared yet and whose range holds Game1.CurrentRoom. It marks that entry and maps its
 * BossName to an index in MonsterData.monstersdataobjects. ResetRiskyTowerMonsterArray clears the
 * marks, so every entry can be drawn again.
 */
using System;


namespace PrilaTro.RiskyTower
{
    class RiskyTower_MonsterData
    {

        /// <summary>
        /// Stays null until SetUpRiskyTowerMonsterData assigns it. Every caller shares this one
        /// array and its HasAppearedInThisTower flags. Its indexes are what the selector reports
        /// through its out parameter.
        /// </summary>
        internal static RiskyTowerMonsterDataObject[] RiskyTowerMonsterData;
    

        /// <summary>
        /// Empty, because the table and all its methods are static and nothing here depends on an
        /// instance.
        /// </summary>
        public RiskyTower_MonsterData()
        {

        }

		/// <summary>
		/// Without this reset, the marks set by the selector persist and those entries stay
		/// excluded from later draws. Calling it before SetUpRiskyTowerMonsterData throws, because
		/// reading Length on the null array fails.
		/// </summary>
		internal static void ResetRiskyTowerMonsterArray()
		{
			// Runs over the whole table whatever the current floor, so every entry becomes
			// eligible again.
			for (int i = 0; i < RiskyTowerMonsterData.Length; i++)
			{
				RiskyTowerMonsterData [i].HasAppearedInThisTower = false;
			}
			MiniTowerProgressRecorder.ResetTower ();
		}


		/// <summary>
		/// Returns the MonsterData index of a boss for the current floor and reports through the
		/// out parameter which table entry was used. It counts the eligible entries, draws a random
		/// rank among them, then walks the table again to the entry at that rank. It marks that
		/// entry, so later calls skip it until the next reset. All randomness comes from Game1.Rnd.
		/// </summary>
		internal static int GetBaseMonsterIDFromRiskyTowerBossMonster( out int CurrentIDFromRiskyTowerMonsterArray, Game1 Game1Instance)
		{

			// Preset to 0 so that every path leaves it assigned. In a story or treasure room the
			// selection is skipped, nothing is marked, and entry 0's base ID is returned.
			CurrentIDFromRiskyTowerMonsterArray = 0;
			int tempintlist = Game1.Rnd.Next (0, RiskyTowerMonsterData.Length);

			// Stays false only when the second pass finds no eligible entry, and that is what
			// triggers the fallback below.
			bool HaveFindMonster = false;
			// Holds the number of eligible entries first, then the drawn rank as it counts down
			// toward the pick.
			int CountTotalNumber = 0;


			// Story rooms are read from Game1's static flag, but treasure rooms from the passed
			// instance, so Game1Instance supplies that state.
			if (!Game1.StoryRoomActiveNow && Game1Instance.TreasureRoomActiveNow == false) {

				// The first pass counts entries whose flag is still false and whose range holds
				// CurrentRoom. Both bounds are inclusive, so bounds of 6 and 10 make an entry
				// eligible on floors 6 through 10.
				for (int i = 0; i < RiskyTowerMonsterData.Length; i++) {
					if (RiskyTowerMonsterData [i].LowestLevelCanAppear <= Game1.CurrentRoom && Game1.CurrentRoom <= RiskyTowerMonsterData [i].HighestLevelCanAppear &&  RiskyTowerMonsterData [i].HasAppearedInThisTower == false) {
						CountTotalNumber += 1;
					}
				}

				// Turns the count into a 1-based rank: Next(0, N) gives 0 to N-1, and adding one
				// gives 1 to N. With N = 0, Next(0, 0) returns 0 and the rank becomes 1. The
				// second pass then never reaches zero, which sends control to the fallback.
				CountTotalNumber = Game1.Rnd.Next (0, CountTotalNumber);
				CountTotalNumber += 1;


				// Repeats the first pass's test in the same order, so the matches counted here
				// line up with the ranks drawn. Changing one test without the other skews the
				// pick. For example, with eligible entries at indexes 9, 12 and 14 and a rank of
				// 2, index 9 brings it to 1. Index 12 brings it to 0 and is chosen, and index 14
				// takes it to -1.
				for (int i = 0; i < RiskyTowerMonsterData.Length; i++) {
					if (RiskyTowerMonsterData [i].LowestLevelCanAppear <= Game1.CurrentRoom && Game1.CurrentRoom <= RiskyTowerMonsterData [i].HighestLevelCanAppear &&  RiskyTowerMonsterData [i].HasAppearedInThisTower == false) {
						CountTotalNumber -= 1;
						// The counter reaches zero at exactly one eligible entry and then goes
						// negative. So only one entry is chosen, even though the loop runs to the
						// end.
						if (CountTotalNumber == 0) {
							// Marking here keeps this entry out of both passes on later calls
							// until ResetRiskyTowerMonsterArray clears it.
							RiskyTowerMonsterData [i].HasAppearedInThisTower = true;
							CurrentIDFromRiskyTowerMonsterArray = i;
							HaveFindMonster = true;
						}
					}
				}

				// If no unseen boss can appear on this floor, nothing is marked and a boss from this
				// floor's range is used again. If no range covers the floor, the out index stays 0
				// and the first entry's base ID is returned.
				if (HaveFindMonster == false) {
					Console.WriteLine ("THINGS HAVE GONE BAD MONSTER SPAWN WISE");
					// This loop keeps overwriting the index, so the last entry in table order
					// whose range holds the floor is the one reused.
					for (int i = 0; i < RiskyTowerMonsterData.Length; i++) {
						if (RiskyTowerMonsterData [i].LowestLevelCanAppear <= Game1.CurrentRoom && Game1.CurrentRoom <= RiskyTowerMonsterData [i].HighestLevelCanAppear) {
							CurrentIDFromRiskyTowerMonsterArray = i;
						}
					}
				}
			}

			// Every path reaches this line with the out index inside the table, and the lookup
			// turns that entry into a MonsterData index by name.
			int FoundMonsterID = GetBaseIDForThisMonster (CurrentIDFromRiskyTowerMonsterArray);



			return FoundMonsterID;




		}


		/// <summary>
		/// Scans MonsterData.monstersdataobjects for the first Name equal to the table entry's
		/// BossName and returns its index. When no name matches, it returns 0, which looks the same
		/// as a real match at index 0.
		/// </summary>
		private static int GetBaseIDForThisMonster(int CurrentIDFromRiskyTowerMonsterArray)
		{
			int FoundMonsterID = 0;

			int monstercount = MonsterData.monstersdataobjects.Length;
			for (int i = 0; i < monstercount; i++) {
				if (MonsterData.monstersdataobjects [i].Name == RiskyTowerMonsterData [CurrentIDFromRiskyTowerMonsterArray].BossName) {
					FoundMonsterID = i;
					// Shrinking the bound to i ends the scan, so the first match wins. For
					// example, a match at index 7 sets monstercount to 7. Then i++ makes i 8, and
					// 8 < 7 stops the loop with 7 returned.
					monstercount = i;
				}
			}

			return FoundMonsterID;
		}




        /// <summary>
        /// Builds the shared table in one assignment. Calling it again replaces the array and its
        /// entries, so marks set on the old entries no longer apply. The dice arrays are not all
        /// four long: the AirTuatara, AquiousSnail, FireSnail, ResidentEye, Combly and Patch14
        /// entries carry three. Only the first five entries pass a non-empty int array. If the
        /// first argument becomes BossName, it must equal a Name in
        /// MonsterData.monstersdataobjects, or the base-ID lookup falls back to 0.
        /// </summary>
        internal static void SetUpRiskyTowerMonsterData()
        {
            // The last two constructor arguments climb in bands: 0 and 5, then steps of five up to
            // 41 and 45, then 46 and 48, and finally 49 and 50. Each band holds eight entries,
            // except the 46 to 48 band with seven and the last band with one. The selector works
            // on array indexes, so inserting or moving an entry shifts the out index reported for
            // every entry after it.
            RiskyTowerMonsterData = new RiskyTowerMonsterDataObject[]{
// Level 1-5:
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_MicroDestruktor, 2500 + 0, new DiceType[] { DiceType.Attack, DiceType.PoisonDice, DiceType.Attack, DiceType.Attack_Multiplier1_2 }, new int[] { 10, 11 }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_AirTuatara, 2000 + 0, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDice, DiceType.Attack }, new int[] { 15, 20 }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_AncientSentinal, 1500 + 0, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesThree, DiceType.AttackDiceTimestwo, DiceType.AttackDiceTimesThree }, new int[] { 35 }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_EyeTower, 3000 + 0, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_4 }, new int[] { 32 }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_BellCurve, 2800 + 0, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.PoisonDiceTimesFour, DiceType.Attack_Multiplier1_3, DiceType.Health_GreaterThanThree }, new int[] { 12, 17 }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_ElfSapling, 1800 + 0, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesThree }, new int[] { }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_SlimeCreeper, 800 + 0, new DiceType[] { DiceType.Attack, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_4 }, new int[] { }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_HorrorBeast, 2700 + 0, new DiceType[] { DiceType.PoisonDiceTimesTwo, DiceType.PoisonDiceTimesTwo, DiceType.PoisonDiceTimesThree, DiceType.PoisonDiceTimesFour }, new int[] { }, 5f, 0, 5),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Zemog, 3500 + 0, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.Attack_GreaterThanThree, DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_6, }, new int[] { }, 5f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Neopolitan, 3700 + 0, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.AttackDiceTimesFour, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix }, new int[] { }, 5f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_TheEyesHaveIt, 4000 + 0, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_3, DiceType.PoisonDice }, new int[] { }, 5f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Furnier, 4500 + 0, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_5, DiceType.Attack_Multiplier1_5 }, new int[] { }, 6f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Orion, 4800 + 0, new DiceType[] { DiceType.AttackDiceTimestwo, DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_2 }, new int[] { }, 8f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Polytron, 2000 + 0, new DiceType[] { DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesFour }, new int[] { }, 9f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Ikhwan, 5500 + 0, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2 }, new int[] { }, 9f, 6, 10),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Yellulon, 6500 + 0, new DiceType[] { DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier_GreaterThanOne }, new int[] { }, 9f, 6, 10),

			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Hannya, 6000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDiceTimesFour, DiceType.Health_GreaterThanThree }, new int[] { }, 7f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Quelyn, 7500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_5, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree }, new int[] { }, 5f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_BinaryCavity, 7000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree, DiceType.Attack_Multiplier1_5 }, new int[] { }, 5f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Sluggle, 8000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_4, DiceType.AttackDiceTimesThree }, new int[] { }, 7f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Monorpheous, 6450, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Health_GreaterThanThree }, new int[] { }, 5f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Mascis, 7800, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_4 }, new int[] { }, 6f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_TriEye, 8500, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree }, new int[] { }, 9f, 11, 15),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Oculus, 8200, new DiceType[] { DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier1_5, DiceType.Attack_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanOne }, new int[] { }, 9f, 11, 15),




			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_GravityHook, 9000, new DiceType[] { DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanOne, DiceType.Attack_Multiplier1_4, DiceType.PoisonDiceTimesThree }, new int[] { }, 8f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Cruelien, 8750, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix }, new int[] { }, 6f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Bloat, 9100, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.AttackDiceTimesSix }, new int[] { }, 5f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Ricochet, 9200, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix }, new int[] { }, 5f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Hayter, 9150, new DiceType[] { DiceType.PoisonDiceTimesTwo, DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanTwo }, new int[] { }, 7f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Octo, 8900, new DiceType[] { DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesSix }, new int[] { }, 6f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_TheCustodian, 8500, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.AttackDiceTimesSix }, new int[] { }, 5f, 16, 20),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_NanoBee, 5000, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3 }, new int[] { }, 9f, 16, 20),






			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_SpiderOfEvil, 9500, new DiceType[] { DiceType.AttackDiceTimesFive, DiceType.Attack_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_2}, new int[] { }, 7f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_DareDevilSpider, 9500, new DiceType[] { DiceType.Attack, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2 }, new int[] { }, 8f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_SepticSnail, 9650, new DiceType[] { DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesThree, DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesThree }, new int[] { }, 7f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_AquiousSnail, 9650, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_3  }, new int[] { }, 7f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_FireSnail, 9650, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_3 }, new int[] { }, 7f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_ResidentEye, 9100, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanThree }, new int[] { }, 8f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_FlamingiBall, 9100, new DiceType[] { DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesThree }, new int[] { }, 8f, 21, 25),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_DemonWing, 9100, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_6, DiceType.PoisonDieceTimesSix }, new int[] { }, 9f, 21, 25),



			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Houdini, 10000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_6 }, new int[] { }, 9f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_UltraHexagon, 12000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.AttackDiceTimesThree, DiceType.PoisonDiceTimesFour }, new int[] { }, 10f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Soylent, 13500, new DiceType[] { DiceType.PoisonDiceTimesFour, DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanOne }, new int[] { }, 8f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Gorgle, 14000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_3, DiceType.Health_GreaterThanThree }, new int[] { }, 9f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Hybernocturn, 15000, new DiceType[] { DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_5 }, new int[] { }, 8f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Ligon, 15500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2 }, new int[] { }, 10f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_SideJaw, 17000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3 }, new int[] { }, 9f, 26, 30),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Kojima, 17500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesFive, DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier1_3 }, new int[] { }, 11f, 26, 30),






			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_HeartBeater, 15000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesThree }, new int[] { }, 9f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Oblong, 18750, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.PoisonDieceTimesSix, DiceType.Attack_GreaterThanTwo }, new int[] { }, 10f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Combly, 20000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix  }, new int[] { }, 12f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Terrornator, 21000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_5 }, new int[] { }, 9f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Shatner, 21500, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDiceTimesThree, DiceType.PoisonDiceTimesTwo }, new int[] { }, 8f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Myopia, 22220, new DiceType[] { DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesFive, DiceType.Attack_Multiplier1_5, DiceType.AttackDiceTimesFour }, new int[] { }, 10f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Vert, 18000, new DiceType[] { DiceType.PoisonDiceTimesFive, DiceType.PoisonDiceTimesFive, DiceType.PoisonDiceTimesFive, DiceType.PoisonDiceTimesFive }, new int[] { }, 9f, 31, 35),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Gobble, 15000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix }, new int[] { }, 11f, 31, 35),



			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Hankor, 23000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3 }, new int[] { }, 9f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Patch14, 21000, new DiceType[] { DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier_GreaterThanTwo }, new int[] { }, 8f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Liveevil, 19500, new DiceType[] { DiceType.AttackDiceTimesFive, DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_4}, new int[] { }, 12f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Anguloid, 22000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesFive, DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier_GreaterThanThree}, new int[] { }, 9f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_DeathKiss, 23500, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_3}, new int[] { }, 8f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Rawr, 18000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier_GreaterThanThree}, new int[] { }, 10f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_OpticRims, 20000, new DiceType[] { DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_5 }, new int[] { }, 9f, 36, 40),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Capy, 16000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree }, new int[] { }, 11f, 36, 40),


			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Jubokko, 24000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree }, new int[] { }, 9f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Quadipus, 24500, new DiceType[] { DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.AttackDiceTimesSix }, new int[] { }, 8f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Oscilla, 19500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3 }, new int[] { }, 12f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Hoggly, 25000, new DiceType[] { DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier_GreaterThanOne, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier_GreaterThanThree }, new int[] { }, 9f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Wail, 26000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_4, DiceType.Health_GreaterThanThree }, new int[] { }, 8f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_JetRock, 25500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_4, DiceType.AttackDiceTimesSix}, new int[] { }, 10f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_KinoHikigaeru, 26700, new DiceType[] { DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_5}, new int[] { }, 9f, 41, 45),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_PuddleOfMystery, 25800, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_2 }, new int[] { }, 11f, 41, 45),



			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Jienbug, 27000, new DiceType[] { DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix }, new int[] { }, 9f, 46, 48),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Danzer, 27500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_2}, new int[] { }, 8f, 46, 48),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_SeaAll, 29500, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree}, new int[] { }, 12f, 46, 48),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_KloppyKat, 26000, new DiceType[] { DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanOne, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier1_6}, new int[] { }, 9f, 46, 48),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Lwo, 28000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_5}, new int[] { }, 8f, 46, 48),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_DizzyBee, 28850, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.AttackDiceTimesSix }, new int[] { }, 10f, 46, 48),
			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_GreenTerror, 29500, new DiceType[] { DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_6 }, new int[] { }, 9f, 46, 48),


			new RiskyTowerMonsterDataObject(AllGameText.MonsterName_Buzzo, 30000, new DiceType[] { DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_6 }, new int[] { }, 30f, 49, 50),






			};
        }


    }
}
