/*
 * Runs the customization menu for the selected hero or pet monster. Each frame,
 * UpdateCustomizationController reads taps from the dice overlay and turns them into a
 * CustomizationMode change, then runs whichever sub-screen that mode selects: dice selection,
 * items or capture-dice purchase. Modes ending in SetUp last a single update: that update builds
 * the matching sub-controller, switches to the steady mode and cycles the screen heading. The dice
 * swap buttons then apply unassign, swap or put actions to the character's dice data and rebuild
 * the HUD dice list. Static flags on Game1, ItemsScreenController, CharacterSelect and
 * Customize_SelectDice_Controller carry requests across controllers and frames, and
 * DrawCustomization layers the same pieces in a fixed order.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    /// <summary>
    /// Holds the current and previous customization modes plus the sub-controllers for each screen.
    /// Several of these stay null until the update first reaches the mode that creates them.
    /// </summary>
    class CustomizationController
    {
        /// <summary>
        /// Static so that other code can also request a rebuild. Setting it to true makes the next
        /// update in CaptureDiceView replace capturedicecontroller with a new one set up for the
        /// current hero or monster, and that update clears the flag again.
        /// </summary>
        static internal bool ForceResetOfCaptureDiceScreen = false;
        bool DiceLerpingOffScreen = false;

        public Customization_DiceOverlayController diceHUDcontroller;
        /// <summary>
        /// Stays null until the first DiceSelectSetUp. Once it is set, the update and draw code use
        /// its existence, not the mode, to decide whether its lerp, the swap buttons and its
        /// drawing run.
        /// </summary>
        public Customize_SelectDice_Controller SelectDice_Controller;
        public Customization_FocuseHeroController FocusedHero;
        public Customization_DiceSwapButtons DiceSwapButtons;
        /// <summary>
        /// SetUp modes are transient: an update that finds one replaces it with the steady mode
        /// before it returns.
        /// </summary>
        public CustomizationMode customizationMode;
        /// <summary>
        /// Recorded just before each switch into a SetUp mode. LerpOffRemoveCustomizationHUD reads
        /// it to decide whether dice-selection pieces are still on screen.
        /// </summary>
        public CustomizationMode PreviousCustomizationMode;
        /// <summary>
        /// Only assigned on the capture-dice path. DrawCustomization dereferences it only in
        /// CaptureDiceView, a mode that is only reached after this field has been built.
        /// </summary>
        public CaptureDiceScreenController capturedicecontroller;
        public ItemsScreenController itemsScreenController;

        /// <summary>
        /// Starts in CharacterSelect with only the swap buttons and the dice overlay built. The
        /// selection, focused hero, items and capture controllers are created lazily by
        /// UpdateCustomizationController.
        /// </summary>
        public CustomizationController(Player localplayer, int SelectedlocalplayerID)
        {
            this.DiceSwapButtons = new Customization_DiceSwapButtons();
            this.diceHUDcontroller = new Customization_DiceOverlayController();
            customizationMode = CustomizationMode.CharacterSelect;
        }
        internal void ResetFromTappingMapIcon()
        {
            this.diceHUDcontroller.ResetFromTappingMapIcon();
        }
        /// <summary>
        /// Always starts the overlay transition. Only when coming from level select does it also
        /// build a fresh dice overlay, and it takes the pet monster ID from the static
        /// CharacterSelect.SelectedPetMonsterControllerID rather than from a parameter.
        /// </summary>
        internal void BringOnNewCustomizationHUD(Game1 Game1Instance, bool IsHero, Player localplayer, int SelectedlocalplayerID, Random Rnd, bool FromLevelSelect)
        {
            this.diceHUDcontroller.BeginTransition(IsHero, SelectedlocalplayerID);
            if (FromLevelSelect == true)
            {
                this.diceHUDcontroller.SetUpNewDiceOverlayFromStartingCustomizationSCreen(IsHero, SelectedlocalplayerID, 
                    CharacterSelect.SelectedPetMonsterControllerID, Rnd, localplayer);
            }
        }
        public void LerpOffRemoveCustomizationHUD(Player localplayer)
        {
            // PreviousCustomizationMode can only equal DiceSelect after a DiceSelectSetUp has
            // created SelectDice_Controller, so that field is non-null here.
            if (this.PreviousCustomizationMode == CustomizationMode.DiceSelect)
            {
                DiceSwapButtons.LerpOffScreen();
                SelectDice_Controller.LerpOffDice(true);
            }
            // In CharacterSelect the focused hero, if one exists, lerps off and the OK button
            // comes back. The assignment that follows keeps the mode as it already is.
            if (customizationMode == CustomizationMode.CharacterSelect)
            {
                if (FocusedHero != null) FocusedHero.SetLerp(false, this.customizationMode, true);
                customizationMode = CustomizationMode.CharacterSelect;
                CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);

            }
        }
        /// <summary>
        /// Chooses the shop overlay for the dice slot just tapped, reading that slot's status from
        /// the hero or from the selected pet monster according to
        /// Game1.HeroSelectedForCustomizationRatherThanMonster. PlansAvailableTobuy opens
        /// DiceShopSetUp. Unlocked_PlansPurchased opens DiceBuilder_SetUp with that slot's dice
        /// type and records who receives the dice. Any other status, PlansAvailableToBuy_New
        /// included, leaves Game1.overlaymode as it is.
        /// </summary>
        public void CheckForDiceShopOverlays(Player localplayer, int SelectedLocalPlayerID, int SelectedPetMonsterControllerID, int LastActivatedDiceSlotTappedIndex)
        {
            // New Dice Plan for hero available to purchase from shop
            if(Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    Game1.overlaymode = OverlayMode.DiceShopSetUp;
                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;
                }
                else if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {
                    Game1.overlaymode = OverlayMode.DiceBuilder_SetUp;
                    // The builder screen is told which dice type to build by indexing
                    // AvalableBackUpDiceTypesList with the same slot index that was used for the
                    // status.
                    DiceShopController.dicetypeforBuilderScreen = localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[LastActivatedDiceSlotTappedIndex];
                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;

                    GivePlayerDice.SelectedHeroIDForDiceReward = SelectedLocalPlayerID;
                }
            }
            else
            {
                if (localplayer.heroes[SelectedLocalPlayerID].
                    PetMonsters[SelectedPetMonsterControllerID].
                    petmonster.battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    Game1.overlaymode = OverlayMode.DiceShopSetUp;
                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;
                }
                else if (localplayer.heroes[SelectedLocalPlayerID].
                    PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {

                    Game1.overlaymode = OverlayMode.DiceBuilder_SetUp;
                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;

                    // For a pet monster, both the owning hero's ID and the monster controller's ID
                    // are recorded as the dice reward target.
                    GivePlayerDice.SelectedHeroIDForDiceReward = SelectedLocalPlayerID;
                    GivePlayerDice.SelectedMonserIDForDiceReward = SelectedPetMonsterControllerID;

                    DiceShopController.dicetypeforBuilderScreen = localplayer.heroes[SelectedLocalPlayerID].
                        PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[LastActivatedDiceSlotTappedIndex];
                }
            }
        }


        /// <summary>
        /// Runs one frame in a fixed order: overlay taps, the tutorial gate, mode transitions,
        /// sub-screen updates, HUD and list selection syncing, swap-button actions, and finally the
        /// focused hero. It returns true only when this frame switched into a SetUp mode, telling
        /// the caller to reset the monster swap buttons.
        /// </summary>
        internal bool UpdateCustomizationController(float DeltaTime, 
            Player localplayer, Vector2[] MultiTouchTapArray, 
            int SelectedLocalPlayerID, ref int SelectedPetMonsterControllerID,
            SpriteFont GameFont,
            Game1 Game1Instance, Vector2[] MultitouchTouchLocations)
        {
            bool ResetMonsterSwapButtunsAfterwards = false;

            // Dice overlay for customization, handles lerping of it self on and off screen
            bool DiceOverLayTriigerdALerp = false;
            bool RacesAndClasesShroudWasTapped = false;
            bool BackPackShroudWasTapped = false;

            bool RecustomizeHUDDiceWasTapped  = false;
            bool ConfirmBackPackSelection= false;

            // The overlay reports its taps through out parameters. The return value means that a
            // HUD dice tap asked for the dice panel to come on or go off.
            DiceOverLayTriigerdALerp =
                diceHUDcontroller.UpdateCustomizationDiceOverlay(DeltaTime, localplayer,
                MultiTouchTapArray, out RacesAndClasesShroudWasTapped, out BackPackShroudWasTapped, SelectedLocalPlayerID, 
                out ConfirmBackPackSelection);

            // During the tutorial step that waits for a dice assignment, every overlay result is
            // discarded, so overlay taps cause no mode change. RecustomizeHUDDiceWasTapped is not
            // affected by this gate.
            if (Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
            {
                DiceOverLayTriigerdALerp = false;
                RacesAndClasesShroudWasTapped = false;
                BackPackShroudWasTapped = false;
                ConfirmBackPackSelection = false;
            }

            // The branches below are tried in priority order: backpack shroud, then
            // races-and-classes shroud or confirm, then the dice overlay. ConfirmBackPackSelection
            // alone does not enter this block; it only counts when one of the three flags in the
            // condition is also set.
            if (DiceOverLayTriigerdALerp || RacesAndClasesShroudWasTapped || BackPackShroudWasTapped)
            {
               CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
                if (BackPackShroudWasTapped)
                {
                    // A backpack tap while the items screen is up forces that screen to exit
                    // before the capture-dice view is requested.
                    if(customizationMode == CustomizationMode.SelectItems)
                        ItemsScreenController.ForceExitItemsScreen = true;

                    // lerp off focued hero if capture dice screen coming on - as will get weird behind capture dice screen if not
                    if ((customizationMode != CustomizationMode.CaptureDiceView)
                        && (FocusedHero != null))
                    {
                        FocusedHero.SetLerp(false, CustomizationMode.None, true);
                    }

                    // Tapping the backpack again while already in CaptureDiceView changes no mode
                    // and returns false, but it still clears the HUD item and dice selections.
                    if (customizationMode != CustomizationMode.CaptureDiceView)
                    {
                        ResetMonsterSwapButtunsAfterwards = true;
                        PreviousCustomizationMode = customizationMode;
                        customizationMode = CustomizationMode.CaptureDiceViewSetUp;
                    }

                    HUDItems_DisplayAndTaps.DeselectAll = true;
                    CharacterSelect.DeselectHUDDice = true;
                }
                else if ((RacesAndClasesShroudWasTapped) || (ConfirmBackPackSelection))
                {
                    if (customizationMode != CustomizationMode.SelectItems)
                    {
                        ResetMonsterSwapButtunsAfterwards = true;
                        PreviousCustomizationMode = customizationMode;
                        customizationMode = CustomizationMode.SelectItemsSetUp;
                        
                    }

                    // lerp off focued hero if capture dice screen coming on - as will get weird behind items if not
                    if ((customizationMode != CustomizationMode.SelectItems)
                       && (FocusedHero != null))
                    {
                        FocusedHero.SetLerp(false, CustomizationMode.None, true);
                    }

                    CharacterSelect.DeselectHUDDice = true;
                }
                else if (DiceOverLayTriigerdALerp)
                {
                    // come on or go back off?
                    if (customizationMode != CustomizationMode.DiceSelect)
                    {
                        Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot = true;

                        ResetMonsterSwapButtunsAfterwards = true;
                        PreviousCustomizationMode = customizationMode;
                        customizationMode = CustomizationMode.DiceSelectSetUp;
                        
                        FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID,
                            localplayer, this.customizationMode);
                    }
                    else if (customizationMode == CustomizationMode.SelectItems)
                    {
                        // items api is set to stay on, but not if user clicks dice options in the mean time
                        ItemsScreenController.ForceExitItemsScreen = true;
                    }
                    HUDItems_DisplayAndTaps.DeselectAll = true;
                }
            }

            // Updated every frame once it exists, whatever the mode, so its lerp continues after
            // the mode has moved elsewhere.
            if (SelectDice_Controller != null)
            {
                this.SelectDice_Controller.UpdateCustomizeLerp(DeltaTime);
            }

            if ((customizationMode == CustomizationMode.DiceSelect) ||
                (customizationMode == CustomizationMode.DiceSelectSetUp))
            {
                // The set-up frame replaces any earlier selection controller with a new one built
                // from localplayer, then switches to the steady DiceSelect mode.
                if (customizationMode == CustomizationMode.DiceSelectSetUp)
                {
                    this.SelectDice_Controller = new Customize_SelectDice_Controller(localplayer);
                    customizationMode = CustomizationMode.DiceSelect;
                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectDice);
                }

                // Covers reaching dice selection without FocusedHero having been built on the
                // transition above.
                if (FocusedHero == null)
                {
                    FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer, this.customizationMode);
                }

                // Returns whether a dice in the selection list was tapped, which the sync below
                // treats as the backup-dice case. The monster ID goes by ref, so the selection
                // controller can change the caller's selected pet monster.
                RecustomizeHUDDiceWasTapped = this.SelectDice_Controller.UpdateCustomizeDIceSelect(DeltaTime, localplayer, SelectedLocalPlayerID,
                    ref SelectedPetMonsterControllerID, MultiTouchTapArray, FocusedHero);
               
            }

            // The items screen also runs while its static ScreenActive is true, whatever the mode
            // is.
            if (ItemsScreenController.ScreenActive ||
                (customizationMode == CustomizationMode.SelectItemsSetUp) || 
                 (customizationMode == CustomizationMode.SelectItems))
            {
                // On the set-up frame a new items screen is created and set up, and the OK button
                // lerps off to make way for it.
                if (customizationMode == CustomizationMode.SelectItemsSetUp)
                {
                    itemsScreenController = new ItemsScreenController();
                    itemsScreenController.SetUpNewItemsScreen(localplayer, GameFont);
                    CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                    customizationMode = CustomizationMode.SelectItems;
                     Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectItems);
                }

                if (itemsScreenController != null)
                {
                    itemsScreenController.UpdateItemsScreen(DeltaTime, MultitouchTouchLocations,
                    MultiTouchTapArray, GameFont, localplayer, SelectedLocalPlayerID, Game1Instance);
                }

          
               
            }

            if ((customizationMode == CustomizationMode.CaptureDiceViewSetUp) ||
                (customizationMode == CustomizationMode.CaptureDiceView))
            {
                if (customizationMode == CustomizationMode.CaptureDiceViewSetUp)
                {
                    ForceResetOfCaptureDiceScreen = true;
                    customizationMode = CustomizationMode.CaptureDiceView;
                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.BuyCaptureDice);
                }

                // Also honoured when another class sets the static flag. The new controller is set
                // up for the hero or for the selected pet monster, using the same hero-or-monster
                // switch as the shop overlays.
                if (ForceResetOfCaptureDiceScreen == true)
                {
                    ForceResetOfCaptureDiceScreen = false;
                    // get monster that matches selections
                    this.capturedicecontroller = new CaptureDiceScreenController();
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                    {
                        this.capturedicecontroller.SetUpCaptureDicePurchaseScreen(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                    }
                    else
                    {
                        this.capturedicecontroller.SetUpCaptureDicePurchaseScreen(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster, localplayer);
                    }
                }              
                
                // Non-null here: the only way into CaptureDiceView is through the set-up frame,
                // which sets the reset flag and so builds the controller first.
                this.capturedicecontroller.UpdateCaptureDicePurchaseScreen(DeltaTime, MultiTouchTapArray);
            }


            // Set hud dice touch stuff
            if (RecustomizeHUDDiceWasTapped || DiceOverLayTriigerdALerp || Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot)
            {
                bool ForceReselect = false;
                if (Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot)
                {
                    RecustomizeHUDDiceWasTapped = false;
                    DiceOverLayTriigerdALerp = true;
                    Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot = false;
                    ForceReselect = true;
                }

                SetUpDiceSelection(RecustomizeHUDDiceWasTapped, DiceOverLayTriigerdALerp, Game1.HeroSelectedForCustomizationRatherThanMonster,
                    SelectedLocalPlayerID, SelectedPetMonsterControllerID, localplayer);

                // Dereferences SelectDice_Controller. When this block runs because of a DiceSelect
                // entry, that controller was built earlier in the same frame.
                DiceSwapButtons.NewDiceTap_LerpOffScreen(diceHUDcontroller.HudDiceSetForCustomization.DiceList, SelectDice_Controller.CustomDiceListForSelectedCharacter,
                   RecustomizeHUDDiceWasTapped, ForceReselect);


                // Only a tap on the selection list checks for shop overlays, using the slot index
                // that the swap buttons recorded in their call just above.
                if (RecustomizeHUDDiceWasTapped)
                {
                    this.CheckForDiceShopOverlays(localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, DiceSwapButtons.LastActivatedDiceSlotTappedIndex);
                }


            }

            // The swap buttons only update once a selection controller exists, because they
            // compare the HUD dice against its list.
            if (SelectDice_Controller != null)
            {
                int NewCustomDiceSelected;
                ButtonResult DiceSwapButtonResult;
                bool DiceSwapButtonWasTapped = DiceSwapButtons.UpdateButtons(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID,
                    SelectedPetMonsterControllerID, diceHUDcontroller.HudDiceSetForCustomization.DiceList, SelectDice_Controller.CustomDiceListForSelectedCharacter,
                    out NewCustomDiceSelected, out DiceSwapButtonResult, GameFont);


                // No tuts in shop, dont allow dice swapping
                if (DiceSwapButtonWasTapped)
                {
                    // Two tutorial steps each block one action: MenuBuildDice7 ignores Dice_Swap
                    // and MenuBuildDice3_Appe ignores Dice_Unnasign. Any other result goes
                    // through.
                    if (DiceSwapButtonResult == ButtonResult.Dice_Swap &&
                        Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
                    {
                        DiceSwapButtonWasTapped = false;
                    }
                    else if (DiceSwapButtonResult == ButtonResult.Dice_Unnasign &&
                        Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
                    {
                        DiceSwapButtonWasTapped = false;
                    }
                }
                
                if (DiceSwapButtonWasTapped)
                {
                    // Defaults to 0 and is overwritten by AssignNewDice through its out parameter
                    // on the swap and put paths.
                    int DiceSlotWasMovedTOIndex = 0;
                    bool ResetCustomizationHUD = false;

                    if (DiceSwapButtonResult == ButtonResult.Dice_Unnasign)
                    {
                        SelectDice_Controller.UnassignActiveDice(diceHUDcontroller.HudDiceSetForCustomization.DiceList, localplayer,
                            SelectedLocalPlayerID, SelectedPetMonsterControllerID);

                        // After unassigning, the HUD dice list is rebuilt from the character's
                        // data. This call omits the extra true argument that the swap and put
                        // rebuilds pass.
                        diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, Game1.HeroSelectedForCustomizationRatherThanMonster,
                            localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID);
                        ResetCustomizationHUD = true;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                    }
                    else if (DiceSwapButtonResult == ButtonResult.Dice_Swap)
                    {
                        // Swap and put both call AssignNewDice and differ only in its boolean
                        // argument: false for swap, true for put.
                        SelectDice_Controller.AssignNewDice(diceHUDcontroller.HudDiceSetForCustomization.DiceList, localplayer,
                            SelectedLocalPlayerID, SelectedPetMonsterControllerID, NewCustomDiceSelected, false, out DiceSlotWasMovedTOIndex);

                        diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, Game1.HeroSelectedForCustomizationRatherThanMonster,
                            localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID,true);
                        ResetCustomizationHUD = true;

                        // Set after the rebuild so that they act on the list as rebuilt. The dice
                        // in the destination slot gets SetAlpha(false, 0, 0, 1) and a DiceClrTime
                        // of 0.3.
                        diceHUDcontroller.HudDiceSetForCustomization.DiceList[DiceSlotWasMovedTOIndex].SetAlpha(false, 0f, 0f, 1f);
                        diceHUDcontroller.HudDiceSetForCustomization.DiceClrTime[DiceSlotWasMovedTOIndex] = 0.3f; 

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    }
                    else if (DiceSwapButtonResult == ButtonResult.PutDice)
                    {
                        SelectDice_Controller.AssignNewDice(diceHUDcontroller.HudDiceSetForCustomization.DiceList, localplayer,
                            SelectedLocalPlayerID, SelectedPetMonsterControllerID, NewCustomDiceSelected, true, out DiceSlotWasMovedTOIndex);

                        diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, Game1.HeroSelectedForCustomizationRatherThanMonster,
                            localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, true);
                        ResetCustomizationHUD = true;

                        diceHUDcontroller.HudDiceSetForCustomization.DiceList[DiceSlotWasMovedTOIndex].SetAlpha(false, 0f, 0f, 1f);
                        diceHUDcontroller.HudDiceSetForCustomization.DiceClrTime[DiceSlotWasMovedTOIndex] = 0.3f;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    }

                    // After any applied action, the swap buttons lerp off and both the HUD dice
                    // and the list dice are deselected, so no selection carries over into the next
                    // frame.
                    if (ResetCustomizationHUD)
                    {
                        //deselect now to stop weird permanent click bug
                        DiceSwapButtons.LerpOffScreen();
                        diceHUDcontroller.HudDiceSetForCustomization.deselectDice();
                        SelectDice_Controller.DeselectDice();
                    }
                }
               
            }

            // Updated last so that it sees any FocusedHero replaced or lerped off earlier in this
            // frame.
            if (FocusedHero != null)
            {
                FocusedHero.UpdateFocusedHero(DeltaTime);
            }

            return ResetMonsterSwapButtunsAfterwards;
        }
        /// <summary>
        /// Mirrors a selection from one side onto the other through sDiceStatus[].SlotAssignedTo,
        /// reading from the hero or from the pet monster. For a list tap, say list entry 3 with
        /// SlotAssignedTo 1, HUD dice 1 becomes selected. For a HUD tap on slot 2, the status index
        /// whose SlotAssignedTo is 2, say 5, selects list entry 5. It also records which side was
        /// tapped in a static on Customization_DiceSwapButtons.
        /// </summary>
        private void SetUpDiceSelection(bool BackUpDiceTouched, bool DiceTouched, bool HeroSelectedRatherThanMonster, int SelectedHeroID,
            int SelectedMonsterControllerID, Player localplayer)
        {
            if (BackUpDiceTouched)
            {
                int SelectedBackUpIndex = -1;
                Customization_DiceSwapButtons.BackUpDiceSlotWasTappedRatherThanPrimary = true;
                for (int i = 0; i < diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; i++)
                {
                    diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].DiceSelectedForSwap = false;
                }


                // If several list dice are flagged, the last one wins because the loop keeps
                // overwriting the index.
                for (int i = 0; i < SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    if (SelectDice_Controller.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap == true)
                    {
                        SelectedBackUpIndex = i;
                    }
                }

                int PrimaryIndex;
                if (HeroSelectedRatherThanMonster == true)
                {
                    PrimaryIndex = IsThisDiceIndexInASlot(SelectedBackUpIndex, localplayer.heroes[SelectedHeroID].battledata);
                }
                else
                {
                    PrimaryIndex = IsThisDiceIndexInASlot(SelectedBackUpIndex, localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata);
                }

                // A result of -1 means the list dice sits in no HUD slot, so no HUD dice is
                // selected.
                if (PrimaryIndex != -1)
                {
                    diceHUDcontroller.HudDiceSetForCustomization.DiceList[PrimaryIndex].DiceSelectedForSwap = true;
                }
            }
            else if (DiceTouched)
            {
                Customization_DiceSwapButtons.BackUpDiceSlotWasTappedRatherThanPrimary = false;
                for (int i = 0; i < SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    SelectDice_Controller.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap = false;
                }

                int DiceSlotSelected = -1;
                // As with the list scan, the last flagged HUD dice wins.
                for (int i = 0; i < diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; i++)
                {
                    if (diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].DiceSelectedForSwap == true)
                    {
                        DiceSlotSelected = i;
                    }
                }

                if (DiceSlotSelected != -1)
                {
                    int BackUpIndex = DiceSlotSelected;

                    int SelectDiceListIndex = -1;

                    // loop through primary dice, and get the backupindex it maps to
                    if (HeroSelectedRatherThanMonster == true)
                    {
                        // Scans every status entry and keeps the last one mapped to the selected
                        // HUD slot. If no entry maps to it, the list selection stays fully
                        // cleared.
                        for (int i = 0; i < localplayer.heroes[SelectedHeroID].battledata.sDiceStatus.Length; i++)
                        {
                            if (localplayer.heroes[SelectedHeroID].battledata.sDiceStatus[i].SlotAssignedTo == BackUpIndex)
                            {
                                SelectDiceListIndex = i;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata.sDiceStatus.Length; i++)
                        {
                            if (localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata.sDiceStatus[i].SlotAssignedTo == BackUpIndex)
                            {
                                SelectDiceListIndex = i;
                            }
                        }
                    }

                    // select the list dice
                    if (SelectDiceListIndex != -1)
                    {
                        SelectDice_Controller.CustomDiceListForSelectedCharacter[SelectDiceListIndex].DiceSelectedForSwap = true;
                    }
                }
            }
        }

        // returns primary slots
        public int IsThisDiceIndexInASlot(int SelectedBackUpIndex, BattleData battledata)
        {
            // Returns the SlotAssignedTo value stored for the given index. Callers treat -1 as no
            // slot.
            int SlotAssignedToStoredConsistantly = battledata.sDiceStatus[SelectedBackUpIndex].SlotAssignedTo;
             

            return SlotAssignedToStoredConsistantly;
        }

        internal void DrawCustomization(Texture2D HUDSheet, SpriteBatch pointspritebatch, Texture2D SpriteSheet, 
            SpriteFont GameFont, Game1 Game1Instance, Player localplayer, int SelectedPlayerID,
            int selectedPetMonsterControllerID, bool HeroSelectedRatherThanMonster)
        {
            // Nothing in customization is drawn while an overlay is showing at full opacity
            // (OverLayAlpha exactly 1). A fading overlay still lets it draw.
            if ((Game1.overlaymode != OverlayMode.None) 
                && (Game1.OverLayAlpha == 1)
                )
            {
                return;
            }

            // Pieces are drawn in this order, so later ones appear on top: HUD dice, selection
            // list, focused hero, swap buttons, items screen, capture-dice screen.
            this.diceHUDcontroller.DrawDiceHUD(HUDSheet, pointspritebatch, SpriteSheet,
                GameFont, Game1Instance, localplayer.heroes[SelectedPlayerID],localplayer);

            if (SelectDice_Controller != null)
            {
                this.SelectDice_Controller.DrawCustomizeSelectDiceController(pointspritebatch, SpriteSheet, HUDSheet,
                    GameFont, Game1Instance, localplayer,  SelectedPlayerID, selectedPetMonsterControllerID, HeroSelectedRatherThanMonster);
            }

            if (FocusedHero != null)
            {
                FocusedHero.DrawFocusedHero(SpriteSheet, pointspritebatch);
            }

            // Uses the same condition as the swap buttons' update, so they draw only once a
            // selection controller exists.
            if (SelectDice_Controller != null)
            {
                this.DiceSwapButtons.DrawDiceSwapButtons(pointspritebatch, SpriteSheet, GameFont, HUDSheet, Game1Instance);
            }

            // This class never clears itemsScreenController once it is created, so the items
            // screen keeps drawing after that.
            if (ItemsScreenController.ScreenActive ||
                (itemsScreenController  != null ) )
            {
                if (itemsScreenController != null)
                {
                    itemsScreenController.DrawItemsScreen(pointspritebatch, SpriteSheet, HUDSheet, GameFont);
                }
            }

            // Drawn only in the steady CaptureDiceView mode; the SetUp mode never survives past an
            // update anyway.
            if (customizationMode == CustomizationMode.CaptureDiceView)
            {
                this.capturedicecontroller.DrawCaptureDIcePurchaseScreen(pointspritebatch, SpriteSheet, GameFont, Game1Instance);
            }
        }

    }
}
