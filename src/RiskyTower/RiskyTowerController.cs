/*
 * Prepares hero state when a risky tower run starts. SetUpHeroesForRiskyTower first clears the
 * battled mark on every unlocked hero. On a resumed run it then restores the starting room and
 * each hero's mark from the flag data stored in Player, and picks the first hero not yet marked.
 * SetActiveHeroForTowerOnStartingGame picks the first hero that is both unlocked and unmarked.
 * UpdateRiskyTower and DrawRiskyTower are empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.RiskyTower
{
	internal class RiskyTowerController
	{
		
		internal static bool[] HeroesStillToPlay;
		
		/// <summary>
		/// Room the run begins from: 0 for a fresh run, or Player.RiskyTowerFlagPosition when
		/// resuming.
		/// </summary>
		internal static int StartingRoomInRiskyTower;
		
		internal static void SetUpHeroesForRiskyTower(Player localplayer, ref int SelectedLocalPlayer)
		{
			for (int i = 0; i < localplayer.heroes.Length; i++)
			{
				if (localplayer.heroes[i].IsUnlocked)
				{
					localplayer.heroes[i].HasBattledInRiskyTowerThisGame = false;
				}
			}
			RiskyTowerController.StartingRoomInRiskyTower = 0;
			if (Game1.RiskyTowerResumed)
			{
				RiskyTowerController.StartingRoomInRiskyTower = Player.RiskyTowerFlagPosition;
				// The specials array is rebuilt from the current RiskyTowerItems levels on every
				// pass, so it ends up holding the values from the last pass.
				for (int j = 0; j < Game1.TotalNumberOfHeroes; j++)
				{
					localplayer.heroes[j].HasBattledInRiskyTowerThisGame = Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[j];
					Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[4];
					Player.RiskyTowerFlags_LevelsForEachSpecial[0] = (byte)RiskyTowerItems.Block_Lvl;
					Player.RiskyTowerFlags_LevelsForEachSpecial[1] = (byte)RiskyTowerItems.MassiceDamage_Lvl;
					Player.RiskyTowerFlags_LevelsForEachSpecial[2] = (byte)RiskyTowerItems.MonsterMissATurnLevel;
					Player.RiskyTowerFlags_LevelsForEachSpecial[3] = (byte)RiskyTowerItems.WhiteBreezeLevel;
				}
				// The flag keeps only the first match. For example, if heroes 0 and 1 were marked
				// and hero 2 was not, SelectedLocalPlayer becomes 2. If every hero is marked, the
				// ref value is left unchanged. Unlike the method below, this loop does not check
				// IsUnlocked.
				bool flag = false;
				for (int k = 0; k < Game1.TotalNumberOfHeroes; k++)
				{
					if (!localplayer.heroes[k].HasBattledInRiskyTowerThisGame && !flag)
					{
						SelectedLocalPlayer = k;
						flag = true;
					}
				}
			}
		}
		
		internal static void SetActiveHeroForTowerOnStartingGame(Player localplayer, ref int SelectedLocalPlayerID)
		{
			// Same first-match rule, limited to unlocked heroes. If no hero qualifies,
			// SelectedLocalPlayerID keeps its incoming value.
			bool flag = false;
			for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
			{
				if (localplayer.heroes[i].IsUnlocked && !localplayer.heroes[i].HasBattledInRiskyTowerThisGame && !flag)
				{
					flag = true;
					SelectedLocalPlayerID = i;
				}
			}
		}
		
		public void UpdateRiskyTower(float DeltaTime)
		{
		}
		
		public void DrawRiskyTower()
		{
		}
	}
}
