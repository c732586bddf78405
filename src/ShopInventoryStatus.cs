using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if WINDOWS_PHONE
using PrilaTro.PhoneHelpers;
#endif


namespace PrilaTro
{
    class ShopInventoryStatus
    {

        Vector2 ObjectOrigin = new Vector2(150, 700);

        List<Shop_ItemIconButton> inventoryitems;

        bool PheonixAdded;

        public ShopInventoryStatus()
        {

        }

        public void SetUpNewInventoryStatus()
        {
            PheonixAdded = false;

            inventoryitems = new List<Shop_ItemIconButton>();

            if (Player.ShopItems_PhoenixUpItemsStored>0)
            {
                AddItemToList(ShopButtonType.PheonixUp);
                PheonixAdded = true;
            }
        }

        public void AddItemToList(ShopButtonType itemtype)
        {
               //this will add an item to the inventory when its presented.
            if (itemtype == ShopButtonType.PheonixUp)
            {
                return;
            }

            if (itemtype == ShopButtonType.PheonixUp && PheonixAdded == true)
            {
                return;
            }
            if (itemtype == ShopButtonType.MonsterCatcherUpgrade)
            {
                return;
            }

            if (itemtype == ShopButtonType.PheonixUp_Upgrade)
            {
                return;
            }

            if (itemtype == ShopButtonType.PheonixUp)
            {
                PheonixAdded = true;
            }

            Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
            tempbutton.SetUpShopIconButton(itemtype,ObjectOrigin + new Vector2( inventoryitems.Count*60,0));
            
            tempbutton.setTapWidthScaled(0.7f);
            tempbutton.buttonStatus = ShopButtonStatus.Equipped;

            inventoryitems.Add(tempbutton);
        }

        public void UpdateItemList(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            foreach (Shop_ItemIconButton ibutton in inventoryitems)
            {
                ibutton.UpdateShopIconButton(MultiTouchTapArray, Vector2.Zero, DeltaTime);
            }

        }

        public void SetPositionandScaleForResultsScreen()
        {
            inventoryitems = new List<Shop_ItemIconButton>();
            int ItemCount = 0;

            float icoinScale=1;

            if (Player.ShopItems_CurrentXPMultiplierItemLevel>0)
            {
                ShopButtonType tempbuttontype = ShopButtonType.XPBoostSmall;
                if (Player.ShopItems_CurrentXPMultiplierItemLevel == 2)
                {
                    tempbuttontype = ShopButtonType.XPBoostMedium;
                }

                if (Player.ShopItems_CurrentXPMultiplierItemLevel >= 3)
                {
                    tempbuttontype = ShopButtonType.XPBoostLarge;
                }

                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.scale = icoinScale;
                tempbutton.SetUpShopIconButton(tempbuttontype, new Vector2(ItemCount * 25, 0));
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
                ItemCount++;
            }

            if (Player.ShopItems_XPFocusActive)
            {
                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.scale = icoinScale;
                tempbutton.SetUpShopIconButton(ShopButtonType.XPFocus, new Vector2(ItemCount * 25, 0));
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
                ItemCount++;
            }

            if (Player.ShopItems_XPShieldActive)
            {
                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.scale = icoinScale;
                tempbutton.SetUpShopIconButton(ShopButtonType.XPShield, new Vector2(ItemCount * 25, 0));
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
                ItemCount++;
            }
        }

        public void DrawItemsOnXPUp(Vector2 Offset, SpriteBatch pointspritebatch, Texture2D SpriteSheet, float AlphaOverride, bool DrawFocus, bool DrawXPShield)
        {

            foreach (Shop_ItemIconButton ibutton in inventoryitems)
            {
                if (ibutton.ButtonType == ShopButtonType.XPFocus && DrawFocus == false)
                {
                    continue;
                }

                if (ibutton.ButtonType == ShopButtonType.XPShield && DrawXPShield == false)
                {
                    continue;
                }

                ibutton.scale = 2;
                ibutton.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, false,AlphaOverride);
            }
        }

        public void CheckAddPhoenixToInGameItems(out bool ListHasMonsterCatcherLocked)
        {
           
            bool AddPhoenix = true;

            ListHasMonsterCatcherLocked = false;

            foreach(Shop_ItemIconButton ibutton in inventoryitems)
            {
                if (ibutton.ButtonType == ShopButtonType.PheonixUp)
                {
                    AddPhoenix = false;
                }
                if (ibutton.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    ListHasMonsterCatcherLocked = true;
                }

            }

            //gets rid of bugs with the game stats and the first level
            if (AddPhoenix == true && Player.CompletedLevelsPerArea[0] > 0)
            {
                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.SetUpShopIconButton(ShopButtonType.PheonixUp, ObjectOrigin + new Vector2(inventoryitems.Count * 60, 0));
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
            }
        }

        static internal int NumberOfItemsActiveForCoinPosition = 0;
        public void SetPositionsAndScalesForIngame()
        {
            NumberOfItemsActiveForCoinPosition = 0;
            float Start = (35);
            float XJump = (25);
            int Progress = 0;

            foreach (Shop_ItemIconButton ibutton in inventoryitems)
            {
                ibutton.vLocation.Y = 140;
                ibutton.vLocation.X = Start + (XJump*Progress);
                Progress++;
                NumberOfItemsActiveForCoinPosition++;
            }
        }

        public void UpgradeLockedCatcher_to_LiveCatcher()
        {
            foreach (Shop_ItemIconButton ibutton in inventoryitems)
            {
                if (ibutton.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    ibutton.ButtonType = ShopButtonType.MonsterCatcher;
                    ibutton.DrawRect = Shop_ItemIconButton.GetItemRect(ShopButtonType.MonsterCatcher);
                }
            }
        }

        public void DrawItemListForBanner(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, bool TreasureRoomActiveNow)
        {

            foreach (Shop_ItemIconButton ibutton in inventoryitems)
            {
                ibutton.scale = 2;

                bool AllowDrawing = true;
                if (Game1.BossActiveNow == true && ibutton.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    AllowDrawing = false;
                }
                else if (Game1.StoryRoomActiveNow == true)
                {
                    AllowDrawing = false;
                }
                else if (TreasureRoomActiveNow == true && ibutton.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    AllowDrawing = false;
                }
                else if (ibutton.ButtonType == ShopButtonType.MonsterCatcher)
                {
                    ibutton.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, true);
                }
                else if (ibutton.ButtonType == ShopButtonType.PheonixUp || ibutton.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    ibutton.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, true);
                }
                else
                {
                    ibutton.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f);
                }

                if (ibutton.ButtonType == ShopButtonType.MonsterCatcher)
                {

                    TextFunctions.DrawJustifiedText("+" + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1), 2, ibutton.vLocation + new Vector2(0, 30) + Offset, Color.White, 1, GameFont, pointspritebatch);

                }

                if (ibutton.ButtonType == ShopButtonType.PheonixUp)
                {

                    TextFunctions.DrawJustifiedText("+" + Player.ShopItems_PhoenixUpItemsStored, 2, ibutton.vLocation + new Vector2(0, 30) + Offset, Color.White, 1, GameFont, pointspritebatch);

                }

                if (ibutton.ButtonType == ShopButtonType.MonsterCatcherLocked && AllowDrawing)
                {
                    TextFunctions.DrawJustifiedText("!", 2.5f, ibutton.vLocation + new Vector2(1, 28) + Offset, Color.Yellow, 1 * CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, false);
                }


            }

        }

        public void DrawItemList(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            if (inventoryitems.Count>0)
            {
                TextFunctions.DrawTextWithDropShadow(AllGameText.InventoryStatus_Equiped, 3, new Vector2(20, 690) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }
            
            

            foreach (Shop_ItemIconButton ibutton in inventoryitems)
            {
                ibutton.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f);

                if (ibutton.ButtonType == ShopButtonType.PheonixUp)
                {

                    TextFunctions.DrawTextWithDropShadow("" + Player.ShopItems_PhoenixUpItemsStored, 3, ibutton.vLocation + new Vector2(-20, 0) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes);

                }
            }
        }

        

    }
}
