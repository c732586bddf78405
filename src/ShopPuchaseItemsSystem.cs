/*
 * Runs the shop's item-purchase screen: a row of icon buttons that slides sideways with
 * HorizontalOffset, whose value is added to every drawn and tapped x position.
 * SetUpShopInventoryScreen builds the buttons and the badge box, so it must run before
 * UpdateShopSystem or DrawShopSystem, since the constructor leaves ShopButtons and
 * LevelUpTextPopOut unset. A tap on a button that is not Equipped hands the item type to
 * PurchaseInformation and the shopkeeper, sets MakingPurchase and starts a slide. Once
 * PurchaseInformation reports it is finished, the buttons are rebuilt from the Player's current
 * shop state and a new slide starts.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
	class ShopPuchaseItemsSystem
	{
		/// <summary>
		/// When true, UpdateShopSystem ignores button taps and DrawShopSystem skips the headings,
		/// buttons and badges, but the inventory list and purchase panel are still drawn.
		/// </summary>
		public bool MainShopNOTActiveDuetoSpaTutorial;
		private GameObject LevelUpTextPopOut;
		private Shop_ItemIconButton[] ShopButtons;
		/// <summary>
		/// Horizontal shift applied to the buttons, headings, badges and inventory list; the -900,
		/// 900 and -1024 comparisons in UpdateShopSystem read where this slide currently is.
		/// </summary>
		private LerpHandler_Float HorizontalOffset;
		private PurchaseInformation purchaseinfo;

		/// <summary>
		/// Set by the tap that starts a purchase and cleared only when SetUpShopInventoryScreen
		/// runs again; while set, no button taps are checked.
		/// </summary>
		public bool MakingPurchase;

		public ShopPuchaseItemsSystem() // Contructor, type stuff here
		{
			MainShopNOTActiveDuetoSpaTutorial = false;
			HorizontalOffset = new LerpHandler_Float();
			HorizontalOffset.SetLerp(true, 0, 1024, 2.5f);
			MakingPurchase = false;


			purchaseinfo = new PurchaseInformation();
		}

		/// <summary>
		/// Sets the up shop inventory screen.
		/// </summary>
		public void SetUpShopInventoryScreen()
		{
			LevelUpTextPopOut = new GameObject();
			LevelUpTextPopOut.DrawRect = Game1.WhitePixelRect;
			LevelUpTextPopOut.DrawOrigin = new Vector2(1, 0);

			// Reset here because this method also closes a purchase; UpdateShopSystem replaces
			// this lerp straight after calling it.
			HorizontalOffset.SetLerp(true, 0, 1024, 2.5f);
			MakingPurchase = false;
			ShopButtons = new Shop_ItemIconButton[7];
			ShopButtons[0] = new Shop_ItemIconButton();
			// The XP boost slot shows one tier: level 0 or below gives Small, 1 gives Medium, 2 or
			// more gives Large, and SetStatus marks Large as Equipped only from level 3.
			ShopButtonType XPBoost = ShopButtonType.XPBoostSmall;
			if (Player.ShopItems_CurrentXPMultiplierItemLevel == 1)
			{
				XPBoost = ShopButtonType.XPBoostMedium;

			}
			else
			{
				if (Player.ShopItems_CurrentXPMultiplierItemLevel >= 2)
				{
					XPBoost = ShopButtonType.XPBoostLarge;
				}
			}
			// Per-mission items sit at x 85 to 385 in steps of 100; the permanent upgrades start
			// at 547, under the second heading.
			ShopButtons[0].SetUpShopIconButton(XPBoost, new Vector2(85, 580));
			
			ShopButtons[1] = new Shop_ItemIconButton();
			ShopButtons[1].SetUpShopIconButton(ShopButtonType.MonsterCatcher, new Vector2(185, 580));
			ShopButtons[2] = new Shop_ItemIconButton();
			ShopButtons[2].SetUpShopIconButton(ShopButtonType.XPFocus, new Vector2(285, 580));
			ShopButtons[3] = new Shop_ItemIconButton();
			ShopButtons[3].SetUpShopIconButton(ShopButtonType.XPShield, new Vector2(385, 580));
			ShopButtons[4] = new Shop_ItemIconButton();
			ShopButtons[4].SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(547, 580));
			ShopButtons[5] = new Shop_ItemIconButton();
			ShopButtons[5].SetUpShopIconButton(ShopButtonType.PheonixUp_Upgrade, new Vector2(647, 580));
			ShopButtons[6] = new Shop_ItemIconButton();
			ShopButtons[6].SetUpShopIconButton(ShopButtonType.MonsterCatcherUpgrade, new Vector2(747, 580));

			// In Risky Tower mode the seven buttons are replaced by just the two Pheonix buttons,
			// at x 450 and 574, under the heading that DrawShopSystem moves 150 to the left.
			if (Game1.RiskyTowerActive)
			{
				ShopButtons = new Shop_ItemIconButton[2];
				ShopButtons[0] = new Shop_ItemIconButton();
				ShopButtons[0].SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(550 - 100, 580));
				ShopButtons[1] = new Shop_ItemIconButton();
				ShopButtons[1].SetUpShopIconButton(ShopButtonType.PheonixUp_Upgrade, new Vector2(574, 580));
			}
		}

		/// <summary>
		/// Activates the shop train car when using the stamina spa (requires status adjustment)
		/// </summary>
		public void ActivateOtherTrainCar(bool StaminaSpa_BuyView_Active)
		{
			// The spa buy view passes the reference screen width where the normal view passes 0,
			// so the two cases put the row at different horizontal offsets.
			if (StaminaSpa_BuyView_Active == true)
			{
				HorizontalOffset.SetLerp(false, Game1.ReferenceScreenRes.X, 0, 2.5f);
			}
			else
			{
				HorizontalOffset.SetLerp(false, 0, 0, 2.5f);

			}
		}

		/// <summary>
		/// Updates the view for our shop train buy screen!
		/// </summary>
		/// <returns>there is a new purchase on the go(for normal train view)</returns>
		/// <param name="MultiTouchTapArray">Multi touch tap array.</param>
		/// <param name="DeltaTime">Delta time.</param>
		/// <param name="shopkeeperGuy">Shopkeeper guy.</param>
		/// <param name="GameFont">Game font.</param>
		public bool UpdateShopSystem(Vector2[] MultiTouchTapArray, float DeltaTime, ShopKeeperController shopkeeperGuy, SpriteFont GameFont, Player localplayer, Game1 Game1Instance, out bool DeactivatedPuchaseView, out bool PressedQuestionmark)
		{
			DeactivatedPuchaseView = false;
			PressedQuestionmark = false;
			bool NewPurchase = false;
			// The slide advances every frame, even while a purchase is open, because the purchase
			// panel's readiness flag below is read from it.
			HorizontalOffset.UpdateLerpHandler(DeltaTime);
			bool ButtonPressed = false;
			if (MakingPurchase == false)
			{
				for (int i = 0; i < ShopButtons.Length; i++)
				{
					// Only the first button that reports a tap is handled each frame; all taps are
					// ignored during the spa tutorial or while the spa train offset is 20 or more.
					if (ButtonPressed == false && MainShopNOTActiveDuetoSpaTutorial == false && StaminaSpaController.HorizontalTraingOffsetForSpa < 20f)
					{
						ButtonPressed = ShopButtons[i].UpdateShopIconButton(MultiTouchTapArray, new Vector2(HorizontalOffset.Value, 0), DeltaTime, true);
						// A tap on an Equipped button still counts as pressed, which stops later
						// buttons from being checked, but it starts no purchase.
						if (ButtonPressed == true && ShopButtons[i].buttonStatus != ShopButtonStatus.Equipped)
						{ // Making the purchase on here;
							NewPurchase = true;
							purchaseinfo.BringOnNewPurchasInfo(ShopButtons[i].ButtonType, localplayer, Game1Instance);
							MakingPurchase = true;
							shopkeeperGuy.PurchaseSelected(ShopButtons[i].ButtonType, GameFont, false);
							// Starts the slide that the -900 and -1024 test below waits on before
							// the fifth argument to UpdatePurchaseInformation turns true.
							HorizontalOffset.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 2.5f);
						}
					}
				}
			}

			if (purchaseinfo != null)
			{
				// The fifth argument is true only once HorizontalOffset is below -900 and its
				// target is -1024, so it turns true late in the slide started by a purchase.
				bool FinishedPurchaseInfo = purchaseinfo.UpdatePurchaseInformation(DeltaTime, MultiTouchTapArray,
				                                                                  MakingPurchase, localplayer,
				                                                                  HorizontalOffset.Value < -900 && HorizontalOffset.TargetValue == -1024f, GameFont, out PressedQuestionmark);
				// SetUpShopInventoryScreen rebuilds the buttons so their status shows what was
				// just bought and clears MakingPurchase; the SetLerp after it must come second,
				// since the rebuild sets its own lerp.
				if (FinishedPurchaseInfo == true && HorizontalOffset.Value < 900)
				{ // Clean up my env, re-activate main view
					SetUpShopInventoryScreen();
					HorizontalOffset.SetLerp(true, 0, -1024, 2.5f);
					DeactivatedPuchaseView = true;
					ShopController.ForceResetStartGameButton = true;
				}
			}

			// True only on the frame a purchase begins.
			return NewPurchase;
		}

		/// <summary>
		/// Draws the shop system!
		/// </summary>
		/// <param name="pointspritebatch">Pointspritebatch.</param>
		/// <param name="GameFont">Game font.</param>
		/// <param name="SpriteSheet">Sprite sheet.</param>
		/// <param name="HUDSheet">HU ds heet.</param>
		/// <param name="localplayer">Localplayer.</param>
		public void DrawShopSystem(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D HUDSheet, Player localplayer)
		{
            if (MainShopNOTActiveDuetoSpaTutorial == false)
            {
                // In Risky Tower mode the mission heading is hidden and the permanent heading
                // moves from x 512 to 362, over the two remaining buttons.
                float NudgeDistance = 0;
                if (Game1.RiskyTowerActive == false)
                {
                    TextFunctions.DrawTextWithDropShadow(AllGameText.PurchaseSystem_ItemForMission, 3, new Vector2(50 + HorizontalOffset.Value, 505), new Color(0.6f, 0.6f, 0.8f), 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
                }
                else
                {
                    NudgeDistance = -150;
                }

                TextFunctions.DrawTextWithDropShadow(AllGameText.PurchaseSystem_PermanentPurchases, 3, new Vector2(512+HorizontalOffset.Value + NudgeDistance, 505), new Color(0.6f, 0.6f, 0.8f), 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);

                for (int i = 0; i < ShopButtons.Length; i++)
                {
                    ShopButtons[i].DrawShopIconButton(pointspritebatch, SpriteSheet, new Vector2(HorizontalOffset.Value, 0), 1, false, 1);
                    // Badge text sits 33 right and 50 down from the button's location.
                    Vector2 OffSetText = new Vector2(33, 50);
                    // The catcher upgrade badge shows level plus one, so level 1 reads +2; level 0
                    // shows no badge.
                    if (ShopButtons[i].ButtonType == ShopButtonType.MonsterCatcherUpgrade && Player.ShopItems_MonsterCatcher_UpgradeLevelLevel > 0)
                    {
                        DrawBox(ShopButtons[i], pointspritebatch, SpriteSheet);
                        TextFunctions.DrawTextWithDropShadow("+" + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1), 3, ShopButtons[i].vLocation + OffSetText + new Vector2(HorizontalOffset.Value, 0), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true, false, 1f, 0);
                    }
                    // The Pheonix upgrade badge appears only from level 2 and shows the level
                    // itself, so level 2 reads +2.
                    if (ShopButtons[i].ButtonType == ShopButtonType.PheonixUp_Upgrade && Player.ShopItems_PheonixUp_UpgradeLevelLevel > 1)
                    {
                        DrawBox(ShopButtons[i], pointspritebatch, SpriteSheet);
                        TextFunctions.DrawTextWithDropShadow("+" + Player.ShopItems_PheonixUp_UpgradeLevelLevel, 3, ShopButtons[i].vLocation + OffSetText + new Vector2(HorizontalOffset.Value, 0), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true, false, 1f, 0);
                    }
                    // Shows how many PheonixUp items are stored, for example +3 for three.
                    if (ShopButtons[i].ButtonType == ShopButtonType.PheonixUp && Player.ShopItems_PhoenixUpItemsStored > 0)
                    {
                        DrawBox(ShopButtons[i], pointspritebatch, SpriteSheet);
                        TextFunctions.DrawTextWithDropShadow("+" + Player.ShopItems_PhoenixUpItemsStored, 3, ShopButtons[i].vLocation + OffSetText + new Vector2(HorizontalOffset.Value, 0), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true, false, 1f, 0);
                    }
                }
            }


            // Drawn even during the spa tutorial, because it sits outside the check above.
            ShopController.shopinventorystatus.DrawItemList(pointspritebatch, SpriteSheet, new Vector2(HorizontalOffset.Value, 0),GameFont);
			if (purchaseinfo != null)
			{
				purchaseinfo.DrawOurchaseInformation(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
			}
		}

		/// <summary>
		/// Draw the box notification differ n.
		/// </summary>
		/// <param name="shopbutton">Shopbutton.</param>
		/// <param name="pointspritebatch">Pointspritebatch.</param>
		/// <param name="SpriteSheet">Sprite sheet.</param>
		private void DrawBox(Shop_ItemIconButton shopbutton, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			// The gold box is drawn first and the smaller dark box over it with a 3-unit shift, so
			// a gold rim frames the badge; swapping the two calls would hide the dark fill.
			LevelUpTextPopOut.Draw(pointspritebatch, SpriteSheet, shopbutton.vLocation + new Vector2(HorizontalOffset.Value + 36, 36 * Game1.ScreenRatioUpwardsMultiplier.Y), new Vector2(72, 40), 0, true, Game1.WhitePixelRect, 1, Color.Goldenrod);
			LevelUpTextPopOut.Draw(pointspritebatch, SpriteSheet, shopbutton.vLocation + new Vector2(HorizontalOffset.Value + 36 - 3, 36 * Game1.ScreenRatioUpwardsMultiplier.Y), new Vector2(66, 36), 0, true, Game1.WhitePixelRect, 1, new Color(0.1f, 0.1f, 0.2f));
		}
	}
}
