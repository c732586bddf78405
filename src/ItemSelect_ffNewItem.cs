/*
 * Builds and runs the left-hand panel for an unassigned item picked on the items grid. The panel
 * shows the item, its name, how many spare copies the player holds, a stat cascade, previous and
 * next icons that step through available items, and a back arrow. SetUpNewItemView captures the
 * grid's current ID and builds everything. UpdateNewItem re-reads the copy count each frame and
 * keeps the static NoItemSelectedOnGrid flag in step with it; once IsLerpComplete is true, it also
 * handles taps and the hardware back button. Stepping only asks ItemsScreen_ItemGrid to move and
 * reports the move through the return value. DrawNewItemView uses the same flag to choose between
 * the item details and a no-item message.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class ItemSelect_ffNewItem
    {
        FF_Frame HeaderFrame;
        Item itemToDraw;
        ItemStatViewer_ForItemSwapPage statDisplay;
        private ItemDescription itemtext;

        GameObject BackArrow;
        GameObject NextItemArrow;
        GameObject PreviousItemIcon;
        GameObject NextItemIcon;

        private string ItemName;
        /// <summary>
        /// Grid ID captured at set-up; every per-frame copy count is looked up with it, and only
        /// SetUpNewItemView changes it.
        /// </summary>
        private int ItemIDCurrentlyDisplaying;
        private int NumberOfDuplicates;

        /// <summary>
        /// Static, so CheckItemsSelected can set it without an instance; true switches the panel to
        /// the no-item message.
        /// </summary>
        internal static bool NoItemSelectedOnGrid;

        public ItemSelect_ffNewItem()
        {
        }

        public void SetUpNewItemView(SpriteFont GameFont, Player localplayer)
        {
            NoItemSelectedOnGrid = false;

            BackArrow = new GameObject();
            BackArrow.DrawRect = new Rectangle(281, 74, 5, 27);
            BackArrow.SetDrawOriginToCentre();
            BackArrow.scale = 5;
            BackArrow.vLocation = new Vector2(25,370);

            NextItemArrow = new GameObject();
            NextItemArrow.DrawRect = new Rectangle(283, 64+3, 3, 11-6);
            NextItemArrow.scale = 6;
            NextItemArrow.SetDrawOriginToCentre();
            NextItemArrow.vLocation = new Vector2(400,180);

            PreviousItemIcon = new GameObject();
            PreviousItemIcon.DrawRect = new Rectangle(267, 64 + 3, 7, 7);
            PreviousItemIcon.scale = 5;
            PreviousItemIcon.SetDrawOriginToCentre();
            PreviousItemIcon.vLocation = new Vector2(420, 180);

            NextItemIcon = new GameObject();
            NextItemIcon.DrawRect = new Rectangle(274, 64 + 3, 7, 7);
            NextItemIcon.scale = 5;
            NextItemIcon.SetDrawOriginToCentre();
            NextItemIcon.vLocation = new Vector2(470, 180);

            itemToDraw = new Item(ItemsScreen_ItemGrid.SelectedItemID, true);
            itemToDraw.scale = 6 * Game1.ScreenRationReductionMultiplier.Y;
            itemToDraw.vLocation = new Vector2(440, 320);

            ItemIDCurrentlyDisplaying = ItemsScreen_ItemGrid.SelectedItemID;
            
            itemtext = new ItemDescription();

            HeaderFrame = new FF_Frame(new Vector2(ff_ItemAssignScreen.FFFrameWidth, ff_ItemAssignScreen.FFFrameWidth * 2 + ItemsScreen_ff_EquipHeader.BoxHeight + 25),
               new Vector2(Game1.ReferenceScreenRes.X * 0.5f - ff_ItemAssignScreen.FFFrameWidth * 2, 380), 3);

            statDisplay = new ItemStatViewer_ForItemSwapPage(new Vector2(160, 280));

            // The cascade is built even when the grid ID is 0; the name and the assign button need
            // a real selection.
            statDisplay.SetUpCascade(ItemsScreen_ItemGrid.SelectedItemID);

            if (ItemsScreen_ItemGrid.SelectedItemID > 0)
            {
                ItemName =  ItemArray.itemsArray[ItemsScreen_ItemGrid.SelectedItemID].Name;

                // Built only when missing and the player's slot is empty or locked, so an existing
                // button keeps its scale state.
                if (ItemsSCreen_StaticNewItemButton.AssignItemButton == null && CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked)
                    ItemsSCreen_StaticNewItemButton.SetUpAssignButton(localplayer);
            }
        }

        internal static void CheckItemsSelected(Player localplayer, int ItemIDCurrentlyDisplaying)
        {
            // Zero or fewer unassigned copies of the given ID means there is nothing left to show.
            if (localplayer.ItemsCollected_Unassigned[ItemIDCurrentlyDisplaying] <= 0)
                NoItemSelectedOnGrid = true;
            else
                NoItemSelectedOnGrid = false;
        }

        public bool UpdateNewItem(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, out bool ExitScreenToItemsView, bool IsLerpComplete)
        {
            bool UpdateAllObjectsNeeded = false;

            // The count can change while the panel is open. Going from 1 to 0 raises the flag on
            // the next frame; a count back above 0 clears the flag and restarts the cascade.
            NumberOfDuplicates = localplayer.ItemsCollected_Unassigned[ItemIDCurrentlyDisplaying];
            if (localplayer.ItemsCollected_Unassigned[ItemIDCurrentlyDisplaying] <= 0 && !NoItemSelectedOnGrid)
                NoItemSelectedOnGrid = true;
            else if (NoItemSelectedOnGrid && NumberOfDuplicates > 0)
            {
                //reinitiate cascade
                NoItemSelectedOnGrid = false;
                // Restarts from the grid's current selection, which after cycling can differ from
                // ItemIDCurrentlyDisplaying.
                statDisplay.SetUpCascade(ItemsScreen_ItemGrid.SelectedItemID);
            }

            ExitScreenToItemsView = false;
  
            itemtext.UpdateItemDesciption(DeltaTime);
            // Stats, icon colours and all input wait for IsLerpComplete, so nothing can be tapped
            // mid-transition; the description keeps updating regardless.
            if (IsLerpComplete)
            {
                if (statDisplay != null)
                    statDisplay.UpdateCacade(DeltaTime);

                NextItemIcon.UpdateColours(DeltaTime);
                PreviousItemIcon.UpdateColours(DeltaTime);

                bool NextHit = false;
                bool PrevHit = false;
                bool CancelHit = false;

                // Taps with a negative X are ignored. Each flag latches on the first tap that hits
                // it, so several touches on the same target count as one press.
                for (int k = 0; k < MultiTouchTapArray.Length; k++)
                {
                    if (MultiTouchTapArray[k].X >= 0)
                    {
                        // The next icon's test centre is pushed 3 × scale to the right and the
                        // previous icon's to the left, both using the next icon's scale. With
                        // scale 5, next is tested around 485,180 and previous around 405,180, each
                        // with width and height 7+8 = 15 passed alongside the scale.
                        if (!NextHit)
                            NextHit = MathStuff.CheckPointCollision(true, NextItemIcon.vLocation + new Vector2(3 * NextItemIcon.scale, 0), NextItemIcon.scale, NextItemIcon.DrawRect.Width + 8, NextItemIcon.DrawRect.Width + 8,
                              MultiTouchTapArray[k]);

                        if (!PrevHit)
                            PrevHit = MathStuff.CheckPointCollision(true, PreviousItemIcon.vLocation - new Vector2(3 * NextItemIcon.scale, 0), PreviousItemIcon.scale,
                                PreviousItemIcon.DrawRect.Width + 8, PreviousItemIcon.DrawRect.Width + 8, MultiTouchTapArray[k]);

                        // The back arrow's box gets wider padding: 5+17 = 22 wide and 27+8 = 35
                        // high.
                        if (!CancelHit)
                            CancelHit = MathStuff.CheckPointCollision(true, BackArrow.vLocation, BackArrow.scale,
                                BackArrow.DrawRect.Width + 17, BackArrow.DrawRect.Height + 8, MultiTouchTapArray[k]);
                    }
                }

                // The hardware back button counts as a back tap only while the arrow's X is not
                // negative.
                if (localplayer.playerinput.BackbuttonPressed && BackArrow != null && BackArrow.vLocation.X >= 0)
                    CancelHit = true;


                bool CanShift = true;
                // Next takes precedence over previous, and both take precedence over cancel, so
                // only one action runs per frame.
                if (NextHit)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                    // CycleToNextAvailableItem reports whether the grid selection moved and sets
                    // CanShift. Only a real move sets the return value and, when the slot is empty
                    // or locked, re-shows the assign button.
                    if (ItemsScreen_ItemGrid.CycleToNextAvailableItem(1, localplayer, out CanShift))
                    {
                        UpdateAllObjectsNeeded = true;

                        // After moving forward, the previous icon gets 1 as its final SetAlpha
                        // value. When CanShift comes back false, the next icon gets 0.3 instead.
                        PreviousItemIcon.SetAlpha(true, 0.2f, 1, 1);

                        if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked)
                            ItemsSCreen_StaticNewItemButton.TargetScale = 1;

                        if (!CanShift)
                        {
                            PreviousItemIcon.SetAlpha(true, 0.2f, 1, 1);
                            NextItemIcon.SetAlpha(true, 0.2f, 1, 0.3f);
                        }

                    }

                }

                else if (PrevHit)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
                    if (ItemsScreen_ItemGrid.CycleToNextAvailableItem(-1, localplayer, out CanShift))
                    {
                        UpdateAllObjectsNeeded = true;

                        NextItemIcon.SetAlpha(true, 0.2f, 1, 1);

                        if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked)
                            ItemsSCreen_StaticNewItemButton.TargetScale = 1;

                        if (!CanShift)
                        {
                            NextItemIcon.SetAlpha(true, 0.2f, 1, 1);
                            PreviousItemIcon.SetAlpha(true, 0.2f, 1, 0.3f);
                        }
                    }
                }

                else if (CancelHit)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    // The back flag is cleared so the same press is not handled a second time.
                    localplayer.playerinput.BackbuttonPressed = false;
                    ExitScreenToItemsView = true;
                }
               
            }
            // True only when the grid selection moved. itemToDraw, ItemName,
            // ItemIDCurrentlyDisplaying and the stats still describe the earlier item, since
            // nothing here rebuilds them.
            return UpdateAllObjectsNeeded;
        }

        public void DrawNewItemView(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont)
        {
            HeaderFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);
            // The back arrow takes its alpha and colour from the shared CharacterSelect flashing
            // values rather than from its own fields.
            BackArrow.Draw(pointspritebatch, SpriteSheet, BackArrow.vLocation + Offset, BackArrow.scale, 0, true, BackArrow.DrawRect,
                       CharacterSelect.SlowerFlashingForSelect.fAlpha, new Color(CharacterSelect.SlowerFlashingForSelect.fRed, CharacterSelect.SlowerFlashingForSelect.fGreen, CharacterSelect.SlowerFlashingForSelect.fBlue));
            //Shadow
            PreviousItemIcon.Draw(pointspritebatch, SpriteSheet, new Vector2(3, 3) + PreviousItemIcon.vLocation + Offset, PreviousItemIcon.scale, 0, true, PreviousItemIcon.DrawRect,
                PreviousItemIcon.fAlpha, Color.Black);
            // Shadows are drawn first, offset by 3,3 in black at each icon's own alpha, so the
            // coloured icons land on top.
            NextItemIcon.Draw(pointspritebatch, SpriteSheet, new Vector2(3, 3) + NextItemIcon.vLocation + Offset, NextItemIcon.scale, 0, true, NextItemIcon.DrawRect,
                NextItemIcon.fAlpha, Color.Black);
        

            PreviousItemIcon.Draw(pointspritebatch, SpriteSheet, PreviousItemIcon.vLocation + Offset, PreviousItemIcon.scale, 0, true);

            NextItemIcon.Draw(pointspritebatch, SpriteSheet, NextItemIcon.vLocation + Offset, NextItemIcon.scale, 0, true);


            ItemsScreen_ItemGrid.DrawItemFrame(pointspritebatch, SpriteSheet, Offset, itemToDraw, false, 0.5f);

            if (NoItemSelectedOnGrid)
            {
                TextFunctions.DrawTextWithDropShadow(AllGameText.NewItem_NoItem, 5, new Vector2(50, 165) + Offset,
                    Color.White, 1, GameFont, pointspritebatch,
                     Game1.ReferenceScreenRes, true, false);
            }
            else
            {
                if (statDisplay != null)
                    statDisplay.DrawItemStatViewer(pointspritebatch, HUDSheet, Offset,GameFont);

                itemToDraw.DrawSimpleItem(pointspritebatch, SpriteSheet, Offset);

                TextFunctions.DrawTextWithDropShadow(AllGameText.NewItem_NewItem, 5, new Vector2(50, 165) + Offset,
                 Color.White, 1, GameFont, pointspritebatch,
                  Game1.ReferenceScreenRes, true, false);

                // The count is appended to the label text; a count of 3 shows the label followed
                // by 3, in cyan beside the heading.
                TextFunctions.DrawTextWithDropShadow(AllGameText.NewItem_X + NumberOfDuplicates, 5, new Vector2(250, 165) + Offset,
                   Color.Cyan, 1, GameFont, pointspritebatch,
                    Game1.ReferenceScreenRes, true, false);


                TextFunctions.DrawTextWithDropShadow(ItemName, 3.5f, new Vector2(50, 210) + Offset,
                   Color.White, 1, GameFont, pointspritebatch,
                    Game1.ReferenceScreenRes, true, false);
            }
        }




    }
}
