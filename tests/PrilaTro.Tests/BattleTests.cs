using Microsoft.Xna.Framework;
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

        [Fact]
        public void XPBarCarriesXPAcrossLevelsAndEachLevelAddsItsHealthBonus()
        {
            BattleData data = new BattleData();
            data.HPBonusForLevelUp = 2.5f;
            data.SetStartingHealth(20);
            XPBar bar = new XPBar();

            // Leaving level 1 takes 48 XP and level 2 takes 78, so 130 XP reach level 3 with 4 over.
            bar.CreateNewXPBar(0f, 130f, Vector2.Zero, 1, 1f);
            Assert.Equal(2, bar.GetNewMonsterLevel());
            Assert.Equal(0, bar.UpdateXPBar(0.25f, data, -1));
            Assert.Equal(2, bar.UpdateXPBar(1f, data, -1));
            Assert.Equal(0, bar.UpdateXPBar(1f, data, -1));
            Assert.Equal(3, data.CurrentXPLevel);
            Assert.Equal(4, data.CurrentXPProgressInToThisLevel);

            // 2.5 a level, truncated: 2 for level 2, 3 more for level 3.
            Assert.Equal(25, data.MaxHealth);
            Assert.Equal(25, data.Health);
            Assert.Equal(5, data.NewLevelHealthBonus_forAllLevelsJustObtained);
            Assert.True(data.JustLevelledUp);

            data.Health = 10;
            data.IncreaseHealth(100);
            Assert.Equal(25, data.Health);
        }
    }
}
