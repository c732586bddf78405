/*
 * Screens and setup steps of the customization flow.
 */
namespace PrilaTro
{
    public enum CustomizationMode
    {
        None,
        TownView,
        CharacterSelect,
        // The release screen opens from the main view, the character select the customization
        // controller sets.
        MainView = CharacterSelect,
        /// <summary>
        /// MainView takes no number of its own, so DiceSelect continues right after
        /// CharacterSelect, and MainView compares equal to CharacterSelect.
        /// </summary>
        DiceSelect,
        DiceSelectSetUp,
        SelectColour,
        SelectItems,
        SelectItemsSetUp,
        CaptureDiceView,
        CaptureDiceViewSetUp,
        ForceToDNAView,
        ForceToEmptyMonsterSlot,
        ForceToFreeMonsterEcoView,
        ForceToHeroDiceSelect,
        ForceToHeroSelect,
        ForceToHuntersHouse,
        ForceToItemSelect,
        ForceToLevelSelect,
        ForceToMapView,
        ForceToMonsterDiceSelect,
        ForceToMonsterDiceSelectForMonsterWithoutDice,
        ForceToMonsterSelect,
        ForceToMonsterSlot,
        ForceToTownView,
        ForeToCaptureDice
    }
}
