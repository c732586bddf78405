/*
 * Shows one shop item's purchase page: a description box, a large icon with an amount label, and a
 * purchase manager with buy and cancel buttons. The constructor picks the description from the
 * button type. For building materials it checks the architects office construction level, and a
 * level below 1 marks the item locked. Update passes taps to the icon and the manager, carries out
 * the purchase when a buy is reported, and raises the handler's static reset flag so the page is
 * rebuilt. A second lerper slides a just-purchased message in and shifts the purchase block out,
 * with its buttons disabled until a tap after one second.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Overworld;
using PrilaTro.Overworld.MapPieceTypes;


namespace PrilaTro.ShopInterirors
{
  class ShopUI_PurchaseDetail
  {
    TutorialBox tutbox;
    Shop_ItemIconButton shopicon;
    ShopPurchaseStatucManager shoppurchasemanager;

    /// <summary>
    /// Read by the handler so it can rebuild this page for the same item.
    /// </summary>
    public ShopButtonType btnType;

    LerpHandler_Float JustPurchasedLerper;
    /// <summary>
    /// Seconds left before a tap may dismiss the just-purchased message.
    /// </summary>
    float Timer;
    bool IsLockedBuildingMaterial;

    //..............................
    public ShopUI_PurchaseDetail(ShopButtonType btn, SpriteFont GameFont, Player localplayer,Game1 Game1Instance)
    {
      JustPurchasedLerper = new LerpHandler_Float();

      btnType = btn;
      shopicon = new Shop_ItemIconButton();
      shopicon.SetUpShopIconButton(btn, new Vector2(910f, 200));
      shopicon.setTapWidthScaled(Game1.ScreenRationReductionMultiplier.Y);
      // Scale 8 is set after setup to draw a large icon.
      shopicon.scale = 8;

      tutbox = new TutorialBox();
      // The PheonixUp description is the default and is kept for any type the switch leaves out.
      string s = AllGameText.ShopPureDescriptionPhoenixUp;

      IsLockedBuildingMaterial = false;
      switch (btn)
      {
        case ShopButtonType.PheonixUp_Upgrade:
          s = AllGameText.ShopPureDescriptionPhoenixUpLevel;
          break;
        case ShopButtonType.MonsterCatcherUpgrade:
          s = AllGameText.ShopPureDescriptionMonsterCatcherLevel;
          break;
        case ShopButtonType.BuildingMaterials:
            // Locked when the architects office construction level is below 1; the purchase
            // manager then shows a single buy button.
            if(Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_ArchitectsOffice)]<1)
          {
            s = TransitionalText.WaitForArchitect;
            IsLockedBuildingMaterial = true;
          }
          else{
            s = TransitionalText.BuyBuildingMaterials;
          }
          break;
      }


      shoppurchasemanager = new ShopPurchaseStatucManager(btn, localplayer, Game1Instance, IsLockedBuildingMaterial);

      tutbox.SetUpTutorial(s, GameFont, ActiveTutorialMode.None, true, new Vector2(50, 50), 
        "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.5f, false);
        
    }

    //..............................
    public void ShowJustPurchaseMessage()
    {
      // Both values are -1024, so the purchase block is shifted 1024 to the left and the message
      // is drawn at x 512.
      JustPurchasedLerper.SetLerp(true, -1024f, -1024f, 3);
      Timer = 1;
    }

    //..............................
    public void UpdatePurchaseInfo(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer, SpriteFont GameFont, out bool GoBack)
    {
      if (Timer > 0)
      {
        Timer -= DeltaTime;

      }
      else
      {
        // Once the one-second timer has run out, a tap whose first X is 0 or more sets the lerp
        // back to 0.
        if (JustPurchasedLerper.TargetValue != 0 && MultiTouchTapArray[0].X >= 0)
        {
          JustPurchasedLerper.SetLerp(false, 0, 0, 3);
          Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
        }
      }



      GoBack = false;
      // The description box animates only while the offset is above -1, that is, while the message
      // is not being drawn.
      if (JustPurchasedLerper.Value > -1f)
      {
        tutbox.UpdateTutorialBox(DeltaTime);
      }

      shopicon.UpdateShopIconButton(MultiTouchTapArray, Offset, DeltaTime,false);

      bool DidBuy;

      // The buttons are disabled while the offset is more than 10 away from 0.
      shoppurchasemanager.UpdatShopPurchaseManager(MultiTouchTapArray, DeltaTime, Offset, localplayer, GameFont, out GoBack, out DidBuy,
        (Math.Abs(JustPurchasedLerper.Value) > 10));

      


      //.............................
      if (DidBuy == true)
      {

        // A buy records the purchase and removes coins, then flags the handler to rebuild this
        // page; the handler then calls ShowJustPurchaseMessage on the new instance.
        DoBuyThing(localplayer);
        ShopUIHandler.ForceResetFromBuy = true;
      }
      else if (GoBack == false)
      {
        // Tap-to-skip runs only when neither buying nor going back, so the same tap is not used
        // twice.
        tutbox.CheckForTapToSkipText(MultiTouchTapArray, true,localplayer);
      }

      //.............................
      JustPurchasedLerper.UpdateLerpHandler(DeltaTime);


    }


    //.........................
    public void DoBuyThing(Player localplayer)
    {
      // The purchase is recorded with its cost before coins are deducted; autosave, when enabled,
      // then writes the new state.
      Shop_PurchasedItemsWaitingForTransfer.PurchaseItem(localplayer, this.btnType, this.shoppurchasemanager.CostOfThisItem);
      // Remove coins
      localplayer.AddOrRemoveCoins(-shoppurchasemanager.CostOfThisItem);
      if (Game1.g_autoSave)
      {
        // Save
        SaveLoad.SaveScores(localplayer, 0);
      }
    }




    //..............................
    public void DrawPurchaseInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet,
      Texture2D HUDSheet, Vector2 Offset, Player localplayer)
    {


      if (JustPurchasedLerper.Value < -1f)
      {
        // The message's x is 512 plus the offset's distance from -1024. It is centred at 512 when
        // the offset is -1024 and moves right as the offset returns to 0; for example, -524 puts
        // it at 1012.
        TextFunctions.DrawJustifiedText(AllGameText.NewShop08, 5, new Vector2(512f + (JustPurchasedLerper.Value + 1024f), shoppurchasemanager.PurchasButtonHeight - 100) + Offset, Color.Goldenrod, 1.0f,
          GameFont, pointspritebatchtoplayer, true, true);
      }
      tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);

      shopicon.DrawShopIconButton(pointspritebatchtoplayer, SpriteSheet, Offset + new Vector2(0, 20 / Game1.ScreenRationReductionMultiplier.Y), Game1.ScreenRationReductionMultiplier.Y, false,1.0f,true);

      // The label defaults to the PheonixUp stored count. The monster catcher shows its stored
      // level plus one, matching the purchase text.
      string amtText = string.Empty + Player.ShopItems_PhoenixUpItemsStored;
      if (shopicon.ButtonType == ShopButtonType.PheonixUp_Upgrade)
      {
        amtText = string.Empty + Player.ShopItems_PheonixUp_UpgradeLevelLevel;
      }
      else if (shopicon.ButtonType == ShopButtonType.MonsterCatcherUpgrade)
      {
        amtText = string.Empty + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1);
      }else if (shopicon.ButtonType == ShopButtonType.BuildingMaterials)
      {
        amtText = string.Empty + Player.NumberOfBuildingPiecesStored;
      }

      TextFunctions.DrawJustifiedText("+"+amtText, 5,
        shopicon.vLocation + new Vector2(0, 115) + new Vector2(Offset.X,0) + new Vector2(0, 20 / Game1.ScreenRationReductionMultiplier.Y),
        Color.White, 1.0f,
      GameFont, pointspritebatchtoplayer, true, false);

      // The purchase block is shifted by the message lerper, so it moves back into place as the
      // message moves out.
      shoppurchasemanager.DrawShopPurchaseManager(pointspritebatchtoplayer, GameFont, SpriteSheet, Offset + new Vector2(JustPurchasedLerper.Value,0), localplayer, HUDSheet);
    }


  }



}
