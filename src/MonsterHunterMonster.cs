/*
 * Holds one captured monster's saved state: template ID, colour, 15 per-dice unlock and level
 * slots, stored capture dice, XP, rank, HP and growth scale. The constructor only zero-fills the
 * dice arrays. SetFromEnemyMonster copies the ID and colour from a Monster and resets everything
 * else to starting values.
 */
using Microsoft.Xna.Framework;

using Ionic.Zlib;

namespace PrilaTro
{
    class MonsterHunterMonster
    {
        public int MonsterID;
        public Vector3 SecondaryColour;
        public byte[] DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt;

        public int CaptureDiceStored;

        public byte HeroTypeThatCaptyredIt;

        public int XPLevel = 0;
        public int XPProgressInToThisLevel = 0;

        public int Rank = 0;
        public int HP;

        public float GrowthScale;

        public int[] DiceLevel;

        public MonsterHunterMonster()
        {
            DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new byte[15];
            DiceLevel = new int[15];

            for (int i = 0; i < DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; i++)
            {
                DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] = 0;
                DiceLevel[i] = 0;
            }
        }

        public void SetFromEnemyMonster(Monster monster)
        {
            MonsterID = monster.TemplateCharacterArrayIndexID;
            SecondaryColour = monster.battledata.SecondaryColour;
            // Fresh arrays replace any earlier ones, so earlier dice progress is dropped.
            DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new byte[15];
            DiceLevel = new int[15];

            for (int i = 0; i < DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; i++)
            {
                DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] = 0;
                DiceLevel[i] = 0;
            }

            // A new capture starts with 2 stored capture dice, level 0, rank 0 and growth scale 1.
            CaptureDiceStored = 2;
            HeroTypeThatCaptyredIt = 0;
            XPLevel = 0;
            XPProgressInToThisLevel = 0;
            Rank = 0;
            // MonsterID must be a valid index into monstersdataobjects. HP starts at that
            // template's StartingHealth.
            HP = MonsterData.monstersdataobjects[MonsterID].StartingHealth;

            GrowthScale = 1;
        }
    }
}
