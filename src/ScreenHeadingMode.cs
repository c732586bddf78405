namespace PrilaTro
{
    /// <summary>
    /// Heading shown at the top of a menu screen.
    /// </summary>
    public enum ScreenHeadingMode
    {
        WorldMap,
        CloudSave,
        Achievements,
        SelectDice,
        Manual,
        SelectAMonster,
        SelectAHero,
        Train_EnterBattle,
        Train_PurchaseItems,
        BuyCaptureDice,
        FuseMonsters,
        FreeMonsters,
        SelectItems,
        DiceOPedia,
        LevelSelect,
        Stickers,
        HomeTown,
        MonsterPedia,
        Options,
        credits
    }
}
