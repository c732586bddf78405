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
        Default,
        Task_Menu,
        WorldMap
    }
}
