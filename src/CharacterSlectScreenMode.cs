/*
 * Which screen of character selection is showing; None means none.
 */
namespace PrilaTro
{
    public enum CharacterSlectScreenMode
    {
        None,
        HeroSelect,
        MonsterSelect,
        Monster,
        LevelSelect
    }
}
