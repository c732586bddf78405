namespace PrilaTro
{
    /// <summary>
    /// Overlay drawn over the menu; None when there is none. Null, the value the game starts
    /// with before any overlay has been opened, is the same: no overlay.
    /// </summary>
    public enum OverlayMode
    {
        None,
        Null = None,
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
