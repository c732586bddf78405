/*
 * Runs the full-screen overlay for buying uncut dice: a purchase table over side-by-side pages,
 * page arrows, an OK button, status bars, a first-time-buyer bargain screen and an animated
 * backdrop. SetUpNewIAPOverlay must run first, because it creates every piece. Each frame,
 * UpdateIAPSCreen advances a vertical slide lerp and a lateral page lerp and uses both in its hit
 * tests. DrawIAPScreen draws with the same offsets. Closing goes through DeactivateIAPOverlay, and
 * the overlay switches itself off once the slide ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.IAP;
using System;

namespace PrilaTro
{
    class IAP_GoldUncutDiceViewer
    {
        TableOfPurchasesConstructor tableOfPurchases;

        /// <summary>
        /// The table is hit-tested and drawn at this origin plus the lateral and vertical lerp
        /// values, so moving either lerp moves the whole table.
        /// </summary>
        Vector2 TableOrigin = new Vector2(100, 150);
        LerpHandler_Float lerper;
        LerpHandler_Float Laterallerper_ZeroIsPage1;
        Boolean Exiting;
        ArrowButton arrowbuttonP1;
        ArrowButton arrowbuttonP2;
        OKButton okbutton;
        LerpHandler_Float purchasefade;
        MenuStatusBar_MiniStatusBar ministatusbar;
        MenuStatusBar_MiniStatusBar ministatusbarLeft;

        /// <summary>
        /// DeactivateIAPOverlay reads this to reopen a stamina purchase screen. SetUpNewIAPOverlay
        /// clears it; exiting does not.
        /// </summary>
        internal static Boolean ReturnToResetStaminaPurchaseScreen;
        internal static Boolean ReturnToResetPVPStaminaPurchaseScreen;
        /// <summary>
        /// This flag is one-shot: DeactivateIAPOverlay raises the shop's button-reset flag and then
        /// clears this one.
        /// </summary>
        internal static Boolean FromRacconShop;
        /// <summary>
        /// This flag is one-shot: UpdateIAPSCreen clears it and then rebuilds the purchase table
        /// once.
        /// </summary>
        internal static Boolean ForceResetCoinsAfterUncutDIcePurchase;
        /// <summary>
        /// This flag is one-shot: DeactivateIAPOverlay forces the upgrade tree to reset and then
        /// clears this one.
        /// </summary>
        internal static Boolean FromPVP_UpgradeTree;
        internal static ScreenFade screenfadeforIAP = null;
        PrilaTro.FirstTimeBuyer_bargains.FirstTimeBuyerSystem firsttimebuyersystem;

        IAPWorldGameManager iapworldManager;

        Boolean MonsterBargainsActive;
        /// <summary>
        /// Rebuilds every piece from scratch, so calling it again fully resets the overlay. The new
        /// world manager also recomputes the shared world scale.
        /// </summary>
        public void SetUpNewIAPOverlay(Player localplayer, Boolean ShowCoins, SpriteFont GameFont)
        {
            iapworldManager = new IAPWorldGameManager();

            MonsterBargainsActive = false;
            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(true, true,false);
            ministatusbarLeft = new MenuStatusBar_MiniStatusBar();
            ministatusbarLeft.SetUpNewMiniStatusBar(false, false,false);
            ReturnToResetStaminaPurchaseScreen = false;
            purchasefade = new LerpHandler_Float();
            arrowbuttonP1 = new ArrowButton(true);
            arrowbuttonP1.vLocation = new Vector2(975, 340);
            arrowbuttonP1.scale = 8;
            arrowbuttonP2 = new ArrowButton(false);
            arrowbuttonP2.vLocation = new Vector2(975 + 98, 340);
            arrowbuttonP2.scale = 8;
            Exiting = false;
            screenfadeforIAP = new ScreenFade();
            screenfadeforIAP.SetAlpha(false, 0, 0, 0);
            screenfadeforIAP.BeginFade(true);
            lerper = new LerpHandler_Float();
            // Starts the vertical slide between 0 and minus the reference height.
            // DeactivateIAPOverlay later passes the same two values in the other order.
            lerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.Y, 2);
            SetOKButton(localplayer);

            Laterallerper_ZeroIsPage1 = new LerpHandler_Float();
            // Without coins, the page lerp is pinned at minus one reference width at both ends, so
            // the table and arrows start a full screen width to the left.
            if (!ShowCoins)
            {
                Laterallerper_ZeroIsPage1.SetLerp(true, -Game1.ReferenceScreenRes.X, -Game1.ReferenceScreenRes.X, 2);
            }

            tableOfPurchases = new TableOfPurchasesConstructor();
            tableOfPurchases.SetUpPurchaseTable(localplayer);
            firsttimebuyersystem = new FirstTimeBuyer_bargains.FirstTimeBuyerSystem(localplayer,GameFont);
        }

        private void SetOKButton(Player localplayer)
        {
            okbutton = new OKButton();
            okbutton.SetUpBackButton(localplayer, true, new Vector2(80, 715));
            okbutton.BackButton.scale *= 0.7f;
        }

        /// <summary>
        /// Both lerps advance before any hit test, so touches are checked against the same
        /// positions that are drawn this frame.
        /// </summary>
        public void UpdateIAPSCreen(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 game1instance, SpriteFont GameFont)
        {
            ministatusbar.UpdateMenuStatusBar(DeltaTime);
            ministatusbarLeft.UpdateMenuStatusBar(DeltaTime);
            screenfadeforIAP.UpdateScreenFade(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            Laterallerper_ZeroIsPage1.UpdateLerpHandler(DeltaTime);

            Boolean ResetCoinBalance = false;
            Boolean ResetOopsiesBalances = false;

            // Besides the tap result, UpdateTable returns two flags: one asks for a table rebuild
            // from the player's balances, the other moves the page like the first arrow.
            Boolean Clicked = tableOfPurchases.table.UpdateTable(TableOrigin + new Vector2(Laterallerper_ZeroIsPage1.Value, lerper.Value), MultiTouchTapArray, DeltaTime, game1instance, game1instance.localplayer, out ResetCoinBalance, out ResetOopsiesBalances);
            if (Clicked)
            {
                // Restarts purchasefade with 0.8 and 0. Its value is the alpha of the dimming
                // drawn while Game1.PDelay is active.
                purchasefade.SetLerp(true, 0.8f, 0, 2);
            }
            if (ResetCoinBalance)
            {
                tableOfPurchases.SetUpPurchaseTable(game1instance.localplayer);
            }

            purchasefade.UpdateLerpHandler(DeltaTime);

            if(ForceResetCoinsAfterUncutDIcePurchase)
            {
                ForceResetCoinsAfterUncutDIcePurchase = false;
                tableOfPurchases.SetUpPurchaseTable(game1instance.localplayer);
            }

            Boolean ClickedArrow = arrowbuttonP1.UpdteCyclicArrow(MultiTouchTapArray, new Vector2(Laterallerper_ZeroIsPage1.Value, lerper.Value));
            // A reset of the Oopsies balances moves the page the same way this arrow does, sound
            // included.
            if (ClickedArrow || ResetOopsiesBalances)
            {
                // Input is ignored while closing or while Game1.PDelay is active.
                if (!Exiting && !Game1.PDelay.bActive)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                    Laterallerper_ZeroIsPage1.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 2);
                }
            }
            ClickedArrow = arrowbuttonP2.UpdteCyclicArrow(MultiTouchTapArray, new Vector2(Laterallerper_ZeroIsPage1.Value, lerper.Value));
            if (ClickedArrow)
            {
                if (!Exiting && !Game1.PDelay.bActive)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
                    // This arrow pins the page lerp at 0 at both ends, whereas the first arrow
                    // gives it minus one reference width and 0.
                    Laterallerper_ZeroIsPage1.SetLerp(false, 0, 0, 2);
                }
            }

            Boolean ClickedOK = okbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            // The hardware back button acts as OK only while this overlay is active and the
            // bargain screen is closed. canPressBackButton then decides.
            if (game1instance.localplayer.playerinput.BackbuttonPressed && IAP_OverLayController.IAPViewerActive && !PrilaTro.FirstTimeBuyer_bargains.BargainBuyScreen.bargainScreenActive)
            {
                ClickedOK = TestButton.canPressBackButton(okbutton);
            }

            if (ClickedOK)
            {
                if (!Exiting && !Game1.PDelay.bActive)
                {
                    game1instance.localplayer.playerinput.BackbuttonPressed = false;
                    DeactivateIAPOverlay(game1instance);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                }
            }
            Boolean noBargainsBecauseyouBoughtBuyUncutDice = false;

            // A forced bargain screen lets the block below run even after an OK tap. The Exiting
            // check inside still skips that block if the tap started closing.
            if (IAP_OverLayController.ForceMonsterBargains)
            {
                ClickedOK = false;
            }
            if (!ClickedOK)
            {
                if (!Exiting && !Game1.PDelay.bActive)
                {
                    Boolean XUpClicked = false;
                    Boolean PurchaseMade = firsttimebuyersystem.UpdateFirstTimeBuyerButton(MultiTouchTapArray,DeltaTime,Laterallerper_ZeroIsPage1, out XUpClicked, game1instance, new Vector2(0,lerper.Value),out noBargainsBecauseyouBoughtBuyUncutDice);
                    if (PurchaseMade || IAP_OverLayController.ForceMonsterBargains)
                    {
                        // Unless forced, the bargain screen opens only when the vertical lerp is
                        // above -20. At -100, mid-slide, the purchase is ignored.
                        if(lerper.Value > -20 || IAP_OverLayController.ForceMonsterBargains)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            if(IAP_OverLayController.ForceMonsterBargains)
                            {
                                IAP_OverLayController.ForceMonsterBargains = false;
                            }
                            MonsterBargainsActive = true;
                            // Pins the page lerp two reference widths to the left, past both table
                            // pages, and sends the OK button away while the bargain screen is up.
                            Laterallerper_ZeroIsPage1.SetLerp(false, -Game1.ReferenceScreenRes.X * 2, -Game1.ReferenceScreenRes.X * 2, 2);
                            okbutton.LerpOffScreen();
                            firsttimebuyersystem.SetNeDealScreen(game1instance.localplayer,GameFont);
                        }
                    }
                    if (noBargainsBecauseyouBoughtBuyUncutDice)
                    {
                        purchasefade.SetLerp(true , 0.8f, 0, 2);
                    }
                    if (XUpClicked)
                    {
                        // Rebuilding brings back the OK button that was sent off screen when the
                        // bargain screen opened.
                        SetOKButton(game1instance.localplayer);
                    }
                }
            }

            // The overlay keeps updating and drawing until the exit slide lands exactly on its
            // target.
            if (Exiting && lerper.Value == lerper.TargetValue)
            {
                IAP_OverLayController.IAPViewerActive = false;
            }
            iapworldManager.UpdateIAPWorld(DeltaTime);

        }

        /// <summary>
        /// Sets Exiting first so the guards in UpdateIAPSCreen drop further input. It then raises
        /// reset flags chosen by the overlay mode, the round state and the static flags.
        /// </summary>
        public void DeactivateIAPOverlay(Game1 game1instance)
        {
            Exiting = true;
            iapworldManager.LerpWorldOffScreen(false);
            IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView = true;
            if (Game1.overlaymode == OverlayMode.DiceSmashing)
            {
                DiceSmasher.ForcNewDiceMachine = true;
                DiceSmasherProbabilityDisplay.SetUpScreen();
            }
            if (FromPVP_UpgradeTree)
            {
                PrilaTro.PVP_UpgradeTree.UpgradeArrangement.ForceReset = true;
                FromPVP_UpgradeTree = false;
            }
            if (FromRacconShop)
            {
                PurchaseInformation.ForceResetButtonsFromMoneyIAP = true;
                FromRacconShop = false;
            }
            if (ReturnToResetStaminaPurchaseScreen)
            {
                game1instance.StaminaResetManager.SetUpPurchaseSmething(BuyThisThingWithUncutDice.ResetStaminaForThisHero, game1instance.localplayer, game1instance.SelectedLocalPlayerID, game1instance.GameFont);
            }
            else if (ReturnToResetPVPStaminaPurchaseScreen)
            {
                game1instance.StaminaResetManager.SetUpPurchaseSmething(BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero, game1instance.localplayer, game1instance.SelectedLocalPlayerID, game1instance.GameFont);
            }
            if (Game1.gameroundstate == GameRoundState.PhoenixUp)
            {
                PheonixUp_PurchaseInGame.SetUpPhoenixButton();
            }
            if (Game1.overlaymode == OverlayMode.MonsterHunterScreen)
            {
                PrilaTro.MonsterHunter.HuntingScreenBuyViewManager.ForceSetUpNewElements = true;
            }
            else if (Game1.overlaymode == OverlayMode.WeeklyMonster)
            {
                PrilaTro.WeeklyMonsters.MonsterGridViewer.IAPCompleteResetButtons = true;
            }

            lerper.SetLerp(false, -Game1.ReferenceScreenRes.Y, 0, 2);
            screenfadeforIAP.BeginFade(false);
            okbutton.LerpOffScreen();
            ministatusbar.LerpOffScreen();
            ministatusbarLeft.LerpOffScreen();
            // Cancels the shuffle pop-up when the player holds no more uncut dice than the shuffle
            // costs; with a cost of 5, a count of 5 also cancels.
            if (Game1.gameroundstate == GameRoundState.ActivateShuffle_Purchase && Player.UncutDiceCount <= GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice)
            {
                PrilaTro.PVP_Criticals.SHufflePurchasePopUpButton.CanncelScreenFromCancelledIAP = true;
            }
        }

        /// <summary>
        /// Draws in call order: fade, world, arrows, table, OK button, status bars, bargain screen,
        /// and finally the dimming while Game1.PDelay is active.
        /// </summary>
        public void DrawIAPScreen(SpriteBatch pointspritebatchTopLayer, Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HudSheet, Player localplayer, Texture2D DungeonTiles)
        {
            screenfadeforIAP.DrawFade(pointspritebatchTopLayer, SpriteSheet);
            iapworldManager.DrawIAPWorld(pointspritebatchTopLayer, DungeonTiles, SpriteSheet);
            arrowbuttonP1.DrawCycleArrow(pointspritebatchTopLayer,  SpriteSheet, new Vector2(Laterallerper_ZeroIsPage1.Value, lerper.Value));
            arrowbuttonP2.DrawCycleArrow(pointspritebatchTopLayer, SpriteSheet, new Vector2(Laterallerper_ZeroIsPage1.Value, lerper.Value));
            tableOfPurchases.table.DrawTable(pointspritebatchTopLayer, GameFont, SpriteSheet, TableOrigin + new Vector2(Laterallerper_ZeroIsPage1.Value, lerper.Value));
            okbutton.DrawBackButton(pointspritebatchTopLayer, SpriteSheet, GameFont);

            ministatusbar.DrawMiniStatusBar(pointspritebatchTopLayer, HudSheet, SpriteSheet, GameFont, localplayer);
            ministatusbarLeft.DrawMiniStatusBar(pointspritebatchTopLayer, HudSheet, SpriteSheet, GameFont, localplayer);

            firsttimebuyersystem.DrawFirstTimeBuyer_BuyButton(pointspritebatchTopLayer, SpriteSheet, GameFont, new Vector2(0, lerper.Value),Laterallerper_ZeroIsPage1,HudSheet,DungeonTiles);
            if (Game1.PDelay.bActive)
            {
                ScreenFade.ForceDrawFade(pointspritebatchTopLayer, SpriteSheet, purchasefade.Value);
            }
        }

    }
}
