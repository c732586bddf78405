/*
 * Lists the story scenes by name, one value per scene, with None first, so a zero or default value
 * means no scene is chosen.
 */
namespace PrilaTro
{
    /// <summary>
    /// Story scene picked by StoryCheck when a level or tower floor ends.
    /// </summary>
    public enum StoryElement
    {
        None,
        FirstLevelComplete,
        ActivistsUnlocked,
        ArchitectMet,
        BiologistMet,
        CaptureDiceGuyUnlocked,
        DiceRecipeGuyUnlocked,
        ItemsGuyUnlocked,
        MinerGuyUnlocked,
        ShopGuyUnlocked,
        MonsterBargainPerson,
        KingdomOfCourageGuyFound,
        Highlands_01_IntroToHighlandsStart,
        RateOurGame,
        /// <summary>
        /// The tower-store scenes fall on floor 1 and then every fifth floor up to 46, which gives
        /// ten entries in all.
        /// </summary>
        Risky_TowerStoreFirstFloor,
        Risky_TowerStoreFloor6,
        Risky_TowerStoreFloor11,
        Risky_TowerStoreFloor16,
        Risky_TowerStoreFloor21,
        Risky_TowerStoreFloor26,
        Risky_TowerStoreFloor31,
        Risky_TowerStoreFloor36,
        Risky_TowerStoreFloor41,
        Risky_TowerStoreFloor46
    }
}
