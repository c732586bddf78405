/*
 * Builds the per-character hints for the auto-hint overlay and draws them as a horizontally
 * sliding carousel. HintChecker.SetUpNewHintList totals the player's shards, items, seen monsters
 * and coin affordability. It then runs CharacterHintData.SetUpCharacterHintData for each unlocked
 * hero and each captured pet monster, keeps the entries that have a major upgrade (or every entry
 * when asked) and ORs their flags into its own. SetUpForOverlayView must run before UpdateEntry or
 * DrawEntry, because it creates the lerper whose value is the horizontal pixel offset for both tap
 * zones and drawing. CharacterHintData shares static arrow buttons and static purchase fields
 * across all instances, and each setup call overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

/// <summary>
/// Handles the display of the Auto-Hint Overlay Screen
/// </summary>
namespace PrilaTro.AutoHint
{
	/// <summary>
	/// One hero or pet monster's upgrade summary, filled by SetUpCharacterHintData and read by
	/// DrawEntry. Most counters start at zero and are only incremented, so each instance is meant
	/// to be set up once. HintChecker always creates a fresh instance per character.
	/// </summary>
	internal class CharacterHintData
	{
		public SmartObject Character;
		
		/// <summary>
		/// Unlocked monster slots minus filled party slots. It is only computed for heroes once
		/// more than two levels have been played, and stays zero for monsters.
		/// </summary>
		public int HeroUnnasignedMonsterSlots;
		public int MonstersNotAssignedToSlot;
		public bool HasEmptyMonsterSlots;
		
		public bool IsHero;
		
		public int DicePlansAvailableToBuy;
		public int DiceThatCanBeBuilt;
		public int DicePlansAvailableToBuyThatPlayerCanAFford;
		public int DIceThatCanBeBuiltWithExistingShards;
		public int EmptyUnlockedDiceSlots;
		/// <summary>
		/// Starts from the number of built dice and drops by one for every status entry that has a
		/// slot assigned. For example, 3 built with 2 equipped gives 1 spare.
		/// </summary>
		public int SpareDice;
		public int CaptureDiceEmptySlots;
		public int EmptyItemSlots;
		
		public bool MonsterAtMaxRank;
		
		/// <summary>
		/// Static, so every entry draws the same pair of buttons. They are recreated on each setup
		/// call, with the left button mirrored across the 1024-wide screen at X = 1024 - 970 = 54.
		/// </summary>
		static ArrowButton arrowbutton;
		static ArrowButton arrowbuttonleft;
		
		public bool HasSomethingToUpgrade;
		public bool HasSOmetingMajorToUpgrade;
		
		public bool DNA_SameTypeMergaAvailaale;
		
		public int TotalShardsheldbyplayer;
		
		public bool LevelledUpToCUrrentLevelCap;
		
		public List<DiceType> dicetypesthatcanbebuilt;
		
		/// <summary>
		/// These player-wide values are static and overwritten by every SetUpCharacterHintData
		/// call, so they hold whatever the last character's setup passed in.
		/// </summary>
		public static int NumberOfPhoenixUpCanBeBought;
		public static bool CanBuyNextPhoenixLevel;
		public static bool CanAffordNextMonsterCatcherLevel;
		public static int NumberOfExtraItemsThePlayerHasStored;
		
		public int CapturedMonsters;
		public int MonstersInSlots;
		
		public CharacterHintData()
		{
			
		}
		
		/// <summary>
		/// When _IsHero is true, _Character is cast to Hero without a check. petmonstercontroller
		/// is only read for non-heroes, and HintChecker passes null for heroes. The method fills
		/// the counters first, then derives HasSomethingToUpgrade (minor hints) and
		/// HasSOmetingMajorToUpgrade (hints worth showing) from them.
		/// </summary>
		public void SetUpCharacterHintData(SmartObject _Character, bool _IsHero, Player localplayer, int TotalAvailableItems, int NumberOfShards, 
		                                   bool DoNotBlockAction, Hero_PetMonsterController petmonstercontroller, bool CanAffordNextPhoenixUpLevel, 
		                                   bool _CanAffordNextMonsterCatcherLevel, int NumberOfPhoenixUpThatCanBePurchased, int TotalAvaialbleUnnassignedItems)
		{
			NumberOfPhoenixUpCanBeBought = NumberOfPhoenixUpThatCanBePurchased;
			CanBuyNextPhoenixLevel = CanAffordNextPhoenixUpLevel;
			CanAffordNextMonsterCatcherLevel = _CanAffordNextMonsterCatcherLevel;
			NumberOfExtraItemsThePlayerHasStored = TotalAvaialbleUnnassignedItems;
			TotalShardsheldbyplayer = NumberOfShards;
			
			arrowbutton = new ArrowButton(true);
			arrowbutton.scale = 4f;
			arrowbutton.vLocation = new Vector2(970, 590);
			
			arrowbuttonleft = new ArrowButton(false);
			arrowbuttonleft.scale = 4f;
			arrowbuttonleft.vLocation = new Vector2(1024 - arrowbutton.vLocation.X, 590);
			
			HasSomethingToUpgrade = false;
			LevelledUpToCUrrentLevelCap = false;
			HasSOmetingMajorToUpgrade = false;
			
			Character = _Character;
			IsHero = _IsHero;
			HasEmptyMonsterSlots = false;
			
			// DoNotBlockAction comes from Player.LevelsPlayed > 2, so monster-slot hints stay
			// hidden for the first levels.
			if(DoNotBlockAction==true && _IsHero==true)
			{
				Hero hero = Character as Hero;
				
				for(int i=0; i<hero.PetMonsters.Length; i++)
				{
					if(hero.PetMonsters[i].MonsterID>-1)
					{
						CapturedMonsters++;
					}
				}
				for(int i=0; i<hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				{
					if(hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]>-1)
					{
						MonstersInSlots++;
					}
				}
				
				// Example: 3 slots unlocked, 2 party slots filled and 4 monsters captured give 1
				// free slot and 2 unassigned monsters.
				HeroUnnasignedMonsterSlots = hero.MonsterSlotsUnlocked - MonstersInSlots;
				MonstersNotAssignedToSlot = CapturedMonsters - MonstersInSlots;
				LevelledUpToCUrrentLevelCap = true;
				
				int[] BackUpSlots = new int[0];
				HasEmptyMonsterSlots = hero.CheckIfBackUpMonsterSlotsAreFull(BackUpSlots);
			}
			
			DicePlansAvailableToBuy = 0;
			
			// Both plan calculators fill DicePlansAvailableToBuyThatPlayerCanAFford through an out
			// parameter. Heroes are looked up by hero type, and monsters through their controller.
			if(_Character is Hero)
			{
				Hero hero = Character as Hero;
				bool PlanFlag;
				int PlanCount = 0;
				DicePlansAvailableToBuy = DIcePlansUnlockingCalculator.GetNumberOfPlansReadyForPurchaseForThisHero(_Character, hero.herotype, 
				                                                                                                  out PlanFlag, out PlanCount, 
				                                                                                                  out DicePlansAvailableToBuyThatPlayerCanAFford, 
				                                                                                                  localplayer);
			}
			else
			{
				bool PlanFlag;
				DicePlansAvailableToBuy = DIcePlansUnlockingCalculator.getNumberOfPlansReadyToBuyForThisMonster(petmonstercontroller, 
				                                                                                              out PlanFlag, 
				                                                                                              out DicePlansAvailableToBuyThatPlayerCanAFford, 
				                                                                                              localplayer);
			}
			
			// A plan counts as major only when at least one exists and at least one is affordable.
			if(DicePlansAvailableToBuyThatPlayerCanAFford>0 && DicePlansAvailableToBuy>0)
			{
				HasSOmetingMajorToUpgrade = true;
			}
			
			if(Game1.Feature_Customization_DiceCustomizationDisabled==false)
			{
				// Counts active dice slots holding DiceType.EmptySlot; these feed the "waiting to
				// equip" hint.
				for(int i=0; i<Character.battledata.ActiveDiceList.Length; i++)
				{
					if(Character.battledata.ActiveDiceList[i]==DiceType.EmptySlot)
					{
						EmptyUnlockedDiceSlots++;
					}
				}
				
				// sDiceStatus and AvalableBackUpDiceTypesList are indexed together, so index i in
				// one must describe the same dice as index i in the other.
				for(int i=0; i<Character.battledata.sDiceStatus.Length; i++)
				{
					if(Character.battledata.sDiceStatus[i].dicestatus==DiceStatus.Unlocked_PlansPurchased)
					{
						DiceThatCanBeBuilt++;
						HasSomethingToUpgrade = true;
						
						int ShardsNeeded = 0;
						bool HasEnoughShards = DiceBuilder.DoesPlayerHaveEnoughShardsForThisDice_FromDiceType(localplayer, 
						                                                                                     Character.battledata.AvalableBackUpDiceTypesList[i], 
						                                                                                     Character.battledata.ElementType, 
						                                                                                     out ShardsNeeded);
						// A dice counts as buildable now if the shard check passes, or if the
						// shards it needs do not exceed the player's very rare shard count.
						if(HasEnoughShards==true || ShardsNeeded<=localplayer.DiceShardInventory.VeryRareShardCount)
						{
							DIceThatCanBeBuiltWithExistingShards++;
							HasSOmetingMajorToUpgrade = true;
						}
					}
					else if(Character.battledata.sDiceStatus[i].dicestatus==DiceStatus.Unlocked_And_Built)
					{
						SpareDice++;
					}
					
					// This check runs for every status entry, not only built ones, so any entry
					// with a slot index of zero or more reduces SpareDice.
					if(Character.battledata.sDiceStatus[i].SlotAssignedTo>=0)
					{
						SpareDice--;
					}
				}
			}
			
			// Example: a maximum of 5 capture dice at this level with 3 held leaves 2 empty slots.
			int MaxCaptureDice = CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(Character.battledata.CurrentXPLevel, Character is Hero);
			CaptureDiceEmptySlots = MaxCaptureDice - Character.battledata.CaptureDice;
			
			if(Game1.Feature_Customization_CaptureDiceDisabled==false && NumberOfShards>0 && CaptureDiceEmptySlots>0)
			{
				HasSomethingToUpgrade = true;
			}
			
			if(Game1.Feature_Customization_ItemCustomiation_Disabled==false)
			{
				int ItemsHeld = 0;
				for(int i=0; i<Character.battledata.itemsheld.items.Length; i++)
				{
					if(Character.battledata.itemsheld.items[i].ItemID>0)
					{
						ItemsHeld++;
					}
				}
				// Assumes four item slots and counts an item as held when its ItemID is above
				// zero. For example, 1 held leaves 3 empty.
				EmptyItemSlots = 4 - ItemsHeld;
			}
			
			// Monster-only checks. The cast assumes every non-hero character is a Monster.
			if(Game1.Feature_Enhance_FuseDisabled==false && IsHero==false)
			{
				// Duplicate DNA is flagged when the player's seen-or-captured entry for this
				// monster's template is above zero.
				if(localplayer.MonstersSeenOrCaptured[Character.TemplateCharacterArrayIndexID]>0)
				{
					DNA_SameTypeMergaAvailaale = true;
				}
				
				Monster monster = Character as Monster;
				
				// Rank runs from 0 upward, and 4 is treated as the top rank, which blocks the DNA
				// hint.
				if(monster.Rank_WorstZero_S5==4)
				{
					MonsterAtMaxRank = true;
				}
				
				if(Character.battledata.CurrentXPLevel>=GameBalancing_LevelCap.GetLevelCap(monster.Rank_WorstZero_S5))
				{
					LevelledUpToCUrrentLevelCap = true;
				}
			}
			
			// Any of these makes the character a major entry, which is what HintChecker uses to
			// decide whether to list it. HeroUnnasignedMonsterSlots can only be nonzero for
			// heroes.
			if((DicePlansAvailableToBuyThatPlayerCanAFford>0 && DicePlansAvailableToBuy>0) 
			   || DIceThatCanBeBuiltWithExistingShards>0 
			   || EmptyUnlockedDiceSlots>0 
			   || HeroUnnasignedMonsterSlots>0 
			   || (EmptyItemSlots>0 && TotalAvailableItems>0) 
			   || (DNA_SameTypeMergaAvailaale==true && MonsterAtMaxRank==false))
			{
				HasSOmetingMajorToUpgrade = true;
				HasSomethingToUpgrade = true;
			}
			
			// Plans or buildable dice alone, even unaffordable ones, still raise the minor flag.
			if(DiceThatCanBeBuilt>0 || DicePlansAvailableToBuy>0)
			{
				HasSomethingToUpgrade = true;
			}
		}
		
		/// <summary>
		/// Only the first tap is checked, and only when more than one entry exists. The tap needs a
		/// positive X and a Y below 400 plus the slide offset. Right fires past X 700 and left
		/// before X 320, both shifted by Offset.X so the zones move with the panel.
		/// </summary>
		public void UpdateArrowTaps(Vector2[] MultiTouchTapArray, Vector2 Offset, out bool LeftPressed, out bool RightPressed, int TotalNumberOfEntries)
		{
			RightPressed = false;
			LeftPressed = false;
			
			if(TotalNumberOfEntries>1 && MultiTouchTapArray[0].X>0 && MultiTouchTapArray[0].Y>400+Offset.Y)
			{
				if(MultiTouchTapArray[0].X>700+Offset.X)
				{
					RightPressed = true;
				}
				else if(MultiTouchTapArray[0].X<320+Offset.X)
				{
					LeftPressed = true;
				}
			}
		}
		
		/// <summary>
		/// Draws a framed panel, a portrait on the left, then up to about six hint lines stacked 35
		/// pixels apart starting under the name.
		/// </summary>
		public void DrawEntry(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet, 
		                      Vector2 Offset, int NumberOfDNA, int NumberOfShards, int TotalNumberOfEntries)
		{
			Vector2 PanelCentre = new Vector2(512, 590) + Offset;
			
			// Two filled rectangles, the second 8 pixels smaller, form a coloured border around
			// the panel.
			Character.Draw(pointspritebatch, SpriteSheet, PanelCentre, new Vector2(970, 230), 0f, true, Game1.WhitePixelRect, 1f, 
			               new Color(0, 198, 255), new Vector2(0.5f, 0.5f));
			Character.Draw(pointspritebatch, SpriteSheet, PanelCentre, new Vector2(962, 222), 0f, true, Game1.WhitePixelRect, 1f, 
			               new Color(59, 86, 125), new Vector2(0.5f, 0.5f));
			
			// The character's scale, origin and location are borrowed for the portrait and
			// restored afterwards, so its normal drawing elsewhere is unaffected.
			float OldScale = Character.scale;
			Vector2 OldOrigin = Character.DrawOrigin;
			Vector2 OldLocation = Character.vLocation;
			
			// Fits the sprite into a 100-pixel box. Example: a 50x200 rect gives min(2, 0.5) =
			// 0.5, which is then multiplied by 1.8 and the screen ratio.
			Character.scale = Math.Min(100f/Character.DrawRect.Width, 100f/Character.DrawRect.Height);
			Character.scale *= 1.8f*Game1.ScreenRationReductionMultiplier.Y;
			Character.SetDrawOriginToCentre();
			Character.vLocation = new Vector2(170, 590) + Offset;
			Character.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
			
			Character.vLocation = OldLocation;
			Character.scale = OldScale;
			Character.DrawOrigin = OldOrigin;
			
			int LineCount = 0;
			Vector2 TextPosition = new Vector2(600, 505) + Offset;
			
			TextFunctions.DrawJustifiedText(Character.CharacterName, 3.5f, TextPosition, Color.White, 1f, GameFont, pointspritebatch, true, true);
			LineCount++;
			
			string Plural;
			
			if(HeroUnnasignedMonsterSlots>0)
			{
				// If monsters are waiting, the hint is to assign them; otherwise it reports the
				// number of empty slots and suggests catching more.
				if(MonstersNotAssignedToSlot>0)
				{
					TextFunctions.DrawJustifiedText(AllGameText.CharacterHint_MonsterSlotAvailable, 3f, TextPosition + new Vector2(0, LineCount*35), 
					                                Color.White, 1f, GameFont, pointspritebatch, true, true);
				}
				else
				{
					// The plural suffix is dropped when the count is exactly 1.
					Plural = AllGameText.CharacterHint_Plural;
					if(HeroUnnasignedMonsterSlots==1)
					{
						Plural = "";
					}
					TextFunctions.DrawJustifiedText(""+HeroUnnasignedMonsterSlots+AllGameText.CharacterHint_EmptyMonsterSlot+Plural+AllGameText.CharacterHint_CatchNewMonster, 
					                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
				}
				LineCount++;
			}
			
			// Only one dice line is shown: dice buildable now take priority, and otherwise the
			// count still short of shards is shown.
			if(DIceThatCanBeBuiltWithExistingShards>0)
			{
				TextFunctions.DrawJustifiedText(""+DIceThatCanBeBuiltWithExistingShards+AllGameText.CharacterHint_NewDiceAvailable, 
				                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
				LineCount++;
			}
			else if(DiceThatCanBeBuilt-DIceThatCanBeBuiltWithExistingShards>0)
			{
				int DiceNeedingShards = DiceThatCanBeBuilt-DIceThatCanBeBuiltWithExistingShards;
				TextFunctions.DrawJustifiedText(""+DiceNeedingShards+AllGameText.CharacterHint_NewDiceAvailableShards, 
				                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
				LineCount++;
			}
			
			if(EmptyUnlockedDiceSlots>0)
			{
				Plural = AllGameText.CharacterHint_Plural;
				if(EmptyUnlockedDiceSlots==1)
				{
					Plural = "";
				}
				TextFunctions.DrawJustifiedText(""+EmptyUnlockedDiceSlots+AllGameText.CharacterHint_EmptyDiceSlot+Plural+AllGameText.CharacterHint_WaitingToEquip, 
				                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
				LineCount++;
			}
			
			if(DicePlansAvailableToBuy>0)
			{
				Plural = AllGameText.CharacterHint_Plural;
				if(DicePlansAvailableToBuy==1)
				{
					Plural = "";
				}
				TextFunctions.DrawJustifiedText(""+DicePlansAvailableToBuy+AllGameText.CharacterHint_DicePlan+Plural+AllGameText.CharacterHint_AvailableToBuy, 
				                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
				LineCount++;
			}
			
			if(EmptyItemSlots>0)
			{
				Plural = AllGameText.CharacterHint_Plural;
				if(EmptyItemSlots==1)
				{
					Plural = "";
				}
				TextFunctions.DrawJustifiedText(""+EmptyItemSlots+AllGameText.CharacterHint_EmptyItemSlot+Plural+AllGameText.CharacterHint_WaitingToFill, 
				                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
				LineCount++;
			}
			
			// Drawing here also sets HasSOmetingMajorToUpgrade when the DNA hint is shown, so this
			// instance's flag can change after setup.
			if(Game1.Feature_Enhance_FuseDisabled==false)
			{
				if(IsHero==false && DNA_SameTypeMergaAvailaale==true && MonsterAtMaxRank==false)
				{
					TextFunctions.DrawJustifiedText(AllGameText.CharacterHint_DupDnaAvailable, 3f, TextPosition + new Vector2(0, LineCount*35), 
					                                Color.White, 1f, GameFont, pointspritebatch, true, true);
					LineCount++;
					HasSOmetingMajorToUpgrade = true;
				}
				
				// The LineCount < 6 checks keep the optional lower lines from spilling past the
				// panel.
				if(LineCount<6 && IsHero==false && NumberOfDNA>0 && LevelledUpToCUrrentLevelCap==false)
				{
					TextFunctions.DrawJustifiedText(AllGameText.CharacterHint_XPIncrease, 3f, TextPosition + new Vector2(0, LineCount*35), 
					                                Color.White, 1f, GameFont, pointspritebatch, true, true);
					LineCount++;
				}
			}
			
			if(LineCount<6 && CaptureDiceEmptySlots>0 && NumberOfShards>0 && Game1.Feature_Customization_CaptureDiceDisabled==false)
			{
				// Capped by both empty slots and total shards. Example: 2 empty slots and 5 shards
				// give 2. This is the last line, so LineCount is not advanced.
				int CaptureDiceToBuild = Math.Min(CaptureDiceEmptySlots, NumberOfShards);
				TextFunctions.DrawJustifiedText(""+CaptureDiceToBuild+AllGameText.CharacterHint_DiceCanBeBuilt, 
				                                3f, TextPosition + new Vector2(0, LineCount*35), Color.White, 1f, GameFont, pointspritebatch, true, true);
			}
			
			// The cycle arrows only appear when there is another entry to move to.
			if(TotalNumberOfEntries>1)
			{
				arrowbutton.DrawCycleArrow(pointspritebatch, SpriteSheet, Offset);
				arrowbuttonleft.DrawCycleArrow(pointspritebatch, SpriteSheet, Offset);
			}
		}
	}
	
	/// <summary>
	/// Collects CharacterHintData entries for the player and drives the sliding view between them
	/// by keeping an EntryIndex supplied by the caller.
	/// </summary>
	internal class HintChecker
	{
		/// <summary>
		/// True from a left or right tap until the slide reaches its target, when the index is
		/// changed.
		/// </summary>
		bool IsLateralLerping;

		
		/// <summary>
		/// Its Value is the panel's horizontal offset in pixels: 0 when centred and ±1024 when
		/// fully off screen.
		/// </summary>
		public LerpHandler_Float lerper;
		
		/// <summary>
		/// NumberOfItems and NumberOfDNA are not reset by SetUpNewHintList, so repeated calls on
		/// one instance keep adding to them.
		/// </summary>
		int NumberOfItems;
		int NumberOfShards;
		int NumberOfDNA;
		
		public int NumberofMajorEntries;
		
		public bool UpdatesAreReadyForLevelSelectScreen;
		
		public bool HasSomethingToUpgrade;
		
		public bool HasSOmetingMajorToUpgrade;
		
		public HintChecker()
		{
			
		}

		/// <summary>
		/// IncludeAllCharacters lists every unlocked hero and captured pet instead of only those
		/// with a major upgrade. The HintChecker flags are only ever set to true here.
		/// </summary>
		public void SetUpNewHintList(Player localplayer, bool IncludeAllCharacters)
		{
			NumberofMajorEntries = 0;
			UpdatesAreReadyForLevelSelectScreen = false;

			// Total of all seven shard kinds, used both for capture-dice hints and as the player's
			// shard count.
			NumberOfShards = localplayer.DiceShardInventory.FireShardCount+
				localplayer.DiceShardInventory.ForestShardCount+
					localplayer.DiceShardInventory.HealthShardCount+
				localplayer.DiceShardInventory.NormalShardCount+
				localplayer.DiceShardInventory.RareShardCount+
				localplayer.DiceShardInventory.VeryRareShardCount+
				localplayer.DiceShardInventory.WaterShardCount;
			
			// Counts distinct unassigned item kinds. The later loop sums their quantities instead.
			// Example: [2, 0, 3] gives 2 here and 5 there.
			for(int i=0; i<localplayer.ItemsCollected_Unassigned.Length; i++)
			{
				if(localplayer.ItemsCollected_Unassigned[i]>0)
				{
					NumberOfItems++;
				}
			}
			for(int i=0; i<localplayer.MonstersSeenOrCaptured.Length; i++){
				if(localplayer.MonstersSeenOrCaptured[i]>0){
					NumberOfDNA++;
				}
			}
			
			characters_with_hints= new List<CharacterHintData>();
			
			int MaxPhoenixLevelsICanBuy =0;
			bool CanIBuyNextPhoenixLevel = false, CanAffNextMonsterLevel = false;
			
			if(localplayer.Coins>= GameBalancing_ItemCosts.ItemCosts_PheonixUp)
			{
				// Whole purchases only. Example: 250 coins at a cost of 100 gives 2.
				MaxPhoenixLevelsICanBuy = (int)Math.Floor((float)localplayer.Coins/GameBalancing_ItemCosts.ItemCosts_PheonixUp);
			}
			if( localplayer.Coins>=GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel())
			{
				CanAffNextMonsterLevel = true;
			}
			
			if(localplayer.Coins>=GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp())
			{
				CanIBuyNextPhoenixLevel = true;
			}
			
				int CountOfTotalUnassignedItems = 0;
			
			for (int i=0;i<localplayer.ItemsCollected_Unassigned.Length;i++)
			{
				if(localplayer.ItemsCollected_Unassigned[i]>0)
				{
					CountOfTotalUnassignedItems+=localplayer.ItemsCollected_Unassigned[i];
				}
			}
			
			
			// Assumes localplayer.heroes holds at least Game1.TotalNumberOfHeroes entries. Locked
			// heroes and their pets are skipped entirely.
			for (int i=0; i< Game1.TotalNumberOfHeroes; i++)
			{
				if(localplayer.heroes[i].IsUnlocked==true)
				{
					CharacterHintData NewData = new CharacterHintData();
					NewData.SetUpCharacterHintData(localplayer.heroes[i], 
					                               true, 
					                               localplayer, 
					                               NumberOfItems, 
					                               NumberOfShards, 
					                               (Player.LevelsPlayed>2),
					                               null, 
					                               CanIBuyNextPhoenixLevel, 
					                               CanAffNextMonsterLevel, 
					                               MaxPhoenixLevelsICanBuy,
					                               CountOfTotalUnassignedItems);
					
					if(NewData.HasSOmetingMajorToUpgrade==true|| IncludeAllCharacters==true)
					{
						characters_with_hints.Add(NewData);
					}
					
					if(NewData.HasSOmetingMajorToUpgrade==true)
					{
						HasSOmetingMajorToUpgrade=true;
					}
					
					if(NewData.HasSomethingToUpgrade==true)
					{
						HasSomethingToUpgrade=true;
					}
					
					// A pet counts as captured when its MonsterID is -1 or higher, matching the
					// check in SetUpCharacterHintData.
					for (int i2=0; i2< localplayer.heroes[i].PetMonsters.Length; i2++)
					{
						if(localplayer.heroes[i].PetMonsters[i2].MonsterID>-1)
						{
							NewData = new CharacterHintData();
							NewData.SetUpCharacterHintData(localplayer.heroes[i].PetMonsters[i2].petmonster, 
					                               false, 
					                               localplayer, 
					                               NumberOfItems, 
					                               NumberOfShards, 
					                               (Player.LevelsPlayed>2),
					                               localplayer.heroes[i].PetMonsters[i2], 
					                               CanIBuyNextPhoenixLevel, 
					                               CanAffNextMonsterLevel, 
					                               MaxPhoenixLevelsICanBuy,
					                               CountOfTotalUnassignedItems);
							
							if(NewData.HasSOmetingMajorToUpgrade==true|| IncludeAllCharacters==true)
							{
								characters_with_hints.Add(NewData);
							}
							if(NewData.HasSOmetingMajorToUpgrade==true)
							{
								HasSOmetingMajorToUpgrade=true;
							}
							if(NewData.HasSomethingToUpgrade==true)
							{
								HasSomethingToUpgrade=true;
							}
					
						}
					}
					
				}
				
			}
			
			// NumberofMajorEntries was reset above and ends as 0 or 1, not a count of entries.
			if(HasSOmetingMajorToUpgrade)
			{
				NumberofMajorEntries++;
			}
		}
		
		public List<CharacterHintData> characters_with_hints;

		/// <summary>
		/// Clears any slide in progress and starts a slide whose target is 0 from 1024, so the
		/// first panel enters from the right.
		/// </summary>
		public void SetUpForOverlayView()
		{
			
			IsLateralLerping = false;
			
			lerper = new LerpHandler_Float();
						lerper.SetLerp(true, 0f, 1024f, 3f);
		}
		
		/// <summary>
		/// Returns the possibly changed index, which the caller must keep and pass back on the next
		/// frame. It assumes characters_with_hints is not empty and EntryIndex is in range.
		/// </summary>
		public int UpdateEntry(float DeltaTime, int EntryIndex, Vector2[] MultiTouchTapArray)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			
			
	bool LeftPressed, RightPressed;
			
			characters_with_hints[EntryIndex].UpdateArrowTaps(MultiTouchTapArray, new Vector2(lerper.Value, 0)
			                                               ,
			                   out LeftPressed, 
			                   out RightPressed, 
			                   characters_with_hints.Count());
			
			// Taps only count once the panel is within 30 pixels of rest at centre (target 0), so
			// taps during a slide are ignored.
			if(Math.Abs(lerper.Value- lerper.TargetValue)<30)
			{
				if(lerper.TargetValue==0f)
				{
			if(LeftPressed==true)
			{
				    IsLateralLerping = true;
				// Left sends the current panel toward +1024 and right toward -1024. The lerp
				// target is the second argument, which the later equality checks rely on.
				lerper.SetLerp(true, 1024f, 0f, 4f);
				
			}else if(RightPressed ==true)
			{    
				IsLateralLerping = true;
				lerper.SetLerp(true, -1024f, 0f, 4f);
				
			}
			}
			}
			
			// Exact equality means the index only changes once the lerper lands exactly on its
			// target.
			if(IsLateralLerping==true&& lerper.Value==lerper.TargetValue)
			{
				Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
				
				IsLateralLerping= false;
				
			if(lerper.Value==-1024f)
			{
				// After leaving to the left, the next index enters from +1024 and wraps to 0 past
				// the end. Example: with 3 entries, index 2 becomes 0.
				EntryIndex++;
				            lerper.SetLerp(true, 0f, 1024f, 4f);
				
				if(EntryIndex > characters_with_hints.Count()-1)
				{
					EntryIndex = 0;
				}
				
			}else if(lerper.Value==1024f)
			{
				// After leaving to the right, the previous index enters from -1024 and wraps from
				// -1 to Count - 1.
				EntryIndex--;
				
				 lerper.SetLerp(true, 0f, -1024f, 4f);
				if(EntryIndex <0)
				{
					EntryIndex = characters_with_hints.Count()-1;
				}
			}
			
			}

			return EntryIndex;
		}
		
		/// <summary>
		/// The lerper offset is added to the caller's Offset, so the panel and its tap zones slide
		/// together.
		/// </summary>
		public void DrawEntry(int EntryIndex, SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet, 
		                      Vector2 Offset)
		{
			characters_with_hints[EntryIndex].DrawEntry( GameFont,  pointspritebatch,  SpriteSheet, 
			new Vector2(lerper.Value, 0) +Offset,    NumberOfDNA,  NumberOfShards,   characters_with_hints.Count());
		}
	}
	
	internal class HintSmartObjectArray
	{
		
		
		public HintSmartObjectArray()
		{
			
		}
	}
	
}
