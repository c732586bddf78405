/*
 * Names the character tied to a town building. The members take implicit values counting up from
 * 0, so their order sets their numbers.
 */
namespace PrilaTro.Overworld
{
    /// <summary>
    /// Who stands outside a town building.
    /// </summary>
    public enum NPCCharacterType
    {
        Hero,
        Architect,
        CaptureDiceGuy,
        CinemaPerson,
        ConventionGirl,
        CostumeShopPerson,
        CryoPerson,
        DaceSmasherGuy,
        DiceBuilder,
        DiceOlogistShopGuy,
        DyeGuy,
        EcoActivistGirl,
        GrowthChamberGuy,
        HallOfRecordsPerson,
        ItemsKid,
        JobCenterPerson,
        LarryFromGoogle,
        MinerGuy,
        MonsterBargainGirl,
        MonsterHunter,
        MonsterpediaPerson,
        OfficerJoe,
        PetMonsterKeeper,
        PunkRockClubGuy,
        QuestFreedomFighter,
        ShopKeeperWife,
        StickerMuseeumPerson,
        YardSalePerson,
        /// <summary>
        /// masseuse is the last member with value 28, so there are 29 characters.
        /// </summary>
        masseuse
    }
}
