using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Frames run so far; the first two run OnFirstLoopDoThis and OnSecondLoopDoThis.
        /// </summary>
        int LoopCounter;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            g_self = this;
        }

        /// <summary>
        /// Per-run variables, the objects every frame draws or updates whatever the screen, and the
        /// first screen: the splash.
        /// </summary>
        protected override void Initialize()
        {
            InitializeVariables();

            ClearScreenColour = new ClsColour();
            screenfade = new ScreenFade();
            PDelay = new PurchasingDelay();
            gamespeedmodifier = new GameSpeedModifier();
            ScreenHeading = new ScreenHeadingController();
            purchasescreen = new PurchaseScreen();
            retrieveObserver = new InAppRetrieveObserver();
            purchaseObserver = new InAppPurchaseObserver();
            RetrieveProductDescription();
            QuestTracker = new Quests.QuestTrackintVessel();
            QuestTracker.Reset();
            healthupeffect = new HealthUpEffect();
            paintedcharacter = new PaintedCharacter();
            // The options page's viewers and the customization overlays are long-lived: each
            // screen's set-up resets its own.
            Cloudviewer = new Cloud_Viewer();
            Creditsviewer = new Credits_Viewer();
            Supportviewer = new Support_Viewer();
            Manualviewer = new Manual_Viewer();
            dicebuilder = new DiceBuilder();
            Diceshopcontroller = new DiceShopController();
            inventoryviewer = new InventoryViewer();

            gamestate = GameState.SplashSetUp;
            nextgamestate = GameState.SplashSetUp;
            base.Initialize();
        }

        /// <summary>
        /// The sprite batches, the sheets and the font, then the sound effects.
        /// </summary>
        protected override void LoadContent()
        {
            loadcontentvariables();

            SpriteSheet = Content.Load<Texture2D>("SpriteSheet");
            HUDSheet = Content.Load<Texture2D>("HUDSheet");
            DungeonTiles = Content.Load<Texture2D>("DungeonTiles");
            TowerSheet = Content.Load<Texture2D>("TowerSheet");
            CharacterSheet = Content.Load<Texture2D>("CharacterSheet");
            OverWorldSheet = Content.Load<Texture2D>("OverWorldSheet");
            GameFont = new SpriteFont("GameFont", 16, 0, false, "Regular");
            // The attack effects draw through SimpleSprite's shared batches and its "SpriteSheet".
            SimpleSprite.InitSpriteBatches(pointspritebatch, pointblendbatch);
            SimpleSprite.AddSpriteSheet("SpriteSheet", SpriteSheet);

            LoadSFX();
        }

        /// <summary>
        /// One frame: input is gathered, the screen of the current state is set up (a *SetUp state
        /// runs its set-up once and passes to its state) or updated, and a finished fade to black
        /// moves the game to nextgamestate.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            LoopCounter++;
            if (LoopCounter == 1)
            {
                OnFirstLoopDoThis();
            }
            else if (LoopCounter == 2)
            {
                OnSecondLoopDoThis();
            }

            SetUpAllInputData();
            DeltaTime = gamespeedmodifier.UpdateSpeedModifier(DeltaTime, MultiTouchTapArray, coins);
            localplayer?.UpdatePlayer(DeltaTime, gamepadstates_premapped[0], Mobile_Buttonstate, MultiTouchTapArray);

            CleanSoundEffects();
            CameraShake.UpdateCameraShake(DeltaTime);
            CharacterSelect.UpdateColourObjects(DeltaTime);
            MusicManager.UpdateMusic(DeltaTime, ref MusicMngr);
            screenfade.UpdateScreenFade(DeltaTime);
            PDelay.UpdatePurchaseMessage(DeltaTime);
            UpdateInAppPurchases(DeltaTime);
            UpdateAdvert();
            // The in-app store (or the cloud save wait screen) takes the frame over the screen
            // it opened on, whatever the state; like its draw, it waits for the splash to make it.
            if (iapoverlay != null)
            {
                iapoverlay.UpdateIAP(DeltaTime, MultiTouchTapArray, this, GameFont);
            }
            // A reminder readied by a purchase opens once the player is on a screen it may cover.
            CloudSaveReminder.CloudSaveReminder.UpdateCloudSaveReminderCheck(this);

            UpdateGameState();

            // A fade to black started together with nextgamestate ends on the new screen, which
            // then fades in.
            if (screenfade.FadeToBlackComplete && nextgamestate != gamestate)
            {
                gamestate = nextgamestate;
                screenfade.BeginFade(false);
            }

            EmptyInput_EachFrame();
            base.Update(gameTime);
        }

        void UpdateGameState()
        {
            switch (gamestate)
            {
                case GameState.SplashSetUp:
                    ClearScreenColour.SetColourForSplash();
                    splashscreen = new SplashScreen(SplashMngr);
                    // The profile's statics start at their new-game values; a save, if any, is
                    // loaded over them next.
                    Player.ResetStaticVariablesToDefaults();
                    PerformPriorityLoad();
                    PerformFirstEssentialLoadDuringSplash();
                    PerformLoadDuringSplash();
                    CreateScreenObjects();
                    gamestate = nextgamestate;
                    break;

                case GameState.Splash:
                    if (splashscreen.UpdateSplashScreen(DeltaTime) && !screenfade.FadeActive && nextgamestate == GameState.Splash)
                    {
                        if (Platform_WebPlayer && !SignInController.mInstance.mIsSignInToSollenex)
                        {
                            websigninscreen = new WebBuild.WebSignInPopUpScreen(GameFont, localplayer);
                            nextgamestate = GameState.WebPlayerForceSignIn;
                        }
                        else
                        {
                            nextgamestate = GameState.MenuSetUp;
                        }
                        screenfade.BeginFade(true);
                    }
                    break;

                case GameState.Preview:
                    ClearScreenColour.SetForPreviewScreen();
                    if (preview == null)
                    {
                        preview = new Preview(SplashMngr);
                    }
                    preview.UpdatePreview(DeltaTime);
                    if (preview.canskip && MultiTouchTapArray[0].X >= 0 && !screenfade.FadeActive)
                    {
                        nextgamestate = GameState.MenuSetUp;
                        screenfade.BeginFade(true);
                    }
                    break;

                case GameState.WebPlayerForceSignIn:
                    websigninscreen.UpdateWebSignInPopUpScreen(DeltaTime, MultiTouchTapArray, localplayer, this);
                    break;

                case GameState.MenuSetUp:
                    SetUpMenu();
                    gamestate = GameState.Menu;
                    nextgamestate = GameState.Menu;
                    break;

                case GameState.Menu:
                    // An open overlay takes the frame's taps first and clears them, so the screen
                    // underneath does not take them too.
                    UpdateOverlays();
                    UpdateMenu();
                    UpdateForceMenuState();
                    break;

                case GameState.HuntingGroundsSetUp:
                case GameState.HuntingGroundsFirstRunSetUp:
                    if (huntinggroundsmanager == null)
                    {
                        huntinggroundsmanager = new HuntingGroundsManager();
                    }
                    SetUpPVPLobby();
                    gamestate = GameState.HuntingGrounds;
                    nextgamestate = GameState.HuntingGrounds;
                    break;

                case GameState.HuntingGrounds:
                    // A guest sees only the sign-in message (Draw), set up on the way in.
                    if (!SignInController.mInstance.mIsSignInToSollenex)
                    {
                        SignInController.mInstance.UpdateTutorialBox(DeltaTime, MultiTouchTapArray);
                        break;
                    }
                    // An open overlay takes the frame's taps first, as in the Menu state.
                    UpdateOverlays();
                    UpdatePVP_Lobby();
                    break;

                case GameState.MonsterRevealedSetUp:
                case GameState.HeroRevaledSetUp:
                    PokemansRevaelaScreen = new Pokemans_revealScreen.RevalScreenController();
                    PokemansRevaelaScreen.SetUpPokemansRevealScreen(gamestate == GameState.MonsterRevealedSetUp);
                    gamestate = gamestate == GameState.MonsterRevealedSetUp ? GameState.MonsterRevealed : GameState.HeroRevaled;
                    nextgamestate = gamestate;
                    break;

                case GameState.MonsterRevealed:
                case GameState.HeroRevaled:
                    PokemansRevaelaScreen.UpdatePokemansScreen(MultiTouchTapArray, DeltaTime, this);
                    break;

                case GameState.RiskyTowerRewardScreenSetUp:
                    riskytowerresultsmanager = new RiskyTowerResultsManager(character_monsterSelectScreen.characterselect, localplayer, ref SelectedLocalPlayerID, scrollingbackgroundformenu, GameFont);
                    gamestate = GameState.RiskyTowerRewardScreen;
                    nextgamestate = GameState.RiskyTowerRewardScreen;
                    break;

                case GameState.RiskyTowerRewardScreenSetUp_part2:
                    riskytowerresultsmanager.SetToTowerFloorView(scrollingbackgroundformenu, localplayer);
                    gamestate = GameState.RiskyTowerRewardScreen;
                    nextgamestate = GameState.RiskyTowerRewardScreen;
                    break;

                case GameState.RiskyTowerRewardScreen:
                    riskytowerresultsmanager.updateriskytowerresultsmanager(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, this);
                    break;

                case GameState.WheelOfFortuneSetUp:
                    wheeloffortune = new WheelOfFortune.WheelOfFortuneGame(localplayer, GameFont);
                    gamestate = GameState.WheelOfFortune;
                    nextgamestate = GameState.WheelOfFortune;
                    break;

                case GameState.WheelOfFortune:
                    scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
                    wheeloffortune.UpdateWheelOfFortuneGame(DeltaTime, MultiTouchTapArray, this);
                    break;

                case GameState.ShopSetUp:
                    shopcontroller = new ShopController(localplayer, SelectedLocalPlayerID, GameFont);
                    gamestate = GameState.Shop;
                    nextgamestate = GameState.Shop;
                    break;

                case GameState.Shop:
                    shopcontroller.UpdateShopController(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, this);
                    break;

                case GameState.TipMode:
                    if (tipscreencontroller == null)
                    {
                        tipscreencontroller = new TipScreen.TipScreenController(localplayer, GameFont, this);
                    }
                    // Leaving the tip screen without filling a slot goes on to the battle.
                    if (tipscreencontroller.UpdateTipScreenController(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, this))
                    {
                        tipscreencontroller = null;
                        gamestate = GameState.GameSetUp;
                        nextgamestate = GameState.GameSetUp;
                    }
                    break;

                case GameState.RiskyTowerIntro:
                    if (riskytowerintro == null)
                    {
                        riskytowerintro = new RiskyTower.RiskyTowerIntroManager(localplayer.heroes[SelectedLocalPlayerID]);
                    }
                    riskytowerintro.UpdateRiskyTowerIntroManager(DeltaTime, localplayer.heroes[SelectedLocalPlayerID], MultiTouchTapArray, this);
                    break;

                case GameState.GameSetUp:
                    gamestate = GameState.Game;
                    nextgamestate = GameState.Game;
                    SetUpGameLevel();
                    break;

                case GameState.Game:
                    UpdateGameLoop();
                    break;

                case GameState.QuestResultsSetUp:
                    questresultsscreen = new Quests.QuestResultsScreen.QuestResultsScreenManager(GameFont, localplayer, SelectedLocalPlayerID);
                    gamestate = GameState.QuestResults;
                    nextgamestate = GameState.QuestResults;
                    break;

                case GameState.QuestResults:
                    questresultsscreen.UpdateQuestResultsManager(DeltaTime, MultiTouchTapArray, screenfade, GameFont, localplayer, SelectedLocalPlayerID);
                    break;

                case GameState.ResultsSetUp:
                    SetUpResults();
                    resultsscreencontroller = new ResultsScreenController();
                    resultsscreencontroller.SetUpResultsController(localplayer.heroes[SelectedLocalPlayerID], MonstersSeenThisRound_Temp, MonstersCapturedThisRound_Temp, localplayer, scrollingbackgroundformenu, MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp, MonstersCapturedSecondaryColours_Temp, IDForMonstersCaptured_SecondaryColour, monsters, this);
                    gamestate = GameState.Results;
                    nextgamestate = GameState.Results;
                    break;

                case GameState.Results:
                    UpdateResults();
                    break;

                case GameState.StickerViewerSetUp:
                    stickerviewer = new StickerCollectionScreen.StickerCollectionManager(localplayer, scrollingbackgroundformenu, GameFont);
                    gamestate = GameState.StickerViewer;
                    nextgamestate = GameState.StickerViewer;
                    break;

                case GameState.StickerViewer:
                    // The collection's camera (pans, the new sticker's reveal) sets the target
                    // the world origin moves to.
                    UpdateWorldOrigin();
                    stickerviewer.UpdateStickerCollectionManager(DeltaTime, MultiTouchTapArray, this, ReleaseTapArray, scrollingbackgroundformenu, GameFont, localplayer, MultTouchTouchLocations);
                    break;

                case GameState.forceupdate_setup:
                    versionnumber_forceupdate = new version_number_force_update();
                    versionnumber_forceupdate.SetUpSignforce_update(GameFont);
                    gamestate = GameState.forceupdate;
                    nextgamestate = GameState.forceupdate;
                    break;

                case GameState.forceupdate:
                    versionnumber_forceupdate.Updateforce_update(DeltaTime, scrollingbackgroundformenu, MultiTouchTapArray);
                    break;

                case GameState.MonsterIslandSetUp:
                    monsterIsland = new MonsterIsland.MonsterIslandMainPage(localplayer);
                    monsterIsland.SetUpMonsterIslandMainPage();
                    gamestate = GameState.MonsterIsland;
                    nextgamestate = GameState.MonsterIsland;
                    break;

                case GameState.MonsterIsland:
                    if (!Feature_MonsterIslandDisabled)
                    {
                        scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
                        monsterIsland.UpdateMonsterIslandMainPage(DeltaTime, MultiTouchTapArray, ReleaseTapArray, screenfade, worldmap, this, localplayer, partyportraits, DragActive, DragVectorThisFrame, ScrollerActive);
                    }
                    break;

                case GameState.SignInChangeSetUp:
                    SignInChanger = new SignInChange();
                    SignInChanger.SetUpSignInCHange(GameFont, scrollingbackgroundformenu);
                    gamestate = GameState.SignInChange;
                    nextgamestate = GameState.SignInChange;
                    break;

                case GameState.SignInChange:
                    SignInChanger.UpdateSigninChange(DeltaTime, scrollingbackgroundformenu, MultiTouchTapArray);
                    break;
            }
        }

        /// <summary>
        /// Objects the menu screens use from their first frame on, made once while the splash
        /// shows.
        /// </summary>
        void CreateScreenObjects()
        {
            DiceRollingHUD = new DiceRolling_HUD();
            // The coin pool a battle's kills drop their coins and loot from, built as the
            // customization screen's set-up builds it (which builds it anew on each open).
            for (int i = 0; i < 200; i++) { coins.Add(new Coins(400)); }
        }

        /// <summary>
        /// The battle screen, in the order DrawGameLoop draws it: camera, tutorial, the room intro,
        /// the treasure room, dice, the AI's turn, attacks, monsters and the HUD. Each round state
        /// runs the update methods that read it.
        /// </summary>
        void UpdateGameLoop()
        {
            // The pause screen (its button at the top centre, Escape or back) holds the battle
            // while it shows; its buttons resume, restart the level or quit to the map.
            if (GamePaused)
            {
                pausemanager.UpdatePauseScreen(GameFont, screenfade, EnemiesCapturedThisRound, MultiTouchTapArray, MultTouchTouchLocations, DeltaTime, localplayer);
                return;
            }
            if (gameroundstate != GameRoundState.GamePlayOverFromDeath)
            {
                pausemanager.CheckToPauseGame(MultiTouchTapArray, localplayer, screenfade);
            }

            UpdateWorldOrigin();
            UpdateDungeonRoomNumberGameObject();
            UpdateTutorial();
            localplayer.heroes[SelectedLocalPlayerID].UpdateHero(DeltaTime);
            deathskull.UpdateSkull(DeltaTime);

            // The capture mini game runs over the battle (it takes the frame's input); once it is
            // over the monster is caught or gets away.
            if (gameOverlaycontroller.UpdateGameOverlay(MultiTouchTapArray, this, DeltaTime, monsters, localplayer.heroes[SelectedLocalPlayerID], localplayer, ref MusicMngr))
            {
                SubdueSuccess(MonsterID_ForMonsterinCapture, SpecialLevelOfMonsterJustCaptured);
            }

            // A fallen hero or party monster's Phoenix Up pop-up takes the frame's taps first.
            if (gameroundstate == GameRoundState.PhoenixUp)
            {
                UpdatePhoenixUpRound();
            }

            if (gameroundstate == GameRoundState.DungeonIntro)
            {
                UpdateDungeonIntro();
            }

            if (PVP_Active)
            {
                UpdatePVPRound();
            }


            if (gameroundstate == GameRoundState.TreasureRoomSetUp)
            {
                gameroundstate = GameRoundState.TreasureRoom;
            }
            if (gameroundstate == GameRoundState.TreasureRoom)
            {
                UpdateTreasureRoomRound();
            }

            // The release room that follows setting a monster free.
            if (gameroundstate == GameRoundState.SoldeTixSetUp)
            {
                freedomeroommanager = new SoldeTix.SoldeTixManager();
                gameroundstate = GameRoundState.SoldeTix;
            }
            if (gameroundstate == GameRoundState.SoldeTix)
            {
                freedomeroommanager.UpdateSoldeTixManager(DeltaTime, MultiTouchTapArray, this);
            }

            // A story room plays its scene; once it is over the level goes on to its next room.
            if (gameroundstate == GameRoundState.StoryRoomSetUp)
            {
                storymanager.SetUpStoryScene(localplayer.heroes[SelectedLocalPlayerID], GameFont, this);
                gameroundstate = GameRoundState.StoryRoom;
            }
            if (gameroundstate == GameRoundState.StoryRoom)
            {
                storymanager.updateStoryRoom(DeltaTime, MultiTouchTapArray, GameFont, this, localplayer);
                if (storymanager.StoryComplete)
                {
                    SetUpDungeon();
                }
            }

            if (Gamedice != null)
            {
                UpdateDice();
            }
            // The player's dice rolling with no tutorial step showing: the first level's tutorial
            // asks for them to be stopped. They are the player's own once dealt, as the slide that
            // takes the last turn's dice off turns back (UpdateDice deals them on that frame).
            if (gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None && Dice.TargetReRollOffset == Vector2.Zero && Gamedice.Length > 0 && Gamedice[0].rolling)
            {
                CheckTutorial(2);
            }
            UpdateDicePoints();

            if (gameroundstate == GameRoundState.AIDiceRolling)
            {
                UpdateAI();
            }
            // A monster's turn passed by: its banner, then the next monster's turn.
            if (gameroundstate == GameRoundState.AISkippingTurn && turnskip.UpdateTurnSkip(DeltaTime, MultiTouchTapArray))
            {
                gameroundstate = GameRoundState.AIDiceRollingSetUp;
            }

            if (gameroundstate == GameRoundState.MonsterCapturedSetUp)
            {
                gameroundstate = GameRoundState.MonsterCaptured;
            }
            if (gameroundstate == GameRoundState.MonsterCaptured && capturedenemysequence.UpdateCapturedEnemySequence(DeltaTime))
            {
                EndPlayerSideAction();
            }

            if (gameroundstate == GameRoundState.PlayerRoundOverFromRollingOne || gameroundstate == GameRoundState.AIRoundOverSetUp)
            {
                UpdatePlayerRoundOverSetUp();
            }

            if (gameroundstate == GameRoundState.GamePlayOverFromDeath)
            {
                CheckToSeeIfEveryoneHasFinishedDying();
                if (gameoverevent.UpdateGameOver(DeltaTime, MultiTouchTapArray))
                {
                    nextgamestate = GameState.ResultsSetUp;
                    screenfade.BeginFade(true);
                }
            }

            if (monsters != null)
            {
                UpdateMonsters();
            }
            // The hearts of a health gain and the burst of a poison death.
            healthupeffect.UpdateHealthEffect(DeltaTime);
            poisoneffect.UpdatePoisonDeathEffect(DeltaTime);

            // The risky dice stack: its dice drop to their places; the attack the player starts
            // pays the stack's coins (and its height to the quests) and clears it.
            if (gameroundstate == GameRoundState.PlayerAttackSetUp)
            {
                riskydicecontroller.SpawnCoins(this);
            }
            riskydicecontroller.UpdateRiskyDice(DeltaTime);

            for (int i = 0; i < coins.Count; i++)
            {
                gameloopcoincounter.AddCoins(coins[i].UpdateCoins(DeltaTime, false, MultiTouchTapArray, localplayer));
            }
            gameloopcoincounter.UpdateGameCoins(DeltaTime, MultiTouchTapArray, localplayer);

            // The round's set-up steps run last, so the code above sees a *SetUp state for one
            // frame (the tutorial checks read them). An attack set up here takes its first step
            // before it is drawn.
            UpdateRoundState();

            // The HUD's attack button sets PlayerAttackSetUp for the next frame, so the tutorial
            // step waiting for the attack sees it.
            UpdateHUD(GameFont);

            if (gameroundstate == GameRoundState.PlayerAttack || gameroundstate == GameRoundState.AIAttacking)
            {
                bool CompletedAttack;
                UpdatePlayerAttack(out CompletedAttack);
                if (CompletedAttack)
                {
                    EndAttack();
                }
            }
        }

        /// <summary>
        /// A new level: its room count, the dungeon, the HUD buttons and the first room.
        /// </summary>
        void SetUpGameLevel()
        {
            ClearScreenColour.SetForGame();
            // The hero starts the level afresh (a tower climb's kept room too, as the next hero
            // takes it on): full health, the level's stat counts at 0, the party counted and
            // lined up from the hero's place, their spawn effect ready for the room's intro, and
            // a unit given up in the last level offered the Phoenix Up again.
            localplayer.heroes[SelectedLocalPlayerID].ResetForGame();
            // The attack power calculator's metrics count the new level's rolls.
            AttackPowerCalculator.ResetAtDungeonSetUp();
            // The monsters' health bars are drawn again: a game over hid them, and a kept room
            // makes no new monster to show them.
            Monster.DrawHealthBarsForMonsters = true;
            if (!Dungeon.SkipResetOfDungeon)
            {
                CurrentRoom = 0;
                // A tower climb starts at its starting room: the checkpoint's floor when resumed.
                if (RiskyTowerActive)
                {
                    CurrentRoom = RiskyTower.RiskyTowerController.StartingRoomInRiskyTower;
                }
                SetMaximumRoomsForLevel();
                // The rooms' zoom is the usual one until this level's boss sets its own (a kept
                // boss room keeps its boss's).
                Dungeon.DefaultDungeonZoom = 1f;

                // The level's counts of monsters seen and captured, by monster template, for
                // the results screen.
                MonstersSeenThisRound_Temp = new int[localplayer.MonstersSeenOrCaptured.Length];
                MonstersCapturedThisRound_Temp = new int[localplayer.MonstersSeenOrCaptured.Length];
                MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp = new int[localplayer.MonstersSeenOrCaptured.Length];
                MonstersCapturedSecondaryColours_Temp.Clear();
                IDForMonstersCaptured_SecondaryColour.Clear();
                EnemiesKilledThisRound = 0;
                EnemiesCapturedThisRound = 0;
                // The tutorial steps count from the level's first (each level's lesson starts at 0).
                tutorialIndex = 0;
                // Quest progress is counted afresh for each level played.
                QuestTracker.Reset();
                // The level's lists of loot collected and missed, for the results screen.
                GameBalancing_LootDrop.ResetLootList();
            }
            dungeon = new Dungeon(Rnd, localplayer, null, false, false, SelectedLocalPlayerID);

            pheonixUpPopUp = new PheonixUpPopUpButton(localplayer, GameFont);
            gameloopcoincounter = new GameLoopCoinCounter();
            gameloopcoincounter.SetUpGameCoins(localplayer);
            // The coin counter shows only as coins come in.
            gameloopcoincounter.HideOnNewDUngeonStart();
            pausemanager = new PauseManager(pointspritebatchtoplayer, SpriteSheet, GameFont, SFXVolume * 10, MusicVolume * 10);
            // A level left or restarted from the pause screen starts unpaused.
            GamePaused = false;
            tutorialhand = new TutorialHand();
            // The arrow over the party's unit whose turn it is (drawn once a party monster is in).
            CharacterPointer = new TutorialArrow(true);
            gameOverlaycontroller = new GameOverlayController();
            riskydicecontroller = new RiskyDice.RiskyDiceController();
            riskydicecontroller.Reset();
            turnskip = new GameLoop_TurnSkip();
            gameoverevent = new GameOverEvent();
            deathskull = new DeathSkull();
            pvp_criticalManager = new PVP_Criticals.PVP_Critical_Manager();
            // A PVP battle: the trophy chest and its padlocks, the lock objectives, the stakes
            // worked out from both players' dice before the intro that shows them, and the
            // trophy dice results.
            if (PVP_Active)
            {
                // The objectives set the lock target, which the chest makes one padlock each for.
                pvp_criticalManager.SetUpCriticals();
                pvp_trphyChestManager = new PVP_Criticals.PVP_Trophychest_Manager();
                pvp_trphyChestManager.SetUpTrophyChestManager();
                PVP_Mode.PVPReults.PVP_Calculator.SetUpDiceStakes();
                stakesmanager = new PVP_BattleIntro.PVP_BattleIntroManager();
                PVP_BattleIntro.PVP_BattleIntroManager.ReadyToShowStakes = true;
                gettrophydicedisplay = new PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay();
                PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ShownEnding = false;
            }
            storymanager = new StorySceneManager();
            ingame_uncutdice_premiumpurchase = new InGamePremiumPurchase();

            // No dice until the first turn deals them (UpdateDice, once the re-roll slide is done).
            Gamedice = new Dice[0];
            // Nor the last battle's totals on the attack panel, nor its damage percent (no enemy is
            // tapped yet).
            CurrentRollingAttackDiceValue_JustDice = CurrentRollingElementalDiceValue_JustDice = CurrentRollingPoisonDiceValue_JustDice = CurrentRollingHealthBonusValue_JustDice = 0;
            CharacterDamagePercentOverlay.LerpOffScreen();

            CreateAttackButton();
            CreateRollAllButton();
            // The battle camera's rest point, which each room's zoom-in returns to: centred on the
            // floor line, as SetUpDungeon places the camera.
            WorldOrigin = new Vector2(512, -96);
            SetUpDungeon();
            initializeHUD();
            // The kept room (a tower climb continued by the next hero) is set up; later rooms are new.
            Dungeon.SkipResetOfDungeon = false;
        }

        /// <summary>
        /// The set-up steps between the phases of a round. The player's side acts first, hero then
        /// party monsters, one unit a turn; then each living monster takes a turn; then a new round
        /// starts. A turn brings on new dice and clears the rolled totals; poison comes off a unit as
        /// its turn starts (the player's side as its round starts), and a roll's health points as
        /// its attack is set up.
        /// </summary>
        void UpdateRoundState()
        {
            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            switch (gameroundstate)
            {
                case GameRoundState.PlayerTurnSetUp:
                    PlayerTakingTurn = true;
                    // A unit whose turn ended on a rolled one is done for this round.
                    SetTurnTakenAfterTurActive(hero);
                    if (HasThisHeroAndAllTheirMonstersAttacked(hero))
                    {
                        resetPlayerOrOponentForRound(hero);
                        // The side's round starts: poison comes off the hero and its party. One
                        // it kills is offered a Phoenix Up before the turn goes on.
                        if (hero.DoPoisonDamageAtStartOfTurn(this, poisoneffect))
                        {
                            gameroundstate = GameRoundState.PlayerDeadFromPoisonSetUp;
                            break;
                        }
                    }
                    SetTurnActiveToTrueForCurrentlyActiveUnitOrHero(hero);
                    StartTurn(GetCurrentSmartObject());
                    gameroundstate = GameRoundState.PlayerDiceRolling;
                    break;

                case GameRoundState.PlayerDeadFromPoisonSetUp:
                    PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = true;
                    SetUpPhoenixUpForTheFallen();
                    break;

                case GameRoundState.PlayerAttackSetUp:
                    SetUpAttackInfo(true);
                    GiveRolledHealth(GetCurrentSmartObject());
                    if (PVP_Active)
                    {
                        pvp_criticalManager.CheckCritical(CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue);
                    }
                    gameroundstate = GameRoundState.PlayerAttack;
                    break;

                case GameRoundState.AITurnSetUp:
                    PlayerTakingTurn = false;
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        monsters[i].Attacking = false;
                        monsters[i].battledata.HasTakenTurn = false;
                    }
                    gameroundstate = GameRoundState.AIDiceRollingSetUp;
                    break;

                case GameRoundState.AIDiceRollingSetUp:
                    int NextMonster = -1;
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        // A monster whose turn ended on a rolled one is done for this round.
                        if (monsters[i].Attacking)
                        {
                            monsters[i].battledata.HasTakenTurn = true;
                        }
                        monsters[i].Attacking = false;
                        if (NextMonster == -1 && !monsters[i].Dead && !monsters[i].battledata.Dead && !monsters[i].battledata.Dying && !monsters[i].HasBeenCaught && !monsters[i].battledata.HasTakenTurn)
                        {
                            NextMonster = i;
                        }
                    }
                    if (NextMonster == -1)
                    {
                        // The player's turn starts in this frame, so dice a round's end slid off
                        // the screen are dealt to the player, not to the last monster.
                        gameroundstate = GameRoundState.PlayerTurnSetUp;
                        UpdateRoundState();
                    }
                    else if (monsters[NextMonster].DoPoisonDamageAtStartOfTurn(this, poisoneffect))
                    {
                        // Its poison killed it as its turn started: the kill's quest count and
                        // health bonus, then the next monster's turn, or the room is cleared.
                        GiveHealthBonusAfterPoisonDeath(monsters[NextMonster]);
                        if (AllMonstersGone())
                        {
                            EndPlayerSideAction();
                        }
                    }
                    else if (RiskyTowerActive && RiskyTowerItems.MonsterMissATurnActive && Rnd.NextDouble() < RiskyTowerItems.MonsterMissAturnChancePercent)
                    {
                        // The tower's MISS A TURN boost: this monster's turn passes without its
                        // roll and attack; the banner ("ENEMY SKIPS A TURN!") shows, then the next
                        // monster's turn.
                        monsters[NextMonster].battledata.HasTakenTurn = true;
                        turnskip = new GameLoop_TurnSkip();
                        gameroundstate = GameRoundState.AISkippingTurn;
                    }
                    else
                    {
                        monsters[NextMonster].Attacking = true;
                        // The first level's tutorial: this enemy's roll is forced to a one, and
                        // the step explains it.
                        CheckTutorial(4);
                        StartTurn(monsters[NextMonster]);
                        gameroundstate = GameRoundState.AIDiceRolling;
                    }
                    break;

                case GameRoundState.AIAttackingSetUp:
                    SetUpAttackInfo(false);
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].Attacking)
                        {
                            GiveRolledHealth(monsters[i]);
                        }
                    }
                    gameroundstate = GameRoundState.AIAttacking;
                    break;

                case GameRoundState.PVP_DiceStakesSetUp:
                    gameroundstate = GameRoundState.PVP_DiceStakes;
                    break;
            }
        }

        /// <summary>
        /// A PVP battle's own steps: the stakes intro before the first turn (the lock objectives
        /// come on after it), the objectives and their shuffle, the trophy chest (it hands back
        /// the round state once its padlocks are shown), and the trophy dice results.
        /// </summary>
        void UpdatePVPRound()
        {
            if (gameroundstate == GameRoundState.PVP_DiceStakes && stakesmanager.UpdatePVPBattleIntro(DeltaTime, MultiTouchTapArray))
            {
                pvp_criticalManager.BeginCiticals_CycleAllonToSCreenAFterDungeonIntroSetUp();
                gameroundstate = GameRoundState.PlayerTurnSetUp;
            }
            pvp_criticalManager.UpdateCriticals(DeltaTime, MultiTouchTapArray);
            // The lock objectives' shuffle button opens its purchase pop-up, which hands back the
            // round state it was opened in.
            if (gameroundstate == GameRoundState.ActivateShuffle_PurchaseSetUp)
            {
                ShufflePopUp = new PVP_Criticals.SHufflePurchasePopUpButton();
                ShufflePopUp.SetUpShufflePopUp(localplayer);
                gameroundstate = GameRoundState.ActivateShuffle_Purchase;
            }
            if (gameroundstate == GameRoundState.ActivateShuffle_Purchase)
            {
                ShufflePopUp.UpdateShufflePopUp(MultiTouchTapArray, DeltaTime, localplayer, GameFont);
            }
            pvp_trphyChestManager.UpdateTrophyChestManager(DeltaTime, MultiTouchTapArray, poisoneffect, pvp_criticalManager, this);

            if (gameroundstate == GameRoundState.PVP_EarnedTrophies)
            {
                gettrophydicedisplay.UpdateGameOver_DiceRewards(pvp_trphyChestManager.trophychest, DeltaTime, MultiTouchTapArray);
                // Back to the attack that won the battle: the level ends. A lost battle goes back
                // to its game over.
                if (gameroundstate == GameRoundState.PlayerAttack)
                {
                    SetUpDungeon();
                }
            }
        }

        /// <summary>
        /// The end of a PVP battle: the trophy dice won or lost are worked out and shown; a tap
        /// returns to the state the battle ended in.
        /// </summary>
        void SetUpPVPEarnedTrophies()
        {
            PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.statetorevertto = gameroundstate;
            gettrophydicedisplay.SetUpResultsView(pvp_trphyChestManager.trophychest, localplayer.heroes[SelectedLocalPlayerID], localplayer, SelectedLocalPlayerID);
            gameroundstate = GameRoundState.PVP_EarnedTrophies;
        }

        /// <summary>
        /// The roll's health points go to the unit whose attack is set up, with the green flash.
        /// </summary>
        void GiveRolledHealth(SmartObject attacker)
        {
            if (CurrentHealthBonusValue > 0)
            {
                healthupeffect.SpawnHealthEffect(attacker, CurrentHealthBonusValue);
                attacker.IncreaseHealth(CurrentHealthBonusValue);
                attacker.HealthBonusEarned();
            }
        }

        /// <summary>
        /// The unit about to roll becomes the attacker whose element and items the dice totals
        /// use.
        /// </summary>
        void StartTurn(SmartObject attacker)
        {
            ItemEffectsCalculator.SetAttackerElement(attacker);
            CurrentAttackValue = 0;
            CurrentPoisonAttackValue = 0;
            CurrentHealthBonusValue = 0;
            DiceHudTargetOffset = Vector2.Zero;
            AttackPowerCalculator.Reset();
            BringOnNewDIce();
        }

        /// <summary>
        /// After an attack the dead are faded out. After the player's side acts (an attack, or a
        /// capture) a cleared room moves on to the next room; otherwise the next unit of the
        /// player's party takes its turn, or the monsters' turn begins. After a monster's attack
        /// a hero or party monster it left at 0 is offered a Phoenix Up, then the next monster
        /// takes its turn.
        /// </summary>
        void EndAttack()
        {
            CheckForDeadPlayerAndMonsters_AndSetToDying();

            if (gameroundstate == GameRoundState.PlayerAttack)
            {
                // The attack counts for the quests before its kills (a boss's for the one-hit quest).
                QuestTracker.questtracker.AttackPerformed(BossActiveNow);
                // A monster the attack left at 0 or below dies: its overkill gives the attacker
                // its bonus and drops coins (or loot), and the kill counts for the results.
                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i].battledata.Health < 1 && !monsters[i].battledata.Dying && !monsters[i].battledata.Dead && !monsters[i].HasBeenCaught)
                    {
                        GiveOverkillBonus(monsters[i].vLocation, monsters[i].battledata.Health);
                        CreateCoins(i);
                        QuestTracker.questtracker.MonsterKilled(monsters[i].TemplateCharacterArrayIndexID, monsters[i].battledata.SpecialMonsterLevel, BossActiveNow);
                        MonstersSeenThisRound_Temp[monsters[i].TemplateCharacterArrayIndexID]++;
                        EnemiesKilledThisRound++;
                        localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_EnemiesKilledThisRound++;
                        monsters[i].MonsterSelected = false;
                        monsters[i].SetKillFade();
                    }
                }
                // The last monster left caught at 0 starts the capture mini game; the round
                // waits for it.
                for (int i = 0; i < monsters.Length; i++)
                {
                    if (CaptureEnemy(i))
                    {
                        GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.CaptureMonsterGameSetUp;
                        gameroundstate = GameRoundState.PlayerRoundOverUpdateUntilReady;
                        return;
                    }
                }
                EndPlayerSideAction();
            }
            else
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i].Attacking)
                    {
                        monsters[i].Attacking = false;
                        monsters[i].battledata.HasTakenTurn = true;
                    }
                }
                gameroundstate = GameRoundState.AIDiceRollingSetUp;
                PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = false;
                SetUpPhoenixUpForTheFallen();
            }
        }

        /// <summary>
        /// A hero or party monster left at 0 by an attack or by poison, and not yet given up, is
        /// offered a Phoenix Up: the hero first, then the party in its order. With none left the
        /// round goes on: the monsters' turns after an attack, the player's after poison.
        /// </summary>
        void SetUpPhoenixUpForTheFallen()
        {
            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            PheonixUpPopUpButton.HeroNotMonster = true;
            PheonixUpPopUpButton.MonsterOrHeroID = SelectedLocalPlayerID;
            bool Fallen = hero.battledata.Health <= 0;
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length && !Fallen; i++)
            {
                int Pet = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                if (Pet > -1 && hero.PetMonsters[Pet].petmonster.battledata.Health <= 0 && !hero.PetMonsters[Pet].petmonster.battledata.ReviveRejected_NowPermanentlyDead)
                {
                    PheonixUpPopUpButton.HeroNotMonster = false;
                    PheonixUpPopUpButton.MonsterOrHeroID = Pet;
                    Fallen = true;
                }
            }
            if (!Fallen)
            {
                gameroundstate = PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning ? GameRoundState.PlayerTurnSetUp : GameRoundState.AIDiceRollingSetUp;
            }
            else
            {
                SetUpPheonixUpRound();
            }
        }

        /// <summary>
        /// A fallen unit revived or dead for good: a hero dead for good ends the level (the
        /// game-over overlay, then the results); otherwise the next fallen unit, if any.
        /// </summary>
        void EndFallenUnit()
        {
            if (PheonixUpPopUpButton.HeroNotMonster && localplayer.heroes[SelectedLocalPlayerID].battledata.Health <= 0)
            {
                gameroundstate = GameRoundState.GamePlayOverFromDeath;
                gameoverevent.SetUpGameOver(PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning, ref MusicMngr);
                if (PVP_Active)
                {
                    SetUpPVPEarnedTrophies();
                }
            }
            else
            {
                SetUpPhoenixUpForTheFallen();
            }
        }

        /// <summary>
        /// The PhoenixUp round: the pop-up takes the frame until it has slid off. A unit given up
        /// is dead for good; a revival uses a stored Phoenix Up unless the pop-up offered it
        /// free. The camera goes back to where the round found it.
        /// </summary>
        void UpdatePhoenixUpRound()
        {
            bool GaveUp;
            bool Closed = pheonixUpPopUp.UpdatePeonixUpPopUp(MultiTouchTapArray, DeltaTime, localplayer.heroes[SelectedLocalPlayerID], out GaveUp, localplayer, this, GameFont, SelectedLocalPlayerID);
            if (GaveUp)
            {
                PermamnentlyKillRevivalCharacter();
            }
            if (Closed)
            {
                TargetWorldOriginandScale.X = PhoenixUpReturnPointX_worldOrigin;
                if (pheonixUpPopUp.BeginRevive)
                {
                    RevivePlayerOrMonster();
                }
                EndFallenUnit();
            }
        }

        /// <summary>
        /// No monster of the room is left to fight: each is dead, dying at 0 or caught.
        /// </summary>
        bool AllMonstersGone()
        {
            for (int i = 0; i < monsters.Length; i++)
            {
                if (!monsters[i].Dead && !monsters[i].battledata.Dead && !monsters[i].HasBeenCaught && monsters[i].battledata.Health > 0)
                {
                    return false;
                }
            }
            return true;
        }

        void EndPlayerSideAction()
        {
            bool AllMonstersGone = this.AllMonstersGone();

            Hero hero = localplayer.heroes[SelectedLocalPlayerID];
            SetTurnTakenAfterTurActive(hero);
            if (AllMonstersGone && PVP_Active && !PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ShownEnding)
            {
                SetUpPVPEarnedTrophies();
            }
            else if (AllMonstersGone)
            {
                SetUpDungeon();
            }
            else if (HasThisHeroAndAllTheirMonstersAttacked(hero))
            {
                gameroundstate = GameRoundState.AITurnSetUp;
            }
            else
            {
                gameroundstate = GameRoundState.PlayerTurnSetUp;
            }
            // While the battle goes on, a lock met in this attack is counted now: a pending
            // trophy chest takes priority over the state chosen, as at a round's end.
            if (!AllMonstersGone && PVP_Active && pvp_trphyChestManager.CheckForShowingChest(gameroundstate))
            {
                gameroundstate = GameRoundState.PVP_ChestViewSetUp;
                pvp_trphyChestManager.SetUpPVPTrophyView(monsters);
                pvp_trphyChestManager.ActivatePVPTrophyView();
            }
        }

        /// <summary>
        /// The chests of a treasure room: a chest's coins or item are spawned where it was opened,
        /// and once the room is complete the next room of the level is set up.
        /// </summary>
        void UpdateTreasureRoomRound()
        {
            bool ChestIsGivingReward;
            int MoneyInChest_OrItemID;
            Vector2 TouchedChestLocation;
            bool MoneyInChestNotItem;
            treasureroom.UpdateTreasureRoom(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, out ChestIsGivingReward, out MoneyInChest_OrItemID, out TouchedChestLocation, out MoneyInChestNotItem, GameFont, coins, CascadeCoinsWaitingToBeSpawned);

            if (ChestIsGivingReward && MoneyInChestNotItem)
            {
                SpawnGameCoinsWithValues(MoneyInChest_OrItemID, TouchedChestLocation);
            }
            else if (ChestIsGivingReward)
            {
                // An item chest drops its item as a kill's loot drops one.
                LootObject chestItem = new LootObject();
                chestItem.SetUpLootItem(LootType.Item, MoneyInChest_OrItemID);
                SpawnGameCoinsWithValues(1, TouchedChestLocation, chestItem);
            }

            if (treasureroom.RoomComplete)
            {
                TreasureRoomActiveNow = false;
                SetUpDungeon();
            }
        }
    }
}
