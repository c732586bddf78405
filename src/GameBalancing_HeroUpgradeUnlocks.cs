/*
 * Maps a hero's type, a slot selector and an item level to one integer by walking hand-written
 * lookup tables. The outer branch picks one of four hero types (Warrior, Wizard, Hunter, Ninja).
 * The selector picks one of three tables: 0 primary, 1 active, 2 backup. The item level then picks
 * the entry: primary tables cover levels 0–3, active tables 0–7 and backup tables 0–16. Any
 * combination not listed, including an unmatched hero type, falls through to -1, and nothing is
 * stored between calls.
 */
namespace PrilaTro
{
    /// <summary>
    /// Stateless holder for the static lookup; it has no fields, so calls can be made in any order.
    /// </summary>
    class GameBalancing_HeroUpgradeUnlocks
    {
        /// <summary>
        /// Reads only hero.herotype from the hero, so a null hero throws when that field is read.
        /// The selector is compared against 0, 1 and 2 only; any other value skips all three tables
        /// for the matching hero. Example: a Wizard with selector 1 and level 4 enters the Wizard
        /// block, then the active table, and returns 71.
        /// </summary>
        public static int GetUpgradeUnlockLevelsForHeroes(Hero hero, int ItemLevelToQuery, int PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot)
        {
            // -1 is both the starting value and the value several tables store for their lowest
            // levels, so a caller sees the same -1 for a listed entry and for a level, selector or
            // hero type that matched nothing.
            int ReturnInt = -1;
            //#### warrior:
            if (hero.herotype == HeroType.Warrior)
            {
                // Warrior primary table: levels 0 and 1 give -1, level 2 gives 4 and level 3 gives
                // 25; any level above 3 or below 0 leaves -1 in place.
                if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0) //primary
                {
                    // The primary tables use separate if statements rather than an else-if chain;
                    // because the tested levels differ, at most one of them assigns, so the
                    // outcome matches a chained version.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = -1;
                    }
                    if (ItemLevelToQuery == 2)
                    {
                        // Example: Warrior, selector 0, level 2 enters the Warrior block and the
                        // primary branch; this if sets 4, the next one does not match, and 4 is
                        // returned.
                        ReturnInt = 4;
                    }
                    if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 25;
                    }

                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1) //Active
                {
                    // Warrior active table: level 0 is -1, levels 1 to 7 give 8, 20, 40, 75, 100,
                    // 200 and 500, and level 8 or above returns -1.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = 8;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 20;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 40;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 75;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 100;
                    }
                    else if (ItemLevelToQuery == 6)
                    {

                        // From level 5 to 6 the value doubles (100 to 200), and level 7 more than
                        // doubles it again (500).
                        ReturnInt = 200;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 500;
                    } 
                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2) //BackUp
                {
                   

                    // Warrior backup table has seventeen entries; levels 0–2 are -1, and from
                    // level 3 the value rises on every step, from 2 up to 999 at level 16.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 2;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 5;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 8;
                    }
                    else if (ItemLevelToQuery == 6)
                    {

                        ReturnInt = 15;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 30;
                    }
                    else if (ItemLevelToQuery == 8)
                    {
                        ReturnInt = 99;
                    }
                    else if (ItemLevelToQuery == 9)
                    {
                        ReturnInt = 150;
                    }
                    else if (ItemLevelToQuery == 10)
                    {

                        ReturnInt = 250;
                    }
                    else if (ItemLevelToQuery == 11)
                    {

                        ReturnInt = 350;
                    }
                    else if (ItemLevelToQuery == 12)
                    {
                        ReturnInt = 500;
                    }
                    else if (ItemLevelToQuery == 13)
                    {
                        ReturnInt = 600;
                    }
                    else if (ItemLevelToQuery == 14)
                    {

                        ReturnInt = 700;
                    }
                    else if (ItemLevelToQuery == 15)
                    {

                        ReturnInt = 850;
                    }
                    else if (ItemLevelToQuery == 16)
                    {

                        // 999 is the largest value any table in this method returns; levels 17 and
                        // up drop back to -1.
                        ReturnInt = 999;
                    }
                }
            }
            //#### Wizard
            if (hero.herotype == HeroType.Wizard)
            {
                // Unlike the Warrior, the Wizard primary table already gives a non-negative value
                // at level 1 (5); levels 2 and 3 give 8 and 48.
                if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0) //primary
                {
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = 5;
                    }
                    if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 8;
                    }
                    if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 48;
                    }

                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1) //Active
                {
                    // Every Wizard active entry differs from the Warrior's at the same level; for
                    // example, level 5 gives 106 here against 100 for the Warrior.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = 6;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 16;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 38;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 71;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 106;
                    }
                    else if (ItemLevelToQuery == 6)
                    {

                        ReturnInt = 212;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        // 490 at level 7 is the Wizard's active ceiling; level 8 with selector 1
                        // returns -1, even though the backup table continues to level 16.
                        ReturnInt = 490;
                    }
                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2) //BackUp
                {
                    

                    // Wizard backup leaves only levels 0 and 1 at -1, one level fewer than the
                    // Warrior backup table, so level 2 gives 3 here while the Warrior still gives
                    // -1.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 3;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 6;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 10;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 14;
                    }
                    else if (ItemLevelToQuery == 6)
                    {

                        ReturnInt = 22;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 44;
                    }
                    else if (ItemLevelToQuery == 8)
                    {
                        ReturnInt = 68;
                    }
                    else if (ItemLevelToQuery == 9)
                    {
                        ReturnInt = 102;
                    }
                    else if (ItemLevelToQuery == 10)
                    {

                        ReturnInt = 156;
                    }
                    else if (ItemLevelToQuery == 11)
                    {

                        ReturnInt = 256;
                    }
                    else if (ItemLevelToQuery == 12)
                    {
                        ReturnInt = 365;
                    }
                    else if (ItemLevelToQuery == 13)
                    {
                        ReturnInt = 512;
                    }
                    else if (ItemLevelToQuery == 14)
                    {

                        ReturnInt = 700;
                    }
                    else if (ItemLevelToQuery == 15)
                    {

                        ReturnInt = 848;
                    }
                    else if (ItemLevelToQuery == 16)
                    {

                        ReturnInt = 980;
                    }
                }
            }
            //#### Hunter
            if (hero.herotype == HeroType.Hunter)
            {
                // Hunter primary follows the Warrior pattern of -1 at levels 0 and 1, then gives
                // 13 at level 2 and 48 at level 3, the same level-3 value as the Wizard.
                if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0) //primary
                {
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = -1;
                    }
                    if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 13;
                    }
                    if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 48;
                    }

                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1) //Active
                {
                    // Hunter active, levels 1–7: 10, 22, 42, 77, 102, 216, 482; level 0 and
                    // anything above 7 give -1.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = 10;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 22;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 42;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 77;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 102;
                    }
                    else if (ItemLevelToQuery == 6)
                    {

                        ReturnInt = 216;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 482;
                    }
                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2) //BackUp
                {
                    

                    // Hunter backup: -1 for levels 0 and 1, then rising values from 4 at level 2
                    // to 970 at level 16.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 4;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 8;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 15;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 25;
                    }
                    else if (ItemLevelToQuery == 6)
                    {
                        ReturnInt = 50;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 99;
                    }
                    else if (ItemLevelToQuery == 8)
                    {
                        // Level 8 (101) sits only 2 above level 7 (99), the smallest step in this
                        // table.
                        ReturnInt = 101;
                    }
                    else if (ItemLevelToQuery == 9)
                    {
                        ReturnInt = 150;
                    }
                    else if (ItemLevelToQuery == 10)
                    {

                        ReturnInt = 200;
                    }
                    else if (ItemLevelToQuery == 11)
                    {

                        ReturnInt = 256;
                    }
                    else if (ItemLevelToQuery == 12)
                    {
                        ReturnInt = 358;
                    }
                    else if (ItemLevelToQuery == 13)
                    {
                        ReturnInt = 508;
                    }
                    else if (ItemLevelToQuery == 14)
                    {

                        ReturnInt = 710;
                    }
                    else if (ItemLevelToQuery == 15)
                    {

                        ReturnInt = 846;
                    }
                    else if (ItemLevelToQuery == 16)
                    {

                        ReturnInt = 970;
                    }
                }
            }
            //#### Ninja
            if (hero.herotype == HeroType.Ninja)
            {
                // Ninja primary gives 7, 15 and 42 for levels 1–3, so like the Wizard it has a
                // value at level 1.
                if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0) //primary
                {
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = 7;
                    }
                    if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 15;
                    }
                    if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 42;
                    }

                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1) //Active
                {
                    // Ninja active starts highest of the four active tables at level 1 (14) but
                    // ends lowest at level 7 (450).
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = 14;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 33;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 50;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 83;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 120;
                    }
                    else if (ItemLevelToQuery == 6)
                    {

                        ReturnInt = 226;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 450;
                    }
                }
                else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2) //BackUp
                {
                    

                    // Ninja backup: -1 at levels 0 and 1, then 6 at level 2 rising to 920 at level
                    // 16, the lowest top entry of the four backup tables.
                    if (ItemLevelToQuery == 0)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 1)
                    {
                        ReturnInt = -1;
                    }
                    else if (ItemLevelToQuery == 2)
                    {
                        ReturnInt = 6;
                    }
                    else if (ItemLevelToQuery == 3)
                    {
                        ReturnInt = 12;
                    }
                    else if (ItemLevelToQuery == 4)
                    {
                        ReturnInt = 18;
                    }
                    else if (ItemLevelToQuery == 5)
                    {
                        ReturnInt = 23;
                    }
                    else if (ItemLevelToQuery == 6)
                    {
                        ReturnInt = 36;
                    }
                    else if (ItemLevelToQuery == 7)
                    {

                        ReturnInt = 68;
                    }
                    else if (ItemLevelToQuery == 8)
                    {
                        ReturnInt = 82;
                    }
                    else if (ItemLevelToQuery == 9)
                    {
                        ReturnInt = 112;
                    }
                    else if (ItemLevelToQuery == 10)
                    {

                        ReturnInt = 165;
                    }
                    else if (ItemLevelToQuery == 11)
                    {

                        // Between levels 10 and 11 the value jumps by 113 (165 to 278), the
                        // largest step in this table below level 12.
                        ReturnInt = 278;
                    }
                    else if (ItemLevelToQuery == 12)
                    {
                        ReturnInt = 382;
                    }
                    else if (ItemLevelToQuery == 13)
                    {
                        ReturnInt = 538;
                    }
                    else if (ItemLevelToQuery == 14)
                    {
                        ReturnInt = 725;
                    }
                    else if (ItemLevelToQuery == 15)
                    {

                        ReturnInt = 860;
                    }
                    else if (ItemLevelToQuery == 16)
                    {

                        ReturnInt = 920;
                    }
                }
            }


            // The hero blocks are separate ifs, not else-ifs; herotype holds a single value, so at
            // most one block assigns, and its result is what is returned.
            return ReturnInt;

        }


    }
}
