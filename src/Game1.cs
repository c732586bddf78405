/*
 * Draws each frame's screen and scores dice rolls for the main game class. Draw opens five sprite
 * batches, picks the screen to draw from gamestate, adds shared overlays, then ends the batches so
 * later-ended batches layer over earlier ones. RolledOneSetUp closes the current turn after a one,
 * updating round state and metrics and calling SetUpMonsterCapture, which only acts when a single
 * monster is left alive. DiceRollComplete_CalculateResults sends each attack, health or poison
 * roll to CheckStandardDiceForDoubles_Triples_Quads, which finds settled dice of the same type
 * that match and scales the points; two further helpers apply multiplier dice. SetUpDungeonData
 * fills the static dungeon tables.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Ionic.Zlib;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Every batch is begun before any drawing and ended after it, so each screen routine can
        /// write to any of the five batches in any order.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // The clear colour comes from ClearScreenColour, which the hunting grounds branch
            // below sets up for quests before using it.
            GraphicsDevice.Clear(ClearScreenColour.GetColour());

            // All batches use Deferred sorting, so their sprites reach the screen when End is
            // called; the End order at the bottom therefore decides which batch appears on top.
            spriteBatch.Begin();
            // Point sampling with clamping keeps texels unfiltered and stops edge wrapping;
            // AlphaBlend gives normal transparency.
            pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
            // Additive blending brightens whatever lies beneath, while point sampling keeps the
            // texture unfiltered.
            pointblendbatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
            // This additive batch uses linear sampling, so its sprites are smoothed rather than
            // point sampled.
            blendbatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone);
            // This batch is ended last, after the cursor call, so tutorial boxes, the purchase
            // overlay, fades and wait messages drawn into it sit above every other batch.
            pointspritebatchtoplayer.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);


            // The hunting grounds states take priority over every other screen while the player is
            // not signed in to Sollenex. Only the backdrop and the tutorial box are drawn, and
            // base.Draw is skipped.
            if ((gamestate == GameState.HuntingGroundsSetUp || gamestate == GameState.HuntingGroundsFirstRunSetUp || gamestate == GameState.HuntingGrounds) && !SignInController.mInstance.mIsSignInToSollenex)
            {
                // The background colours are set for quests before both colour updates run, so the
                // clear colour and the scrolling backdrop agree.
                ClearScreenColour.SetForQuests(scrollingbackgroundformenu);
                scrollingbackgroundformenu.UpdateColours(2);
                ClearScreenColour.UpdateColours(2);

                // The backdrop goes into pointspritebatch and the tutorial box into the
                // later-ended player batch, so the box always draws over the backdrop.
                scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);


                SignInController.mInstance.DrawTutorialBox(g_self.GameFont, g_self.pointspritebatchtoplayer, g_self.HUDSheet, g_self.SpriteSheet, new Microsoft.Xna.Framework.Vector2(1, 1));
            }
            else
            {

                // The HuntingGrounds case in this chain is reached only when the player is signed
                // in, because the outer test above catches the signed-out case.
                if (gamestate == GameState.Splash)
                {
                    splashscreen.DrawSplashScreen(pointspritebatch, SpriteSheet, spriteBatch);
                }
                else if (gamestate == GameState.Preview)
                {
                    preview.DrawPreview(pointspritebatch, GameFont);
                }
                else if (gamestate == GameState.WebPlayerForceSignIn)
                {
                    websigninscreen.DrawWebSignInPopUpScreen(GameFont,pointspritebatch,HUDSheet,SpriteSheet);
                }

                else if (gamestate == GameState.Menu)
                {
                    Drawmenu();
                }

                else if (gamestate == GameState.HuntingGrounds )
                {
                    huntinggroundsmanager.DrawHuntingGrounds(scrollingbackgroundformenu, pointspritebatch, SpriteSheet, GameFont, HUDSheet, DungeonTiles, localplayer, SelectedLocalPlayerID, pointspritebatchtoplayer);
                    // Overlays are queued after the hunting grounds themselves, and since the
                    // batches are deferred, later sprites in the same batch draw over earlier
                    // ones.
                    DrawOverLays();
                }

                else if (gamestate == GameState.MonsterRevealed)
                {
                    // The monster reveal and hero reveal states share one drawing routine; any
                    // difference between them has to come from the reveal screen's own state.
                    PokemansRevaelaScreen.DrawPokemansScreen(pointspritebatch, SpriteSheet, blendbatch, pointspritebatchtoplayer, HUDSheet, GameFont);
                }
                else if (gamestate == GameState.HeroRevaled)
                {
                    PokemansRevaelaScreen.DrawPokemansScreen(pointspritebatch, SpriteSheet, blendbatch, pointspritebatchtoplayer, HUDSheet, GameFont);
                }

                else if (gamestate == GameState.RiskyTowerRewardScreen)
                {
                    riskytowerresultsmanager.Drawriskytowerresultsmanager(pointspritebatch, GameFont, HUDSheet, SpriteSheet, scrollingbackgroundformenu, this, localplayer, SelectedLocalPlayerID);
                }

                // This and the tests below are separate if blocks rather than links in the chain
                // above, so each is checked on every frame, whichever state matched before.
                if (gamestate == GameState.WheelOfFortune)
                {
                    // Wheel of Fortune has no backdrop of its own, so the shared scrolling
                    // background is drawn first and the wheel is layered on top.
                    scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
                    wheeloffortune.DrawWheelOfFortuneGame(pointspritebatch, HUDSheet, SpriteSheet,GameFont);
                }

                if (gamestate == GameState.Shop)
                {
                    shopcontroller.DrawShopController(pointspritebatch, GameFont, SpriteSheet, DungeonTiles, HUDSheet, localplayer, SelectedLocalPlayerID);
                }
                else if (gamestate == GameState.TipMode)
                {
                    tipscreencontroller.DrawTipScreenController(pointspritebatch, SpriteSheet, GameFont,scrollingbackgroundformenu,HUDSheet);
                }
                else if (gamestate == GameState.RiskyTowerIntro)
                {
                    // The selected player's hero is looked up here, so SelectedLocalPlayerID must
                    // be a valid index into localplayer.heroes while in this state.
                    riskytowerintro.DrawRiskyTowerIntroManager(pointspritebatch, TowerSheet, GameFont, localplayer.heroes[SelectedLocalPlayerID], SpriteSheet);
                }
                else if (gamestate == GameState.Game)
                {
                    DrawGameLoop();
        
                }
                else if (gamestate == GameState.QuestResults)
                {
                    questresultsscreen.DrawQuestResultsManager(pointspritebatch, SpriteSheet, GameFont, HUDSheet, localplayer);
                }
                else if (gamestate == GameState.Results)
                {
                    DrawResults();
                }

                // The speed modifier is drawn in every state except the signed-out hunting grounds
                // path.
                gamespeedmodifier.DrawSpeedMod(pointspritebatch, HUDSheet);

                // The purchase overlay is optional; when it exists it goes into the top batch so
                // it covers the current screen.
                if (iapoverlay != null)
                    iapoverlay.DrawIAPOverlay(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, localplayer, DungeonTiles);


                if (gamestate == GameState.StickerViewer)
                {
                    stickerviewer.DrawStickerCollectionManager(pointspritebatch, SpriteSheet, HUDSheet, scrollingbackgroundformenu, GameFont, pointspritebatchtoplayer);

                }
                if (gamestate == GameState.forceupdate)
                {
                    versionnumber_forceupdate.Drawforce_update(GameFont, pointspritebatch, HUDSheet, scrollingbackgroundformenu, SpriteSheet);
                }


                #region monster island work

                // Monster Island is drawn only while its feature flag is off; with the flag set,
                // this state draws nothing of its own here.
                if (!Feature_MonsterIslandDisabled)
                {
                    if (gamestate == GameState.MonsterIsland)
                    {
                        scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
                        monsterIsland.DrawMonsterIslandMainPage(pointspritebatch, SpriteSheet, HUDSheet, GameFont, Vector2.Zero, localplayer, menustate, ScrollerOffsetForTransitions, DragActive, ScrollerActive);
                    }
                }

                #endregion

                if (gamestate == GameState.SignInChange)
                {
                    SignInChanger.DrawSigninCHange(GameFont, pointspritebatch, HUDSheet, scrollingbackgroundformenu, SpriteSheet);
                }

                // The fade, wait message and purchase message are queued last into the top batch,
                // so they cover everything drawn before them this frame.
                screenfade.DrawFade(pointspritebatchtoplayer,SpriteSheet);

                PleaseWaitMessage.DrawPleaseWait(this, pointspritebatchtoplayer, GameFont);

                PDelay.DrawPurchseMessage(GameFont, pointspritebatchtoplayer);

                // base.Draw runs only in this branch, so the framework's own drawing is skipped
                // while the signed-out hunting grounds screen is shown.
                base.Draw(gameTime);
            }
            

            // The batches flush in this order: plain, point, point additive, linear additive. Each
            // one draws over the ones ended before it.
            spriteBatch.End();
            pointspritebatch.End();
            pointblendbatch.End();
            blendbatch.End();


            // The custom cursor is drawn after four batches have flushed and before the top batch
            // ends; it is found by name each frame, so a scene object called XNAEntry with an
            // XNAEntry component must exist.
            UnityEngine.GameObject.Find("XNAEntry").GetComponent<XNAEntry>().UnityDrawCustomCursor();

            pointspritebatchtoplayer.End();
        }

        /// <summary>
        /// Ends the current turn after a one is rolled. An AI roll hands over to the AI round-over
        /// state; any other round state is treated as the player's roll.
        /// </summary>
        public void RolledOneSetUp()
        {
            // Only a one rolled on the player's turn counts toward quests.
            if (PlayerTakingTurn)
            {
                QuestTracker.questtracker.OneWasRolled();
            }

            if (Game1.gameroundstate == GameRoundState.AIDiceRolling)
            {
                // The AI branch only changes state and counts the one; it runs no capture check
                // and shows no turn banner.
                Game1.gameroundstate = GameRoundState.AIRoundOverSetUp;
                AttackPowerCalculator.metrics_enemy_onesrolled++;
            }
            else
            {

                // In PVP, a player's one is also reported to the critical manager.
                if (PVP_Active)
                    pvp_criticalManager.CheckRollOne();

                Game1.gameroundstate = GameRoundState.PlayerRoundOverFromRollingOne;
                AttackPowerCalculator.metrics_player_onesrolled++;
                // Passing true makes the capture check remove catchability from a weakened last
                // monster instead of trying to catch it.
                SetUpMonsterCapture(CurrentAttackValue, true);
                turnbanner.SetTurnBannerTransition(true, true);
            }

            // Both branches end by telling the risky dice controller about the one and deselecting
            // all monsters.
            riskydicecontroller.RolledAOne();

            DeselectMonsters();
        }

        /// <summary>
        /// Acts only when exactly one monster has health above zero; with two or more alive, or
        /// none, nothing changes.
        /// </summary>
        public void SetUpMonsterCapture(int Attackvalue, bool RolledaOne)
        {
            int LivingCount = 0;
            for (int i = 0; i < monsters.Length; i++)
            {
                if (monsters[i].battledata.Health > 0)
                {
                    LivingCount++;
                }
            }

            if (LivingCount == 1)
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    // A normal attack catches the monster when its health lies in the window from
                    // Attackvalue minus the overroll allowance up to Attackvalue. With Attackvalue
                    // 10 and an allowance of 2, health 8 to 10 is caught, while health 7 or 11 is
                    // not.
                    if (RolledaOne == false)
                    {
                        if (monsters[i].battledata.Health >= 0 && monsters[i].battledata.Health <= Attackvalue && monsters[i].battledata.Health >= Attackvalue - Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture() && monsters[i].CanBeCaught == true)
                        {

                            monsters[i].HasBeenCaught = true;
                            monsters[i].battledata.capturemessage.AttackPerformed();

                        }
                        else
                        {
                            // A catchable monster that survives outside the window still gets its
                            // capture message told an attack was made.
                            if (monsters[i].battledata.Health > 0 && monsters[i].CanBeCaught == true)
                            {
                                monsters[i].battledata.capturemessage.AttackPerformed();
                            }
                        }
                    }
                    else
                    {

                        // After a one, a living catchable monster whose health is below
                        // Attackvalue minus the allowance can no longer be caught. With
                        // Attackvalue 10 and allowance 2, health 5 loses catchability, while
                        // health 9 keeps it.
                        if (monsters[i].battledata.Health > 0 && monsters[i].battledata.Health < Attackvalue - Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture() && monsters[i].CanBeCaught == true)
                        {
                            monsters[i].CanBeCaught = false;

                        }
                        // RollAOne is sent to every monster in the array when a one is rolled,
                        // whether or not its catchability changed.
                        monsters[i].battledata.capturemessage.RollAOne(monsters[i].battledata.Health);
                    }
                }
            }
        }

        /// <summary>
        /// pointstoadd stays 0 unless one of the three flags is set; the branches make the same
        /// call, so the flags only decide whether scoring happens at all.
        /// </summary>
        public void DiceRollComplete_CalculateResults(int X, ref DicePointsType dicebonustype, out int pointstoadd, bool Attack, bool poison, bool health, DiceType dicetypeJustRolled)
        {
            pointstoadd = 0;

            if (Attack)
            {
                pointstoadd = CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);
            }
            else if (health)
            {
                pointstoadd = CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);
            }
            else if (poison)
            {
                pointstoadd = CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);

            }
        }

        /// <summary>
        /// Scores die X and counts how many other settled dice of the same type rolled the same
        /// number; dicebonustype is written only for two to four matches.
        /// </summary>
        private int CheckStandardDiceForDoubles_Triples_Quads(int X, ref DicePointsType dicebonustype, DiceType DiceTypeTocheck)
        {
            // The count starts at 1 because die X itself is part of any group.
            int NumberOfDicesWithSameRollResult = 1;
            // Slots match Gamedice indexes, so this holds one flag per die for up to four dice; -1
            // means the die is not part of a group.
            int[] DiceIndexIncaseWeHaveDoublesOrTriples = new int[4];
            for (int i = 0; i < DiceIndexIncaseWeHaveDoublesOrTriples.Length; i++)
            {
                DiceIndexIncaseWeHaveDoublesOrTriples[i] = -1;
            }

            for (int i = 0; i < Gamedice.Length; i++)
            {
                if (X != i)
                {
                    // These checks test the type passed in, not die i's type; die i must then be
                    // settled, of exactly that type, and the type must not be a multiplier.
                    if (Dice.IsThisAHealthDice(DiceTypeTocheck) || Dice.IsThisAnAttackDice(DiceTypeTocheck) || Dice.IsThisAPoisonDice(DiceTypeTocheck))
                    {
                        if (!(Dice.IsThisAMultiplierDice(DiceTypeTocheck)) && Gamedice[i].rolling == false && Gamedice[i].dicetype == DiceTypeTocheck)
                        {
                            if (Gamedice[X].RollResult == Gamedice[i].RollResult)
                            {
                                NumberOfDicesWithSameRollResult++;
                                DiceIndexIncaseWeHaveDoublesOrTriples[i] = 1;
                                // Die X is flagged too, so it also gets bonus colours when a group
                                // is found.
                                DiceIndexIncaseWeHaveDoublesOrTriples[X] = 1;
                            }
                        }

                    }
                }
            }

            int pointstoadd = Gamedice[X].RollResult;
            int additionalmultiplyby;
            // For a self-multiplier die, the points are multiplied by its own factor times the
            // group size, and each extra matched die adds the already multiplied roll again. Roll
            // 3, factor 2, two matches: 3 × 4 = 12, plus 6 × 1 = 18 before the group factor below.
            if (Dice.IsThisASelfMultiplierDice(Gamedice[X].dicetype, out additionalmultiplyby))
            {
                pointstoadd = Gamedice[X].RollResult * (additionalmultiplyby * NumberOfDicesWithSameRollResult);
                if (NumberOfDicesWithSameRollResult > 1)
                {
                    int AlreadyModified = Gamedice[X].RollResult * additionalmultiplyby;
                    pointstoadd += AlreadyModified * (NumberOfDicesWithSameRollResult - 1);
                }
            }
            if (NumberOfDicesWithSameRollResult > 1)
            {
                // Groups scale by 2n − 1: doubles ×3, triples ×5, quads ×7. A plain doubled roll
                // of 4 gives 12, and the self-multiplier example above becomes 54.
                pointstoadd *= NumberOfDicesWithSameRollResult + (NumberOfDicesWithSameRollResult - 1);
                if (NumberOfDicesWithSameRollResult == 2)
                {
                    dicebonustype = DicePointsType.Double;

                }
                else if (NumberOfDicesWithSameRollResult == 3)
                {
                    dicebonustype = DicePointsType.Triple;

                }
                else if (NumberOfDicesWithSameRollResult == 4)
                {
                    dicebonustype = DicePointsType.Quadruple;

                }

                // PVP doubles are reported only on the player's turn, and only after dicebonustype
                // has been set.
                if (PVP_Active == true && PlayerTakingTurn == true)
                    pvp_criticalManager.CheckDoubles(dicebonustype);

                for (int i = 0; i < DiceIndexIncaseWeHaveDoublesOrTriples.Length; i++)
                {
                    if (DiceIndexIncaseWeHaveDoublesOrTriples[i] != -1)
                    {
                        // Colours are set only on the dice flagged in the index array.
                        Gamedice[i].SetDiceBonusColours(dicebonustype);
                    }
                }



            }

            return pointstoadd;
        }

        /// <summary>
        /// A multiplier die adds (roll − 1) times the current running value, so the total becomes
        /// roll times the old one; with attack at 5 and a roll of 3, 10 is added, giving 15. Totals
        /// that no branch touches keep what the caller passed.
        /// </summary>
        public void DiceRollComplete_CalculateMultipliersToExistingRoll(int X, ref int AttackPointsToAdd, ref int PoisonPointsToAdd, ref int HealthPointsToAdd, ref int ElementalPointsToAdd)
        {
            // The elemental check stands apart from the else-if chain, so a die that counts as
            // elemental can also set one of the other three totals.
            if (Dice.IsThisAnElementalDice(Gamedice[X].dicetype))
            {
                ElementalPointsToAdd = CurrentRollingElementalDiceValue_JustDice * (Gamedice[X].RollResult - 1);
            }

            if (Dice.IsThisAnAttackDice(Gamedice[X].dicetype))
            {
                AttackPointsToAdd = CurrentRollingAttackDiceValue_JustDice * (Gamedice[X].RollResult - 1);
            }
            else if (Dice.IsThisAPoisonDice(Gamedice[X].dicetype))
            {
                PoisonPointsToAdd = CurrentRollingPoisonDiceValue_JustDice * (Gamedice[X].RollResult - 1);
            }
            else if (Dice.IsThisAHealthDice(Gamedice[X].dicetype))
            {
                HealthPointsToAdd = CurrentRollingHealthBonusValue_JustDice * (Gamedice[X].RollResult - 1);
            }
        }

        /// <summary>
        /// Scales the points of die X by the roll of every settled multiplier die of the same
        /// category, excluding X itself.
        /// </summary>
        public void CheckDiceJustRolledAgaianstExistingMultipliers(int X, ref int AttackPointsToAdd, ref int PoisonPointsToAdd, ref int HealthPointsToAdd)
        {
            // This factor is never changed, so each step multiplies by the multiplier die's roll
            // alone. Attack points 6 with settled attack multipliers of 2 and 3 give 6 × 2 × 3 =
            // 36.
            int CheckTrippleOrQuadruple = 1;

            for (int i = 0; i < Gamedice.Length; i++)
            {
                if (Gamedice[i].rolling == false && Gamedice[i] != Gamedice[X] && Dice.IsThisAMultiplierDice(Gamedice[i].dicetype) == true)
                {
                    if (Dice.IsThisAnAttackDice(Gamedice[X].dicetype))
                    {
                        if (Dice.IsThisAnAttackDice(Gamedice[i].dicetype))
                        {
                            AttackPointsToAdd = AttackPointsToAdd * (Gamedice[i].RollResult * CheckTrippleOrQuadruple);
                        }
                    }
                    else if (Dice.IsThisAPoisonDice(Gamedice[X].dicetype))
                    {
                        if (Dice.IsThisAPoisonDice(Gamedice[i].dicetype))
                        {
                            PoisonPointsToAdd = PoisonPointsToAdd * (Gamedice[i].RollResult * CheckTrippleOrQuadruple);
                        }
                    }
                    else if (Dice.IsThisAHealthDice(Gamedice[X].dicetype))
                    {
                        if (Dice.IsThisAHealthDice(Gamedice[i].dicetype))
                        {
                            HealthPointsToAdd = HealthPointsToAdd * (Gamedice[i].RollResult * CheckTrippleOrQuadruple);
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Builds every static dungeon table in a fixed order; being static, it does not depend on
        /// any game instance.
        /// </summary>
        public static void SetUpDungeonData()
        {
            SetUpNearbyVillageData();
            SetUp_ValleyOfTombsData();
            SetUp_ForestOfTrees();
            SetUp_Lake();
            SetUp_CavesofHotFire();

        }

        internal static void SetUpNearbyVillageData()
        {
            // The explicit size 11 must equal the number of entries, or the compiler rejects the
            // initializer. Entry 0 uses the Random theme with every layer set to None, and entries
            // 1 to 10 spell out custom walls, features, floors, backgrounds, skies and colours.
            DungeonDataArray_NearbyVillage = new PrilaTro.DungeonDefiniton[11]{
        new PrilaTro.DungeonDefiniton(DungeonTheme.Random,DungeonWallType.None,Color.White,DungeonFeatureType.None,Color.White,DungeonFloorType.None,Color.White,DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,Color.White,Color.White,GrassState.None,Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.LightBricks,new Microsoft.Xna.Framework.Graphics.Color(80,10,110),DungeonFeatureType.BookShelfAndClayPillars,new Microsoft.Xna.Framework.Graphics.Color(196,184,158),DungeonFloorType.WoodenSlats,Color.White,DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,Color.Black,Color.White,GrassState.None,Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.Grass,Color.White,DungeonFeatureType.BigTree_Shrines_And_StoneTablets,Color.White,DungeonFloorType.Dirt,Color.White,DungeonFarBackgroundType.Hills, Color.White,SkyFeatureType.Clouds1,Color.White,new Microsoft.Xna.Framework.Graphics.Color(115,187,249),new Microsoft.Xna.Framework.Graphics.Color(204,245,245),GrassState.Draw_NormalGrassInfront, Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.None,Color.White,DungeonFeatureType.ChurchArch,Color.White,DungeonFloorType.ArchwayBases,new Microsoft.Xna.Framework.Graphics.Color(220,150,120),DungeonFarBackgroundType.StainedGlass,Color.White,SkyFeatureType.None,Color.White,Color.Black,Color.White,GrassState.None,Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.MouldyBrick,new Microsoft.Xna.Framework.Graphics.Color(180,180,255),DungeonFeatureType.SewageOutflowAndMetalgrating,new Microsoft.Xna.Framework.Graphics.Color(111,243,151),DungeonFloorType.UndergroundPipes,new Microsoft.Xna.Framework.Graphics.Color(111,243,151),DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,Color.Black,Color.White,GrassState.None, Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.Grass,new Microsoft.Xna.Framework.Graphics.Color(255,128,20),DungeonFeatureType.PillarWithArch,new Microsoft.Xna.Framework.Graphics.Color(90,255,90),DungeonFloorType.LargeTiles,new Microsoft.Xna.Framework.Graphics.Color(90,200,90),DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,Color.Black,Color.White,GrassState.None, Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.BookShelfBackground,new Microsoft.Xna.Framework.Graphics.Color(180,180,180),DungeonFeatureType.GoldenStatues,Color.White,DungeonFloorType.WoodenSlats,Color.White,DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,Color.Black,Color.White,GrassState.None, Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.None,Color.White,DungeonFeatureType.BurningHouses,Color.White,DungeonFloorType.Dirt,new Microsoft.Xna.Framework.Graphics.Color(180,180,180),DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,new Microsoft.Xna.Framework.Graphics.Color(224, 67, 19),Color.Black,GrassState.None, Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.Grass,new Microsoft.Xna.Framework.Graphics.Color(255,120,255),DungeonFeatureType.StreetLight,Color.White,DungeonFloorType.WoodenSlats,new Microsoft.Xna.Framework.Graphics.Color(110,120,180),DungeonFarBackgroundType.Street,Color.White,SkyFeatureType.None,Color.White,new Microsoft.Xna.Framework.Graphics.Color(150,80,50),new Microsoft.Xna.Framework.Graphics.Color(5,5,5),GrassState.None,Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.None,new Microsoft.Xna.Framework.Graphics.Color(200,255,200),DungeonFeatureType.ChurchArch,new Microsoft.Xna.Framework.Graphics.Color(200,255,200),DungeonFloorType.BlueMarble,new Microsoft.Xna.Framework.Graphics.Color(10,200,200),DungeonFarBackgroundType.HousesOnHills,new Microsoft.Xna.Framework.Graphics.Color(200,200,255),SkyFeatureType.Clouds1,Color.White,new Microsoft.Xna.Framework.Graphics.Color(45,31,131),new Microsoft.Xna.Framework.Graphics.Color(213,73,73),GrassState.None, Color.White,false),
        new PrilaTro.DungeonDefiniton(DungeonTheme.Custom,DungeonWallType.VeryMouldyWalls,new Microsoft.Xna.Framework.Graphics.Color(220,20,20),DungeonFeatureType.MetalGrating,new Microsoft.Xna.Framework.Graphics.Color(100,20,20),DungeonFloorType.SoilAndBoulders,new Microsoft.Xna.Framework.Graphics.Color(255,90,10),DungeonFarBackgroundType.None,Color.White,SkyFeatureType.None,Color.White,Color.Black,Color.White,GrassState.None, Color.White,false)
                
                                                 };
        }


    }
}
