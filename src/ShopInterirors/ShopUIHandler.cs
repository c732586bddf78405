/*
 * Runs the shop interior screen. An icon window lists the items, and picking one slides the whole
 * view horizontally to a purchase-detail page built for that item. A single float lerper provides
 * the shared horizontal offset for the window, the back button and the detail page; several exits
 * test it against 0 to decide whether the view has settled. Two static flags let other screens
 * force the detail page to be rebuilt for the same item, either after an IAP overlay closes or
 * after a purchase. Update returns true only once, when leaving for the town map begins.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Overworld;


namespace PrilaTro.ShopInterirors
{
  class ShopUIHandler
  {
    ShopTextManager shoptextmanager;
    ShopButtons shopbuttons;
    ShopIconWindow shopiconwindow;



    public BackOKButton okbutton;

    LerpHandler_Float lerper;

    ShopUI_PurchaseDetail purchaseInfo;

    public bool ExitingBackToTownMap;

    /// <summary>
    /// Set by the purchase manager when it opens the IAP overlay, and consumed here once the
    /// overlay reports that it is returning.
    /// </summary>
    internal static bool IAPScreenJustExitedForceReset=false;
    /// <summary>
    /// Set after a successful buy, and consumed here to rebuild the detail page and show the
    /// just-purchased message.
    /// </summary>
    internal static bool ForceResetFromBuy=false;

    public ShopUIHandler(Player localplayer, SpriteFont GameFont)
    {

      lerper = new LerpHandler_Float();

      shopiconwindow = new ShopIconWindow(250, GameFont);


      okbutton = new BackOKButton(localplayer);
      okbutton.BackOKButtonForInteriors(localplayer);

      ShopUIHandler.IAPScreenJustExitedForceReset = false;

      ExitingBackToTownMap = false;
    }

    //--------------------------
    public bool UpdateShopUIHandler(Vector2[] MultiTouchTapArray, float DeltaTime, SpriteFont GameFont,
      float VerticalOffset, Player localplayer, Game1 Game1Instance, ref bool EmptyAllInputs)
    {
      bool ReturnToPrevious = false;


      ShopButtonType btn = shopiconwindow.UpdateShopIconWindow(DeltaTime, MultiTouchTapArray, new Vector2(lerper.Value, VerticalOffset), localplayer);
      // Rebuilds when a new item is tapped or when either reset flag is pending. For a reset, the
      // previous page's button type is reused, so the same item reappears with refreshed cost and
      // counts.
      if (btn != ShopButtonType.None || (IAPScreenJustExitedForceReset == true && IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView) || ShopUIHandler.ForceResetFromBuy==true)
      {

        // at this point we always need to rebuild the buy screen
        if (IAPScreenJustExitedForceReset == false && ShopUIHandler.ForceResetFromBuy == false)
        {
          // We clicked a new item
          lerper.SetLerp(false, -1024f, 0, 3);
          // Only a fresh pick starts the lerp toward -1024; a reset rebuilds the page in place.
          Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
          
        }
        else
        {
          if (this.purchaseInfo != null)
          {
            btn = this.purchaseInfo.btnType;
          }
          

        }

       
        this.purchaseInfo = new ShopUI_PurchaseDetail(btn, GameFont, localplayer, Game1Instance);

        if (IAPScreenJustExitedForceReset == true)
        {
          IAPScreenJustExitedForceReset = false;
         
        }

        if (ShopUIHandler.ForceResetFromBuy == true)
        {
          ShopUIHandler.ForceResetFromBuy = false;
          this.purchaseInfo.ShowJustPurchaseMessage();
        }
      }
      // The lerper advances after any SetLerp call made earlier in this frame.
      lerper.UpdateLerpHandler(DeltaTime);


      bool GoingBack = false;

      GoingBack = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);


      // additionalexit
      if (localplayer.playerinput.BackbuttonPressed == true&&Shop_Purchase_CancelButtons.isPurchasingOverlay == false)
      {
        // The hardware back button counts only while no purchase overlay is open, and then only if
        // canPressBackButton allows it.
        GoingBack = TestButton.canPressBackButton(okbutton);
      }


      if (GoingBack == true && this.ExitingBackToTownMap == false)
      {
		    // Clears the back press so it is not handled again on the next frame.
		    localplayer.playerinput.BackbuttonPressed = false;
        // Exits only when the view is within 10 pixels of the icon window position; a back press
        // made while the detail page is showing is dropped.
        if (Math.Abs(lerper.Value) < 10)
        {
          // Coming from the inventory switches the overlay mode back to the inventory viewer
          // instead of leaving the interior.
          if (ShopInteriorManager.CameFormInventory == true)
          {
            Game1.overlaymode = OverlayMode.InvetoryViewerSetUp;
            ShopInteriorManager.CameFormInventory = false;
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
          }
          else
          {
            this.ExitingBackToTownMap = true;
            OverworldManager.CancelReleaseTaps = true;
            ReturnToPrevious = true;
            EmptyAllInputs = false;
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
          }

        }

      }

      //-----------------
      // Purchase info
      //-----------------
      if (lerper.Value < 0 && purchaseInfo != null)
      {
        // The detail page updates only while the offset is negative, meaning it is visible or
        // sliding. Its cancel sets the lerp back to 0 and refreshes the icon window's text box.
        bool DoGoBack = false;
        purchaseInfo.UpdatePurchaseInfo(DeltaTime, MultiTouchTapArray, new Vector2(lerper.Value, VerticalOffset), localplayer, GameFont, out DoGoBack);

        if (DoGoBack == true)
        {

          lerper.SetLerp(false, 0, 0, 3);
         
          shopiconwindow.SetupTutBox(GameFont);
          Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
        }



      }

      // While exiting, the overlay exit is requested on every frame in which the view has settled
      // within 10 pixels of 0.
      if (this.ExitingBackToTownMap == true)
      {
        if (Math.Abs(lerper.Value) < 10)
        {
          Game1.OverlayExiting = true;
        }

        EmptyAllInputs = false;
      }

      


      return ReturnToPrevious;

    }

    //--------------------------
    public void DrawShopUIViewer(Texture2D HUDSheet, SpriteBatch pointspritebatchtoplayer, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont,
      float VerticalOffset, Player localplayer)
    {


      okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerper.Value, 0) + Offset);

      shopiconwindow.DrawShopIconWindow(pointspritebatchtoplayer, HUDSheet, new Vector2(lerper.Value, VerticalOffset), SpriteSheet, GameFont);


      if (lerper.Value < 0 && purchaseInfo != null)
      {
        // The detail page is drawn 1024 to the right of the lerp value, so a value of -1024 puts
        // it at x 0, where the icon window sits when the value is 0.
        purchaseInfo.DrawPurchaseInfo(pointspritebatchtoplayer, GameFont, SpriteSheet, HUDSheet, new Vector2(lerper.Value + 1024f, 1 * Game1.ScreenRationReductionMultiplier.Y), localplayer);
      }
    }



  }
}
