using Xunit;

namespace PrilaTro.Tests
{
    public class BattleTests
    {
        [Fact]
        public void CaptureDiceRoomGrowsWithLevelUpToTheCap()
        {
            Assert.Equal(2, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(1, true));
            Assert.Equal(6, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(9, true));
            Assert.Equal(CaptureDiceCalculator.MaxCaptureDiceForHero, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(99, true));
            Assert.Equal(1, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(1, false));
            Assert.Equal(3, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(9, false));
            Assert.Equal(CaptureDiceCalculator.MaxCaptureDiceForMonster, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(99, false));
        }

        [Fact]
        public void SmashingMoreDiceGivesMoreShardsAndBetterOdds()
        {
            int shards, ultra, rareMinimum, ultraMinimum, orders;
            float rare;
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out shards, out ultra, out rare, 3, out rareMinimum, out ultraMinimum, out orders);
            Assert.Equal(6, shards);
            Assert.Equal(15f, rare);
            Assert.Equal(3, ultra);
            Assert.Equal(1, rareMinimum);
            Assert.Equal(0, ultraMinimum);
            Assert.Equal(6, orders);

            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out shards, out ultra, out rare, 10, out rareMinimum, out ultraMinimum, out orders);
            Assert.Equal(20, shards);
            Assert.Equal(1, ultraMinimum);
        }

        [Fact]
        public void EachPremiumMonsterSlotCostsFiveMoreUncutDice()
        {
            Assert.Equal(5, GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(0));
            Assert.Equal(10, GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(1));
            Assert.Equal(25, GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(4));
        }
    }
}
