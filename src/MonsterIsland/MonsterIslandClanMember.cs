/*
 * Stores one clan member's name, monster ID and the monster's secondary colour. The constructor
 * does not set Scale, so it starts at 0.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro.MonsterIsland
{
    class MonsterIslandClanMember
    {
        internal string memberName;
        internal int memberMonsterID;

        public float Scale;

        internal Vector3 memberMonsterSecondaryColour;

        public MonsterIslandClanMember(string name, int memMonID, Vector3 memMonSecondaryColour)
        {
            memberName = name;
            memberMonsterID = memMonID;
            memberMonsterSecondaryColour = memMonSecondaryColour;
        }

        public void UpdateMonsterIslandClanMember(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
        }
    }
}
