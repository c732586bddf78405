/*
 * Runs and draws the game's modal overlay screens, and prepares the end-of-level results.
 * UpdateOverlays reads the shared overlaymode field. Each screen spends one frame in a "SetUp"
 * value, which builds the screen object and its scroll animation. It then moves to a running
 * value, whose update is called every frame until the screen asks to close by setting
 * OverlayExiting. OverLayAlpha fades in while an overlay is open and fades out after an exit
 * request; only when it reaches zero does overlaymode return to None. DrawOverLays draws only
 * running modes and reads the objects that the SetUp step created, so it must follow the update in
 * a frame. SetUpResults decides win or loss, updates lifetime statistics and fills the results
 * screen.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.AutoHint;
using PrilaTro.Overworld;

using System.Security.Cryptography;

namespace PrilaTro {
	public partial class Game1 : Microsoft.Xna.Framework.Game {

		#region Update & Draw

        /// <summary>
        /// Advances the active overlay by one frame. It fades OverLayAlpha, moves the scroll
        /// animation, turns any SetUp mode into its running mode while building that screen, and
        /// calls the screen's update. Finally it clears input unless something opted out. When
        /// overlaymode is None, nothing happens at all.
        /// </summary>
        public void UpdateOverlays()
        {
            if (overlaymode != OverlayMode.None)
            {
                // Alpha is not reset when a new overlay opens. A screen that replaces another
                // directly, without a fade-out, therefore keeps the current opacity.
                if (OverLayAlpha < 1 && !OverlayExiting)
                {
                    // Fades in at 3 per second, so a full fade takes about a third of a second.
                    // For example, with DeltaTime 0.016 alpha rises by 0.048 a frame and is
                    // clamped at 1 after 21 frames.
                    OverLayAlpha += this.DeltaTime * 3;
                    OverLayAlpha = Math.Min(OverLayAlpha, 1);
                }
                else if (OverlayExiting && OverLayAlpha > 0)
                {
                    // Fades out at 4 per second, about a quarter of a second from full opacity.
                    OverLayAlpha -= this.DeltaTime * 4;
                    // The clamp lands on exactly 0, which is what lets the equality test below
                    // succeed instead of overshooting into negative values.
                    OverLayAlpha = Math.Max(OverLayAlpha, 0);

                    // The overlay is torn down only once the fade is fully done. Until then the
                    // screen's own update below keeps running each frame with OverlayExiting set.
                    if (OverLayAlpha == 0)
                    {
                        // allow overlay screens to check the bool on exit!

                        if (overlaymode == OverlayMode.CloudSaveReminder)
                        {
                            // The reminder flag is cleared only when the cloud save reminder is
                            // the overlay being closed. Closing any other overlay leaves the flag
                            // as it is.
                            PrilaTro.CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = false;
                        }

                        // Because the mode is reset here, none of the screen blocks below match in
                        // this same frame. The input clearing at the end is skipped too, since it
                        // requires a mode other than None.
                        overlaymode = OverlayMode.None;
                        // Cleared so that the next overlay to open fades in rather than
                        // immediately fading out again.
                        OverlayExiting = false;
                    }
                }

                // lerpmanager stays null until the first CreateScroll call. After that, the most
                // recently created manager keeps being updated for every overlay, including
                // screens that skip CreateScroll.
                if (lerpmanager != null)
                {
                    lerpmanager.UpdateLerp(this.DeltaTime);
                }

                // By default, input is cleared at the end of the frame. Only the building interior
                // (through its ref argument) and the fusion town-map exit path below can turn this
                // off.
                bool cancelthetaps = true;

                // hunting grounds

                if ((overlaymode == OverlayMode.HuntingGroundsIntro || overlaymode == OverlayMode.HuntingGroundsIntroSetUp))
                {
                    // Every screen below follows the same pattern. The SetUp value lasts one
                    // frame, during which the screen object is built and the scroll started. The
                    // mode is switched to its running value, so the update call just after it runs
                    // in that same frame.
                    if (overlaymode == OverlayMode.HuntingGroundsIntroSetUp)
                    {
                        overlaymode = OverlayMode.HuntingGroundsIntro;
                        CreateScroll();

                        // A new intro object is built on every opening, so no state carries over
                        // from a previous visit.
                        huntinggroundsintro = new HuntingGroundsIntro();

                        // The intro is set up for the currently selected hero, found by
                        // SelectedLocalPlayerID in localplayer.heroes.
                        huntinggroundsintro.SetUpHuntingGroundsIntro(GameFont, localplayer.heroes[SelectedLocalPlayerID]);
                    }

                    // A true return only starts the fade-out. The intro keeps being updated until
                    // alpha reaches zero and the mode returns to None.
                    bool exitintrospinning = huntinggroundsintro.UpdateHuintingGroundsIntro(DeltaTime, MultiTouchTapArray, GameFont);


                    if (exitintrospinning)
                    {
                        OverlayExiting = true;
                    }
                }
                // cloud save reminder

                if ((overlaymode == OverlayMode.CloudSaveReminderSetUp || overlaymode == OverlayMode.CloudSaveReminder))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.CloudSaveReminderSetUp)
                    {
                        // The scroll starts before the mode switch and the screen construction.
                        // All three happen within the same frame, so the order has no visible
                        // effect.
                        CreateScroll();
                        overlaymode = OverlayMode.CloudSaveReminder;

                        // The reminder screen takes the player and the selected hero in its
                        // constructor, so a fresh one is built each time the reminder opens.
                        cloudSaveReminerScreen = new CloudSaveReminder.CloudSaveReminderScreen(localplayer, localplayer.heroes[SelectedLocalPlayerID], GameFont);
                    }

                    // While this runs, including during the fade-out, the reminder's ready flag is
                    // still set; it is cleared only in the teardown above. A true return requests
                    // the fade-out.
                    bool exitclosereminerscreen = cloudSaveReminerScreen.UpdateCloudSaveReminderScreen(DeltaTime, MultiTouchTapArray, this, localplayer, GameFont);

                    if (exitclosereminerscreen)
                    {
                        OverlayExiting = true;
                    }
                }

                // premium monster slot buy tab

                if ((overlaymode == OverlayMode.BuyPremiumMonsterSlotSetUp || overlaymode == OverlayMode.BuyPremiumMonsterSlot))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.BuyPremiumMonsterSlotSetUp)
                    {
                        CreateScroll();

                        // A fresh purchase overlay is built for the selected player slot each time
                        // it opens.
                        Buying_PremiumMonsterSlot = new OverlayForBuyingMonsterSlotInDiceCustomizationScreen(localplayer, SelectedLocalPlayerID);
                        overlaymode = OverlayMode.BuyPremiumMonsterSlot;
                    }

                    // Also receives the character select state owned by
                    // character_monsterSelectScreen. That object is dereferenced here, so it must
                    // already exist whenever this overlay is open.
                    bool exitbuypremiummonsterslot = Buying_PremiumMonsterSlot.UpdatePremiumMonsterSlotBuy(DeltaTime, MultiTouchTapArray, localplayer, GameFont, SelectedLocalPlayerID, character_monsterSelectScreen.characterselect);

                    if (exitbuypremiummonsterslot)
                    {
                        OverlayExiting = true;
                    }
                }

                // error encountered

                if ((overlaymode == OverlayMode.IternetError_TryAgainLaterSetUp || overlaymode == OverlayMode.InernetError_TryAgain))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.IternetError_TryAgainLaterSetUp)
                    {
                        // Both error modes share the single errorscreencontroller field, so
                        // opening either one replaces the error screen that was there before.
                        CreateScroll();

                        errorscreencontroller = new ErrorScreenController();
                        // The error screen is set up with the selected hero, the font and the
                        // player.
                        errorscreencontroller.SetUpErrorSCreen(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer);

                        overlaymode = OverlayMode.InernetError_TryAgain;
                    }


                    // The value returned by UpdateErrorSCreen is not used, so this block never
                    // sets OverlayExiting itself.
                    errorscreencontroller.UpdateErrorSCreen(DeltaTime, MultiTouchTapArray);
                }

                // load failed

                if ((overlaymode == OverlayMode.Error_LoadFailed_DataRetrieved || overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp)
                    {
                        CreateScroll();

                        // As in the internet error case, a fresh controller is built, replacing
                        // the shared one.
                        errorscreencontroller = new ErrorScreenController();
                        errorscreencontroller.SetUpErrorSCreen(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer);

                        overlaymode = OverlayMode.Error_LoadFailed_DataRetrieved;
                    }

                    // Nothing in this block reacts to the screen's result, so the block never
                    // requests a fade-out.
                    errorscreencontroller.UpdateErrorSCreen(DeltaTime, MultiTouchTapArray);
                }

                // building interior overlay

                if ((overlaymode == OverlayMode.BuildingInteriorSetUp || overlaymode == OverlayMode.BuildingInterior))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.BuildingInteriorSetUp)
                    {
                        CreateScroll();

                        // The interior type passed in this call is fixed to ShopType.RacoonsHouse.
                        shopinteriormanager = new PrilaTro.ShopInterirors.ShopInteriorManager(PrilaTro.ShopInterirors.ShopType.RacoonsHouse, localplayer.heroes[SelectedLocalPlayerID], localplayer, GameFont, SelectedLocalPlayerID);


                        overlaymode = OverlayMode.BuildingInterior;
                    }

                    // cancelthetaps is passed by ref, so the interior can set it to false and keep
                    // this frame's input from being cleared at the end of the method. There is no
                    // exit check here, so this block never sets OverlayExiting.
                    shopinteriormanager.UpdateInterior(
                          DeltaTime,
                          MultiTouchTapArray,
                          GameFont,
                          localplayer,
                          this,
                          ref cancelthetaps,
                          SelectedLocalPlayerID);
                }

                // reset stamina overlay!
                if ((overlaymode == OverlayMode.ResetStamina || overlaymode == OverlayMode.ResetStaminaSetUp))
                {
                    if (overlaymode == OverlayMode.ResetStaminaSetUp)
                    {
                        CreateScroll();

                        // The single-hero and multiplayer stamina resets share the
                        // StaminaResetManager field and the same manager type. They differ only in
                        // the BuyThisThingWithUncutDice value passed to the set-up.
                        StaminaResetManager = new PurchaseSomethingForUncutDiceManager();
                        StaminaResetManager.SetUpPurchaseSmething(BuyThisThingWithUncutDice.ResetStaminaForThisHero, localplayer, SelectedLocalPlayerID, GameFont);

                        overlaymode = OverlayMode.ResetStamina;
                    }

                    // A true return from the purchase manager requests the fade-out, whether or
                    // not anything was bought.
                    bool exitstaminafullupoverlay = StaminaResetManager.UpdatePurchaseSomething(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, GameFont);

                    if (exitstaminafullupoverlay)
                    {
                        OverlayExiting = true;
                    }
                }

                // info screen for capture dice

                if ((overlaymode == OverlayMode.InfoAboutCaptureDiceSetUp || overlaymode == OverlayMode.InfoAboutCaptureDice))
                {
                    if (overlaymode == OverlayMode.InfoAboutCaptureDiceSetUp)
                    {
                        CreateScroll();

                        overlaymode = OverlayMode.InfoAboutCaptureDice;

                        // A new InfoOverlay is created per opening and set up with the font and
                        // the player.
                        infooverlay = new InfoOverlay();

                        infooverlay.SetUpOverLay(GameFont, localplayer);
                    }

                    // The info overlay closes through the normal fade when its update returns
                    // true.
                    bool exitinfooverlay = infooverlay.UpdateOverLay(DeltaTime, MultiTouchTapArray, localplayer);
                    if (exitinfooverlay)
                    {
                        OverlayExiting = true;
                    }
                }

                // buying capture dice

                if ((overlaymode == OverlayMode.BuyCaptureDiceSetUp || overlaymode == OverlayMode.BuyCaptureDice))
                {
                    if (overlaymode == OverlayMode.BuyCaptureDiceSetUp)
                    {
                        CreateScroll();

                        overlaymode = OverlayMode.BuyCaptureDice;

                        // A new capture dice purchase overlay is built per opening for the
                        // selected player slot.
                        buyCaptureDiceOverLay = new OverlayForBuyingCaptureDice();

                        buyCaptureDiceOverLay.setupBuyingCapturDice(localplayer, GameFont, SelectedLocalPlayerID);
                    }

                    bool exitbuycapturedice;
                    // Two separate results come back. The return value asks to close the overlay,
                    // while the out flag triggers the capture die credit below. Either can be true
                    // in a frame without the other.
                    bool exitbuycapturediceoverlay =
                        buyCaptureDiceOverLay.UpdateBuyingCaotureDice(
                            DeltaTime,
                            MultiTouchTapArray,
                            ReleaseTapArray,
                            localplayer,
                            GameFont,
                            out exitbuycapturedice);


                    if (exitbuycapturedice)
                    {
                        // The die goes to the hero or to the selected pet monster, depending on
                        // which one is being customised. The pet monster is found through
                        // CharacterSelect.SelectedPetMonsterControllerID in the selected hero's
                        // PetMonsters.
                        if (HeroSelectedForCustomizationRatherThanMonster)
                        {
                            localplayer.heroes[SelectedLocalPlayerID].battledata.CaptureDice++;
                        }
                        else
                        {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CaptureDice++;
                        }
                        // Raises the customization controller's static reset flag for the capture
                        // dice screen after the count has changed.
                        CustomizationController.ForceResetOfCaptureDiceScreen = true;

                        // When auto-save is on, the new count is saved straight away through
                        // SaveLoad.SaveScores, with 0 as its second argument.
                        if (g_autoSave)
                            SaveLoad.SaveScores(localplayer, 0);
                    }
                    if (exitbuycapturediceoverlay)
                    {
                        OverlayExiting = true;
                    }
                }

                // reset multi player stamina overlay!
                if ((overlaymode == OverlayMode.ResetMultiPlayerStaminaSetUp || overlaymode == OverlayMode.ResetMultiPlayerStamina))
                {
                    if (overlaymode == OverlayMode.ResetMultiPlayerStaminaSetUp)
                    {
                        CreateScroll();

                        StaminaResetManager = new PurchaseSomethingForUncutDiceManager();
                        StaminaResetManager.SetUpPurchaseSmething(BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero, localplayer, SelectedLocalPlayerID, GameFont);

                        overlaymode = OverlayMode.ResetMultiPlayerStamina;
                    }

                    bool exitstaminafullupoverlay = StaminaResetManager.UpdatePurchaseSomething(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, GameFont);

                    if (exitstaminafullupoverlay)
                    {
                        OverlayExiting = true;
                    }
                }

                // dice smashing overlay!

                if ((overlaymode == OverlayMode.DiceSmashingSetUp || overlaymode == OverlayMode.DiceSmashing))
                {
                    if (overlaymode == OverlayMode.DiceSmashingSetUp)
                    {
                        // Only the town-map entry starts a new scroll. Entries from the dice
                        // builder, inventory or capture dice builder keep the existing lerp
                        // manager and the current alpha.
                        if (DiceSmasher.CameFromTownMap)
                        {
                            // leave the map in the background if they came from the shop
                            this.CreateScroll();
                        }

                        overlaymode = OverlayMode.DiceSmashing;

                        // A new DiceSmasher is built per opening. The CameFrom flags, however, are
                        // static on DiceSmasher and survive across openings: they are read here
                        // and on exit, and cleared below only as they are used.
                        diceSmasher = new DiceSmasher();

                        diceSmasher.SetUpDiceSmasher(localplayer, GameFont, SelectedLocalPlayerID);
                    }

                    bool exitdicesmashingoverlay =
                        diceSmasher.UpdateDiceSmasher(
                            MultiTouchTapArray,
                          this.DeltaTime,
                          this.GameFont,
                          MultTouchTouchLocations,
                          localplayer);

                    // On exit the smasher routes back to whichever screen opened it. These checks
                    // run in order, and each can overwrite overlaymode, so the last matching flag
                    // wins. For example, with both CameFromInventory and
                    // CameFromCaptureDiceBuilder set, the mode ends as BuyCaptureDiceSetUp. If no
                    // flag is set, the exit is ignored and the smasher keeps updating.
                    if (exitdicesmashingoverlay && DiceSmasher.CameFromDiceBuilder)
                    {
                        if (!DiceSmasher.CameFromTownMap)
                        {
                            // The dice builder block sits further down this method, so
                            // DiceBuilder_SetUp is handled in this same frame. A dice builder
                            // entry that also came from the town map does not come back here; it
                            // falls through to the town-map exit below instead.
                            overlaymode = OverlayMode.DiceBuilder_SetUp;
                            DiceSmasher.CameFromDiceBuilder = false;
                        }
                    }
                    if (exitdicesmashingoverlay && DiceSmasher.CameFromInventory)
                    {
                        // CameFromInventory is not cleared here; the inventory viewer's set-up
                        // clears it. That block also sits further down, so the viewer opens in
                        // this same frame.
                        overlaymode = OverlayMode.InvetoryViewerSetUp;
                    }

                    if (exitdicesmashingoverlay && DiceSmasher.CameFromCaptureDiceBuilder)
                    {
                        // The capture dice block comes earlier in this method than this one, so
                        // its set-up runs on the next frame.
                        overlaymode = OverlayMode.BuyCaptureDiceSetUp;
                        DiceSmasher.CameFromCaptureDiceBuilder = false;
                    }

                    if (exitdicesmashingoverlay && DiceSmasher.CameFromTownMap)
                    {
                        DiceSmasher.CameFromTownMap = true;
                        // Returning to the town map is the only smasher exit that fades the
                        // overlay out. The other exits switch the mode directly, with no fade.
                        OverlayExiting = true;
                    }
                }

                // sign in has been activated

                if ((overlaymode == OverlayMode.SignInTypeSelection || overlaymode == OverlayMode.SignInTypeSelectionSetUp))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.SignInTypeSelectionSetUp)
                    {
                        CreateScroll();

                        overlaymode = OverlayMode.SignInTypeSelection;

                        // The sign-in centre is reached through the shared
                        // SignInController.mInstance, so set-up reuses one object instead of
                        // building a new one. Nothing in this block closes the sign-in overlay.
                        SignInController.mInstance.SetUpSignInCentre(GameFont, localplayer.heroes[SelectedLocalPlayerID], localplayer);
                    }

                    SignInController.mInstance.UpdateSignInCentre(DeltaTime, MultiTouchTapArray);
                }

                // option screen has been activated

                if ((overlaymode == OverlayMode.OptionScreenSelection || overlaymode == OverlayMode.OptionScreenSelectionSetUp))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.OptionScreenSelectionSetUp)
                    {
                        // The option screen gets only the scroll and the mode switch. No screen
                        // object is updated here, and DrawOverLays draws only the fade and
                        // background for this mode.
                        CreateScroll();

                        overlaymode = OverlayMode.OptionScreenSelection;
                    }
                }

                // dice shop has been activated!

                if ((overlaymode == OverlayMode.DiceShopSetUp || overlaymode == OverlayMode.DiceShop))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.DiceShopSetUp)
                    {
                        this.CreateScroll();

                        // The shop controller is reused rather than rebuilt. It is set up with the
                        // selected hero, the hero-or-monster choice, the player slot and the menu
                        // status bar.
                        Diceshopcontroller.SetUpDiceShop(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer, HeroSelectedForCustomizationRatherThanMonster, SelectedLocalPlayerID, menustatusbar);

                        overlaymode = OverlayMode.DiceShop;
                    }

                    // The dice shop's update returns nothing that is checked here, so leaving the
                    // shop does not go through this method's fade-out request.
                    Diceshopcontroller.UpdateDiceShop(DeltaTime, MultiTouchTapArray, this, HeroSelectedForCustomizationRatherThanMonster, SelectedLocalPlayerID, localplayer, GameFont);
                }

                // Autoscreen!

                if ((overlaymode == OverlayMode.AutoHintSetUp || overlaymode == OverlayMode.AutoHint))
                {
                    // check for build request

                    if (overlaymode == OverlayMode.AutoHintSetUp)
                    {
                        this.CreateScroll();

                        // A new auto hint screen is built per opening and set up with the player
                        // and the font.
                        autohintscreen = new PrilaTro.AutoHint.AutoHintHintScreen();

                        autohintscreen.SetUpAutoHintScreen(localplayer, GameFont);

                        overlaymode = OverlayMode.AutoHint;
                    }

                    // The auto hint update's result is not checked, so this block never requests a
                    // fade-out.
                    autohintscreen.UpdateAutoHintScreen(DeltaTime, MultiTouchTapArray, localplayer);
                }

                // dice builder!

                if ((overlaymode == OverlayMode.DiceBuilder_SetUp || overlaymode == OverlayMode.DiceBuilder))
                {
                    // The dice builder check starts an if/else chain. The inventory viewer,
                    // monster hunter, keyboard controls, weekly monster and fusion blocks below
                    // are checked only when the mode is not a dice builder mode.
                    if (overlaymode == OverlayMode.DiceBuilder_SetUp)
                    {
                        this.CreateScroll();

                        if (HeroSelectedForCustomizationRatherThanMonster)
                        {
                            // The builder is filled from the status of the dice slot chosen in the
                            // shop (DiceShopController.SelectedDiceSlotForPlansPurchase), the
                            // builder's dice type, and the owner's element type. The owner is the
                            // hero or the selected pet monster, according to
                            // HeroSelectedForCustomizationRatherThanMonster. The dicebuilder
                            // object itself is reused, not recreated.
                            dicebuilder.CreateNewDiceBuilder(
                                this.localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase],
                                DiceShopController.dicetypeforBuilderScreen, localplayer, localplayer.heroes[SelectedLocalPlayerID].battledata.ElementType);
                        }
                        else
                        {
                            dicebuilder.CreateNewDiceBuilder(this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase], DiceShopController.dicetypeforBuilderScreen, localplayer, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ElementType);
                        }

                        overlaymode = OverlayMode.DiceBuilder;
                    }

                    // The update needs the Dicopedia button from
                    // CharacterSelect.customizationController's DiceSwapButtons, so that
                    // controller must exist while the builder is open.
                    bool exitdicebuilder = dicebuilder.UpdateDiceBuilder(DeltaTime, MultiTouchTapArray, ReleaseTapArray, localplayer, CharacterSelect.customizationController.DiceSwapButtons.DicopediaButton, this, GameFont);

                    if (exitdicebuilder)
                    {
                        // Leaving the builder only triggers the menu tutorial check. This block
                        // neither sets OverlayExiting nor changes overlaymode.
                        this.CheckMenuTutorial();
                    }
                }
                else
                {
                    // inventory viewer!
                    if (overlaymode == OverlayMode.InvetoryViewerSetUp || overlaymode == OverlayMode.InventoryViewer)
                    {
                        if (overlaymode == OverlayMode.InvetoryViewerSetUp)
                        {
                            // Clears the flag the dice smasher used to route back here, so a later
                            // smasher exit is not sent to the inventory unless the flag is set
                            // again.
                            DiceSmasher.CameFromInventory = false;

                            this.CreateScroll();

                            inventoryviewer.SetUpInventoryViewer(localplayer);

                            overlaymode = OverlayMode.InventoryViewer;
                        }

                        // The inventory viewer also receives the release taps. No exit is checked
                        // in this block.
                        inventoryviewer.UpdateInventoryViewer(DeltaTime, MultiTouchTapArray, localplayer, ReleaseTapArray, GameFont);
                    }
                    else
                    {
                        // monster Hunter!
                        if (overlaymode == OverlayMode.MonsterHunterScreenSetUp || overlaymode == OverlayMode.MonsterHunterScreen)
                        {
                            if (overlaymode == OverlayMode.MonsterHunterScreenSetUp)
                            {
                                // SelectedLocalPlayerID is passed by ref, so the constructor may
                                // change which hero is selected before the rest of this method
                                // reads it.
                                monsterhunterscreenmanager = new PrilaTro.MonsterHunter.MonsterHunterScreenManager(localplayer, ref SelectedLocalPlayerID, GameFont);

                                overlaymode = OverlayMode.MonsterHunterScreen;
                                this.CreateScroll();
                            }

                            // The monster hunter update's result is not checked here, so this
                            // block never sets OverlayExiting.
                            monsterhunterscreenmanager.UpdateMonsterHunterScreen(DeltaTime, MultiTouchTapArray, GameFont, localplayer, MultTouchTouchLocations, SelectedLocalPlayerID);
                        }
                        else
                        {

                            // weebgl layout screen

                            if (overlaymode == OverlayMode.KeyboardControlsSetUp || overlaymode == OverlayMode.KeyboardControls)
                            {
                                if (overlaymode == OverlayMode.KeyboardControlsSetUp)
                                {
                                    // The keyboard controls layout is built fresh on each opening.
                                    keyboardcontrols = new PrilaTro.WebBuild.KeyboardControlsLayout(localplayer, GameFont);

                                    overlaymode = OverlayMode.KeyboardControls;
                                    this.CreateScroll();
                                }

                                // A true return closes the layout through the normal fade-out.
                                bool exitscreen = keyboardcontrols.UpdateWebControlDescription(DeltaTime, MultiTouchTapArray, localplayer);

                                if (exitscreen)
                                {
                                    OverlayExiting = true;
                                }
                            }
                            else
                            {
                                // weekly monster!

                                if (overlaymode == OverlayMode.WeeklyMonsterSetUp || overlaymode == OverlayMode.WeeklyMonster)
                                {
                                    if (overlaymode == OverlayMode.WeeklyMonsterSetUp)
                                    {
                                        // A new weekly monster manager is built per opening for
                                        // the selected player slot.
                                        weeklymonstermanager = new PrilaTro.WeeklyMonsters.WeeklyMonstersManager(localplayer, GameFont, SelectedLocalPlayerID);

                                        overlaymode = OverlayMode.WeeklyMonster;
                                        this.CreateScroll();
                                    }

                                    // The weekly monster update also receives the touch locations.
                                    // A true return starts the fade-out.
                                    bool exitweeklymonstermanager = weeklymonstermanager.UpdateWeeklyMonsterManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, MultTouchTouchLocations, SelectedLocalPlayerID);

                                    if (exitweeklymonstermanager)
                                    {
                                        OverlayExiting = true;
                                    }
                                }
                                else
                                {
                                    if (overlaymode == OverlayMode.Fusion || overlaymode == OverlayMode.FusionSetUp)
                                    {
                                        if (overlaymode == OverlayMode.FusionSetUp)
                                        {
                                            // A new fusion manager is created and set up for the
                                            // selected hero each time the fusion view opens.
                                            fusionmanager = new MonsterPediaFusionManager();
                                            fusionmanager.SetUpForNewView(localplayer, localplayer.heroes[SelectedLocalPlayerID], GameFont);
                                            CreateScroll();
                                            overlaymode = OverlayMode.Fusion;
                                        }

                                        // The fusion update receives this Game1 instance, and its
                                        // true return leads to one of the two exits below.
                                        bool ExitFusionManager = fusionmanager.UpdateFusionManager(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, this, GameFont);

                                        if (ExitFusionManager)
                                        {
                                            // When the view was entered through the town map
                                            // shortcut, closing it also resets overworld state.
                                            // The shortcut flag is cleared first, so this path
                                            // runs once per shortcut entry.
                                            if (ForcedStateCameFromTownMapShortCut)
                                            {
                                                ForcedStateCameFromTownMapShortCut = false;

                                                // Both this game's CancelNextTapRelease and the
                                                // overworld's CancelReleaseTaps are set on this
                                                // path.
                                                CancelNextTapRelease = true;

                                                // the number of dice drops might have changed!
                                                PrilaTro.Overworld.OverworldManager.CancelReleaseTaps = true;

                                                PrilaTro.Overworld.OverworldManager.ForceResetHintData = true;

                                                cancelthetaps = false; // because we are forcing the state change here with an overlay exit (totally weird I know!)

                                                OverlayExiting = true;


                                                // drop the level bar back to there if the player cancels...                                                
                                                CharacterSelect.characterlevelbar.LerpOffScreen();
                                            }
                                            else
                                            {
                                                // Any other fusion exit simply fades out, with no
                                                // overworld flags touched.
                                                OverlayExiting = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs only after every overlay update above has read this frame's input. It is
                // skipped when an overlay opted out through cancelthetaps, during the
                // Menu_DiceSmasher6_Summary tutorial step, and in the frame where the fade-out
                // finished and the mode went back to None.
                if (cancelthetaps && tutorialmode != ActiveTutorialMode.Menu_DiceSmasher6_Summary && overlaymode != OverlayMode.None)
                {
                    EmaptyAllInput_CancelDrags();
                }
            }
        }

        /// <summary>
        /// Starts the slide animation for a newly opened overlay. A new Lerp_OffsetManager replaces
        /// the previous one and is given an offset of one reference screen height in negative Y,
        /// with a lerp speed of 3. UpdateOverlays advances it every frame.
        /// </summary>
        void CreateScroll()
        {
            lerpmanager = new Lerp_OffsetManager();
            lerpmanager.LerpOnScreenToTargetPointZero(new Microsoft.Xna.Framework.Vector2(0, -Game1.ReferenceScreenRes.Y));

            lerpmanager.SetLerpSpeed(3);
        }

        /// <summary>
        /// Draws the active overlay: the fade, then the tinted scrolling background, then the
        /// screen for the running mode. SetUp modes have no branch here, so if this ran before
        /// UpdateOverlays had converted a SetUp mode, only the background would show.
        /// </summary>
        public void DrawOverLays()
        {
            if (overlaymode != OverlayMode.None)
            {
                // The fade is drawn only once some overlay has called CreateScroll. Its strength
                // follows OverLayAlpha, so it fades in and out with the overlay.
                if (lerpmanager != null)
                {
                    ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, OverLayAlpha, new Vector2(0));
                }

                // The menu background is drawn at the same alpha, tinted a dark grey of 0.2 on
                // each colour channel.
                scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatchtoplayer, SpriteSheet, true, OverLayAlpha, new Color(0.2f, 0.2f, 0.2f));


                // autoscreen hints

                if (overlaymode == OverlayMode.AutoHint)
                {
                    // The auto hint screen is checked on its own, outside the else-if chain below.
                    // No mode in that chain is AutoHint, so only one screen is drawn per frame.
                    autohintscreen.DrawAutoHintScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0), HUDSheet);
                }


                if (overlaymode == OverlayMode.DiceBuilder)
                {
                    // Only one branch of this chain draws per frame. The two stamina modes share
                    // one manager, and the two error modes share one controller.
                    dicebuilder.DrawDiceBuilder(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
                }
                else
                    if (overlaymode == OverlayMode.InfoAboutCaptureDice)
                    {
                        infooverlay.DrawOverlay(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
                    }
                    else
                        if (overlaymode == OverlayMode.BuyPremiumMonsterSlot)
                        {
                            Buying_PremiumMonsterSlot.DrawPremiumMonsterSlotBuy(pointspritebatchtoplayer, SpriteSheet, GameFont);
                        }
                        else
                            if (overlaymode == OverlayMode.BuildingInterior)
                            {
                                shopinteriormanager.DrawInteriorManager(SpriteSheet, pointspritebatchtoplayer, DungeonTiles, HUDSheet, GameFont, localplayer, SelectedLocalPlayerID, blendbatch);
                            }
                            else
                                if (overlaymode == OverlayMode.CloudSaveReminder)
                                {
                                    cloudSaveReminerScreen.DrawCLoudSaveReminderScreen(pointspritebatchtoplayer, DungeonTiles, SpriteSheet, GameFont, HUDSheet);
                                }
                                else
                                    if (overlaymode == OverlayMode.BuyCaptureDice)
                                    {
                                        buyCaptureDiceOverLay.DrawBuyingCaptureDice(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
                                    }
                                    else
                                        if (overlaymode == OverlayMode.ResetStamina || overlaymode == OverlayMode.ResetMultiPlayerStamina)
                                        {
                                            StaminaResetManager.DrawPuchaseSomethingWIthDice(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, localplayer);
                                        }
                                        else
                                            if (overlaymode == OverlayMode.HuntingGroundsIntro)
                                            {

                                                huntinggroundsintro.DrawHuntingGroundsIntro(pointspritebatchtoplayer, DungeonTiles, SpriteSheet, HUDSheet, GameFont);

                                            }
                                            else
                                                if (overlaymode == OverlayMode.Error_LoadFailed_DataRetrieved)
                                                {
                                                    // Load-failed and internet-error screens both draw
                                                    // through the same errorscreencontroller.
                                                    errorscreencontroller.DrawErrorSCreen(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
                                                }
                                                else
                                                    if (overlaymode == OverlayMode.InernetError_TryAgain)
                                                    {
                                                        errorscreencontroller.DrawErrorSCreen(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
                                                    }
                                                    else
                                                        if (overlaymode == OverlayMode.SignInTypeSelection)
                                                        {
                                                            SignInController.mInstance.DrawSignInCentre(GameFont, pointspritebatchtoplayer, HUDSheet, SpriteSheet, new Vector2(1, 1));
                                                        }
                                                        else
                                                            if (overlaymode == OverlayMode.DiceShop)
                                                            {
                                                                // The shop draw uses the same menu status bar that
                                                                // was handed to the shop at set-up.
                                                                Diceshopcontroller.DrawDiceShop(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, menustatusbar, localplayer, SelectedLocalPlayerID, DungeonTiles);
                                                            }
                                                            else
                                                                if (overlaymode == OverlayMode.InventoryViewer)
                                                            {
                                                                inventoryviewer.DrawInventoryViewer(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, HUDSheet);
                                                            }
                                                                else
                                                                    if (overlaymode == OverlayMode.DiceSmashing)
                                                                    {
                                                                        diceSmasher.DrawDiceSmasher(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, DungeonTiles, localplayer);
                                                                    }
                                                                    else
                                                                        if (overlaymode == OverlayMode.MonsterHunterScreen)
                                                                        {
                                                                            monsterhunterscreenmanager.DrawMonsterHunterScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, DungeonTiles, localplayer, SelectedLocalPlayerID);
                                                                        }
                                                                        else
                                                                            if (overlaymode == OverlayMode.KeyboardControls)
                                                                            {
                                                                                keyboardcontrols.DrawWebControlDescription(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
                                                                            }
                                                                            else
                                                                                if (overlaymode == OverlayMode.WeeklyMonster)
                                                                                {
                                                                                    weeklymonstermanager.DrawWeeklyMonsterManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, localplayer, SelectedLocalPlayerID, DungeonTiles);
                                                                                }
                                                                                else
                                                                                    if (overlaymode == OverlayMode.Fusion)
                                                                                    {
                                                                                        // Fusion is the only screen here that receives
                                                                                        // DeltaTime in its draw call.
                                                                                        fusionmanager.DrawFusionManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, localplayer.heroes[SelectedLocalPlayerID], DeltaTime);
                                                                                    }
            }
        }

        /// <summary>
        /// Prepares the results screen after a level ends. It sets the background look, decides
        /// whether the level failed, updates lifetime statistics, folds this round's temporary hero
        /// statistics into the totals, and hands everything to resultsScreenObject.
        /// </summary>
        public void SetUpResults()
        {
            scrollingbackgroundformenu.SetAlpha(false, 0.5f, 0.4f, 0.4f);
            scrollingbackgroundformenu.SetColours(false, 0.5f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f);


            // When coming from the chance screen, the whole win/loss and statistics section is
            // skipped. LevelFailed then keeps whatever value it already had, and that value is
            // passed to the results screen.
            if (!FromChanceScreen)
            {
                // The level counts as failed when the selected hero's Health is below 1, for
                // example 0 or negative.
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.Health < 1 && !FromChanceScreen)
                {
                    LevelFailed = true;

                    localplayer.Stat_TimesDied++;
                }
                else
                {
                    LevelFailed = false;

                    // Only a normal dungeon win unlocks levels, gives party XP and applies shop
                    // purchases waiting for transfer. A PVP win gives XP only, and a daily dungeon
                    // win gives none of these here.
                    if (!FromChanceScreen && !DailyDungeon.DailyDungeonActive && !PVP_Active)
                    {
                        LevelUnlockingCalculator.CheckUnlockedLevels(localplayer, Game1.ActiveLevel);
                        localplayer.heroes[SelectedLocalPlayerID].AddXPToPartyForFinishingADungeon(localplayer);
                        Shop_PurchasedItemsWaitingForTransfer.ApplyItemEffects(localplayer.heroes[SelectedLocalPlayerID]);
                    }
                    else if (PVP_Active)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].AddXPToPartyForFinishingADungeon(localplayer);

                    }
                }

                // update any pvp boards after each round.
                if (PVP_Active)
                {
                    // PVP rounds first record the enemy among the saved PVP enemies, then count
                    // the game as played and as won or lost.
                    PVPStructManager.AddEntryToSavedPVPEnemies();

                    Player.Stat_AllTime_MultiplayerGamesPlayed++;

                    if (!LevelFailed)
                    {
                        Player.Stat_AllTime_MultiplayerGamesWon++;
                    }
                    else
                    {
                        Player.Stat_AllTime_MultiplayerGamesLost++;
                    }
                }
                else
                {
                    Player.Stat_AllTime_SinglePlayerGamesPlayed++;

                    // A risky tower run counts as a single-player game played and as a tower
                    // battle completed, but never adds to single-player wins or losses.
                    if (RiskyTowerActive)
                    {
                        Player.Stat_NumberofTimesTowerBattleCompleted++;
                    }
                    else
                    {
                        // only track single play games for things like friends, stats. etc (anything else wouldn't be accurate)
                        if (!LevelFailed)
                        {
                            Player.Stat_AllTime_SinglePlayerGamesWon++;
                        }
                        else
                        {
                            Player.Stat_AllTime_SinglePlayerGamesLost++;
                        }
                    }
                }
            }

            // These per-round totals are added whether or not the player came from the chance
            // screen. The temporary counters are read here but not reset.
            localplayer.heroes[SelectedLocalPlayerID].Stat_RollingRoundsCompleted += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_RollingRoundsCompleted_ThisRound;
            localplayer.heroes[SelectedLocalPlayerID].Stat_DiceRolled += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_DiceRolledThisRound;
            localplayer.heroes[SelectedLocalPlayerID].Stat_TotalATtackPointsRolled += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_TotalATtackPointsRolled_ThisRound;
            localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesKilled += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_EnemiesKilledThisRound;
            // Captures, the player-wide kills and the dice rolled come from Game1's own round
            // counters rather than the hero's temporary ones.
            localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured += EnemiesCapturedThisRound;
            localplayer.Stat_TotalEnemiesKilled += EnemiesKilledThisRound;
            localplayer.Stat_TotalDiceRolled += DiceRolledThisRound;

            // Runs after the totals are updated and before the results screen is set up, so the
            // set-up sees recomputed stats.
            localplayer.heroes[SelectedLocalPlayerID].CalculateStats();

            // SplashMngr and CharacterSheet are passed by ref, so the results screen set-up can
            // replace them.
            resultsScreenObject.SetUpResultsScreenObject(
                localplayer.heroes[SelectedLocalPlayerID].herotype,
                LevelFailed,
                ref SplashMngr,
                ref CharacterSheet,
                Rnd, localplayer.heroes[SelectedLocalPlayerID],
                partyportraits, localplayer);

            // Restarts the results timer only after the results screen has been set up.
            ResultsTimer = 0;
        }
		#endregion

	}
}
