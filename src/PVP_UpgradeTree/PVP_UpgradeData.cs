/*
 * Holds the static upgrade tree tables and maps a tree class and an entry index to the upgrade it
 * grants. SetUpUpGadeTreeData allocates the static arrays. GetUpgradeType is a pure static lookup
 * over three hard-coded twenty-entry switches, for the Attack, Investment and MonsterSlot classes.
 * The lookup never reads the arrays, so GetUpgradeType gives the same answer whether or not setup
 * has run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.PVP_UpgradeTree
{
    class PVP_UpgradeData
    {
        /// <summary>
        /// Static, so every instance shares these tables; they stay null until SetUpUpGadeTreeData
        /// assigns them.
        /// </summary>
        internal static PVP_UpgradeTreeDataObject[] AttackTree;
        internal static PVP_UpgradeTreeDataObject[] DefenseTree;
        internal static PVP_UpgradeTreeDataObject[] CustomizationTree;
        internal static PVP_UpgradeTreeDataObject[] InvestmentTree;
        /// <summary>
        /// Holds no state of its own; all data lives in the static fields.
        /// </summary>
        public PVP_UpgradeData()
        {

        }
        /// <summary>
        /// Each allocation replaces any earlier array and its contents, and every new slot starts
        /// null, because creating an array of a class type creates no objects.
        /// </summary>
        internal void SetUpUpGadeTreeData()
        {
            // Each array gets 200 slots, far more than the 20 cases per class that GetUpgradeType
            // knows.
            AttackTree = new PVP_UpgradeTreeDataObject[200];
            DefenseTree = new PVP_UpgradeTreeDataObject[200];
            CustomizationTree = new PVP_UpgradeTreeDataObject[200];
            DefenseTree = new PVP_UpgradeTreeDataObject[200];
            for (int i = 0; i < AttackTree.Length; i++)
            {
            }
        }
        /// <summary>
        /// Entry is an index from 0 to 19 within the given class. Any other index, or a class other
        /// than Attack, Investment or MonsterSlot, falls through every branch and returns None. For
        /// example, (MonsterSlot, 13) returns
        /// MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5, while (Attack, 20)
        /// returns None.
        /// </summary>
        internal static PVP_UpgradeType GetUpgradeType(PVP_UpgradeTree_Class upgradeclass, int Entry)
        {
            // None is the default result whenever no case below assigns a value.
            PVP_UpgradeType UpgradeType = PVP_UpgradeType.None;
            if (upgradeclass == PVP_UpgradeTree_Class.Attack)
            {
                // Attack entries mostly rotate through the four hero types; entries 0, 5, 14 and
                // 19 instead name all heroes or all pet monsters.
                switch (Entry)
                {
                    case 0:
                        UpgradeType = PVP_UpgradeType.Attack_20PercentLessRollAOneOnFirstDiceForAllHeroes;
                        break;
                    case 1:
                        UpgradeType = PVP_UpgradeType.Attack_Adventurer_PermanentlyIncreaseXPBonusOfPetMonsters2Percent;
                        break;
                    case 2:
                        UpgradeType = PVP_UpgradeType.Attack_Wizard_ElementalMonstersHPBonus_5percentFromoverroll;
                        break;
                    case 3:
                        // The first-die roll-a-one reductions appear for all heroes (entry 0), for
                        // Hunter pet monsters (3), for Ninja (9) and for Wizard (16), each at a
                        // different percentage.
                        UpgradeType = PVP_UpgradeType.Attack_Hunter_20PercentLesschanceOfRollingAOneOnFirstDiceForPetMonsters;
                        break;
                    case 4:
                        UpgradeType = PVP_UpgradeType.Attack_Ninja_NinjaGains_4PercentExtraXPInPVP;
                        break;
                    case 5:
                        // Entries 5 and 14 name the same all-pet-monster bonus at 40 and 70
                        // percent.
                        UpgradeType = PVP_UpgradeType.Attack_AllPetMonsters_40percentChanceOfNotRollingAOneOnFirstDice;
                        break;
                    case 6:
                        // Adventurer and Ninja each get a 2 percent roll-a-one reduction, at
                        // entries 6 and 18.
                        UpgradeType = PVP_UpgradeType.Attack_Adventurer_2percentLessChanceOfRollingAOne;
                        break;
                    case 7:
                        UpgradeType = PVP_UpgradeType.Attack_Hunter_ElementalMonsters_increasedXP_3percent;
                        break;
                    case 8:
                        UpgradeType = PVP_UpgradeType.Attack_Wizard_HPBonusFromOverroll_IncreasedBy3percent;
                        break;
                    case 9:
                        UpgradeType = PVP_UpgradeType.Attack_Ninja_50percentlesschanceofrollingaonewithfirstdiceforNinja;
                        break;
                    case 10:
                        UpgradeType = PVP_UpgradeType.Attack_Adventurer_ElementalMonsters5percentLMoreHealthFromOverroll;
                        break;
                    case 11:
                        UpgradeType = PVP_UpgradeType.Attack_Wizard_PermanentlyIncreaseXPBonusOfPetMonsters3Percent;
                        break;
                    case 12:
                        UpgradeType = PVP_UpgradeType.Attack_HunterGains_4PercentExtraXPInPVP;
                        break;
                    case 13:
                        UpgradeType = PVP_UpgradeType.Attack_Ninja_gain5percentmorehalthfromoverroll;
                        break;
                    case 14:
                        UpgradeType = PVP_UpgradeType.Attack_AllPetMonsters_70percentChanceOfNotRollingAOneOnFirstDice;
                        break;
                    case 15:
                        UpgradeType = PVP_UpgradeType.Attack_Adventurer_3PercentExtraXPInPVP;
                        break;
                    case 16:
                        UpgradeType = PVP_UpgradeType.Attack_Wizard_40percentlesschanceofrollingaonewithfirstdice;
                        break;
                    case 17:
                        UpgradeType = PVP_UpgradeType.Attack_Hunter_HPBonusFromOverroll_IncreasedBy3percent;
                        break;
                    case 18:
                        UpgradeType = PVP_UpgradeType.Attack_Ninja_2percentLessChanceOfRollingAOne;
                        break;
                    case 19:
                        // Last Attack case, so 19 is the highest index that returns an Attack
                        // upgrade.
                        UpgradeType = PVP_UpgradeType.Attack_AllPetMonsters_Gains_3PercentExtraXP;
                        break;
                }
            }
            else if (upgradeclass == PVP_UpgradeTree_Class.Investment)
            {
                // Investment entries mix hero-specific cost and coin bonuses with drop-chance
                // bonuses that name no hero; the dice shard drop chance is named at 2, 4, 8 and 10
                // percent at entries 0, 6, 14 and 18.
                switch (Entry)
                {
                    case 0:
                        UpgradeType = PVP_UpgradeType.Investment_2percentgreaterchanceofdicesharddrop;
                        break;
                    case 1:
                        UpgradeType = PVP_UpgradeType.Investment_XPFocus5percentCostReduction;
                        break;
                    case 2:
                        UpgradeType = PVP_UpgradeType.Investment_Adventurer10PercentMoreCoinsOnKillingMonsters;
                        break;
                    case 3:
                        UpgradeType = PVP_UpgradeType.Investment_Wizard10PercentMoreCoinsFromTreasureChests;
                        break;
                    case 4:
                        UpgradeType = PVP_UpgradeType.Investment_Hunter_XPShield_5percentcostreduction;
                        break;
                    case 5:
                        // The XP multiplier reduction appears for Ninja alone at 2 percent here,
                        // and at 4 percent with no hero named at entry 17.
                        UpgradeType = PVP_UpgradeType.Investment_Ninja_2percentreductioninxpmultipliers;
                        break;
                    case 6:
                        UpgradeType = PVP_UpgradeType.Investment_4percentgreaterchanceofdicesharddrop;
                        break;
                    case 7:
                        UpgradeType = PVP_UpgradeType.Investment_Wizard_10percentmorecoins_onkillingmonster;
                        break;
                    case 8:
                        UpgradeType = PVP_UpgradeType.Investment_Hunter_15percentcostreductionforXPFocus;
                        break;
                    case 9:
                        UpgradeType = PVP_UpgradeType.Investment_Adventurer_10percentcostreductionformonstercatcherrental;
                        break;
                    case 10:
                        UpgradeType = PVP_UpgradeType.Investment_ninja_15percentmorecoinsonkillingamonster;
                        break;
                    case 11:
                        // The uncut dice drop chance appears twice: 10 percent here and 20 percent
                        // at entry 19.
                        UpgradeType = PVP_UpgradeType.Investment_10percentgreaterchanceofuncutdicedrop;
                        break;
                    case 12:
                        UpgradeType = PVP_UpgradeType.Investment_adventurer_20percentreductionincostofXPshield;
                        break;
                    case 13:
                        UpgradeType = PVP_UpgradeType.Investment_hunter_15percentreductionincostofmonstercatcher;
                        break;
                    case 14:
                        UpgradeType = PVP_UpgradeType.Investment_8percentgreaterchanceofdicesharddrop;
                        break;
                    case 15:
                        UpgradeType = PVP_UpgradeType.Investment_Wizard_10percentreductionincostofmonstercatcher;
                        break;
                    case 16:
                        UpgradeType = PVP_UpgradeType.Investment_Ninja_10PercentMoreCoinsFromTreasureChests;
                        break;
                    case 17:
                        UpgradeType = PVP_UpgradeType.Investment_4percentreductioninxpmultipliers;
                        break;
                    case 18:
                        UpgradeType = PVP_UpgradeType.Investment_10percentgreaterchanceofdicesharddrop;
                        break;
                    case 19:
                        UpgradeType = PVP_UpgradeType.Investment_20percentgreaterchanceofuncutdicedrop;
                        break;
                }
            }
            else if (upgradeclass == PVP_UpgradeTree_Class.MonsterSlot)
            {
                // MonsterSlot entries unlock slots, and several entries open a slot for more than
                // one hero at once; the enum names at entries 13 and 19 cover all four heroes.
                switch (Entry)
                {
                    case 0:
                        // Adventurer gets slots 1, 2 and 3 at entries 0, 1 and 3, before Hunter
                        // and Wizard get their first slot at entry 2 and Ninja at entry 6.
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot1;
                        break;
                    case 1:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot2;
                        break;
                    case 2:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot1_Wizard_Slot1;
                        break;
                    case 3:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot3;
                        break;
                    case 4:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Wizard_Slot2;
                        break;
                    case 5:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot2;
                        break;
                    case 6:
                        // Ninja gets its first two slots together from this one entry.
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Ninja_Slot1_Ninja_Slot2;
                        break;
                    case 7:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Wizard_Slot3;
                        break;
                    case 8:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot3;
                        break;
                    case 9:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot4;
                        break;
                    case 10:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Ninja_Slot3;
                        break;
                    case 11:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Ninja_Slot4;
                        break;
                    case 12:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot4_Wizard_Slot4;
                        break;
                    case 13:
                        // Slot 5 for all four heroes comes from this single entry.
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5;
                        break;
                    case 14:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Adventuer_Slot6_Hunter_Slot6;
                        break;
                    case 15:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Wizard_Slot6;
                        break;
                    case 16:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot7_Ninja_Slot6;
                        break;
                    case 17:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_AdventurerSlot7;
                        break;
                    case 18:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Wizard_Slot7_Ninja_Slot7;
                        break;
                    case 19:
                        UpgradeType = PVP_UpgradeType.MonsterSlot_Hunter_Slot8_Wizard_Slot8_Ninja_Slot8_AdventurerSlot8;
                        // Slot 8 is the highest slot named, and every hero reaches it at this last
                        // entry.
                        break;
                }
            }
            return UpgradeType;
        }
    }

}
