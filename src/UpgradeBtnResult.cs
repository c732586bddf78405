namespace PrilaTro
{
    /// <summary>
    /// What a button on the customization screen asks for; none when nothing was pressed.
    /// </summary>
    public enum UpgradeBtnResult
    {
        none,
        BondNewMonster,
        Items,
        AssignBondedMonsters,
        SpendMoneyOnHealth,
        SwapExistingMonster,
        SelectedDice,
        HealthUpgrade,
        CustomizeAppearence,
        ReturnFromMonsterSelect,
        RestorePlayerHealth_CustomizationMenu,
        SwapPlayerWithMonsterSlot,
        UpgradeHealth
    }
}
