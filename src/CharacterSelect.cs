/*
 * Runs the party-selection screen, built from a row of party icons and an optional grid. The row
 * normally holds the selected hero at index 0 followed by that hero's party monster slots. The
 * grid holds either all heroes or that hero's backup monsters, and the screen also has a
 * customization panel, swap buttons and a level bar. UpdateCharacterSelect routes each frame's
 * taps to the row, the grid, the customization controller and the swap buttons, and those handlers
 * mostly start lerps and set state enums rather than rebuilding at once. The
 * Check...LerpsForComplete methods then poll until every icon reaches its target, and only then
 * rebuild the arrays for the new hero or mode, so one mode change spans several frames.
 * SetUpScreenForMenu_MissionSelect must run before the first update, because the update indexes
 * CharacterSelectIconsNOTGRID without a null check.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
namespace PrilaTro
{
    /// <summary>
    /// Holds the two icon arrays and the per-instance lerp flags. Selection, screen mode and the
    /// shared colour animators are static, so static helpers such as EquipItemToPlayerInventory and
    /// DeactivateLevelSelect reach them without an instance.
    /// </summary>
    class CharacterSelect

    {
        /// <summary>
        /// Created anew on each SetUpScreenForMenu_MissionSelect and null until then; every use
        /// here checks for null. Setup activates it only in the RiskyTower area.
        /// </summary>
        static StickerCollectionButton stickerviewbutton;

        /// <summary>
        /// Prompt shown in LevelSelect mode. It is lerped on when the screen enters LevelSelect,
        /// and lerped off by FocusToHero and SelectMonster_ThenFocusToMonser.
        /// </summary>
        internal static LevelSelect_SelectPartyMessage characterselectmessage;

        //FOR RISKY TOWER
        internal static bool BeginTransition_ForcedFromOKButton;

        /// <summary>
        /// Swap buttons around a selected party slot. Their update returns a swap index plus
        /// unassign and premium flags. CycleOffButtons and CycleNewButtons are called around every
        /// selection change, so the old buttons shrink away before new ones appear.
        /// </summary>
        internal static CharacterSelect_MonsterSwapButtons monsterSwapButtons;
        /// <summary>
        /// Shared colour animators, advanced once per frame by UpdateColourObjects with fixed cycle
        /// parameters. AlphaOverrideForIcons is reset by the constructor and set to fade in by
        /// SetUpScreenForMenu_MissionSelect.
        /// </summary>
        internal static GameObject AlphaOverrideForIcons = new GameObject();
        internal static GameObject FastFlashingForSelect = new GameObject();
        internal static GameObject FastFlashingLessExtreme = new GameObject();
        internal static GameObject MidFlashingForSelect = new GameObject();
        internal static GameObject SlowerFlashingForSelect = new GameObject();
        internal static GameObject SuperSlowCyclingAlpha = new GameObject();
        /// <summary>
        /// Seconds since SuperSlowCyclingAlpha last changed direction; reset to zero each time it
        /// passes 1.4.
        /// </summary>
        internal static float SuperSlowCyclingAlphaTimer = 0.0f;


        /// <summary>
        /// Chooses which grid the next SetUpCharacterSelectGrid call builds:
        /// GridHeroCharacterSelectComingOn builds the hero grid and GridMonsterSelectComingOn the
        /// backup-monster grid. CheckGridLerpsForComplete reads it to decide what to rebuild once
        /// the old grid has lerped off.
        /// </summary>
        internal StatesForCharacterSelectGrid gridstateController;
        /// <summary>
        /// State for the party row, read by CheckHeroNOTGRIDLerpsForComplete once the row finishes
        /// its lerp. GridHeroCharacterSelectComingOn rebuilds the row for a hero,
        /// GridMonsterSelectOn rebuilds it for monsters, and UnnasignedMonster_ComingOn repositions
        /// it after an unassign. Any other value, such as GridMovingOffScrren, leaves the row as it
        /// is.
        /// </summary>
        internal StatesForCharacterSelectGrid HeroSelectstateControllerNOGRID;

        /// <summary>
        /// Current screen mode. BeginSwitchToHeroSelect and BeginSwitchToMonsterSelect read it as
        /// the mode being left, so callers set the new mode only after calling them.
        /// </summary>
        internal static CharacterSlectScreenMode characterSelectScreenMode;

        /// <summary>
        /// Level bar for the focused character. CycleNewBar takes the character, a monster ID and
        /// the owning hero; the shown calls pass -1 or 0 as the ID when the character is the hero.
        /// </summary>
        internal static CharacterSelect_CharacterLevelBar characterlevelbar;

        /// <summary>
        /// Set while the grid lerps away and must be rebuilt once it arrives;
        /// CheckGridLerpsForComplete polls only while it is true. LerpGridOffscreen(false, false)
        /// clears it, so that grid stays off.
        /// </summary>
        bool LerpingCharacterSelectionGrid;
        /// <summary>
        /// Set while the party row lerps. CheckHeroNOTGRIDLerpsForComplete polls only while it is
        /// true and clears it once every icon reaches its target.
        /// </summary>
        bool LerpingCharacterSelectionNOTGRID;

        /// <summary>
        /// Set after a swap, after an unassign, and on entering monster select from level select or
        /// hero select. CheckForButtonAndCharacterLerpsForBringingOnNewButtons waits on it to bring
        /// the swap buttons back once all motion has stopped.
        /// </summary>
        bool LerpingAfterUnassignOrSwap;


        /// <summary>
        /// Index into the selected hero's PetMonsters of the monster being customized or swapped,
        /// or -1 when the tapped party slot has no monster. It is passed by ref into the
        /// customization controller, so that controller may write it.
        /// </summary>
        internal static Int32 SelectedPetMonsterControllerID;

        internal static bool DeselectHUDDice;
        //Customization
        internal static Int32 SelectedItemForCustomization_PLAYERSLOT = -1;
        /// <summary>
        /// Item picked for customization. EquipItemToPlayerInventory acts only when it is not -1,
        /// and RemoveItemFromPlayerInventory only when it is above 0. The target slot is
        /// SelectedItemForCustomization_PLAYERSLOT, an index into itemsheld.items.
        /// </summary>
        internal static Int32 SelectedItemForCustomizationID = -1;
        internal static bool  SelectedItemInPlayerSlotIsEmptyOrLocked;// use to define wether to draw the adjective buttons on the equipped item or not.


        /// <summary>
        /// True when the last selection came from the grid rather than the party row. In that case
        /// SelectMonster_ThenFocusToMonser keeps SelectedPetMonsterControllerID as the grid set it,
        /// and FocusToMonster skips matching the grid to a party icon.
        /// </summary>
        internal static bool MonsterSelectedFromGrid_NotNoGRID;
        internal static CustomizationController customizationController;

        /// <summary>
        /// Party row: index 0 is the hero, and icon k (k ≥ 1) shows party slot k-1, so
        /// PetMonstersAssignToParty_IndexFromPetMonsters[k-1] is the pet behind icon k. In the
        /// risky tower hero view it instead holds one icon per unlocked hero. SetUpPlayerIocnArray
        /// rebuilds it.
        /// </summary>
        internal CharacterSelectIcon[] CharacterSelectIconsNOTGRID;

        /// <summary>
        /// When set, the next update with no fade active clears it and rebuilds the auto-hint
        /// manager.
        /// </summary>
        internal static bool ForceCeckNewZangief = false;
        internal static PrilaTro.AutoHint.AutoHintManager autohintmanager;

        /// <summary>
        /// Grid of either every hero plus coming-soon slots, or the selected hero's backup
        /// monsters, depending on gridstateController when it was built. It is null until the first
        /// grid is built, so most uses check for null.
        /// </summary>
        public CharacterSelectIcon[] CharacterSelectGridIcons;

        /// <summary>
        /// Extra placeholder icons appended after the real heroes in the hero grid;
        /// SetUpCharacterSelectGrid turns them into coming-soon icons.
        /// </summary>
        internal static Int32 NumberOfComingSoonHeroes = 2;

        /// <summary>
        /// Horizontal margin kept clear at each side of the grid; the remaining width is divided
        /// among the icons of one row.
        /// </summary>
        internal static float XBufferForBackUpMonsterSlots = 140f;

        /// <summary>
        /// Party slot count without the hero, including the bonus locked slot when one is shown.
        /// SetUpNewHeroArray sets it only for an unlocked hero, and it is used to lay out and
        /// classify the party icons.
        /// </summary>
        static Int32 NumberOfMonsterSlotsExcludingHero;
        /// <summary>
        /// 1 when SetUpNewHeroArray adds a trailing locked slot, else 0; the last ActiveSlotsLocked
        /// party icons become padlocks.
        /// </summary>
        static Int32 ActiveSlotsLocked;
        /// <summary>
        /// Number of party slots that have a monster assigned; SetUpPlayerIocnArray fills at most
        /// this many Full icons.
        /// </summary>
        static Int32 ActiveSlotsFull;

        /// <summary>
        /// Scale for the focused character and for empty monster slots. The layout code treats 14
        /// units at scale 1 as one icon width, so one large cell spans 13 × 14 = 182.
        /// </summary>
        internal static float Largescale = 13f;
        /// <summary>
        /// Scale for the smaller icons beside the focused one; one small cell spans 5 × 14 = 70.
        /// </summary>
        internal static float smallscale = 5f;
        /// <summary>
        /// Base Y of the focused party row. The hero-select layout offsets the hero by Largescale ×
        /// 6 scaled units from it.
        /// </summary>
        static float YHeightForActiveCharacter = 400f;
        /// <summary>
        /// Set for the risky tower hero view. The party row then lists every unlocked hero, and
        /// tapping one selects that hero instead of opening customization.
        /// </summary>
        internal static bool JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes;

        /// <summary>
        /// Creates the customization controller, screen modes and the helpers that later methods
        /// call without null checks. The icon arrays are not built here;
        /// SetUpScreenForMenu_MissionSelect builds them.
        /// </summary>
        public CharacterSelect(Player localplayer, Int32 SelectedlocalplayerID)
        {

            customizationController = new CustomizationController(localplayer, SelectedlocalplayerID);
            characterSelectScreenMode = CharacterSlectScreenMode.None;
            HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.None;

            AlphaOverrideForIcons = new GameObject();
            // Starts disabled and fully transparent until SetUpScreenForMenu_MissionSelect enables
            // its fade.
            AlphaOverrideForIcons.SetAlpha(false, 0.0f, 0.0f, 0.0f);


            customizationController.ResetFromTappingMapIcon();
            monsterSwapButtons = new CharacterSelect_MonsterSwapButtons();
            characterselectmessage = new LevelSelect_SelectPartyMessage();
            characterlevelbar = new CharacterSelect_CharacterLevelBar();
        }





        /// <summary>
        /// Prepares the level-select view of the party. The party row is built only while the array
        /// is still null, so returning to this screen keeps the existing icons. The auto-hint
        /// manager is rebuilt for the current map view.
        /// </summary>
        public void SetUpScreenForMenu_MissionSelect(Player localplayer, ref Int32 SelectedPlayerID, SpriteFont GameFont)
        {
            stickerviewbutton = new StickerCollectionButton(localplayer);
            // Only the risky tower sets up its own selection screen and activates the sticker
            // collection button; elsewhere the button is created but not activated.
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                RiskyTowerCharacterSelect.SetUpScreen(localplayer);
                stickerviewbutton.ActivateButton(localplayer);
            }

            // The level bar is recreated even when the icons persist, and deactivated instantly
            // rather than animated out.
            characterlevelbar = new CharacterSelect_CharacterLevelBar();
            characterlevelbar.ForceInstantDeactivate();
            if (CharacterSelectIconsNOTGRID == null)
            {
                SetUpPlayerIocnArray(localplayer, ref SelectedPlayerID);
            }
            // Icon alpha fades in on each entry. The mode becomes LevelSelect before the heading
            // and prompt change.
            AlphaOverrideForIcons.SetAlpha(true, 0.5f, 0f, 1.0f);
            characterSelectScreenMode = CharacterSlectScreenMode.LevelSelect;
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);
            characterselectmessage.LerpOnNewMessage();
            autohintmanager = new AutoHint.AutoHintManager();
            autohintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);
        }

        /// <summary>
        /// Replaces the auto-hint manager for callers that have no instance. The same two steps
        /// also run in SetUpScreenForMenu_MissionSelect and in the update when the force flag is
        /// set.
        /// </summary>
        internal static void SetNewAutoHintManager(Player localplayer, SpriteFont GameFont)
        {
            autohintmanager = new AutoHint.AutoHintManager();
            autohintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);

        }

        /// <summary>
        /// Runs one frame of input for the whole screen. It returns true only when a party-row icon
        /// was hit while in LevelSelect mode. The risky tower and prompt updates always run;
        /// everything else is skipped while a screen fade is active, so taps during a transition
        /// are ignored. Within a frame the party row is handled first, then the grid, then the
        /// lerp-completion checks, the customization panel and finally the swap buttons.
        /// </summary>
        public bool UpdateCharacterSelect(ref Int32 SelectedHeroID, Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, Game1 Game1Instance, Random Rnd, SpriteFont GameFont, Vector2[] MultitouchTouchLocations, ScreenFade screenfade)
        {


            bool LevelSelectbuttonclicked = false;

            RiskyTowerCharacterSelect.UpdateRsikyTowerCharacterSeect(DeltaTime, this, localplayer, ref SelectedHeroID, MultiTouchTapArray);

            characterselectmessage.Update_SelectPartyMessage(DeltaTime);
            if (!screenfade.FadeActive)
            {

                if (CharacterSelect.ForceCeckNewZangief)
                {
                    CharacterSelect.ForceCeckNewZangief = false;
                    autohintmanager = new AutoHint.AutoHintManager();
                    autohintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);
                }

                // Hints update only outside tutorials and while the feature flag leaves them
                // enabled; DrawCharacterSelect uses the same condition.
                if (autohintmanager != null && Game1.tutorialmode == ActiveTutorialMode.None  && !Game1.Feature_ZangiefAutoHintButtonInLevelSelectDisabled)
                {
                    autohintmanager.UpdateAutoHintManager(DeltaTime, MultiTouchTapArray);
                }

                if (stickerviewbutton != null)
                {
                    // A tap on the sticker button starts a fade to the sticker viewer. Since the
                    // rest of the update needs no fade to be active, later frames stop taking
                    // input.
                    if (stickerviewbutton.UpdateStickerCollectionButton(DeltaTime, MultiTouchTapArray))
                    {
                        Game1.nextgamestate = GameState.StickerViewerSetUp;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        Game1Instance.screenfade.BeginFade(true);
                    }
                }

                // Set by the first icon that reports a hit. Later icons in the same frame are not
                // updated at all, so at most one party icon handles a tap per frame.
                Boolean LocalHitHeroIcon_NOTGRID = false;
                for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
                {
                    if (LocalHitHeroIcon_NOTGRID == false)
                    {
                        // Captured before UpdateIcon, which may change HotSelected. Comparing the
                        // value before and after lets a repeat tap on an already selected monster
                        // be ignored further down.
                        bool Local_ThisIconCurrentlySelected = CharacterSelectIconsNOTGRID[n].HotSelected;
                        bool HideArrows;
                        bool faceoffbutton;
                        LocalHitHeroIcon_NOTGRID = CharacterSelectIconsNOTGRID[n].UpdateIcon(characterSelectScreenMode, ref SelectedHeroID, DeltaTime, MultiTouchTapArray, out HideArrows, out faceoffbutton, Vector2.Zero);// For the time being do not carry over multitouch locations.
                        // In the risky tower hero view a tap never opens customization. If the
                        // tower accepts the tap, icon n maps to the n-th unlocked hero. With hero
                        // 0 locked and heroes 1 and 2 unlocked, tapping icon 1 passes hero 1
                        // (counter 0) and picks hero 2 (counter 1). Either way the hit is then
                        // cleared.
                        if (LocalHitHeroIcon_NOTGRID && JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes && !WorldMap.ViewingMapNotQuests)
                        {
                            //Disable tapping heroes in the risky tower. Only necessary for showing the specific starter heroes.
                            if (RiskyTowerCharacterSelect.HeroTapped_LerpOffReadyForStandardHeroSelect() == true)
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                Int32 HeroesOnScreenIckesCountingExitHero = 0;
                                for (Int32 n1 = 0; n1 < Game1.TotalNumberOfHeroes; n1++)
                                {
                                    if(localplayer.heroes[n1].IsUnlocked)
                                    {
                                        if(HeroesOnScreenIckesCountingExitHero == n)
                                        {
                                            SelectedHeroID = n1;
                                        }
                                        HeroesOnScreenIckesCountingExitHero++;
                                    }
                                }
                            }
                            LocalHitHeroIcon_NOTGRID = false;
                        }

                        // With this feature flag set, every hit is cancelled; the draw code
                        // likewise shows only the hero icon.
                        if(Game1.Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed)
                        {
                            if(LocalHitHeroIcon_NOTGRID)
                            {
                                LocalHitHeroIcon_NOTGRID = false;//This Feature should also not let player change monsters, since the hero's monster slot number was not updated from the DLC2.5 changes
                            }

                        }



                        // The face-off output opens the fusion overlay unless fusing is disabled.
                        // It is checked even when the icon reported no hit.
                        if (faceoffbutton)
                        {
                            if (Game1.Feature_Enhance_FuseDisabled)
                            {

                            }
                            else
                            {
                                Game1.overlaymode = OverlayMode.FusionSetUp;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                            }
                        }

                        // HideArrows together with no single-player stamina left opens the stamina
                        // reset overlay.
                        if (HideArrows && Player.StaminaLifeCount_SinglePlayer <= 0)
                        {
                                Game1.overlaymode = OverlayMode.ResetStaminaSetUp;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                        }

                        // A hit in LevelSelect makes the return value true. Icon 0 focuses the
                        // hero; any other icon selects party slot n-1 and shows its swap buttons.
                        // The select sound plays once, from the LevelSelect branch when it ran and
                        // from the focus branch otherwise.
                        if (LocalHitHeroIcon_NOTGRID)
                        {
                            MonsterSelectedFromGrid_NotNoGRID = false;//Monster Selected from grid must be false, because we want to be able to see the custom drop down when the page loads.
                            bool turnbutonsOn = false;
                            if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                            {
                                    LevelSelectbuttonclicked = true;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);

                                turnbutonsOn = true;
                            } 

                            
                            if (n == 0)//Selected Hero
                            {

                                FocusToHero(localplayer, ref SelectedHeroID, Game1Instance, false);
                                if (turnbutonsOn == false)
                                {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                }

                            }
                            else
                            {
                                // Tapping the monster icon that was already selected, and stays
                                // selected, does nothing more. The continue leaves the hit flag
                                // set, so no further icon is updated this frame.
                                if (Local_ThisIconCurrentlySelected && CharacterSelectIconsNOTGRID[n].HotSelected)
                                {
                                    continue;
                                }
                                Game1.HeroSelectedForCustomizationRatherThanMonster = false;
                                // Icon index n maps to party slot n-1 because icon 0 is the hero.
                                SelectMonster_ThenFocusToMonser(n - 1, localplayer, SelectedHeroID, Game1Instance, false, true, this);


                                if (n > 0)
                                {
                                    CharacterSelectIconsNOTGRID[n].HotSelected = true;
                                }
                                // The last argument is true here, since
                                // MonsterSelectedFromGrid_NotNoGRID was cleared at the start of
                                // this hit.
                                monsterSwapButtons.CycleNewButtons(n - 1, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], !MonsterSelectedFromGrid_NotNoGRID);

                                if (turnbutonsOn == false)
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                }
                            }
                        }
                    }
                    
                }
                // Grid taps work like the party row: the first hit wins for the frame. In
                // MonsterSelect a new grid monster is selected. In any other mode the grid holds
                // heroes, so the tapped index becomes SelectedHeroID directly.
                if (CharacterSelectGridIcons != null)
                {
                    Boolean LocalHItGridHeroICeon = false;
                    for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                    {
                        if (LocalHItGridHeroICeon == false)
                        {
                            bool HideArrows;
                            bool faceoffbutton;
                            LocalHItGridHeroICeon = CharacterSelectGridIcons[n].UpdateIcon(characterSelectScreenMode, ref SelectedHeroID, DeltaTime, MultiTouchTapArray, out HideArrows, out faceoffbutton, Vector2.Zero);
                            if (LocalHItGridHeroICeon)
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                MonsterSelectedFromGrid_NotNoGRID = true;
                                if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                                {
                                    if (!CharacterSelectGridIcons[n].HotSelected)
                                    {
                                        NewGridIconSelectOnMonsterGrid(n, localplayer, SelectedHeroID, Game1Instance);
                                        
                                    }
                                }
                                else
                                {
                                    // Selecting another hero removes the old swap buttons and
                                    // moves hot selection to the tapped icon. The party row lerps
                                    // off with GridHeroCharacterSelectComingOn, so
                                    // CheckHeroNOTGRIDLerpsForComplete rebuilds it for the new
                                    // hero once every icon has arrived. The level bar changes only
                                    // for an unlocked hero.
                                    if (!CharacterSelectGridIcons[n].HotSelected)
                                    {
                                        monsterSwapButtons.CycleOffButtons();
                                        for (int nx = 0; nx < CharacterSelectGridIcons.Length; nx++)
                                        {
                                            CharacterSelectGridIcons[nx].HotSelected = false;
                                        }
                                        // In the hero grid the icon index equals the hero index,
                                        // because SetUpCharacterSelectGrid builds one icon per
                                        // hero in order.
                                        SelectedHeroID = n;
                                        CharacterSelectGridIcons[n].HotSelected = true;
                                        LerpingCharacterSelectionNOTGRID = true;
                                        HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;
                                        LerpHeroCharactersOffSCreenNOTGRID(Game1Instance, SelectedHeroID, localplayer, true);
                                        
                                        if (localplayer.heroes[SelectedHeroID].IsUnlocked)
                                        {
                                            characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID], -1, localplayer.heroes[SelectedHeroID], false);
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // While an unassigned monster is still lerping, grid taps stay blocked. The
                    // block lifts only when every grid and party icon sits exactly at its target
                    // location and scale.
                    if (CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps)
                    {
                        bool AllAtTargetPosition = true;
                        for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                        {
                            if (CharacterSelectGridIcons[n].TargetLocationAndScale != CharacterSelectGridIcons[n].LocationAndScale)
                            {
                                AllAtTargetPosition = false;
                            }
                        }

                        for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
                        {
                            if (CharacterSelectIconsNOTGRID[n].TargetLocationAndScale != CharacterSelectIconsNOTGRID[n].LocationAndScale)
                            {
                                AllAtTargetPosition = false;
                            }
                        }
                        if (AllAtTargetPosition == true)
                        {
                            CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps = false;
                        }
                    }

                }

                // These checks run after input, so a lerp started this frame is tested in the same
                // frame. Each acts only when its flag is set and all the icons it watches have
                // arrived.
                CheckHeroNOTGRIDLerpsForComplete(localplayer, ref SelectedHeroID, Game1Instance);
                CheckGridLerpsForComplete(localplayer, ref SelectedHeroID);
                CheckForButtonAndCharacterLerpsForBringingOnNewButtons(localplayer, SelectedHeroID);




                UpdateCustomizationController(DeltaTime, localplayer, MultiTouchTapArray, SelectedHeroID, ref SelectedPetMonsterControllerID, Game1Instance, GameFont, MultitouchTouchLocations);

                // InitiateMonsterSwap treats Swap as a position counted over the active (empty or
                // full) party slots; -1 means no button was pressed.
                if (monsterSwapButtons != null)
                {
                    Boolean UnassiningMonster;
                    bool openBuyPremiumSetup;
                    int Swap = monsterSwapButtons.UpdateMonsterSwapButtons(DeltaTime, localplayer, MultiTouchTapArray, SelectedHeroID, out UnassiningMonster, out openBuyPremiumSetup);


                    // Buying a premium slot opens its overlay; the swap result is still processed
                    // in the same frame.
                    if (openBuyPremiumSetup)
                    {
                        Game1.overlaymode = OverlayMode.BuyPremiumMonsterSlotSetUp;
                    }

                    if (Swap != -1)
                    {

                        InitiateMonsterSwap(Swap, localplayer.heroes[SelectedHeroID], localplayer, ref SelectedHeroID, Game1Instance, UnassiningMonster);

                        // On unassign, InitiateMonsterSwap stores the emptied icon index in
                        // UnnasignableMonster_NOGRID_ID. It is saved here because it is restored
                        // after CycleNewButtons.
                        int TempForNOTGRIDUnassignedMonsterSaver = CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID;


                        CharacterSelect_MonsterSwapButtons.BlockLerpBackOn = true;//This is so that the variable is still set to true while the monster is lerping off screen
                                                                                  //Normally true is set inside that function, but this time we need to lerp off and then bring on again, so we cannot block the recalculation of the swapbuttons, because the monster is going away before we redraw the buttons
                        if (UnassiningMonster)
                        {
                            // The saved ID is an icon index, already +1 for the hero, so it is
                            // used directly to mark that icon as empty.
                            CharacterSelectIconsNOTGRID[TempForNOTGRIDUnassignedMonsterSaver].IconType = CharacterSelectIconType.MonsterSlotActiveEmpty;
                        }
                        // The buttons are rebuilt for the current pet before the unassign flags
                        // are restored. Grid taps then wait until the lerp settles.
                        monsterSwapButtons.CycleNewButtons(SelectedPetMonsterControllerID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], false);
                        if (UnassiningMonster)
                        {
                            CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID = TempForNOTGRIDUnassignedMonsterSaver;
                            CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps = true;
                        }



                    }
                }
            }
            return LevelSelectbuttonclicked;
        }

        /// <summary>
        /// Handles a new grid tap in MonsterSelect. It clears the old swap buttons and all hot
        /// selection, marks grid icon n and any party icon showing that pet, flags pet n for swap,
        /// and shows its level bar and customization HUD. It then cycles swap buttons for the pet.
        /// An out-of-range index falls back to 0.
        /// </summary>
        public void NewGridIconSelectOnMonsterGrid(int MonsterGridID_JustSelected, Player localplayer, Int32 SelectedHeroID, Game1 Game1Instance)
        {
            int n = MonsterGridID_JustSelected;

            monsterSwapButtons.CycleOffButtons();
            DeactiveHotSelect();
            if(n>=CharacterSelectGridIcons.Length)
            {
                n = 0;
            }
            CharacterSelectGridIcons[n].HotSelected = true;
            SelectedPetMonsterControllerID = n;
            for (Int32 nn = 0; nn < CharacterSelectIconsNOTGRID.Length; nn++)
            {
                if (CharacterSelectIconsNOTGRID[nn].PetMonsterControllerID == n)
                {
                    CharacterSelectIconsNOTGRID[nn].HotSelected = true;
                    characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[nn].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[nn].MonsterID, localplayer.heroes[SelectedHeroID], true);
                }

            }
            // Exactly one pet stays flagged SelectedForSwap. SetUpMonsterGrid later recovers the
            // selection by scanning these flags.
            for (Int32 nn = 0; nn < localplayer.heroes[SelectedHeroID].PetMonsters.Length; nn++)
            {

                localplayer.heroes[SelectedHeroID].PetMonsters[nn].SelectedForSwap = false;
            }
            localplayer.heroes[SelectedHeroID].PetMonsters[n].SelectedForSwap = true;
            // This call runs after the loop, so the bar ends on pet n even if a party icon matched
            // above.
            characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[n].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[n].MonsterID, localplayer.heroes[SelectedHeroID], true);
            SelectedPetMonsterControllerID = n;
            customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedHeroID, Game1.Rnd, false);
            monsterSwapButtons.CycleNewButtons(n, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], false);

        }

        /// <summary>
        /// Switches focus to the hero. BeginSwitchToHeroSelect runs before
        /// characterSelectScreenMode becomes HeroSelect, because it branches on the mode being
        /// left; swapping those two lines would skip its grid setup.
        /// </summary>
        public void FocusToHero(Player localplayer, ref Int32 SelectedHeroID, Game1 Game1Instance, Boolean OverrideBringOnNewDice)
        {

            localplayer.heroes[SelectedHeroID].SetStandingDrawRectangle();

            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAHero);
            characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID], 0, localplayer.heroes[SelectedHeroID], false);
            characterselectmessage.LerpOffMessage();
            BeginSwitchToHeroSelect(localplayer, ref SelectedHeroID, Game1Instance, OverrideBringOnNewDice);
            characterSelectScreenMode = CharacterSlectScreenMode.HeroSelect;
            monsterSwapButtons.CycleOffButtons();
            CharacterSelect_Customization_OKButton.BringOnScreenIfNotALreay(localplayer);
        }

        /// <summary>
        /// Selects a party slot's monster and focuses it. The first argument is the party-slot
        /// index, and the Actual... local is the icon index, one higher. For a party-row tap the
        /// pet index is looked up from the hero's assignment array; for a grid tap
        /// SelectedPetMonsterControllerID already holds it. The later steps sync SelectedForSwap,
        /// the level bar and hot selection in both arrays, then decide whether to start the monster
        /// focus.
        /// </summary>
        public void SelectMonster_ThenFocusToMonser(Int32 PetMonstersAssignToParty_IndexFromPetMonsters_ID, Player localplayer, Int32 SelectedHeroID, Game1 Game1Instance, Boolean OverrideBringOnNewDice, Boolean MonsterSwapWasPressed, CharacterSelect characterselect)
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAMonster);

            characterselectmessage.LerpOffMessage();
            //to be meaningful, this therefore is the actual array id it is like localplayer.heroes[heroid].pet[ID] rather than using the icon id (which is +1 because there is a 0 icon for the hero always)
            Int32 ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID = PetMonstersAssignToParty_IndexFromPetMonsters_ID;
            ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID++;// This is because we are now going through getting the actual monster now.
            // This is -1 for a party-row tap, which turns the icon index back into the party-slot
            // index, and 0 for a grid tap. Example: tapping icon 2 passes 1, the icon index
            // becomes 2, and the lookup reads assignment[1].
            Int32 LocalAssumeGRIDSelectedFromNONGRIDArray = -1;
            if (MonsterSelectedFromGrid_NotNoGRID == true)
            {
                LocalAssumeGRIDSelectedFromNONGRIDArray = 0;
            }

            if ((ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID + LocalAssumeGRIDSelectedFromNONGRIDArray) > -1)
            {
                if (MonsterSelectedFromGrid_NotNoGRID == true)
                {
                }
                else
                {
                    // This can be -1 when the slot is empty or locked; the branches below treat -1
                    // as no monster.
                    SelectedPetMonsterControllerID = localplayer.heroes[SelectedHeroID].PetMonstersAssignToParty_IndexFromPetMonsters[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID + LocalAssumeGRIDSelectedFromNONGRIDArray];
                }
            }

            for (Int32 n = 0; n < localplayer.heroes[SelectedHeroID].PetMonsters.Length; n++)
            {

                localplayer.heroes[SelectedHeroID].PetMonsters[n].SelectedForSwap = false;
            }
            // The hero customization flag wins: while it is set, no pet is flagged for swap even
            // if one is selected.
            if (SelectedPetMonsterControllerID > -1)
            {
                if (Game1.HeroSelectedForCustomizationRatherThanMonster == false)
                {
                    localplayer.heroes[SelectedHeroID].PetMonsters[SelectedPetMonsterControllerID].SelectedForSwap = true;
                }
            }
            if (SelectedPetMonsterControllerID > -1)
            {
                characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[SelectedPetMonsterControllerID].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[SelectedPetMonsterControllerID].MonsterID, localplayer.heroes[SelectedHeroID], false);
                Int32 ActualGridArrayID = localplayer.heroes[SelectedHeroID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedPetMonsterControllerID];
            }
            else
            {

                characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID], -1, localplayer.heroes[SelectedHeroID], true);
            }




            // Only a slot holding a monster is hot selected here, together with the grid icon for
            // the same pet, so both views agree.
            if (CharacterSelectIconsNOTGRID.Length > ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID)
            {
                if (CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].IconType == CharacterSelectIconType.MonsterSlotActiveFull)
                {

                    DeactiveHotSelect();
                    CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].HotSelected = true;
                    if (CharacterSelectGridIcons != null)
                    {
                        if (CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].PetMonsterControllerID < CharacterSelectGridIcons.Length)
                        {
                            CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].PetMonsterControllerID].HotSelected = true;
                        }
                        else
                        { 
                            //Has to have switched screens unexpectedly because they can assign not nogrid, and the nogrid page is out of synch with the grid page, as a grid monster cannot be unassigned
                            //meaning that the grid page will always show +1 page, so we should create the grid page before we try to set it to hot select.
                            characterselect.CreateGridAtLengthForMonsters(localplayer, SelectedHeroID);
                            characterselect.SetUpMonsterGrid(localplayer, SelectedHeroID);
                            CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].PetMonsterControllerID].HotSelected = true;
                        }

                    }

                }
            }





            // Decides whether FocusToMonster runs; outside MonsterSelect it always does. Inside
            // MonsterSelect, re-tapping an already selected empty slot does nothing. So does
            // tapping a monster whose grid icon is already hot, unless the swap buttons made the
            // call. A fresh empty or locked slot is selected and shows its swap buttons, and the
            // focus still runs.
            Boolean BRingOnToMonsterFocus = true;
            if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
            {
                if (SelectedPetMonsterControllerID == -1)
                {
                    if (CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].HotSelected == true)
                    {
                        BRingOnToMonsterFocus = false;
                    }
                    else if ((CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].IconType == CharacterSelectIconType.MonsterSlotActiveLocked) || (CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty))
                    {
                        DeactiveHotSelect();
                        monsterSwapButtons.CycleNewButtons(ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], true);
                        CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].HotSelected = true;
                    }


                }
                else
                {
                    if(CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].IconType == CharacterSelectIconType.MonsterSlotActiveFull)
                    {
                        if (CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].PetMonsterControllerID].HotSelected == false)//When the user is reassigning a monster we actually need the corresponding monster from the grid to be hot selected.
                        {
                            // Hot selection in the grid is moved, not added: every grid icon is
                            // cleared before the matching one is set, then swap buttons are
                            // rebuilt for that pet.
                            if (CharacterSelectGridIcons != null)
                            {
                                for (int n = 0; n < CharacterSelectGridIcons.Length; n++)
                                {
                                    if (CharacterSelectGridIcons[n].HotSelected == true)
                                    {
                                        CharacterSelectGridIcons[n].HotSelected = false;
                                    }
                                }
                            }
                            CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].PetMonsterControllerID].HotSelected = true;
                            monsterSwapButtons.CycleNewButtons(CharacterSelectIconsNOTGRID[ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID].PetMonsterControllerID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], false);
                        }
                        else
                        {
                            if (MonsterSwapWasPressed == false)
                            {
                                BRingOnToMonsterFocus = false;// This is when a monster is in hotselect, and you tap on a monster
                            }
                        }

                    }



                }
            }
            if (BRingOnToMonsterFocus == true)
            {
                FocusToMonster(localplayer, ref SelectedHeroID, Game1Instance, ActualPetMonstersAssignToParty_IndexFromPetMonsters_ID, OverrideBringOnNewDice);
                CharacterSelect_Customization_OKButton.BringOnScreenIfNotALreay(localplayer);
            }

        }

        /// <summary>
        /// Enters MonsterSelect. As in FocusToHero, the switch runs before the mode is set. For a
        /// party-row selection the grid icon for the same pet is then hot selected; a grid
        /// selection has already set it.
        /// </summary>
        public void FocusToMonster(Player localplayer, ref Int32 SelectedHeroID, Game1 Game1Instance, int NOTgridbuttonsIndexForActiveMonster,Boolean OverrideBringOnNewDice)
        {

            BeginSwitchToMonsterSelect(localplayer, ref SelectedHeroID, Game1Instance, OverrideBringOnNewDice);
            characterSelectScreenMode = CharacterSlectScreenMode.MonsterSelect;
            Character_MonsterSelectSceen.monstersellsystem.SetScreenForNormalMonsteSelect(localplayer, SelectedHeroID);
            if (MonsterSelectedFromGrid_NotNoGRID == false)
            {
                ActivateMonsterSelectGrid_ByNOTgridbuttonsIndex(NOTgridbuttonsIndexForActiveMonster, localplayer, SelectedHeroID, Game1Instance);
            }
        }



        /// <summary>
        /// Forwards input to the customization controller. It reacts when OK was pressed or
        /// BeginTransition_ForcedFromOKButton is set; the forced flag is consumed once. Nothing
        /// more happens unless the previous and current customization modes differ.
        /// </summary>
        public void UpdateCustomizationController(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, Int32 SelectedLocalPlayerID, ref Int32 SelectedPetMonsterControllerID, Game1 Game1Instance, SpriteFont GameFont, Vector2[] MultitouchTouchLocations)
        {
            if (customizationController != null)
            {
                bool OKClicked = customizationController.UpdateCustomizationController(DeltaTime, localplayer, MultiTouchTapArray, SelectedLocalPlayerID, ref SelectedPetMonsterControllerID,GameFont, Game1Instance, MultitouchTouchLocations);

                if ((OKClicked)||(BeginTransition_ForcedFromOKButton))
                {
                    if (BeginTransition_ForcedFromOKButton)
                    {
                        BeginTransition_ForcedFromOKButton = false;
                    }
                    // The work depends on which mode was left. Leaving None lerps the grid away
                    // (as does opening the item screen or the dice list, so their taps do not reach
                    // the party icons or the hero grid),
                    // leaving DiceSelect removes the HUD, and leaving SelectItems exits the item
                    // screen and restores the level bar unless the new mode is the capture dice
                    // view.
                    if (customizationController.PreviousCustomizationMode != customizationController.customizationMode)
                    {
                        if (customizationController.PreviousCustomizationMode == CustomizationMode.None || customizationController.customizationMode == CustomizationMode.SelectItems || customizationController.customizationMode == CustomizationMode.DiceSelect)
                        {

                            LerpCharacterSelectGridOffScreen(Game1Instance, SelectedLocalPlayerID, localplayer);
                        }
                        if (customizationController.PreviousCustomizationMode == CustomizationMode.DiceSelect)
                        {
                            customizationController.LerpOffRemoveCustomizationHUD(localplayer);
                        }
                        else if (customizationController.PreviousCustomizationMode == CustomizationMode.SelectItems)
                        {
                            customizationController.itemsScreenController.Exit();
                            if (customizationController.customizationMode != CustomizationMode.CaptureDiceView)
                            {
                                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                                {
                                    characterlevelbar.CycleNewBar(localplayer.heroes[SelectedLocalPlayerID], -1, localplayer.heroes[SelectedLocalPlayerID], true);
                                }
                                else
                                {
                                    characterlevelbar.CycleNewBar(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, +localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].MonsterID, localplayer.heroes[SelectedLocalPlayerID], false);
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears the swap buttons and sends both the grid and the party row off. The grid's
        /// bring-back flag is false, and the row state GridMovingOffScrren matches no rebuild
        /// branch, so neither is rebuilt when its lerp ends.
        /// </summary>
        public void LerpCharacterSelectGridOffScreen(Game1 Game1Instance, Int32 SelectedLocalPlayerID, Player localplayer)
        {
            if (monsterSwapButtons != null)
            {
                monsterSwapButtons.CycleOffButtons();
            }
            LerpGridOffscreen(false, false);
            
            LerpHeroCharactersOffSCreenNOTGRID(Game1Instance, SelectedLocalPlayerID, localplayer, Game1.HeroSelectedForCustomizationRatherThanMonster);

            HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.GridMovingOffScrren;
        }

        /// <summary>
        /// Applies a swap-button press to the hero's party. The hot grid icon (the last one if
        /// several are hot) gives the pet to assign. The loop turns the pressed position among
        /// active icons into a party-slot index, also counting locked icons passed on the way.
        /// Example: with icons 1 to 4 as Full, Empty, Empty, Locked and Swap 2, ActualArrayID ends
        /// at 2, so party slot 2 and icon 3 change.
        /// </summary>
        public void InitiateMonsterSwap(Int32 SwapButtonPressed, Hero hero, Player localplayer, ref int selectedplayerID, Game1 Game1Instance, Boolean UnassignMonster)
        {
            Int32 IDToAssign = -1;
            for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
            {
                if (CharacterSelectGridIcons[n].HotSelected)
                {
                    IDToAssign = n;
                }
            }


            //Now calculate actual array ID for GRID#ID

            Int32 ActualArrayID = 0;

            Int32 OrderIDInNONGridArray = 0;
            for (Int32 n = 1; n < CharacterSelectIconsNOTGRID.Length; n++)//Begin step through the whole icons array
            {
                if (CharacterSelectIconsNOTGRID[n].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty || CharacterSelectIconsNOTGRID[n].IconType == CharacterSelectIconType.MonsterSlotActiveFull)//If it is an active one, then we must use it for ActualArrayID Calculation because the monsters are stored in that array
                {
                    if (OrderIDInNONGridArray < SwapButtonPressed)
                    {
                        ActualArrayID += 1;
                        OrderIDInNONGridArray += 1;
                    }
                }
                else// if it is an locked slot we must now use it
                {
                    if (OrderIDInNONGridArray < SwapButtonPressed)
                    {
                        ActualArrayID += 1;
                    }
                }
            }
            if (UnassignMonster == false)
            {
                // The party slot stores the hot grid index as the pet index, because
                // SetUpMonsterGrid builds grid icon i from PetMonsters[i].
                hero.PetMonstersAssignToParty_IndexFromPetMonsters[ActualArrayID] = IDToAssign;

                //Level bar stuff

                IDToAssign = SelectedPetMonsterControllerID;// Because if we didnt we would not get the assigned monster.
                hero.PetMonsters[SelectedPetMonsterControllerID].SelectedForSwap = true;
                // IDToAssign now holds SelectedPetMonsterControllerID, so the visuals below come
                // from that pet's grid icon. The party icon copies its position, sprite, colours
                // and overlay, so it starts where the grid icon is.
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].MonsterPortraitMode = true;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].IconType = CharacterSelectIconType.MonsterSlotActiveFull;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].DrawRect = CharacterSelectGridIcons[IDToAssign].DrawRect;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].LocationAndScale = CharacterSelectGridIcons[IDToAssign].LocationAndScale;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].SetProertiesFromLocationAndScaleVector3(false,true);
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].LerpTimer = 0.0f;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].HotSelected = true;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].PetMonsterControllerID = CharacterSelectGridIcons[IDToAssign].PetMonsterControllerID;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].TargetLocationAndScale.Z = CharacterSelectIconsNOTGRID[ActualArrayID + 1].GetMonsterPortraitScale();
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].scale = CharacterSelectIconsNOTGRID[ActualArrayID + 1].TargetLocationAndScale.Z;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].LocationAndScale.Z = CharacterSelectIconsNOTGRID[ActualArrayID + 1].scale;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].IsHero = CharacterSelectGridIcons[IDToAssign].IsHero;//Set this to false, or it will not go into passive states.
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].SecondaryColour = CharacterSelectGridIcons[IDToAssign].SecondaryColour;// This sets the stars colours as well.
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].OverlayRectangle = CharacterSelectGridIcons[IDToAssign].OverlayRectangle;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].HiResOverlayRectangle = CharacterSelectGridIcons[IDToAssign].HiResOverlayRectangle;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].DrawWithOverLay = CharacterSelectGridIcons[IDToAssign].DrawWithOverLay;
                // The halving comes after the assignments, so the icon starts at half its portrait
                // scale while its target keeps the full scale.
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].LocationAndScale.Z *= 0.5f;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].scale *= 0.5f;
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].SetDrawOriginToCentre();
            }
            else
            {
                // On unassign the slot becomes -1, and the icon lerps off, loses its pet and is
                // marked empty. Its index is stored for the UnnasignedMonster_ComingOn state, in
                // which CheckHeroNOTGRIDLerpsForComplete repositions the row and redraws that slot
                // as empty.
                hero.PetMonstersAssignToParty_IndexFromPetMonsters[ActualArrayID] = -1;
                CharacterSelectIconsNOTGRID[ActualArrayID+1].LerpOnToSCreen(false, false);
                CharacterSelectIconsNOTGRID[ActualArrayID + 1].IconType = CharacterSelectIconType.MonsterSlotActiveEmpty;
                LerpingCharacterSelectionNOTGRID = true;
                CharacterSelectIconsNOTGRID[ActualArrayID+1].PetMonsterControllerID = -1;
                CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID = ActualArrayID + 1;
                HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.UnnasignedMonster_ComingOn;
            }
            // In both cases the swap buttons are cleared, and LerpingAfterUnassignOrSwap brings
            // new ones once everything has stopped moving.
            monsterSwapButtons.CycleOffButtons();
            LerpingAfterUnassignOrSwap = true;
        }

        /// <summary>
        /// Clears hot selection in both arrays; either array may be null.
        /// </summary>
        public void DeactiveHotSelect()
        {
            if (CharacterSelectGridIcons != null)
            {
                for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                {
                    if (CharacterSelectGridIcons[n].HotSelected == true)
                    {
                        CharacterSelectGridIcons[n].HotSelected = false;
                    }
                }
            }
            if (CharacterSelectIconsNOTGRID != null)
            {
                for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
                {
                    CharacterSelectIconsNOTGRID[n].HotSelected = false;
                }
            }
        }

        /// <summary>
        /// Starts the move to monster select from the current mode. From LevelSelect the monster
        /// grid is built at once and the level-select menu goes away. From HeroSelect the hero grid
        /// lerps off with bring-back enabled, so CheckGridLerpsForComplete builds the monster grid
        /// after it has left. Within MonsterSelect only the party row is repositioned. Every path
        /// cancels hints and brings on the monster customization HUD, which the override can skip
        /// only from LevelSelect, and clears the hero customization flag.
        /// </summary>
        public void BeginSwitchToMonsterSelect(Player localplayer, ref Int32 SelectedLocalPlayerID, Game1 Game1Instance, Boolean OverrideBringOnNewDice)
        {
            if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
            {
                autohintmanager.Cancel();
                gridstateController = StatesForCharacterSelectGrid.GridMonsterSelectComingOn;
                // SetUpCharacterSelectGrid reads gridstateController, so the state is set first.
                SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, SelectedPetMonsterControllerID);
                SetTargetPositionsForFocusedMonsters(localplayer, SelectedLocalPlayerID);
                DeactivateLevelSelect(Game1Instance);
                LerpingAfterUnassignOrSwap = true;
                if (OverrideBringOnNewDice == false)
                {
                    customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedLocalPlayerID, Game1.Rnd, true);
                }
            }
            else if (characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)//So it was in heroselect and needs to come back
            {
                autohintmanager.Cancel();
                gridstateController = StatesForCharacterSelectGrid.GridMonsterSelectComingOn;
                LerpingCharacterSelectionGrid = true;
                // The hero grid goes off first; the monster grid comes on later from
                // CheckGridLerpsForComplete.
                LerpGridOffscreen(false);
                SetTargetPositionsForFocusedMonsters(localplayer, SelectedLocalPlayerID);
                LerpingAfterUnassignOrSwap = true;
                customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedLocalPlayerID, Game1.Rnd, false);
            }
            else if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
            {
                autohintmanager.Cancel();
                HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.NOGRID_MonstersComingOn;
                SetTargetPositionsForFocusedMonsters(localplayer, SelectedLocalPlayerID);
                customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedLocalPlayerID, Game1.Rnd, false);

            }
            Game1.HeroSelectedForCustomizationRatherThanMonster = false;
        }

        /// <summary>
        /// Starts the move to hero select. From LevelSelect the hero grid and hero layout are built
        /// at once. From MonsterSelect the monster grid and the party row both lerp off with
        /// GridHeroCharacterSelectComingOn, so the completion checks rebuild them as the hero grid
        /// and the hero row. The hero customization flag is set in every case.
        /// </summary>
        public void BeginSwitchToHeroSelect(Player localplayer, ref Int32 SelectedLocalPlayerID, Game1 Game1Instance, Boolean OverrideBringOnNewDice)
        {

            if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
            {
                gridstateController = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;
                SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, SelectedPetMonsterControllerID);
                SetTargetPositionsForFocusedHeros(localplayer, SelectedLocalPlayerID);
                if (OverrideBringOnNewDice == false)
                {
                    customizationController.BringOnNewCustomizationHUD(Game1Instance, true, localplayer, SelectedLocalPlayerID, Game1.Rnd, true);
                }
                DeactivateLevelSelect(Game1Instance);
            }
            if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
            {
                gridstateController = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;
                LerpGridOffscreen(false);
                LerpingCharacterSelectionGrid = true;
                LerpHeroCharactersOffSCreenNOTGRID(Game1Instance, SelectedLocalPlayerID, localplayer, true);

                LerpingCharacterSelectionNOTGRID = true;
                HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;
            }

            Game1.HeroSelectedForCustomizationRatherThanMonster = true;
        }
        /// <summary>
        /// Moves the level-select menu away: the status bar goes off, the framed buttons return,
        /// the submenu buttons go off, the submenu scroller locks, and the sticker button goes off
        /// if it exists.
        /// </summary>
        internal static void DeactivateLevelSelect(Game1 Game1Instance)
        {
            Game1Instance.menustatusbar.LerpStatusBarOffScreen(true);
            Game1Instance.TransitionButtonsBakToOrigin(Game1Instance.framedbuttons);
            foreach (FramedButton fb in Game1Instance.submenubuttons)
            {
                fb.LerpOffScreen();
            }
            Game1Instance.submenuscroller.LockScroller();
            if (CharacterSelect.stickerviewbutton != null)
            {
                stickerviewbutton.LerpOffScreen();
            }
        }

        /// <summary>
        /// Sends every party icon off and flags the row for completion checking. The customization
        /// HUD is brought on again for the hero or monster, unless the item, dice or capture-dice
        /// screen is open.
        /// </summary>
        private void LerpHeroCharactersOffSCreenNOTGRID(Game1 Game1Instance, Int32 SelectedHeroID, Player localplayer, Boolean HeroWasTapped)
        {
            if (customizationController.customizationMode != CustomizationMode.DiceSelect && customizationController.customizationMode != CustomizationMode.SelectItems && customizationController.customizationMode != CustomizationMode.CaptureDiceView)
            {
               customizationController.BringOnNewCustomizationHUD(Game1Instance, HeroWasTapped, localplayer, SelectedHeroID, Game1.Rnd,false);
            }

            for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
            {
                CharacterSelectIconsNOTGRID[n].LerpOnToSCreen(false, false);
                
            }
            LerpingCharacterSelectionNOTGRID = true;

        }

        /// <summary>
        /// Defaults to re-enabling the grid completion check, so the grid is rebuilt once it has
        /// lerped.
        /// </summary>
        private void LerpGridOffscreen(Boolean BringOnToScreen)
        {
            LerpGridOffscreen(BringOnToScreen,true);
        }

        /// <summary>
        /// The second argument of LerpOnToSCreen picks on (true) or off (false). Every call here
        /// passes true as the first argument for grid icons and false for party icons.
        /// EnableBringBackon becomes LerpingCharacterSelectionGrid.
        /// </summary>
        private void LerpGridOffscreen(Boolean BringOnToScreen,Boolean EnableBringBackon)
        {
            if (CharacterSelectGridIcons != null)
            {
                for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                {
                    if (BringOnToScreen)
                    {
                        CharacterSelectGridIcons[n].LerpOnToSCreen(true, true);
                    }
                    else
                    {
                        CharacterSelectGridIcons[n].LerpOnToSCreen(true,false);
                    }
                }
            }

            LerpingCharacterSelectionGrid = EnableBringBackon;

        }

        /// <summary>
        /// Draws in a fixed order: the prompt, the party row, the grid, the sticker button, hints,
        /// the customization panel, the swap buttons, and the level bar last. Everything is shifted
        /// sideways by LateralOffsetForEntireCharacterSelectMenu. The party row is also shifted by
        /// the risky tower lerper value, and the grid is drawn 10 units up.
        /// </summary>
        public void DrawCharacterSelect(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Game1 Game1Instance, Player localplayer, Int32 SelectedHeroID)
        {
            Vector2 basepos = new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0);
            characterselectmessage.Draw_SelectPartyMessage(pointspritebatch, SpriteSheet, GameFont);
            for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
            {
                // With the hero-only feature flag only icon 0 is drawn, but a locked hero's info
                // panel is still drawn.
                if ((n > 0) && (Game1.Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed))
                {
                    //Skip drawing every char but first, so that only one char shows
                }
                else
                {
                    CharacterSelectIconsNOTGRID[n].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, basepos + new Vector2(RiskyTowerCharacterSelect.lerper.Value,0), GameFont, localplayer, SelectedHeroID);
                }
                if (CharacterSelectIconsNOTGRID[n].IconType == CharacterSelectIconType.HeroLocked_Info)
                {

                    CharacterSelectIconsNOTGRID[n].DrawLockedHeroInfo(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID);
                }

                   
            }
            if (CharacterSelectGridIcons != null)
            {
                for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                {
                    CharacterSelectGridIcons[n].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, -10.0f), GameFont, localplayer, SelectedHeroID);
                }
            }
            if (stickerviewbutton != null)
            {
                stickerviewbutton.Drawstickerviewbutton(pointspritebatch, SpriteSheet, GameFont);
            }
            if (autohintmanager != null && Game1.tutorialmode == ActiveTutorialMode.None  && !Game1.Feature_ZangiefAutoHintButtonInLevelSelectDisabled)
            {
                autohintmanager.DrawAutoHintManager(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }

            if (customizationController != null)
            {
                customizationController.DrawCustomization(HUDSheet, pointspritebatch, SpriteSheet, GameFont, Game1Instance, localplayer, SelectedHeroID, SelectedPetMonsterControllerID, Game1.HeroSelectedForCustomizationRatherThanMonster);
            }

            if (monsterSwapButtons != null)
            {
                monsterSwapButtons.DrawMonsterSwapButtons(GameFont, SpriteSheet, pointspritebatch, new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0));

            }
            characterlevelbar.DrawBar(pointspritebatch, HUDSheet, GameFont, SpriteSheet);


        }

        /// <summary>
        /// Builds the grid chosen by gridstateController. Icons go in two rows of RowID, unless
        /// that gives fewer than 3 per row, in which case all icons share one row. Example: 10
        /// icons give two rows of 5, while 4 icons give ceil(4/2) = 2 &lt; 3, so one row of 4.
        /// Column spacing is (reference width − 2 × 140) / (RowID + 1). With a 1280-wide reference
        /// and 5 per row that is 1000 / 6 ≈ 166.7, so icon i sits at 140 + 166.7 × (i + 1).
        /// </summary>
        public void SetUpCharacterSelectGrid(Player localplayer, ref Int32 SelectedHeroID, Int32 SelectedPetMonsterControllerID)
        {

            if (gridstateController == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
            {
                // The hero grid holds every hero plus NumberOfComingSoonHeroes placeholders.
                // localplayer.heroes is read at each index the loop fills, placeholders included,
                // before SetToComingSoon changes those icons.
                CharacterSelectGridIcons = new CharacterSelectIcon[Game1.TotalNumberOfHeroes + CharacterSelect.NumberOfComingSoonHeroes];
            }
            else if (gridstateController == StatesForCharacterSelectGrid.GridMonsterSelectComingOn)
            {
                CreateGridAtLengthForMonsters(localplayer, SelectedHeroID);
            }

            Int32 RowID = (Int32)Math.Ceiling((float)CharacterSelectGridIcons.Length / 2.0f);
            Int32 ColsID = 2;
            if (RowID < 3)
            {
                RowID = CharacterSelectGridIcons.Length;
                ColsID = 1;
            }

            float XLerperForHEroGrid = (Game1.ReferenceScreenRes.X - XBufferForBackUpMonsterSlots * 2) / (RowID + 1);
            float SecondRowStartX = 6* Game1.ScreenRationReductionMultiplier.Y;
            float YLerperForHeroGrid = 100.0f;
            if (gridstateController == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
            {
                for (Int32 n = 0; n < ColsID; n++)
                {
                    for (Int32 i = 0; i < RowID; i++)
                    {
                        // Rows are 100 units apart times the reduction factor, starting at 110
                        // times the upward factor. The third vector component is 6 times the
                        // reduction factor.
                        CharacterSelectGridIcons[i + RowID * n] = new CharacterSelectIcon(new Vector3(XBufferForBackUpMonsterSlots + XLerperForHEroGrid * (i + 1), 110 * Game1.ScreenRatioUpwardsMultiplier.Y + YLerperForHeroGrid * n * Game1.ScreenRationReductionMultiplier.Y, SecondRowStartX));
                        // Locked heroes get HeroLocked, while unlocked heroes reuse the
                        // BackUpMonster_Full icon type. Both use the hero's portrait rectangle.
                        if(localplayer.heroes[i + RowID * n].IsUnlocked == false)
                        {
                            CharacterSelectGridIcons[i + RowID * n].SetUpStatus(localplayer.heroes[i + RowID * n].DrawRect, CharacterSelectIconType.HeroLocked, -1, i + RowID * n, true, localplayer.heroes[i + RowID * n].battledata.SecondaryColour, true);
                            CharacterSelectGridIcons[i + RowID * n].SetOverridePortraitRectangle(localplayer.heroes[i + RowID * n].Get10X10RectangleForPortraitSCreen());
                            CharacterSelectGridIcons[i + RowID * n].HotSelected = false;
                        }
                        else
                        {
                            CharacterSelectGridIcons[i + RowID * n].SetUpStatus(localplayer.heroes[i + RowID * n].DrawRect, CharacterSelectIconType.BackUpMonster_Full, -1, i + RowID * n, true, localplayer.heroes[i + RowID * n].battledata.SecondaryColour, true);
                            CharacterSelectGridIcons[i + RowID * n].SetOverridePortraitRectangle(localplayer.heroes[i + RowID * n].Get10X10RectangleForPortraitSCreen());
                            CharacterSelectGridIcons[i + RowID * n].HotSelected = false;

                        }

                        // In HeroSelect the new icons are not lerped on here;
                        // CheckGridLerpsForComplete calls LerpGridOffscreen(true) right after this
                        // method to bring them on.
                        Boolean BringOnScreen = true;
                        if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                        {
                            BringOnScreen = false;
                        }

                        if (BringOnScreen == true)
                        {
                            CharacterSelectGridIcons[i + RowID * n].LerpOnToSCreen(true, true);// Bring on to screen
                        }

                    }
                }
                for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                {
                    if (n >= Game1.TotalNumberOfHeroes)
                    {
                        CharacterSelectGridIcons[n].SetToComingSoon();
                    }
                }

                // Coming from LevelSelect, the selected hero's grid icon starts at party icon 0's
                // position and scale and is hot selected, so it appears to move from the row into
                // the grid.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                {
                    CharacterSelectGridIcons[SelectedHeroID].LocationAndScale = new Vector3(CharacterSelectIconsNOTGRID[0].vLocation.X, CharacterSelectIconsNOTGRID[0].vLocation.Y, CharacterSelectIconsNOTGRID[0].scale);
                    CharacterSelectGridIcons[SelectedHeroID].SetProertiesFromLocationAndScaleVector3(false,true);
                    CharacterSelectGridIcons[SelectedHeroID].HotSelected = true;
                }
            }
            if (gridstateController == StatesForCharacterSelectGrid.GridMonsterSelectComingOn)
            {
                SetUpMonsterGrid(localplayer, SelectedHeroID);
            }

            // One-shot flag, consumed here to hot-select the grid icon of the current pet.
            if(Game1.CameFromForceStateForOverrideMonsterGrid)
            {
                Game1.CameFromForceStateForOverrideMonsterGrid = false;
                CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected=true;
            }

        }
 
        /// <summary>
        /// Sizes the monster grid. It counts the usable slots (unlocked plus premium), plus one
        /// locked slot while below the maximum with under 8 unlocked, plus one premium slot while
        /// fewer than 8 are bought and unlocked is below the maximum. Example: 3 unlocked, 1
        /// premium and a maximum of 10 give 4 + 1 + 1 = 6 icons. Only the array is allocated;
        /// SetUpMonsterGrid fills it.
        /// </summary>
        public void CreateGridAtLengthForMonsters(Player localplayer, Int32 SelectedHeroID)
        {
            Int32 ArrayLengthForGridMonsters = (localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased);
            if (localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased < localplayer.heroes[SelectedHeroID].MaximumNumberOfBackUpMonsterSlots)
            {
                if(localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked <8)
                { 
                   ArrayLengthForGridMonsters += 1;
                }
            }
            if (localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased < 8)
            {
                if(localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < localplayer.heroes[SelectedHeroID].MaximumNumberOfBackUpMonsterSlots)//condition for unlocked grey slot
                { 
                    if (localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased<8)//For gold one
                    {
                       ArrayLengthForGridMonsters += 1;
                    }
                }
            }

            CharacterSelectGridIcons = new CharacterSelectIcon[ArrayLengthForGridMonsters];
        }
        /// <summary>
        /// Fills the monster grid in the hero-grid layout, skipping indexes past the array end when
        /// the rows are uneven; 7 icons give rows of 4, and index 7 is skipped. Each icon's type
        /// follows from its pet and index. With 4 usable slots in a 6-long array, an empty pet
        /// below index 4 is Empty, index 5 (the last) is Premium while under 8 are bought, index 4
        /// is Locked while under 8 are unlocked, and any slot with a pet is Full.
        /// </summary>
        public void SetUpMonsterGrid(Player localplayer, Int32 SelectedHeroID)
        {
            Int32 RowID = (Int32)Math.Ceiling((float)CharacterSelectGridIcons.Length / 2.0f);
            Int32 ColsID = 2;
            if (RowID < 3)
            {
                RowID = CharacterSelectGridIcons.Length;
                ColsID = 1;
            }

            float XLerperForHEroGrid = (Game1.ReferenceScreenRes.X - XBufferForBackUpMonsterSlots * 2) / (RowID + 1);
            float YLerperForHeroGrid = 100.0f;
            float SecondRowStartX = 6* Game1.ScreenRationReductionMultiplier.Y;
            for (Int32 n = 0; n < ColsID; n++)
            {
                for (Int32 i = 0; i < RowID; i++)
                {
                    if ((i + RowID * n) < CharacterSelectGridIcons.Length)
                    {
                        CharacterSelectGridIcons[i + RowID * n] = new CharacterSelectIcon(new Vector3(XBufferForBackUpMonsterSlots + XLerperForHEroGrid * (i + 1), 110 * Game1.ScreenRatioUpwardsMultiplier.Y + YLerperForHeroGrid * n * Game1.ScreenRationReductionMultiplier.Y, SecondRowStartX));

                        CharacterSelectGridIcons[i + RowID * n] = new CharacterSelectIcon(new Vector3(XBufferForBackUpMonsterSlots + XLerperForHEroGrid * (i + 1), 110 * Game1.ScreenRatioUpwardsMultiplier.Y + YLerperForHeroGrid * n * Game1.ScreenRationReductionMultiplier.Y, SecondRowStartX));
                        if (localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].MonsterID == -1)
                        {
                            if((i + RowID * n) >= (localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased))
                            {
                                // Only the last index becomes the premium slot, matching the order
                                // in which CreateGridAtLengthForMonsters adds it.
                                if ((i + RowID * n) == (CharacterSelectGridIcons.Length - 1) && (localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased <8))
                                {
                                    CharacterSelectGridIcons[i + RowID * n].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.DrawRect, CharacterSelectIconType.BackUpMonsterSlotPremium, i + RowID * n, i + RowID * n, false, localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.battledata.SecondaryColour, false);

                                }
                                else if (localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < 8)
                                {
                                    CharacterSelectGridIcons[i + RowID * n].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Locked, i + RowID * n, i + RowID * n, false, localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.battledata.SecondaryColour, false);

                                }
                            }
                            else
                            {
                                CharacterSelectGridIcons[i + RowID * n].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Empty, i + RowID * n, i + RowID * n, false, localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.battledata.SecondaryColour, false);
                            }
                        }
                        else
                        {
                            CharacterSelectGridIcons[i + RowID * n].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Full, i + RowID * n, i + RowID * n, false, localplayer.heroes[SelectedHeroID].PetMonsters[i + RowID * n].petmonster.battledata.SecondaryColour, false);

                        }
                        CharacterSelectGridIcons[i + RowID * n].HotSelected = false;
                        Boolean BringOnScreen = true;

                        // The selection is recovered from the last pet flagged SelectedForSwap.
                        // This runs for every icon, and the null check skips it until that index
                        // has been built. The selected icon is therefore hot selected as soon as
                        // it exists and stays so, because HotSelected is reset only for the icon
                        // just built. Empty, locked and premium slots are never hot selected this
                        // way.
                        Int32 localSelectedPetMonsterControllerID = -1;
                        for (Int32 n1 = 0; n1 < localplayer.heroes[SelectedHeroID].PetMonsters.Length; n1++)
                        {
                            if (localplayer.heroes[SelectedHeroID].PetMonsters[n1].SelectedForSwap == true)
                            {
                                localSelectedPetMonsterControllerID = n1;
                            }
                        }
                        if (localSelectedPetMonsterControllerID != -1)
                        {
                            if (localSelectedPetMonsterControllerID < CharacterSelectGridIcons.Length)
                            {
                                if (CharacterSelectGridIcons[localSelectedPetMonsterControllerID] != null)
                                {
                                    if ((CharacterSelectGridIcons[localSelectedPetMonsterControllerID].IconType == CharacterSelectIconType.BackUpMonsterSlotPremium) || (CharacterSelectGridIcons[localSelectedPetMonsterControllerID].IconType == CharacterSelectIconType.BackUpMonster_Locked) || (CharacterSelectGridIcons[localSelectedPetMonsterControllerID].IconType == CharacterSelectIconType.BackUpMonster_Empty))
                                    {

                                    }
                                    else
                                    {
                                        CharacterSelectGridIcons[localSelectedPetMonsterControllerID].HotSelected = true;
                                        CharacterSelectGridIcons[localSelectedPetMonsterControllerID].Selected = true;
                                    }
                                }
                            }
                        }
                        if (BringOnScreen == true)
                        {
                            CharacterSelectGridIcons[i + RowID * n].LerpOnToSCreen(true, true);// Bring on to screen
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the party row around the focused hero. Each icon gets its hero-select target
        /// and remembers it as OriginalGridLocation. Icon 0 then switches to portrait mode, snaps
        /// straight to its target instead of lerping, and takes a bottom-centre origin.
        /// </summary>
        void SetTargetPositionsForFocusedHeros(Player localplayer, Int32 SelectedHeroID)
        {
            for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
            {

                CharacterSelectIconsNOTGRID[n].PortraitMode = false;
                CharacterSelectIconsNOTGRID[n].MonsterPortraitMode = false;
                CharacterSelectIconsNOTGRID[n].LerpToSpecificPoint(GetPositionAndScaleForHeroArrayForHeroSelect(n, localplayer.heroes[SelectedHeroID]));
                CharacterSelectIconsNOTGRID[n].OriginalGridLocation = new Vector2(CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.X, CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.Y);
                CharacterSelectIconsNOTGRID[n].Deselect();


            }

            CharacterSelectIconsNOTGRID[0].PortraitMode = true;
            CharacterSelectIconsNOTGRID[0].SetProertiesFromLocationAndScaleVector3(true,false);
            CharacterSelectIconsNOTGRID[0].LocationAndScale = CharacterSelectIconsNOTGRID[0].TargetLocationAndScale;
            CharacterSelectIconsNOTGRID[0].OriginalGridLocation = CharacterSelectIconsNOTGRID[0].vLocation;
            CharacterSelectIconsNOTGRID[0].LerpOnToSCreen(false, true);
            CharacterSelectIconsNOTGRID[0].DrawOrigin = new Vector2(CharacterSelectIconsNOTGRID[0].DrawRect.Width * 0.5f, CharacterSelectIconsNOTGRID[0].DrawRect.Height);

        }
        /// <summary>
        /// Centres the row for monster select. The total width is one small hero cell (5 × 14) plus
        /// one large cell (13 × 14) per monster slot. The walk adds half a cell before and after
        /// each icon, so X lands on cell centres. Example: 4 icons on a 1280-wide reference give 70
        /// + 3 × 182 = 616 and a start of (1280 − 616) / 2 = 332. The hero then lands at 367 and
        /// the monsters at 493, 675 and 857.
        /// </summary>
        void SetTargetPositionsForFocusedMonsters(Player localplayer, Int32 SelectedHeroID)
        {
            float totalwidth = smallscale * 14;
            float PerMonLargeGap= totalwidth;
            totalwidth = Largescale * 14;
            PerMonLargeGap += totalwidth * (CharacterSelectIconsNOTGRID.Length - 1);
            float PerMonSmallGap = Game1.ReferenceScreenRes.X - (PerMonLargeGap);
            PerMonSmallGap *= 0.5f;
            for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
            {

                CharacterSelectIconsNOTGRID[n].PortraitMode = false;
                CharacterSelectIconsNOTGRID[n].MonsterPortraitMode = false;
                if (n == 0)
                {
                    PerMonSmallGap += smallscale * 7;
                    // The small hero sits (13 − 5) × 6 = 48 scaled units further along Y than
                    // YHeightForActiveCharacter.
                    CharacterSelectIconsNOTGRID[0].LerpToSpecificPoint(new Vector3(PerMonSmallGap, YHeightForActiveCharacter + Largescale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y - smallscale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y, smallscale));
                    PerMonSmallGap += smallscale * 7;
                    CharacterSelectIconsNOTGRID[n].Deselect();

                }
                else
                {
                    PerMonSmallGap += Largescale * 7;

                    // Empty party slots use Largescale at the base Y. Filled slots use the
                    // monster's portrait scale with a bottom-centre origin.
                    if (localplayer.heroes[SelectedHeroID].PetMonstersAssignToParty_IndexFromPetMonsters[n-1] == -1)
                    {
                        CharacterSelectIconsNOTGRID[n].LerpToSpecificPoint(new Vector3(PerMonSmallGap, YHeightForActiveCharacter, Largescale));
                    }
                    else
                    {
                        float tempVertPlacement = CharacterSelectIconsNOTGRID[n].GetMonsterPortraitScale();
                        CharacterSelectIconsNOTGRID[n].LerpToSpecificPoint(new Vector3(PerMonSmallGap, YHeightForActiveCharacter, tempVertPlacement));
                        CharacterSelectIconsNOTGRID[n].MonsterPortraitMode = true;
                        CharacterSelectIconsNOTGRID[n].SetDrawOriginToCentre();
                        CharacterSelectIconsNOTGRID[n].DrawOrigin.Y = CharacterSelectIconsNOTGRID[n].DrawRect.Height;
                    }
                    PerMonSmallGap += Largescale * 7;

                }
                CharacterSelectIconsNOTGRID[n].OriginalGridLocation = new Vector2(CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.X, CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.Y);
            }

        }
        /// <summary>
        /// Hot-selects every grid icon whose pet matches the party icon at Index; an Index of -1
        /// skips the search.
        /// </summary>
        void ActivateMonsterSelectGrid_ByNOTgridbuttonsIndex(Int32 Index, Player localplayer, Int32 SelectedHeroID, Game1 Game1Instance)
        {
            if (Index != -1)
            {
                for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                {
                    if(Index < CharacterSelectIconsNOTGRID.Length)//For monsters directly swapping to grid monsters this index can be out of range, so it is checked to avoid a crash
                    { 
                    if (CharacterSelectGridIcons[n].PetMonsterControllerID == CharacterSelectIconsNOTGRID[Index].PetMonsterControllerID)
                    {
                        CharacterSelectGridIcons[n].HotSelected = true;
                    }
                    }
                }
            }
        }

        /// <summary>
        /// Brings the swap buttons back after a swap, an unassign or a switch to monster select. It
        /// waits until the party row and the grid have both reached their targets and the old
        /// buttons have shrunk to zero. The buttons are rebuilt for the last hot grid icon, or -1
        /// if none is hot.
        /// </summary>
        void CheckForButtonAndCharacterLerpsForBringingOnNewButtons(Player localplayer, Int32 selectedplayerID)
        {
            if (LerpingAfterUnassignOrSwap == true)
            {
                bool islerpcomplete = CheckNoGrid();
                bool islerpcompletegrid = CheckGrid();
                bool isbuttonlerpcompleteright = monsterSwapButtons.IsScaleAtZero();
                if ((islerpcompletegrid == true) && (isbuttonlerpcompleteright == true) && (islerpcomplete==true))
                {
                    Int32 LocalIDForGrid = -1;
                    // If several grid icons are hot, the highest index wins.
                    for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
                    {
                        if (CharacterSelectGridIcons[n].HotSelected == true)
                        {
                            LocalIDForGrid = n;
                        }
                    }

                    LerpingAfterUnassignOrSwap = false;


                    if (customizationController.customizationMode == CustomizationMode.None)
                    {                   
                        //don't bring on, this is just because they've swapped a monster out from the middle column, to the buttons left or right of it.
                    }
                    else
                    { 
                        monsterSwapButtons.CycleNewButtons(LocalIDForGrid, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[selectedplayerID], false);
                    }
                }
            }
        }
        /// <summary>
        /// Uses exact Vector3 equality, so an icon counts as arrived only when its lerp lands
        /// precisely on the target; an empty array counts as complete.
        /// </summary>
        Boolean CheckNoGrid()
        {
            bool islerpcomplete = true;
            for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
            {
                if (CharacterSelectIconsNOTGRID[n].LocationAndScale != CharacterSelectIconsNOTGRID[n].TargetLocationAndScale)
                {
                    islerpcomplete = false;
                }
            }
            return islerpcomplete;
        }
        /// <summary>
        /// Same test for the grid; callers need a built grid, since the array is read without a
        /// null check.
        /// </summary>
        Boolean CheckGrid()
        {
            bool islerpcompletegrid = true;
            for (Int32 n = 0; n < CharacterSelectGridIcons.Length; n++)
            {
                if (CharacterSelectGridIcons[n].LocationAndScale != CharacterSelectGridIcons[n].TargetLocationAndScale)
                {
                    islerpcompletegrid = false;
                }
            }
            return islerpcompletegrid;
        }

        /// <summary>
        /// Once the grid has fully lerped, rebuilds it for the mode now in effect. The hero grid in
        /// HeroSelect is rebuilt, has the selected hero hot selected and is lerped back on. The
        /// monster grid in MonsterSelect is built and lerped on by SetUpCharacterSelectGrid itself.
        /// If the mode does not match, the flag stays set and the check repeats next frame.
        /// </summary>
        void CheckGridLerpsForComplete(Player localplayer, ref Int32 SelectedHeroID)
        {
            if (LerpingCharacterSelectionGrid == true)
            {

                Boolean IsLeprComplete = CheckGrid();
                if (IsLeprComplete == true)
                {
                    if (gridstateController == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
                    {
                        if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                        {
                            // The grid is rebuilt before the hot selection is set, because
                            // SetUpCharacterSelectGrid clears HotSelected on every hero icon.
                            SetUpCharacterSelectGrid(localplayer, ref SelectedHeroID, SelectedPetMonsterControllerID);
                            CharacterSelectGridIcons[SelectedHeroID].HotSelected = true;
                            LerpGridOffscreen(true);
                            LerpingCharacterSelectionGrid = false;
                        }
                        else if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                        {

                        }
                       
                    }
                    else if (gridstateController == StatesForCharacterSelectGrid.GridMonsterSelectComingOn)
                    {
                        if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                        {
                            SetUpCharacterSelectGrid(localplayer, ref SelectedHeroID, SelectedPetMonsterControllerID);
                            LerpingCharacterSelectionGrid = false;


                        }
                    }
                }
            }
        }

        /// <summary>
        /// Once every party icon has reached its target, acts on the row state. A hero rebuild
        /// creates the icons for the current hero, snaps them to their hero-select targets and
        /// brings them on. A monster rebuild lays the row out for monsters and enters
        /// MonsterSelect. After an unassign the row is repositioned and the emptied slot is redrawn
        /// as empty. Only the monster case changes the state itself.
        /// </summary>
        void CheckHeroNOTGRIDLerpsForComplete(Player localplayer, ref Int32 SelectedPlayerID, Game1 Game1Instance)
        {
            if (LerpingCharacterSelectionNOTGRID == true)
            {
                Boolean IsLeprComplete = CheckNoGrid();
                if (IsLeprComplete == true)
                {
                    LerpingCharacterSelectionNOTGRID = false;//We need this, particularly to differentiate from when the monster was tapped via the middle of the screen as this event need not happen then
                    if (HeroSelectstateControllerNOGRID == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
                    {
                        SetUpPlayerIocnArray(localplayer, ref SelectedPlayerID);
                        SetTargetPositionsForFocusedHeros(localplayer, SelectedPlayerID);
                        for (Int32 n = 0; n < CharacterSelectIconsNOTGRID.Length; n++)
                        {
                            // Position, scale and LocationAndScale are snapped together, so the
                            // rebuilt icons do not travel from the level-select positions they
                            // were created with.
                            CharacterSelectIconsNOTGRID[n].vLocation = new Vector2(CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.X, CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.Y);
                            CharacterSelectIconsNOTGRID[n].scale = CharacterSelectIconsNOTGRID[n].TargetLocationAndScale.Z;
                            CharacterSelectIconsNOTGRID[n].LocationAndScale = CharacterSelectIconsNOTGRID[n].TargetLocationAndScale;
                            CharacterSelectIconsNOTGRID[n].LerpOnToSCreen(false, true);
                        }
                        // None, as the constructor sets it, turns into LevelSelect here with its
                        // heading and prompt; any other mode becomes HeroSelect.
                        if (characterSelectScreenMode == CharacterSlectScreenMode.None)
                        {
                           characterSelectScreenMode = CharacterSlectScreenMode.LevelSelect;
                            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);
                            characterselectmessage.LerpOnNewMessage();
                        }
                        else
                        {
                            characterSelectScreenMode = CharacterSlectScreenMode.HeroSelect;
                        }
                    }
                    else if (HeroSelectstateControllerNOGRID == StatesForCharacterSelectGrid.GridMonsterSelectOn)
                    {
                        SetUpPlayerIocnArray(localplayer, ref SelectedPlayerID);
                        SetTargetPositionsForFocusedMonsters(localplayer, SelectedPlayerID);
                        HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.NOGRID_MonstersOn;
                        characterSelectScreenMode = CharacterSlectScreenMode.MonsterSelect;


                    }
                    else if (HeroSelectstateControllerNOGRID == StatesForCharacterSelectGrid.UnnasignedMonster_ComingOn)
                    {
                        SetTargetPositionsForFocusedMonsters(localplayer, SelectedPlayerID);
                        CharacterSelectIconsNOTGRID[CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID].SetToEmptyActiveMonsterSlot();
                    }
                }
            }
        }
        /// <summary>
        /// Advances the shared colour animators by one frame. ColourCycle is called every frame
        /// with fixed arguments before UpdateColours. Every 1.4 seconds SuperSlowCyclingAlpha
        /// changes direction: above 0.8 alpha it is given the endpoints 1.0 then 0.0, otherwise 0.0
        /// then 1.0.
        /// </summary>
        internal static void UpdateColourObjects(float DeltaTime)
        {
            AlphaOverrideForIcons.UpdateColours(DeltaTime);
            FastFlashingForSelect.ColourCycle(0.1f, 0.9f, 0.9f, 0.9f, 0.2f, 0.2f, 0.2f);
            FastFlashingForSelect.UpdateColours(DeltaTime);
            FastFlashingLessExtreme.ColourCycle(0.2f, 1.0f, 1.0f, 1.0f, 0.5f, 0.5f, 0.5f);
            FastFlashingLessExtreme.UpdateColours(DeltaTime);
            SlowerFlashingForSelect.ColourCycle(1.0f, 0.5f, 0.8f, 0.5f, 0.3f, 0.8f, 0.3f);
            SlowerFlashingForSelect.UpdateColours(DeltaTime);
            MidFlashingForSelect.ColourCycle(0.5f, 0.8f, 0.8f, 0.8f, 1f, 1f, 1f);
            MidFlashingForSelect.UpdateColours(DeltaTime);

            SuperSlowCyclingAlphaTimer += DeltaTime;
            if(SuperSlowCyclingAlphaTimer>1.4f)
            { 
                if(SuperSlowCyclingAlpha.fAlpha > 0.8f)
                {
                    SuperSlowCyclingAlpha.SetAlpha(true, 0.3f, 1.0f, 0.0f);
                }
                else
                {
                    SuperSlowCyclingAlpha.SetAlpha(true, 0.3f, 0.0f, 1.0f);
                }
                SuperSlowCyclingAlphaTimer = 0.0f;
            }
                SuperSlowCyclingAlpha.UpdateColours(DeltaTime);
        }


        

        /// <summary>
        /// Moves one unassigned item into the selected slot of the hero or, when the hero flag is
        /// clear, of the selected pet. It succeeds only when an item is selected, the player holds
        /// at least one of it, and the slot's ItemID is 0 or less. Example: with 2 of item 5 and an
        /// empty slot, the stock becomes 1, the slot holds item 5 and the result is true. An
        /// occupied slot returns false and changes nothing.
        /// </summary>
        internal static Boolean EquipItemToPlayerInventory( Player localplayer, Int32 SelectedLocalPlayerID, Int32 itemGridSelectedItem)
        {
            Boolean LocalSuccessfullyEquipped = false;
            if(SelectedItemForCustomizationID!=-1)
            { 
            if (localplayer.ItemsCollected_Unassigned[itemGridSelectedItem] > 0)
            {
                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                {
                        if(localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID<=0)
                        { 
                            localplayer.ItemsCollected_Unassigned[itemGridSelectedItem]--;
                            localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(itemGridSelectedItem, true);
                            LocalSuccessfullyEquipped = true;
                        SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                        }
                }
                else//Do the exact same as the if block but apply the item to the pet monster equipped.
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID <= 0)
                    {
                        localplayer.ItemsCollected_Unassigned[itemGridSelectedItem]--;
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(itemGridSelectedItem, true);
                        LocalSuccessfullyEquipped = true;
                        SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                    }
                }
            }
            }
            if (LocalSuccessfullyEquipped)
            {
                SelectedItemInPlayerSlotIsEmptyOrLocked = false;
            }
            return LocalSuccessfullyEquipped;
        }

        /// <summary>
        /// Returns the item in the selected slot to the unassigned stock; it needs
        /// SelectedItemForCustomizationID above 0. The slot is reset to item 0 even when it was
        /// already empty. True is returned, and the empty flag set, only when an item was actually
        /// returned.
        /// </summary>
        internal static Boolean RemoveItemFromPlayerInventory(Player localplayer, Int32 SelectedLocalPlayerID)
        {
            
            Boolean LocalSuccessfullyEquipped = false;
            if (SelectedItemForCustomizationID > 0)
            {
                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                    {
                        localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID]++;
                        LocalSuccessfullyEquipped = true;
                    }
                    localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(0, true);
                }
                else
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                    {
                        localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID]++;
                        LocalSuccessfullyEquipped = true;
                    }
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(0, true);
                }
            }
            if (LocalSuccessfullyEquipped)
            {
                SelectedItemInPlayerSlotIsEmptyOrLocked = true;
            }
            return LocalSuccessfullyEquipped;
        }
        /// <summary>
        /// Rebuilds the party row after refreshing unlocks and sizing the array. Normally icon 0 is
        /// the hero, or for a locked hero a locked-info icon with its objective text and a progress
        /// bar. The party icons that follow are Full for assigned slots up to ActiveSlotsFull,
        /// Empty below the locked tail, and padlocks for the rest. A locked hero gets a one-icon
        /// array, so only icon 0 is built.
        /// </summary>
        public void SetUpPlayerIocnArray(Player localplayer, ref Int32 SelectedPlayerID)
        {
            CharactersUnlockedCalculator.CheckUplockedCharacters(localplayer);
            SetUpNewHeroArray(localplayer, ref SelectedPlayerID, false,true);
            if (CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
            {
                // In the risky tower hero view the row lists the unlocked heroes in order, one
                // icon each. Icon 0 takes the hero position and the others take monster positions;
                // heroes beyond the array length are counted but get no icon.
                Int32 HeroesOnScreenIckesCountingExitHero = 0;
                for (Int32 n1 = 0; n1 < localplayer.heroes.Length; n1++)
                {
                    if (localplayer.heroes[n1].IsUnlocked)
                    {
                        if (HeroesOnScreenIckesCountingExitHero < CharacterSelectIconsNOTGRID.Length)
                        {
                            if (HeroesOnScreenIckesCountingExitHero == 0)
                            {
                                CharacterSelectIconsNOTGRID[HeroesOnScreenIckesCountingExitHero] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(true,CharacterSelectIconsNOTGRID.Length-1, HeroesOnScreenIckesCountingExitHero));
                            }
                            else
                            {
                                CharacterSelectIconsNOTGRID[HeroesOnScreenIckesCountingExitHero] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, CharacterSelectIconsNOTGRID.Length - 1, HeroesOnScreenIckesCountingExitHero));
                            }
                            CharacterSelectIconsNOTGRID[HeroesOnScreenIckesCountingExitHero].SetUpStatus(localplayer.heroes[n1].DrawRect, CharacterSelectIconType.Hero, -1, SelectedPlayerID, true, localplayer.heroes[n1].battledata.SecondaryColour, true);
                            CharacterSelectIconsNOTGRID[HeroesOnScreenIckesCountingExitHero].SetOverridePortraitRectangle(localplayer.heroes[n1].Get10X10RectangleForPortraitSCreen());
                            CharacterSelectIconsNOTGRID[HeroesOnScreenIckesCountingExitHero].Selected = true;
                        }
                        HeroesOnScreenIckesCountingExitHero++;
                    }



                }

            }
            else
            { 
            CharacterSelectIconsNOTGRID[0] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(true, NumberOfMonsterSlotsExcludingHero, 0));
            if (localplayer.heroes[SelectedPlayerID].IsUnlocked == true)
            {
                CharacterSelectIconsNOTGRID[0].SetUpStatus(localplayer.heroes[SelectedPlayerID].DrawRect, CharacterSelectIconType.Hero, -1, SelectedPlayerID, true, localplayer.heroes[SelectedPlayerID].battledata.SecondaryColour, true);
                CharacterSelectIconsNOTGRID[0].SetOverridePortraitRectangle(localplayer.heroes[SelectedPlayerID].Get10X10RectangleForPortraitSCreen());
            }
            else
            {

                CharacterSelectIconsNOTGRID[0].SetUpLockedInfo();
                CharacterSelectIconsNOTGRID[0].SetUpStatus(localplayer.heroes[SelectedPlayerID].DrawRect, CharacterSelectIconType.HeroLocked_Info, -1, SelectedPlayerID, false, localplayer.heroes[SelectedPlayerID].battledata.SecondaryColour, true);
                CharacterSelectIconsNOTGRID[0].SetOverridePortraitRectangle(localplayer.heroes[SelectedPlayerID].Get10X10RectangleForPortraitSCreen());

                // The locked-info icon reads a static objective string, which is set here for this
                // hero before its progress bar.
                CharacterSelectIcon.UnlockedTargetString = CharactersUnlockedCalculator.HeroObjectiveStrings[SelectedPlayerID];

                CharacterSelectIconsNOTGRID[0].SetUpProgressBarForLockedHero(0);
            }

            CharacterSelectIconsNOTGRID[0].Selected = true;
            Int32 UnlockedSoFar = 0;
            for (Int32 n = 1; n < CharacterSelectIconsNOTGRID.Length; n++)
            {

                // Example: 3 slots unlocked out of a maximum of 5 give 4 slots, one of them
                // locked. With assignments [2, -1, 0] ActiveSlotsFull is 2. Icon 1 is Full (pet
                // 2), icon 2 is Empty since 2 < 4 + 1 − 1, icon 3 is Full (pet 0), and icon 4 is a
                // padlock. The count check short-circuits before the fourth assignment entry is
                // read.
                if (UnlockedSoFar < ActiveSlotsFull && localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[n - 1] > -1)
                {
                        UnlockedSoFar++;
                        CharacterSelectIconsNOTGRID[n] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, NumberOfMonsterSlotsExcludingHero, n));
                        CharacterSelectIconsNOTGRID[n].SetUpStatus(localplayer.heroes[SelectedPlayerID].PetMonsters[localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[n - 1]].petmonster.DrawRect, CharacterSelectIconType.MonsterSlotActiveFull, localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[n - 1], n - 1, false, localplayer.heroes[SelectedPlayerID].PetMonsters[localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[n - 1]].petmonster.battledata.SecondaryColour, false);
                        CharacterSelectIconsNOTGRID[n].Selected = true;
                }
                else if (n < NumberOfMonsterSlotsExcludingHero + 1 - ActiveSlotsLocked)
                {
                    CharacterSelectIconsNOTGRID[n] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, NumberOfMonsterSlotsExcludingHero, n));
                    CharacterSelectIconsNOTGRID[n].SetUpStatus(CharacterSelectIcon.ExclaimRect, CharacterSelectIconType.MonsterSlotActiveEmpty, -1, 0, false, new Vector3(-1, -1, -1), false);
                    // An empty slot shows the exclamation marker only outside customization, and
                    // only when the hero has unassigned monsters.
                    if (customizationController.customizationMode == CustomizationMode.None)
                    {
                        localplayer.heroes[SelectedPlayerID].GetUnaasigneMonsterCount();
                        if (localplayer.heroes[SelectedPlayerID].UnnasignMonserCount > 0)
                        {
                            CharacterSelectIconsNOTGRID[n].ExclaimSelected = true;

                        }

                    }

                }
                else
                {
                    CharacterSelectIconsNOTGRID[n] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, NumberOfMonsterSlotsExcludingHero, n));
                    CharacterSelectIconsNOTGRID[n].SetUpStatus(Dice.PadlockRect, CharacterSelectIconType.MonsterSlotActiveLocked, -1, 0, false, new Vector3(-1, -1, -1), false);


                }
            }
            }
        }
        /// <summary>
        /// Computes the party size and the counters SetUpPlayerIocnArray relies on, then allocates
        /// an empty array. For an unlocked hero the size is 1 plus the unlocked slots, plus one
        /// locked slot when requested and below the maximum; with includeBackUpMonsters, owned pets
        /// outside the party are added too. A locked hero gets size 1, and every counter except
        /// ActiveSlotsLocked keeps its previous value. The risky tower hero view replaces the size
        /// with the unlocked hero count.
        /// </summary>
        public void SetUpNewHeroArray(Player localplayer, ref Int32 SelectedPlayerID, Boolean includeBackUpMonsters,Boolean IncludeBonusLockedMonsterSlot)
        {
            ActiveSlotsLocked = 0;
            Int32 NumberOfSlotsWithHero = 0;
            if (localplayer.heroes[SelectedPlayerID].IsUnlocked == false)
            {
                NumberOfSlotsWithHero = 1;
            }
            else
            {
                NumberOfSlotsWithHero = 1 + localplayer.heroes[SelectedPlayerID].MonsterSlotsUnlocked;
                NumberOfMonsterSlotsExcludingHero = localplayer.heroes[SelectedPlayerID].MonsterSlotsUnlocked;
                if (IncludeBonusLockedMonsterSlot && (localplayer.heroes[SelectedPlayerID].MonsterSlotsUnlocked < localplayer.heroes[SelectedPlayerID].MaximimumMonsterSlots))
                {
                    NumberOfSlotsWithHero += 1;
                    NumberOfMonsterSlotsExcludingHero += 1;
                    ActiveSlotsLocked = 1;
                }

                Int32 CountedSoFarMonservariable = 0;
                // Counts the owned pets (MonsterID 0 or more); the count is used only when backup
                // monsters are included.
                for (Int32 n = 0; n < localplayer.heroes[SelectedPlayerID].PetMonsters.Length; n++)
                {
                    if (localplayer.heroes[SelectedPlayerID].PetMonsters[n].MonsterID >= 0)
                    {
                        CountedSoFarMonservariable += 1;

                    }
                }


                ActiveSlotsFull = 0;
                for (Int32 n = 0; n < localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; n++)
                {
                    if (localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[n] >= 0)
                    {
                        ActiveSlotsFull++;
                    }
                }
                if (includeBackUpMonsters)
                {
                    NumberOfSlotsWithHero += CountedSoFarMonservariable;
                    NumberOfSlotsWithHero -= ActiveSlotsFull;
                }
            }
            if(CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes && (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower))
            {
                NumberOfSlotsWithHero = PVP_Mode.PVP_ELOSystem.GetHeroesUnlocked(localplayer);
            }

            CharacterSelectIconsNOTGRID = new CharacterSelectIcon[NumberOfSlotsWithHero];
        }

        /// <summary>
        /// Level-select layout: the hero sits at (70, 220), and monster slot n sits on a 4-wide
        /// grid. With page = floor(n / 4), X = 70 + (n − 4 × page) × 110 and Y = 220 + page × 110
        /// scaled. Example: n = 1 gives (180, 220), n = 3 gives (400, 220), and n = 4 wraps to X 70
        /// on the next row, under the hero. Scale is 7 throughout, and an index outside
        /// 1..TotalMonsterSlotsExcludingHero returns the zero vector.
        /// </summary>
        Vector3 GetPositionAndScaleForHeroArrayForLevelSelect(Boolean ReturnHero, Int32 TotalMonsterSlotsExcludingHero, Int32 TheArrayIDToReturn)
        {
            Vector3 ReturnStatus = new Vector3(0, 0, 0);
            float StartY = 220;
            float XSet = 70;
            float XIncreaser = 110;
            float YIncreaser = 110 * Game1.ScreenRatioUpwardsMultiplier.Y;
            Int32 GridAmmount = 4;
            if (ReturnHero)
            {
                ReturnStatus = new Vector3(XSet, StartY, 7);
            }
            else
            {
                Int32 LocalPageNumber = 0;
                for (Int32 n = 1; n < TotalMonsterSlotsExcludingHero + 1; n++)
                {
                    LocalPageNumber = (Int32)Math.Floor((float)n / (float)GridAmmount);
                    if (n == TheArrayIDToReturn)
                    {

                        ReturnStatus = new Vector3(XSet + (n - LocalPageNumber * GridAmmount) * XIncreaser, StartY + LocalPageNumber * YIncreaser, 7);

                    }
                }
            }

            return ReturnStatus;
        }

        /// <summary>
        /// Hero-select layout: icon 0 is large, at screen centre and Y = 400 + 78 scaled. The
        /// others are small, starting half a large hero width plus 35 right of centre and spaced 70
        /// apart. Example: a hero 20 wide gives a buffer of 13 × 10 + 35 = 165, so icon 1 is at
        /// centre + 165 and icon 2 at centre + 235.
        /// </summary>
        Vector3 GetPositionAndScaleForHeroArrayForHeroSelect(Int32 TheArrayIDToReturn, Hero currenthero)
        {

            Vector3 ReturnStatus = new Vector3(0, 0, 0);

            float LateralBuffer = (Largescale * currenthero.DrawRect.Width * 0.5f)+35;
            if(TheArrayIDToReturn==0)
            {
                    ReturnStatus = new Vector3(Game1.ReferenceScreenRes.X * 0.5f, YHeightForActiveCharacter + Largescale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y, Largescale);
                }
                else
                { 
                    ReturnStatus = new Vector3(new Vector2(Game1.ReferenceScreenRes.X * 0.5f + LateralBuffer + smallscale * (TheArrayIDToReturn-1)*14, YHeightForActiveCharacter + Largescale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y - smallscale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y), smallscale);
                }

            return ReturnStatus;
        }
        /// <summary>
        /// Same as the hero-select layout, except icon 0 sits at YHeightForActiveCharacter without
        /// the Largescale × 6 offset.
        /// </summary>
        Vector3 GetPositionAndScaleForHeroArrayForMonsterSelect(Int32 TheArrayIDToReturn, Hero currenthero)
        {

            Vector3 ReturnStatus = new Vector3(0, 0, 0);
            float LateralBuffer = (Largescale * currenthero.DrawRect.Width * 0.5f) + 35;
            if (TheArrayIDToReturn == 0)
            {
                ReturnStatus = new Vector3(Game1.ReferenceScreenRes.X * 0.5f, YHeightForActiveCharacter, Largescale);
            }
            else
            {
                ReturnStatus = new Vector3(new Vector2(Game1.ReferenceScreenRes.X * 0.5f + LateralBuffer + smallscale * (TheArrayIDToReturn - 1) * 14, YHeightForActiveCharacter + Largescale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y - smallscale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y) , smallscale);
            }
            return ReturnStatus;
        }
    }
}
