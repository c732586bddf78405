namespace PrilaTro
{
    /// <summary>
    /// Page of the main menu.
    /// </summary>
    public enum MenuState
    {
        TitleScreen,
        Options,
        PlayerQuitGame,
        SetUpScreen,
        Quests,
        Monsters,
        SelectHero,
        Heroes,
        HuntingGrounds,
        ColourSett_ForResults,
        MENUHOME,
        Task_Menu,
        WorldMap,
        /// <summary>The world map and its quests: the page the title screen opens.</summary>
        Default = Quests
    }
}
