/*
 * Provides two static lookups keyed by home-village structure type: the minimum construction level
 * each building starts at, and the slot each building uses in per-building arrays.
 * BuildingImageManager uses both together. It reads Player.BuildingConstructionLevel at the slot
 * from GetPieceTypeToInt and compares that with the minimum from
 * GetMinimumConstructionLevelForThisBuilding to decide whether the reveal copy appears under
 * construction. The two switches list types in different orders, so each value must be looked up
 * through its own method and never matched by position.
 */
using PrilaTro.Overworld.MapPieceTypes;

namespace PrilaTro.Overworld
{
    class BuildingRevealManager
    {
        bool NewBuildingIsBeingRevealed;

        /// <summary>
        /// Returns 0 for any type without a case, so non-village pieces and unlisted structures
        /// count as needing no construction. Listed types get 0, 1 or 3, except SaleCamp, whose
        /// value depends on whether a sale is running.
        /// </summary>
        internal static int GetMinimumConstructionLevelForThisBuilding(MapPieceType piecetype)
        {
            // Default kept when no case matches.
            int level = 0;

            switch (piecetype)
            {
                // Level 1 covers the dice shops, the smasher, the DNA enhance shop, the eco house,
                // the items shop, monster select, the phoenix upgrade shop, the hunters house and
                // the architects office.
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    level = 1;
                    break;
                // The inn, the mine and the cryo building are the only listed types fixed at level
                // 0.
                case MapPieceType.Structure_HomeVillage_inn:
                    level = 0;
                    break;
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_Mine:
                    level = 0;
                    break;
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    level = 1;
                    break;
                

                // Types from here on are mostly level 3. The exceptions are the hunters house and
                // the architects office at 1, the cryo building at 0, and the sale camp.
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    level = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_doghouse:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_monsterpediabuilding:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_hallofstickers:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_cloudsavestation:
                    level = 3;
                    break;         
		        case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    level = 1;
                    break;  
		        case MapPieceType.Structure_HomeVillage_Cinema:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_CostumeStore:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    level = 0;
                    break;  
		        case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_JobCenter:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_DyeShop:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    level = 3;
                    break;  
		        case MapPieceType.Structure_HomeVillage_SaleCamp:
                    // The sale check runs on every call, so the result can change between calls as
                    // a sale starts or ends: 0 while a sale is active, 300 otherwise.
                    if(SaleSystem.SaleManager.CheckSaleActive())
                    {
                        level = 0;
                    }
                    else
                    {
                        level = 300;
                        
                    }
                    break;   
                 case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    level = 3;
                    break; 
                 case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    level = 3;
                    break;
                 case MapPieceType.Structure_HomeVillage_YardSale:
                    level = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    level = 3;
                    break; 
            }

            // BuildingImageManager treats any stored level that differs from this value as a
            // building under construction.
            return level;
        }

        /// <summary>
        /// Maps each of the 34 listed structure types to a distinct slot from 0 to 33. The slot
        /// indexes Player.BuildingConstructionLevel, so renumbering a case would make that type
        /// read another building's level. A new type needs an unused number that fits in that
        /// array.
        /// </summary>
        internal static int GetPieceTypeToInt(MapPieceType piecetype)
        {
            // -1 is the result for every type without a case, including all non-village pieces.
            int value = -1;
            switch (piecetype)
            {
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    value = 0;
                    break;
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    value = 1;
                    break;
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    value = 2;
                    break;
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    value = 3;
                    break;
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    value = 4;
                    break;
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    value = 5;
                    break;
                case MapPieceType.Structure_HomeVillage_inn:
                    value = 6;
                    break;
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    value = 7;
                    break;
                case MapPieceType.Structure_HomeVillage_Mine:
                    value = 8;
                    break;
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    value = 9;
                    break;
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    value = 10;
                    break;
                // Slot order differs from the case order in
                // GetMinimumConstructionLevelForThisBuilding: the hunters house is 11 here and the
                // spa is 12.
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    value = 11;
                    break;
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    value = 12;
                    break;
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    value = 13;
                    break;
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    value = 14;
                    break;
                case MapPieceType.Structure_HomeVillage_doghouse:
                    value = 15;
                    break;
                case MapPieceType.Structure_HomeVillage_monsterpediabuilding:
                    value = 16;
                    break;
                case MapPieceType.Structure_HomeVillage_hallofstickers:
                    value = 17;
                    break;
                case MapPieceType.Structure_HomeVillage_cloudsavestation:
                    value = 18;
                    break;

                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    value = 19;
                    break;

                case MapPieceType.Structure_HomeVillage_Cinema:                 
                    value = 20;
                    break;

                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:                 
                    value = 21;
                    break;

                case MapPieceType.Structure_HomeVillage_CostumeStore:                 
                    value = 22;
                    break;

                case MapPieceType.Structure_HomeVillage_HallOfRecords:                 
                    value = 23;
                    break;

                case MapPieceType.Structure_HomeVillage_JobCenter:                 
                    value = 24;
                    break;

                case MapPieceType.Structure_HomeVillage_DyeShop:                 
                    value = 25;
                    break;

                case MapPieceType.Structure_HomeVillage_MonsterPedia:                 
                    value = 26;
                    break;

                case MapPieceType.Structure_HomeVillage_PunkRockClub:                 
                    value = 27;
                    break;

                case MapPieceType.Structure_HomeVillage_SaleCamp:                 
                    value = 28;
                    break;
                case MapPieceType.Structure_HomeVillage_GrowthChamber:                 
                    value = 29;
                    break;
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    value = 30;
                    break;
                case MapPieceType.Structure_HomeVillage_YardSale:
                    value = 31;
                    break;
                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    value = 32;
                    break;
                // The cryo building takes the last slot, 33, though it sits among earlier cases in
                // the other method's switch.
                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    value = 33;
                    break;
            }
            
           

            return value;
        }

    }
}
