/*
 * Runs the inventory overlay: InventoryViewer builds several sub-viewers and a button row, then
 * each frame updates and draws them at positions shifted by one shared Lerp_OffsetManager offset,
 * so the whole screen slides in and out as a unit. SetUpInventoryViewer must run before update or
 * draw, because it creates the phoenix viewer, the shard inventory and the buttons. A button press
 * or coin tap picks where to go next (purchase overlay, dice smashing or a plain close) and starts
 * the slide-out. Once that slide completes, the overlay is flagged as exiting through
 * Game1.OverlayExiting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class InventoryViewer
    {

        DiceShardInventory shardinventory;
        /// <summary>
        /// Set once a leaving action is taken. It blocks further button and coin handling while the
        /// screen slides off, and together with the finished lerp it triggers the overlay exit.
        /// </summary>
        bool InventoryClosing;
        PheonixUp_InventoryViewer pheonixviewer;
        UncutDice_Viewer uncutdiceviewer = new UncutDice_Viewer();
        StatsCycler statscycler = new StatsCycler();
        /// <summary>
        /// Shared offset for every element this screen draws and hit-tests; each sub-viewer's
        /// position is this offset plus a fixed per-element shift.
        /// </summary>
        Lerp_OffsetManager shardoffset = new Lerp_OffsetManager();
        InventoryViewerButtons invButtons = new InventoryViewerButtons();
        CoinViewer coinViewer = new CoinViewer();


        public void SetUpInventoryViewer(Player localplayer)
        {

            pheonixviewer = new PheonixUp_InventoryViewer();
            pheonixviewer.setupPheonixUp_InventoryViewer();

            InventoryClosing = false;
            // The slide starts one reference screen height above, so the screen drops in at speed
            // 1.5; every leaving path later switches to speed 6.
            shardoffset.LerpOnScreenToTargetPointZero(new Vector2(0f, -Game1.ReferenceScreenRes.Y));
            shardoffset.SetLerpSpeed(1.5f);
            coinViewer.SetUpCoinViewer(localplayer);

            shardinventory = new DiceShardInventory();
            shardinventory.SetUpInventoryForPlayer(localplayer);
            shardinventory.SetUpForInventoryScreen();

            // uncut dice
            uncutdiceviewer.setupUncutDiceVuewer();

            // buttons
            invButtons.SetUpInventoryButtons(localplayer);




        }
        public void UpdateInventoryViewer(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Vector2[] ReleaseTapArray, SpriteFont GameFont)
        {
            // The phoenix panel is hit-tested at the current offset. A true result switches to the
            // phoenix upgrade shop interior and marks it as entered from the inventory, without
            // starting this screen's slide-out.
            bool PheonixActive = pheonixviewer.UpdatePheonixUp_InventoryViewer(DeltaTime, MultiTouchTapArray, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y));
            if (PheonixActive)
            {
                Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop;
                ShopInterirors.ShopInteriorManager.CameFormInventory = true;
            }

            shardoffset.UpdateLerp(DeltaTime);
            uncutdiceviewer.UpdateUncutDiceViewer(DeltaTime);
            shardinventory.UpdateInventory(DeltaTime, MultiTouchTapArray, ReleaseTapArray, Vector2.Zero);
            statscycler.UpdateStatsViewer(DeltaTime, shardoffset);
            // The coin panel sits 500 units below the offset, the same shift DrawCoinViewer uses,
            // so taps land where it is drawn.
            bool CoinActive = coinViewer.UpdateCoinViewer(DeltaTime, MultiTouchTapArray, localplayer, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 500f));

            // buttons
            ButtonResult btn = ButtonResult.None;
            bool pressed = invButtons.UpdateInventoryButtons(DeltaTime, MultiTouchTapArray, ref btn, localplayer);
            // Parsed as (pressed && !InventoryClosing) || (CoinActive & !InventoryClosing), so a
            // button press or a coin tap is acted on only while not already closing. The branch
            // order gives the get-more-dice button priority over a coin tap in the same frame;
            // that button opens the IAP overlay with false, and the coin path opens it with true.
            if (pressed && !InventoryClosing || CoinActive & !InventoryClosing)
            {
                if (btn == ButtonResult.Inventory_NoUncutDice)
                {
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont); InventoryClosing = true; shardoffset.LerpOffScreen(true, false); shardoffset.SetLerpSpeed(6f);
                }
                else if (CoinActive) { Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont); InventoryClosing = true; shardoffset.LerpOffScreen(true, false); shardoffset.SetLerpSpeed(6f); Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm); }

                else if (btn == ButtonResult.Inventory_Close) { InventoryClosing = true; shardoffset.LerpOffScreen(true, false); shardoffset.SetLerpSpeed(6f); InventoryViewerButtons.isAtInventoryScreen = false; }
                else if (btn == ButtonResult.InventorySmashDice) { InventoryClosing = true; shardoffset.LerpOffScreen(true, false); shardoffset.SetLerpSpeed(6f); Game1.overlaymode = OverlayMode.DiceSmashingSetUp; DiceSmasher.CameFromInventory = true; }

            }

            // The exit is signalled only after the slide-off finishes, so the screen is fully off
            // before the overlay leaves.
            if (InventoryClosing && shardoffset.IsLerpComplete()) { Game1.OverlayExiting = true; }

        }
        public void DrawInventoryViewer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, Texture2D HUDSheet)
        {

            TextFunctions.DrawJustifiedText(AllGameText.Inventory, 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 50f) + new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y), Color.White, 1f, GameFont, pointspritebatch, false, true);
            pheonixviewer.DrawPheonixUp_InventoryViewer(pointspritebatch, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y), SpriteSheet, HUDSheet, GameFont);
            uncutdiceviewer.DrawUncutDiceViewer(pointspritebatch, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y), SpriteSheet, HUDSheet, GameFont);
            shardinventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 223f), HUDSheet);
            coinViewer.DrawCoinViewer(pointspritebatch, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 500f), SpriteSheet, localplayer, GameFont, HUDSheet);
            statscycler.DrawStatsPage(pointspritebatch, SpriteSheet, GameFont, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 20f), localplayer);
            DrawInventoryButtons(pointspritebatch, SpriteSheet, GameFont);

        }
        public void DrawInventoryButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            invButtons.DrawInventoryButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y));
        }
    }





    /// <summary>
    /// Holds the inventory screen's three buttons: index 0 closes, index 1 gives
    /// Inventory_NoUncutDice and index 2 starts dice smashing. The index checks in update and draw
    /// depend on this order.
    /// </summary>
    class InventoryViewerButtons
    {

        FramedButton[] inventorybuttons;
        /// <summary>
        /// Static, and reset to false at each setup. While true, buttons 0 and 1 are neither drawn
        /// nor allowed to report a press, which leaves only the smash button.
        /// </summary>
        internal static bool DisableButtonsForTutorial;

        /// <summary>
        /// Static; true from setup until the close result is handled, and required for the back
        /// button to act as close.
        /// </summary>
        public static bool isAtInventoryScreen;
        int getDiceButtonOffsetY=22;

        public void SetUpInventoryButtons(Player localplayer)
        {
            isAtInventoryScreen = true;

            DisableButtonsForTutorial = false;
            inventorybuttons = new FramedButton[3];

            inventorybuttons[0] = new FramedButton(ButtonResult.Inventory_Close, new Vector2(900, 690), false,1, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            inventorybuttons[0].SetButtonText(false, AllGameText.OK, string.Empty);
            inventorybuttons[0].SetToAlternateButtonSize(0);
            inventorybuttons[0].scale = DiceBuilder_FramedButtons.Buttonscales;
            
            // Stored in the FramedButton array, so getMoreUncutDiceButton derives from
            // FramedButton. It sits at 70% of the reference width, with y = 210 - 22 = 188.
            inventorybuttons[1]=new getMoreUncutDiceButton(ButtonResult.Inventory_NoUncutDice, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 210 - getDiceButtonOffsetY), false, 1, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            inventorybuttons[1].scale = DiceBuilder_FramedButtons.Buttonscales * 1.1f;
            inventorybuttons[1].enabled=true;


            // The y is raised by 72 divided by the screen ratio multiplier; with a multiplier of 1
            // the button sits at y 328.
            inventorybuttons[2] = new FramedButton(ButtonResult.InventorySmashDice, new Vector2(850f, 400f - 72f / Game1.ScreenRatioUpwardsMultiplier.Y), false, 0, 1.0f, false, 0, false, false, false, false, localplayer);
            inventorybuttons[2].SetButtonText(false, AllGameText.UncutDice_SmashShort, string.Empty);
            inventorybuttons[2].scale = 3.2f;
            inventorybuttons[2].DrawRect.Width = 40;
        }
        public bool UpdateInventoryButtons(float DeltaTime, Vector2[] MultiTouchTapArray, ref ButtonResult btn, Player localplayer)
        {
            bool pressed = false;
            // Buttons are polled in index order and polling stops after the first accepted press,
            // so at most one result is reported per frame.
            for (int a = 0; a < inventorybuttons.Length; a++)
            {
                if (!pressed)
                {


                    pressed = inventorybuttons[a].UpdateButton(MultiTouchTapArray, DeltaTime);
                    // A back press replaces the current button's own result with whether the close
                    // button may take a back press. Index 0 is polled first, so an accepted back
                    // press reports Inventory_Close.
                    if (localplayer.playerinput.BackbuttonPressed && Game1.overlaymode == OverlayMode.InventoryViewer && isAtInventoryScreen) { pressed = TestButton.canPressBackButton(inventorybuttons[0]); }
                    // During this tutorial step every press is discarded.
                    if (Game1.tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary) { pressed = false; }



                    if (pressed)
                    {
                        // The back flag is consumed as soon as any press registers, even if the
                        // tutorial check below then discards that press.
                        localplayer.playerinput.BackbuttonPressed = false;

                        if (a == 2) { DiceSmasher.CameFromTownMap = false; }


                        // A discarded press sets pressed back to false, so the loop carries on and
                        // a later button can still report.
                        if (DisableButtonsForTutorial && (a == 0 || a == 1)) { pressed = false; }
                        else
                        {
                            btn = inventorybuttons[a].buttonresult;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                    }
                }
            }
            return pressed;

        }
        public void DrawInventoryButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 AdditionalOffsetForTransitions)
        {
            for (int a = 0; a < inventorybuttons.Length; a++)
            {
                if (DisableButtonsForTutorial && (a == 0 || a == 1)) { }
                else { inventorybuttons[a].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, AdditionalOffsetForTransitions); }

            }

        }


    }
}
