/*
 * Names each kind of town map tile by the number a map layer stores. MapPiece casts the layer
 * value straight to this type, and a type with a building index of zero or more becomes a building
 * tile with its own BuildingManager and sheet cell.
 */
namespace PrilaTro.Overworld.MapPieceTypes
{
    /// <summary>
    /// What a town map tile holds; 0 is an empty tile. Map layer files store the number, and a
    /// building's number is one above its BuildingRevealManager.GetPieceTypeToInt index.
    /// </summary>
    public enum MapPieceType
    {
        /// <summary>
        /// The explicit numbers tie each member to the value that map layer files store. MapPiece
        /// casts that number directly, so renumbering a member would change what saved layers show.
        /// </summary>
        Null = 0,
        Structure_HomeVillage_CaptureDiceShop = 1,
        Structure_HomeVillage_DiceBuildingShop = 2,
        Structure_HomeVillage_DicePlansShop = 3,
        Structure_HomeVillage_DiceSmasherBuilding = 4,
        Structure_HomeVillage_DNAEnhanceShop = 5,
        Structure_HomeVillage_EcoHouse = 6,
        Structure_HomeVillage_inn = 7,
        Structure_HomeVillage_Itemsshop = 8,
        Structure_HomeVillage_Mine = 9,
        Structure_HomeVillage_MonsterSelect = 10,
        Structure_HomeVillage_PhoenixUpgradeShop = 11,
        Structure_HomeVillage_HuntersHouse = 12,
        Structure_HomeVillage_SpaGuysMassageHouse = 13,
        Structure_HomeVillage_BargainHouse = 14,
        Structure_HomeVillage_QuestHouse = 15,
        Structure_HomeVillage_doghouse = 16,
        Structure_HomeVillage_monsterpediabuilding = 17,
        Structure_HomeVillage_hallofstickers = 18,
        Structure_HomeVillage_cloudsavestation = 19,
        Structure_HomeVillage_ArchitectsOffice = 20,
        Structure_HomeVillage_Cinema = 21,
        Structure_HomeVillage_CosplayConventionCenter = 22,
        Structure_HomeVillage_CostumeStore = 23,
        Structure_HomeVillage_HallOfRecords = 24,
        Structure_HomeVillage_JobCenter = 25,
        Structure_HomeVillage_DyeShop = 26,
        Structure_HomeVillage_MonsterPedia = 27,
        Structure_HomeVillage_PunkRockClub = 28,
        Structure_HomeVillage_SaleCamp = 29,
        Structure_HomeVillage_GrowthChamber = 30,
        Structure_HomeVillage_StickerMuseeum = 31,
        Structure_HomeVillage_YardSale = 32,
        Structure_HomeVillage_PoliceStation = 33,
        /// <summary>
        /// If this type's building index is 33, its cell starts at X 128 and Y 848, because 33 % 8
        /// = 1 gives 1 * 128 and 33 / 8 = 4 gives 400 + 4 * 112.
        /// </summary>
        Structure_HomeVillage_CryoBuilding = 34
    }
}
