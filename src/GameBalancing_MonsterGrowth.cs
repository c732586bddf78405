/*
 * Adds to a pet monster's growth scale from the enemy's XP-level lead. A lead above 1 is scaled by
 * 0.01 and capped at 0.05, so 3 adds 0.03 and 10 adds 0.05. A smaller or negative lead is added
 * unscaled, the scale is capped at 3, and every call returns true.
 */
using System;
using System.Linq;

namespace PrilaTro
{
    class GameBalancing_MonsterGrowth
    {

        internal static bool GrowMonster(Monster petmonstertoGrow, SmartObject Enemy)
        {
            bool wouldTopLevel = true;

            float defMult = .005f;

            float growValue = Enemy.battledata.CurrentXPLevel - petmonstertoGrow.battledata.CurrentXPLevel;

            if (growValue > 1)
            {
                growValue *= .01f;
                growValue = Math.Min(.05f, growValue);
            }
            //on monster:
            petmonstertoGrow.battledata.MonsterGrowthScale += growValue;
            petmonstertoGrow.battledata.MonsterGrowthScale = Math.Min(3, petmonstertoGrow.battledata.MonsterGrowthScale);


            return wouldTopLevel;
        }
    }
}
