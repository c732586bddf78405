/*
 * Drives the buy-or-cancel step for one shop item. The constructor looks up the item's cost,
 * places the purchase and cancel buttons, and composes up to three description lines. Update
 * reports whether the player cancelled or bought. Draw lays out the text according to whether the
 * player can afford the item. Affordability is always the test cost less than or equal to the
 * player's coins, applied at construction for the buttons and text, and again at each update and
 * draw. The owner must act on the DidBuy flag, because nothing in this class changes the coin
 * count.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro.ShopInterirors
{
  //.........................................................
  // This is the normal buy now/cancel
  //.........................................................
  class ShopPurchaseStatucManager
  {


    Shop_Purchase_CancelButtons purchasecancelbuttons;
    /// <summary>
    /// Read by the detail page when it records the purchase and deducts coins, so it must stay
    /// equal to the cost shown to the player.
    /// </summary>
    public int CostOfThisItem;
    /// <summary>
    /// Vertical anchor for the buttons; the description lines are drawn 50, 100 or 150 pixels above
    /// it.
    /// </summary>
    public float PurchasButtonHeight;


    MenuStatusBar_MiniStatusBar ministatusbar;

    string Decriptionstring1;
    string Decriptionstring2;
    string Decriptionstring3;

    public ShopPurchaseStatucManager(ShopButtonType btn, Player localplayer, Game1 Game1Instance, bool IsLockedBuildingMaterial)
    {
      ministatusbar = (new MenuStatusBar_MiniStatusBar());
      ministatusbar.SetUpNewMiniStatusBar(false, false, false);


      CostOfThisItem = PurchaseInformation.GetItemCost(localplayer, Game1Instance, btn);


     
      purchasecancelbuttons = new Shop_Purchase_CancelButtons();

      // The default is 500. The monster catcher upgrade uses 600, which moves the buttons and
      // every description line down 100 pixels.
      PurchasButtonHeight = 500;
      if (btn == ShopButtonType.MonsterCatcherUpgrade)
      {
        PurchasButtonHeight = 600;
      }
      // The first argument passes affordability as it stands now; a later change in coins is not
      // reflected until this object is built again.
      purchasecancelbuttons.setUpNewPurchaseCancel(CostOfThisItem <= localplayer.Coins,false,localplayer, PurchasButtonHeight);

      // SetToOneBuyButton is applied only when the building materials are locked.
      if (IsLockedBuildingMaterial)
      {
        purchasecancelbuttons.SetToOneBuyButton(localplayer, true);
      }

      // These defaults are blank first and second lines plus the NewShop07 text as the third line;
      // they remain for any button type the switch does not handle.
      Decriptionstring1 = " ";
      Decriptionstring2 = " ";
      Decriptionstring3 = AllGameText.NewShop07;

      switch (btn)
      {
        case ShopButtonType.PheonixUp:
          Decriptionstring1 = AllGameText.NewShop01 + Player.ShopItems_PhoenixUpItemsStored;
          Decriptionstring2 = AllGameText.NewShop02 + CostOfThisItem;
          if (CostOfThisItem <= localplayer.Coins)
          {
            Decriptionstring3 = string.Empty;
          }
          else
          {
            Decriptionstring3 = AllGameText.NewShop03;
          }
          break;

        case ShopButtonType.PheonixUp_Upgrade:
          Decriptionstring1 = AllGameText.NewShop04 + Player.ShopItems_PheonixUp_UpgradeLevelLevel;
          Decriptionstring2 = AllGameText.NewShop05 + CostOfThisItem;
          if (CostOfThisItem <= localplayer.Coins)
          {
            Decriptionstring3 = string.Empty;
          }
          break;

        case ShopButtonType.MonsterCatcherUpgrade:
          // Shows one level above the stored upgrade level; for example, a stored level of 2
          // displays 3.
          Decriptionstring1 = AllGameText.NewShop06 + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1);
          Decriptionstring2 = AllGameText.NewShop05 + CostOfThisItem;
          if (CostOfThisItem <= localplayer.Coins)
          {
            Decriptionstring3 = string.Empty;
          }
          break;
        case ShopButtonType.BuildingMaterials:
          Decriptionstring1 =  TransitionalText.BuildingItemsShop;
          Decriptionstring2 =  TransitionalText.BuildingItemsShopLine2 + CostOfThisItem;
          if (CostOfThisItem <= localplayer.Coins)
          {
            Decriptionstring3 = string.Empty;
          }
          break;

      }


    }


    //--------------------------------------------------------

    public void UpdatShopPurchaseManager(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset, Player localplayer, SpriteFont GameFont,
      out bool GoBack, out bool DidBuy, bool DisableButtons)
    {

      // Both outputs are reset first, so any path that skips the checks reports neither back nor
      // buy.
      DidBuy = false;

      GoBack = false;
      ButtonResult Btnresult3 = ButtonResult.None;
      // The buttons are updated every frame with a zero offset, even on frames where the result
      // below is ignored.
      purchasecancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray,DeltaTime,out Btnresult3,localplayer, Vector2.Zero);

      // check to see if were clicking the store
      if (Btnresult3 != ButtonResult.None && DisableButtons==false && Math.Abs(Offset.X + 1024f) < 10
        && Math.Abs(Offset.Y) < 10)
      {


        // Taps count only when buttons are enabled and the offset is within 10 pixels of (-1024,
        // 0), meaning the panel has finished sliding in; for example, an X of -1020 passes and
        // -1000 does not.
        if (Btnresult3 == ButtonResult.PurchaseScreen_Cancel)
        {
          GoBack = true;
          ministatusbar.LerpOffScreen();
          // Clears the static overlay flag, which the shop handler checks before it accepts the
          // hardware back button.
          Shop_Purchase_CancelButtons.isPurchasingOverlay = false;

        }
        else if (Btnresult3 == ButtonResult.PurchaseScreeb_Confirm)
        {

          // Coins are checked again at confirm time rather than trusting the value from
          // construction.
          if (CostOfThisItem <= localplayer.Coins)
          {
            DidBuy = true;
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
          }
          else
          {
            // Without enough coins, this opens the IAP overlay and sets the handler's reset flag,
            // so the purchase page is rebuilt when the overlay returns.
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            // Show IAP screen
            Game1.iapoverlay.ActivateIAP(localplayer, true,GameFont);
            ShopUIHandler.IAPScreenJustExitedForceReset = true;

          }
        }

      }



      // The status bar keeps animating every frame, including its move off screen after a cancel.
      if (ministatusbar != null)
      {
        ministatusbar.UpdateMenuStatusBar(DeltaTime);
      }



    }



    //--------------------------------------------------------

    public void DrawShopPurchaseManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset, Player localplayer, Texture2D HUDSheet)
    {


      if (ministatusbar != null)
      {
        ministatusbar.DrawMiniStatusBar(pointspritebatchtoplayer, HUDSheet, SpriteSheet, GameFont,localplayer);
      }
      if (CostOfThisItem <= localplayer.Coins)
      {
        TextFunctions.DrawJustifiedText(Decriptionstring1, 4, new Vector2(512f,PurchasButtonHeight - 100) + Offset, Color.Goldenrod,
        CharacterSelect.FastFlashingLessExtreme.fRed,
          GameFont, pointspritebatchtoplayer, true, true);


        TextFunctions.DrawJustifiedText(Decriptionstring2, 4, new Vector2(512f, PurchasButtonHeight - 50) + Offset, Color.Goldenrod,
          CharacterSelect.FastFlashingLessExtreme.fRed,
            GameFont, pointspritebatchtoplayer, true, true);


      }
      else
      {

        TextFunctions.DrawJustifiedText(Decriptionstring1, 4, new Vector2(512f, PurchasButtonHeight - 150) + Offset, Color.White,
       1.0f,
          GameFont, pointspritebatchtoplayer, true, true);


        TextFunctions.DrawJustifiedText(Decriptionstring2, 4, new Vector2(512f, PurchasButtonHeight- 100) + Offset, Color.White,
        1.0f,
            GameFont, pointspritebatchtoplayer, true, true);



        TextFunctions.DrawJustifiedText(Decriptionstring3, 5, new Vector2(512f, PurchasButtonHeight - 50) + Offset, new Color(1.0f, 0.3f, 0.3f),
          CharacterSelect.FastFlashingLessExtreme.fRed,
        GameFont, pointspritebatchtoplayer, true, true);

      }

      // The buttons are drawn last, on top of the text.
      purchasecancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer, GameFont, SpriteSheet, Offset);


    }


  }
}
