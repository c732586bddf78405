/*
 * Runs the game's menu side: three tables turn ActiveLevel into a room count and a per-room
 * monster range, a staged startup load builds the data tables, the player, the save and the shared
 * screen objects, and a set-up, update and draw trio runs the menu itself. PerformPriorityLoad
 * must come first because it creates localplayer, which every later load step and menu method
 * reads. SetUpMenu rebuilds the menu on each entry and recomputes feature gates from area
 * progress. UpdateMenu and Drawmenu then run every frame and branch on menustate, with
 * NextMenuState carrying requested changes and SelectedLocalPlayerID picking the active hero.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using PrilaTro.SaveSystem;
using PrilaTro.RiskyTower;
using PrilaTro.Overworld;





namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Maps levels 201 to 210 onto three fields: the rooms on the level and the lower and upper
        /// monster count per room. Any other ActiveLevel leaves all three fields as they were, so
        /// values from an earlier level survive. Example: 206 gives 5 rooms with 2 to 4 monsters
        /// each, while 205 keeps 4 rooms but lets a room hold a single monster.
        /// </summary>
        void GetDataForCavesofHotFire()
        {
            if (ActiveLevel == 201)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
            }
            else if (ActiveLevel == 202)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 203)
            {
                // Same values as level 201; only the assignment order differs, which has no
                // effect.
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
                MaximumRoomsOnThisLevel = 4;
            }
            else if (ActiveLevel == 204)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
            }
            else if (ActiveLevel == 205)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 1;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 206)
            {
                MaximumRoomsOnThisLevel = 5;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
                
            }
            else if (ActiveLevel == 207)
            {
                MaximumRoomsOnThisLevel = 5;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 208)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
                
            }
            else if (ActiveLevel == 209)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 210)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
        }

        /// <summary>
        /// Same scheme for levels 301 to 310, and unmatched levels again leave the fields
        /// unchanged. Here 307 and 310 use 5 rooms and every other level uses 4. Level 305 is the
        /// only one whose rooms may hold one monster.
        /// </summary>
        void GetDataForForestofTrees()
        {
            if (ActiveLevel == 301)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
            }
            else if (ActiveLevel == 302)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 303)
            {
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
                MaximumRoomsOnThisLevel = 4;
            }
            else if (ActiveLevel == 304)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
            }
            else if (ActiveLevel == 305)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 1;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 306)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 307)
            {
                MaximumRoomsOnThisLevel = 5;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;

            }
            else if (ActiveLevel == 308)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;

            }
            else if (ActiveLevel == 309)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 310)
            {
                MaximumRoomsOnThisLevel = 5;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
        }

        /// <summary>
        /// Same scheme for levels 401 to 410, with values that match the 301 to 310 table level for
        /// level. For example, 407 gives 5 rooms with 2 to 4 monsters, just like 307.
        /// </summary>
        void GetDataForLake()
        {
            if (ActiveLevel == 401)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
            }
            else if (ActiveLevel == 402)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 403)
            {
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
                MaximumRoomsOnThisLevel = 4;
            }
            else if (ActiveLevel == 404)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 3;
            }
            else if (ActiveLevel == 405)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 1;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 406)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;

            }
            else if (ActiveLevel == 407)
            {
                MaximumRoomsOnThisLevel = 5;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;

            }
            else if (ActiveLevel == 408)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;

            }
            else if (ActiveLevel == 409)
            {
                MaximumRoomsOnThisLevel = 4;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
            else if (ActiveLevel == 410)
            {
                MaximumRoomsOnThisLevel = 5;
                MinMonstersPerRoom = 2;
                MaxMOnstersPerRoom = 4;
            }
        }

        /// <summary>
        /// Builds the static data tables first and then a fresh Player. The later load steps and
        /// SetUpMenu all read localplayer, so this must run before any of them.
        /// </summary>
        public void PerformPriorityLoad()
        {
            HeroData.SetUpHeroArray();
            MonsterData.SetUpMonsterStructs();
            BossDataArray.SetUpBossDataArray();
            RiskyTower_MonsterData.SetUpRiskyTowerMonsterData();
            localplayer = new Player();
            // The sign-in controller and g_refLocalPlayer hold the same Player instance, so all
            // see one object.
            SignInController.mInstance.localplayer = localplayer;
            g_refLocalPlayer = localplayer;

        }

        /// <summary>
        /// Creates the world map. When autosave is on and a save string exists for the signed-in
        /// player's key, it loads that save into localplayer. InitMetrics runs whether or not a
        /// save was loaded.
        /// </summary>
        public void PerformFirstEssentialLoadDuringSplash()
        {
            worldmap = new WorldMap(this);
            CSVReader reader = new CSVReader();
            
            if (g_autoSave == true)
            {
                // PlayerPrefs.GetString returns the supplied default when the key is missing, so
                // this branch runs only when something is stored under this player's key.
                if (String.Empty != UnityEngine.PlayerPrefs.GetString("tddw_" + SignInController.mInstance.GetPlayerID(), string.Empty))
                {
                    // Records which player ID the loaded data belongs to.
                    g_IDSinceLastLoad = SignInController.mInstance.GetPlayerID();




                    UnityEngine.Debug.Log("Game1.g_IDSinceLastLoad: " + g_IDSinceLastLoad);
                    UnityEngine.Debug.Log("PerformFirstEssentialLoadDuringSplash: SaveLoad.LoadScores...");

                    // A failed load wipes PlayerPrefs and loads again. That second attempt sits
                    // outside any try, so a further exception leaves this method.
                    try
                    {
                        SaveLoad.LoadScores(localplayer, 0, false);
                    }
                    catch (System.Exception)
                    {
                        // DeleteAll clears every stored key, not only this player's save, before
                        // the retry.
                        UnityEngine.PlayerPrefs.DeleteAll();
                        UnityEngine.Debug.Log("emergency delete of local save");
                        SaveLoad.LoadScores(localplayer, 0, false);

                    }
                }
            }
                SollenexApple.mInstance.InitMetrics(this);
        }

        /// <summary>
        /// Second splash stage. It initialises services and screen objects, clamps hero levels to
        /// the current cap, loads the seen-enemy data and finally queues GameState.Splash. It reads
        /// localplayer.heroes, so the player must already exist, and the clamp acts on whatever
        /// levels the earlier save load put there.
        /// </summary>
        public void PerformLoadDuringSplash()
        {

            DatabaseClient.Instance.Init();


            PlatformState.Checkinternet();
            ColourConverter.SetUpColourArray();
            resultsScreenObject = new ResultsScreen();
            ElementSprites.SetUpElementSprites();
            SetUpDungeonData();
            iapoverlay = new IAP_OverLayController();
            



            // Heroes above the level cap are pulled down to it; heroes at or below the cap are
            // left alone. Example: with a cap of 30, a hero at level 34 becomes level 30, its
            // MaxHealth is recomputed, and both the XP bar and the progress into the level restart
            // at zero. Each slot is dereferenced, so heroes must hold no null entries at this
            // point.
            for (int w = 0; w < localplayer.heroes.Length; w++)
            {
                if (localplayer.heroes[w].battledata.CurrentXPLevel > GameBalancing_LevelCap.playerLevelCap)
                {
                    localplayer.heroes[w].battledata.CurrentXPLevel = GameBalancing_LevelCap.playerLevelCap;
                    // Called after the level is lowered, so anything it reads from CurrentXPLevel
                    // sees the capped value.
                    localplayer.heroes[w].battledata.MaxHealth = localplayer.heroes[w].battledata.VerifyHP_T_XP(localplayer.heroes[w].herotype, true);

                    localplayer.heroes[w].battledata.xpbar.resetXPToZero();
                    localplayer.heroes[w].battledata.CurrentXPProgressInToThisLevel = 0;
                }
            }
            ScrollingWorldSaveSystem.LoadSeenEnemiesStructArrayAndIndex(0); // seen enemies have been saved once, never no more

            treasureroom = new TreasureRoom();

            AwesomeRay.SetUpAwesomeRay();


            // DailyDungeon is handed localplayer, so it must be built after the player exists.
            dailydungeon = new DailyDungeon(localplayer);
            Exclaimation_Yellow.SetUpExclaimation_Yellow();

            // Only queues the change; the current game state is not touched here.
            nextgamestate = GameState.Splash;
        }

        /// <summary>
        /// Rebuilds menu state on each entry. It runs the map reveal check, recomputes feature
        /// gates, recreates most screen objects, refills hero health and records the best pet
        /// level. It then chooses between the title-screen path and the return-from-results path.
        /// UpdateMenu also calls it on a quit, while menustate is still PlayerQuitGame.
        /// </summary>
        public void SetUpMenu()
        {

            Mobile_SwipeToTownManager.Reset();

            RiskyTowerActive = false;

            // The new-area reveal runs only outside the town view, and only when no customization
            // mode other than map view is being forced.
            if (!WorldMap.ViewingOverWorldTown)
            {
                if (forcemenustatetoThis == CustomizationMode.None || forcemenustatetoThis == CustomizationMode.ForceToMapView)
                {
                    worldmap.CheckWorldMapNewAreaReveal(GameFont);
                }
            }


            // Gates are recomputed before any UI below is built, so the screens created here see
            // the current progress.
            EnableAndDisableFeratures();

            // poisoneffect and scrollingbackgroundformenu survive between calls. The heading,
            // portraits, select screen, logo, swap buttons and status bar are replaced on every
            // call.
            if (poisoneffect == null)
            {
                poisoneffect = new PoisonDeathEffect();
            }
            ScreenHeading = new ScreenHeadingController();
            // -1 clears any player slot chosen for customization.
            CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = -1;
            partyportraits = new PartyPortraits();
            character_monsterSelectScreen = new Character_MonsterSelectSceen();

            paintedcharacter.SetUpPaintedCharacter(localplayer.heroes[SelectedLocalPlayerID].herotype, true);

            DailyDungeon.DailyDungeonActive = false;
            dailydungeon.ActivateDailyDungeonButton(true, localplayer);




            // Null hero slots are skipped. Every other hero returns to full health with a reset
            // bar and has its unlocks reapplied. Only the first TotalNumberOfHeroes slots also
            // feed their assigned pets into the best-trained-pet statistic.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i] != null)
                {
                    localplayer.heroes[i].battledata.Health = localplayer.heroes[i].battledata.MaxHealth;

                    localplayer.heroes[i].battledata.characterhealthbar.SetHealthBarToFull();
                    localplayer.heroes[i].battledata.characterhealthbar.ResetHealthBarForGame(localplayer.heroes[i].battledata);
                    localplayer.heroes[i].SetUpUnlocksAfterLoad();

                    if (i < TotalNumberOfHeroes)
                    {
                        for (int j = 0; j < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                        {
                            // An index of -1 or lower marks an empty party slot; other values
                            // index into PetMonsters. The statistic only rises: pets at levels 5
                            // and 9 against a stored best of 7 leave it at 9.
                            if (localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1)
                            {
                                int xp = localplayer.heroes[i].PetMonsters[localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.CurrentXPLevel;
                                if (xp > Player.Stat_HighestLevelMonsterTrainedTo)
                                {
                                    Player.Stat_HighestLevelMonsterTrainedTo = xp;

                                }
                            }
                        }
                    }


                }
            }

            ResetDiceRollingHUDForMenu();

            if (scrollingbackgroundformenu == null)
            {
                scrollingbackgroundformenu = new ScrollingBackground(Rnd);
            }
            Logo = new GameObject();
            Logo.DrawtoRectangle = true;
            Logo.DrawRect = new Rectangle(752, 64, 115, 90);
            Logo.vLocation = new Vector2(50, 130f);
            Logo.scale = PixelScale * 0.33f;

            SetLogoLerp(true, false);

            // These five tutorial steps carry across a menu rebuild and are kept; any other
            // tutorial mode is cleared to None.
            if (tutorialmode != ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen && tutorialmode != ActiveTutorialMode.Menu_TownRevealGoBackToMap && tutorialmode != ActiveTutorialMode.Menu_TownReveal_IntroduceTown && tutorialmode != ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap && tutorialmode != ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                tutorialmode = ActiveTutorialMode.None;
            }
            DrawCustomizationName = true;
            DrawDiceDescriptions = true;
            BlockDiceSwapTaps = false;
            BlockTapsOnDiceSlots = false;
            MenuTutorialCounter = 0;

            // Both swap buttons are centred at half the reference width and have their text shrunk
            // to 70%. Their lerp speed is multiplied by 2.3.
            MonsterSwapButtons = new FramedButton[2];
            MonsterSwapButtons[0] = new FramedButton(ButtonResult.SelectMonster, new Microsoft.Xna.Framework.Vector2(ReferenceScreenRes.X * 0.5f, 2000f), false, 0, 0.9f, false, 0, true, false, false, false, localplayer);
            MonsterSwapButtons[0].ButtonText.scale *= 0.7f;
            MonsterSwapButtons[1] = new FramedButton(ButtonResult.SwapMonster, new Microsoft.Xna.Framework.Vector2(ReferenceScreenRes.X * 0.5f, 2000f), false, 0, 0.9f, false, 0, true, false, false, false, localplayer);
            MonsterSwapButtons[1].ButtonText.scale *= 0.7f;

            MonsterSwapButtons[0].LerpSpeedMultiplier = 2.3f;
            MonsterSwapButtons[1].LerpSpeedMultiplier = 2.3f;
            // Mode buttons are skipped when the menu is heading to the title screen or quitting.
            if (NextMenuState != MenuState.TitleScreen && NextMenuState != MenuState.PlayerQuitGame)
            {
                SetUpModeButtons();
            }
            // Restarts the timer that UpdateMenu accumulates each frame.
            MenuTimer = 0;


            menustatusbar = new MenuStatusBar();


            // The clear colour is set from the scrolling background on every entry, on both the
            // title and results paths.
            ClearScreenColour.SetUpForTitleScreen(scrollingbackgroundformenu);

            DiceHudOffset = new Vector2(0, 0);
            // ReRollOffset is snapped straight to its target, so the dice HUD starts at that
            // offset instead of moving toward it.
            Dice.BeginLerp(false);
            Dice.ReRollOffset = Dice.TargetReRollOffset;






            CheckMenuTutorial();
            // Only the selected hero is reset for the menu; the other heroes were refreshed in the
            // loop above.
            localplayer.heroes[SelectedLocalPlayerID].ResetForMenu();
            AllowItemSelection = true;
            AllowHeroItemSlotSelection = true;
            AllowItemAssignemnt = true;
            Player.SetUpMonstersSeenCount(localplayer.MonstersSeenOrCaptured);

            // A fresh entry goes through the title screen. A return from the results screen skips
            // it and reopens the submenu with the map zoomed out.
            if (!CameFromResultsScreen)
            {
                character_monsterSelectScreen.SetUpCaharacterMonsterSelectScreen(partyportraits, (MenuState)NextMenuState, localplayer, localplayer.heroes[SelectedLocalPlayerID], ref SelectedLocalPlayerID, GameFont);
                worldmap.ResetForMenu(localplayer, partyportraits, this);
                    // If NextMenuState asks for a quit, menustate becomes PlayerQuitGame, which
                    // UpdateMenu's quit branch picks up. Otherwise both the current and the next
                    // state are set to the title screen.
                    if (NextMenuState == MenuState.PlayerQuitGame)
                    {
                        menustate = MenuState.PlayerQuitGame;

                    }
                    else
                    {
                        menustate = MenuState.TitleScreen;
                        NextMenuState = MenuState.TitleScreen;

                    }
                    titlescreen = new TitleScreen(SplashMngr);

            }
            else
            {
                setupsubmenubuttons(0);
                worldmap.ZoomoutForMenuStartFromResults();
                character_monsterSelectScreen.SetUpCaharacterMonsterSelectScreen(partyportraits, (MenuState)NextMenuState, localplayer, localplayer.heroes[SelectedLocalPlayerID], ref SelectedLocalPlayerID, GameFont);



                // During the Select Heroes tutorial step, the map and town buttons are not
                // created.
                if (tutorialmode != ActiveTutorialMode.Menu_SelectHeroes)
                {
                    WorldMap.CreateMapButton(localplayer, false);
                    WorldMap.CreateTownButton(localplayer, true);
                }

            }

            // The flag is consumed here, so the next entry takes the title-screen path unless
            // something sets it again.
            CameFromResultsScreen = false;
            if (worldmap != null)
            {
                worldmap.CheckButton(this);
            }
        }

        /// <summary>
        /// Turns per-area progress counters into feature flags. Example with 1 level completed in
        /// area 0: the status bar is on, hero icons draw but cannot be tapped, and the town map is
        /// on. The train shop (needs 6), risky dice (needs 2) and monster release (needs 4) stay
        /// off.
        /// </summary>
        void EnableAndDisableFeratures()
        {
            feature_KongButtonDisabled = false;

            OLD_Feature_MonsterHunterDisabled = true;

            if (Player.CompletedLevelsPerArea[0] == 0)
            {

                Feature_MenuStatusBarFullyDisabled = true;
                Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = true;

            }
            else if (Player.CompletedLevelsPerArea[0] == 1)
            {
                Feature_MenuStatusBarFullyDisabled = false;
                Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = true;
                Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins = false;
            }
            else
            {
                Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins = false;
                Feature_MenuStatusBarFullyDisabled = false;
                Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = false;
            }
            

            // Unlocking any level in area 1 turns on dice customization. The same test gates the
            // auto-hint button and hyper monsters below.
            if (Player.UnlockedLevelsPerArea[1] == 0)
            {
                Feature_Customization_DiceCustomizationDisabled = true;
            }
            else
            {
                Feature_Customization_DiceCustomizationDisabled = false;

            }

            // Thresholds on levels completed in area 1, checked from here on: 1 enables the
            // monster hunter building and capture dice, 2 clears the miner flag and enables the
            // dice smasher, 3 enables dice smashing, and 7 enables fuse. Example: with 2
            // completed, everything except dice smashing and fuse is on.
            if (Player.CompletedLevelsPerArea[1] >= 1)
            {
                MonsterHunterBuildingDisabled = false;
            }
            else
            {
                MonsterHunterBuildingDisabled = true;
            }

            if (Player.CompletedLevelsPerArea[1] <= 0)
            {
                Feature_Customization_CaptureDiceDisabled = true;
            }
            else
            {

                Feature_Customization_CaptureDiceDisabled = false;
            }

            // Coin auto-collect and the town hint UI do not depend on progress.
            FeatureEnabled_CoinAutoCollect = true;
            Feature_TownHintUIDisabled = false;

            if (Player.CompletedLevelsPerArea[0] == 0)
            {
                Feature_TownMapDisabled = true;
            }
            else
            {
                Feature_TownMapDisabled = false;
            }

            if (Player.CompletedLevelsPerArea[0] < 6)
            {
                Feature_TrainShopIsDisabled = true;
            }
            else
            {
                Feature_TrainShopIsDisabled = false;
            }

            

            if (Player.CompletedLevelsPerArea[1] >= 2)
            {
                Fature_MinerForUncutDiceHasBeenNotBeenFoundYet = false;
            }
            else
            {
                Fature_MinerForUncutDiceHasBeenNotBeenFoundYet = true;
            }

            if (Player.CompletedLevelsPerArea[0] <= 3)
            {
                Feature_MonsterFreedom_releasesystemDisabled = true;
            }
            else
            {
                Feature_MonsterFreedom_releasesystemDisabled = false;
            }

            if (Player.UnlockedLevelsPerArea[1] == 0)
            {
                Feature_ZangiefAutoHintButtonInLevelSelectDisabled = true;
            }
            else
            {
                Feature_ZangiefAutoHintButtonInLevelSelectDisabled = false;
            }

            // Either counter can unlock the office: 2 unlocked in area 3, or 4 unlocked in area 2.
            // Example: area 2 at 4 with area 3 at 0 enables it, but area 2 at 3 with area 3 at 1
            // does not.
            if ((Player.UnlockedLevelsPerArea[3] > 1) || (Player.UnlockedLevelsPerArea[2] > 3))
            {
                Feature_ArchitectsOfficeIsDisabled = false;
            }
            else
            {
                Feature_ArchitectsOfficeIsDisabled = true;
            }

            if (Player.CompletedLevelsPerArea[1] <= 1)
            {
                Feature_Customization_DiceSmasherDisabled = true;
            }
            else
            {
                Feature_Customization_DiceSmasherDisabled = false;
            }
            

            // Item customization needs one completed level in area 2.
            if (Player.CompletedLevelsPerArea[2] < 1)
            {
                Feature_Customization_ItemCustomiation_Disabled = true;
            }
            else
            {
                Feature_Customization_ItemCustomiation_Disabled = false;
            }
            




            // Stamina stays off until a level in area 0 is unlocked.
            if (Player.UnlockedLevelsPerArea[0] == 0)
            {
                Feature_SP_Stamina_Disabled = true;
            }
            else
            {
                Feature_SP_Stamina_Disabled = false;
            }

            if (Player.CompletedLevelsPerArea[1] < 3)
            {
                Features_DiceSmashingDisabled = true;
            }
            else
            {
                Features_DiceSmashingDisabled = false;
            }

            if (Player.CompletedLevelsPerArea[0] > 1)
            {
                Feature_RiskyDiceDisabled = false;
            }
            else
            {
                Feature_RiskyDiceDisabled = true;
            }

            if (Player.CompletedLevelsPerArea[1] >= 7)
            {
                Feature_Enhance_FuseDisabled = false;
            }
            else
            {
                Feature_Enhance_FuseDisabled = true;
            }

            if (Player.UnlockedLevelsPerArea[1] > 0)
            {
                Feature_HypperMonstersDisabled = false;
            }
            else
            {
                Feature_HypperMonstersDisabled = true;
            }

            // The rate-game prompt is turned off only on the web player platform.
            if (Platform_WebPlayer)
            {
                feature_RateOurGameEnabled = false;
            }
            else
            {
                feature_RateOurGameEnabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the customization dice HUD for the menu. It sets the frame's draw rect,
        /// replaces HUDFrame and lifts it by HeroCustomizationDiceHudOffset, then applies the
        /// customization and dice HUD set-ups in that order.
        /// </summary>
        public void ResetDiceRollingHUDForMenu()
        {
            DiceRollingHUD.SetDiceRollingHUDFrameDrawRect(false, false, false, this.localplayer, SelectedLocalPlayerID);
            HUDFrame = new HudFrame();
            HUDFrame.vLocation.Y -= HeroCustomizationDiceHudOffset;
            SetCustomizationHUD(false, true, false);
            setupDiceRollingHUD(true);

            // ObjectiveBar is a new object drawn by stretching WhitePixelRect to its rectangle.
            ObjectiveBar = new GameObject();
            ObjectiveBar.DrawRect = WhitePixelRect;
            ObjectiveBar.DrawtoRectangle = true;

        }

        public void SetMonsterPediaPageButtons(bool BringOn, bool DoNotAffectButtonOnscreen, bool IAPButtonOnly)
        {
        }


        /// <summary>
        /// Runs once per frame while in the menu. Shared services update first: swipe to town,
        /// stamina, animations, tutorial, buttons, purchase screen and heading. Then a pending quit
        /// is handled, the status bar is checked, and finally the branch for the current menustate
        /// runs.
        /// </summary>
        public void UpdateMenu()
        {

            Mobile_SwipeToTownManager.UpdateDragSwapToMap(DragActive, DragVectorThisFrame, SwipeRight, SwipeLeft, DeltaTime, this, MultTouchTouchLocations);

            // One-shot: the flag is cleared and the zoom origin is moved below the centre by 12.5%
            // of the reference height. Example: with a reference height of 1080, ZoomOrigin.Y =
            // 540 + 135 = 675.
            if (ResetVertical == true)
            {
                ResetVertical = false;
                VerticulOrigingHeightOffset = 0.125f;
                ZoomOrigin.Y = ReferenceScreenRes.Y * 0.5f + (ReferenceScreenRes.Y * VerticulOrigingHeightOffset);
            }

            StaminaManager.UpdateHeroStaminaTimerAndStatus(localplayer);

            paintedcharacter.UpdatePaintedCharacter(DeltaTime);
            updatelogolerp();

            if (scrollingbackgroundformenu != null)
            {
                scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            }

            UpdateMenuTutorial();

            CustomizationUpgradeColour.UdateCustomizeHighlightColour(DeltaTime);


            Exclaimation_Yellow.UpdateExlaim(DeltaTime);

            // Accumulates DeltaTime since SetUpMenu zeroed it.
            MenuTimer += DeltaTime;

            if (HUDFrame != null)
            {

                HUDFrame.UpdateColours(DeltaTime);
            }


            DiceRollingHUD.UpdateColours(DeltaTime);
            // Menu buttons and the purchase screen are updated only once a player exists.
            if (localplayer != null)
            {
                UpdateMenuButtons(localplayer);

                purchasescreen.UpdatePurchaseScreen(MultiTouchTapArray, DeltaTime, this.localplayer, Gamedice, Rnd, SelectedLocalPlayerID);
            }
            
            ScreenHeading.UpdateScreenHeader(DeltaTime);

            // A quit rebuilds the menu, forces the title screen and clears the button lists.
            // Battle stamina is reset and a fight is recorded, unless the return came from the
            // cloud or from the SoldeTix. PVP uses its own stamina reset.
            if (menustate == MenuState.PlayerQuitGame)
            {

                // SetUpMenu runs while menustate is still PlayerQuitGame and may leave it that
                // way. The two assignments after it force the title screen either way.
                SetUpMenu();
                menustate = MenuState.TitleScreen;
                NextMenuState = MenuState.TitleScreen;
	                    if (WorldMap.BackToMapButton != null)
                        {
                            WorldMap.BackToMapButton.LerpOffScreen();
                            WorldMap.BackToMapButton.UpdateButton(MultiTouchTapArray, 10f);
                        }
                // framedbuttons gets a fresh list before it is passed to
                // TransitionButtonsBakToOrigin, and submenubuttons ends as a new empty list.
                framedbuttons = new List<FramedButton>();
                submenubuttons = null;
                TransitionButtonsBakToOrigin(framedbuttons);
                submenubuttons = new List<FramedButton>();

                // A return from the cloud only clears its flag: no fight is recorded and stamina
                // is left alone.
                if (CameFromCloud)
                {
                    CameFromCloud = false;
                }
                else if(!PVP_Active)
                {

                    if (SoldeTixActive == false)
                    {
                        Metrics.fight.SetFight(localplayer, localplayer.heroes[SelectedLocalPlayerID], monsters, false, true);
                        StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                    }
                    // The release room is over.
                    SoldeTixActive = false;

                }
                else if (PVP_Active)
                {
                    Metrics.fight.SetFight(localplayer, localplayer.heroes[SelectedLocalPlayerID], monsters, false, true);
                    StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);
                }
            }

            if (menustate != MenuState.TitleScreen)
            {
                bool ShowingScrollingMap;
                bool StatusBarButtonPress = menustatusbar.UpdateMenuStatusBar(DeltaTime, MultiTouchTapArray, localplayer, Rnd, MultiTouchTapArray, out ShowingScrollingMap, this);
                // Status bar presses are ignored while any overlay is open. With the scrolling map
                // showing, a press forces hero select; otherwise it opens the inventory overlay
                // and tags the purchase location as 0.
                if (StatusBarButtonPress == true && overlaymode == OverlayMode.None)
                {
                    if (ShowingScrollingMap == true)
                    {
                        forcemenustatetoThis = CustomizationMode.ForceToHeroSelect;
                    }
                    else
                    {
                        overlaymode = OverlayMode.InvetoryViewerSetUp;
                        Metrics.iap_Transactions.SetLocation(0);
                    }
                }
            }

            if (Logo != null)
            {
                Logo.UpdateColours(DeltaTime);
            }
            // The title screen writes NextMenuState through ref. Once it reports Default, the menu
            // buttons are set up; menustate itself is not changed in this branch.
            if (menustate == MenuState.TitleScreen)
            {

                if (titlescreen != null)
                {
                    titlescreen.UpdateTitleScreen(DeltaTime, ref NextMenuState, MultiTouchTapArray, localplayer);
                }
                if (NextMenuState == MenuState.Default)
                {

                    SetUpMenuButtons(0);
                }
            }
            else if (menustate == MenuState.Default)
            {
                bool DailyDungeonButtonPress = dailydungeon.UpdateDailyDungeonButton(MultiTouchTapArray, DeltaTime);

                bool BackToMapPress = worldmap.UpdateWorldMap(DragActive, DragVectorThisFrame, MultiTouchTapArray, DeltaTime, this, localplayer, partyportraits, ref SelectedLocalPlayerID, screenfade, GameFont, ReleaseTapArray, MultTouchTouchLocations, TouchStartLocation, ref MusicMngr);

                if (BackToMapPress)
                {
                    // When the world map update returns true, the character select screen is
                    // rebuilt for the current menustate.
                    character_monsterSelectScreen.SetUpCaharacterMonsterSelectScreen(partyportraits, menustate, localplayer, localplayer.heroes[SelectedLocalPlayerID], ref SelectedLocalPlayerID, GameFont);
                }

                // The character select screen updates only while WorldMap.ViewingMapNotQuests is
                // false; Drawmenu uses the same test to decide whether to draw it.
                if (!WorldMap.ViewingMapNotQuests)
                {
                    bool BackToMapButtonPress = character_monsterSelectScreen.UpdateCharacterMonsterSelectSCreen(menustate, DeltaTime, partyportraits, MultiTouchTapArray, this, localplayer.heroes[SelectedLocalPlayerID], localplayer, ref SelectedLocalPlayerID, Rnd, GameFont, MultTouchTouchLocations, screenfade);
                    if (BackToMapButtonPress)
                    {
                        WorldMap.BackToMapButton.LerpOffScreen();
                    }
                }
            }
            else if (menustate == MenuState.Monsters)
            {
                bool DoNotAllowMonsterTaps;
                int MenuPageMonsterID;
                bool DrawHeroOffScreenfirst;
                int HeroPartySlot;

                UpdateMonstersForMenu(true, out DoNotAllowMonsterTaps, out MenuPageMonsterID, out DrawHeroOffScreenfirst, out HeroPartySlot, Vector2.Zero);
                if (DrawHeroOffScreenfirst == true)
                {
                    // The slot reported by UpdateMonstersForMenu is used as the monsterpedia
                    // selection index.
                    CurrentlySelectedMonsterIDFromMonsterPedia = HeroPartySlot;
                    if (DoNotAllowMonsterTaps == false && localplayer.MonstersSeenOrCaptured[HeroPartySlot] > 0)
                    {
                        SetMonsterPediaPageButtons(true, true, false);
                    }
                    else
                    {
                        SetMonsterPediaPageButtons(false, true, false);
                    }
                }



                // Every button is still updated each frame, but only the first one pressed acts;
                // later presses in the same frame are ignored.
                bool AButtonHasBeenPushed = false;
                for (int i = 0; i < MonsterpediaButtons.Length; i++)
                {
                    bool ButtonPress = MonsterpediaButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                    if (ButtonPress && AButtonHasBeenPushed == false)
                    {
                        AButtonHasBeenPushed = true;
                        // Selling needs at least one of the selected monster. The count drops by
                        // one and 100 coins are added. Example: a count of 1 becomes 0 and the
                        // player gains 100 coins.
                        if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPediaSellCapturedMonster && localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia] > 0)
                        {
                            localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia]--;
                            localplayer.AddOrRemoveCoins(100);
                            if (localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia] < 1)
                            {
                                SetMonsterPediaPageButtons(false, true, false);

                            }
                        }
                        else if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPediaChanceCapturedMonster)
                        {
                            // The chance option spends one of the selected monster, then recolours
                            // every entry in the Monsters grid for this player. It then clears
                            // ActiveLevel and starts a fade into GameState.GameSetUp with
                            // FromChanceScreen set.
                            CascadeCoinsWaitingToBeSpawned = 0;
                            localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia]--;
                            for (int r = 0; r < Monsters.GetLength(0); r++)
                            {
                                for (int p = 0; p < Monsters.GetLength(1); p++)
                                {
                                    Monsters[r, p].SetUpMonsterPediaColours(Monsters[r, p].TemplateCharacterArrayIndexID, localplayer);
                                }
                            }

                            ActiveLevel = 0;

                            screenfade.BeginFade(true);
                            nextgamestate = GameState.GameSetUp;
                            FromChanceScreen = true;
                        }else if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPedia_BuyMonster)
                        {
                            // Buying picks a monster through GameBalancing.IAPForMonster, which
                            // also fills MonsterpediaSelectionOverrideValue. It then sets
                            // DoNotResetMonsterPediaViewOnStartPage and moves to SetUpScreen.
                            int ContainsIAPMonsterID = GameBalancing.IAPForMonster(localplayer, Rnd, Monsters, out MonsterpediaSelectionOverrideValue);
                            CurrentlySelectedMonsterIDFromMonsterPedia = ContainsIAPMonsterID;
                            DoNotResetMonsterPediaViewOnStartPage = true;
                            menustate = MenuState.SetUpScreen;
                            SetMonsterPediaPageButtons(true, true, false);
                        }
                    }
                }
            }

            // Heroes and Options are tested outside the chain above, so a state set earlier in
            // this frame is acted on at once.
            if (menustate == MenuState.Heroes)
            {

               UpdateHeroesPage();
            }

            if (menustate == MenuState.Options)
            {
                UpdateOptionsScreen();
            }

}

        /// <summary>
        /// Draws the menu in call order. The scrolling background and customization dice HUD come
        /// first, then the content for menustate, then menu buttons, heading, purchase screen and
        /// overlays, with the tutorial last. The title screen content is drawn in the same pass as
        /// the dice HUD.
        /// </summary>
        public void Drawmenu()
        {

            scrollingbackgroundformenu.DrawScrollingBackGround(spriteBatch, SpriteSheet);



            DrawCustomizationDiceHUD();
            if (menustate == MenuState.TitleScreen)
            {
                titlescreen.DrawTitleScreen(spriteBatch, pointspritebatch, SpriteSheet, GameFont);
            }

            if (menustate == MenuState.Monsters)
            {
               DrawMonstersformenu(true, false, false, 1f, false);

                // The monsterpedia buttons are drawn after the monster grid.
                for (int i = 0; i < MonsterpediaButtons.Length; i++)
                {

                    MonsterpediaButtons[i].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Vector2.Zero);
                }
            }
            else if (menustate == MenuState.Heroes)
            {
                
                DrawHeroesPage();

            }
            else if (menustate == MenuState.Default)
            {
                // Default draws the daily dungeon button and the world map, then the character
                // select screen under the same ViewingMapNotQuests test that UpdateMenu uses.
                dailydungeon.DrawDailyDungeonButton(pointspritebatch, HUDSheet, GameFont);
                worldmap.DrawWorldMap(pointspritebatch, SpriteSheet, GameFont, HUDSheet, pointspritebatchtoplayer, OverWorldSheet);
                if (!WorldMap.ViewingMapNotQuests)
                {
                    character_monsterSelectScreen.DrawCharacterMonsterSelectScreen(partyportraits, localplayer.heroes[SelectedLocalPlayerID], pointspritebatch, SpriteSheet, GameFont, localplayer, HUDSheet,this, SelectedLocalPlayerID, pointspritebatchtoplayer);
                    
                }
            }
            else if (menustate == MenuState.SelectHero)
            {
               // SelectHero draws only the character select screen, without the world map.
               character_monsterSelectScreen.DrawCharacterMonsterSelectScreen(partyportraits, localplayer.heroes[SelectedLocalPlayerID], pointspritebatch, SpriteSheet, GameFont, localplayer, HUDSheet, this, SelectedLocalPlayerID, pointspritebatchtoplayer);
           
            }
            else if (menustate == MenuState.Options)
            {
                DrawOptionsScreen();
            }
            DrawMenuButtons();
            ScreenHeading.DrawScreenHeader(pointspritebatchtoplayer, GameFont, HUDSheet);

            purchasescreen.DrawPurchaseUpgradeScreen(pointspritebatch, SpriteSheet, GameFont, HUDSheet, spriteBatch, localplayer);
            DrawOverLays();

            DrawMenuTutorial();
        }
    }
}
