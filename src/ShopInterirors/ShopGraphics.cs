/*
 * Sets up and draws the shop interior backdrop and character portraits, choosing the portrait from
 * the static ShopInteriorManager.InteriorThatWillBeActivated at construction. Construction
 * configures the environment and base portraits with the same 1024-294 argument, then applies at
 * most one interior-specific portrait setup. UpdateGraphice must run each frame to advance the
 * environment, portraits and exit slide. LerpOff starts that slide, whose value is added to the
 * vertical draw offset of both the portrait and the environment.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors
{
    class ShopGraphics
    {
                 ShopEnvironment shopenvironment;
        public   MonsterHunter_CharacterPortraitManager portraits;
                 LerpHandler_Float ExitLerper;


        public ShopGraphics(Hero hero)
        {
            shopenvironment = new ShopEnvironment();
            shopenvironment.SetUpForDiceSmasher(1024-294);


            portraits = new MonsterHunter_CharacterPortraitManager();
            // This base setup runs for every interior before any branch below.
            portraits.SetUpMonsterHunterPortraits(hero,true,1024-294);
            

            // Only the interior chosen before construction matters, and an interior matching none
            // of these branches keeps just the base setup.
            if(ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                portraits.SetUpRacoon();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {
                portraits.SetUpArchitect();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                portraits.SetUpQuestsGuy();
            }
            else if(ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)
            {
                portraits.SetUpCinemaGuy();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                // The cosplay portrait takes the character choice stored in
                // CosPlayConventionHall.CosplayInfo at construction time.
                portraits.SetUpCosPlayGuy(CosPlayConventionHall.CosplayInfo.cosplaycharacterchoice);
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                // The costume store and cryo building add SetMoreCentral after their setup; the
                // other interiors that reuse SetUpCosPlayCostumeShop do not.
                portraits.SetUpCosPlayCostumeShop();
                portraits.SetMoreCentral();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                portraits.SetUpCryoCostumeShop();
                portraits.SetMoreCentral();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if(ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                portraits.SetUpSaleCamp();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale)
            {
                portraits.SetUpCosPlayCostumeShop();
            }
            else if (ShopInteriorManager.InteriorThatWillBeActivated == PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                portraits.SetUpCosPlayCostumeShop();
            }

            // Nothing sets a target for this lerp until LerpOff is called.
            ExitLerper = new LerpHandler_Float();
        }

        public void UpdateGraphice(float DeltaTime)
        {
            // All three must be advanced here for the exit slide, environment and portrait
            // animation to progress.
            ExitLerper.UpdateLerpHandler(DeltaTime);
            shopenvironment.UpdateEnvironment(DeltaTime);
            portraits.UpdateMonsterHunterPortraits(DeltaTime);
        }
        public void LerpOff()
        {
            // Targets 1024-256 = 768 on the lerp, which Draw adds to y, so the portrait and
            // environment move down together as the shop is left.
            ExitLerper.SetLerp(false, 1024 - 256, 0, 3);
        }

        public void DrawShopGraphics(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset,Texture2D DungeonTiles)
        {
            // Both parts share Offset plus the same exit slide value, so they stay aligned while
            // moving.
            portraits.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, Offset + new Vector2(0, ExitLerper.Value));
            shopenvironment.DrawEnvironment(pointspritebatchtoplayer, DungeonTiles, Offset + new Vector2(0, ExitLerper.Value));


       
        }

    }
}
