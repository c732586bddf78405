/*
 * Draws and updates the menu screens' status bars and a tutorial swipe hint. MenuStatusBar is the
 * full-width bar. Each frame, UpdateMenuStatusBar reads taps and eases Offset towards
 * TargetOffset, and DrawMenuStatusBar places the top strip, hero, currencies and bottom strip
 * shifted by twice that Offset. LerpStatusBarOffScreen only sets the target.
 * MenuStatusBar_MiniStatusBar is a small corner panel that shows one count: coins, uncut dice or
 * trophy dice. It must be configured by SetUpNewMiniStatusBar first, and it reuses MenuStatusBar's
 * colour and coin-drawing helpers, while MenuTutorialFingerSwipeExample loops a fading finger
 * sprite through a four-state swipe demo.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Ionic.Zlib;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;


namespace PrilaTro
{
    /// <summary>
    /// Offset runs from 0 (fully shown) to 100 (hidden). Top elements draw at -2*Offset and the
    /// bottom strip at +2*Offset, so a hidden bar sits 200 units beyond each screen edge.
    /// </summary>
    class MenuStatusBar: GameObject
    {
        /// <summary>
        /// Two UncutDice exist: uncutDice is public and only created here, while uncutDiceForHudBar
        /// is set up, positioned at (512, 44) and is the one updated and drawn by this bar.
        /// </summary>
        public MenuStatusBar()
        {
            this.uncutDice = new UncutDice();
            this.uncutDiceForHudBar = new UncutDice();
            this.uncutDiceForHudBar.vLocation = new Vector2(512, 44);
            uncutDiceForHudBar.SetUpUncutDice();
            uncutDiceForHudBar.scale = 1;

            this.coin = new Coins(2000);
            coin.StaticCoin = true;
            coin.bActive = true;
            coin.scale = 2.5f * Game1.ScreenRationReductionMultiplier.Y;
            coin.AnimationSpeed = 0.07f;
            coin.vLocation = new Vector2(320, 65);
            // The main strip is a 256x32 region of the HUD sheet; drawing stretches it by
            // reference width over 256 across and by 4 down.
            DrawRect = new Rectangle(0, 928, 256, 32);
            DrawtoRectangle = true;

            this.SetDefaults();

            this.BaseOverlay = new GameObject();
            BaseOverlay.DrawRect = new Rectangle(0, 968, 256, 48);
            BaseOverlay.DrawtoRectangle = true;


            this.BaseOverlay.SetDefaults();
            float subverticalpixel = 1f / Game1.ReferenceScreenRes.Y;
            // Puts the bottom strip flush with the bottom edge: the 48-high region is drawn 4x
            // tall, so it starts 192 units above the reference height, plus 1/height of a unit.
            BaseOverlay.vLocation = new Vector2(0, subverticalpixel + Game1.ReferenceScreenRes.Y - BaseOverlay.DrawRect.Height * 4);

            this.phoenixup = new PhoenixUp_LootItem();
            this.phoenixup.scale = 3f;	
            this.phoenixup.vLocation = new Vector2(79.5f, 17f + 0f);


            MenuStatusBar.SetMenuStatusBarColour(this);


            
            this.buildingmaterial = new BuildingMaterial();
            this.buildingmaterial.scale = 2.5f;
            this.buildingmaterial.vLocation = new Vector2(810, 50);

            // Building materials are shown unless the architect's office feature flag is set.
            ShowBuildingMaterials = true;

            if (Game1.Feature_ArchitectsOfficeIsDisabled)
            {
                ShowBuildingMaterials = false;
            }
        }
        /// <summary>
        /// Tints with a fixed dark blue, the RGB channels 14, 44 and 86 scaled to the 0-1 range;
        /// the mini bar calls this too, so both bars match.
        /// </summary>
        internal static void SetMenuStatusBarColour(GameObject GO)
        {
            GO.SetAllColours(14f/255f, 44f/255f, 86f/255f);
        }
        /// <summary>
        /// Returns true when a tap landed on the top strip, so the caller can change menu;
        /// TouchedHero reports whether that tap was on the hero area at the left. Taps handled here
        /// are moved off screen in the shared array, so later readers of the array, such as the
        /// kong button and coin updates below, get the moved point instead.
        /// </summary>
        public bool UpdateMenuStatusBar(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Random Rnd, Vector2[] MultiToucTapArrau, out bool TouchedHero, Game1 Game1Instance)
        {
            bool ChangeMenu = false;
            TouchedHero = false;

            FlashingClr.ColourCycle(0.3f, 1f, 1, 1, 0.5f, 0.9f, 0.3f);
            FlashingClr.UpdateColours(DeltaTime);


            if (!Game1.Feature_MenuStatusBarFullyDisabled)
            {

                // A tap counts when X is not negative and Y is above the strip's lower edge, which
                // rises as the bar hides: at Offset 0 that means Y < 96, at Offset 60 Y < 36, and
                // at Offset 100 no on-screen tap qualifies.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0 && MultiTouchTapArray[i].Y < 96 - Offset)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                        ChangeMenu = true;

                        // The left 300 units are the hero shortcut; the tutorial check can block
                        // it while the menu change still goes ahead.
                        if (MultiTouchTapArray[i].X < 300)
                        {
                            if (TutorialArrayConverter.ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(Game1Instance))
                            {
                                TouchedHero = false;
                            }
                            else
                            {
                                TouchedHero = true;
                            }
                            

                        }


                        // Consumes the tap by moving it far off screen, so it fails the X >= 0
                        // test on any later pass.
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);

                    }
                }

            }
            kongbutton.UpdateColours(DeltaTime);

            if (Game1.Platform_WebPlayer)
            {
            }
            else
            {
                // The sign-in button only responds once the bar is nearly in place (Offset under
                // 20), and is never checked on the web player.
                if (this.kongbutton.CheckButtonSelected(MultiTouchTapArray, false, Vector2.Zero) && Offset < 20)
                {
                    Game1.overlaymode = OverlayMode.SignInTypeSelectionSetUp;
                }
            }

            coin.UpdateCoins(DeltaTime, false, MultiTouchTapArray, localplayer);
            uncutDiceForHudBar.UpdateUncutDice(DeltaTime);

            // Moves Offset towards TargetOffset at 666 units per second and clamps on arrival so
            // it never overshoots; at DeltaTime 0.016 that is about 10.66 units per frame, so a
            // full 100-unit slide takes about 0.15 s.
            if (Offset != TargetOffset)
            {
                if (Offset > TargetOffset)
                {
                    Offset -= DeltaTime * 666;
                    if (Offset < TargetOffset)
                    {
                        Offset = TargetOffset;
                    }
                }
                else if (Offset < TargetOffset)
                {
                    Offset += DeltaTime * 666;
                    if (Offset > TargetOffset)
                    {
                        Offset = TargetOffset;
                    }
                }
            }


            // These flags veto the menu change after input handling. With
            // ..._ShowingPhoenixAndCoins set, taps on the strip are still consumed and play the
            // confirm sound but change nothing.
            if (Game1.Feature_MenuStatusBarFullyDisabled)
            {
                ChangeMenu = false;
            }
            if (Game1.Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins)
            {
                ChangeMenu = false;
            }

            return ChangeMenu;
        }
        /// <summary>
        /// Offscreen true sets TargetOffset to 100 and false sets it to 0; the slide itself happens
        /// in UpdateMenuStatusBar. The shorter overloads pass false for the omitted flags.
        /// </summary>
        public void LerpStatusBarOffScreen(bool Offscreen)
        {
            LerpStatusBarOffScreen(Offscreen, false);
         }
        public void LerpStatusBarOffScreen(bool Offscreen, bool BottomOnly)
        {

            LerpStatusBarOffScreen(Offscreen, BottomOnly, false);

        }
        /// <summary>
        /// The two mode flags only affect drawing: BottomOnly keeps the top elements in place, with
        /// TopLerp 0, while the bottom strip still slides.
        /// </summary>
        public void LerpStatusBarOffScreen(bool Offscreen, bool BottomOnly, bool TopOnly)
        {
            this.LerpTopOnlyDOESNOTWORK = TopOnly;
            this.LerpBaseOnly = BottomOnly;
            if (Offscreen == true)
            {
                TargetOffset = 100;
            }
            else
            {
                TargetOffset = 0;
            }
            
        }
        /// <summary>
        /// Draws back to front: main strip, hero, name and level, materials, then either a cover
        /// box or the phoenix, coin, dice and stamina blocks, then the bottom strip and sign-in
        /// button. X positions are mostly given in 256-wide strip units times
        /// LerpValueForLocaitonXmultiplier.
        /// </summary>
        public void DrawMenuStatusBar(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, int SelectedPlayerID, Texture2D SpriteSheet)
        {
            bool ShouldWeDraw = true;
            // Skips all drawing only when the bar is fully hidden in the normal mode; with either
            // mode flag set the bar still draws at Offset 100.
            if (Offset == 100 && this.LerpBaseOnly == false && this.LerpTopOnlyDOESNOTWORK == false)
            {
                ShouldWeDraw = false;
            }

            if (ShouldWeDraw == true)
            {
                // Converts strip-texture X coordinates into screen X: with a reference width of
                // 1024 this is 4, so the hero at strip X 18 lands at 72.
                float LerpValueForLocaitonXmultiplier = Game1.ReferenceScreenRes.X / DrawRect.Width;

                float TopLerp = Offset;

                if (LerpBaseOnly == true)
                {
                    // TopLerp drives the top strip's elements; in base-only mode it is zero so
                    // they stay on screen.
                    TopLerp = 0f;
                }

                if (LerpTopOnlyDOESNOTWORK == true)
                {
                    // In top-only mode Offset is set to 0 on every draw, which places the bottom
                    // strip and stamina display at their shown positions; the next update then
                    // moves Offset towards TargetOffset again.
                    Offset = 0f;
                }

                // Top elements move up by twice the offset, so at Offset 100 they sit 200 units
                // higher.
                Vector2 Lerp = new Vector2(0, -TopLerp * 2);

                //MAIN BAR DRAW
                this.DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(0, -0.5f) + Lerp, new Vector2(Game1.ReferenceScreenRes.X / DrawRect.Width, 4), GetColour(), fAlpha, 0, true);

                //HERO DRAWINg
                localplayer.heroes[SelectedPlayerID].DrawHeroToSpecificHeight(new Vector2(18 * LerpValueForLocaitonXmultiplier, 80) + Lerp, 64, 64, pointspritebatchtoplayer, SpriteSheet);


                //LVL DRAWING
                TextFunctions.DrawTextWithDropShadow(localplayer.heroes[SelectedPlayerID].CharacterName, 3, new Vector2(30 * LerpValueForLocaitonXmultiplier, 18) + Lerp, Color.Goldenrod, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false);
                TextFunctions.DrawTextWithDropShadow(AllGameText.StatusBar_Lvl + localplayer.heroes[SelectedPlayerID].battledata.CurrentXPLevel, 3, new Vector2(30 * LerpValueForLocaitonXmultiplier, 56) + Lerp, Color.White, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false);

                
                
                //----Building Materials
                if (ShowBuildingMaterials == true)
                {
                    this.buildingmaterial.DrawBuildingMaterial(pointspritebatchtoplayer, SpriteSheet, new Vector2(0, 0) + Lerp);
                    TextFunctions.DrawTextWithDropShadow("x" + Player.NumberOfBuildingPiecesStored, 3, new Vector2(835, 48 * Game1.ScreenRationReductionMultiplier.Y) + Lerp, Color.White, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, false, false, false);
    
                }

                //top box
                if (Game1.Feature_MenuStatusBarFullyDisabled)
                {
                    // When the bar is fully disabled, a plain box from the HUD sheet, starting at
                    // strip X 71, is drawn in place of the phoenix, coins, dice and stamina.
                    this.DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(71 * LerpValueForLocaitonXmultiplier, 0) + Lerp, new Vector2(Game1.ReferenceScreenRes.X / DrawRect.Width, 4), GetColour(), fAlpha, 0, true,
                        new Rectangle(71, 976, 185, 22));
                }
                else
                {
                    if (Game1.Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins)
                    {
                        // Same kind of cover box, starting at strip X 120, when only the phoenix
                        // and coins are meant to show.
                        this.DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(120 * LerpValueForLocaitonXmultiplier, 0) + Lerp, new Vector2(Game1.ReferenceScreenRes.X / DrawRect.Width, 4), GetColour(), fAlpha, 0, true,
                            new Rectangle(120, 976, 136, 22));
                    }
                    else
                    {
                        //      PHOENIX AND COINS START
                        this.DrawPhoenix(pointspritebatchtoplayer, SpriteSheet, localplayer, LerpValueForLocaitonXmultiplier, TopLerp, GameFont);

                        // The coin sprite and its count are placed at strip X 80 and 87 and offset
                        // by TopLerp, so in base-only mode they stay put.
                        MenuStatusBar.DrawCoins(pointspritebatchtoplayer, SpriteSheet, localplayer, new Vector2(80 * LerpValueForLocaitonXmultiplier, 36) + new Vector2(0, -TopLerp * 2), GameFont, coin, new Vector2(87 * LerpValueForLocaitonXmultiplier, 18) + new Vector2(0, -TopLerp * 2), false);

                            //  UNCUT DICE IN BAR ONLY IN BAR
                            DrawUncutDiceInStatisBar(pointspritebatchtoplayer, SpriteSheet);
                            // Shows the uncut dice total beside the icon, with its Y scaled by the
                            // screen ratio.
                            TextFunctions.DrawTextWithDropShadow(AllGameText.CaptureDice_X + Player.UncutDiceCount, 4, new Vector2(138 * LerpValueForLocaitonXmultiplier, 40 * Game1.ScreenRationReductionMultiplier.Y) + new Vector2(0, -TopLerp * 2), Color.White, 0.7f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false, false);
                    }


                    if (Game1.Feature_PVP_Stamina_Dasabled)
                    {
                        // With PvP stamina disabled, a box starting at strip X 150 is drawn
                        // instead of the stamina lives.
                        this.DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(162 * LerpValueForLocaitonXmultiplier, 0) + Lerp, new Vector2(Game1.ReferenceScreenRes.X / DrawRect.Width, 4), GetColour(), fAlpha, 0, true,
                            new Rectangle(150, 976, 90, 22));
                    }
                    else//not disabled
                    {
                        CharacterSelectIcon.DrawStaminaLives(100, pointspritebatchtoplayer, SpriteSheet, new Vector2(715, 5) + new Vector2(0, Offset * -2),
                                 localplayer, GameFont, this, 4, SelectedPlayerID, SelectedPlayerID, false);
                    }
                }

               
               //BOTTOM BAR
                this.BaseOverlay.DrawCustomColourNonUniform(pointspritebatchtoplayer, HUDSheet, new Vector2(0, 0) + this.BaseOverlay.vLocation + new Vector2(0, Offset * 2), new Vector2(Game1.ReferenceScreenRes.X / DrawRect.Width, 4), GetColour(), fAlpha, 0, true);

                if (!Game1.Platform_WebPlayer)
                {
                    // The sign-in button moves down with the bottom strip by twice Offset.
                    this.kongbutton.DrawKongButton(pointspritebatchtoplayer, HUDSheet, new Vector2(0, Offset * 2));
                }

            }

        }


        /// <summary>
        /// Draws the HUD-bar dice shifted up by twice Offset, together with the top strip.
        /// </summary>
        public void DrawUncutDiceInStatisBar(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSHeet)
        {
            this.uncutDiceForHudBar.DrawUncutDice(pointspritebatchtoplayer, new Vector2(0, -this.Offset * 2), SpriteSHeet, false);
        }


        ///------------------PHOENIX UP
        private void DrawPhoenix(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Player localplayer, float XMult, float TopLerp, SpriteFont GameFont)
        {
            // Phoenix X is its stored strip X scaled by XMult, and its Y is fixed at 68. It is
            // drawn with the scale passed here, twice the vertical screen ratio, rather than the 3
            // set in the constructor.
            this.phoenixup.Draw(pointspritebatchtoplayer, SpriteSheet, (new Vector2(phoenixup.vLocation.X * XMult, 68)) + new Vector2(0, -TopLerp * 2), 2f * Game1.ScreenRationReductionMultiplier.Y, 0, true);



            float Alphaz = 1f;
            // Only the colour comes from GetColourForValue (white when items are stored, red when
            // none); the alpha it returns is overwritten with a fixed 0.75.
            Color colour = GetColourForValue(Player.ShopItems_PhoenixUpItemsStored, localplayer, out Alphaz);
            Alphaz = 0.75f;

            TextFunctions.DrawTextWithDropShadow(string.Empty + Player.ShopItems_PhoenixUpItemsStored, 3, new Vector2(87 * XMult, 56) + new Vector2(0, -TopLerp * 2), colour, Alphaz, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false);

        }
       
        /// <summary>
        /// Shared by both bar classes. Shows the coin total minus the amount still being counted
        /// in: Coins 500 with CoinsStillBeingAdded 50 gives "450 +", and with -50 gives "550 -".
        /// The pending amount is cast to int first, dropping any fraction. The coin sprite is moved
        /// to CoinLocation and drawn after the text.
        /// </summary>
        internal static void DrawCoins(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Player localplayer, Vector2 CoinLocation, SpriteFont GameFont, Coins coin, Vector2 TextPosition, bool OverrideWithRedFlashingText)
        {
            
            coin.vLocation = CoinLocation;

            string PlusMinus = string.Empty;
            if (localplayer.CoinsStillBeingAdded != 0)
            {
                if (localplayer.CoinsStillBeingAdded > 0)
                {
                    PlusMinus = " +";
                }
                else if (localplayer.CoinsStillBeingAdded < 0)
                {
                    PlusMinus = " -";
                }
            }

            float Alpha = 0.75f;
            Color colour = Color.Red;
            // The override forces red with the flashing alpha. Otherwise the text is red only when
            // the shown total is zero or below, and uses the player's coin colour above that.
            if (OverrideWithRedFlashingText == true)
            {

                Alpha = CharacterSelect.FastFlashingForSelect.fRed;

            }
            else
            {


                if (localplayer.Coins - (int)localplayer.CoinsStillBeingAdded > 0)
                {
                    colour = localplayer.CoinsColour.GetColour();
                }
            }

            TextFunctions.DrawTextWithDropShadow(string.Empty + (localplayer.Coins - (int)localplayer.CoinsStillBeingAdded) + PlusMinus, 3, TextPosition, colour, Alpha, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false);

            coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, Vector2.Zero);

        }
        /// <summary>
        /// Red with the fast flashing alpha when Value is zero or negative; white at 0.75 alpha
        /// when positive.
        /// </summary>
        internal static Color GetColourForValue(int Value, Player localplayer, out float Alphaz)
        {
            Color colour = Color.Red;
            Alphaz = CharacterSelect.FastFlashingForSelect.fRed;

            if (Value > 0)
            {
                    Alphaz = 0.75f;
                    colour = Color.White;
            }

            return colour;
        }


        //-------------textures

        private GameObject FlashingClr = new GameObject();
        /// <summary>
        /// Bottom strip, drawn with this bar's colour but with its own rectangle and location.
        /// </summary>
        private GameObject BaseOverlay;
        private KongButton kongbutton = new KongButton();

        public Coins coin;
        public UncutDice uncutDice;
        public bool LerpBaseOnly;
        private bool LerpTopOnlyDOESNOTWORK;

        public float TargetOffset;
        /// <summary>
        /// Offset starts at 100 and TargetOffset at 0, so a new bar begins hidden and slides in on
        /// its first updates unless LerpStatusBarOffScreen(true) is called.
        /// </summary>
        public float Offset = 100;

        private UncutDice uncutDiceForHudBar;

        private PhoenixUp_LootItem phoenixup;




        private bool ShowBuildingMaterials;
        private BuildingMaterial buildingmaterial;
    }

    /// <summary>
    /// Small corner panel. Its update and draw use the lerp manager and sprites that
    /// SetUpNewMiniStatusBar creates, so that call must come first.
    /// </summary>
    class MenuStatusBar_MiniStatusBar : GameObject
    {
        public MenuStatusBar_MiniStatusBar()
        {

        }
        public void SetUpNewMiniStatusBar(bool _DrawUncutDiceNotCoins, bool _DrawOnLeft, bool LerpInFromRightForShop)
        {
            SetUpNewMiniStatusBar(_DrawUncutDiceNotCoins, _DrawOnLeft, LerpInFromRightForShop, false);
        }
        /// <summary>
        /// Restarts a slide in from 400 units to the right, but only when the panel is currently
        /// offset horizontally.
        /// </summary>
        public void SpecificLerpForResetStaminaScreen()
        {
            if (lerpoffsetmanager.Offset.X != 0)
            {
                this.lerpoffsetmanager.SetUpCustomLerp(new Vector2(400, 0), new Vector2(0,0));
            }
        }
        /// <summary>
        /// Setup steps run in order, and later ones override earlier ones. The side choice sets the
        /// rectangle, anchor and positions, and the shop option then replaces them. The coin scale
        /// goes to PixelScale first, then to 3 after SetUpStaticCoin.
        /// </summary>
        public void SetUpNewMiniStatusBar(bool _DrawUncutDiceNotCoins, bool _DrawOnLeft, bool LerpInFromRightForShop, bool ShowingTophyDice)
        {
            DrawOnLeft = _DrawOnLeft;
            DrawUncutDiceNotCoins = _DrawUncutDiceNotCoins;
            Coin = new Coins(0);
            Coin.scale = Game1.PixelScale;

            trophydice = new TrophyDice(false, Vector2.Zero, 1f);
            trophydice.scale *= Game1.ScreenRationReductionMultiplier.Y;

            this.Showtrophydice = ShowingTophyDice;

            VerticalTextOffset = 0;

            uncutDice = new UncutDice();
            uncutDice.SetUpUncutDice();
            uncutDice.scale = 1;

            lerpoffsetmanager = new Lerp_OffsetManager();

            // The default entry drops in from 150 units above, at lerp speed 4.
            this.lerpoffsetmanager.SetUpCustomLerp(new Vector2(0, -150), new Vector2(0, 0));

            lerpoffsetmanager.SetLerpSpeed(4);
            scale = 4;
            if (DrawOnLeft == false)
            {
                DrawRect = new Rectangle(195, 900, 61, 27);

                // Anchoring at the rectangle's right edge lets a vLocation at the reference width
                // pin the panel to the right screen edge.
                DrawOrigin = new Vector2(DrawRect.Width, 0);

                vLocation = new Vector2(Game1.ReferenceScreenRes.X, 0);
                Coin.vLocation = new Vector2(820, 60);
                uncutDice.vLocation = new Vector2(825, 0 + 48 * Game1.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {
                vLocation = Vector2.Zero;
                DrawRect = new Rectangle(134, 900, 61, 27);

                DrawOrigin = new Vector2(0, 0);



            }

            if (LerpInFromRightForShop == true)
            {
                DrawRect = new Rectangle(0, 883, 64, 14);
                // value is half of 8 PixelScale units and is added twice to the panel's Y, which
                // places the shop panel 8 PixelScale units below the dungeon floor height; the
                // coin gets it once more.
                float value = 8f * Game1.PixelScale * 0.5f;

                DrawOrigin = new Vector2(DrawRect.Width, 0);

                vLocation = new Vector2(Game1.ReferenceScreenRes.X, ScrollingDungeonController.DungeonFloorHeight + value + 8 * Game1.PixelScale * 0.5f);

                Coin.vLocation = new Vector2(823, vLocation.Y + 42 + value);
                this.lerpoffsetmanager.SetUpCustomLerp(new Vector2(400, 0), new Vector2(0, 0));


                // The shop text is lifted 25 units to suit the shop rectangle, which is 14 high
                // rather than 27.
                VerticalTextOffset = -25;
                trophydice.vLocation = new Vector2(823, vLocation.Y + 30 * Game1.ScreenRatioUpwardsMultiplier.Y);
            }
            Coin.SetUpStaticCoin();
            Coin.scale = 3;
            MenuStatusBar.SetMenuStatusBarColour(this);
        }
        public void LerpOffScreen()
        {
            this.lerpoffsetmanager.LerpOffScreen(true, false);
            this.lerpoffsetmanager.SetLerpSpeed(4);
        }

        /// <summary>
        /// Only one animation runs: the dice when they are shown, otherwise the coin, which still
        /// animates when trophy dice are shown instead; trophy dice get no update here.
        /// </summary>
        public void UpdateMenuStatusBar(float DeltaTime)
        {
            this.lerpoffsetmanager.UpdateLerp(DeltaTime);
            if (DrawUncutDiceNotCoins == true)
            {
                uncutDice.UpdateUncutDice(DeltaTime);
            }
            else
            {
                Coin.UpdateCoinAnimation(DeltaTime);
            }
        }
        public void DrawMiniStatusBar(SpriteBatch pointspritebatchtoplayer, Texture2D HudSheet, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer)
        {
            // All parts draw shifted by the lerp manager's current offset so that they slide
            // together.
            this.Draw(pointspritebatchtoplayer, HudSheet, vLocation + new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y), scale, 0, true);


            //----dice --------------------------------
            if (DrawUncutDiceNotCoins == true)
            {
                if (DrawOnLeft == true)
                {
                    this.uncutDice.vLocation = new Vector2(55, 48 * Game1.ScreenRatioUpwardsMultiplier.Y);
                    this.uncutDice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y), SpriteSheet, false);
                    // The count turns red when it is zero or below TargetCost; with TargetCost 5
                    // and 3 dice, it flashes red.
                    DrawValueString((Player.UncutDiceCount == 0) || Player.UncutDiceCount < TargetCost, Player.UncutDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y));
                }
                else
                {
                    // A right-side panel placed lower than Y 400 moves the dice icon down 430
                    // units, because the icon's own location sits near the top; the count text
                    // follows the panel through vLocation.Y in DrawValueString.
                    float Offset = 0;
                    if (vLocation.Y > 400)
                    {
                        Offset = 430;
                    }
                    this.uncutDice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y + Offset), SpriteSheet, false);
                    DrawValueString((Player.UncutDiceCount == 0) || Player.UncutDiceCount < TargetCost, Player.UncutDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y));
                }
            }
            else
            {
                if (this.Showtrophydice == false)
                {
                    bool DisplayRed = false;
                    // Red only when coins fall short of TargetCost and no coin change is still
                    // being counted, so an animating total does not flash.
                    if (localplayer.Coins < TargetCost && localplayer.CoinsStillBeingAdded == 0f)
                    {
                        DisplayRed = true;
                    }

                    Vector2 BounceUpLowerCoins = new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y);
                    // Panels away from the top edge, such as the shop one, lift the coin and its
                    // text by 23 units.
                    if (vLocation.Y != 0)
                    {
                        BounceUpLowerCoins += new Vector2(0, -23);
                    }
                    Coin.DrawOrigin.Y = 8;


                    // The text sits at X 880 and the coin 55 units to its left and 21 ratio-scaled
                    // units lower; with ratio 1, the coin is at X 825 and 21 below the text.
                    Vector2 Vector2 = new Vector2(880, vLocation.Y + 10 + 35 * Game1.ScreenRatioUpwardsMultiplier.Y);
                    Vector2 Coinloca = Vector2 - new Vector2(55, 21 * -Game1.ScreenRatioUpwardsMultiplier.Y);
                    MenuStatusBar.DrawCoins(pointspritebatchtoplayer, SpriteSheet, localplayer, Coinloca + BounceUpLowerCoins, GameFont, Coin, Vector2 + BounceUpLowerCoins, DisplayRed);
                }
                else
                {
                    trophydice.DrawTrophyDice(pointspritebatchtoplayer, SpriteSheet, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y));

                    // While the server count is still pending, a flashing "?" replaces the number.
                    if (HuntingGroundsManager.WaitingForServerToRetrieveDiceCount)
                    {
                        DrawValueString((Player.TrophyDiceCount == 0),  Player.TrophyDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y),"?");
                    }
                    else
                    {
                        DrawValueString((Player.TrophyDiceCount == 0), Player.TrophyDiceCount, GameFont, pointspritebatchtoplayer, new Vector2(this.lerpoffsetmanager.Offset.X, this.lerpoffsetmanager.Offset.Y));

                    }
                }
            }
        }

        /// <summary>
        /// "NULL" is a sentinel default meaning no override, and the count is printed. An override
        /// string uses the gentler flashing alpha whether or not DrawRed is set, and stays red if
        /// it is. The final alpha is scaled by 0.8, and Y adds vLocation.Y and VerticalTextOffset
        /// so the text follows the panel.
        /// </summary>
        private void DrawValueString(bool DrawRed, int Count, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Vector2 Offset, string OverrideWithString = "NULL")
        {
            Color colour = Color.Goldenrod;
            float alpha = 1;

            if (DrawRed == true)
            {
                colour = Color.Red;
                alpha = CharacterSelect.FastFlashingForSelect.fRed;
            }

            Vector2 textvector = new Vector2(890, 10 + 35 * Game1.ScreenRatioUpwardsMultiplier.Y);

            if (DrawOnLeft == true)
            {
                textvector.X = 120;
            }

            if (OverrideWithString == "NULL")
            {
                OverrideWithString = string.Empty + Count;

            }
            else
            {
                alpha = CharacterSelect.FastFlashingLessExtreme.fRed;
            }
            TextFunctions.DrawTextWithDropShadow(OverrideWithString, 3, textvector + Offset + new Vector2(0, VerticalTextOffset + vLocation.Y), colour, alpha * 0.8f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, false);
        }


        //-----------new shop stuff
        bool DrawOnLeft;
        Coins Coin;
        UncutDice uncutDice;
        Lerp_OffsetManager lerpoffsetmanager;
        bool DrawUncutDiceNotCoins;
        /// <summary>
        /// Price set by the caller; counts below it are drawn red.
        /// </summary>
        public int TargetCost;
        float VerticalTextOffset;

        TrophyDice trophydice;
        bool Showtrophydice;
        //-------------end
    }

    /// <summary>
    /// Tutorial hint that loops a finger sprite: wait, fade in, slide, fade out, then repeat.
    /// </summary>
    class MenuTutorialFingerSwipeExample : GameObject
    {
        public MenuTutorialFingerSwipeExample(bool SwipeLeft)
        {
            SwipingLeft = SwipeLeft;

            DrawRect = new Rectangle(305, 35, 16, 25);
            SetDrawOriginToCentre();
            scale = 8;
            SetAlpha(false, 0f, 0f, 0f);
            // Starting in WaitingToFadeOut and skipping once lands in WaitingToRestart with no
            // lerper, so nothing is drawn until Timer's one second runs out.
            demostate = DemoState.WaitingToFadeOut;
            SkipToNextPhase();

            vLocation = Game1.ReferenceScreenRes * 0.5f;
            vLocation.Y += 60;
            Timer = 1f;



            // In the map-scroll tutorial the hint moves vertically and sits at X 150.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                VerticalDraggingForMapScroll = true;
                vLocation.X = 150;
            }

        }

        /// <summary>
        /// Advances the demo: each state waits for its own condition, and SkipToNextPhase then sets
        /// up the next state.
        /// </summary>
        public void UpdateMenuTutorialFingerSwipeExample(float DeltaTime)
        {
            UpdateColours(DeltaTime);


            switch (demostate)
            {
                case DemoState.WaitingToRestart:

                    // Timer is only set in the constructor, so only the first cycle waits; later
                    // restarts happen on the first update after fading out.
                    if (this.Timer > 0)
                    {
                        Timer -= DeltaTime;
                    }
                    else
                    {
                        SkipToNextPhase();
                    }

                    break;
                case DemoState.WaitingToFadeUpAndStartToMove:
                    // The fading states wait until the alpha exactly reaches the target that
                    // SkipToNextPhase set through SetAlpha.
                    if (this.fAlpha == fTargetAlpha)
                    {
                        SkipToNextPhase();
                    }

                    break;
                case DemoState.Moving:
                    this.lerper.UpdateLerpHandler(DeltaTime);
                    // Exact equality is used, so the move ends only when the lerp handler reports
                    // its target value.
                    if (lerper.Value == lerper.TargetValue)
                    {//Advance
                        this.SkipToNextPhase();
                    }

                    break;
                case DemoState.WaitingToFadeOut:

                    if (fAlpha == fTargetAlpha)
                    {
                        this.SkipToNextPhase();
                    }

                    break;

            }

        }

        /// <summary>
        /// The cycle runs WaitingToRestart, WaitingToFadeUpAndStartToMove, Moving,
        /// WaitingToFadeOut, then back to the start. Leaving WaitingToRestart builds a fresh
        /// lerper, with its two end values swapped for the other direction, and starts a fade-up;
        /// leaving Moving starts a fade-down.
        /// </summary>
        public void SkipToNextPhase()
        {

                switch (demostate)
                {
                    case DemoState.WaitingToRestart:

                        if (this.SwipingLeft == true)
                        {
                            this.lerper = new LerpHandler_Float();
                            this.lerper.SetLerp(true, -300, 300, 1.5f);
                        }
                        else
                        {
                            this.lerper = new LerpHandler_Float();

                            this.lerper.SetLerp(true, 300, -300, 1.5f);
                        }

                        SetAlpha(false, 0.3f, 0f, 1f);
                        demostate = DemoState.WaitingToFadeUpAndStartToMove;
                        break;
                    case DemoState.WaitingToFadeUpAndStartToMove:

                        demostate = DemoState.Moving;

                        break;
                    case DemoState.Moving:

                        demostate = DemoState.WaitingToFadeOut;
                        SetAlpha(false, 0.3f, 1f, 0f);

                        break;
                    case DemoState.WaitingToFadeOut:

                        demostate = DemoState.WaitingToRestart;
                        break;
                    default:
                        break;
                }


        }


        public void DrawMenuTutorialFingerSwipeExample(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // Drawn only once a lerper exists. Vertical mode applies half the lerp value, negated,
            // on Y, so a swing between -300 and 300 becomes 150 to -150.
            if (lerper != null)
            {
                if (VerticalDraggingForMapScroll == true)
                {
                    this.Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0, lerper.Value * -0.5f), scale, 0, true);
                }
                else
                {
                    this.Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0), scale, 0, true);
                }
            }
        }

        bool SwipingLeft;

        LerpHandler_Float lerper;
        float Timer;


        DemoState demostate;


        /// <summary>
        /// Set only for the map-scroll tutorial, where it selects vertical drawing.
        /// </summary>
        bool VerticalDraggingForMapScroll;
    }
}
