/*
 * Draws the character portrait that accompanies a building hint. The constructor picks a sprite
 * rectangle from the building type, and a float lerper supplies a horizontal offset added to a
 * fixed screen position at draw time. The hint manager builds a new portrait on each activation
 * and updates it every frame. It restarts the slide through ForceNewLerp when a reveal brings the
 * character on, and calls LerpOffScreen on exit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld.MapPieceTypes.Building;
 
namespace PrilaTro.Overworld
{
	class PortraitForBuildingHint : GameObject
	{
		/// <summary>
		/// Its value is the x offset added to vLocation in every draw.
		/// </summary>
		private LerpHandler_Float lerper;

        public PortraitForBuildingHint(bool BuildingIsBuilt, bool IsWaitingForReveal, MapPieceTypes.MapPieceType piecetype)
		{
			ForceNewLerp();
			DrawRect = CharacterRectangles.Teacher;
			// Buildings that are neither built nor awaiting a reveal always show the Teacher; the
			// others show the character mapped from their type.
			if (IsWaitingForReveal || BuildingIsBuilt) 
			{
				DrawRect = GetBuildingToCharacterRectangle (piecetype);
				// The mine keeps the Teacher while the game flag for the unfound miner is set, in
				// place of the MinerGuy the mapping would give.
				if (piecetype == MapPieceTypes.MapPieceType.Structure_HomeVillage_Mine) {
					if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet) {
						DrawRect = CharacterRectangles.Teacher;
					}
				}
			}
			// Origin at the rectangle's bottom edge, so the y of 700 marks the sprite's base
			// whatever height the chosen rectangle has.
			DrawOrigin = new Vector2 (0, DrawRect.Height);
			scale = 12;
			vLocation = new Vector2 (920, 700);
		}
		public void ForceNewLerp()
		{
			// A new handler replaces the old one rather than retargeting it, so any slide in
			// progress is dropped.
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0, 512, 3);
		}
		/// <summary>
		/// Starts from the Teacher, so the inn, MonsterSelect and any type without a case return
		/// the Teacher. Several cases call CharacterRectangles methods, so their rectangle is
		/// worked out on each call.
		/// </summary>
		internal static Rectangle GetBuildingToCharacterRectangle(MapPieceTypes.MapPieceType piecetype)
		{
			Rectangle ReturnThis = CharacterRectangles.Teacher;
		switch (piecetype) 
			{
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_CaptureDiceShop:
				ReturnThis = CharacterRectangles.CaptureDiceGuy;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceBuildingShop:
				ReturnThis = CharacterRectangles.DiceBuilder;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_DicePlansShop:
				ReturnThis = CharacterRectangles.DiceOlogistShopGuy;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
				ReturnThis = CharacterRectangles.GetDiceSmasherGuysRect();
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
				ReturnThis = CharacterRectangles.Biologist;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_EcoHouse:
				
					ReturnThis = CharacterRectangles.GetActivistMRect (); // character unlocked
	
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_inn:
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_Itemsshop:
				ReturnThis = CharacterRectangles.ItemsKid;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_Mine:
				ReturnThis = CharacterRectangles.MinerGuy;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterSelect:
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
				ReturnThis = CharacterRectangles.ShopKeeperWife;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
				ReturnThis = CharacterRectangles.masseuse;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_HuntersHouse:
				ReturnThis = CharacterRectangles.MonsterHunter;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse:
				ReturnThis = CharacterRectangles.GetMonsterBargainsRectangle();
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse:
				ReturnThis = CharacterRectangles.QuestFreedomFighter;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_doghouse:
				ReturnThis = CharacterRectangles.TheInsuranceDog;
				break;
			// These three types get a 1x1 source at the sheet's corner instead of a character.
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_monsterpediabuilding:
				ReturnThis = new Rectangle(0,0,1,1);
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_hallofstickers:
				ReturnThis = new Rectangle(0,0,1,1);
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_cloudsavestation:
				ReturnThis = new Rectangle(0,0,1,1);
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice:
				ReturnThis = CharacterRectangles.Architect;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema:
				ReturnThis = CharacterRectangles.CinemaUsher;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
				ReturnThis = CharacterRectangles.ConventionGirl;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore:
				ReturnThis = CharacterRectangles.CostumeShopPerson();
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding:
				ReturnThis = CharacterRectangles.CryoPerson;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords:
				ReturnThis = CharacterRectangles.HallOfRecordsPerson;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter:
				ReturnThis = CharacterRectangles.JobCenterPerson;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop:
				ReturnThis = CharacterRectangles.DyeGuy;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia:
				ReturnThis = CharacterRectangles.MonsterpediaPerson;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub:
				ReturnThis = CharacterRectangles.PunkRockClubGuy;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp:
				ReturnThis = CharacterRectangles.GetLarryGoogleRect();
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber:
				ReturnThis = CharacterRectangles.GrowthChamberGuy;
				break;
			// Reuses the Hall of Records character.
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum:
				ReturnThis = CharacterRectangles.HallOfRecordsPerson;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale:
				ReturnThis = CharacterRectangles.YardSalePerson;
				break;
			case MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation:
				ReturnThis = CharacterRectangles.OfficerJoe;
				break;
			}
			return ReturnThis;
		}
			
		/// <summary>
		/// Slides only progress while this is called each frame; the manager calls it on every
		/// update.
		/// </summary>
		public void UpdatePortraitForBuildingHint (float DeltaTime)
		{
			lerper.UpdateLerpHandler(DeltaTime);
		}
		public void LerpOffScreen ()
		{
			// Aims the offset at 523, moving the portrait right from its base x of 920 to about
			// 1443.
			lerper.SetLerp (false, 523, 0, 3);
		}
		public void DrawPortraitForBuildingHint(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			// The x scale is negated, while only the y scale is multiplied by the vertical screen
			// ratio; the lerper offset shifts the portrait horizontally only.
			Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0), new Vector2(-scale, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0,true, DrawRect, fAlpha, GetColour());
		}
	} // end class
}
