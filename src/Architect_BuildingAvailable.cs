/*
 * Gates the architect features of the home village from shared static state in Player and Game1.
 * It decides whether building materials are offered in the shop, and which structure types need
 * the architect. It also opens those types in three waves that depend on construction levels, and
 * picks the architect's dialogue from the quest and bargain houses. Every method only reads state
 * and returns a value; the one exception is CanSpawnBuildingMaterials, whose random draw advances
 * Game1.Rnd.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using PrilaTro.Overworld.MapPieceTypes;
using PrilaTro.Overworld;


namespace PrilaTro
{
    class Architect_BuildingAvailable
    {
        // does is say we can buy building material at the shop
        static internal bool CanSpawnBuildingMaterials()
        {
            // Returns false whenever the architect's office feature is disabled. Otherwise it
            // returns true while fewer than 5 pieces are stored, and only on a random chance once
            // 5 or more are stored.
            bool CanSpwanThemValue = false;
            if (Game1.Feature_ArchitectsOfficeIsDisabled == false)
            {
                int StoreBuildingMaterials = Player.NumberOfBuildingPiecesStored;
                if (StoreBuildingMaterials < 5)
                    CanSpwanThemValue = true;
                else
                {
                    // Next(0, 20) yields 0 to 19, so only 0 and 1 pass the test below, a 2-in-20
                    // (10%) chance: with 7 pieces stored, a draw of 1 returns true and a draw of 2
                    // returns false.
                    int Chance = Game1.Rnd.Next(0, 20);
                    if (Chance < 2)
                        CanSpwanThemValue = true;
                }
            }
            return CanSpwanThemValue;
        }


        /// <summary>
        /// Membership test over a fixed set of 18 home village structure types. Any other type
        /// returns false, including the architect's office itself.
        /// </summary>
        static internal bool DoesThisBuildingRequireTheArchitectToBuild(MapPieceType piecetype)
        {
            bool CanSpwanThemValue = false;
            switch (piecetype)
            {
                case MapPieceType.Structure_HomeVillage_QuestHouse :
                case MapPieceType.Structure_HomeVillage_BargainHouse :
                case MapPieceType.Structure_HomeVillage_cloudsavestation :
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                case MapPieceType.Structure_HomeVillage_monsterpediabuilding:
                case MapPieceType.Structure_HomeVillage_doghouse:
                case MapPieceType.Structure_HomeVillage_Cinema:
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                case MapPieceType.Structure_HomeVillage_CostumeStore:
                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                case MapPieceType.Structure_HomeVillage_JobCenter:
                case MapPieceType.Structure_HomeVillage_DyeShop:
                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                case MapPieceType.Structure_HomeVillage_YardSale:
                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    CanSpwanThemValue = true;
                    break;
            }
            return CanSpwanThemValue;
        }

        /// <summary>
        /// Returns true only when the architect's office has a construction level above 0, the
        /// feature is not disabled, and the piece type belongs to a wave that is open. Wave 0 holds
        /// the quest house, bargain house, cosplay center, cinema and costume store, and it opens
        /// as soon as the office exists. Types that need the architect but sit in no wave, such as
        /// the doghouse, return false here.
        /// </summary>
        static internal bool IsThisBuildingReadyToBuildFromTheArchitect(MapPieceType piecetype)
        {
            bool CanSpwanThemValue = false;
            // Records the highest wave whose prerequisites are met, so the wave 2 check below only
            // runs once wave 1 has opened.
            int WaveNumber = 0;
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_ArchitectsOffice)] > 0)  // can we unlock it at all ?
            {
                if ((piecetype == MapPieceType.Structure_HomeVillage_QuestHouse) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_BargainHouse) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_CosplayConventionCenter) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_Cinema) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_CostumeStore))
                {
                    if (Game1.Feature_ArchitectsOfficeIsDisabled == false)
                        CanSpwanThemValue = true;
                }

                // Wave 1 opens only when all five wave 0 buildings reach level 3. For example,
                // with four of them at 3 and the cinema at 2, a JobCenter request returns false
                // even though the office is built.
                if ((Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_QuestHouse)] >= 3) &&
                    (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_BargainHouse)] >= 3) &&
                    (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_CosplayConventionCenter)] >= 3) &&
                    (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_Cinema)] >= 3) &&
                    (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_CostumeStore)] >= 3))
                {
                    WaveNumber = 1;
                    if ((piecetype == MapPieceType.Structure_HomeVillage_JobCenter) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_DyeShop) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_StickerMuseeum) ||
                        (piecetype == MapPieceType.Structure_HomeVillage_GrowthChamber))
                    {
                        if (Game1.Feature_ArchitectsOfficeIsDisabled == false)
                            CanSpwanThemValue = true;
                    }
                }

                // Wave 2 needs wave 1 open and all four wave 1 buildings at level 3 or more.
                // Because of the cascade, a hall of records request needs all nine earlier
                // buildings at level 3.
                if (WaveNumber == 1)
                    if ((Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_JobCenter)] >= 3) &&
                        (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_DyeShop)] >= 3) &&
                        (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_StickerMuseeum)] >= 3) &&
                        (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_GrowthChamber)] >= 3))
                    {
                        WaveNumber = 2;
                        if ((piecetype == MapPieceType.Structure_HomeVillage_HallOfRecords) ||
                            (piecetype == MapPieceType.Structure_HomeVillage_MonsterPedia) ||
                            (piecetype == MapPieceType.Structure_HomeVillage_YardSale) ||
                            (piecetype == MapPieceType.Structure_HomeVillage_PunkRockClub) ||
                            (piecetype == MapPieceType.Structure_HomeVillage_PoliceStation))
                        {
                            if (Game1.Feature_ArchitectsOfficeIsDisabled == false)
                                CanSpwanThemValue = true;
                        }
                    }
            }
            return CanSpwanThemValue;
        }

        /// <summary>
        /// Chooses the architect's line by whether the quest and bargain houses have reached the
        /// minimum construction level that BuildingRevealManager gives for each of them.
        /// </summary>
        static internal string GetArchitectShopInteriorDescription()
        {
            string StringToTranslate = "Null STRING";
            bool Quest = false;
            bool Bargain = false;

            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_QuestHouse)] >=
                        BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(MapPieceType.Structure_HomeVillage_QuestHouse))
            {
                Quest = true;
            }
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_BargainHouse)] >=
                BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(MapPieceType.Structure_HomeVillage_BargainHouse))
            {
                Bargain = true;
            }

            // There are four outcomes: neither built gives BargainQuestUnbuilt, only the quest
            // house built gives BargainUnbuilt, only the bargain house built gives QuestUnbuilt,
            // and both built gives AllBuilt. Every path assigns a line, so the default string is
            // never returned.
            if ((Quest == false) || (Bargain == false))     // if they are not both unlocked
            {
                if ((Quest == false) && (Bargain == false))     // neither
                {
                    StringToTranslate = TransitionalText.BuildingDialogue_Architect_BargainQuestUnbuilt;
                }
                else
                {
                    if (Bargain == false)
                    {
                        StringToTranslate = TransitionalText.BuildingDialogue_Architect_BargainUnbuilt;
                    }
                    else
                    {
                        if (Quest == false)
                        {
                            StringToTranslate = TransitionalText.BuildingDialogue_Architect_QuestUnbuilt;
                        }
                    }
                }
            }
            else
            {
                StringToTranslate = TransitionalText.BuildingDialogue_Architect_AllBuilt;
            }

            return StringToTranslate;
        }
    }
}
