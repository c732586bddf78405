/*
 * Shows a popup that spends uncut dice on one of several premium purchases and, when the player
 * has too few dice, sends them to the IAP overlay and then rebuilds itself. The purchase kind is
 * chosen by static flags set through the Enable methods before SetUpInGamePremiumPurchase, which
 * reads them to set the cost, the OK button's look and the text. Each frame, the update advances a
 * float slide lerp and a fade lerp, polls the cancel and OK buttons, and spends dice through
 * UseDice. Once the exit slide reaches the off-screen position, it calls Exit to close the popup
 * or open the store. Drawing offsets everything by the same slide value.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PrilaTro {
	internal class InGamePremiumPurchase {
		internal static GameRoundState previousgamestate;
		internal static bool PremiumPopUpActive;
		/// <summary>
		/// Each Enable method clears all these flags through SetAllFalse before setting its own, so
		/// one purchase kind is selected per setup. DrawEvenText only changes the spacing of the
		/// body lines.
		/// </summary>
		static bool BuyingMonsterCatcher, BuyingArcadeCoins, BuyingRewardMonsterSlot, BuyingQuestCycle, BuyingCostume, BuyingCryoFreezeDuringLevel, FreezingMonsterInCryoInBuilding, DrawEvenText;
		LerpHandler_Float lerper, alphalerper;
		FramedButton[] framedbuttons;
		/// <summary>
		/// Vertical offset at which the popup is fully off screen above; the exit completes only
		/// when the slide lerp's value equals it.
		/// </summary>
		readonly float OffSCreenLoc = -768f;
		string HeadingString = string.Empty, BodyString = string.Empty, BodyString2 = string.Empty, BodyString3 = string.Empty, BodyString4 = string.Empty;
		UncutDice uncutdice;
		/// <summary>
		/// Marks that the IAP overlay has already been opened for the current trip to the store, so
		/// Exit opens it once and afterwards rebuilds the popup.
		/// </summary>
		bool IAPStarted;
		int DiceCost;
		/// <summary>
		/// Exiting blocks further button handling once a slide-out has begun. ExitingToIAP makes
		/// Exit go to the store instead of closing.
		/// </summary>
		bool Exiting, ExitingToIAP;
		internal static void EnableBuyMonsterCatcher() { SetAllFalse(); BuyingMonsterCatcher = true; }
		internal static void EnableBuyingRewardMonsterSlots() { SetAllFalse(); BuyingRewardMonsterSlot = true; }
		internal static void EnableBuyingSetQuest() { SetAllFalse(); BuyingQuestCycle = true; }
		internal static void EnableBuyCostume() { SetAllFalse(); BuyingCostume = true; }
		internal static void EnableBuyingCryoInBuilding() { SetAllFalse(); FreezingMonsterInCryoInBuilding = true; }
		internal static void EnableBuyCryoreezeInGame() { SetAllFalse(); BuyingCryoFreezeDuringLevel = true; DrawEvenText = true; }
		static void SetAllFalse() { BuyingMonsterCatcher = BuyingArcadeCoins = BuyingRewardMonsterSlot = BuyingQuestCycle = BuyingCostume = FreezingMonsterInCryoInBuilding = BuyingCryoFreezeDuringLevel = DrawEvenText = false; }
		public void SetUpInGamePremiumPurchase(Player localplayer, int SelectedLocalPlayer) {
			Exiting = false;
			// Defaults to 1, which is the cost for quest cycling and the monster catcher; the
			// branches below are checked in flag order.
			DiceCost = 1;
			if (BuyingQuestCycle) DiceCost = 1;
			else if (BuyingRewardMonsterSlot) DiceCost = GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(localplayer.heroes[SelectedLocalPlayer].PremiumMonsterSlotsPurchased);
			else if (BuyingCostume) DiceCost = GameBalanceStats.CostumeCost;
			else if (FreezingMonsterInCryoInBuilding) DiceCost = GameBalanceStats.CryoFreezeCostInCryo;
			else if (BuyingCryoFreezeDuringLevel) DiceCost = GameBalanceStats.CryoFreezeCostInGame;
			framedbuttons = new FramedButton[2];
			framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 510f), false, 0, 1f, false, 0, false, false, false, false, localplayer);
			framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 510f), false, 0, 1f, false, 0, false, false, false, false, localplayer);
			for (int b = 0; b < framedbuttons.Length; b++) { framedbuttons[b].scale = 4.2f; framedbuttons[b].DrawRect.Width = 60; }

			
			framedbuttons[0].SetButtonText(false, AllGameText.Button_Cancel, string.Empty);
			// The shortage check comes first. With too few dice, every purchase kind shows the
			// error-styled get-more button, and pressing it leads to GetMoreDice rather than
			// UseDice.
			if (Player.UncutDiceCount < DiceCost) { framedbuttons[1].SetToError(); framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, AllGameText.PremiumPurchase_Get, AllGameText.PremiumPurchase_More); }
			else if (BuyingQuestCycle) { framedbuttons[1].SetToGreen(); framedbuttons[1].FlashingText = true; framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, TransitionalText.BuyCycleQuestS, TransitionalText.BuyCycleQuestS2); }
			else if (BuyingMonsterCatcher) { framedbuttons[1].SetToGreen(); framedbuttons[1].FlashingText = true; framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, AllGameText.PremiumPurchase_Activate, AllGameText.PremiumPurchase_Catcher); }
			else if (BuyingRewardMonsterSlot) { framedbuttons[1].SetToGreen(); framedbuttons[1].FlashingText = true; framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, AllGameText.PremiumPurchase_Get, AllGameText.PremiumPurchase_Storage); }
			else if (BuyingCostume) { framedbuttons[1].SetToGreen(); framedbuttons[1].FlashingText = true; framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, AllGameText.PremiumPurchase_Get, TransitionalText.Costume); }
			else if (FreezingMonsterInCryoInBuilding) { framedbuttons[1].SetToGreen(); framedbuttons[1].FlashingText = true; framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, TransitionalText.Freeze, AllGameText.FirstTimeBuyer_Monster); }
			else if (BuyingCryoFreezeDuringLevel) { framedbuttons[1].SetToGreen(); framedbuttons[1].FlashingText = true; framedbuttons[1].enabled = true; framedbuttons[1].SetButtonText(true, TransitionalText.spend, TransitionalText.dice); framedbuttons[1].SetToError(); framedbuttons[1].enabled = true; }



			PremiumPopUpActive = true;
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0f, OffSCreenLoc, 2f);
			// On a return from the store, ExitingToIAP is still true and the existing fade lerp is
			// kept, because GetMoreDice skipped the alpha reset and the background stays dimmed.
			// Otherwise a new fade lerp is built with 0.7 and 0.
			if (!ExitingToIAP || alphalerper == null) { alphalerper = new LerpHandler_Float(); alphalerper.SetLerp(true, 0.7f, 0f, 2f); }
			// Cleared only after the fade check above has read it.
			ExitingToIAP = false;
			uncutdice = new UncutDice();
			uncutdice.SetUpUncutDice();
			// The dice icon's scale follows the screen ratio reduction; at a multiplier of 1 it is
			// 4.
			uncutdice.scale = 4f * Game1.ScreenRationReductionMultiplier.Y;
			uncutdice.vLocation = new Vector2(512f, 190f);




			// Text follows the same flag priority as the cost. The reward-slot heading embeds the
			// computed DiceCost; a cost of 3, for example, appears between the heading's two text
			// pieces.
			if (BuyingQuestCycle) { HeadingString = TransitionalText.BuyCycleQuest; BodyString = TransitionalText.BuyCycleQuest1; BodyString2 = TransitionalText.BuyCycleQuest2; BodyString3 = TransitionalText.BuyCycleQuest3; BodyString4 = TransitionalText.BuyCycleQuest4; }
			else if (BuyingMonsterCatcher) { HeadingString = AllGameText.PremiumPurchase_BuyMonsterCatcher1; BodyString = AllGameText.PremiumPurchase_BuyMonsterCatcher2; BodyString2 = AllGameText.PremiumPurchase_BuyMonsterCatcher3; BodyString3 = AllGameText.PremiumPurchase_BuyMonsterCatcher4; BodyString4 = AllGameText.PremiumPurchase_BuyMonsterCatcher5; }
			else if (BuyingRewardMonsterSlot) { HeadingString = AllGameText.PremiumPurchase_BuyRewardMonsterSlot1 + DiceCost + AllGameText.PremiumPurchase_BuyRewardMonsterSlot2; BodyString = AllGameText.PremiumPurchase_BuyRewardMonsterSlot3; BodyString2 = AllGameText.PremiumPurchase_BuyRewardMonsterSlot4; BodyString3 = AllGameText.PremiumPurchase_BuyRewardMonsterSlot5; BodyString4 = AllGameText.PremiumPurchase_BuyRewardMonsterSlot6; }
			else if (BuyingCostume) { HeadingString = TransitionalText.PremiumUnlockCostume01; BodyString = TransitionalText.PremiumUnlockCostume02 + GameBalanceStats.CostumeCost; BodyString2 = TransitionalText.PremiumUnlockCostume03; BodyString3 = TransitionalText.PremiumUnlockCostume04; }
			else if (FreezingMonsterInCryoInBuilding) { HeadingString = TransitionalText.PremiumCryoFreeze; BodyString = TransitionalText.PremiumCryoFreeze01 + GameBalanceStats.CryoFreezeCostInCryo; BodyString2 = TransitionalText.PremiumUnlockCostume03; BodyString3 = TransitionalText.PremiumCryoFreeze02; BodyString4 = TransitionalText.PremiumCryoFreeze03; }
			else if (BuyingCryoFreezeDuringLevel) { HeadingString = TransitionalText.PremiumCryoFreezeInGame; BodyString = TransitionalText.PremiumCryoFreezeInGame01 + GameBalanceStats.CryoFreezeCostInGame + " " + AllGameText.UncutDice; BodyString2 = TransitionalText.PremiumCryoFreezeInGame02; BodyString3 = TransitionalText.PremiumCryoFreezeInGame03; BodyString4 = TransitionalText.PremiumCryoFreezeInGame04; }


		}
		/// <summary>
		/// Returns true only on the frame an OK press found enough dice and passed to UseDice.
		/// BlockPurchase stops the OK button from being polled, so only cancel or back can act.
		/// </summary>
		public bool UpdateInGamePremiumPurchase(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID, bool BlockPurchase = false) {
			bool PurchaseComplete = false;
			
			alphalerper.UpdateLerpHandler(DeltaTime);
			lerper.UpdateLerpHandler(DeltaTime);
			uncutdice.UpdateUncutDice(DeltaTime);



			bool clicked = false;
			for (int a = 0; a < framedbuttons.Length; a++) {
				if (!clicked) {
					if (a == 1 && BlockPurchase) {
						// do nothing
					} else { 
						clicked = framedbuttons[a].UpdateButton(MultiTouchTapArray, DeltaTime);
					}

					// Back is checked only while polling cancel, and it replaces cancel's tap
					// result with whether that button may take a back press.
					if (localplayer.playerinput.BackbuttonPressed && a == 0) { clicked = TestButton.canPressBackButton(framedbuttons[0]); }

					// Presses are ignored once a slide-out has begun, so a second tap cannot spend
					// dice again.
					if (clicked && !Exiting) { 
						localplayer.playerinput.BackbuttonPressed = false;
						if (a == 0) { BeginExit(false); Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_MicroCancel); }
						// PurchaseComplete is set whenever the count covers the cost, even when
						// UseDice's branch then spends nothing, as happens when the catcher is
						// already active.
						if (a == 1 && Player.UncutDiceCount >= DiceCost) {
							UseDice(localplayer);
							PurchaseComplete = true;
						} else if (a == 1 && Player.UncutDiceCount < DiceCost) { GetMoreDice(); Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_MicroConfirm); }

					}
				}
			}
			// Exit runs on every frame after the slide has reached exactly OffSCreenLoc; the store
			// path relies on this to poll the IAP overlay's state.
			if (Exiting && lerper.Value == OffSCreenLoc) { Exit(localplayer, GameFont, SelectedLocalPlayerID); }


			return PurchaseComplete;
		}
		/// <summary>
		/// Called repeatedly while the popup is off screen. On the store path, the first call opens
		/// the IAP overlay. Once that overlay is inactive again after being opened, setup re-runs,
		/// which recomputes the cost and the OK button from the new dice count and slides the popup
		/// back in. The reward-slot and in-level cryo paths close without restoring
		/// previousgamestate; the rest restore it.
		/// </summary>
		void Exit(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID) {
			if (ExitingToIAP) {
				if (!IAP_OverLayController.IAPViewerActive && !IAPStarted) {
					IAPStarted = true;
					Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
				} else if (!IAP_OverLayController.IAPViewerActive && IAPStarted) {
					SetUpInGamePremiumPurchase(localplayer, SelectedLocalPlayerID);
				}
			} else if (BuyingRewardMonsterSlot) { 
				PremiumPopUpActive = false; 
				OverlayForBuyingMonsterSlotInDiceCustomizationScreen.ForceReturnFromIAP = true; 
			} else if (BuyingCryoFreezeDuringLevel) { 
				PremiumPopUpActive = false; 
			} else { PremiumPopUpActive = false; Game1.gameroundstate = previousgamestate; }




		}
		/// <summary>
		/// Each branch spends through UncutDice.AttemptToUseUncutDice. Only on success does it play
		/// the confirm sound, apply the purchase, start the exit and log a metrics transaction; on
		/// failure the popup stays open.
		/// </summary>
		void UseDice(Player localplayer) {
			if (BuyingQuestCycle) {
				if (UncutDice.AttemptToUseUncutDice(DiceCost)) {
					Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_Confirm);
					PrilaTro.Quests.QuestDetail_Manager.CycleQuest = true;
					BeginExit(false);
					Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_cyclequest, LootType.UncutDice, DiceCost, localplayer);
				}
			} else if (BuyingMonsterCatcher) {
				// Skips the spend when the catcher is already active.
				if (!Player.ShopItems_MonsterCatcherActive) { 
					if (UncutDice.AttemptToUseUncutDice(DiceCost)) {
						Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_Confirm);
						Player.ShopItems_MonsterCatcherActive = true;
						BeginExit(false);
						ShopController.shopinventorystatus.UpgradeLockedCatcher_to_LiveCatcher();
						Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spendhardcurrency_for_monstercatcher, LootType.UncutDice, DiceCost, localplayer);
					}
				}
			} else if (BuyingRewardMonsterSlot) {
				if (!Exiting) {
					if (UncutDice.AttemptToUseUncutDice(DiceCost)) {
						Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_Confirm);
						OverlayForBuyingMonsterSlotInDiceCustomizationScreen.PlayerPurchasedMonsterSlot = true;
						BeginExit(false);
						Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_premiummonsterslot, LootType.UncutDice, DiceCost, localplayer);
					}
					}
			} else if (BuyingCostume) {
				if (!Exiting) {
					if (UncutDice.AttemptToUseUncutDice(DiceCost)) {
						Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_Confirm);
						OverlayForBuyingMonsterSlotInDiceCustomizationScreen.PlayerPurchasedMonsterSlot = true;
						BeginExit(false);
						Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_premiummonsterslot, LootType.UncutDice, DiceCost, localplayer);
					}
				}
			} else if (FreezingMonsterInCryoInBuilding) {
				if (!Exiting) {
					if (UncutDice.AttemptToUseUncutDice(DiceCost)) {
						Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_Confirm);
						BeginExit(false);
						Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.FreezeMonsterInCryoRoom, LootType.UncutDice, DiceCost, localplayer);
					}
				}
			} else if (BuyingCryoFreezeDuringLevel) {
				if (!Exiting) {
					if (UncutDice.AttemptToUseUncutDice(DiceCost)) {
						Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_Confirm);
						BeginExit(false);
						Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.FreezeMonsterInCryoRoom, LootType.UncutDice, DiceCost, localplayer);
					}
				}

			}
		}
		/// <summary>
		/// BeginExit clears ExitingToIAP, so the flag must be set after that call. Skipping the
		/// alpha reset keeps the background fade during the trip to the store.
		/// </summary>
		void GetMoreDice() {
			IAPStarted = false; BeginExit(true); ExitingToIAP = true;
		}
		/// <summary>
		/// Slides from 0 toward OffSCreenLoc over time; Update calls Exit once the value reaches
		/// OffSCreenLoc.
		/// </summary>
		void BeginExit(bool SkipAlphaReset) { Exiting = true; ExitingToIAP = false; if (!SkipAlphaReset) { alphalerper.SetLerp(false, 0f, 0f, 1f); } lerper.SetLerp(false, OffSCreenLoc, 0f, 3f); }
		public void DrawInGamePremiumPurchase(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont) {

			ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, alphalerper.Value);
			Vector2 AditionalOffsetForTransition = new Vector2(0f, lerper.Value);
			TextFunctions.DrawJustifiedText(HeadingString, 5f, new Vector2(512f, 80f) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);
			uncutdice.DrawUncutDice(pointspritebatchtoplayer, AditionalOffsetForTransition, SpriteSheet, false);
			// Every body line is raised by 70, which puts BodyString at y 300 and BodyString4 at y
			// 410. With DrawEvenText the middle lines sit at about 336.7 and 373.3, evenly 36.7
			// apart; otherwise they sit at 330 and 380.
			float BodyOffsetDelta = -70f;
			TextFunctions.DrawJustifiedText(BodyString, 3f, new Vector2(512f, 370f + BodyOffsetDelta) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);
			if (DrawEvenText) {
				TextFunctions.DrawJustifiedText(BodyString2, 3f, new Vector2(512f, 406.66f + BodyOffsetDelta) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);
				TextFunctions.DrawJustifiedText(BodyString3, 3f, new Vector2(512f, 443.333f + BodyOffsetDelta) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);
			} else {
				TextFunctions.DrawJustifiedText(BodyString2, 3f, new Vector2(512f, 400f + BodyOffsetDelta) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);
				TextFunctions.DrawJustifiedText(BodyString3, 3f, new Vector2(512f, 450f + BodyOffsetDelta) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);
			}
				
			TextFunctions.DrawJustifiedText(BodyString4, 3f, new Vector2(512f, 480f + BodyOffsetDelta) + AditionalOffsetForTransition, Color.White, 1f, GameFont, pointspritebatchtoplayer, false, true);



			for (int a = 0; a < framedbuttons.Length; a++) { framedbuttons[a].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, AditionalOffsetForTransition); }


		}
	}
}
