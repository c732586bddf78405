/*
 * Icon kinds for character select: hero slots and active or backup monster slots, empty, full or
 * locked.
 */
namespace PrilaTro
{
    public enum CharacterSelectIconType
    {
        Null,
        Hero,
        HeroLocked,
        HeroLocked_Info,
        MonsterSlotActiveEmpty,
        MonsterSlotActiveFull,
        MonsterSlotActiveLocked,
        BackUpMonster_Empty,
        BackUpMonster_Full,
        BackUpMonster_Locked,
        BackUpMonsterSlotPremium
    }
}
