/*
 * Scans the shared monster table and returns the positions of the entries whose required
 * experience level exactly equals the level just reached.
 */
using UnityEngine;
using System.Collections.Generic;










namespace PrilaTro
{
	internal static partial class MonsterData
	{
		public static MonsterDataObject[] monstersdataobjects;
		public static int[][] MonsterIndexesByLevel;
		public static MonsterDataObject NullMonster;

		internal static List<int> GetMonstersForNewXPLevelReached(int NewXPLevelReached)
		{
			List<int> Indexes = new List<int>();

			for (int I = 0; I < monstersdataobjects.Length; I++)
			{
				if (monstersdataobjects[I].XPLevelRequiredToAppear == NewXPLevelReached)
				{
					Indexes.Add(I);
				}
			}

			// Indexes come back in table order, and an empty list means no monster matches that
			// level.
			return Indexes;
		}
	}
}
