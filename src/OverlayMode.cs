namespace PrilaTro
{
    /// <summary>
    /// Overlay drawn over the menu; Null when no overlay has been opened yet, None when it was closed.
    /// </summary>
    public enum OverlayMode
    {
        Null,
        None,
        InernetError_TryAgain,
        IternetError_TryAgainLaterSetUp,
        DiceSmashingSetUp,
        ResetMultiPlayerStaminaSetUp,
        CloudSaveReminderSetUp,
        BuildingInterior,
        Error_LoadFailed_DataRetrievedSetUp,
        CloudSaveReminder,
        HuntingGroundsIntro,
        HuntingGroundsIntroSetUp,
        BuyPremiumMonsterSlotSetUp,
        BuyPremiumMonsterSlot,
        Error_LoadFailed_DataRetrieved,
        BuildingInteriorSetUp,
        ResetStamina,
        ResetStaminaSetUp,
        InfoAboutCaptureDiceSetUp,
        InfoAboutCaptureDice,
        BuyCaptureDiceSetUp,
        BuyCaptureDice,
        ResetMultiPlayerStamina,
        DiceSmashing,
        DiceBuilder_SetUp,
        InvetoryViewerSetUp,
        SignInTypeSelection,
        SignInTypeSelectionSetUp,
        OptionScreenSelection,
        OptionScreenSelectionSetUp,
        DiceShopSetUp,
        DiceShop,
        AutoHintSetUp,
        AutoHint,
        DiceBuilder,
        InventoryViewer,
        MonsterHunterScreenSetUp,
        MonsterHunterScreen,
        KeyboardControlsSetUp,
        KeyboardControls,
        WeeklyMonsterSetUp,
        WeeklyMonster,
        Fusion,
        FusionSetUp,
        DiceBuilderReturn
    }
}
