using System;
using System.Collections.Generic;
using System.Linq;
#if IPHONE
#elif ANDROID
#endif
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if IPHONE || ANDROID
using Microsoft.Xna.Framework.Input.Touch;
#endif
using Microsoft.Xna.Framework.Media;
using PrilaTro.PVP_BattleIntro;
using PrilaTro.RiskyTower;
using PrilaTro.PVP_UpgradeTree;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void DrawGameLoop()
        {
            HealthBarLocations = new List<Vector2>(); ;

            if (!RiskyTowerTreasureRoom.RiskyTreasureRoomActive)
            {
                dungeon.DrawDungeon(pointspritebatch, DungeonTiles);
            }

            if (PVP_Active)
            {
                pvp_trphyChestManager.DrawTrophyManager(pointspritebatch, SpriteSheet);
            }

            if (!GamePaused && !PheonixUpPopUpButton.PhoenixPopUpActive && gameroundstate != GameRoundState.GamePlayOverFromDeath
                 && PVP_Active)
            {
                pvp_criticalManager.DrawCriticals(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }

            if (gameroundstate == GameRoundState.TreasureRoom || TreasureRoomActiveNow == true)
            {
                if (SoldeTixActive == false)
                {
                    treasureroom.DrawTreasureRoom(pointspritebatch, SpriteSheet, blendbatch, GameFont, pointspritebatchtoplayer, HUDSheet,
                        localplayer, TowerSheet);
                }
            }
            if (TreasureRoomActiveNow == true)
            {
                foreach (Coins c in coins)
                {
                    c.DrawCoins(pointspritebatch, SpriteSheet);
                }
            }

            if (gameroundstate == GameRoundState.StoryRoom)
            {
                storymanager.DrawStoryRoom(pointspritebatch, SpriteSheet, HUDSheet, GameFont, pointspritebatchtoplayer);
            }

            if (MonstersOn == true || PVP_Active == true || Dungeon.SkipResetOfDungeon == true)
            {
                if (!GamePaused && !PheonixUpPopUpButton.PhoenixPopUpActive && gameroundstate != GameRoundState.GamePlayOverFromDeath
                    && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive)
                {
                    CharacterDamagePercentOverlay.DrawDamagePercentageOverLay(pointspritebatch, SpriteSheet, GameFont);
                }

                DrawMonsters();
            }

            if (SoldeTixActive == false)
            {
                localplayer.heroes[SelectedLocalPlayerID].DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont
                , TreasureRoomActiveNow, HUDSheet, CurrentNumberOfMonstersAlive);//draw the scripted sequence
            }

            if (gameroundstate == GameRoundState.TreasureRoom || TreasureRoomActiveNow == true)
            {
                if (RiskyTowerActive && treasureroom.riskyTowerTreasureRoom != null)
                {
                    treasureroom.riskyTowerTreasureRoom.DrawRiskyAfterHero(pointspritebatch, TowerSheet, SpriteSheet, pointspritebatchtoplayer); ;
                }
            }

            if (TreasureRoomActiveNow == false)
            {
                healthupeffect.DrawHealthEffect(pointspritebatch, SpriteSheet);

                foreach (Coins c in coins)
                {
                    c.DrawCoins(pointspritebatch, SpriteSheet);
                }
            }

            DrawHud();

            if (ShufflePopUp != null)
            {
                ShufflePopUp.DrawShufflePopUp(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, localplayer);
            }

            pheonixUpPopUp.DrawPheonixUpPopUp(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);

            if (gameroundstate == GameRoundState.ActivateInGamePremiumPurchase)
            {
                ingame_uncutdice_premiumpurchase.DrawInGamePremiumPurchase(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }

            if (Gamedice != null)
            { DrawDice(); }

            if (gameroundstate == GameRoundState.PVP_DiceStakes)
            {
                stakesmanager.DrawPVPInroManager(SpriteSheet, pointspritebatchtoplayer, GameFont);
            }

            if (gameroundstate == GameRoundState.PlayerAttack || gameroundstate == GameRoundState.AIAttacking)
            {
                DrawPlayerAttack();
            }

            if (gameroundstate == GameRoundState.DungeonIntro || gameroundstate == GameRoundState.TreasureRoom)
            {
                if (PVP_Active)
                {
                    if (PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
                    {
                    }
                }
            }

            if (DungeonRoomNumberGameObject.fAlpha > 0.0f)
            {
                float ypos = ReferenceScreenRes.Y * 0.1f;
                if (PVP_Active)
                {
                    if (PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
                    {
                        ypos = ReferenceScreenRes.Y * 0.2f;
                    }
                }
                TextFunctions.DrawJustifiedText(Convert.ToString(DungeonRoomNumberTeleText.builder), 7, new Vector2(ReferenceScreenRes.X * 0.5f, ypos),
                    Color.Goldenrod, DungeonRoomNumberGameObject.fAlpha, GameFont, pointspritebatchtoplayer, true, true, DungeonRoomNumberTeleText.TargetString);

                if (PVP_Active && CurrentRoom == 1 && OpponentLevel != -1)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.OpponentXPLevel + OpponentLevel, 5, new Vector2(ReferenceScreenRes.X * 0.5f, ypos + 45.0f),
                    Color.Goldenrod, DungeonRoomNumberGameObject.fAlpha, GameFont, pointspritebatchtoplayer, true, true);
                }
            }
            if (gameroundstate == GameRoundState.MonsterCaptured)
            {
                capturedenemysequence.DrawCapturedEnemySequence(pointspritebatchtoplayer, blendbatch, SpriteSheet, GameFont);
            }

            if (gameroundstate == GameRoundState.SoldeTix)
            {
                freedomeroommanager.DrawSoldeTixManager(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }

            if (gameroundstate == GameRoundState.PVP_EarnedTrophies)
            {
                gettrophydicedisplay.DrawTrophyDiceRewardScreen(pointspritebatchtoplayer, GameFont);
            }

            bool drawCharacterDeathandPosionEffects = true;
            if (drawCharacterDeathandPosionEffects == true)
            {
                poisoneffect.DrawPoisonDeathEffect(pointspritebatch, SpriteSheet);
            }

            if (gameroundstate == GameRoundState.AISkippingTurn)
            {
                turnskip.DrawTurnSkip(pointspritebatchtoplayer, GameFont);
            }

            if (gameroundstate == GameRoundState.Specials)
            {
                specials_ontroller.DrawSpecialsController(pointspritebatch, pointspritebatchtoplayer, SpriteSheet, GameFont);
            }

            if (gameroundstate == GameRoundState.GamePlayOverFromDeath)
            {
                gameoverevent.DrawGameOver(GameFont, pointspritebatch, SpriteSheet);
            }
            //this is down here because it's lowest priority. 
            if (!GamePaused && !PheonixUpPopUpButton.PhoenixPopUpActive && gameroundstate != GameRoundState.GamePlayOverFromDeath
                && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive)
            {
                gameloopcoincounter.DrawGameCoins(pointspritebatchtoplayer, SpriteSheet, GameFont);
                riskydicecontroller.DrawRiskyDice(pointspritebatchtoplayer, SpriteSheet);

                if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None && !SoldeTixActive
                    && !TreasureRoomActiveNow && !StoryRoomActiveNow)
                {
                    pausemanager.DrawPauseButton(pointspritebatchtoplayer, SpriteSheet);
                }
                tutorialhand.DrawTutorialHand(pointspritebatchtoplayer, SpriteSheet, GameFont);
                gameOverlaycontroller.DrawGameOverlay(pointblendbatch, GameFont, SpriteSheet, blendbatch, pointspritebatchtoplayer, this);

                DrawTutorial(false);
            }
            else
            {
                if (!PheonixUpPopUpButton.PhoenixPopUpActive && GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None
                    && gameroundstate != GameRoundState.GamePlayOverFromDeath
               && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive)
                {
                    pausemanager.DrawPauseSCreen(screenfade, pointspritebatchtoplayer, SpriteSheet, HUDSheet, GameFont, localplayer, SelectedLocalPlayerID);
                }
            }
        }

        public void SetUpDungeon()
        {
            MonsterCatcherRoundHasBeenActivated = false;
            usePauseScreenSpeedUp = PauseScreen.pauseMenuSpeedUpPressed;
            healthupeffect.ResetHeathEffect();
            WaitForFadeBeforeGoingToDungeonIntroSetUp = false;
            // A tower room records the party's health left after the room before it.
            if (RiskyTowerActive)
            {
                MiniTowerProgressRecorder.SetTowerResults(localplayer.heroes[SelectedLocalPlayerID]);
            }

            if (PVP_Active)
            {
                SetUpDungeonForPVP();
            }

            TargetWorldOriginandScale.Y = -96.0f;
            WorldOriginandScale.Y = -96.0f;
            ZoomSet = false;
            drawattack = true;
            BossActiveNow = false;
            bool ItsATreasureRoomLevel = false;
            bool ChestAlreadyFoundOnTutorialLevel = false;
            int TreasureChestsOnThisLevel = TreasureChest.GetIfRoomIsTreasureRoom_AndChestCount(localplayer, out ItsATreasureRoomLevel, out ChestAlreadyFoundOnTutorialLevel);
            StoryRoomActiveNow = StoryCheck.CheckLevelCompleteForStory(ActiveLevel);

            if (PVP_Active)
            {
                SetUpDungeonForPVP();
                MaximumRoomsOnThisLevel = 1;
            }
            if (ActiveLevel == 0 && CurrentRoom == 0 || tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage2 || TutoialForItemsActive)
            {
                ItsATreasureRoomLevel = true;
                if (TutoialForItemsActive && CurrentRoom > 0)
                {
                    MaximumRoomsOnThisLevel = 1;
                    ItsATreasureRoomLevel = false;
                }
            }
            CurrentRoom++;//moved up to accomodate new first treasure level.

            float DungeonRoomNumberTeleSpeed = 0.05f;
            OpponentLevel = -1;
            if (PVP_Active && CurrentRoom <= MaximumRoomsOnThisLevel)
            {
                DungeonRoomNumberTeleText = new TeleText(PVP_GameManager.OpponentDisplayName, DungeonRoomNumberTeleSpeed, 0.5f);
                OpponentLevel = PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel;
            }
            else if (CurrentRoom == MaximumRoomsOnThisLevel && !ItsATreasureRoomLevel ||
                (CurrentRoom == MaximumRoomsOnThisLevel - 1 && ChestAlreadyFoundOnTutorialLevel) || (RiskyTowerActive && CurrentRoom <= MaximumRoomsOnThisLevel && !StoryRoomActiveNow))
            {//set up boss round
                BossActiveNow = true;
                if (RiskyTowerActive)
                {
                    DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_Floor + CurrentRoom, DungeonRoomNumberTeleSpeed, 0.5f);
                }
                else
                {
                    DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_Boss, DungeonRoomNumberTeleSpeed, 0.5f);
                }
            }
            else if (StoryRoomActiveNow && CurrentRoom == MaximumRoomsOnThisLevel + 2)
            {
                DungeonRoomNumberTeleText = new TeleText(" ", DungeonRoomNumberTeleSpeed, 0.5f);
            }
            else if (StoryRoomActiveNow && RiskyTowerActive)
            {
                DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_Shop, DungeonRoomNumberTeleSpeed, 0.5f);
            }
            else if (SoldeTixActive)
            {
                DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_Release, DungeonRoomNumberTeleSpeed, 0.5f);
            }
            else if (ItsATreasureRoomLevel)
            {
                StoryRoomActiveNow = false;
                treasureroom.SetUpTreasureRoom(TreasureChestsOnThisLevel, 0, Rnd, localplayer,
                    GameFont, SelectedLocalPlayerID, this, ref MusicMngr);
                DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_Loot, DungeonRoomNumberTeleSpeed, 0.5f);
            }
            else if (CurrentRoom > MaximumRoomsOnThisLevel)
            {
                QuestTracker.questtracker.LevelIsOverCheckQuests(localplayer, SelectedLocalPlayerID);
                gamestate = GameState.QuestResultsSetUp;
                DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_GoneWrong, DungeonRoomNumberTeleSpeed, 0.5f);
            }
            else
            {
                DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_DungeonArea + CurrentRoom, DungeonRoomNumberTeleSpeed, 0.5f);
            }
            //equivalent of textbox - uses a time to count down to 0
            DungeonRoomNumberGameObject = new GameObject();
            DungeonRoomNumberGameObject.SetAllColours(0.0f, 0.0f, 0.0f);
            DungeonRoomNumberGameObject.SetAlpha(false, 1.0f, 1.0f, 1.0f);

            gameroundstate = GameRoundState.DungeonIntro;

            SetUpNewDungeon();
            localplayer.heroes[SelectedLocalPlayerID].ResetPlayerForNewRoom();//may have cleared off firstchestcoinsfound and other stuff - this way it is accessible from other manay classes
            if (ItsATreasureRoomLevel == false && CurrentRoom <= MaximumRoomsOnThisLevel
                || DailyDungeon.DailyDungeonActive
                || PVP_Active
                || (RiskyTowerActive && !ItsATreasureRoomLevel))
            {
                TreasureRoomActiveNow = false;
                SetUpMonsters();
                TargetWorldOriginandScale = new Vector3(TargetWorldOriginandScale.X + 300, TargetWorldOriginandScale.Y, 0.5f);
            }
            else //treasureroom active
            {
                TreasureRoomActiveNow = true;
                localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, 0.0f);
            }

            if (StoryRoomActiveNow && CurrentRoom == MaximumRoomsOnThisLevel + 2 || StoryRoomActiveNow && RiskyTowerActive)
            {
                StoryRoomActiveNow = true;
                TreasureRoomActiveNow = false;
            }
            else if (StoryRoomActiveNow)
            {
                StoryRoomActiveNow = false;
            }
            localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = false;

            if (RiskyTowerActive && !TreasureRoomActiveNow && !RiskyTowerResumed && (CurrentRoom - 1) % 5 == 0
                && RiskyTowerTreasureRoom.TreasureRoosVisitied + 1 < CurrentRoom)
            {
                CurrentRoom -= 1;
                RiskyTowerTreasureRoom.TreasureRoosVisitied = CurrentRoom;
                TreasureRoomActiveNow = true;
                RiskyTowerTreasureRoom.RiskyTreasureRoomActive = true;
                localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, 0.0f);
                StoryRoomActiveNow = false;
                treasureroom.SetUpTreasureRoom(TreasureChestsOnThisLevel, 0, Rnd, localplayer,
                    GameFont, SelectedLocalPlayerID, this, ref MusicMngr);
                DungeonRoomNumberTeleText = new TeleText(AllGameText.DungeonSetup_UltimateRewards, DungeonRoomNumberTeleSpeed, 0.5f);
                if (!Tower.UsingPlatformOnTheRight)
                {
                    localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = true;
                    localplayer.heroes[SelectedLocalPlayerID].vLocation.X = ReferenceScreenRes.X * TargetWorldOriginandScale.Z;
                }
            }
            dungeon.SetMonsterCount_and_Height(localplayer, monsters, Rnd, TreasureRoomActiveNow, SelectedLocalPlayerID);

            SetWorldOriginAndScale(TargetWorldOriginandScale, TargetWorldOriginandScale, 0.1f);
            DungeonIntroTimer = 0.0f;
            MonstersOn = false;

            dungeon.SetUpFarBackGroundLayer();
            WorldOriginandScale.X = 512.0f; TargetWorldOriginandScale.X = 512.0f;
            if (PVP_Active)
            {
                WorldOriginandScale.Z = 1.0f;
                TargetWorldOriginandScale.Z = 1.0f;
            }
        }

        private void SetUpDungeonForPVP()
        {
        }

        public void UpdateDungeonRoomNumberGameObject()
        {
            DungeonRoomNumberGameObject.UpdateColours(DeltaTime);
            DungeonRoomNumberTeleText.UpdateTeleText(DeltaTime);

            if (DungeonRoomNumberTeleText.IsComplete && DungeonRoomNumberGameObject.fTargetAlpha != 0.0f)
            {
                DungeonRoomNumberGameObject.SetAlpha(true, 1.5f, 1.0f, 0.0f);
            }
        }

        public void UpdateDungeonIntro()
        {
            DungeonIntroTimer += DeltaTime;

            if (localplayer.heroes[SelectedLocalPlayerID].vLocation == localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition)
            {
                bool PetMonsterCatchingComplete = true;
                if (localplayer.heroes[SelectedLocalPlayerID].NumberOfPetMonstersActive > 0 && !TreasureRoomActiveNow && !StoryRoomActiveNow)
                {
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID != -1 && !localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.PokeSpawnComplete)
                        {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.UpdatePokeSpawn(DeltaTime);
                            PetMonsterCatchingComplete = false;
                        }
                    }
                }
                if (PetMonsterCatchingComplete)
                {
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)//this code keeps it off too
                    {
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.PokeSpawningActive = false;
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.PokeSpawnComplete = true;
                    }

                    if (DungeonRoomNumberGameObject.fTargetAlpha == 1.0f)
                    {//do nothing yet. and this isnt the case any more, using tele text
                    }

                    if (ZoomSet == false && TreasureRoomActiveNow == false)
                    {
                        ZoomSet = true;
                        SetWorldOriginAndScale(WorldOriginandScale, new Vector3(WorldOrigin.X, WorldOrigin.Y, Dungeon.DefaultDungeonZoom), 3.0f);
                    }

                    if ((WorldOriginandScale - TargetWorldOriginandScale).Length() < 60)
                    {
                        CheckTutorial(1);
                        if (MonstersOn == false && tutorialmode == ActiveTutorialMode.None && TreasureRoomActiveNow == false)
                        {
                            MonstersOn = true;
                            for (int i = 0; i < monsters.Length; i++)
                            {
                                monsters[i].AllowCharacterMovement = true;
                            }
                        }
                    }
                }
            }

            if (MonstersOn == true || TreasureRoomActiveNow == true || StoryRoomActiveNow == true)
            {
                bool MonsterARrived = true;
                if (TreasureRoomActiveNow == false)
                {
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].AllowCharacterMovement == true) { MonsterARrived = false; }
                    }
                }
                if (SoldeTixActive == true || StoryRoomActiveNow)
                {
                    MonsterARrived = true;
                }
                if (RiskyTowerActive && CurrentRoom % 2 == 0 && RiskyTowerTreasureRoom.TreasureRoosVisitied < CurrentRoom / 2)
                {
                }

                if (MonsterARrived == true)
                {
                    TimeAfterMonsterTransition += DeltaTime;

                    if (TimeAfterMonsterTransition > 0.7f && DungeonRoomNumberTeleText.LineComplete_ExcludimgHoldTime == true)
                    {
                        if (StoryRoomActiveNow)
                        {
                            gameroundstate = GameRoundState.StoryRoomSetUp;
                        }
                        else if (TreasureRoomActiveNow == false)//monsters and stuff
                        {
                            if (PVP_Active && PVP_BattleIntro.PVP_BattleIntroManager.ReadyToShowStakes)
                            {
                                gameroundstate = GameRoundState.PVP_DiceStakesSetUp;
                            }
                            else
                            {
                                // The tower's WHITE WIND boost: each floor's fight starts with the
                                // party healed by WhiteBreezeHealthValue (up to full health).
                                if (RiskyTowerActive && RiskyTowerItems.WhiteBreezeActive)
                                {
                                    Hero hero = localplayer.heroes[SelectedLocalPlayerID];
                                    hero.IncreaseHealth(RiskyTowerItems.WhiteBreezeHealthValue);
                                    for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                                    {
                                        if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                                        {
                                            hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.IncreaseHealth(RiskyTowerItems.WhiteBreezeHealthValue);
                                        }
                                    }
                                }
                                gameroundstate = GameRoundState.PlayerTurnSetUp;//then gets called again after the player has attacked
                            }
                        }
                        else if (SoldeTixActive == true)
                        {
                            gameroundstate = GameRoundState.SoldeTixSetUp;//then gets called again after the player has attacked
                        }
                        else if (TreasureRoomActiveNow == true)//quest cleared, found chest.
                        {
                            gameroundstate = GameRoundState.TreasureRoomSetUp;
                        }

                        DiceHudOffset = OffScreenOffset;//have to do this here because it doesnt go straigh tinto update soldetix
                    }
                }
                else
                {
                    TimeAfterMonsterTransition = 0.0f;
                }
            }

            if (RiskyTowerActive && TreasureRoomActiveNow)
            {
                RiskyTowerTreasureRoom.SetPlayerPositionForTower(localplayer, SelectedLocalPlayerID);
            }
        }

        public void DrawMonsters()
        {
            for (int i = 0; i < monsters.Length; i++)
            {
                if (gameroundstate == GameRoundState.MonsterCaptured)//draw the scripted sequence
                {
                    monsters[i].DrawSmartObject(pointspritebatchtoplayer, SpriteSheet, pointspritebatchtoplayer, GameFont
                    , TreasureRoomActiveNow, HUDSheet, CurrentNumberOfMonstersAlive);
                }
                else
                {
                    monsters[i].DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont
                    , TreasureRoomActiveNow, HUDSheet, CurrentNumberOfMonstersAlive);//draw the scripted sequence
                }
            }
        }


        public void SetUpPheonixUpRound()
        {
            if (PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].CharacterIsWaitingForRevivalFromPoisonMessage)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].CharacterIsWaitingForRevivalFromPoisonMessage)
                    {
                        PheonixUpPopUpButton.MonsterOrHeroID = SelectedLocalPlayerID;
                        PheonixUpPopUpButton.HeroNotMonster = true;
                    }
                }
                else
                {
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterIsWaitingForRevivalFromPoisonMessage && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead == false)
                        {
                            PheonixUpPopUpButton.MonsterOrHeroID = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i];
                        }
                    }
                    PheonixUpPopUpButton.HeroNotMonster = false;
                }
            }
            gameroundstate = GameRoundState.PhoenixUp;
            pheonixUpPopUp.ActivatePheonixUp(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer);

            PhoenixUpReturnPointX_worldOrigin = TargetWorldOriginandScale.X;

            if (PheonixUpPopUpButton.HeroNotMonster == false)
            {
                TargetWorldOriginandScale.X = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.vLocation.X;
            }
            else
            {
                TargetWorldOriginandScale.X = localplayer.heroes[SelectedLocalPlayerID].vLocation.X;
            }
        }

        internal static void DoMultiPoisonDamage(int Damage)
        {
        }

        //sets up the next round, but doesnt activate it.
        internal void SetUpNewDice(int MinValue, int MaxValue, DiceType[] dicetypeArray, Element_Or_AttackType Thiselement)
        {
            DiceType[] types;
            int NumberOfDiceTypesInArray = 0;
            for (int i = 0; i < dicetypeArray.Length; i++)
            {
                if (dicetypeArray[i] == DiceType.None || dicetypeArray[i] == DiceType.Locked)
                { continue; }
                NumberOfDiceTypesInArray++;
            }
            types = new DiceType[NumberOfDiceTypesInArray];
            int Counter = 0;
            for (int i = 0; i < dicetypeArray.Length; i++)
            {
                if (dicetypeArray[i] == DiceType.None || dicetypeArray[i] == DiceType.Locked)
                { continue; }
                types[Counter] = dicetypeArray[i];
                Counter++;
            }
            if (gameroundstate != GameRoundState.BetweenRoundsPostAI)//not rection to poison, damage, whatever.
            {
                CurrentRollingAttackDiceValue_JustDice = 0;
                CurrentRollingHealthBonusValue_JustDice = 0;
                CurrentRollingPoisonDiceValue_JustDice = 0;
                CurrentRollingElementalDiceValue_JustDice = 0;

                CurrentRollingAttackValue_WithItems = 0;
                CurrentRollingHealthValue_WithItems = 0;
                CurrentRollingPoisonValue_WithItems = 0;
                CurrentRollingElementalValue_WithItems = 0;

                CreateDiceForGameandMenu(types, MinValue, MaxValue, false, ref Gamedice, Rnd, Thiselement);
                CheckTutorial(5);
                if (tutorialmode != ActiveTutorialMode.None)
                {
                    ForceDice();
                }
            }
        }

        internal static void CreateDiceForGameandMenu(DiceType[] dicetypeArray, int MinValue, int MaxValue, bool AutoRolledForMenu, ref Dice[] gameDice, Random Rnd, Element_Or_AttackType element)
        {
            gameDice = new Dice[dicetypeArray.Length];
            for (int i = 0; i < gameDice.Length; i++)
            {
                if (PlayerTakingTurn == false && RiskyTowerActive && Dice.DoesThisDiceTypeRollAOne(dicetypeArray[i]) && Game1.Rnd.Next(0, 3) == 0)
                {
                    MinValue = 2;
                }
                gameDice[i] = new Dice(Rnd, MinValue, MaxValue, dicetypeArray[i], element);
                SetDefaultDicePositions(gameDice, AutoRolledForMenu, i);
            }
        }

        internal static void SetDefaultDicePositions(Dice[] dice, bool AutoRolledForMenu, int Index)
        {
            float DiceYCordDenth = 96.0f;
            float diceXstartptelft = 84.0f;

            dice[Index].vLocation = new Vector2(diceXstartptelft + ((DiceYCordDenth) * Index), ReferenceScreenRes.Y * 0.898f);
            if (AutoRolledForMenu)
            {
                dice[Index].rolling = false;
            }
        }

        public void BringOnNewDIce()
        {
            GamePadTrackerDIceRollingCounter = -2;
            DiceTransitionActive = true;
            if (Dice.TargetReRollOffset == Dice.ReRollOffset)
            {
                Dice.BeginLerp(true);
            }
            CurrentRollingAttackDiceValue_JustDice = 0;
            CurrentRollingElementalDiceValue_JustDice = 0;
            CurrentRollingPoisonDiceValue_JustDice = 0;
            CurrentRollingHealthBonusValue_JustDice = 0;
        }

        public void GiveOverkillBonus(Vector2 SpawnLocation, int Health)
        {
            if (Health < 0)
            {
                if (PlayerTakingTurn)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        int GoldAmount = (-Health) * 2;
                        int HealthFromOverroll = PVP_UpgradeTree_EventChecker.HealthFromOverroll(-Health, this);
                        healthupeffect.SpawnHealthEffect(localplayer.heroes[SelectedLocalPlayerID], HealthFromOverroll);
                        localplayer.heroes[SelectedLocalPlayerID].IncreaseHealth(HealthFromOverroll);
                        SpawnExplodingThings(localplayer.heroes[SelectedLocalPlayerID].vLocation + new Vector2(0, -(localplayer.heroes[SelectedLocalPlayerID].HeadHeight + 5) * ScreenRationReductionMultiplier.Y * PixelScale), 0, GoldAmount);
                        localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound += GameBalanceStats.XPForAKill;
                    }
                    else
                    {
                        int GoldAmount = (-Health) * 2;
                        int counter = 0;
                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.IsTakingTurnNow)
                            {
                                int HealthFromOverroll = PVP_UpgradeTree_EventChecker.HealthFromOverroll(-Health, this);
                                healthupeffect.SpawnHealthEffect(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster, HealthFromOverroll);
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.IncreaseHealth(HealthFromOverroll);
                                counter = i;
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.NewXPEarnedThisRound += GameBalanceStats.XPForAKill;
                            }
                        }
                        SpawnExplodingThings(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[counter].petmonster.vLocation + new Vector2(0, -(localplayer.heroes[SelectedLocalPlayerID].HeadHeight + 5) * ScreenRationReductionMultiplier.Y * PixelScale), 0, GoldAmount);
                    }
                }
                else
                {
                    for (int i = 0; i < monsters.Length; i++)
                    {

                        if (monsters[i].battledata.IsTakingTurnNow)
                        {
                            healthupeffect.SpawnHealthEffect(monsters[i], -Health);
                            monsters[i].IncreaseHealth(-Health);
                        }
                    }
                }
            }
        }

        //negative means death, health up, etc
        public void SpawnExplodingThings(Vector2 Location, int HealthPluses_Coins_Blood, int Number)
        {
            Vector2 vDegreesFlyingOffTowards = new Vector2(0.0f, 5);
            float fExplosionSpeed = 2.0f;

            float FireSize = 2.0f;

            if (HealthPluses_Coins_Blood == 0)
            {  //these particles are for coins then. 
                if (Number > 0)
                {//particles for coins. 
                    vDegreesFlyingOffTowards = new Vector2(0.0f, -1);
                    fExplosionSpeed = 2.0f;
                    FireSize = 6.0f;
                }
                else
                {
                    //nothing available for blood yet.              
                }
            }
        }


        internal static void SetWorldOriginAndScale(Vector3 Origin, Vector3 Target, float speed)
        {
            WorldOriginandScale = Origin;
            TargetWorldOriginandScale = Target;
            WorldOriginLerpTimer = 0.0f;

            WorldOriginEaseOutSpeed = speed;
            WorldOriginEaseInSpeed = speed;
        }

        public void UpdateWorldOrigin()
        {
            if (WorldOriginandScale != TargetWorldOriginandScale)
            {
                Vector3 OriginWS = new Vector3(WorldOrigin.X, WorldOrigin.Y, WorldScale);
                MathStuff.LerpVector3(DeltaTime * PanSpeedMultiplier, WorldOriginEaseOutSpeed, WorldOriginEaseInSpeed, ref WorldOriginLerpTimer, TargetWorldOriginandScale, ref WorldOriginandScale);
                WorldOrigin = new Vector2(OriginWS.X, OriginWS.Y);
                WorldScale = OriginWS.Z;
            }
            else
            {
            }
        }

        public void RoundFailed(Vector2 location)
        {
            deathskull.spawnDeathSkull(location);
        }

        public void DeselectMonsters()
        {
            for (int i = 0; i < monsters.Length; i++)
            {
                monsters[i].MonsterSelected = false;
            }
        }
    }
}
