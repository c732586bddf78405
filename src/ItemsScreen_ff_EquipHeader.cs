/*
 * Builds and draws the header strip of the item-assign view: a frame across the top, the selected
 * hero's or pet monster's name, level and max health, an Equip title, and a portrait. Setup copies
 * the character's values into strings, so the header does not change until it is set up again.
 * Setup and draw both branch on Game1.HeroSelectedForCustomizationRatherThanMonster. The flag must
 * match between them, because setup builds only the matching portrait object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class ItemsScreen_ff_EquipHeader
	{
		internal static float BoxHeight = 70f;
		private FF_Frame HeaderFrame;


		private string string_CharacterName;
		private string[] String_Level;
		private Color[] Cl_Level;
		private string[] String_HP;

		private Hero SelectedCharacter;
		private Monster SelectedMonster;

		public void SetUpff_EquipHeader( Player localplayer, int SelectedPlayerID)
		{
			// Inset by FFFrameWidth on the left and top, spanning the screen width minus that
			// inset on both sides, and BoxHeight tall.
			HeaderFrame = new FF_Frame(new Vector2(ff_ItemAssignScreen.FFFrameWidth, ff_ItemAssignScreen.FFFrameWidth), new Vector2(Game1.ReferenceScreenRes.X - ff_ItemAssignScreen.FFFrameWidth * 2f, BoxHeight), 3f);

			// Index 0 holds the label and index 1 the value, drawn cyan then white; the HP row
			// reuses the same colours.
			String_Level = new string[2];
			String_HP = new string[2];
			Cl_Level = new Color[2];

			Cl_Level[0] = Color.Cyan;
			Cl_Level[1] = Color.White;
			String_Level[0] = AllGameText.StatusBar_Lvl;
			String_HP[0] = AllGameText.GameHUD_HP;

			if (Game1.HeroSelectedForCustomizationRatherThanMonster == true){
				string_CharacterName = localplayer.heroes[SelectedPlayerID].CharacterName;
				String_Level[1] = string.Empty + localplayer.heroes[SelectedPlayerID].battledata.CurrentXPLevel;
				String_HP[1] = string.Empty + localplayer.heroes[SelectedPlayerID].battledata.MaxHealth;
			}else{
				string_CharacterName = localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.CharacterName;
				String_Level[1] = string.Empty + localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
				String_HP[1] = string.Empty + localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.MaxHealth;
			}

			if (Game1.HeroSelectedForCustomizationRatherThanMonster == true){
				// A fresh display copy is built from the template id, with only the secondary
				// colour copied across, so drawing it never touches the player's own hero.
				SelectedCharacter = new Hero(localplayer.heroes[SelectedPlayerID].TemplateCharacterArrayIndexID);
				SelectedCharacter.battledata.SecondaryColour = localplayer.heroes[SelectedPlayerID].battledata.SecondaryColour;
				SelectedCharacter.DrawOrigin.X = 0f;
				SetSmartObjectToSizeForHeader(SelectedCharacter);
			}else{
				SelectedMonster = new Monster(Game1.Rnd, 0, localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID, true, 0);
				SelectedMonster.DrawOrigin.X = 0f;
				SetSmartObjectToSizeForHeader(SelectedMonster);
			}
		}


		/// <summary>
		/// Fits the sprite into a box 120 wide and 90 high, scaled by the screen ratio, without
		/// distortion by taking the smaller scale. For a 30x40 sprite at ratio 1, height gives 2.25
		/// and width gives 4, so 2.25 is used.
		/// </summary>
		private void SetSmartObjectToSizeForHeader(SmartObject s)
		{
			float DesiredHeight = 90f * Game1.ScreenRationReductionMultiplier.Y;
			float DesiredWidth = 120f;
			s.scale = DesiredHeight / s.DrawRect.Height;
			float scaleforwidth = DesiredWidth / s.DrawRect.Width;
			if (scaleforwidth < s.scale)
			{
				s.scale = scaleforwidth;
			}
		}



		public void Update_EquipHeader()
		{
			
		}


		public void DrawHeader(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Texture2D SpriteSheet)
		{
			// Lifts all header text rows by 4 units.
			float StatHeaderOffset = -4f;
			
			HeaderFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset);
			TextFunctions.DrawTextWithDropShadow (string_CharacterName, 3.5f, new Vector2 (210f, 25f + StatHeaderOffset) + Offset, Color.White, 1f, 
				GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
			TextFunctions.DrawConcatinatedText (String_Level, Cl_Level, 3.5f, 
				new Vector2 (210f, 55f + StatHeaderOffset) + Offset, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false, true, 0.8f);
			TextFunctions.DrawConcatinatedText (String_HP, Cl_Level, 3.5f, 
				new Vector2 (210f, 85f + StatHeaderOffset) + Offset, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false, true, 0.8f);
			



			TextFunctions.DrawTextWithDropShadow(AllGameText.EquipHeader_Equip, 5f, new Vector2(1000f, 25f + StatHeaderOffset) + Offset, 
			                                     Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);

			// The zero horizontal draw origin set at setup places the portrait's left edge at x
			// 40.
			Vector2 MonsterOffset = new Vector2(40f, 110f);
			if (Game1.HeroSelectedForCustomizationRatherThanMonster == true){
				SelectedCharacter.vLocation = MonsterOffset + Offset;
				SelectedCharacter.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
			}else{
				SelectedMonster.vLocation = MonsterOffset + Offset;
				SelectedMonster.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
			}

		}

	}
}
