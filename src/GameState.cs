namespace PrilaTro
{
    /// <summary>
    /// The screen the game loop is on. Each *SetUp state prepares its screen once and passes to the state it names.
    /// </summary>
    public enum GameState
    {
        Menu,
        MenuSetUp,
        HuntingGroundsSetUp,
        Results,
        WheelOfFortuneSetUp,
        MonsterRevealedSetUp,
        HeroRevaledSetUp,
        QuestResultsSetUp,
        Game,
        HuntingGroundsFirstRunSetUp,
        HuntingGrounds,
        GameSetUp,
        ResultsSetUp,
        OutroSetup,
        Outro,
        MonsterRevealed,
        WheelOfFortune,
        RiskyTowerRewardScreenSetUp_part2,
        forceupdate_setup,
        SignInChange,
        SignInChangeSetUp,
        SplashSetUp,
        RiskyTowerRewardScreenSetUp,
        RiskyTowerIntro,
        Splash,
        Preview,
        WebPlayerForceSignIn,
        HeroRevaled,
        RiskyTowerRewardScreen,
        Shop,
        TipMode,
        QuestResults,
        StickerViewer,
        forceupdate,
        MonsterIsland,
        StickerViewerSetUp,
        MonsterIslandSetUp,
        ShopSetUp
    }
}
