/*
 * Builds and animates the results row of character frames: slot 0 holds the hero and each further
 * slot an assigned party pet, each with a frame, a portrait and an XP bar. CreatePortraits sizes
 * and lays these out and must run before the other methods, which index FrameArray and portraits
 * in step. SetNonLeveledCharactersToGo fades out characters without a new health bonus and
 * fadeOutAllPortraits fades every slot. The update and draw methods move the whole group by one
 * slide-in offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro;

internal class ResultsScreenPortraitArray
{
	public ResultsScreenPortraitArray()
	{
	}

	public void CreatePortraits(Hero hero , Game1 Game1Instance)
	{
	
	
		// The shop inventory display is repositioned only when one exists.
		if (ShopController.shopinventorystatus != null)
		{
		
			ShopController.shopinventorystatus.SetPositionandScaleForResultsScreen();
		}
		
		int PartyIndex = 0;
		
		this.LastSlotIsALockedSlot = false;
		for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
		{
			
			if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
			{
			
				PartyIndex++;
			}
		}
		
		// The party size is the count of assignment entries that are not -1; both arrays get that
		// count plus one slot for the hero.
		this.portraits = new Portrait[PartyIndex + 1];
		this.FrameArray = new GameObject[PartyIndex + 1];
		PartyIndex = 0;
		
	
		for (int i = 0; i < this.FrameArray.Length; i++)
		{
		
			this.FrameArray[i] = new GameObject();
			// Every frame uses the same rectangle at scale 2, so 200 by 300 px, with the origin's
			// Y moved down to the rectangle's full height.
			this.FrameArray[i].DrawRect = new Rectangle(260, 582, 100, 150);
			this.FrameArray[i].scale = 2f;
			this.FrameArray[i].SetDrawOriginToCentre();
			this.FrameArray[i].DrawOrigin.Y = this.FrameArray[i].DrawRect.Height;
		}
		
		
		
		this.portraits[0] = new Portrait();
		this.portraits[0].scale = (float) hero.scale;
		this.portraits[0].DrawRect = hero.DrawRect;
		this.portraits[0].SecondaryColour = hero.battledata.SecondaryColour;
		// The hero's overlay is the sprite cell just above its draw rectangle, one pixel apart,
		// while a pet's overlay is the cell to its right. An overlay is used only when the
		// secondary colour's X is 0 or more.
		this.portraits[0].OverlayRect = new Rectangle(hero.DrawRect.X, hero.DrawRect.Y - (hero.DrawRect.Height + 1), hero.DrawRect.Width, hero.DrawRect.Height);
		
		if (hero.battledata.SecondaryColour.X >= 0f)
		{
		
			this.portraits[0].DrawOverlay = true;
		}
		// Pets fill slots 1 upward in assignment order, skipping -1 entries, the same order
		// SetNonLeveledCharactersToGo walks.
		for (int j = 0; j < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
		{
		
			if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[j] != -1)
			{
			
					PartyIndex++;
					this.portraits[PartyIndex] = new Portrait();
					this.portraits[PartyIndex].scale = (float) hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.scale;
					this.portraits[PartyIndex].DrawRect = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.DrawRect;
					this.portraits[PartyIndex].SecondaryColour = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.SecondaryColour;
					this.portraits[PartyIndex].OverlayRect = new Rectangle(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.DrawRect.X + (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.DrawRect.Width + 1), hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.DrawRect.Y, hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.DrawRect.Width, hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.DrawRect.Height);
					if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.SecondaryColour.X >= 0f)
					{
						this.portraits[PartyIndex].DrawOverlay = true;
					}
					
			}
		}
		
		int ChosenPortrait = -1;
		float ChosenPortrait_WidthTEST = 0;
		float ChosenPortrait_HeightTEST = 0;
		int ChosenPortrait_4 = -1;
		
		// Finds the largest scaled width and the largest scaled height across all portraits.
		for (int i = 0; i < this.portraits.Length; i++)
		{
			this.portraits[i].SetDrawOriginToCentre();
			this.portraits[i].DrawOrigin.Y = this.portraits[i].DrawRect.Height;
			float Width = this.portraits[i].scale * (float)this.portraits[i].DrawRect.Width;
			if (Width > ChosenPortrait_WidthTEST)
			{
				ChosenPortrait_WidthTEST = Width;
				ChosenPortrait = i;
			}
			
			float Height = this.portraits[i].scale * (float)this.portraits[i].DrawRect.Height;
			if (Height > ChosenPortrait_HeightTEST)
			{
				ChosenPortrait_HeightTEST = Height;
				ChosenPortrait_4 = i;
			}
			
		}
		// One shared factor fits the widest portrait into 170 and the tallest into 200 while
		// keeping relative sizes. For example, widest 340 and tallest 300 give min(0.5, 0.667) =
		// 0.5.
		float WidthSizeOfPortrait = 170f/ChosenPortrait_WidthTEST;
		float HeightSizeOfPortrait = 200f/ChosenPortrait_HeightTEST;
		
		
		for (int i = 0; i < this.portraits.Length; i++)
		{
			this.portraits[i].scale *= Math.Min(WidthSizeOfPortrait ,HeightSizeOfPortrait );
		}
		
		
		// More than four frames use two rows. The first row holds frames 0 to 3 and the second row
		// holds the rest.
		int Rows = 1;
		if (this.FrameArray.Length > 4)
		{
			Rows = 2;
		}
		int Columns = this.FrameArray.Length;
		int Start_Index = 0;
		if (Rows > 1)
		{
			Columns = 4;
			Start_Index = this.FrameArray.Length - 4;
		}
		float YIncrement = 500f;
		
		if (Rows == 2)
		{
			YIncrement = 300;
		}
		for (int j = 0; j < Rows; j++)
		{
			
			
			// Example: 6 frames put 4 at y 300 and Start_Index = 2 on the second row at y 600; a
			// single row sits at y 500.
			if (j == 1)
			{
				YIncrement = 600;
				Columns = Start_Index;
			}
			
			float WidthApart = 10f;
			// Centres the row: 3 columns span 3 × 200 + 2 × 10 = 620 px, TOtalWi is half the
			// leftover screen width, and frame i centres at TOtalWi + 100 + 210 × i.
			float TOtalWi = (Game1.ReferenceScreenRes.X - (this.FrameArray[0].DrawRect.Width * this.FrameArray[0].scale * Columns + WidthApart * (Columns - 1)));
			
			
			TOtalWi *= 0.5f;
			for (int i = 0; i < Columns; i++)
			{
				this.FrameArray[i + j * 4].vLocation = new Vector2(TOtalWi + this.FrameArray[0].DrawRect.Width * this.FrameArray[0].scale * 0.5f + this.FrameArray[0].DrawRect.Width * this.FrameArray[0].scale * i + WidthApart * i , YIncrement);
				
			}
		}
		
		for (int k = 0; k < this.FrameArray.Length; k++)
		{
				// Each portrait sits 40 px above its frame's location.
				this.portraits[k].vLocation = this.FrameArray[k].vLocation;
				this.portraits[k].vLocation.Y -= 40;
				
		}
		this.OffsetManager = new Lerp_OffsetManager();
		// The group starts 768 px lower and slides up to no offset; UpdatePortraitArray advances
		// it and every draw adds it.
		this.OffsetManager.LerpOnScreenToTargetPointZero(new Vector2(0f , 768f));
		this.OffsetManager.SetLerpSpeed(2);
		this.xpbars = new ResultsScreen_XPBars();
		this.xpbars.Set_XP_Bars(hero , this.FrameArray , Game1Instance);
	}
	
	
	public void fadeOutAllPortraits()
	{
	
		// Skipped on a failure outside the Risky Tower, matching DrawPortraits, which then draws
		// nothing.
		if (!Game1.LevelFailed || Game1.RiskyTowerActive)
		{
		
			for (int i = 0; i < this.FrameArray.Length; i++)
			{
				
				this.FrameArray[i].SetAlpha(true ,0.3f , 1f , 0f);
				this.portraits[i].SetAlpha(true ,0.3f , 1f , 0f);
				
			}
		}
		
	}
	
	/// <summary>
	/// Each slot takes that character's new-level health bonus, then zeroes the bonus so it is
	/// counted only once. Characters without a bonus start fading with WaitTimer. Slots follow the
	/// order CreatePortraits used.
	/// </summary>
	public void SetNonLeveledCharactersToGo(Hero hero , float WaitTimer)
	{
		this.LevelUpValues = new int[FrameArray.Length];
	
	
		if (hero.battledata.NewLevelHealthBonus_forAllLevelsJustObtained > 0)
		{
			
			this.LevelUpValues[0] = hero.battledata.NewLevelHealthBonus_forAllLevelsJustObtained;

		    
		    hero.battledata.NewLevelHealthBonus_forAllLevelsJustObtained = 0;
		}
		else
		{
		
			this.portraits[0].SetAlpha(true , WaitTimer , 1f , 0f );
			this.LevelUpValues[0] = 0;
			
			this.FrameArray[0].SetAlpha(true , WaitTimer , 1f , 0f);
			
		}
		
		int Index = 1;
		for (int j = 0 ; j < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
		{
		
			if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[j] != -1)
			{
			
				if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.NewLevelHealthBonus_forAllLevelsJustObtained > 0)
				{
				
					this.LevelUpValues[Index] = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.NewLevelHealthBonus_forAllLevelsJustObtained;
					hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.NewLevelHealthBonus_forAllLevelsJustObtained = 0;
					
				}
				else
				{
				
					this.LevelUpValues[Index] = 0;
					this.FrameArray[Index].SetAlpha(true , WaitTimer , 1f , 0f);
					this.portraits[Index].SetAlpha(true , WaitTimer , 1f , 0f );
					
				}
				
				
				Index++;
			}
		}
		
	}
	
	public void UpdatePortraitArray(float DeltaTime , Hero hero)
	{
		
		for (int i = 0; i < this.FrameArray.Length; i++)
		{
			
		
			this.FrameArray[i].UpdateColours(DeltaTime);
			this.portraits[i].UpdateColours(DeltaTime);
		}
		
		this.OffsetManager.UpdateLerp(DeltaTime);
		// The XP bars get the current slide offset so they move together with the frames.
		this.xpbars.UpdateXPBars(hero , DeltaTime , this.OffsetManager.Offset);
	}
	
	public void DrawPortraits(SpriteBatch pointspritebatch , Texture2D HUDSheet , Texture2D SpriteSheet  , SpriteFont GameFont , Hero hero)
	{
		   if (!Game1.LevelFailed  || Game1.RiskyTowerActive)
		   {
			for (int i = 0; i < this.FrameArray.Length; i++)
			{
				this.FrameArray[i].Draw(pointspritebatch , HUDSheet , this.FrameArray[i].vLocation +  new Vector2(OffsetManager.Offset.X , OffsetManager.Offset.Y )  , this.FrameArray[i].scale, 0f, true);
				
				this.portraits[i].DrawPortrait(pointspritebatch , SpriteSheet ,  new Vector2(OffsetManager.Offset.X , OffsetManager.Offset.Y )  , Portait_TextStringController.ScaleMod );
			}
		
			this.xpbars.DrawXPBars(pointspritebatch , SpriteSheet , GameFont , hero , this.FrameArray , new Vector2(OffsetManager.Offset.X , OffsetManager.Offset.Y ) );
			
		   }
	}
	
	/// <summary>
	/// Public because the HP bonus panel draws against these same slots.
	/// </summary>
	public Portrait[] portraits;
	
	private bool LastSlotIsALockedSlot;
	private GameObject[] FrameArray;
	
	
	private Lerp_OffsetManager OffsetManager;
	/// <summary>
	/// Public so the results controller can watch BarsAreComplete.
	/// </summary>
	public ResultsScreen_XPBars xpbars;
	
	private Int32[] LevelUpValues;
	
}
