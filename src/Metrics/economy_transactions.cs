/*
 * Reports one economy transaction to analytics. The method opens an "economy_transaction" event
 * with KeenStart and sends the string returned by Common.SetCommon as the transaction id. It then
 * turns the transaction kind into a fixed event name and adds the cost and a few constant fields.
 * The reported cost comes from the static EconomyPurchaseRealMoneyCost, not from a parameter; the
 * method clears that static afterwards, so the caller must set the cost before calling
 * SetEconomyTransaction.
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
    class economy_transactions
    {
        public economy_transactions()
        {


        }

                
        /// <summary>
        /// Shared across all calls and read only by SetEconomyTransaction. It keeps its last value
        /// until that method reports it and sets it back to 0, so a transaction reported without
        /// setting it first reports 0.
        /// </summary>
        internal static float EconomyPurchaseRealMoneyCost=0f;
        internal static void SetEconomyTransaction(economytransaction_type economy_transaction_type,
        LootType type,
        int Cost,
        Player localplayer)
        {
            string eventname = "economy_transaction";
            SollenexApple.mInstance.KeenStart(eventname);

            // The returned string is sent as economy_transaction_id further down.
            string style1 = Common.SetCommon(localplayer);
            int intValToUse;



            string name = "null";

            // Every enum value lands in one branch of this switch, so the "null" starting value
            // above is never what gets reported.
            switch (economy_transaction_type)
            {

                case economytransaction_type.HardCurrency_StaminaResetPVE:

                    name = "rest_pve_stamina";

                    break;

                case economytransaction_type.spend_shufflelocks:

                    name = "shuffle_pvp_locks";

                    break;

                case economytransaction_type.spend_premiummonsterslot:

                    name = "premium_monster_slot_purchase";

                    break;

                case economytransaction_type.spend_hard_Currency_phoenixup:

                    name = "phoenix_up_purchased_with_uncutdice";

                    break;

                case economytransaction_type.spend_dice_smash:

                    name = "smashed_dice";

                    break;

                case economytransaction_type.HardCurrency_StaminaResetPVP:

                    name = "rest_pvp_stamina";

                    break;

                case economytransaction_type.spend_hardcurrency_to_coins1:

                    name = "convert_uncutdice_to_gold_coins_t01";

                    break;

                case economytransaction_type.spend_hardcurrency_to_coins2:

                    name = "convert_uncutdice_to_gold_coins_t02";

                    break;

                case economytransaction_type.spend_hardcurrency_to_coins3:

                    name = "convert_uncutdice_to_gold_coins_t03";

                    break;

                case economytransaction_type.spend_hardcurrency_to_coins4:

                    name = "convert_uncutdice_to_gold_coins_t04";

                    break;

                case economytransaction_type.spend_hardcurrency_to_coins5:

                    name = "convert_uncutdice_to_gold_coins_t05";

                    break;

                case economytransaction_type.spend_hardcurrency_to_cyclequest:

                    name = "Purchased_cycle_quest";

                    break;

                case economytransaction_type.spendhardcurrency_for_monstercatcher:

                    name = "activate_monstercatcher_midlevel_for_uncutdice";

                    break;

                case economytransaction_type.spend_backup_monsterslots:

                    name = "buy_extra_monsterslot";

                    break;

                case economytransaction_type.HardCurrency_FreezeExtraDice:

                    name = "freeze_additionalpvptrophydice";

                    break;

                case economytransaction_type.HardCurrencyMonsterCatcherL0:

                    name = "monsterhunter_monster_price0";

                    break;

                case economytransaction_type.HardCurrencyMonsterCatcherL1:

                    name = "monsterhunter_monster_price1";

                    break;

                case economytransaction_type.HardCurrencyMonsterCatcherL2:

                    name = "monsterhunter_monster_price2";

                    break;

                case economytransaction_type.FreezeMonsterInCryoRoom:
                // FreezeMonsterInCryoRoom shares the default branch, so any kind not listed above,
                // such as a newly added enum member, is reported as "freeze_cryoroom".
                default:

                    name = "freeze_cryoroom";

                    break;
                    
            }




                
                


            SollenexApple.mInstance.KeenAddEvent("economy_transaction_id", style1);
            SollenexApple.mInstance.KeenAddEvent("name", name);
            // The value is read here and cleared on the next line; swapping these two lines would
            // report 0 for every transaction.
            SollenexApple.mInstance.KeenAddEvent("hard_currency_cost", EconomyPurchaseRealMoneyCost);
            EconomyPurchaseRealMoneyCost = 0f;
            // Discount, soft currency gained and type are the same for every transaction kind: 0,
            // 0 and "uncut Dice".
            SollenexApple.mInstance.KeenAddEvent("discount_percent", 0);
            SollenexApple.mInstance.KeenAddEvent("soft_currency_1_gained", 0);
            SollenexApple.mInstance.KeenAddEvent("type", "uncut Dice");
    




        }
    }
}
