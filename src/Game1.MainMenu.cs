/*
 * Handles main-menu button presses for the partial Game1 class and builds the quest list,
 * monster-pedia and hero-customization screens. DoButtonAction is the hub. It first tidies
 * hero-screen state when the player leaves that screen. It then branches on the ButtonResult to
 * start a level, open customization or change NextMenuState, using ToggleAllOffExceptThis to
 * restyle the top buttons and TransitionButtonsBakToOrigin to slide the submenu away.
 * SetUpQuestButtons fills submenubuttons for the active world-map zone, and DrawMenuButtons draws
 * them. PressedCustomize and SetUpCustomizableDiceList build the customization screen, all through
 * shared Game1 fields such as localplayer, SelectedLocalPlayerID, menustate and NextMenuState.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PrilaTro.RiskyTower;
using Ionic.Zlib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace PrilaTro
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Game
    {
        #region Main Menu Functions

        /// <summary>
        /// LevelIndex means different things per result. For level starts it is the button's
        /// 1-based slot. For CustomizeCharacter it encodes a hero index through (LevelIndex - 1) /
        /// 2. Other results ignore it.
        /// </summary>
        public void DoButtonAction(ButtonResult buttonresult, int LevelIndex)
        {
            //AutoSaveOnMenuNavigate
            if (buttonresult != ButtonResult.Heroes && menustate == MenuState.Heroes && buttonresult != ButtonResult.CustomizeCharacter && buttonresult != ButtonResult.HeroSelect)
            {
                // Reached only when menustate is Heroes and the button leads away from the hero
                // screens (anything but Heroes, CustomizeCharacter or HeroSelect). With autosave
                // on, scores are saved to slot 0 before the painted character fades and
                // customization is switched off.
                if (g_autoSave)
                {
                    SaveLoad.SaveScores(localplayer, 0);
                }

                paintedcharacter.SetAlpha(true, 0.3f, 0f, 0f);
                HeroCustomizationActive = false;
            }

            if (buttonresult == ButtonResult.CustomizeCharacter)
            {
                paintedcharacter.SetAlpha(true, 0.2f, 0f, 0f);
            }
            else if (buttonresult == ButtonResult.UploadParty || buttonresult == ButtonResult.StartHuntingGroundsMode)
            {
                if (buttonresult == ButtonResult.StartHuntingGroundsMode)
                {
                    // Hunting grounds starts its transition here. No later branch matches this
                    // result, so the only other step it gets is the block just below that switches
                    // off the daily-dungeon button and the logo lerp.
                    TransitionToHuntingGrounds();
                }
            }

            // Every result except Quests and More hides the daily-dungeon button and stops the
            // logo lerp. Those two leave both as they are.
            if (buttonresult != ButtonResult.Quests && buttonresult != ButtonResult.More)
            {
                dailydungeon.ActivateDailyDungeonButton(false, localplayer);
                SetLogoLerp(false, false);
            }

            if (buttonresult == ButtonResult.StartLevel || buttonresult == ButtonResult.StartLevel_Special_GateUnlocked || buttonresult == ButtonResult.StartLevelPVP)
            {
                #region Starting Levels

                // Level starts are ignored while any tutorial mode is running. Only
                // ActiveTutorialMode.None gets through, so the button press does nothing at all
                // during a tutorial.
                if (tutorialmode == ActiveTutorialMode.None)
                {
                    #region Toggle Towers

                    // Both tower flags are cleared first so that a PVP or ordinary level never
                    // keeps them from an earlier tower run.
                    RiskyTowerActive = false;
                    RiskyTowerResumed = false;

                    if (buttonresult == ButtonResult.StartLevelPVP)
                    {
                        // A PVP start skips the tower set-up even when the world map's active zone
                        // is the tower.
                        PVP_Active = true;
                    }
                    else
                    {
                        PVP_Active = false;

                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                        {
                            RiskyTowerActive = true;

                            // The selected hero is stored before the set-up calls below, which
                            // take SelectedLocalPlayerID by ref and may change it.
                            RiskyTowerResultsManager.PlayerIDSelectedBeforeEnteringTower = SelectedLocalPlayerID;

                            RiskyTower_MonsterData.ResetRiskyTowerMonsterArray();

                            // In the tower zone, button slot 2 is "Resume Tower" (GetLevelName
                            // index 1 plus one). Slot 1 enters a new run. The set-up below reads
                            // the flag: a resume restores the checkpoint's boosts, fallen heroes
                            // and floor.
                            if (LevelIndex == 2)
                            {
                                RiskyTowerResumed = true;
                            }

                            RiskyTowerItems.ResetTowerVariables();
                            // A run's story rooms, treasure rooms and stickers count from its
                            // start; a resume's story room sets its own.
                            StickerCollectionScreen.StickerCollectedDuringCurrentTower.ResetList();
                            StoryCheck.RiskySToryRoomsActivated = 0;
                            RiskyTowerTreasureRoom.TreasureRoosVisitied = 0;

                            // Heroes are prepared first and the active hero is chosen second. Both
                            // calls can rewrite SelectedLocalPlayerID, and the intro manager below
                            // is built from its final value.
                            RiskyTowerController.SetUpHeroesForRiskyTower(localplayer,ref SelectedLocalPlayerID);

                            RiskyTowerController.SetActiveHeroForTowerOnStartingGame(localplayer, ref SelectedLocalPlayerID);
                        }
                    }

                    #endregion

                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // ActiveLevel packs the zone and the slot together as zone * 100 + slot, and
                    // ActiveLevelAreaModifier keeps just the zone part. For example, zone index 2
                    // and slot 3 give ActiveLevel 203 and a modifier of 200.
                    ActiveLevel = LevelIndex;

                    int ZoneIndex = LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap);
                    // A negative zone index is treated as zone 0, so the slot number passes
                    // through unchanged (slot 3 stays 3).
                    if (ZoneIndex < 0) { ZoneIndex = 0; }
                    ActiveLevel += ZoneIndex * 100;
                    ActiveLevelAreaModifier = ZoneIndex * 100;

                    // The fade to black starts on every level start. The branches below pick only
                    // nextgamestate, except the tip screen, which also sets gamestate at once.
                    ScreenFade.ForceColorToBlack = true;
                    screenfade.BeginFade(true);
                    
                    //Fade Out 
                    if (RiskyTowerActive)
                    {
                        // The tower's intro plays first and goes on to the game itself (the tower
                        // has its own store).
                        riskytowerintro = new RiskyTower.RiskyTowerIntroManager(localplayer.heroes[SelectedLocalPlayerID]);
                        nextgamestate = GameState.RiskyTowerIntro;
                    }
                    // The tip screen comes before a battle when the party has slots to fill.
                    else if (TipScreen.TipScreenController.CheckWhetherOrNotWeShouldACtivateTipScreen(localplayer, SelectedLocalPlayerID))
                    {
                        tipscreencontroller = new TipScreen.TipScreenController(localplayer, GameFont, this);
                        // Unlike the other branches, the tip screen replaces gamestate right away
                        // as well as nextgamestate.
                        gamestate = GameState.TipMode;
                        nextgamestate = GameState.TipMode;
                    }
                    else if (ShopAvailable == true)
                    {
                        nextgamestate = GameState.ShopSetUp;
                    }
                    else
                    {
                        nextgamestate = GameState.GameSetUp;
                    }
                    // These two flags are reset whichever of the four destinations was chosen.
                    FromChanceScreen = false;
                    WorldMap.ViewingOverWorldTown = false;
                }
                #endregion
            }
            else if (buttonresult == ButtonResult.CustomizeCharacter)
            {
                #region Customizing Characters

                // The previous hero's health-bar alpha is set before the index moves on. The new
                // index uses integer division: LevelIndex 1 or 2 gives hero 0, 3 or 4 gives hero
                // 1, and 5 gives hero 2.
                localplayer.heroes[SelectedLocalPlayerID].SetAlphaFormenuHealthBar(true);
                SelectedLocalPlayerID = (LevelIndex - 1) / 2;
                // Selected is set before PressedCustomize runs. That method scans the Selected
                // flags to find the previous hero, then clears them all.
                localplayer.heroes[SelectedLocalPlayerID].Selected = true;

                // The customization screen is built only when no scroller transition target is
                // pending. Otherwise only the selected hero changes.
                if (ScrollerOffsetForTransitionsTarget == Vector2.Zero)
                {
                    if (upgradeoverlay != null)
                    {
                        // Any open upgrade overlay is reset to none before the new hero's screen
                        // is built.
                        upgradeoverlay.UpgradeOverLayType = UpgradeBtnResult.none;
                    }

                    PressedCustomize((LevelIndex - 1) / 2); //int index of hero
                    MonsterSwapButtons[0].LerpOffScreen();
                }

                #endregion
            }
            else if (buttonresult == ButtonResult.Quests)
            { 
                #region Quests

                // Pressing Quests while NextMenuState is WorldMap and the map itself, not the
                // quest list, is showing does nothing.
                if (NextMenuState == MenuState.WorldMap && WorldMap.ViewingMapNotQuests)
                {
                }
                else
                {
                    // When the back-to-map button exists, it is sent off-screen, and then both its
                    // current and target positions are set to ActiveTargetLocation.
                    if(WorldMap.BackToMapButton != null){ WorldMap.BackToMapButton.LerpOffScreen(); WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation; WorldMap.BackToMapButton.TargetLocation = WorldMap.BackToMapButton.ActiveTargetLocation; }

                    // If the quest list is already showing on the world map, the press returns to
                    // the map. Otherwise the menu switches to the Quests state, with the monsters
                    // and submenu sliding away.
                    if (NextMenuState == MenuState.WorldMap && !WorldMap.ViewingMapNotQuests)
                    {
                        //do tween animation to take off screen
                        worldmap.GoBackFromMissionsToMap(this, localplayer, partyportraits);
                        ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
                    }
                    else
                    {
                        LerpMosnstersOnOrOffSCreen(false, true);
                        ToggleAllOffExceptThis(buttonresult);
                        NextMenuState = MenuState.Quests;

                        TransitionButtonsBakToOrigin(submenubuttons);
                        ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
                    }
                }
                #endregion
            }
            else if (buttonresult == ButtonResult.Heroes)
            {
              #region Heroes

                // Repeat presses while already heading to Heroes are ignored, so the sound, lerps
                // and toggles run once per switch.
                if (NextMenuState != MenuState.Heroes)
                {
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);

                    LerpMosnstersOnOrOffSCreen(false, true);

                    ToggleAllOffExceptThis(buttonresult);
                    NextMenuState = MenuState.Heroes;
                    paintedcharacter.SetAlpha(false, 1f, 0f, 1f);

                    TransitionButtonsBakToOrigin(submenubuttons);
                }
                #endregion
            }
            else if (buttonresult == ButtonResult.Monsters)
            {
                #region Monsters

                // SetUpMonsterPedia rebuilds its buttons, so it runs only when not already heading
                // to the Monsters screen.
                if (NextMenuState != MenuState.Monsters)
                {
                    SetUpMonsterPedia();
                    inOptionsOrMonstersPage = true;
                }

                #endregion
            }
            else if (buttonresult == ButtonResult.Options)
            {
                #region Options

                // The page flag is set on every press. ActivateOptionsScreen does its own check
                // before setting up the options again.
                inOptionsOrMonstersPage = true;
                ActivateOptionsScreen();

                #endregion
            }
            else if (buttonresult == ButtonResult.More)
            {
                #region More

                PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                // On the web player build this opens the keyboard-controls overlay. Everywhere
                // else it asks AppStoreLinker to open an external store link.
                if (Platform_WebPlayer == true)
                {
                    overlaymode = OverlayMode.KeyboardControlsSetUp;
                }
                else
                {
                    AppStoreLinker.OpenAppStore(ExternalLinks.SollenexGames);
                }
                #endregion
            }
        }

        /// <summary>
        /// Monsters are lerped off on every call. The options set-up, button toggle and state
        /// change happen only when NextMenuState is not already Options.
        /// </summary>
        public void ActivateOptionsScreen()
        {
            LerpMosnstersOnOrOffSCreen(false, true);
            if (NextMenuState != MenuState.Options)
            {
                SetUpOptions();
                ToggleAllOffExceptThis(ButtonResult.Options);

                NextMenuState = MenuState.Options;
            }
        }

        /// <summary>
        /// Switches the heading, top buttons and NextMenuState to the monster-pedia. It then
        /// replaces MonsterpediaButtons with three new buttons placed more than three
        /// reference-screen widths to the left, with Y at 0.7, 0.7 and 0.5 of the reference height.
        /// </summary>
        internal void SetUpMonsterPedia()
        {
            ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.MonsterPedia);
            ToggleAllOffExceptThis(ButtonResult.Monsters);

            NextMenuState = MenuState.Monsters;

            TransitionButtonsBakToOrigin(submenubuttons);
            MonsterpediaButtons = new FramedButton[3];
            MonsterpediaButtons[0] = new FramedButton(ButtonResult.MonsterPediaSellCapturedMonster, new Vector2(ReferenceScreenRes.X * -3.15f, ReferenceScreenRes.Y * 0.7f), false, 2, 0.7f, true, 0, true, false, false, true,localplayer);
            MonsterpediaButtons[1] = new FramedButton(ButtonResult.MonsterPediaChanceCapturedMonster, new Vector2(ReferenceScreenRes.X * -3.35f, ReferenceScreenRes.Y * 0.7f), false, 2, 0.7f, true, 0, true, false, false, true, localplayer);
            MonsterpediaButtons[2] = new FramedButton(ButtonResult.MonsterPedia_BuyMonster, new Vector2(ReferenceScreenRes.X * -3.25f, ReferenceScreenRes.Y * 0.5f), false, 2, 0.7f, true, 0, true, false, false, true, localplayer);
        }

        /// <summary>
        /// Transition Buttons Bak To Origin
        /// </summary>
        internal void TransitionButtonsBakToOrigin(List<FramedButton> framedbuttonsforfunction)
        {
      

            // The foreach is the if's only body. A null list skips the lerps, but ScrollerActive
            // is still cleared, so DrawMenuButtons stops using the scroller either way.
            if(framedbuttonsforfunction != null )
            foreach (FramedButton submenubutton in framedbuttonsforfunction)
            {
                submenubutton.LerpOffScreen();
                submenubutton.SetEaseInandOutToDefaults();
            }
            ScrollerActive = false;
        }

        public void ToggleAllOffExceptThis(ButtonResult buttonresult)
        {
                #region Toggle All
                // Every button whose result matches is switched on and enlarged (scale 6.5, text
                // 4.3). Every other button is switched off, stops flashing, shrinks (5.59, text 4)
                // and has its text dimmed. If nothing matches, all of them end up off.
                foreach (FramedButton button in framedbuttons)
                {
                    if (button.buttonresult == buttonresult)
                    {
                        button.ToggledOn = true;
                        button.scale = 6.5f;
                        button.ButtonText.scale = 4.3f;
                        button.SetButtonType(true);
                    }
                    else
                    {
                        button.ToggledOn = false;
                        button.FlashingText = false;
                        button.scale = 5.59f;
                        button.ButtonText.SetAlpha(true, 0.4f, 1f, 1f);
                        button.ButtonText.scale = 4f;
                        button.SetButtonType(true);
                        button.ButtonText.SetColours(true, 0.3f, 1f, 1f, 1f, 1f, 1f, 1f);
                    }
                }
                #endregion
       
        }

       
        /// <summary>
        /// Draw order matters for layering. The submenu comes first, then the status bar, then the
        /// top framedbuttons, which are drawn on pointspritebatchtoplayer and shifted down by twice
        /// the status bar's offset.
        /// </summary>
        public void DrawMenuButtons()
        {
            if (ScrollerActive)
            {
                // The world map's quest list passes true with LevelUnlocksPercentComplete from
                // SetUpQuestButtons. Other menus pass false with the hero-unlock percentages.
                if (menustate == MenuState.WorldMap && !WorldMap.ViewingMapNotQuests)
                {
                    submenuscroller.DrawScrollingFramedButtons(submenubuttons, pointspritebatch, HUDSheet, GameFont, spriteBatch, ScrollerOffsetForTransitions, true, LevelUnlocksPercentComplete, localplayer, SpriteSheet, menustate, Levels_new_AllMonstersSeen_AllMonstersCaptured);
                }
                else
                {
                    submenuscroller.DrawScrollingFramedButtons(submenubuttons, pointspritebatch, HUDSheet, GameFont, spriteBatch, ScrollerOffsetForTransitions,
                        false,
                    CharactersUnlockedCalculator.HeroUnlocksPercentComplete
                        , localplayer, SpriteSheet, menustate, Levels_new_AllMonstersSeen_AllMonstersCaptured);
                }
                    
            }
            else if (submenubuttons != null)
            {
                foreach (FramedButton button in submenubuttons)
                {
                    button.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
                }
            }
            menustatusbar.DrawMenuStatusBar(pointspritebatchtoplayer, GameFont, HUDSheet, localplayer, SelectedLocalPlayerID, SpriteSheet);

            if (framedbuttons != null)
            {
                foreach (FramedButton button in framedbuttons)
                {
                    button.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, spriteBatch, new Vector2(0, menustatusbar.Offset * 2));
                }
            }
        }

        public void SetUpQuestButtons()
        {
            #region New Method
            // Appends buttons to submenubuttons without clearing the list first, and turns the
            // scroller on so DrawMenuButtons uses it.
            ScrollerActive = true;

            DailyDungeon.DailyDungeonActive = false;
            int ActiveLevelsCount = 0;
            int RemainingLevelsInArray = 0;
            // The calculator returns the zone's button count and, through the out parameter, how
            // many trailing buttons are still locked. For example, a count of 6 with 2 remaining
            // leaves buttons 0 to 3 playable, marks index 3 as the newest, and disables 4 and 5.
            ActiveLevelsCount = LevelUnlockingCalculator.GetLevelButtonsCountForWorldMapZone(WorldMap.ActiveAreainWorldMap, out RemainingLevelsInArray, localplayer);

            #region Remove Levelbuttons when Tutorial Mode is on

            // During the dead-player or items tutorial, exactly one button is built and none are
            // treated as locked.
            if (tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1 || TutoialForItemsActive == true)
            {
                ActiveLevelsCount = 1;
                RemainingLevelsInArray = 0;
            }

            #endregion

            bool NewLevel = LevelUnlockingCalculator.DoesThisZoneHaveANewLevel(false,WorldMap.ActiveAreainWorldMap,localplayer);

            for (int i = 0; i < ActiveLevelsCount; i++)
            {
                // Buttons stack downward from 0.2 of the reference height in steps of 0.14, scaled
                // by ScreenRatioUpwardsMultiplier.Y. With a ratio of 1, button i = 2 sits at 0.48
                // of the height. The i + 1 passed here is the 1-based slot.
                FramedButton framedbutton = new FramedButton(ButtonResult.StartLevel, new Vector2(ReferenceScreenRes.X * 0.74f, ReferenceScreenRes.Y * 0.2f + ReferenceScreenRes.Y * ( 0.14f * i * ScreenRatioUpwardsMultiplier.Y)), false, 0, 1f, true,
                    i+1//the loop the way it is now, starts at the newest level in the array... and keeps going until it's reached our cut off. That means we can use just i
                    , false, true, false, true, localplayer);
                framedbutton.SetButtonText(false, GetLevelName(i), string.Empty);
                framedbutton.DrawRect = new Rectangle(264, 992, 72, 16);
                framedbutton.SetDrawOriginToCentre();
                framedbutton.scale = 6f;
                framedbutton.ButtonText.scale = 4f;
                framedbutton.EaseInSpeed = 0.9f;
                framedbutton.EaseOutSpeed = 0.8f;
                framedbutton.CanClick = true;

                #region Replace Level Name With Tutorial String When Tutorial Mode is on

                // The tutorial replaces the level name with the item-gifting text and forces the
                // button on.
                if (tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1)
                {
                    framedbutton.ButtonName = AllGameText.MenuTutorial_LevelNameItemGifting;
                    framedbutton.enabled = true;
                }

                #endregion

                // Only the newest playable button (index count - 1 - remaining) can flash gold,
                // and only when the zone reports a new level. That index is always below the
                // disabled range, so skipping the else costs nothing.
                if (i == ActiveLevelsCount - 1 - RemainingLevelsInArray && NewLevel)
                {
                    #region New Level Set Flashing
                    framedbutton.FlashingText = true; framedbutton.GoldenFlashingText = true;
                    framedbutton.SetButtonText(false, GetLevelName(i), string.Empty);
                    #endregion
                }
                else
                {
                    if (i >= ActiveLevelsCount - RemainingLevelsInArray)
                    {
                        framedbutton.SetDisabled();
                    }
                }

                // DailyDungeonActive, cleared at the top, becomes true only for the daily-dungeon
                // zone and only if at least one button was built.
                if(WorldMap.ActiveAreainWorldMap == WorldMapZone.DailyDungeon)
                {
                    DailyDungeon.DailyDungeonActive = true;
                }
                submenubuttons.Add(framedbutton);
            }

            // The scroll window starts at half the reference width and 20 pixels down, and is the
            // full reference width across and 0.77 of the height tall.
            submenuscroller.SetNewScrollWindow(new Rectangle((int)(ReferenceScreenRes.X * 0.5f), 20, (int)ReferenceScreenRes.X, (int)(ReferenceScreenRes.Y * 0.77f)));
            LerpSubMenuOffScreen(false, false, true, false);

            bool PreviousAreaButtonIsLocked = false;

            // Once a StartLevel_SpecialLocked button is met, every button after it is disabled
            // with the locked text. The flag is set after the check, so the locked button itself
            // is not changed here.
            foreach (FramedButton button in submenubuttons)
            {
                if (PreviousAreaButtonIsLocked == true)
                {
                    button.SetDisabled(true,AllGameText.CreateQuestBtn_Locked);
                }


                if (button.buttonresult == ButtonResult.StartLevel_SpecialLocked)
                {
                    PreviousAreaButtonIsLocked = true;
                }

            }

            //Fixing buttons that are too high for scroll window

            int ActiveButtonsBeforeFirstLockWorldZone = -1;

            float ActiveButtonsFirstYValue = 0;
            float ButtonScaleAssumedNeededForFixingScroll = 140f * 2f;

            // The loop leaves ActiveButtonsFirstYValue holding the target Y of the last enabled
            // button, not the first.
            foreach (FramedButton btn in submenubuttons)
            {
                if (btn.enabled)
                {
                    ActiveButtonsBeforeFirstLockWorldZone++;
                    ActiveButtonsFirstYValue = btn.ActiveTargetLocation.Y;
                }
            }

            // If that Y plus 280 is more than half the height, every button moves by Y minus half
            // the height. With Y = 500 and a half-height of 360, Gap is 420, and all buttons rise
            // by 140, putting that button at 360. With Y = 300, Gap is 220 and they move down by
            // 60.
            float Gap = ActiveButtonsFirstYValue - (ReferenceScreenRes.Y * 0.5f);
            Gap += ButtonScaleAssumedNeededForFixingScroll;
            if (Gap > 0)
            {
                foreach (FramedButton btn in submenubuttons)
                {
                    btn.ActiveTargetLocation.Y -= (Gap - ButtonScaleAssumedNeededForFixingScroll);
                }

            }

            // The hero-selection tutorial disables the whole list. Otherwise, when the first
            // area's completed count is exactly 1, only the first button is disabled and
            // relabelled as locked.
            if (tutorialmode == ActiveTutorialMode.Menu_SelectHeroes)
            {
                foreach (FramedButton btn in submenubuttons)
                {
                    btn.SetDisabled();
                }
            }
            else
            {
                if (Player.CompletedLevelsPerArea[0] == 1)
                {
                    bool IgnoreFirstButton = true;
                    foreach (FramedButton btn in submenubuttons)
                    {
                        if (IgnoreFirstButton)
                        {
                            IgnoreFirstButton = false;
                            btn.SetDisabled();
                            btn.SetButtonText(false, AllGameText.CreateQuestBtn_Locked, string.Empty);
                        }

                    }
                }
            }

            SetUpCrownArray();

            int TrackingNumberOfSpecialLevels = 0;
            // The array has one entry per button but is filled in order of locked special buttons
            // only, so entry k is the k-th special button's progress. Unused entries stay 0.
            LevelUnlocksPercentComplete = new float[submenubuttons.Count];
            //Special Levels
            foreach (FramedButton button in submenubuttons)
            {
                if (button.buttonresult == ButtonResult.StartLevel_SpecialLocked)
                {
                    float PercentComplete = 0f;
                    string requirementtext;
                    ButtonResult requirementresult;
                    LevelUnlockingCalculator.CheckSpecialSpecialLevelLockedRequirements(button.LevelIndex, localplayer, out PercentComplete, out requirementtext, out requirementresult);
                    LevelUnlocksPercentComplete[TrackingNumberOfSpecialLevels] = PercentComplete;
                    TrackingNumberOfSpecialLevels++;
                }
                // Any button whose enabled is false at this point gets its name replaced with the
                // calculator's requirement text. This overwrites the locked labels set earlier for
                // those buttons.
                if (button.enabled == false)
                {
                    float remainingpercent = 0f;
                    string remainingvalue = string.Empty;
                    ButtonResult remainingresult;
                    LevelUnlockingCalculator.CheckSpecialSpecialLevelLockedRequirements(button.LevelIndex, localplayer, out remainingpercent, out remainingvalue, out remainingresult);

                    button.ButtonName = remainingvalue;
                }
            }


            // With fewer than four buttons, the scroller is locked.
            if (submenubuttons.Count < 4) //best not to scroll if all buttons fit on the screen!
            {
                submenuscroller.LockScroller();
            }
            #endregion
        }

        /// <summary>
        /// returns the name of the leveel in the currentworldzone...
        /// </summary>
        internal static string GetLevelName(int Index)
        {
            // Uses the world map's current zone. The two-argument overload holds the name tables.
            return GetLevelName(Index, WorldMap.ActiveAreainWorldMap);
        }

        /// <summary>
        /// returns a string of the level name when provides the index of the level and the worldmapzone
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="mapzone"></param>
        /// <returns></returns>
        internal static string GetLevelName(int Index,WorldMapZone mapzone)
        {
            // Returned as the literal text NULL when the zone has no table or Index is outside 0
            // to 9 (0 to 1 for the tower). The daily dungeon ignores Index entirely.
            string thislevelname = "NULL";

            if (mapzone == WorldMapZone.DailyDungeon)
            {
                thislevelname = DailyDungeonStringConverter.DungeonName;
            }
            else if (mapzone == WorldMapZone.Bilbostan)
            {
                // The zero-based Index maps to the one-based name key, so Index 3 gives lvl04.
                if (Index == 0) { thislevelname = AllGameText.A001_lvl01; }
                else if (Index == 1) { thislevelname = AllGameText.A001_lvl02; }
                else if (Index == 2) { thislevelname = AllGameText.A001_lvl03; }
                else if (Index == 3) { thislevelname = AllGameText.A001_lvl04; }
                else if (Index == 4) { thislevelname = AllGameText.A001_lvl05; }
                else if (Index == 5) { thislevelname = AllGameText.A001_lvl06; }
                else if (Index == 6) { thislevelname = AllGameText.A001_lvl07; }
                else if (Index == 7) { thislevelname = AllGameText.A001_lvl08; }
                else if (Index == 8) { thislevelname = AllGameText.A001_lvl09; }
                else if (Index == 9) { thislevelname = AllGameText.A001_lvl10; }
            }
            else if (mapzone == WorldMapZone.ValleyofTombs)
            {
                if (Index == 0) { thislevelname = AllGameText.A002_lvl01; }
                else if (Index == 1) { thislevelname = AllGameText.A002_lvl02; }
                else if (Index == 2) { thislevelname = AllGameText.A002_lvl03; }
                else if (Index == 3) { thislevelname = AllGameText.A002_lvl04; }
                else if (Index == 4) { thislevelname = AllGameText.A002_lvl05; }
                else if (Index == 5) { thislevelname = AllGameText.A002_lvl06; }
                else if (Index == 6) { thislevelname = AllGameText.A002_lvl07; }
                else if (Index == 7) { thislevelname = AllGameText.A002_lvl08; }
                else if (Index == 8) { thislevelname = AllGameText.A002_lvl09; }
                else if (Index == 9) { thislevelname = AllGameText.A002_lvl10; }
            }
            else if (mapzone == WorldMapZone.CavesofHotFire)
            {
                if (Index == 0) { thislevelname = AllGameText.A003_lvl01; }
                else if (Index == 1) { thislevelname = AllGameText.A003_lvl02; }
                else if (Index == 2) { thislevelname = AllGameText.A003_lvl03; }
                else if (Index == 3) { thislevelname = AllGameText.A003_lvl04; }
                else if (Index == 4) { thislevelname = AllGameText.A003_lvl05; }
                else if (Index == 5) { thislevelname = AllGameText.A003_lvl06; }
                else if (Index == 6) { thislevelname = AllGameText.A003_lvl07; }
                else if (Index == 7) { thislevelname = AllGameText.A003_lvl08; }
                else if (Index == 8) { thislevelname = AllGameText.A003_lvl09; }
                else if (Index == 9) { thislevelname = AllGameText.A003_lvl10; }
            }
            else if (mapzone == WorldMapZone.ForestofTrees)
            {
                if (Index == 0) { thislevelname = AllGameText.A004_lvl01; }
                else if (Index == 1) { thislevelname = AllGameText.A004_lvl02; }
                else if (Index == 2) { thislevelname = AllGameText.A004_lvl03; }
                else if (Index == 3) { thislevelname = AllGameText.A004_lvl04; }
                else if (Index == 4) { thislevelname = AllGameText.A004_lvl05; }
                else if (Index == 5) { thislevelname = AllGameText.A004_lvl06; }
                else if (Index == 6) { thislevelname = AllGameText.A004_lvl07; }
                else if (Index == 7) { thislevelname = AllGameText.A004_lvl08; }
                else if (Index == 8) { thislevelname = AllGameText.A004_lvl09; }
                else if (Index == 9) { thislevelname = AllGameText.A004_lvl10; }
            }
            else if (mapzone == WorldMapZone.Lake)
            {
                if (Index == 0) { thislevelname = AllGameText.A005_lvl01; }
                else if (Index == 1) { thislevelname = AllGameText.A005_lvl02; }
                else if (Index == 2) { thislevelname = AllGameText.A005_lvl03; }
                else if (Index == 3) { thislevelname = AllGameText.A005_lvl04; }
                else if (Index == 4) { thislevelname = AllGameText.A005_lvl05; }
                else if (Index == 5) { thislevelname = AllGameText.A005_lvl06; }
                else if (Index == 6) { thislevelname = AllGameText.A005_lvl07; }
                else if (Index == 7) { thislevelname = AllGameText.A005_lvl08; }
                else if (Index == 8) { thislevelname = AllGameText.A005_lvl09; }
                else if (Index == 9) { thislevelname = AllGameText.A005_lvl10; }
            }
            else if (mapzone == WorldMapZone.RiskyTower)
            {
                // Index 0 enters the tower. Index 1 appends the player's saved tower flag position
                // to the resume text.
                if (Index == 0) { thislevelname = AllGameText.CreateQuest_EnterTower; }
                else if (Index == 1) { thislevelname = AllGameText.ResumeTower+Player.RiskyTowerFlagPosition; }
            }

            return thislevelname;
        }

        public void OLDMETHOD()
        {
            ScrollerActive = true;

            int ActiveLevelsCount = 0;
            // Counts entries above -1 anywhere in the array but then builds buttons from indices 0
            // to count - 1, so it lines up only when the available levels sit at the front.
            for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++)
            {
                if (localplayer.CurentlyAvailableLevels[i] > -1)
                {
                    ActiveLevelsCount++;
                }
            }

            if (tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1 || TutoialForItemsActive == true)
            {
                ActiveLevelsCount = 1;
            }
            for (int i = 0; i < ActiveLevelsCount; i++)
            {
                // Uses 0.1-height spacing, 0.75 of the width and smaller scales than
                // SetUpQuestButtons. Each button takes its level index straight from
                // CurentlyAvailableLevels and its name from GetButtonString.
                FramedButton framedbutton = new FramedButton(ButtonResult.StartLevel, new Vector2(ReferenceScreenRes.X * 0.75f, ReferenceScreenRes.Y * 0.2f + ReferenceScreenRes.Y * (0.1f * i * ScreenRatioUpwardsMultiplier.Y)),
                    false, 0, 1f, true, localplayer.CurentlyAvailableLevels[i], false, true, false, true, localplayer);
                framedbutton.GetButtonString(localplayer);
                framedbutton.DrawRect = new Rectangle(264, 992, 72, 16);
                framedbutton.SetDrawOriginToCentre();
                framedbutton.scale = 4f;
                framedbutton.ButtonText.scale = 3f;
                framedbutton.EaseInSpeed = 0.9f;
                framedbutton.EaseOutSpeed = 0.8f;
                framedbutton.CanClick = true;

                #region Replace Level Name With Tutorial String When Tutorial Mode is on
                if (tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1)
                {
                    framedbutton.ButtonName = AllGameText.MenuTutorial_LevelNameItemGifting;
                    framedbutton.enabled = true;
                }
                #endregion

                submenubuttons.Add(framedbutton);
            }

            submenuscroller.SetNewScrollWindow(new Rectangle((int)(ReferenceScreenRes.X * 0.5f), 20, (int)ReferenceScreenRes.X, (int)(ReferenceScreenRes.Y * 0.77f)));
            LerpSubMenuOffScreen(false, false, true, false);

            bool PreviousAreaButtonIsLocked = false;

            foreach (FramedButton button in submenubuttons)
            {
                if (PreviousAreaButtonIsLocked == true)
                {
                    button.SetDisabled(true, AllGameText.CreateQuestBtn_Locked);
                }


                // Here a gate-unlocked special button also locks every button after it, not just a
                // locked one. There is no trailing-lock disabling, scroll correction or percent
                // array as in SetUpQuestButtons.
                if (button.buttonresult == ButtonResult.StartLevel_SpecialLocked || button.buttonresult == ButtonResult.StartLevel_Special_GateUnlocked)
                {
                    PreviousAreaButtonIsLocked = true;
                }
            }
            SetUpCrownArray();
        }

        /// <summary>
        /// This is a very important method, it sets up EVERYTHING to do with the hero customization screen:
        /// //sets up the GameObjects which hold the dice at the bottom
        /// 
        /// //as well as the character
        /// 
        /// //as well as the upgrade buttons...
        /// 
        /// </summary>
        /// <param name="HeroIndex"></param>
        public void PressedCustomize(int HeroIndex)
        {
            // Both flags are set first, and the dice HUD offset is snapped to its zero target so
            // that it appears without sliding.
            HeroCustomizationActive = true;
            HeroSelectedAndTransitionComplete = true;

            #region Hero Constants

            DiceHudTargetOffset = Vector2.Zero;
          
            DiceHudOffset = DiceHudTargetOffset;
            HeroSelectedForCustomizationRatherThanMonster = true;
            // Two new monster controllers replace any left from a previous customization.
            monstercustomizationControler = new MonsterCustomizationController[2];
            monstercustomizationControler[0] = new MonsterCustomizationController();
            monstercustomizationControler[1] = new MonsterCustomizationController();

            #endregion

            LerpSubMenuOffScreen(false, true, false, false);

            #region GameObjects Setup

            GameobjectsForTextAlpha = new GameObject[3];
            GameobjectsForTextAlpha[0] = new GameObject();
            GameobjectsForTextAlpha[1] = new GameObject();
            GameobjectsForTextAlpha[2] = new GameObject();

            BlandCharacter = new GameObject();
            BlandCharacter.DrawtoRectangle = true;
            BlandCharacter.SetAllColours(1f, 1f, 1f);

            // An 18 by 18 sprite region at scale 4 draws 72 pixels square, centred at (607, 530).
            BlandCharacter.DrawRect = new Rectangle(648, 990, 18, 18);
            BlandCharacter.scale = 4f;

            BlandCharacter.vLocation = new Vector2(607f, 530f);
            BlandCharacter.SetDrawOriginToCentre();

            MiniDiceFrame = new GameObject();
            MiniDiceFrame.DrawtoRectangle = true;
            MiniDiceFrame.SetAllColours(0f, 0f, 0f);

            MiniDiceFrame.DrawRect = new Rectangle(71, 203, 39, 39);
            MiniDiceFrame.scale = 2f;
            MiniDiceFrame.SetDrawOriginToCentre();

            MiniDiceSwapTextBox = new GameObject();
            MiniDiceSwapTextBox.DrawtoRectangle = true;
            MiniDiceSwapTextBox.SetAllColours(0f, 0f, 0f);

            MiniDiceSwapTextBox.DrawRect = new Rectangle(41, 384, 251, 55);
            MiniDiceSwapTextBox.scale = 2f;
            MiniDiceSwapTextBox.SetDrawOriginToCentre();
            // The swap text box's origin X is set to its own 251-pixel width plus the frame's
            // origin X, which sets where the box sits relative to the dice frame. Its Y comes from
            // a class field.
            MiniDiceSwapTextBox.DrawOrigin.X = MiniDiceSwapTextBox.DrawRect.Width + MiniDiceFrame.DrawOrigin.X;
            MiniDiceSwapTextBox.DrawOrigin.Y = IdentifierUncutDice_Pack_hardcoded_price1;
            #region Set Up Coins
            // A new list of 200 coins is built on every call, each created with 400.
            coins = new List<Coins>();
            for (int i = 0; i < 200; i++)
            {
                Coins addcoin = new Coins(400);
                coins.Add(addcoin);
            }
            #endregion

            #endregion

            HeroLocationandScaleLerpTimer = 0f;

            // Holds the last hero flagged Selected before this call, or -1 if none is flagged.
            int selectedheroindex = -1;
            //get index of selected hero
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].Selected == true)
                {
                    selectedheroindex = i;
                }
            }

            // All Selected flags are cleared, and only HeroIndex is set again. An out-of-range
            // HeroIndex leaves no hero selected and skips the dice and button set-up, but the HUD
            // calls after the loop still run.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                localplayer.heroes[i].Selected = false;
                if (i == HeroIndex)
                {
                    if (i != selectedheroindex)
                    {
                        // Full selection alpha is applied only when the chosen hero was not the
                        // one already selected.
                        localplayer.heroes[i].MenuSelectionAlpha = 1f;
                    }
                    SetMenuHero_ScaleAndOffset(false, true, UpgradeBtnResult.none, false, i, true);

                    localplayer.heroes[i].Selected = true;

                    // The menu dice always get four slots. The hero's active dice fill the leading
                    // slots and the rest are Locked, so three active dice give [d0, d1, d2,
                    // Locked]. Any active dice past the fourth are left out.
                    DiceType[] DicetypeNeededtoMakeDicearray = new DiceType[4];
                    for (int j = 0; j < DicetypeNeededtoMakeDicearray.Length; j++)
                    {
                        if (j < localplayer.heroes[i].battledata.ActiveDiceList.Length)
                        {
                            DicetypeNeededtoMakeDicearray[j] = localplayer.heroes[i].battledata.ActiveDiceList[j];
                        }
                        else
                        {
                            DicetypeNeededtoMakeDicearray[j] = DiceType.Locked;
                        }
                    }
                  
                    CreateDiceForGameandMenu(DicetypeNeededtoMakeDicearray, 1, 6, true, ref Gamedice, Rnd, localplayer.heroes[i].battledata.ElementType);
                    // Gamedice is filled by the ref call above and then replaced with one new die
                    // per active dice type. Each die is raised by HeroCustomizationDiceHudOffset.
                    Gamedice = new Dice[localplayer.heroes[i].battledata.ActiveDiceList.Length];

                    for (int j = 0; j < Gamedice.Length; j++)
                    {
                        Gamedice[j] = new Dice(Rnd, 1, 6, localplayer.heroes[i].battledata.ActiveDiceList[j], localplayer.heroes[i].battledata.ElementType);
                        Gamedice[j].vLocation.Y -= HeroCustomizationDiceHudOffset;
                    }

                    // Slot count and unlocked slots come from SelectedLocalPlayerID, not i.
                    // DoButtonAction sets that index to HeroIndex before calling, so the two match
                    // on that path.
                    menumonsterslots = new Menu_MonsterSlots[localplayer.heroes[SelectedLocalPlayerID].MaximimumMonsterSlots];
                    for (int j = 0; j < menumonsterslots.Length; j++)
                    {
                        menumonsterslots[j] = new Menu_MonsterSlots(menumonsterslots.Length, j,
                            localplayer.heroes[SelectedLocalPlayerID].MonsterSlotsUnlocked);
                    }

                    #region TutorialMode

                    // In the items tutorial, only the Items button exists. Otherwise four buttons
                    // are built, two of them placed off to the left of the screen.
                    if (TutoialForItemsActive == true)
                    {
                        upgradebuttons = new UpgradeButton[1];
                        upgradebuttons[0] = new UpgradeButton(new Vector2(488, 535), UpgradeBtnResult.Items, false, true, localplayer);
                        upgradebuttons[0].VectorScale = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, IdentifierUncutDice_Pack_hardcoded_price3);
                    }
                    else
                    {
                        #region HeroCustomizationReplaceButtons
                        upgradebuttons = new UpgradeButton[4];
                        upgradebuttons[0] = new UpgradeButton(new Vector2(-(ReferenceScreenRes.X * 0.5f), 177f), UpgradeBtnResult.UpgradeHealth, true, false, localplayer);
                        upgradebuttons[0].VectorScale = new Vector2(230, 50);
                        upgradebuttons[1] = new UpgradeButton(new Vector2(606, 535), UpgradeBtnResult.CustomizeAppearence, false, true, localplayer);
                        upgradebuttons[1].VectorScale = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, IdentifierUncutDice_Pack_hardcoded_price3);

                        upgradebuttons[2] = new UpgradeButton(new Vector2(488, 535), UpgradeBtnResult.Items, false, true, localplayer);
                        upgradebuttons[2].VectorScale = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, IdentifierUncutDice_Pack_hardcoded_price3);

                        upgradebuttons[3] = new UpgradeButton(new Vector2(ReferenceScreenRes.X * -1.24f, 182f), UpgradeBtnResult.SpendMoneyOnHealth, true, false, localplayer);
                        upgradebuttons[3].VectorScale = new Vector2(IdentifierUncutDice_Pack_hardcoded_price4, 50);
                        #endregion
                    }

                    #endregion
                }
            }

            // The customization HUD and dice-roll HUD colours are set once after the loop,
            // whichever hero was built.
            SetCustomizationHUD(true, false, false);

            DiceRollingHUD.SetDiceRollingHUDClr(true, true);
        }

    
        /// <summary>
        /// Rebuilds which entries of CustomDiceListForSelectedCharacter are already in use by the
        /// selected hero, or by the selected pet monster when a monster is being customized.
        /// </summary>
        public void SetUpCustomizableDiceList()
        {

            #region Set the custom dice list for the selected hero illuminate 

            // All marks are cleared first so that a previous character's choices do not carry
            // over.
            for (int i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
            {
               CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList = false;
            }

            if (HeroSelectedForCustomizationRatherThanMonster == true)
            {
                //Set it to the hero's dice list
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length; i++)
                {
                    // Dice in the first NumberOfDiceLocked positions are fixed to the character
                    // and never claim a list entry.
                    if (i >= localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter)
                    {
                        #region Check that the dice is not already in the list

                        // Each active die marks only the first unmarked list entry of the same
                        // type, so duplicates claim separate entries. With active [A, B, B], one
                        // locked die and list [B, A, B, B], the two B dice mark entries 0 and 2,
                        // and A marks nothing. A die with no free match marks nothing.
                        bool HasJustAssigned = false;
                        for (int j = 0; j < CustomDiceListForSelectedCharacter.Length; j++)
                        {
                            if (HasJustAssigned == false)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[i] == CustomDiceListForSelectedCharacter[j].dicetype)
                                {
                                    if (CustomDiceListForSelectedCharacter[j].AlreadyAssignedToActiveDiceList == false)
                                    {
                                        HasJustAssigned = true;
                                        CustomDiceListForSelectedCharacter[j].AlreadyAssignedToActiveDiceList = true;
                                    }
                                }
                            }
                        }

                        #endregion
                    }
                }
            }
            else
            {
                // Same matching as the hero branch, using the pet monster chosen by
                // CharacterSelect.SelectedPetMonsterControllerID on the selected hero.
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList.Length; i++)
                {
                    if (i >= localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter)
                    {
                        #region Check that the dice is not already in the list

                        bool HasJustAssigned = false;
                        for (int j = 0; j < CustomDiceListForSelectedCharacter.Length; j++)
                        {
                            if (HasJustAssigned == false)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[i] == CustomDiceListForSelectedCharacter[j].dicetype)
                                {
                                    if (CustomDiceListForSelectedCharacter[j].AlreadyAssignedToActiveDiceList == false)
                                    {
                                        HasJustAssigned = true;
                                        CustomDiceListForSelectedCharacter[j].AlreadyAssignedToActiveDiceList = true;
                                    }
                                }
                            }
                        }

                        #endregion
                    }
                }
            }
            #endregion
        }

        #endregion
    }
}
