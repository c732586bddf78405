/*
 * Drives the main menu's bottom mode buttons, scrolling sub-menu buttons and the sequence of
 * guided menu tutorials, all on shared Game1 state. CheckMenuTutorial picks at most one tutorial
 * to start and sets tutorialmode, then SetUpMenuTutorial builds it. Each frame UpdateMenuTutorial
 * advances the tutorial and may swallow input, and DrawMenuTutorial draws it. UpdateMenuButtons
 * routes taps to DoButtonAction and, when menustate differs from NextMenuState, calls
 * TransitionOnButtons to commit the new state and build that page's buttons. The Disable and
 * Reenable helpers lock and unlock menu input while a tutorial runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Every start check below requires MenuTutorialCounter == 0, and every start raises it to
        /// 1. So at most one tutorial starts here until the counter is reset elsewhere. The one
        /// exception is the assign-dice follow-up, which has no counter check.
        /// </summary>
        public void CheckMenuTutorial()
        {
            // No tutorial can begin on the title, options or quit screens.
            if (menustate == MenuState.TitleScreen
                || menustate == MenuState.Options
                || menustate == MenuState.PlayerQuitGame)
            {
                return;
            }
            // When the menu was reached through the results shortcut, no tutorial starts during
            // this call.
            if(ForcedStateCameFromResultsShortCut == true)
            {
                return;
            }
            // On the first menu set-up before any level has been played, every bottom button is
            // disabled and hidden. Raising the counter also blocks every tutorial check below, so
            // nothing else starts on that pass.
            if (
                Player.LevelsPlayed == 0
                && gamestate == GameState.MenuSetUp
                && MenuTutorialCounter == 0)
            {
                // framedbuttons may still be null before SetUpModeButtons has run, so the hide
                // step is skipped then.
                if (framedbuttons != null)
                {
                    foreach (FramedButton btn in framedbuttons)
                    {
                        btn.SetDisabled();
                        // The alpha is set on both the frame and its text, so the whole button
                        // vanishes rather than only its background.
                        btn.SetAlpha(false, 0, 0, 0);
                        btn.ButtonText.SetAlpha(false, 0, 0, 0);
                    }
                }
                MenuTutorialCounter += 1;
            }

            // The town-reveal tutorial starts only from the quest view (not the map), when no
            // tutorial is active and no forced customization mode is pending. Otherwise the
            // assign-monster tutorial is considered as the alternative.
            if (TutorialArrayConverter.isAboutToStartTownRevealTutorial(this) == true 
                && WorldMap.ViewingMapNotQuests == false
                && tutorialmode == ActiveTutorialMode.None
                && MenuTutorialCounter == 0
                && forcemenustatetoThis == CustomizationMode.None)
            {
                if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                {
                    if (MenuTutorialCounter == 0)
                    {
                        // submenubuttons being non-null is used as the sign that the menu page has
                        // been built. Tutorial set-up is deferred until then.
                        if (submenubuttons != null)
                        {
                            {
                                tutorialmode = ActiveTutorialMode.Menu_TownRevealGoBackToMap;
                                SetUpMenuTutorial();
                                // Unlike most branches below, the counter is raised after set-up
                                // here rather than before.
                                MenuTutorialCounter += 1;
                            }
                        }

                    }
                }
            }
            else
                if (TutorialArrayConverter.IsAboutToShowAssignMonsterTutorialInMenu() == true)
                {
                    if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                    {
                        if (MenuTutorialCounter == 0)
                        {
                            // The mode check keeps the tutorial from restarting while it is
                            // already at its tap-the-pen step.
                            if (submenubuttons != null && tutorialmode != ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
                            {
                                // Scans the selected hero's party slots: any entry above -1 counts
                                // as a filled slot. The tutorial starts only when every slot is
                                // -1, e.g. {-1,-1,-1} starts it while {-1,2,-1} does not.
                                bool PlayerSomeThinginMonsterPen = false;
                                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                                    {
                                        PlayerSomeThinginMonsterPen = true;
                                    }
                                }

                                if (PlayerSomeThinginMonsterPen == false)
                                {
                                    tutorialmode = ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap;
                                    MenuTutorialCounter += 1;
                                    SetUpMenuTutorial();
                                }
                                if(ForcedStateCameFromResultsShortCut == true)
                                {
                                    menustatusbar.LerpStatusBarOffScreen(true);
                                }
                            }
                        }
                    }
                }

            // The eco-house reveal is skipped while a forced customization mode is pending, like
            // the town reveal above.
            if (TutorialArrayConverter.IsAboutToStartEcoTutorialInMenu() == true
                && forcemenustatetoThis == CustomizationMode.None)
            {
                if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                {
                    if (MenuTutorialCounter == 0)
                    {
                        if (submenubuttons != null)
                        {
                            tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap;
                            SetUpMenuTutorial();
                            MenuTutorialCounter += 1;
                        }
                    }
                }
            }

            if (TutorialArrayConverter.IsAboutToStartDiceBuilderMenuTutorial() == true)
            {
                if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                {
                    if (MenuTutorialCounter == 0)
                    {
                        if (submenubuttons != null)
                        {
                            // If a cut scene just ended, the flag makes the build-dice tutorial
                            // zoom back out to the map when it completes.
                            if(CutSceneWasJustActive == true)
                            {
                                WillZoonOutToMapAfterThisTutorialIsComplete = true;
                            }
                            tutorialmode = ActiveTutorialMode.MenuBuildDice01;
                            MenuTutorialCounter += 1;
                            SetUpMenuTutorial();
                        }
                    }
                }
            }
            // A one-shot hand-off: the flag is cleared here and the assign-dice step is set up on
            // the next menu check after the build screen closes. This runs regardless of game
            // state or counter.
            if (WaitingForBuildScreenToExitToActivateAssignDiceTutorial == true)
            {
                WaitingForBuildScreenToExitToActivateAssignDiceTutorial = false;
                tutorialmode = ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce;
                SetUpMenuTutorial();
            }

            if (TutorialArrayConverter.IsAboutToStartCaptureDiceMenuTutorial() == true)
            {
                if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                {
                    if (MenuTutorialCounter == 0)
                    {
                        // The capture-dice tutorial also needs the quest view, not the map, to be
                        // showing.
                        if (submenubuttons != null && WorldMap.ViewingMapNotQuests == false)
                        {
                            tutorialmode = ActiveTutorialMode.Menu_CaptureDice01_TapHero;
                            MenuTutorialCounter += 1;
                            SetUpMenuTutorial();
                        }
                    }
                }
            }
            if (TutorialArrayConverter.isAboutToStartDiceSmashingMenuTutorial() == true)
            {
                if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                {
                    if (MenuTutorialCounter == 0)
                    {
                        if (submenubuttons != null)
                        {
                            tutorialmode = ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory;
                            MenuTutorialCounter += 1;
                            SetUpMenuTutorial();
                        }
                    }
                }
            }
            // The items check is stored in a local before acting, but it follows the same
            // game-state, counter and submenu guard as the other starts.
            bool ItemsTutorialQueued = false;
            if(TutorialArrayConverter.IsAboutToStartMenuItemsTutorial()==true)
            {
                ItemsTutorialQueued = true;
            }
            if (ItemsTutorialQueued == true)
            {
                if (gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
                {
                    if (MenuTutorialCounter == 0)
                    {
                        if (submenubuttons != null)
                        {   
                            tutorialmode = ActiveTutorialMode.Menu_Items01_TapANyCharacter;
                            MenuTutorialCounter += 1;
                            SetUpMenuTutorial();
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Clears the shared tutorial state, then runs the set-up for every menu tutorial in a
        /// fixed order. Callers set tutorialmode first, so the set-up routines can read the chosen
        /// mode.
        /// </summary>
        private void SetUpMenuTutorial()
        {
            ResetTutorialVariables();
            SetUpMapRevealTutorial();
            SetUpMonsterAssignTutorialViaTownView();
            SetUpEcoHouseRevealTutorial ();
            SetUpDiceBuildingTutorial();
            SetUpCaptureDiceTutorial();
            SetUpDiceSmasherTutorial();
            SetUpAssignItemsTutorial();
        }
        /// <summary>
        /// Undoes DisableAllTheShitOnTheMenu after a tutorial, after first reapplying the feature
        /// enable rules. Only the first three sub-menu buttons are re-enabled here, while every
        /// bottom button is.
        /// </summary>
        public void ReenableAllThsSHitOnTheMenu(Player localplayer)
        {
            EnableAndDisableFeratures();
            if (submenubuttons != null)
            {
                int i = 0;
                foreach (FramedButton framedbtn in submenubuttons)
                {
                    // i counts buttons in list order, so indexes 0, 1 and 2 are enabled and any
                    // later buttons keep their current state.
                    if (i <= 2)
                    {
                        framedbtn.SetEnabled();
                    }
                    i++;
                }
            }
            if (framedbuttons != null)
            {
                foreach (FramedButton framedbtn in framedbuttons)
                {
                    framedbtn.SetEnabled();
                }
            }



            Feature_MenuStatusBarFullyDisabled = false;
            ScreenFadeForceDrawAlphaForMenuTutorials = 0;
            // Starts at index 1, so icon 0 keeps whatever tap state it already had.
            for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
            {
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
            }
            if (WorldMap.BackToMapButton != null)
            {
                WorldMap.BackToMapButton.SetEnabled();
            }


            ScreenFadeForceDrawAlphaForMenuTutorials = 0;
            feature_KongButtonDisabled = false;
        }
        /// <summary>
        /// Locks the menu for a tutorial step by disabling all sub-menu and bottom buttons, the
        /// status bar, the map back button and the Kong button. It also dims the screen.
        /// </summary>
        public void DisableAllTheShitOnTheMenu()
        {
            if (submenubuttons != null)
            {
                foreach (FramedButton framedbtn in submenubuttons)
                {
                    framedbtn.SetDisabled();
                }
            }
            if (framedbuttons != null)
            {
                {
                    foreach (FramedButton framedbtn in framedbuttons)
                    {
                        framedbtn.SetDisabled();
                    }
                }

            }
            Feature_MenuStatusBarFullyDisabled = true;
            // The fade is zeroed here but set to 0.3 at the end of the method, so 0.3 is the value
            // left after the call.
            ScreenFadeForceDrawAlphaForMenuTutorials = 0;
            CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
            if(WorldMap.BackToMapButton != null)
            {
                WorldMap.BackToMapButton.SetDisabled();
            }
            // 0.3 lies within the 0 to 0.8 range that UpdateMenuTutorial clamps the fade to.
            ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;

            feature_KongButtonDisabled = true;
        }

        /// <summary>
        /// Gives each tutorial step a fresh box and an empty arrow list, and turns off the swipe,
        /// the character and the fade. The box is shown by default and the timer is zeroed, so the
        /// box starts updating on the next frame.
        /// </summary>
        public void ResetTutorialVariables()
        {
            DrawFingerSwipe = false;
            
            DrawTutorialBox = true;
            DrawTutorialCharacter = false;
            TutorialTimer = 0;

            DrawTutorialArrow = false;
            tutorialarrows = new List<TutorialArrow>();
            tutorialbox = new TutorialBox();
            ScreenFadeForceDrawAlphaForMenuTutorials = 0;
        }
        /// <summary>
        /// Arrows animate only once the box paragraph has finished, so the pointer appears after
        /// the text. The box itself waits until TutorialTimer has counted down to zero or below.
        /// </summary>
        public void UpdateTutorialArrow_andParagraph()
        {
            // DrawTutorialArrow is tested first, so tutorialbox.paragraph is read only when arrows
            // are in use.
            if (DrawTutorialArrow == true && tutorialbox.paragraph.ParagraphIsComplete == true)
            {
                foreach (TutorialArrow tutorialarrow in tutorialarrows)
                {
                    tutorialarrow.UpdateTutorialArrow(DeltaTime);
                }
            }
            if (TutorialTimer <= 0&&tutorialbox != null)
            {
                tutorialbox.UpdateTutorialBox(DeltaTime);
            }
        }
        /// <summary>
        /// Each per-tutorial update receives the input flag by ref and can clear it when its step
        /// needs that frame's input. If no update clears it, EmptyInput_EachFrame discards the
        /// frame's input.
        /// </summary>
        public void UpdateMenuTutorial()
        {
            //Cheap Tactic for surpressing the screenswipe input, wont care if it goes wrong
            bool PlusOneAllInputsThisFrame = true;
            // This second flag is passed only to the capture-dice update and is not read again in
            // this method.
            bool minusOneAllInputsThisFrame = true;
            if (tutorialmode != ActiveTutorialMode.None)
            {

                // TutorialTimer is a delay in seconds of frame time: a value of 1.5 holds the
                // tutorial box for about 1.5 seconds before UpdateTutorialArrow_andParagraph
                // starts updating it.
                TutorialTimer -= DeltaTime;
                UpdateTutorialArrow_andParagraph();
                if (DrawTutorialCharacter == true && tutorialcharacter != null)
                {
                    tutorialcharacter.UpdateTutorialCharacter(DeltaTime);
                }
                if (DrawFingerSwipe == true && fingerswipeexample != null)
                {
                    fingerswipeexample.UpdateMenuTutorialFingerSwipeExample(DeltaTime);
                }
                UpdateMenuTutorialTownReveal(ref PlusOneAllInputsThisFrame, localplayer);
                UpdateAssignMonsterTutorial_ViaTown(ref PlusOneAllInputsThisFrame);
                UpdateRevealEcoHouseTutorial(ref PlusOneAllInputsThisFrame);
                UpdateBuildDIceTutorial(ref PlusOneAllInputsThisFrame);
                UpdateBuldCapturDiceTutorial(ref PlusOneAllInputsThisFrame, ref minusOneAllInputsThisFrame);
                UpdateDiceSmashingTutorial(ref PlusOneAllInputsThisFrame);
                UpdateItemsSelection(ref PlusOneAllInputsThisFrame);

                if (PlusOneAllInputsThisFrame == true)
                {
                    EmptyInput_EachFrame();
                }

                // Any alpha the updates set is limited to 0 to 0.8, so the dimming fade never
                // fully hides the menu.
                ScreenFadeForceDrawAlphaForMenuTutorials = MathHelper.Clamp(ScreenFadeForceDrawAlphaForMenuTutorials, 0, 0.8f);
            }
        }
        /// <summary>
        /// The tutorial step is recorded in metrics first. Then each tutorial's deactivate routine
        /// runs, and any of them can clear the flag to keep tutorialmode as it is. The mode returns
        /// to None only if none objected.
        /// </summary>
        public void DeactivateMenuTutorial()
        {
            bool SafeToKillTutorial = true;
            Metrics.tutorialstep.SetTutorial(localplayer);
            DeactivateGoToTownTutorial(ref SafeToKillTutorial);
            DeactivateAssignMonsterTutorial_ViaTown(ref SafeToKillTutorial);
            DeactivateEcoHouseTutorial(ref SafeToKillTutorial);
            DeactivateBuildDiceTutorial(ref SafeToKillTutorial);
            DeactivateCaptureDice(ref SafeToKillTutorial);
            DeactivateSmashDice(ref SafeToKillTutorial,localplayer);
            DeactivateAssignItemsTutorial(ref SafeToKillTutorial);
            if (SafeToKillTutorial == true)
            {
                tutorialmode = ActiveTutorialMode.None;
            }

        }
        /// <summary>
        /// Draw order sets the layering. The dimming fade goes down first, then the tutorial box,
        /// then selected menu elements redrawn on top of the fade, and finally the swipe example
        /// and the tutorial character.
        /// </summary>
        public void DrawMenuTutorial()
        {
            if (ScreenFadeForceDrawAlphaForMenuTutorials > 0 && tutorialmode != ActiveTutorialMode.None)
            {
                ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, ScreenFadeForceDrawAlphaForMenuTutorials);
            }
            // The Menu_AssignDice3 step skips the shared tutorial box drawing.
            if (tutorialmode != ActiveTutorialMode.Menu_AssignDice3)
            {
                DrawTutorial(true);
            }
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
            {
                // The icon at index 1 is redrawn with the same lateral offset as the character
                // select menu, so it lines up with the copy under the fade.
                Vector2 VerticalAndHorizontalMenuOffset = new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0);
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[1].DrawCharacterSelectIcon(pointspritebatchtoplayer, SpriteSheet, VerticalAndHorizontalMenuOffset, GameFont, localplayer, SelectedLocalPlayerID);
            }
            DrawDiceSmashTutorial();
            DrawCaptureDiceTutorial();


            //DRAW TUTORIAL FOR REVEAL TOWN BUTON
            if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap || tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
            {
                // These steps point at the back-to-map button, so the button is drawn again above
                // the fade for the player to tap.
                WorldMap.BackToMapButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
            }
            else
                if (tutorialmode == ActiveTutorialMode.Menu_TownRevealClickToTown || tutorialmode == ActiveTutorialMode.Menu_AssignMonster02_GoToTown)
                {
                    // These steps point at the town entry in the horizontal scroller, so that
                    // scroller is redrawn above the fade.
                    WorldMap.horizontalmanager.DrawHorizontalScrollManager(pointspritebatchtoplayer, HUDSheet, WorldMap.ViewingMapNotQuests, GameFont);
                }
            #region DRAW

            if (tutorialmode != ActiveTutorialMode.None)
            {
                if (DrawFingerSwipe == true)
                {
                    fingerswipeexample.DrawMenuTutorialFingerSwipeExample(pointspritebatchtoplayer, SpriteSheet);
                }

                if (DrawTutorialCharacter == true)
                {
                    tutorialcharacter.DrawTutorialCharacter(pointspritebatchtoplayer, SpriteSheet);
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the bottom mode bar at 90% of the reference screen height. Before any level in
        /// area 0 is completed, with at most one unlocked, it holds only Quests and Options.
        /// Otherwise it holds Quests, Monsters, Options and More, at x = 0.13, 0.33, 0.53 and 0.73
        /// of the width.
        /// </summary>
        public void SetUpModeButtons()
        {
            framedbuttons = new List<FramedButton>();
            FramedButton StandardButton = new FramedButton(ButtonResult.Quests, new Vector2(ReferenceScreenRes.X*0.13f, ReferenceScreenRes.Y * 0.9f), true, 0, 1f, true, 0, true, false,false,true, localplayer);
            framedbuttons.Add(StandardButton);

            // Example: 0 completed and 1 unlocked in area 0 gives the two-button bar; 0 completed
            // and 2 unlocked gives the full four.
            if (PrilaTro.Player.CompletedLevelsPerArea[0] == 0 && Player.UnlockedLevelsPerArea[0]<=1)
            {
                StandardButton = new FramedButton(ButtonResult.Options, new Vector2(ReferenceScreenRes.X * 0.33f, ReferenceScreenRes.Y * 0.9f), true, 0, 1f, true, 0, true, false, false, true, localplayer);
                framedbuttons.Add(StandardButton);
            }
            else
            {
                StandardButton = new FramedButton(ButtonResult.Monsters, new Vector2(ReferenceScreenRes.X * 0.33f, ReferenceScreenRes.Y * 0.9f), true, 0, 1f, true, 0, true, false, false, true, localplayer);
                framedbuttons.Add(StandardButton);
                StandardButton = new FramedButton(ButtonResult.Options, new Vector2(ReferenceScreenRes.X * 0.53f, ReferenceScreenRes.Y * 0.9f), true, 0, 1f, true, 0, true, false, false, true, localplayer);
                framedbuttons.Add(StandardButton);
                StandardButton = new FramedButton(ButtonResult.More, new Vector2(ReferenceScreenRes.X * 0.73f, ReferenceScreenRes.Y * 0.9f), false, 0, 1f, true, 0, true, false, false, true, localplayer);
                framedbuttons.Add(StandardButton);
            }
            foreach (FramedButton framedbtn in framedbuttons)
            {
                // Scale and draw rectangle width are overwritten after construction, so the
                // constructor's scale argument of 1 does not decide the final size.
                framedbtn.scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
                framedbtn.DrawRect.Width = 30;

            }
            // The bar always opens with Quests selected.
            ToggleAllOffExceptThis(ButtonResult.Quests);

            // The world-map heading is not shown when the menu is about to go to Options.
            if (NextMenuState != MenuState.Options)
            {
                ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
            }
        }
        /// <summary>
        /// Creates the crown and tick sprites from fixed sprite sheet rectangles, then parks the
        /// menu in SetUpScreen. Only option 0 builds the mode bar, switches to Quests and creates
        /// the sub-menu scroller. Any other value leaves framedbuttons as an empty list and the
        /// state at SetUpScreen.
        /// </summary>
        public void SetUpMenuButtons(int Main_Heroes_Monsters_Option)
        {
            GreyCrown = new GameObject();
            GreyCrown.DrawtoRectangle = true;
            GreyCrown.DrawRect = new Rectangle(477, 253, 13, 6);
            GreyCrown.SetDrawOriginToCentre();
            GreyCrown.scale = 1;
            GreyCrown.SetAllColours(1, 1, 1);
            // The grey crown and grey tick get alpha settings; the gold crown keeps its defaults.
            GreyCrown.SetAlpha(false, 0, 5, 0.5f);

            GoldCrown = new GameObject();
            GoldCrown.DrawtoRectangle = true;
            GoldCrown.DrawRect = new Rectangle(477, 260, 13, 6);
            GoldCrown.SetDrawOriginToCentre();
            GoldCrown.scale = 2;
            GoldCrown.SetAllColours(0.8f, 0.7f, 0);

            GreyTick = new GameObject();
            GreyTick.DrawtoRectangle = true;
            GreyTick.DrawRect = new Rectangle(96, 688, 16, 16);
            GreyTick.SetDrawOriginToCentre();
            GreyTick.scale = 2;
            GreyTick.SetAllColours(0.3f, 0.3f, 0.3f);
            GreyTick.SetAlpha(false, 0, 0.5f, 0.5f);

            LerpSubMenuOffScreen(false, false, true);
            menustate = MenuState.SetUpScreen;
            // Setting both the current and next state keeps UpdateMenuButtons from starting a
            // transition during set-up.
            NextMenuState = MenuState.SetUpScreen;

            framedbuttons = new List<FramedButton>();
            if (Main_Heroes_Monsters_Option == 0)
            {
                // The unlock percentages are calculated before the mode bar is built.
                CharactersUnlockedCalculator.CreatePercentArray(localplayer);

                SetUpModeButtons();

                menustate = MenuState.Quests;
                NextMenuState = MenuState.Quests;
                ToggleAllOffExceptThis(ButtonResult.Quests);


                submenuscroller = new FramedButtonScroller();
                submenuscroller.SetNewScrollWindow(new Rectangle((int)(ReferenceScreenRes.X * 0.5f), 20, (int)(ReferenceScreenRes.X), (int)(ReferenceScreenRes.Y * 0.77f)));
                // The sub-menu is moved off screen again after the new scroller exists.
                LerpSubMenuOffScreen(false, false, true);
            }
        }
        /// <summary>
        /// The fade starts first; the hunting grounds set-up state is entered through
        /// nextgamestate, with a fresh manager ready for it.
        /// </summary>
        public void TransitionToHuntingGrounds()
        {
            screenfade.BeginFade(true);
            nextgamestate = GameState.HuntingGroundsSetUp;
            huntinggroundsmanager = new HuntingGroundsManager();
        }

        /// <summary>
        /// Replaces the sub-menu list and scroller on every call. 0 builds quest buttons, 1 builds
        /// hero rows, and 2 builds the single convert-monsters button. Any other value, such as the
        /// 3 used for Options, leaves both empty with scrolling off.
        /// </summary>
        public void setupsubmenubuttons(int quests_heroes_Monsters)
        {
            ScrollerActive = false;
            submenubuttons = new List<FramedButton>();
            submenuscroller = new FramedButtonScroller();
            if (quests_heroes_Monsters == 0)
            {
                SetUpQuestButtons();
            }
            else
                if (quests_heroes_Monsters == 1)//Heroes
                {
                    ScrollerActive = true;
                    int HeroIndex = 1;
                    int HeroIndexNoEggs = 0;
                    // Two buttons per hero: even i is the hero-select row and odd i is the
                    // customize row for the same hero. Trace: i=0 gets HeroIndex 0 and raises
                    // HeroIndexNoEggs to 1; i=1 gets HeroIndexNoEggs-1 = 0; i=2 gets 1.
                    for (int i = 0; i < TotalNumberOfHeroes*2; i++)
                    {
                        // Rows are stacked from 10% of screen height, with a step of 7% times the
                        // vertical ratio multiplier. HeroIndex starts at 1, so the first row sits
                        // one step below that top.
                        FramedButton StandardButton = new FramedButton(ButtonResult.HeroSelect, new Vector2(ReferenceScreenRes.X * 0.75f, ReferenceScreenRes.Y * 0.1f + ReferenceScreenRes.Y * (0.07f * HeroIndex*ScreenRatioUpwardsMultiplier.Y)), false, 0, 1f, true, i + 1, false, true, false, true, localplayer);
                        StandardButton.ButtonText.scale = 3;
                        if (i % 2 == 1)
                        {
                            StandardButton.ButtonText.scale = 2.5f;
                            StandardButton.HeroIndex = HeroIndexNoEggs-1;
                            StandardButton.buttonresult = ButtonResult.CustomizeCharacter;
                        }
                        else
                        {
                            StandardButton.HeroIndex = HeroIndexNoEggs;
                            HeroIndexNoEggs += 1;
                        }
                        StandardButton.GetButtonString(localplayer);
                        StandardButton.DrawOrigin = new Vector2(200, 20);
                        StandardButton.DrawRect = new Rectangle(0, 880, 406, 48);
                        StandardButton.EaseInSpeed = 0.9f;
                        StandardButton.EaseOutSpeed = 0.8f;
                        submenubuttons.Add(StandardButton);
                        HeroIndex++;
                    }
                    submenuscroller.SetNewScrollWindow(new Rectangle((int)(ReferenceScreenRes.X * 0.5f), 20, (int)(ReferenceScreenRes.X), (int)(ReferenceScreenRes.Y * 0.77f)));
                    LerpSubMenuOffScreen(false);
                    // Fewer than 8 rows, that is fewer than four heroes, fit without scrolling, so
                    // the scroller is locked.
                    if (submenubuttons.Count < 8)
                    {
                        submenuscroller.LockScroller();
                    }

                }
                else if (quests_heroes_Monsters == 2)
                {
                    // It is placed at 1.75 screen heights, below the visible area, with its own
                    // ease speeds for moving in.
                    FramedButton StandardButton = new FramedButton(ButtonResult.ConvertMonsters, new Vector2(ReferenceScreenRes.X * 0.25f, ReferenceScreenRes.Y * 1.75f), false, 0, 1f, true, 0, true, false, false, true, localplayer);
                    StandardButton.GetButtonString(localplayer);
                    StandardButton.ButtonText.scale = 3;
                    StandardButton.EaseInSpeed = 0.3f;
                    StandardButton.EaseOutSpeed = 0.7f;
                    submenubuttons.Add(StandardButton);

                }
        }
        /// <summary>
        /// Rebuilds one marker per available level: 2 if every monster there has a value of 1 or
        /// more in MonstersSeenOrCaptured, 1 if none has -2, else 0. A level with no monsters gets
        /// 2.
        /// </summary>
        public void SetUpCrownArray()
        {
            int LevelsNew_AllMonsters_or_AllMonstersCaptured = 0;
            // Counts available levels as entries above -1.
            for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++)
            {
                if (localplayer.CurentlyAvailableLevels[i] > -1)
                {
                    LevelsNew_AllMonsters_or_AllMonstersCaptured++;
                }
            }
            Levels_new_AllMonstersSeen_AllMonstersCaptured = new int[LevelsNew_AllMonsters_or_AllMonstersCaptured];
            // Reads only the first count entries of CurentlyAvailableLevels, so available levels
            // are expected to come before any -1 entries.
            for (int i = 0; i < LevelsNew_AllMonsters_or_AllMonstersCaptured; i++)
            {
                bool AllMonstersAreNew = true;
                bool AllMonstersCaptured = true;
                for (int k = 0; k < MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]].Length; k++)
                {
                    if (localplayer.MonstersSeenOrCaptured[MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]][k]] == -2)
                    {
                        AllMonstersAreNew = false;
                    }
                    if (localplayer.MonstersSeenOrCaptured[MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]][k]] < 1)
                    {
                        AllMonstersCaptured = false;
                    }
                }
                // Capture is tested before newness. Example: values {1,3} give 2, {-1,0} give 1,
                // and {-2,1} give 0.
                if (AllMonstersCaptured)
                {
                    Levels_new_AllMonstersSeen_AllMonstersCaptured[i] = 2;
                }
                else
                    if (AllMonstersAreNew)
                {
                    Levels_new_AllMonstersSeen_AllMonstersCaptured[i] = 1;
                }
                else
                {
                    Levels_new_AllMonstersSeen_AllMonstersCaptured[i] = 0;
                }
            }
        }
        /// <summary>
        /// Runs every menu frame, in this order: back-button handling, the offset lerps, sub-menu
        /// scrolling, any pending state transition, then taps on the bottom bar and on the
        /// sub-menu.
        /// </summary>
        public void UpdateMenuButtons(Player localplayer)
        {
            // Back returns to Quests only from the top Monsters or Options page, and not while
            // viewing locations or the secondary options page. The press is cleared so nothing
            // else handles it again.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                if (menustate == MenuState.Monsters)
                {
                    if (monsterpedia.monsterpedialocation.ViewingLocations == false)
                    {
                        if (inOptionsOrMonstersPage == true)
                        {
                            DoButtonAction(ButtonResult.Quests, 0);
                            localplayer.playerinput.BackbuttonPressed = false;
                            PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }
                    }
                }
                else
                    if (menustate == MenuState.Options)
                {
                    if (viewingSecondaryOptionsPage == false)
                    {
                        if (inOptionsOrMonstersPage == true)
                        {
                            PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            DoButtonAction(ButtonResult.Quests, 0);
                            localplayer.playerinput.BackbuttonPressed = false;
                        }
                    }
                }
            }
            // Offsets are compared for exact equality, so the arrival work below runs only on the
            // frame the lerp reaches its target.
            if (Customization_VerticalOffsetTarget != Customization_VerticalOffset)
            {
                MathStuff.LerpVector(DeltaTime * 2, 0.6f, 0.6f, ref Customization_VerticalOffsetLerpTimer, Customization_VerticalOffsetTarget, ref Customization_VerticalOffset);
                if (Customization_VerticalOffsetTarget == Customization_VerticalOffset && Gamedice != null)
                {
                    // Arrival at exactly (0, 600) marks the HUD as fully lowered; the dice for the
                    // new selection are loaded only then.
                    if (Customization_VerticalOffset == new Vector2(0, 600))
                    {
                        if (AllowVerticalHUDToAutoReturn)
                        {
                            // A party-swap transition loads the chosen monster's dice.
                            // BondNewMonster uses the monster ID, and other overlays use the index
                            // in the pet list.
                            if (DiceLerpingToChangeDiceForMonsterInPartySelect == true)
                            {
                                if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
                                {
                                    SetMonsterDiceForMenu(MonsterID_SelectedInPartSwapViewer, false);
                                }
                                else
                                {
                                    SetMonsterDiceForMenu(MinsterIndex_FromPetMonsterList_SelectedinSwapViewer, false, true);
                                }
                                SetCustomizationHUD(true, false, false);
                                DiceLerpingToChangeDiceForMonsterInPartySelect = false;
                                ActiveMenuDice_Player_Monster_MonsterSelect = 2;
                            }
                            else
                            {
                                ActiveMenuDice_Player_Monster_MonsterSelect = 1;
                                SetMonsterDiceForMenu(0, true);
                                SetCustomizationHUD(true, false, false);

                                if (HeroSelectedForCustomizationRatherThanMonster == true)
                                {
                                    HeroSelectedAndTransitionComplete = true;
                                    // Copies the hero's active dice into Gamedice slot by slot and
                                    // rolls each one from 1 to 6, so Gamedice must hold at least
                                    // as many dice as ActiveDiceList.
                                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length; i++)
                                    {                                  
                                        Gamedice[i].dicetype = localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[i];
                                            Gamedice[i].SetUpRoll(Rnd, 1, 6);
                                    }
                                }
                                else
                                {
                                    HeroSelectedAndTransitionComplete = false;
                                    // Dice slot 8 is loaded once for each pet marked
                                    // SelectedForSwap.
                                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                                    {
                                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap == true)
                                        {
                                            SetMonsterDiceForMenu(8, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (ScrollerOffsetForTransitionsTarget != ScrollerOffsetForTransitions)
            {
                MathStuff.LerpVector(DeltaTime * 2, 0.6f, 0.6f, ref ScrollerOffsetForLerpTimer, ScrollerOffsetForTransitionsTarget, ref ScrollerOffsetForTransitions);
            }
            // The scroller drives the sub-menu only when no transition is pending. A drag of more
            // than 20 units in total since the drag began sets TouchTimeStamp to 3, and releasing
            // the drag resets that total.
            if (menustate == NextMenuState && ScrollerActive == true)
            {
                if (submenuscroller.UpdateScroller(submenubuttons, DragActive, DragVectorThisFrame) != 0)
                {
                    TotalDistanceMen8uDragged += DragVectorThisFrame.Y;
                    if (Math.Abs(TotalDistanceMen8uDragged) > 20)
                    {
                        TouchTimeStamp = 3;
                    }
                }
                if(DragActive == false)
                {
                    TotalDistanceMen8uDragged = 0;
                }
            }
            else
                if (submenubuttons != null)
            {
                foreach (FramedButton Framedbtn in submenubuttons)
                {
                    Framedbtn.UpdateButton(MultiTouchTapArray, DeltaTime);                  
                }
            }
            // Alloffscreen is always true here, so a pending state change is committed on the
            // first frame it appears.
            if (menustate != NextMenuState)
            {
                bool Alloffscreen = true;
              
                if (Alloffscreen == true)
                {
                    TransitionOnButtons();
                }
            }
            if (framedbuttons != null)
            {
                foreach (FramedButton Framedbtn in framedbuttons)
                {
                    // Bottom buttons receive the status bar offset, doubled, as a position shift.
                    Vector2 MenuStatusBarPosition = new Vector2(0, menustatusbar.Offset*2);
                    bool ButtonIsTapped = Framedbtn.UpdateButton(MultiTouchTapArray, DeltaTime, MenuStatusBarPosition);

                    if (ButtonIsTapped == true && menustate == NextMenuState)
                    {
                        // Taps are dropped while either zoom back to the map is in progress.
                        if (WorldMap.ForceZoomBackToMap||DiceBuilder.ZoomBackToMapFromBuildDice)
                        {
                            continue;
                        }
                        // Bottom buttons act only when the status bar is fully in place, at offset
                        // 0.
                        if (menustatusbar.Offset == 0)
                        {
                            PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                            DoButtonAction(Framedbtn.buttonresult, Framedbtn.LevelIndex);
                        }
                    }
                }
            }
            if (submenubuttons != null)
            {
                // Sub-menu buttons hit-test release taps mapped through the scroller rather than
                // raw touches.
                Vector2[] SCrollerTapArrayforButtons = submenuscroller.GetTapArrayForScroller(ReleaseTapArray);
                foreach (FramedButton Framedbtn in submenubuttons)
                {
                    // In the arena zone, the PVP level select set-up runs once for each sub-menu
                    // button, on every frame.
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Arena)
                    {
                        PVP_GameManager.SetUpPVPLevelSelect(DeltaTime, submenubuttons);
                    }

                    bool ButtonIsTapped = Framedbtn.UpdateButton(SCrollerTapArrayforButtons, DeltaTime, Vector2.Zero, true);


                    if (ButtonIsTapped == true && menustate == NextMenuState)
                    {
                        if (WorldMap.ForceZoomBackToMap || DiceBuilder.ZoomBackToMapFromBuildDice)
                        {
                            ButtonIsTapped = false;
                        }
                        // Actions wait until the transition offset is back to zero. The consumed
                        // taps are removed from ReleaseTapArray so later buttons in the loop
                        // cannot act on the same tap.
                        if (ButtonIsTapped == true && ScrollerOffsetForTransitions == Vector2.Zero)
                        {
                            submenuscroller.RemoveTapLocationsFromArray(ReleaseTapArray, SCrollerTapArrayforButtons);
                            DoButtonAction(Framedbtn.buttonresult, Framedbtn.LevelIndex);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Commits NextMenuState as menustate and builds the content for the page being entered.
        /// Quests rebuilds the crown array and resets the world map, Heroes and Monsters rebuild
        /// the sub-menu, and Options empties it through setupsubmenubuttons(3).
        /// </summary>
        public void TransitionOnButtons()
        {
            menustate = NextMenuState;
            SetCustomizationHUD(false);

            if (NextMenuState == MenuState.Quests)
            {
                // The crown markers are rebuilt each time Quests is entered, so they reflect the
                // latest captures.
                SetUpCrownArray();
                SetLogoLerp(true,false);
                worldmap.ResetForMenu(localplayer,partyportraits,this);

                ClearScreenColour.SetForQuests(scrollingbackgroundformenu);
                dailydungeon.ActivateDailyDungeonButton(true,localplayer);
            }


            else if (NextMenuState == MenuState.SelectHero)
            {
                menustatusbar.LerpStatusBarOffScreen(true);
                // Selecting a hero slides the status bar away and returns the bottom buttons to
                // their original positions.
                TransitionButtonsBakToOrigin(framedbuttons);

            }
            else if (NextMenuState == MenuState.Heroes)
            {
                setupsubmenubuttons(1);
                SetUpHeroesPage();

                ClearScreenColour.SetForHeroes();

                scrollingbackgroundformenu.SetColourMode(NextMenuState);
            }
            else if (NextMenuState == MenuState.Monsters)
            {
                setupsubmenubuttons(2);
                SetUpMonstersForMenu(0, true, false);

                ClearScreenColour.SetForMonsterpedia(scrollingbackgroundformenu);
                SetMonsterPediaPageButtons(true, false, true);

            }
            else if (NextMenuState == MenuState.HuntingGrounds)
            {
                scrollingbackgroundformenu.SetColourMode(NextMenuState);
            }
            else if (NextMenuState == MenuState.Options)
            {
                setupsubmenubuttons(3);
            }

        }
    }
}
