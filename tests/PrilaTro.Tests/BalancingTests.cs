/*
 * Checks the game's balancing formulas by calling their static calculators directly and comparing
 * the results with fixed expected numbers. No scene is loaded and no frames run. Several tests set
 * shared static player fields first, so the expected values depend on that setup and not on any
 * save.
 */
using System;
using PrilaTro.PVP_UpgradeTree;
using Xunit;

namespace PrilaTro.Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one after another, so these static-state writes do
    /// not overlap with the other tests in the Engine collection.
    /// </summary>
    [Collection("Engine")]
    public class BalancingTests
    {
        [Fact]
        public void UpgradeTreeTiersCostMoreHigherUpAndOwnedOnesCostNothing()
        {
            Assert.Equal(500, PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(0, UpgradeTree_EntryState.Locked));
            Assert.Equal(2000, PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(3, UpgradeTree_EntryState.Locked));
            // The same tier 3 that costs 2000 while Locked costs 0 once its state is Unlockd, so
            // ownership wins over tier.
            Assert.Equal(0, PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(3, UpgradeTree_EntryState.Unlockd));
        }

        [Fact]
        public void AnEnhancementItemCountsInItsRarityBandOnly()
        {
            // The reset clears earlier additions, which keeps the total equal to what this single
            // AddItem contributes.
            Enhancement_Ingriedients.ResetEnhancmentIngriedients();
            Enhancement_Ingriedients.AddItem(1);
            Assert.Equal(10, Enhancement_Ingriedients.CurrentEnhancementsCalueValue);
        }

        [Fact]
        public void ShopUpgradesGetDearerWithEachLevelOwned()
        {
            // These writes to static Player levels are left in place after the test.
            Player.ShopItems_PheonixUp_UpgradeLevelLevel = 1;
            Assert.Equal(500, GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp());
            Player.ShopItems_PheonixUp_UpgradeLevelLevel = 4;
            Assert.Equal(3000, GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp());

            Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = 0;
            Assert.Equal(1000, GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel());
            Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = 3;
            Assert.Equal(7000, GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel());
        }

        [Fact]
        public void FrozenDiceThawBySixHourCyclesAtARateSetByTheHoard()
        {
            DateTime stamp = new DateTime(2020, 1, 1, 0, 0, 0);
            float hours;
            int thawed;
            bool invalid;

            GameBalancing_PVPDiceVallidator.GetDefrostedDice(10, 150, stamp, stamp.AddHours(13), out hours, out thawed, out invalid);
            Assert.Equal(13f, hours);
            Assert.Equal(6, thawed);
            Assert.False(invalid);

            GameBalancing_PVPDiceVallidator.GetDefrostedDice(10, 50, stamp, stamp.AddHours(12), out hours, out thawed, out invalid);
            Assert.Equal(2, thawed);
            GameBalancing_PVPDiceVallidator.GetDefrostedDice(10, 19, stamp, stamp.AddHours(19), out hours, out thawed, out invalid);
            Assert.Equal(3, thawed);
            GameBalancing_PVPDiceVallidator.GetDefrostedDice(10, 150, stamp, stamp.AddHours(6), out hours, out thawed, out invalid);
            Assert.Equal(0, thawed);

            // A default DateTime as the start is flagged invalid and reports 999 hours.
            GameBalancing_PVPDiceVallidator.GetDefrostedDice(10, 150, new DateTime(), stamp, out hours, out thawed, out invalid);
            Assert.True(invalid);
            Assert.Equal(999f, hours);
        }

        [Fact]
        public void PetsGrowOnePercentForEachLevelTheBeatenMonsterIsAboveThemUpToFiveAndThreeTimesInAll()
        {
            Monster pet = new Monster(new Random(1), 1, 0, true);
            Monster enemy = new Monster(new Random(1), 1, 0, true);
            pet.battledata.CurrentXPLevel = 2;
            pet.battledata.MonsterGrowthScale = 1f;

            enemy.battledata.CurrentXPLevel = 5;
            Assert.True(GameBalancing_MonsterGrowth.GrowMonster(pet, enemy));
            Assert.Equal(1.03f, pet.battledata.MonsterGrowthScale, 4);

            // The gap here is 10 levels, but the expected gain is only 0.05, so growth is capped
            // at five levels per win.
            enemy.battledata.CurrentXPLevel = 12;
            GameBalancing_MonsterGrowth.GrowMonster(pet, enemy);
            Assert.Equal(1.08f, pet.battledata.MonsterGrowthScale, 4);

            // Starting from 2.98, a further 0.05 would overshoot, so the scale is expected to stop
            // at exactly 3.
            pet.battledata.MonsterGrowthScale = 2.98f;
            GameBalancing_MonsterGrowth.GrowMonster(pet, enemy);
            Assert.Equal(3f, pet.battledata.MonsterGrowthScale);
        }
    }
}
