/*
 * Runs the dice part of the customization screen: a slide-in overlay of HUD dice, items and a
 * capture-dice panel, plus the row of swap buttons for a tapped dice slot.
 * Customization_DiceOverlayController moves two offset managers each frame. When the dice offset
 * finishes sliding away during a transition, it builds the next dice list and items from the
 * NextSet fields saved earlier, then slides them back in. Customization_DiceSwapButtons sorts the
 * selected primary or backup slot into a state with GetButtonCount. It then builds either one
 * message button or a Swap/Put button for each eligible primary dice. Rebuilds happen while the
 * buttons are shrunk to scale zero, after which they grow back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace PrilaTro
{
	/// <summary>
	/// Both offset managers are created only in ResetFromTappingMapIcon, not in the constructor, so
	/// that method must run before any update, transition, setup or draw call, since those all
	/// dereference them.
	/// </summary>
	class Customization_DiceOverlayController
	{
					
		private UpgradeOverlay upgradeoverlay;
        
	
		        
        //HUDs
    	private HudFrame HUDFrame_Customization;
    	
		/// <summary>
		/// Offset shared by the HUD dice, the items controller and the capture-dice panel, each
		/// adding DicopediaButton.VerticalDiceopediaOffset on top; its lerp finishing during a
		/// transition is what triggers the next dice set.
		/// </summary>
		public Customization_DiceHudOffsetManager diceoffsetmanager;
		/// <summary>
		/// Offset of the dice frame; DrawDiceHUD draws nothing unless its Y is below 200.
		/// </summary>
		public Customization_DiceHUDFrameOffsetManager DiceFrameOffsetManager;
		/// <summary>
		/// Set by BeginTransition and cleared by SetUpNewDiceOverLay; the end of a dice lerp only
		/// builds a new set while this is true, so each transition rebuilds once.
		/// </summary>
		public bool LerpingOffScreen;
		
		public HUD_DiceSet HudDiceSetForCustomization;
    	private DiceRolling_HUD DiceRollingHUD_ForCustomization;
    	private DiceFrame_ForCustomization DiceRollingHUD_Customization;
    	
    	public CustomizationItems_Controller itemscutomizationcontroller;
    	public CaptureDiceForCustomizationHUDController capturedicehudcontroller;
    	
    	/// <summary>
    	/// Target of the next dice set, recorded by BeginTransition or the starting-screen setup
    	/// and read by SetUpNewDiceOverLay when it builds the dice list and items.
    	/// </summary>
    	private bool NextSet_IsHero;
		private int NextSet_HeroIndex;
		private int NextSet_PetMonsterControllerID;
		
		/// <summary>
		/// Drawn only when item customization is turned off by its feature flag.
		/// </summary>
		private ItemsCollectionHUDButton itemscoverbutton;
    	
    	public Customization_DiceOverlayController()
    	{
			itemscoverbutton = new ItemsCollectionHUDButton();
			
			HUDFrame_Customization = new HudFrame();
			
			//Dice
			HudDiceSetForCustomization = new HUD_DiceSet();
    		DiceRollingHUD_ForCustomization = new DiceRolling_HUD();
    		DiceRollingHUD_Customization = new DiceFrame_ForCustomization();
    		
    		itemscutomizationcontroller = new CustomizationItems_Controller();
    		capturedicehudcontroller = new CaptureDiceForCustomizationHUDController();
    	}
		/// <summary>
		/// When true, finishing the off-screen lerp builds the new overlay; when false, that one
		/// rebuild is skipped and the flag goes back to true, so clearing it suppresses exactly one
		/// rebuild.
		/// </summary>
		internal static bool SpecialBooleanForBug_DefaultDhouldBeTrue = true;
		/// <summary>
		/// Replaces both offset managers with new ones at lerp speed multiplier 3, discarding any
		/// lerp in progress and the previous offsets.
		/// </summary>
		internal void ResetFromTappingMapIcon()
		{
			
    		diceoffsetmanager = new Customization_DiceHudOffsetManager();
    		diceoffsetmanager.LerpSpeedMultiplier = 3f;
    		
    		
			DiceFrameOffsetManager = new Customization_DiceHUDFrameOffsetManager();
    		DiceFrameOffsetManager.LerpSpeedMultiplier = 3f;
			
		}
		
		/// <summary>
		/// Advances the lerps first, then lets the items controller, capture panel and HUD dice see
		/// the taps in that order. All out values start false so they are assigned even when a
		/// controller is null. The return value is only whether a HUD dice was tapped, after
		/// feature flags and the frame offset have filtered it.
		/// </summary>
		internal bool UpdateCustomizationDiceOverlay(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, out bool ItemTapped, out bool CaptureDiceTouched, int SelectedPlayerID, out bool AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot)
		{
				UpdateLerpAndCallForNewDice(DeltaTime, localplayer);
				ItemTapped = false;
				CaptureDiceTouched = false;
				AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = false;
				if (itemscutomizationcontroller != null)
				{
					ItemTapped = itemscutomizationcontroller.UpdateCustomizationItemsController(MultiTouchTapArray, this.diceoffsetmanager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, DeltaTime, SelectedPlayerID, localplayer, out AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot);
					// A tapped item counts only in SelectItems mode outside the FF view; there it
					// is either discarded when item customization is disabled or forces the FF
					// view open.
					if (ItemTapped && CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems && !ItemsScreenController.ShowingFF_View)
					{
						if (Game1.Feature_Customization_ItemCustomiation_Disabled)
						{
							ItemTapped = false;
						}
						else
						{
							ItemsScreenController.ForceToFFView_FromTappingInventroryStoredItemSlot = true;
							// -1 means nothing is selected on the item grid; a default selection
							// is made and NoItemSelectedOnGrid records that it was not the
							// player's choice.
							if (ItemsScreen_ItemGrid.SelectedItemID == -1)
							{
								ItemsScreen_ItemGrid.SelectedItemID = 1;//first itemm
								ItemSelect_ffNewItem.NoItemSelectedOnGrid = true;
							}
						}
					}
				}
				
				
				
				if (capturedicehudcontroller != null)
				{
					CaptureDiceTouched = capturedicehudcontroller.UpdateCaptureDiceHUD(MultiTouchTapArray);
					// The capture panel still processes the tap before the feature flag masks the
					// result, so its internal state can change even when it is disabled.
					if (Game1.Feature_Customization_CaptureDiceDisabled)
					{
						CaptureDiceTouched = false;
					}
				}
				
				// Dice taps are tested at the same dice offset used to draw them when no swap
				// override is active, so hit areas follow the sliding HUD.
				bool dicetouched = HudDiceSetForCustomization.UpdateHUDDice(DeltaTime, MultiTouchTapArray, this.diceoffsetmanager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
				if (Game1.Feature_Customization_DiceCustomizationDisabled)
				{
					dicetouched = false;
				}
				if (dicetouched)
				{
					dicetouched = true;
				}
				// Taps are rejected while the frame offset read through CharacterSelect is more
				// than 100 down, e.g. Y = 150 gives false even if a dice was hit.
				if (CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.Offset.Y > 100f)
				{
					dicetouched = false;
				}
				return dicetouched;
		}
		
		/// <summary>
		/// Called every frame from UpdateCustomizationDiceOverlay. The bool from the dice
		/// UpdateLerp is treated as the end of that lerp, and it starts a rebuild only while
		/// LerpingOffScreen is set.
		/// </summary>
		internal void UpdateLerpAndCallForNewDice(float DeltaTime, Player localplayer)
		{
			DiceFrameOffsetManager.UpdateLerp(DeltaTime);	
			bool LastItemADDED = this.diceoffsetmanager.UpdateLerp(DeltaTime);
				//Intialize NewDice
				if (LastItemADDED && LerpingOffScreen)
				{	
					LastItemADDED = false;
					if (SpecialBooleanForBug_DefaultDhouldBeTrue)
					{
						SetUpNewDiceOverLay(Game1.Rnd, localplayer);
					}
					else if (!SpecialBooleanForBug_DefaultDhouldBeTrue)
					{SpecialBooleanForBug_DefaultDhouldBeTrue = true;}
				}
		}
		
		/// <summary>
		/// Starts the dice offset lerp with the flags reversed from the on-screen lerp in
		/// SetUpNewDiceOverLay and marks a transition. The new set is not built here but when
		/// UpdateLerpAndCallForNewDice sees the lerp end.
		/// </summary>
		internal void BeginTransition(bool IsHero, int SelectedlocalplayerID)
		{
			this.diceoffsetmanager.BeginLerp(true, false);
			LerpingOffScreen = true;
			NextSet_IsHero = IsHero;
			NextSet_HeroIndex = SelectedlocalplayerID;		
			// The pet monster ID is read from CharacterSelect now, so a later change of selection
			// needs SetNextMonserIDToSelected before the lerp ends.
			NextSet_PetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
		}
		
		/// <summary>
		/// Refreshes the pending monster ID for a transition already started, without restarting
		/// the lerp.
		/// </summary>
		public void SetNextMonserIDToSelected()
		{
			this.NextSet_PetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
		}
		
		/// <summary>
		/// Entry used when the customization screen opens: builds the set straight away instead of
		/// waiting for an off-screen lerp. It positions the dice frame, slides the frame in, clears
		/// the grid-selection flag, then builds dice, items and the capture panel.
		/// </summary>
		public void SetUpNewDiceOverlayFromStartingCustomizationSCreen(bool IsHero, int SelectedlocalplayerID, int MonsterID_FromPetMonsterControllers, Random Rnd, Player localplayer)
		{
			NextSet_IsHero = IsHero;
			NextSet_HeroIndex = SelectedlocalplayerID;		
			NextSet_PetMonsterControllerID = MonsterID_FromPetMonsterControllers;
			
			DiceRollingHUD_ForCustomization.SetDiceRollingHUDFrameDrawRect(false, false, false,localplayer, SelectedlocalplayerID);
			
			DiceFrameOffsetManager.BeginLerp(false, true);
			
			
			
			CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = false;
			SetUpNewDiceOverLay(Rnd, localplayer);
			itemscutomizationcontroller.SetUpNewItemsForHUD(IsHero,localplayer, SelectedlocalplayerID, MonsterID_FromPetMonsterControllers);
			
			capturedicehudcontroller.SetUpNewCaptureDiceHUD();
		}
		
		/// <summary>
		/// Clears LerpingOffScreen before anything else so the lerp check in
		/// UpdateLerpAndCallForNewDice cannot rebuild again, then starts the on-screen lerp and
		/// builds dice and items from the NextSet fields.
		/// </summary>
		private void SetUpNewDiceOverLay(Random Rnd, Player localplayer)
		{		
				
				LerpingOffScreen = false;
				
				//Intilaize as Lerping OnScreen
				this.diceoffsetmanager.BeginLerp(false, true);
				
				HudDiceSetForCustomization.CreateNewDiceList(Rnd,this.NextSet_IsHero,localplayer,this.NextSet_HeroIndex, this.NextSet_PetMonsterControllerID);
				itemscutomizationcontroller.SetUpNewItemsForHUD(this.NextSet_IsHero,localplayer, this.NextSet_HeroIndex, this.NextSet_PetMonsterControllerID);
		}
		
		/// <summary>
		/// The frame and the item-cover button follow the frame offset. Items and the capture panel
		/// follow the dice offset and are skipped when their feature flag is set.
		/// </summary>
		internal void DrawDiceHUD(Texture2D HUDSheet, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance, Hero hero, Player localplayer)
		{
			
			//Only draw if on screen
			if (DiceFrameOffsetManager.Offset.Y <200f)
			{
				//draw customization dice overlay here
				DiceRollingHUD_Customization.DrawDiceFrame(pointspritebatch, HUDSheet, DiceFrameOffsetManager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, GameFont, Customization_FocuseHeroController.customizationMode);
				
				if (Game1.Feature_Customization_ItemCustomiation_Disabled)
				{
					itemscoverbutton.DrawItemsCollectionButton(pointspritebatch, DiceFrameOffsetManager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, HUDSheet, GameFont);
				}
				
				// During the dice-swap override the HUD dice follow the frame offset instead of
				// the dice offset. The override ends once the frame offset and its target both
				// have Y equal to 0; the dice still use the frame offset for that last frame.
				if (ItemsScreenController.ForceOverrideForDiceSwapHack)
				{
					if (DiceFrameOffsetManager.Offset.Y == 0 && DiceFrameOffsetManager.TargetHUDOffset.Y == 0)
					{ItemsScreenController.ForceOverrideForDiceSwapHack = false;}
					HudDiceSetForCustomization.DrawHUD_Dice(pointspritebatch, SpriteSheet, GameFont, this.DiceFrameOffsetManager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Game1Instance,localplayer);
				}
				else
				{HudDiceSetForCustomization.DrawHUD_Dice(pointspritebatch, SpriteSheet, GameFont, this.diceoffsetmanager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Game1Instance,localplayer);}

				if (itemscutomizationcontroller != null)
				{
					if (Game1.Feature_Customization_ItemCustomiation_Disabled)
					{}
					else{itemscutomizationcontroller.DrawItemsCustomization(pointspritebatch, SpriteSheet, this.diceoffsetmanager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);}
				}
				
				if (capturedicehudcontroller != null)
				{
					if (Game1.Feature_Customization_CaptureDiceDisabled)
					{}
					else
					{
                        capturedicehudcontroller.DrawCaptureDiceHUD(GameFont, pointspritebatch, SpriteSheet, diceoffsetmanager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, hero);
					}
				}
			}
		}
        
        
		
	}

// ------------------------------------- Dice Swap Button --------------------
    //swap buttons

    class Customization_DiceSwapButtons
    {
        /// <summary>
        /// Recreated by CreateButtons when missing or reporting it has gone off screen; its
        /// selected dice type is overwritten to show Locked, EmptySlot or the plans states for the
        /// tapped slot.
        /// </summary>
        public PrilaTro.DiceOPedia.DicopediaButton DicopediaButton;
		
        /// <summary>
        /// Static map from button index to the primary dice index it acts on; -1 marks message-only
        /// buttons. For an Unassign on a backup slot it holds that slot's SlotAssignedTo instead.
        /// </summary>
        internal static int[] IDofDiceinChatracterListForThisButtonID;
        /// <summary>
        /// Written by UpdateButtons for every button tested until one reports a touch, so it ends
        /// on the touched button or, if none was touched, on the last button.
        /// </summary>
        internal static int LastButtonPressed;
        /// <summary>
        /// Multiplier applied to every button's size and text size; at 0 the buttons take no input
        /// in UpdateButtons.
        /// </summary>
        private float CurrentScaleSize;
        private float TargetScale;
        /// <summary>
        /// Keeps the lerp running in UpdateButtons until CurrentScaleSize exactly equals
        /// TargetScale.
        /// </summary>
        private bool LerpActive;

        public FramedButton[] DiceSwapButtons;
        /// <summary>
        /// Scale the buttons grow back to after a rebuild at scale zero.
        /// </summary>
        static float DefaultTargetScale = 3f;
        /// <summary>
        /// Halves the button body scale, e.g. 2.2 becomes 1.1, but not the text scale; used for the
        /// per-dice Swap/Put row.
        /// </summary>
        private bool SmallRelativeButtonScale;
        /// <summary>
        /// When true, reaching scale 0 rebuilds the buttons and sets the target back to
        /// DefaultTargetScale; LerpOffScreen clears it so the buttons stay hidden.
        /// </summary>
        private bool WillScaleBackUp;

        private float LerpTimer;
        /// <summary>
        /// Static choice read by CreateButtons to decide whether the backup or the primary dice
        /// list holds the selected slot.
        /// </summary>
        internal static bool BackUpDiceSlotWasTappedRatherThanPrimary;
        //ensures we cant accidentally double not tap a dice
        public int LastActivatedDiceSlotTappedIndex;
        /// <summary>
        /// Paired with LastActivatedDiceSlotTappedIndex to name the list of the last slot that
        /// started a rebuild, so tapping the same slot again is ignored.
        /// </summary>
        bool LastActivatedDiceSlotWasBackUpRatherThanPrimary;
        public Customization_DiceSwapButtons()
        {
            // -1 means no slot has been activated yet, so the first tap always rebuilds.
            LastActivatedDiceSlotTappedIndex = -1;
        }

        //This is for dicetype and level needed to unlock
        public void CreateButtons(Player localplayer,
     int SelectedHeroID, int SelectedMonsterControllerID, Dice[] PrimaryDiceList, Dice[] BackUpDiceList, BattleData battledata)
        {
            // Index of the selected slot in whichever list is scanned; if several dice are
            // flagged, the last one wins, and it stays -1 when none is.
            int SelectedDiceIndex = -1;
            SmallRelativeButtonScale = false;

            bool CreateNew = false;
            // A Dicopedia button that has slid off screen is replaced rather than reused, so its
            // state starts fresh for the new selection.
            if (this.DicopediaButton != null && this.DicopediaButton.IsNowOffScreen)
            {
                CreateNew = true;
            }
            if (this.DicopediaButton == null || CreateNew)
            {
                this.DicopediaButton = new PrilaTro.DiceOPedia.DicopediaButton(localplayer);
            }

            if (!BackUpDiceSlotWasTappedRatherThanPrimary)
            {
                for (int i = 0; i < PrimaryDiceList.Length; i++)
                {
                    if (PrimaryDiceList[i].DiceSelectedForSwap)
                    {
                        SelectedDiceIndex = i;
                        this.DicopediaButton.selecteddicetypeinCustomizationScreen = PrimaryDiceList[i].dicetype;
                        this.DicopediaButton.elementforselectedDice = PrimaryDiceList[i].elementForDice;
                    }
                }
            }
            else
            {

                for (int i = 0; i < BackUpDiceList.Length; i++)
                {
                    if (BackUpDiceList[i].DiceSelectedForSwap)
                    {
                        SelectedDiceIndex = i;
                        this.DicopediaButton.selecteddicetypeinCustomizationScreen = BackUpDiceList[i].dicetype;
                        int MonsterLevel = -1;
                        int PetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
                        if (PetMonsterControllerID > -1 && localplayer.heroes[SelectedHeroID].PetMonsters.Length > PetMonsterControllerID)
                        {
                            if (localplayer.heroes[SelectedHeroID].PetMonsters[PetMonsterControllerID] != null)
                            {
                                if (localplayer.heroes[SelectedHeroID].PetMonsters[PetMonsterControllerID].petmonster != null)
                                {
                                    MonsterLevel = localplayer.heroes[SelectedHeroID].PetMonsters[PetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID;
                                }
                            }
                        }
                        if (MonsterLevel == -1){MonsterLevel = 0;}


                        // The unlock level comes from the calculator for this backup slot index;
                        // the pet monster controller ID from CharacterSelect is passed even when a
                        // hero is selected.
                        this.DicopediaButton.LevelUnlocckedAt = DiceUnlockingCalculator.GetDefaultBackUpDiceSlotUnlockLevel(i,Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer.heroes[SelectedHeroID], PetMonsterControllerID);
                                    				
                        this.DicopediaButton.elementforselectedDice = BackUpDiceList[i].elementForDice;
                    }
                }
            }

            //get amount of buttons required
            bool Locked = false;
            bool PrimarySlotLocked = false;
            bool EmptySlot = false;
            int ButtonCount = 0;

            bool PutDiceToEmptySlot = false;
            bool LockedToCharacter = false;
            bool Unnasign = false;

            bool BuyPlansDiceSlot = false;
            bool CraftDiceFromPurchasedPlansSlot = false;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                GetButtonCount(battledata, out PutDiceToEmptySlot,out LockedToCharacter, out Locked, out EmptySlot, out Unnasign, out ButtonCount, SelectedDiceIndex, BackUpDiceSlotWasTappedRatherThanPrimary, out CraftDiceFromPurchasedPlansSlot, out BuyPlansDiceSlot);
            }
            else
            {
                GetButtonCount(battledata, out PutDiceToEmptySlot, out LockedToCharacter, out Locked, out EmptySlot, out Unnasign, out ButtonCount, SelectedDiceIndex, BackUpDiceSlotWasTappedRatherThanPrimary, out CraftDiceFromPurchasedPlansSlot, out BuyPlansDiceSlot);
            }

            // Either plans flag ends with a zero-length button array: ButtonCount becomes 0 and
            // the last branch builds nothing while PutDiceToEmptySlot or BuyPlansDiceSlot is set.
            if (BuyPlansDiceSlot)
            {
                //don't show the 'put' or 'Swap' button as we get the 'buy' button
                ButtonCount = 0;
                CraftDiceFromPurchasedPlansSlot = true;
            }
            else if (CraftDiceFromPurchasedPlansSlot)
            {
                ButtonCount = 0;
                PutDiceToEmptySlot = true;
            }

            // A locked primary slot is moved to PrimarySlotLocked so its message comes from
            // CheckDiceSlotsUnlocked instead of the backup-slot check.
            if (!BackUpDiceSlotWasTappedRatherThanPrimary)
            {
                if (Locked)
                {
                    PrimarySlotLocked = true;
                    Locked = false;
                }
            }

            CharacterSelect.characterlevelbar.LerpOnScreen();

            //initialize buttons

            this.DiceSwapButtons = new FramedButton[ButtonCount];
            // Sized from ButtonCount, 0 or 1 here; the Swap/Put branch below replaces both arrays
            // with its own sizes.
            IDofDiceinChatracterListForThisButtonID = new int[ButtonCount];

            //position buttons
            //bottom
            Vector2 ButtonLoc = new Vector2(Game1.ReferenceScreenRes.X * 0.215f, 480f);

            // Only one of these single-button states applies, checked in this order: locked to
            // character, locked backup slot, locked primary slot, empty slot, then Unassign.
            if (LockedToCharacter)
            {
                this.DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, ButtonLoc, false, 1, 3f, false, 0, false, false, false, false, localplayer);
                this.DiceSwapButtons[0].SetButtonText(true, AllGameText.LockedToCharacterOne, AllGameText.LockedToCharacterTwo);
                this.DiceSwapButtons[0].SetToAlternateButtonSize(1);
                this.DiceSwapButtons[0].SetToError();
                this.DiceSwapButtons[0].GoldenFlashingText = true;
                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (Locked)
            {

                this.DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.Locked;
                this.DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, ButtonLoc, false, 1, 3f, false, 0, false, false, false, false, localplayer);

                string Message;
                string Message2;
                DiceUnlockingCalculator.CheckBackUpDiceUnlcoked(battledata, out Message, out Message2, localplayer.heroes[SelectedHeroID], Game1.HeroSelectedForCustomizationRatherThanMonster, SelectedMonsterControllerID, SelectedDiceIndex);

                this.DiceSwapButtons[0].SetButtonText(true, Message, Message2);
                this.DiceSwapButtons[0].SetToAlternateButtonSize(4);
                this.DiceSwapButtons[0].SetToAlternateButtonSize(1);
                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (PrimarySlotLocked)
            {

                this.DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.Locked;
                this.DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, ButtonLoc, false, 1, 3f, false, 0, false, false, false, false, localplayer);

                string Message;
                string Message2;
                DiceUnlockingCalculator.CheckDiceSlotsUnlocked(battledata, out Message, out Message2, localplayer.heroes[SelectedHeroID], Game1.HeroSelectedForCustomizationRatherThanMonster, SelectedMonsterControllerID, SelectedDiceIndex);

                this.DiceSwapButtons[0].SetButtonText(true, Message, Message2);
                this.DiceSwapButtons[0].SetToAlternateButtonSize(4);
                this.DiceSwapButtons[0].SetToAlternateButtonSize(1);
                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (EmptySlot)
            {
                //Ok button 
                this.DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.EmptySlot;
                this.DiceSwapButtons[0] = new FramedButton(ButtonResult.None, ButtonLoc, false, 1, 3f, false, 0, false, false, false, false, localplayer);
                this.DiceSwapButtons[0].SetButtonText(true, AllGameText.EmptyDiceSlot, AllGameText.EmptyDiceSlotTwo);
                this.DiceSwapButtons[0].SetToAlternateButtonSize(1);
                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (Unnasign)
            {
                this.DiceSwapButtons[0] = new FramedButton(ButtonResult.Dice_Unnasign, ButtonLoc, false, 1, 3f, false, 0, false, false, false, false, localplayer);
                this.DiceSwapButtons[0].SetButtonText(false, AllGameText.Unassign, string.Empty);
                // For a primary slot the button acts on the selected index itself; for a backup
                // slot it is redirected to the primary slot that the backup dice is assigned to.
                IDofDiceinChatracterListForThisButtonID[0] = SelectedDiceIndex;

                if (BackUpDiceSlotWasTappedRatherThanPrimary)
                {
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        IDofDiceinChatracterListForThisButtonID[0] = localplayer.heroes[SelectedHeroID].battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo;
                    }
                    else
                    {
                        IDofDiceinChatracterListForThisButtonID[0] = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo;
                    }
                }

                this.DiceSwapButtons[0].SetToAlternateButtonSize(1);

            }
            else
            {
                // Reached when the slot is free to swap into: one button per primary dice that is
                // not None, not Locked and not among the dice locked to the character.
                if (!PutDiceToEmptySlot && !BuyPlansDiceSlot)
                {


                    bool ShowResetButton = false;
                    // The first NumberOfDiceLockedToCharacter primary slots are skipped, e.g. 2
                    // excludes indices 0 and 1.
                    int DiceLockedToCharacter = 0;
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        DiceLockedToCharacter = localplayer.heroes[SelectedHeroID].battledata.NumberOfDiceLockedToCharacter;
                    }
                    else
                    {
                        DiceLockedToCharacter = localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter;
                    }

                    //we need a button for each non none dice type 

                    int ButtonCounter = 0;
                    // This counting pass must use the same filters as the creation pass below, or
                    // the arrays would be the wrong size for the buttons written into them.
                    for (int i = 0; i < PrimaryDiceList.Length; i++)
                    {
                        if (PrimaryDiceList[i].dicetype == DiceType.None || PrimaryDiceList[i].dicetype == DiceType.Locked)
                        {continue;}
                        if (i < DiceLockedToCharacter){continue;}
                        ButtonCounter++;
					}

                    if (ButtonCounter == 0)
                    {
                        ShowResetButton = true;

                    }
                    else
                    {
                        // If no dice pass the filters, the arrays sized from ButtonCount are kept
                        // here and replaced by the error button further down.
                        DiceSwapButtons = new FramedButton[ButtonCounter];
                        IDofDiceinChatracterListForThisButtonID = new int[ButtonCounter];
                    }


                    ButtonCounter = 0;
                    for (int i = 0; i < PrimaryDiceList.Length; i++)
                    {
                        // Set inside the loop, so an empty dice list leaves the full-size scale;
                        // the error button resets it for legible text.
                        SmallRelativeButtonScale = true;
                        if (PrimaryDiceList[i].dicetype == DiceType.None || PrimaryDiceList[i].dicetype == DiceType.Locked)
                        {continue;}
                        if (i < DiceLockedToCharacter){continue;}

                        ButtonResult buttontype = ButtonResult.Dice_Swap;
                        // A primary slot holding an empty-slot dice gets a Put button; any other
                        // eligible dice gets Swap.
                        if (PrimaryDiceList[i].dicetype == DiceType.EmptySlot || PrimaryDiceList[i].dicetype == DiceType.None)
                        {buttontype = ButtonResult.PutDice;}

                        // Each button is placed under its dice by reusing the dice's x location.
                        this.DiceSwapButtons[ButtonCounter] = new FramedButton(buttontype, new Vector2(PrimaryDiceList[i].vLocation.X, ButtonLoc.Y), false, 1, 0f, false, 0, false, false, false, false, localplayer);
                        IDofDiceinChatracterListForThisButtonID[ButtonCounter] = i;
                        this.DiceSwapButtons[ButtonCounter].SetButtonText(false, AllGameText.Swap, string.Empty);
                        if (buttontype == ButtonResult.PutDice)
                        {this.DiceSwapButtons[ButtonCounter].SetButtonText(false, AllGameText.Put, string.Empty);}
                        this.DiceSwapButtons[ButtonCounter].SetToAlternateButtonSize(0);
                        ButtonCounter++;
                    }

                    // With no eligible dice, a single error button asking for at least one dice
                    // replaces any Swap/Put buttons.
                    if (ShowResetButton)
                    {
                        this.DiceSwapButtons = new FramedButton[1];
                        IDofDiceinChatracterListForThisButtonID = new int[1];
                        DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, ButtonLoc, false, 1, 0f, false, 0, false, false, false, false, localplayer);
                        DiceSwapButtons[0].SetButtonText(true, AllGameText.SwapButtons_AtLeastOne, AllGameText.SwapButtons_AtLeastOneTwo);
                        DiceSwapButtons[0].SetToAlternateButtonSize(1);
                        DiceSwapButtons[0].SetToError();
                        IDofDiceinChatracterListForThisButtonID[0] = -1;
                        SmallRelativeButtonScale = false;//for the error button we want it to b big for the text

                    }
                }


            }

            //scale buttons
            SetButtonScale();
        }


        /// <summary>
        /// Every out value is reset first, then set by the first matching state of the primary or
        /// backup slot. The parameter of the same name hides the static field inside this method.
        /// </summary>
        private void GetButtonCount(BattleData battledata, out bool PutDiceToEmptySlot, out bool LockedToCharacter, out bool Locked, out bool EmptySlot, out bool Unnasign, out int ButtonCount, int SelectedDiceIndex, bool BackUpDiceSlotWasTappedRatherThanPrimary, out bool BuyPlansDiceSlot, out bool CraftDiceFromPurchasedPlansSlot)
        {

            PutDiceToEmptySlot = false;
            BuyPlansDiceSlot = false;
            CraftDiceFromPurchasedPlansSlot = false;

            Locked = false;
            EmptySlot = false;
            Unnasign = false;
            ButtonCount = 0;

            LockedToCharacter = false;
            bool IsPrimary = !BackUpDiceSlotWasTappedRatherThanPrimary;
			
			if (IsPrimary)
			{
				// With no selected primary slot all flags stay false and ButtonCount stays 0,
				// which sends CreateButtons to the Swap/Put list.
				if (SelectedDiceIndex != -1)//catch ther error that might occur if its not already assigned ot a dice
				{
	                // Primary states in priority order: empty slot, locked slot, slot below
	                // NumberOfDiceLockedToCharacter, otherwise an assigned dice that can be
	                // unassigned; each gives one button.
	                if (battledata.ActiveDiceList[SelectedDiceIndex] == DiceType.EmptySlot)
	                {
	                    EmptySlot = true;
	                    ButtonCount = 1;
	                }
	                else if (battledata.ActiveDiceList[SelectedDiceIndex] == DiceType.Locked)
	                {
	                    Locked = true;
	                    ButtonCount = 1;

	                }
	                else if (SelectedDiceIndex < battledata.NumberOfDiceLockedToCharacter)
	                {
	                    LockedToCharacter = true;
	                    ButtonCount = 1;
	                }
	                else
	                {
	                    ButtonCount = 1;
	                    Unnasign = true;
	                }
				}
            }
            // Backup states in order: locked, plans to buy, plans bought, assigned to a primary
            // slot, otherwise free; the two plans states produce no buttons.
            if (!IsPrimary)
            {
                if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.Locked)
                {
                    Locked = true;
                    ButtonCount = 1;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    // Shows the plans-ready state in the Dicopedia button, since no swap buttons
                    // are built for this slot.
                    DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.PlansReady;
                    Locked = false;
                    BuyPlansDiceSlot = true;
                    ButtonCount = 0;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {
                    DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.PlansPurchased;
                    Locked = false;
                    CraftDiceFromPurchasedPlansSlot = true;
                    ButtonCount = 0;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo != -1)
                {
                    Unnasign = true;
                    ButtonCount = 1;
                }
                else
                {
                    // Only an unassigned slot outside the plans states arrives here, so the result
                    // is one button with no flags, which CreateButtons turns into the Swap/Put
                    // list.
                    if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                    {


                    }
                    else
                    {
                        if (battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo != -1)
                        {
                            ButtonCount = 1;
                            Unnasign = true;
                        }
                        else
                        {
                            ButtonCount = 1;
                        }
                    }

                }
            }


        }

        /// <summary>
        /// Shrinks the buttons to zero without a rebuild and sends the Dicopedia button away too;
        /// DicopediaButton must already exist, so CreateButtons must have run.
        /// </summary>
        public void LerpOffScreen()
        {
            TargetScale = 0f;
            WillScaleBackUp = false;
            LerpActive = true;
            this.DicopediaButton.LerpOffScreen();
        }

        /// <summary>
        /// Starts a shrink-and-rebuild for a newly tapped slot. If the last activated slot is in
        /// the same list and is still selected, nothing happens unless ForceAutoTap is set; e.g.
        /// primary slot 2 tapped twice rebuilds only once.
        /// </summary>
        public void NewDiceTap_LerpOffScreen(Dice[] PrimaryDiceList, Dice[] BackUpDiceList, bool backUpDiceSlotWasTappedRatherThanPrimary, bool ForceAutoTap = false)
        {
            bool Update = true;
            if (LastActivatedDiceSlotTappedIndex != -1)
            {
                if (backUpDiceSlotWasTappedRatherThanPrimary)
                {
                    if (LastActivatedDiceSlotWasBackUpRatherThanPrimary)
                    {
                        if (LastActivatedDiceSlotTappedIndex < BackUpDiceList.Length)
                        {
                            if (BackUpDiceList[LastActivatedDiceSlotTappedIndex].DiceSelectedForSwap)
                            {
                                if (!ForceAutoTap)
                                {Update = false;}
                            }
                        }
                    }
                }
                else
                {
                    if (!LastActivatedDiceSlotWasBackUpRatherThanPrimary)
                    {
                        if (LastActivatedDiceSlotTappedIndex < PrimaryDiceList.Length)
                        {
                            if (PrimaryDiceList[LastActivatedDiceSlotTappedIndex].DiceSelectedForSwap)
                            {
                                if (!ForceAutoTap)
                                {Update = false;}
                            }
                        }
                    }
                }
            }

            if (Update)
            {
                // The list flag is stored before the scan. If no dice in that list is selected,
                // the stored index keeps its old value, and the last selected dice wins when there
                // are several.
                LastActivatedDiceSlotWasBackUpRatherThanPrimary =  backUpDiceSlotWasTappedRatherThanPrimary;
                if (backUpDiceSlotWasTappedRatherThanPrimary)
                {
                    for (int i = 0; i < BackUpDiceList.Length; i++)
                    {
                        if (BackUpDiceList[i].DiceSelectedForSwap)
                        {
                            this.LastActivatedDiceSlotTappedIndex = i;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PrimaryDiceList.Length; i++)
                    {
                        if (PrimaryDiceList[i].DiceSelectedForSwap)
                        {
                            this.LastActivatedDiceSlotTappedIndex = i;
                        }
                    }
                }

                TargetScale = 0f;
                WillScaleBackUp = true;
                LerpActive = true;
            }

        }
        //called from customization
        public bool UpdateButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedHeroID, int SelectedMonsterControllerID, Dice[] PrimaryDiceList, Dice[] BackUpDiceList, out int TouchedIndex, out ButtonResult buttonresult, SpriteFont GameFont)
        {
            // The Dicopedia button updates every frame, whatever the swap buttons' scale.
            if (this.DicopediaButton != null)
            {
                this.DicopediaButton.UpdateDiceoediaButton(MultiTouchTapArray, DeltaTime, GameFont, localplayer);
            }

            bool anyButtonTouched = false;
            buttonresult = ButtonResult.None;
            TouchedIndex = -1;
            //Handle staying on screen
            if (TargetScale != CurrentScaleSize || LerpActive)
            {
                // The scale lerp advances at twice DeltaTime toward TargetScale, and sizes are
                // reapplied each frame so drawing matches the current scale.
                MathStuff.LerpFloat(DeltaTime * 2f, 0.5f, 0.5f, ref LerpTimer, TargetScale, ref CurrentScaleSize);
                SetButtonScale();

                //Handle new dice and offscreen lerping here
                if (WillScaleBackUp)
                {
                    // The rebuild waits until the scale is exactly 0, so buttons are replaced
                    // while invisible. It passes the hero's or the selected pet monster's battle
                    // data depending on which is being customized.
                    if (CurrentScaleSize == 0f)
                    {
                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            this.CreateButtons(localplayer, SelectedHeroID, SelectedMonsterControllerID, PrimaryDiceList, BackUpDiceList, localplayer.heroes[SelectedHeroID].battledata);
                        }
                        else
                        {
                            this.CreateButtons(localplayer, SelectedHeroID, SelectedMonsterControllerID, PrimaryDiceList, BackUpDiceList, localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata);
                        }
                        TargetScale = DefaultTargetScale;
                    }
                }

                if (LerpActive)
                {
                    if (TargetScale == CurrentScaleSize)
                    {
                        LerpActive = false;

                    }
                }

            }

            //buttons only work if lerped onscren
            if (CurrentScaleSize > 0f)
            {
                //buttons
                if (DiceSwapButtons != null)
                {
                    for (int i = 0; i < this.DiceSwapButtons.Length; i++)
                    {
                        // The first touched button stops further testing. TouchedIndex and
                        // buttonresult are set even for untouched buttons, so they are only
                        // meaningful when the method returns true.
                        if (!anyButtonTouched)
                        {
                            anyButtonTouched = this.DiceSwapButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime, PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
                            LastButtonPressed = i;
                            TouchedIndex = i;
                            buttonresult = this.DiceSwapButtons[i].buttonresult;
                        }
                    }
                }
            }
            return anyButtonTouched;
        }

        /// <summary>
        /// Sizes follow the current lerp scale, e.g. at 3 a body is 6.6 or 3.3 with the small
        /// scale, and text is 3.6.
        /// </summary>
        private void SetButtonScale()
        {
            if (DiceSwapButtons != null)
            {
                for (int i = 0; i < this.DiceSwapButtons.Length; i++)
                {
                    float ButtonTextScale = 1f;
                    float ButtonScale = 1f;
                    ButtonTextScale = 1.2f;
                    ButtonScale = 2.2f;
                    if (SmallRelativeButtonScale)
                    { ButtonScale = ButtonScale * 0.5f; }


                    this.DiceSwapButtons[i].scale = CurrentScaleSize * ButtonScale;

                    this.DiceSwapButtons[i].ButtonText.scale = CurrentScaleSize * ButtonTextScale;
                }
            }
        }

        /// <summary>
        /// Buttons are drawn even at scale 0, just sized to nothing. Null entries are skipped, and
        /// everything is shifted by the same Dicopedia vertical offset used for input.
        /// </summary>
        public void DrawDiceSwapButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Game1 Game1Instance)
        {
            if (this.DicopediaButton != null)
            {
                this.DicopediaButton.DrawDiceOpediaButton(pointspritebatch, SpriteSheet, GameFont, HUDSheet, Game1Instance);
            }
            if (DiceSwapButtons != null)
            {
                for (int i = 0; i < this.DiceSwapButtons.Length; i++)
                {
                    if (this.DiceSwapButtons[i] != null)
                    {
                        this.DiceSwapButtons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
                    }
                }
            }

        }



    }







}
