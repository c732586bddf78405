/*
 * Runs the monster release ("sell") screen that sits over the character select monster view.
 * SetScreenForNormalMonsteSelect builds the default view. SwitchToSellView slides the standard
 * viewer out and brings the sell grid, info box and back button in, and SwitchBackFromSellView
 * runs those lerps the other way. UpdateMonsterSellSystem is called each frame: it reads taps,
 * drives the lerps and publishes the standard viewer's position through the static
 * LateralOffsetForEntireCharacterSelectMenu. When the confirmation overlay reports a confirmed
 * release, it strips the chosen pet monster of party slots, dice and items, empties its slot and
 * rebuilds both grids, using the grid's static selectedMonsterID as the shared link between
 * selection, the remove button and the release. SetScreenForNormalMonsteSelect has to run before
 * update or draw, since both use GoToMonsterSellButton without a null check.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.SoldeTix;

namespace PrilaTro
{
    /// <summary>
    /// Holds both per-instance view state and static fields that other classes read, so any second
    /// instance shares the overlay, the offset and the release flags with the first.
    /// </summary>
    class CharacterSelect_MonsterSellSystem
    {
        private CharacterSelect_MonsterSellNavButton GoToMonsterSellButton;
        private CharacterSelect_MonsterSellNavButton BackButton;
        private CharacterSelect_CharacterLevelBar characterlevelbar_forSoldeTix;
        /// <summary>
        /// Static and replaced by every constructor; the grid reads its Active flag to ignore taps
        /// while the release confirmation is up.
        /// </summary>
        public static PrilaTro.SoldeTix.ConfirmMonsterReleaseOverLay confirmMonsterRelaseOverLay;
        
        /// <summary>
        /// Small character sprite drawn on the go-to-sell button; SetScreenForNormalMonsteSelect
        /// scales it by 2 times the screen ratio, but Draw sets its scale to 3 each frame.
        /// </summary>
        private GameObject MiniCharacter;



        /// <summary>
        /// provides lateral offset that downstream items can read and retrieve and the monster sell mode
        /// (NOT JUST THIS CLASS)
        /// uses this offset to move the character select toolbar offscreen laterally when needed
        /// set it to the lateral offset property
        /// </summary>
        public static float LateralOffsetForEntireCharacterSelectMenu = 0;
        /// <summary>
        /// if this is true then monster sell screen has focus and is
        /// active in the foreground partalells with    
        /// CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.Monster
        /// </summary>
        public bool SellMonsterViewActive = false;
        /// <summary>
        /// Drives the standard viewer's slide: its value is copied into
        /// LateralOffsetForEntireCharacterSelectMenu each update, and once it is aimed at 0 and has
        /// come close, the sell view ends.
        /// </summary>
        public LerpHandler_Float StandardMonsterViewerLateralLerper = new LerpHandler_Float();
        /// <summary>
        /// Drives the sell view's horizontal draw offset, which Draw passes to the grid, the info
        /// box and the remove button.
        /// </summary>
        LerpHandler_Float SellMonstersLateralLerper = new LerpHandler_Float();
        /// <summary>
        /// Null until SwitchToSellView creates it; it is only used once SellMonsterViewActive is
        /// true, which SwitchToSellView sets after creating it.
        /// </summary>
        CharacterSelect_MonsterSellSystem_MonsterGrid characterSellGrid;

        CharacterSelect_MonsterSell_Info TutorialBox_Info= new CharacterSelect_MonsterSell_Info();

        CharacterSelect_MonsterSell_RemoveMonsterButton_Info RemoveMonsterButtons = new CharacterSelect_MonsterSell_RemoveMonsterButton_Info();

        /// <summary>
        /// Static pet monster picked for release; it is set when the remove button is pressed and
        /// again on confirmation, and is then stripped of dice and items.
        /// </summary>
        internal static Monster MonsterBeingSetFree;

        /// <summary>
        /// Return-route flags checked when Back leaves the sell view; the town map wins if both are
        /// set, and each is cleared once used.
        /// </summary>
        internal static bool CameFromTownMap;
        internal static bool CameFromMonsterHunter;

        /// <summary>
        /// Starts true on construction and is cleared when Back leaves the sell view.
        /// </summary>
        public static bool isViewingMonsterFusion;


        public CharacterSelect_MonsterSellSystem()
        {
            confirmMonsterRelaseOverLay = new PrilaTro.SoldeTix.ConfirmMonsterReleaseOverLay();
            // The standard viewer starts in place, and the screen's offset with it (a release
            // leaves the last one's sell view open).
            LateralOffsetForEntireCharacterSelectMenu = 0;
            characterlevelbar_forSoldeTix = new CharacterSelect_CharacterLevelBar();
            isViewingMonsterFusion = true;
        }

        /// <summary>
        /// sets up icons etc for monster view
        /// </summary>
        public void SetScreenForNormalMonsteSelect(Player localplayer, int SelectedLocalPlayerID)
        {
            // set up default view
            SellMonsterViewActive = false;
            //===================

            GoToMonsterSellButton = new CharacterSelect_MonsterSellNavButton();
            // Passes true for the go-to-sell button, while SwitchToSellView passes false when it
            // builds BackButton.
            GoToMonsterSellButton.SetUpButtonsForMonsterSelectPrimarySCreen(localplayer, true);
            SellMonsterViewActive = false;


            if (characterlevelbar_forSoldeTix != null)
            {
                // Shows the bar with index -1, the same value the grid uses for "no slot
                // selected".
                characterlevelbar_forSoldeTix.CycleNewBar(localplayer.heroes[0].PetMonsters[5].petmonster, -1, localplayer.heroes[SelectedLocalPlayerID], false);
            }


            MiniCharacter = new GameObject();
            MiniCharacter.DrawRect = CharacterRectangles.GetActivistMRect();
            MiniCharacter.scale = 2f * Game1.ScreenRationReductionMultiplier.Y;
            MiniCharacter.SetDrawOriginToCentre();

            // Reads DiceSmasher's flag, not this class's own CameFromTownMap, and asks the
            // overworld to reset its hint data and cancel release taps.
            if (PrilaTro.DiceSmasher.CameFromTownMap)
            {
                PrilaTro.Overworld.OverworldManager.ForceResetHintData = true;
                PrilaTro.Overworld.OverworldManager.CancelReleaseTaps = true;
            }
        }

        /// <summary>
        /// switches to monster sell mode
        /// </summary>
        /// <param name="localplayer"></param>
        /// <param name="SelectedLocalPlayerID"></param>
        public void SwitchToSellView(Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            // Blocks KongButton presses for the whole sell view; the Back path in
            // UpdateMonsterSellSystem turns them back on.
            KongButton.canPress = false;
            // turn off the standard monster viewer shit to the left
            TutorialBox_Info.SetUpMonsterSell(GameFont);
            // start loading the grid
            characterSellGrid = new CharacterSelect_MonsterSellSystem_MonsterGrid();
            // Building a fresh grid also resets the shared selectedMonsterID to -1, so no monster
            // is selected on entry.
            characterSellGrid.SetUpMonsterGridForSellScreen(localplayer, SelectedLocalPlayerID);
            //==================
            StandardMonsterViewerLateralLerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 2.5f);
            // set values ready to move to new view
            SellMonsterViewActive = true;
            GoToMonsterSellButton.LerpOffScreen();
            //=====================================

            // start cycling on back button
            BackButton = new CharacterSelect_MonsterSellNavButton();
            BackButton.SetUpButtonsForMonsterSelectPrimarySCreen(localplayer, false);
            // The sell content lerps between 0 and 1024 while the standard viewer slides by the
            // full reference width; SwitchBackFromSellView runs both lerps the other way.
            SellMonstersLateralLerper.SetLerp(true, 0, 1024f, 2.5f);
            //======================

            CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(true, false);
            // Both dice HUD offset managers start their lerp here, but UpdateLerp is only called
            // for them inside the sell-view block of the update.
            CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(true, false);

            // Hides the main screen's level bar; the sell screen draws its own
            // characterlevelbar_forSoldeTix instead.
            CharacterSelect.characterlevelbar.LerpOffScreen();
        }

        /// <summary>
        /// switches from the monster sell screen to the standard monster view screen
        /// </summary>
        public void SwitchBackFromSellView()
        {
            // Restores the select-a-monster heading and brings back the main level bar that
            // SwitchToSellView hid.
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAMonster);

            CharacterSelect.characterlevelbar.BringBackOnExistingBar();



            StandardMonsterViewerLateralLerper.SetLerp(false, 0, 0, 2.5f);
            SellMonstersLateralLerper.SetLerp(false, 1024f, 0, 2.5f);
            // Needs BackButton, which only SwitchToSellView creates; SellMonsterViewActive stays
            // true here and the update clears it once the standard viewer's lerp is near 0.
            BackButton.LerpOffScreen();
            CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(false, false);
            CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, false);
        }



        /// <summary>
        /// Per-frame update that does nothing unless the screen is in MonsterSelect mode. It
        /// returns true for a tap on the go-to-sell button, but not when the release feature is
        /// disabled or the customization mode is not MainView.
        /// </summary>
        public bool UpdateMonsterSellSystem(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, ScreenFade screenfade, int SelectedLocalPlayerID, CharacterSelect characterselect, Game1 Game1Instance)
        {
            bool Exit = false;
            if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
            {
                Exit = GoToMonsterSellButton.UpdateNavigationButton(DeltaTime, MultiTouchTapArray, SellMonsterViewActive);
                if (Game1.Feature_MonsterFreedom_releasesystemDisabled == true)
                {
                    Exit = false;
                }

                // Back can come from the on-screen button or the device back key. The key only
                // counts when no confirmation overlay is open and canPressBackButton allows it,
                // and an open overlay cancels either source.
                bool MonsterSellBackButtonTapped = false;
                if (BackButton != null)
                {
                    MonsterSellBackButtonTapped = BackButton.UpdateNavigationButton(DeltaTime, MultiTouchTapArray, SellMonsterViewActive);

                    if ((localplayer.playerinput.BackbuttonPressed) &&
                        CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect &&
                        confirmMonsterRelaseOverLay.Active == false)
                    {
                        MonsterSellBackButtonTapped = (TestButton.canPressBackButton(BackButton));
                    }

                    if (confirmMonsterRelaseOverLay.Active == true)
                    {
                        MonsterSellBackButtonTapped = false;
                    }

                    // Leaving the sell view consumes the back press so later code doesn't act on
                    // it again. The remove button slides off without returning, and the normal
                    // screen is rebuilt, which creates a fresh GoToMonsterSellButton.
                    if (SellMonsterViewActive && MonsterSellBackButtonTapped)
                    {

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        KongButton.canPress = true;

                        localplayer.playerinput.BackbuttonPressed = false;

                        isViewingMonsterFusion = false;
                        RemoveMonsterButtons.CycleOffScreen(false);
                        SwitchBackFromSellView();

                         SetScreenForNormalMonsteSelect(localplayer, SelectedLocalPlayerID);

                        if (CameFromTownMap == true)
                        {
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                            CameFromTownMap = false;
                        }
                        else if (CameFromMonsterHunter == true)
                        {
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToHuntersHouse;
                            CameFromMonsterHunter = false;
                        }
                    }
                }

                StandardMonsterViewerLateralLerper.UpdateLerpHandler(DeltaTime);
                // Publishes the standard viewer's position for other menu code; Draw also uses it
                // to decide whether sell-view items are shown.
                LateralOffsetForEntireCharacterSelectMenu = StandardMonsterViewerLateralLerper.Value;
                SellMonstersLateralLerper.UpdateLerpHandler(DeltaTime);

                if (characterlevelbar_forSoldeTix != null)
                {
                    characterlevelbar_forSoldeTix.UpdateBar(DeltaTime);
                }

                // only runs if monster sell mode activated
                if (SellMonsterViewActive == true)
                {
                    // The overlay updates before the grid, so a confirmation returned this frame
                    // is handled below while selectedMonsterID still holds the chosen slot.
                    bool ConfirmFromMonsterRelease = false;
                    if (confirmMonsterRelaseOverLay.Active == true)
                    {
                        ConfirmFromMonsterRelease = confirmMonsterRelaseOverLay.UpdateReleaseOverLay(MultiTouchTapArray, Game1Instance, DeltaTime, screenfade, localplayer);
                    }

                    bool SomethingMovedToBackground = false;

                    CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.UpdateLerp(DeltaTime);
                    CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.UpdateLerp(DeltaTime);
                    // The grid returns true when a tap newly hot-selects a full slot, and its out
                    // value is true when a tap clears the current selection; MonsterSelected and
                    // SomethingMovedToBackground carry those meanings here.
                    bool MonsterSelected = characterSellGrid.UpdateMonsterSelectGrid(MultiTouchTapArray, DeltaTime, out SomethingMovedToBackground);

                    // By this point the grid has overwritten taps that hit a full slot with
                    // (-1000, -1000) in the shared array.
                    TutorialBox_Info.UpdateMonsterSellCharacterCustomization_Sell_Info(DeltaTime, MonsterSelected, MultiTouchTapArray, localplayer);

                    if (MonsterSelected)
                    {
                        // CycleOffScreen(true) slides any current remove button out and flags a
                        // new one to be built, so changing the selection replays its entrance.
                        RemoveMonsterButtons.CycleOffScreen(true);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);

                        if (characterlevelbar_forSoldeTix != null)
                        {

                            characterlevelbar_forSoldeTix.CycleNewBar(
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster,
                                CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID,
                                localplayer.heroes[SelectedLocalPlayerID], false);
                        }
                    }
                    else if (SomethingMovedToBackground)
                    {
                        // A deselection slides the remove button away with no replacement and
                        // resets the bar to slot 0's monster with index -1.
                        RemoveMonsterButtons.CycleOffScreen(false);
                        if (characterlevelbar_forSoldeTix != null)
                        {
                            characterlevelbar_forSoldeTix.CycleNewBar(
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[0].petmonster,
                                -1,
                                localplayer.heroes[SelectedLocalPlayerID], false);
                        }
                    }

                    bool RemoveButtonPressed = RemoveMonsterButtons.UpdateRemoveMonsterButton(DeltaTime, MultiTouchTapArray, localplayer);
                    if (RemoveButtonPressed)
                    {
                        // Records the chosen monster; the overlay is only activated if it is not
                        // already up, so repeated presses don't restart it.
                        MonsterBeingSetFree = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster;


                        if (confirmMonsterRelaseOverLay.Active == false)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            confirmMonsterRelaseOverLay.ActivateReleaseOverLay(localplayer, MonsterBeingSetFree, Game1Instance);
                        }
                    }

                    // Confirmed release. Every read of selectedMonsterID has to come before the
                    // grid rebuild further down, because that rebuild resets it to -1.
                    if (ConfirmFromMonsterRelease == true)
                    {
                        // Take Stats
                        Player.StatNumberOfMonstersSetFree_Released++;
                        
                        if (characterlevelbar_forSoldeTix != null)
                        {
                            characterlevelbar_forSoldeTix.CycleNewBar(
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster,
                                -1,
                                localplayer.heroes[SelectedLocalPlayerID], false);
                        }

                        MonsterBeingSetFree = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster;


                        // Clears every party slot that points at the released index; for example,
                        // slots {3, 1, 3} become {-1, 1, -1} when index 3 is released.
                        for (int x = 0; x < (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length); x++)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[x] == CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[x] = -1;
                            }
                        }


                        // Negative template IDs are skipped because they can't index
                        // MonstersSeenOrCaptured.
                        if (MonsterBeingSetFree.TemplateCharacterArrayIndexID > -1)
                        {
                            localplayer.MonstersSeenOrCaptured[MonsterBeingSetFree.TemplateCharacterArrayIndexID] += 1;
                        }

                        // Remove Dice

                        for (int v = 0; v < MonsterBeingSetFree.battledata.ActiveDiceList.Length; v++)
                        {
                            MonsterBeingSetFree.battledata.ActiveDiceList[v] = (DiceType.None);
                        }

                        MonsterBeingSetFree.battledata.CaptureDice = 0;

                        // Remove Weapons ETC
                        for (int w = 0; w < (MonsterBeingSetFree.battledata.itemsheld.items.Length); w++)
                        {
                            // Each held item with an ID above 0 adds one to the player's
                            // unassigned count for that ID, and its slot is then zeroed, so a
                            // zeroed slot is skipped on any later pass.
                            if ((MonsterBeingSetFree.battledata.itemsheld.items[w].ItemID) > 0)
                            {
                                localplayer.ItemsCollected_Unassigned[(MonsterBeingSetFree.battledata.itemsheld.items[w].ItemID)] += 1;
                                MonsterBeingSetFree.battledata.itemsheld.items[w].ItemID = 0;
                            }
                        }

                        CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
                        RemoveMonsterButtons.CycleOffScreen(false);


                        // Switches customization back to the hero, rebuilds the HUD for it and
                        // restarts the dice offset lerps.
                        Game1.HeroSelectedForCustomizationRatherThanMonster = true;

                        CharacterSelect.customizationController.BringOnNewCustomizationHUD
                            (
                            Game1Instance,
                            true,
                            localplayer,
                            SelectedLocalPlayerID,
                            Game1.Rnd,
                            false
                              );

                        CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, true);
                        CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(true, false);
                        CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(true, true);

                        CharacterSelect.customizationController.diceHUDcontroller.LerpingOffScreen = false;
                        CharacterSelect.characterlevelbar.ForceInstantDeactivate();
                        CharacterSelect.characterlevelbar.BlockExistingBarReturn_AfterMonsterSell();

                        characterselect.CharacterSelectIconsNOTGRID[0].HotSelected = true;


                        // Every non-grid icon loses its selection, and the one whose
                        // PetMonsterControllerID matches the released slot becomes an empty active
                        // slot.
                        for (int u = 0; u < (characterselect.CharacterSelectIconsNOTGRID.Length); u++)
                        {
                            if (characterselect.CharacterSelectIconsNOTGRID[u].PetMonsterControllerID == CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID)
                            {
                                characterselect.CharacterSelectIconsNOTGRID[u].SetToEmptyActiveMonsterSlot();

                            }
                            characterselect.CharacterSelectIconsNOTGRID[u].Selected = false;
                            characterselect.CharacterSelectIconsNOTGRID[u].HotSelected = false;
                        }

                        // Sell Monster

                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster.CharacterName = "null";
                        // MonsterID -1 is what SetUpMonsterGridForSellScreen reads as an empty
                        // slot, so the rebuild just below shows this slot as BackUpMonster_Empty.
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].MonsterID = -1;


                        characterSellGrid.SetUpMonsterGridForSellScreen(localplayer, SelectedLocalPlayerID);


                        // A copy is passed by ref so that SetUpCharacterSelectGrid can't change
                        // SelectedLocalPlayerID for the rest of this update.
                        int TempPlayerSelectInteger = SelectedLocalPlayerID;

                        characterselect.SetUpCharacterSelectGrid(localplayer, ref TempPlayerSelectInteger, CharacterSelect.SelectedPetMonsterControllerID);

                        // Marks SoldeTix active and sends the game to GameSetUp at level 0, after
                        // which the grid icons' selection is cleared and the dice set is forced to
                        // none.
                        Game1.SoldeTixActive = true;

                        Game1.ActiveLevel = 0;
                        Game1.gamestate = GameState.GameSetUp;
                        for (int r = 0; r < (characterselect.CharacterSelectGridIcons.Length); r++)
                        {
                            characterselect.CharacterSelectGridIcons[r].HotSelected = false;
                            characterselect.CharacterSelectGridIcons[r].Selected = false;
                        }
                        HUD_DiceSet.FoceDiceSetToNone = true;
                        if (Game1.g_autoSave)
                        {
                            SaveLoad.SaveScores(localplayer, 0);
                        }
                    }

                    // hide monster only mode - turn off monster viewer
                    if (StandardMonsterViewerLateralLerper.TargetValue == 0 &&
                        StandardMonsterViewerLateralLerper.Value < 15f)
                    {
                        // From now on, later frames skip this whole block and the Back path, since
                        // both need SellMonsterViewActive.
                        SellMonsterViewActive = false;
                    }

                }

                // Any customization mode other than MainView cancels the go-to-sell request, which
                // matches Draw showing the button only in MainView.
                if ((CharacterSelect.customizationController.customizationMode) != CustomizationMode.MainView)
                {
                    Exit = false;
                }



            }

            return Exit;
        }


        /// <summary>
        /// Does nothing before SetScreenForNormalMonsteSelect has created the button.
        /// </summary>
        public void Deactivate_LerpOffScreen_SingleButtonView()
        {
            if (GoToMonsterSellButton != null)
            {
                GoToMonsterSellButton.LerpOffScreen();
            }
        }

        /// <summary>
        /// Draws the sell screen's level bar in every mode, and everything else only in
        /// MonsterSelect with MainView customization.
        /// </summary>
        public void DrawMonsterSellSystem(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Hero hero, Texture2D HUDSheet, Player localplayer, int selectedHeroID, SpriteBatch pointspritebatchTopLayer)
        {

            if (characterlevelbar_forSoldeTix != null)
            {
                characterlevelbar_forSoldeTix.DrawBar(pointspritebatch, HUDSheet, GameFont, SpriteSheet);
            }


            if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect && CharacterSelect.customizationController.customizationMode == CustomizationMode.MainView)
            {
                if (Game1.Feature_MonsterFreedom_releasesystemDisabled == false)
                {
                    GoToMonsterSellButton.DrawNavigationButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
                    MiniCharacter.scale = 3;
                    // The mini character sits on the button's location and is drawn at scale 3.
                    MiniCharacter.vLocation = GoToMonsterSellButton.NavigationButton.vLocation + new Vector2(0, 0);
                    MiniCharacter.Draw(pointspritebatch, SpriteSheet);
                }

                // Sell-view items are drawn whenever the standard viewer is displaced, so they
                // stay visible while it slides in either direction.
                if (LateralOffsetForEntireCharacterSelectMenu != 0)
                {
                    if (BackButton != null)
                    {
                        BackButton.DrawNavigationButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
                    }

                    // The title's X is 1.55 reference widths plus the offset; with the offset at
                    // minus one width it lands at 0.55 width, e.g. 563.2 for a 1024-wide
                    // reference.
                    TextFunctions.DrawJustifiedText(AllGameText.MonsterSell_Release, 5f, new Vector2(Game1.ReferenceScreenRes.X * 1.55f + LateralOffsetForEntireCharacterSelectMenu, 70f + 37f * Game1.ScreenRatioUpwardsMultiplier.Y), Color.Goldenrod, 1f, GameFont, pointspritebatch, false, true);

                    if (characterSellGrid != null)
                    {
                        characterSellGrid.DrawMonsterGrid(pointspritebatch, SpriteSheet, hero, new Vector2(SellMonstersLateralLerper.Value, 0), GameFont, localplayer, selectedHeroID);
                    }

                    TutorialBox_Info.DrawMonsterSellInfo(GameFont, pointspritebatch, HUDSheet, new Vector2(SellMonstersLateralLerper.Value, 0), SpriteSheet);
                    RemoveMonsterButtons.DrawRemoveMonsterButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(SellMonstersLateralLerper.Value, 0));
                }

                if (confirmMonsterRelaseOverLay.Active == true)
                {
                    // The overlay goes to the separate top-layer batch rather than
                    // pointspritebatch.
                    confirmMonsterRelaseOverLay.DrawReleaseOverLay(pointspritebatchTopLayer, SpriteSheet, GameFont);
                }
            }
        }


    }
}
