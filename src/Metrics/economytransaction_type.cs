/*
 * Names each kind of spend the economy metrics record. No member sets a value, so each takes its
 * position, from 0 (HardCurrency_FreezeExtraDice) to 18 (HardCurrencyMonsterCatcherL2). Inserting
 * or reordering members renumbers every one that follows.
 */
namespace PrilaTro.Metrics
{
    /// <summary>
    /// Kind of spend recorded in the economy metrics.
    /// </summary>
    public enum economytransaction_type
    {
        HardCurrency_FreezeExtraDice,
        spend_hardcurrency_to_coins1,
        spend_hardcurrency_to_coins2,
        spend_hardcurrency_to_coins3,
        spend_hardcurrency_to_coins4,
        spend_hardcurrency_to_coins5,
        spend_hardcurrency_to_cyclequest,
        spendhardcurrency_for_monstercatcher,
        spend_premiummonsterslot,
        FreezeMonsterInCryoRoom,
        spend_hard_Currency_phoenixup,
        HardCurrency_StaminaResetPVE,
        spend_shufflelocks,
        spend_dice_smash,
        HardCurrency_StaminaResetPVP,
        spend_backup_monsterslots,
        HardCurrencyMonsterCatcherL0,
        HardCurrencyMonsterCatcherL1,
        HardCurrencyMonsterCatcherL2
    }
}
