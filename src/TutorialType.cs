namespace PrilaTro
{
    /// <summary>
    /// Tutorials whose completion is saved; the value indexes Player.TutorialsCompletedArray.
    /// </summary>
    public enum TutorialType
    {
        InGame_PhoenixTutorial = 0,
        InGame_FreePhoenixesAreOver = 1,
        TownRevealInMenu = 2,
        MenuMonsterAssignmentInMenu = 3,
        Menu_EcoFreedomePeopleBuildHouse = 4,
        MenuDiceBuildingTutorial = 5,
        MenuCaptureDiceTutorial = 6,
        MenuDiceSmashingIn = 7,
        MenuItemsTutorial = 8
    }
}
