/*
 * Stores a resume point for the risky tower in Player's static fields: the current room, a
 * per-hero flag for heroes already battled, and the four special-item levels. It then saves scores
 * if autosave is on. From room 50 upward, the position is stored as -1 and every hero flag and
 * special level is written as zero. SetUpHeroesForRiskyTower reads these fields back when a run
 * resumes.
 */
namespace PrilaTro.RiskyTower
{
	internal class RiskyTowerDropFlag
	{
		internal static void SetFlagPoint(Player localplayer, Game1 Game1Instance)
		{
			Player.RiskyTowerFlagPosition = Game1.CurrentRoom;
			Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[Game1.TotalNumberOfHeroes];
			bool flag = false;
			if (Game1.CurrentRoom >= 50)
			{
				flag = true;
				Player.RiskyTowerFlagPosition = -1;
			}
			for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
			{
				if (!flag)
				{
					// The currently selected hero is stored as not battled even if it is marked.
					// On resume it is therefore offered again, while the other heroes that already
					// battled stay used.
					if (localplayer.heroes[i].HasBattledInRiskyTowerThisGame && i != Game1Instance.SelectedLocalPlayerID)
					{
						Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = true;
					}
					else
					{
						Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = false;
					}
				}
				else
				{
					Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = false;
				}
			}
			Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[4];
			Player.RiskyTowerFlags_LevelsForEachSpecial[0] = (byte)RiskyTowerItems.Block_Lvl;
			Player.RiskyTowerFlags_LevelsForEachSpecial[1] = (byte)RiskyTowerItems.MassiceDamage_Lvl;
			Player.RiskyTowerFlags_LevelsForEachSpecial[2] = (byte)RiskyTowerItems.MonsterMissATurnLevel;
			Player.RiskyTowerFlags_LevelsForEachSpecial[3] = (byte)RiskyTowerItems.WhiteBreezeLevel;
			// From room 50 upward, the levels just copied are replaced with zeros. This gives a
			// cleared point to match the -1 position.
			if (flag)
			{
				Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[4];
				Player.RiskyTowerFlags_LevelsForEachSpecial[0] = 0;
				Player.RiskyTowerFlags_LevelsForEachSpecial[1] = 0;
				Player.RiskyTowerFlags_LevelsForEachSpecial[2] = 0;
				Player.RiskyTowerFlags_LevelsForEachSpecial[3] = 0;
			}
			// The flag data is only written to storage through SaveScores when autosave is
			// enabled; otherwise it lives only in the static fields.
			if (Game1.g_autoSave)
			{
				SaveLoad.SaveScores(localplayer, 0);
			}
		}
	}
}
