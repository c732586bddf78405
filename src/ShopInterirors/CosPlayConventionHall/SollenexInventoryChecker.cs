/*
 * Holds static tyrant-promotion state. ConnetToGooglePlayForTyrant opens a fixed link through
 * AppStoreLinker.LaunchBrowser and is called by the quest screen's final button.
 */
namespace PrilaTro.ShopInterirors.CosPlayConventionHall
{
    class SollenexInventoryChecker
    {
        internal static bool PlayerHasUnlockedKongInventory;

        internal static string tyrantBadgeString = "xpromotest";
        internal static void ConnetToGooglePlayForTyrant()
        {
            AppStoreLinker.LaunchBrowser("http://ad-x.co.uk/API/click/YOUR_CAMPAIGN_ID/YOUR_CLICK_ID");
        }

        internal static void CheckForSollenexTyrantInventoryAtLogIn()
        {
        }

 


    }
}
