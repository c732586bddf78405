/*
 * Keeps one static list of clan members. Callers add members through either overload and empty the
 * list with DeleteClan.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace PrilaTro.MonsterIsland.ClanManager
{
    static class ClanManager
    {
        /// <summary>
        /// Shared by every caller, so members stay in the list until DeleteClan runs.
        /// </summary>
        public static List<MonsterIslandClanMember> clanList = new List<MonsterIslandClanMember>();

        public static void CreateNewClanMemberAndAddToList(string memberName, int memberMonsterID, Vector3 memberMonsterSecondaryColour)
        {
            clanList.Add(new MonsterIslandClanMember(memberName, memberMonsterID, memberMonsterSecondaryColour));
        }

        public static void CreateNewClanMemberAndAddToList(MonsterIslandClanMember newMember)
        {
            clanList.Add(newMember);
        }

        public static void DeleteClan()
        {
            if (clanList.Any())
            {
                clanList.Clear();
            }
        }
    }
}
