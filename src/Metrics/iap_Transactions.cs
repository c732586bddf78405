/*
 * Reports in-app purchases. SetLocation turns a numeric code for the screen where a purchase
 * started into text and keeps it in the static LocationName. Set_iap_Transactions later sends that
 * text as context_of_offer, with an offer suffix for two package ids. It also sends the package
 * id, the currency gained, the running USD total and two pass/fail flags. SetLocation therefore
 * has to run before the purchase is reported, and its value stays until the next SetLocation call.
 */
#define CONSUME_CALORIES


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro.Metrics
{
    class iap_Transactions
    {
        /// <summary>
        /// Stays null until the first SetLocation call with a code from 0 to 10. Codes outside that
        /// range leave the previous text in place.
        /// </summary>
        internal static string LocationName;
        public iap_Transactions()
        {


        }
        /// <summary>
        /// Each code from 0 to 10 maps to one fixed text; for example, 6 gives "shop" and 9 gives
        /// "townmap_monsterhunter".
        /// </summary>
        internal static void SetLocation(int MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze)
        {

            if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 0)
            {
                LocationName = "menu_status_bar";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 1)
            {
                LocationName = "phoenix_up";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 2)
            {
                LocationName = "pvp_lock_shuffle";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 3)
            {
                LocationName = "pvp_stamina";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 4)
            {
                LocationName = "pve_stamina";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 5)
            {
                LocationName = "dice_smasherr";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 6)
            {
                LocationName = "shop";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 7)
            {
                LocationName = "menu_inventory_phoenixup_button";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 8)
            {
                LocationName = "townmap_itemsshop";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 9)
            {
                LocationName = "townmap_monsterhunter";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 10)
            {
                LocationName = "townmap_pvpdicefreezing";
            }

        }
        /// <summary>
        /// Nothing is reported while Game1.UTESTBUILDISACTIVE is set. Otherwise one
        /// "iap_transactions" event is opened, filled and closed.
        /// </summary>
        internal static void Set_iap_Transactions(string  Identifier,
        int UncutDicePurchased,
        Player localplayer, bool AldezoServerConfirmedThisPurchase,bool IsSandBox)
        {

            bool IsActive=true;

            if (Game1.UTESTBUILDISACTIVE)
            {
                IsActive = false;
            }


            if (IsActive)
            {
                string eventname = "iap_transactions";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                int intValToUse1 = UncutDicePurchased;
                SollenexApple.mInstance.KeenAddEvent("hard_currency_change", intValToUse1);

                string name = Identifier;
                SollenexApple.mInstance.KeenAddEvent("itunes_package_id", name);

                 string addon = string.Empty;
                 // Two package ids add a suffix to the location: LocationName "shop" with
                 // "bargain-t05_nbp" gives "shop_one_time_offer". If LocationName is still null,
                 // C# string concatenation treats it as empty, so only the suffix, or an empty
                 // string, is sent.
                 if (Identifier == "bargain-t05_nbp")
                 {
                     addon = "_one_time_offer";
                 }

                 if (Identifier == "bargain-t07_nbp2")
                 {
                     addon = "_one_time_offer_2";
                 }
                 SollenexApple.mInstance.KeenAddEvent("context_of_offer", LocationName+addon);
                


                // The currency label is fixed, and the total comes from
                // Player.stat_total_spent_in_usd rather than from this method's parameters.
                SollenexApple.mInstance.KeenAddEvent("real_currency_type", "USD");

                SollenexApple.mInstance.KeenAddEvent("total_spent_in_usd", Player.stat_total_spent_in_usd);

                // iapservercheck is "pass" when the server confirmation flag is true and "fail"
                // otherwise.
                string PassFailTxt = "pass";
                if (AldezoServerConfirmedThisPurchase == false)
                {
                    PassFailTxt = "fail";
                }

                SollenexApple.mInstance.KeenAddEvent("iapservercheck", PassFailTxt);

                 // The same variable is reused with the opposite default: iapsandbox is "pass"
                 // only for a sandbox purchase.
                 PassFailTxt = "fail";
                if (IsSandBox == true)
                {
                    PassFailTxt = "pass";
                }

                SollenexApple.mInstance.KeenAddEvent("iapsandbox", PassFailTxt);
                
				
                
                SollenexApple.mInstance.KeenClose();
            }
        }
    }

}
