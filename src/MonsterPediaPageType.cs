/*
 * Page filters; MonsterPedia.IsMonsterOnPage lets AllMonsters show every monster.
 */
namespace PrilaTro
{
    public enum MonsterPediaPageType
    {
        AllMonsters,
        SeenMonsters,
        CapturedMonsters,
        DNAStore
    }
}
