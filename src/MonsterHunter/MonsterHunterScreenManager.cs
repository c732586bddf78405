/*
 * Runs the monster hunter overlay as screens laid side by side and scrolled by one shared float
 * lerp. The main sub-screen is drawn at the lerp value, the hunting buy screen 1024 pixels to its
 * right, and the monster reveal on top. Each update passes taps to the active screens and turns
 * their results into screen changes: go hunting, back to main, begin reveal or exit. It then
 * retargets the lerp to slide between them. Once the lerp passes 1024 while exiting, the game is
 * asked to return to the town view.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class MonsterHunterScreenManager
    {
        /// <summary>
        /// A value of -1024 puts the buy screen at 0 and pushes the main screen off the left edge.
        /// </summary>
        public LerpHandler_Float lerper;
        bool Exiting;
        bool ShowingHuntingSelectionScreen;

        //Sprites
        SubScreenController mainscreen;
        /// <summary>
        /// Created the first time the player goes hunting and kept for later visits.
        /// SetUpNewElements refreshes it on each visit.
        /// </summary>
        HuntingScreenBuyViewManager huntingscreenmanager;
        PortraitsAndJeepManager portraitsandjeep;

        MonsterHunter_NewMonsterReveal monsterreveal;
        bool ShowingMonsterReveal;

        /// <summary>
        /// The reveal reports this offset each frame, and it is handed to the portraits and jeep
        /// when drawing.
        /// </summary>
        float ExitLerperValue;
        /// <summary>
        /// It is static, so it can be read without an instance. It is set when a hunt is confirmed.
        /// </summary>
        public static bool isCurrentlyHunting = false;
        public MonsterHunterScreenManager(Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            //Metrics
            PrilaTro.Metrics.iap_Transactions.SetLocation((int)PrilaTro.Metrics.GameLocation.GoingHuntingScreen);

            ShowingMonsterReveal = false;
            portraitsandjeep = new PortraitsAndJeepManager(localplayer.heroes[SelectedLocalPlayerID]);

            #region SetUpSubSCreens
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);
            Exiting = false;
            ShowingHuntingSelectionScreen = false;
            mainscreen = new SubScreenController(localplayer, ref SelectedLocalPlayerID, GameFont);
            #endregion

            ExitLerperValue = 0;
        }

        public void UpdateMonsterHunterScreen(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, Vector2[] MultTouchTouchLocations, int SelectedLocalPlayerID)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            bool GoingHunting = false;
            bool Back = false;


            if (!ShowingHuntingSelectionScreen)
            {
                Back = mainscreen.UpdateSubScreen(DeltaTime, MultiTouchTapArray, Exiting, lerper.Value, out GoingHunting, GameFont, localplayer);
                if (GoingHunting)
                {
                    portraitsandjeep.PressedGoHunt();
                    lerper.SetLerp(false, -1024, 0, 3);
                    ShowingHuntingSelectionScreen = true;
                    if (huntingscreenmanager == null)
                    {
                        huntingscreenmanager = new HuntingScreenBuyViewManager(GameFont, localplayer);
                    }
                    huntingscreenmanager.SetUpNewElements(GameFont, localplayer);
                }
            }
            portraitsandjeep.UpdatePortraitsAndJeep(DeltaTime, mainscreen.HasFreeSlots);
            if (huntingscreenmanager != null)
            {

                bool Hunt; 
                // The buy screen is updated whenever it exists, even while the main screen is
                // showing. Its offset is always kept 1024 to the right of the main screen.
                bool Exit = huntingscreenmanager.UpdateHuntingBuyManager(DeltaTime, GameFont, MultiTouchTapArray, lerper.Value + 1024, MultTouchTouchLocations, localplayer, out Hunt);
                if (Exit)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    ReturnToMainScreenFromBuyScreen();
                }
                else if (Hunt && !ShowingMonsterReveal)
                {   
                    // Reached only when no reveal is showing, so a repeated Hunt result cannot
                    // build a second reveal. The reveal is built from the buy screen's page and
                    // the hunt's cost before BeginReveal switches to it.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    isCurrentlyHunting = true;
                    monsterreveal = new MonsterHunter_NewMonsterReveal(huntingscreenmanager.MonsterBoxPage, huntingscreenmanager.purchaseinfo.CostOfThisHunt, localplayer, SelectedLocalPlayerID);
                    
                    BeginReveal();
                }
                if (ShowingMonsterReveal)
                {
                    bool ExitMonsterReveal;
                    ExitLerperValue = monsterreveal.UpdateMonsterHunterNewMonsterReveal(DeltaTime, localplayer, SelectedLocalPlayerID, MultiTouchTapArray, out ExitMonsterReveal);
                }
            }
            if (Back)
            {
                Exit();
            }
            // Exit retargets to 1100, which is above this 1024 threshold. Once the scroll passes
            // 1024, the game is forced to the town view and the overlay is flagged as exiting.
            if (Exiting && lerper.Value > 1024)
            {
                Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                Game1.OverlayExiting = true;
            }
        }

        void ReturnToMainScreenFromBuyScreen()
        {
            lerper.SetLerp(false, 0, 0, 3);
            ShowingHuntingSelectionScreen = false;
            portraitsandjeep.ReturnToFirstScreen();
            huntingscreenmanager.ExitBackToMain();
            ShowingMonsterReveal = false;
        }

        void BeginReveal()
        {
            ShowingMonsterReveal = true;
            // The buy screen is drawn at value plus 1024, so -2048 would place it at -1024, off
            // the left edge.
            lerper.SetLerp(false, -2048, 0, 3);
            portraitsandjeep.BeginMonsterReveal();
            huntingscreenmanager.BeginMonterreval();
        }

        void Exit()
        {
            // Repeated Back results while already exiting do not restart the slide.
            if (!Exiting)
            {
                Exiting = true;
                lerper.SetLerp(false, 1100, 0, 3);
            }
        }

        public void DrawMonsterHunterScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Texture2D DungeonTiles, Player localplayer, int SelectedLocalPlayerID)
        {
            mainscreen.drawsubscreen(pointspritebatchtoplayer, SpriteSheet, GameFont, lerper.Value, HUDSheet);
            if (huntingscreenmanager != null)
            {
                huntingscreenmanager.DrawHuntingBuyManager(pointspritebatchtoplayer, SpriteSheet, GameFont, lerper.Value + 1024, HUDSheet, localplayer);
            }
            portraitsandjeep.DrawPortraitsAndJeepManager(mainscreen.HasFreeSlots, DungeonTiles, pointspritebatchtoplayer, SpriteSheet, ExitLerperValue);
            
            if (ShowingMonsterReveal)
            {
                monsterreveal.DrawMonsterHunterNewMonsterReveal(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID);
            }
        }
    }
}
