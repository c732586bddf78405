using PrilaTro.PVP_UpgradeTree;
using Xunit;

namespace PrilaTro.Tests
{
    public class BalancingTests
    {
        [Fact]
        public void UpgradeTreeTiersCostMoreHigherUpAndOwnedOnesCostNothing()
        {
            Assert.Equal(500, PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(0, UpgradeTree_EntryState.Locked));
            Assert.Equal(2000, PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(3, UpgradeTree_EntryState.Locked));
            Assert.Equal(0, PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(3, UpgradeTree_EntryState.Unlockd));
        }
    }
}
