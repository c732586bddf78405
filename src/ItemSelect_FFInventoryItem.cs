/*
 * Builds and draws the right-hand panel that shows what the player's chosen inventory slot holds.
 * It shows either the equipped item with its name, stat cascade and Unequip button, or an
 * empty-slot message with a tutorial box and the grid's item as a preview. SetUpInvItemView picks
 * the mode from CharacterSelect state and sets the shared TargetScale values of the static discard
 * and assign buttons to match. UpdateInvItem and DrawInvItemView follow the mode stored in
 * DisplayEmptySlot. CheckDiscardPressed and CheckAssignNewItemPressed change the player's
 * inventory through CharacterSelect and then rebuild the customization HUD.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class ItemSelect_FFInventoryItem
    {
        FF_Frame HeaderFrame;
        ItemStatViewer_ForItemSwapPage statDisplay;
        public bool DisplayEmptySlot;
        private TutorialBox TextBox;

        private string ItemName;
        Item SelectedItem;

        public ItemSelect_FFInventoryItem()
        {
        }

        public void SetUpInvItemView(Player localplayer, int SelectedPlayerID, SpriteFont GameFont, int ItemSelectedOnGrid)
        {
            // The frame starts one frame width past the screen's midpoint and is two frame widths
            // narrower than half the screen, so it fills the right half with one frame width of
            // margin on each side.
            HeaderFrame = new FF_Frame(new Vector2(ff_ItemAssignScreen.FFFrameWidth + Game1.ReferenceScreenRes.X * 0.5f, ff_ItemAssignScreen.FFFrameWidth * 2 + ItemsScreen_ff_EquipHeader.BoxHeight + 25), new Vector2(Game1.ReferenceScreenRes.X*0.5f - ff_ItemAssignScreen.FFFrameWidth * 2, 380), 3);

            statDisplay = new ItemStatViewer_ForItemSwapPage(new Vector2(880, 280));

            if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked)
            {
                // Empty or locked slot: the Unequip button shrinks away, and the grid's item is
                // shown as a preview instead of a held item.
                ItemSelectStaticButton_Discard.TargetScale = 0;

                DisplayEmptySlot = true;
                TextBox= new TutorialBox();
               TextBox.SetUpTutorial(AllGameText.InventoryItems_EquipItem, GameFont, ActiveTutorialMode.None, true, new Vector2(600,250), "HHHHHHHHHHHHHHHHHHHHHHHH", 3, false);
                SelectedItem = new Item(ItemSelectedOnGrid, true);
                SelectedItem.scale = 5;
                SelectedItem.vLocation = new Vector2(590,490);



                ItemsSCreen_StaticNewItemButton.SetUpAssignButton(localplayer);
                // The assign button is shown only for a real grid selection of which the player
                // still has unassigned copies. With no selection it is hidden, and with a
                // selection but zero copies its target is left as it was.
                if (ItemsScreen_ItemGrid.SelectedItemID > 0)
                {
                    if (localplayer.ItemsCollected_Unassigned[ItemsScreen_ItemGrid.SelectedItemID] >0)
                        ItemsSCreen_StaticNewItemButton.TargetScale = 1;
                }
                else
                    ItemsSCreen_StaticNewItemButton.TargetScale = 0;
            }
            else //Build discard button
            {
                ItemSelectStaticButton_Discard.SetUpDiscardButton(localplayer);

                ItemName = ItemArray.itemsArray[CharacterSelect.SelectedItemForCustomizationID].Name;
                
                statDisplay.SetUpCascade(CharacterSelect.SelectedItemForCustomizationID);

                SelectedItem = new Item(CharacterSelect.SelectedItemForCustomizationID, true);
                SelectedItem.scale = 7;
                SelectedItem.vLocation = new Vector2(590, 320);

                // Held-item mode: the Unequip button grows in and the assign button shrinks away.
                ItemSelectStaticButton_Discard.TargetScale = 1;
                ItemsSCreen_StaticNewItemButton.TargetScale = 0f;
            }
                
        }

        public bool UpdateInvItem(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer,
             Game1 Game1Instance, int SelectedLocalPlayerID, int ItemSelectedOnGrid, bool IsLerpComplete)
        {
            bool BackBtnPressed = false;

            // The tutorial box is created only in empty-slot mode, so it is updated only then.
            if (DisplayEmptySlot)
                TextBox.UpdateTutorialBox(DeltaTime);
            
            if (IsLerpComplete)
            {

                if (statDisplay != null)
                    statDisplay.UpdateCacade(DeltaTime);
            }
            // Nothing sets this flag, so the result is false on every call.
            return BackBtnPressed;
        }

        public bool CheckDiscardPressed(Player localplayer, int SelectedLocalPlayerID, Game1 Game1Instance)
        {
            bool ItemEquipped = false;
            // On failure nothing else changes and false is returned. On success the HUD is rebuilt
            // and the selection is cleared to 0, since the item has left the slot.
            bool success = CharacterSelect.RemoveItemFromPlayerInventory(localplayer, SelectedLocalPlayerID);
            if (success)
            {
                CharacterSelect.customizationController.BringOnNewCustomizationHUD(Game1Instance, Game1.HeroSelectedForCustomizationRatherThanMonster,
                    localplayer, SelectedLocalPlayerID, Game1.Rnd,false);
                CharacterSelect.SelectedItemForCustomizationID = 0;
                ItemEquipped = true;
            }
            return ItemEquipped;
        }

        public bool CheckAssignNewItemPressed(Player localplayer, int SelectedLocalPlayerID, Game1 Game1Instance)
        {
            bool ItemEquipped = false;
            // The grid's ID is stored before the equip and HUD calls and again after them, so it
            // is the selected ID both while they run and once they return.
            CharacterSelect.SelectedItemForCustomizationID = ItemsScreen_ItemGrid.SelectedItemID;
            CharacterSelect.EquipItemToPlayerInventory(localplayer, SelectedLocalPlayerID, ItemsScreen_ItemGrid.SelectedItemID);
            CharacterSelect.customizationController.BringOnNewCustomizationHUD(Game1Instance, Game1.HeroSelectedForCustomizationRatherThanMonster,
                   localplayer, SelectedLocalPlayerID, Game1.Rnd, false);

            CharacterSelect.SelectedItemForCustomizationID = ItemsScreen_ItemGrid.SelectedItemID;
            ItemEquipped = true;
            // Returns true in every case; unlike discarding, there is no success check here.
            return ItemEquipped;
        }

        public void DrawInvItemView(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            HeaderFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);
 
            // Each mode draws its own heading at the same spot, 542,165. Held-item mode adds the
            // name, stats, item frame and item beneath it.
            if (!DisplayEmptySlot)
            {
                if (statDisplay != null)
                    statDisplay.DrawItemStatViewer(pointspritebatch, HUDSheet, Offset, GameFont);

                TextFunctions.DrawTextWithDropShadow(AllGameText.InventoryItems_HeldItem, 5, new Vector2(542, 165) + Offset,
                      Color.White, 1, GameFont, pointspritebatch,
                       Game1.ReferenceScreenRes, true, false);

                TextFunctions.DrawTextWithDropShadow(ItemName, 3.5f, new Vector2(542, 210) + Offset,
                     Color.White, 1, GameFont, pointspritebatch,
                      Game1.ReferenceScreenRes, true, false);

                ItemsScreen_ItemGrid.DrawItemFrame(pointspritebatch, SpriteSheet, Offset, SelectedItem, false, 0.5f);
                SelectedItem.DrawSimpleItem(pointspritebatch, SpriteSheet, Offset);
            }
            else
            {
                TextBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
                TextFunctions.DrawTextWithDropShadow(AllGameText.InventoryItems_EmptySlot, 5, new Vector2(542, 165) + Offset,
                     Color.White, 1, GameFont, pointspritebatch,
                      Game1.ReferenceScreenRes, true, false);
            }
        }



    }
}
