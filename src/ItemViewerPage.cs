/*
 * Runs the item-assignment screen. It shows a scrolling grid of the player's unassigned item
 * types, the selected hero's or pet monster's held slots, two stat viewers and a swap button.
 * SetUpItemsScreen resets the slots and builds the grid through SetUpItemArray.
 * UpdateItemviewerpage then slides the page in and tracks one grid selection and one held-slot
 * selection. It spawns the swap button once both viewers are active, and a press moves the chosen
 * type into the selected slot through ModifyItemsList. Grid input waits until the page offset
 * reaches zero, and drawing stops once it sits at the offscreen target that CancelItemsScreen
 * sends it back to.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq; //Needed for Array Dot Contains
namespace PrilaTro
{
    class ItemViewerPage
    {
        /// <summary>
        /// One reference-screen width to the right. The page starts here, and DrawItemsPage skips
        /// everything while ItemsOffset equals it.
        /// </summary>
        Vector2 StaticOffscreenTarget = new Vector2(Game1.ReferenceScreenRes.X, 0);
        //Main Item Array and Dimensions
        int Xwidth = 8; int YHieght = 5;
        ItemFilter CurentItemFilter;
        /// <summary>
        /// Indexed [column, row]. Cells past the last available type are filled with Item(-1,
        /// false) placeholders.
        /// </summary>
        public Item[,] itemsforItemScreen;
        //Movement Handling Vectors for item screen
        Vector2 ItemsOffset;
        Vector2 ItemsTargetOffset;
        float ItemsOffsetTimer;
        //Tutorial Box
        TutorialBox tutorialbox = new TutorialBox();
        /// <summary>
        /// Set when a grid item is tapped. While it is true, SetUpItemArray counts only one
        /// available type, and the description box updates and can draw.
        /// </summary>
        bool TutorialBoxActive = false;
        //Item Assign HandlersVectors
        bool InventoryItemSelected = false;
        /// <summary>
        /// Type ID (index into ItemsCollected_Unassigned) of the last tapped grid item. The swap
        /// decrements this count and writes this ID into the held slot.
        /// </summary>
        int SelectedItemArrayID;
        ScrollBar scrollbar;
        /// <summary>
        /// Single-element array. Slot 0 stays null until both stat viewers are active.
        /// </summary>
        FramedButton[] itemassignmentbuttons;  //SwapItemButtons
        //Stat Viewers 
        ItemStatViewer_ForItemSwapPage ItemsToBeSelected; //Left Stat Viewer
        ItemStatViewer_ForItemSwapPage playerselectedItem; //Right Stat Viewer
        /// <summary>
        /// Enlarged copy of the tapped grid item. ItemID 0 means none is chosen, and update and
        /// draw skip it then.
        /// </summary>
        Item SelectedItem;
        /// <summary>
        /// Must run before update or draw, because it creates the grid, scrollbar, viewers and
        /// swap-button array that those methods use directly.
        /// </summary>
        public void SetUpItemsScreen(Player localplayer, int SelectedPlayerID, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID)
        {
            //Set up Main Option Buttons
            SelectedItem = new Item(0, true);
            // A fresh array drops any swap button left from an earlier visit or swap.
            itemassignmentbuttons = new FramedButton[1];
            InventoryItemSelected = false;
            //Check the Characters Items and Reset them to the correct positions.
            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                // Re-lays each held slot by its index so the row starts in its normal positions.
                for (int i = 0; i < localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items.Length; i++)
                {
                    localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items[i].SetItemPositionsForeSlots(i, true);
                }
            }
            else
            {
                for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items.Length; i++)
                {
                    localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items[i].SetItemPositionsForeSlots(i, true);
                }
            }

            //Check for Items Not Currently on anyones squad and fill The array with All the item types.
            TutorialBoxActive = false;
            SetUpItemArray(ItemFilter.All,localplayer);
            //New Stat Viewers
            Vector2 pos = new Vector2(720, 300);
            ItemsToBeSelected = new ItemStatViewer_ForItemSwapPage(pos);

            pos = new Vector2(920, 300);

            playerselectedItem = new ItemStatViewer_ForItemSwapPage(pos);
            //Make sure the tutorial is off 
            TutorialBoxActive = false;
        }
        /// <summary>
        /// Each non-null filter is stored here, but the grid is always built from every type with a
        /// positive count.
        /// </summary>
        public void SetUpItemArray(ItemFilter item_filter, Player localplayer)
        {
            int arrayID = 0;
            Xwidth = 8;
            CurentItemFilter = item_filter;
            //Calculate the Height
            int items_avaiable_for_use = 0;
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
            {
                if (localplayer.ItemsCollected_Unassigned[i] > 0) items_avaiable_for_use++;
            }
            if (TutorialBoxActive) items_avaiable_for_use = 1;
            // Integer division plus one spare row. For example, 5 types give 1 row, 8 give 2 (the
            // second all placeholders) and 17 give 3.
            YHieght = 1 + items_avaiable_for_use / Xwidth;

            // Cell spacing is 6% of the reference width in both directions, so cells are square.
            float OffsetForX = (Game1.ReferenceScreenRes.X * 0.06f);
            float OffsetForY = OffsetForX;
            // Centres the columns on 35% of the width. With 8 columns, start = 0.35W − 4·off +
            // 0.5·off, so column 3.5 lands at 0.35W. Rows start at 44% of the height.
            Microsoft.Xna.Framework.Vector2 StartPos = new Vector2((Game1.ReferenceScreenRes.X * 0.35f) - (OffsetForX * Xwidth * 0.5f) + OffsetForX * 0.5f, (Game1.ReferenceScreenRes.Y * 0.44f));

            itemsforItemScreen = new Item[Xwidth, YHieght];
            ItemsTargetOffset = new Microsoft.Xna.Framework.Vector2(0, 0);
            // Page placed offscreen with a zero target, so later updates slide it into view.
            ItemsOffset = StaticOffscreenTarget;
            // Vertical extent of the last placed item (its row offset plus three base item
            // widths), given to the scrollbar. It stays 0 when nothing is placed, including in the
            // tutorial branch.
            float locationfee = 0;
            //Create an Exception for the Item Screen Tutorial if Active
            if (Game1.TutoialForItemsActive)
            {
                // The tutorial shows one fixed item in a 1x1 grid; Xwidth is set back to 8 at the
                // start of later calls to SetUpItemArray.
                itemsforItemScreen = new Item[1, 1];
                itemsforItemScreen[0, 0] = new Item(Game1.ItemIndexForItemsTutorial, true);
                itemsforItemScreen[0, 0].vLocation = StartPos + new Microsoft.Xna.Framework.Vector2(OffsetForX * 0, OffsetForY * 0);
                itemsforItemScreen[0, 0].scale = 3;
                YHieght = 1;
                Xwidth = 1;
            }
            else
            {
                for (int j = 0; j < YHieght; j++)
                {
                    // i only advances when a cell is filled, while arrayID walks every type. Types
                    // with a zero count are therefore skipped without leaving gaps.
                    for (int i = 0; i < Xwidth; )
                    {
                        if (arrayID < localplayer.ItemsCollected_Unassigned.Length)
                        {
                            if (localplayer.ItemsCollected_Unassigned[arrayID] > 0)
                            {
                                itemsforItemScreen[i, j] = new Item(arrayID, true);
                                itemsforItemScreen[i, j].vLocation = StartPos + new Microsoft.Xna.Framework.Vector2(OffsetForX * i, OffsetForY * j);
                                itemsforItemScreen[i, j].scale = 3;
                                i++;
                                locationfee = OffsetForY * j + ItemArray.BaseItemRectangle.Width * 3;
                            }
                            arrayID++;
                        }
                        else
                        {
                            // All types are checked, so the rest of the grid gets placeholders.
                            itemsforItemScreen[i, j] = new Item(-1, false);
                            i++;
                        }
                    }
                }
            }
            scrollbar = new ScrollBar(new Vector2(80, 310), 530, locationfee, YHieght, 20);
            // Scrolling is enabled only past 3 rows, which takes at least 24 available types (1 +
            // 24/8 = 4).
            if (YHieght > 3) scrollbar.bActive = true; else scrollbar.bActive = false;
        }

        public void CancelItemsScreen()
        {
            // Restarts the lerp and aims the page back offscreen. Once it arrives, DrawItemsPage
            // draws nothing.
            ItemsOffsetTimer = 0;
            ItemsTargetOffset = new Vector2(Game1.ReferenceScreenRes.X, 0);
        }
        /// <summary>
        /// Two pet IDs arrive. SelectedPetMonsterID picks the list for taps and swaps, and
        /// selectedPetMonsterID is passed into ModifyItemsList.
        /// </summary>
        public void UpdateItemviewerpage(float DeltaTime, Vector2[] MultitouchTapArray, SpriteFont GameFont, Player localplayer, int SelectedPlayerID, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID, int SelectedPetMonsterID)
        {
            // Advances ItemsOffset toward ItemsTargetOffset at 2.5 times frame time.
            MathStuff.LerpVector(DeltaTime * 2.5f, 0.3f, 0.3f, ref ItemsOffsetTimer, ItemsTargetOffset, ref ItemsOffset);
            scrollbar.UpdateScrollBar(DeltaTime);
            if (SelectedItem.ItemID != 0) SelectedItem.UpdateScaleAndOffsetForItemSelectSCreen(DeltaTime);
            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                // Held-slot taps are handled every frame, even while the page is still sliding.
                UpdateItemTaps(localplayer.heroes[SelectedPlayerID].battledata.itemsheld, DeltaTime, MultitouchTapArray, localplayer);
            }
            else
            {
                UpdateItemTaps(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.itemsheld, DeltaTime, MultitouchTapArray, localplayer);
            }
            playerselectedItem.UpdateCacade(DeltaTime);
            // The grid, left viewer, swap button and description box respond only once the page
            // has fully arrived.
            if (ItemsOffset == Vector2.Zero)
            {
                ItemsToBeSelected.UpdateCacade(DeltaTime);

                bool PointerfoundItem = false;
                for (int j = 0; j < YHieght; j++)
                {
                    for (int i = 0; i < Xwidth; i++)
                    {
                        if (itemsforItemScreen[i, j].ItemIsNull == false)
                        {
                            for (int g = 0; g < MultitouchTapArray.Length; g++)
                            {
                                // Touches with a negative X are ignored.
                                if (PointerfoundItem == false && MultitouchTapArray[g].X >= 0)
                                {
                                    // Hit test at the scrolled location, using the item's scale
                                    // over a 16×16 base.
                                    bool found = MathStuff.CheckPointCollision(
                                        true, itemsforItemScreen[i, j].vLocation + scrollbar.OffsetForInputsAndDrawingOfScrolledObjects, itemsforItemScreen[i, j].scale, 16, 16
                                        , MultitouchTapArray[g]);
                                    // Tapping an already-selected item does nothing, and
                                    // Game1.AllowItemSelection can block new selections.
                                    if (found && Game1.AllowItemSelection && itemsforItemScreen[i, j].ItemSelected == false)
                                    {
                                        //Turn Off all Other selections
                                        itemsforItemScreen[i, j].ItemSelected = true;
                                        // Name and description are joined by "~" into one
                                        // description-box text.
                                        tutorialbox.SetUpTutorial(ItemArray.itemsArray[itemsforItemScreen[i, j].ItemID].Name+"~"+ItemArray.itemsArray[itemsforItemScreen[i, j].ItemID].Description,GameFont,ActiveTutorialMode.None,true,new Vector2(90,180), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
                                        TutorialBoxActive = true;
                                        ItemsToBeSelected.SetUpCascade(itemsforItemScreen[i, j].ItemID);
                                        SelectedItemArrayID = itemsforItemScreen[i, j].ItemID;
                                        // SelectedItem copies the tapped item, starts at its
                                        // scrolled screen spot and animates toward (720, 225).
                                        SelectedItem.SetUpItemFromID(itemsforItemScreen[i, j].ItemID, true);
                                        SelectedItem.vLocation = itemsforItemScreen[i, j].vLocation + scrollbar.OffsetForInputsAndDrawingOfScrolledObjects;
                                        SelectedItem.SetScaleAndOffsetForItemSelectScreen(true, false, new Vector2(720, 225));
                                        // Called after the left viewer is filled, so the swap
                                        // button appears at once if a held slot is already chosen.
                                        CheckForSpawningSwapButton(localplayer);
                                        // Clears every other cell, so at most one grid item stays
                                        // selected.
                                        for (int jj = 0; jj < YHieght; jj++)
                                        {
                                            for (int ii = 0; ii < Xwidth; ii++)
                                            {
                                                if (itemsforItemScreen[ii, jj].ItemIsNull == false)
                                                {
                                                    if (ii != i || jj != j)
                                                    {
                                                        itemsforItemScreen[ii, jj].ItemSelected = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (itemassignmentbuttons[0] != null)
                {
                    bool PressedITemButton = itemassignmentbuttons[0].UpdateButton(MultitouchTapArray, DeltaTime);
                    if (PressedITemButton && Game1.AllowItemAssignemnt)
                    {
                        // The chosen type's count drops before the swap, and ModifyItemsList adds
                        // the replaced item's type back.
                        localplayer.ItemsCollected_Unassigned[SelectedItemArrayID]--;
                        if (HeroSelectedForCustomizationRatherThanMonster)
                        {
                            ModifyItemsList(localplayer.heroes[SelectedPlayerID].battledata.itemsheld, HeroSelectedForCustomizationRatherThanMonster, selectedPetMonsterID, SelectedPlayerID, localplayer);
                        }
                        else
                        {
                            ModifyItemsList(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.itemsheld, HeroSelectedForCustomizationRatherThanMonster, selectedPetMonsterID, SelectedPlayerID, localplayer);
                        }
                        // In this tutorial step, further assignments are blocked after the first
                        // one.
                        if (Game1.tutorialmode == ActiveTutorialMode.Menu_ItemGet9_Assign2 && Game1.AllowItemAssignemnt == true)
                        {
                            Game1.AllowItemAssignemnt = false;
                        }
                    }
                }
                if (TutorialBoxActive == true)
                {
                    tutorialbox.UpdateTutorialBox(DeltaTime);
                }

            }

        }
        void ModifyItemsList(ItemsHeldByCharacter itemsheld, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID, int SelectedPlayerID, Player localplayer)
        {

            for (int i = 0; i < itemsheld.items.Length; i++)
            {
                // Acts on every selected slot. UpdateItemTaps keeps at most one selected.
                if (itemsheld.items[i].ItemSelected)
                {
                    //First add the Used Item to the Array.
                    if (itemsheld.items[i].ItemID != 0)
                    {
                        if (HeroSelectedForCustomizationRatherThanMonster)
                        {
                            localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items[i].ItemID] += 1;
                        }
                        else
                        {
                            localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items[i].ItemID] += 1;
                        }
                    }
                    itemsheld.items[i].ItemID = SelectedItemArrayID;
                    // Saves only after both the counts and the slot's ID have changed.
                    if (Game1.g_autoSave) SaveLoad.SaveScores(localplayer, 0);
                    //Refresh the Item screen.
                    SetUpItemsScreen(localplayer, SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster, selectedPetMonsterID);
                    //Then adding the new item to the characters list;
                    itemsheld.items[i].SetUpItemFromID(SelectedItemArrayID, true);
                    // Runs after SetUpItemsScreen has re-laid the slots and recreated the viewers
                    // and swap-button array, so the slot then animates toward (922, 225).
                    itemsheld.items[i].SetScaleAndOffsetForItemSelectScreen(true, false, new Microsoft.Xna.Framework.Vector2(922, 225));
                }
            }
            // Finally every slot gets the (false, true) call, the same one used when
            // UpdateItemTaps clears all selections.
            for (int i = 0; i < itemsheld.items.Length; i++)
            {
                itemsheld.items[i].SetScaleAndOffsetForItemSelectScreen(false, true, Vector2.Zero);
            }
        }
        /// <summary>
        /// Tapping an unselected held slot selects only it, moves it toward (922, 225) and fills
        /// the right viewer. Tapping the selected slot again clears every selection and deactivates
        /// that viewer. Both paths recheck the swap button.
        /// </summary>
        void UpdateItemTaps(ItemsHeldByCharacter itemsheld, float DeltaTime, Vector2[] MultitouchTapArray, Player localplayer)
        {
            bool TapFoundSelectedItem = false;
            for (int i = 0; i < itemsheld.items.Length; i++)
            {
                itemsheld.items[i].UpdateScaleAndOffsetForItemSelectSCreen(DeltaTime);
                if (Game1.AllowHeroItemSlotSelection)
                {
                    // Returns only whether the current slot was tapped, since it is reassigned on
                    // every pass.
                    TapFoundSelectedItem = itemsheld.items[i].CheckItemTaps(MultitouchTapArray ,true);
                    if (TapFoundSelectedItem)
                    {
                        if (itemsheld.items[i].ItemSelected == false)
                        {
                            itemsheld.items[i].ItemSelected = true;
                            itemsheld.items[i].SetScaleAndOffsetForItemSelectScreen(true, false, new Microsoft.Xna.Framework.Vector2(922, 225));
                            playerselectedItem.SetUpCascade(itemsheld.items[i].ItemID);
                            CheckForSpawningSwapButton(localplayer);
                            for (int ii = 0; ii < itemsheld.items.Length; ii++)
                            {
                                if (ii != i)
                                {
                                    itemsheld.items[ii].ItemSelected = false;
                                    itemsheld.items[ii].SetScaleAndOffsetForItemSelectScreen(false, false, Vector2.Zero);
                                }
                            }
                        }
                        else
                        {
                            for (int ii = 0; ii < itemsheld.items.Length; ii++)
                            {
                                itemsheld.items[ii].ItemSelected = false;
                                itemsheld.items[ii].SetScaleAndOffsetForItemSelectScreen(false, true, Vector2.Zero);
                            }
                            playerselectedItem.Deactivate();
                            CheckForSpawningSwapButton(localplayer);
                        }
                    }
                }
            }
        }
        void CheckForSpawningSwapButton(Player localplayer)
        {
            // Each call made while both viewers are active builds a new button, replacing any
            // existing one.
            if (ItemsToBeSelected.Active && playerselectedItem.Active)
            {
                // Sits at (825, 230), between the two viewers.
                itemassignmentbuttons[0] = new FramedButton(ButtonResult.SwapItems, new Vector2(825, 230), false, 1, 0.8f, true, 0, false, true, false,true,localplayer);
                itemassignmentbuttons[0].SetToAlternateButtonSize(0);
            }
            else
            {
                if (itemassignmentbuttons[0] != null)
                {
                    // The existing button is lerped off screen rather than set to null, so it
                    // still updates and draws.
                    itemassignmentbuttons[0].LerpOffScreen();
                }
            }
        }
        public void DrawItemsPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, GameObject MiniDiceFrame, SpriteFont GameFont, Player localplayer, int SelectedPlayerID, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID, Texture2D HUDSheet)
        {
            // Draw order is swap button, scrollbar, chosen item, held slots, stat viewers,
            // description box, then the grid.
            if (StaticOffscreenTarget != ItemsOffset)
            {
                if (itemassignmentbuttons[0] != null) itemassignmentbuttons[0].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, ItemsOffset);
                scrollbar.DrawScrollBar(pointspritebatch, HUDSheet, ItemsOffset);
                if (SelectedItem.ItemID != 0) SelectedItem.DrawItemInSlot(pointspritebatch, HUDSheet, ItemsOffset, 0, true, false, true);
                if (HeroSelectedForCustomizationRatherThanMonster)
                {
                    for (int i = 0; i < localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items.Length; i++)
                    {
                        localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items[i].DrawItemInSlot(pointspritebatch, HUDSheet, ItemsOffset, i, true, false, true);
                    }
                }
                else
                {
                    for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items.Length; i++)
                    {
                        localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items[i].DrawItemInSlot(pointspritebatch, HUDSheet, ItemsOffset, i, true, false, true);
                    }
                }
                DrawStatsItemBar(pointspritebatch, HUDSheet, GameFont);
                // The description box is drawn only when no tutorial mode is running.
                if (TutorialBoxActive && Game1.tutorialmode == ActiveTutorialMode.None) tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, ItemsOffset);

                for (int j = 0; j < YHieght; j++)
                {
                    for (int i = 0; i < Xwidth; i++)
                    {
                        if (itemsforItemScreen[i, j].ItemIsNull == false)
                        {
                            // Only cells inside the scrollbar's draw band are drawn.
                            if (itemsforItemScreen[i, j].vLocation.Y > ItemsOffset.Y + scrollbar.DoNotDrawItemsAboveThisHeight && itemsforItemScreen[i, j].vLocation.Y < ItemsOffset.Y + scrollbar.DoNotDrawItemsBelowThisHeight)
                            {
                                float FadeOut = 1;
                                // Outside the fully visible zone, alpha comes from the scrollbar's
                                // fade area.
                                if (itemsforItemScreen[i, j].vLocation.Y + ItemsOffset.Y > scrollbar.AlphaItemsBelowThisHeight || itemsforItemScreen[i, j].vLocation.Y + ItemsOffset.Y < scrollbar.AlphaItemsAboveThisHeight)
                                {
                                    FadeOut = scrollbar.GetAlphaFromFadeOutArea(itemsforItemScreen[i, j].vLocation + ItemsOffset) ;
                                }
                                // A selected cell gets a 1.2× tinted frame beneath its normal
                                // white frame.
                                if (itemsforItemScreen[i, j].ItemSelected) MiniDiceFrame.Draw(pointspritebatch, HUDSheet, scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + ItemsOffset + itemsforItemScreen[i, j].vLocation, 1.2f, 0, true, MiniDiceFrame.DrawRect, 1 * FadeOut, CustomizationUpgradeColour.UpgradeColour.GetColour());
                                MiniDiceFrame.Draw(pointspritebatch, HUDSheet, scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + ItemsOffset + itemsforItemScreen[i, j].vLocation, 1, 0, true, MiniDiceFrame.DrawRect, 1 * FadeOut, Color.White);
                                itemsforItemScreen[i, j].Draw(pointspritebatch, HUDSheet, scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + ItemsOffset + itemsforItemScreen[i, j].vLocation, itemsforItemScreen[i, j].scale, 0, true, itemsforItemScreen[i, j].DrawRect,
                                    itemsforItemScreen[i, j].fAlpha * FadeOut, itemsforItemScreen[i, j].GetColour());
                                // Counter shows how many of this type are still unassigned.
                                itemsforItemScreen[i, j].DrawCounter(localplayer.ItemsCollected_Unassigned[itemsforItemScreen[i, j].ItemID], pointspritebatch, GameFont, scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + ItemsOffset, FadeOut);
                            }
                        }
                    }
                }
            }
        }
        public void DrawStatsItemBar(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            // Both viewers draw with the page offset, so they slide with the page.
            ItemsToBeSelected.DrawItemStatViewer(pointspritebatch, HUDSheet, ItemsOffset, GameFont);
            playerselectedItem.DrawItemStatViewer(pointspritebatch, HUDSheet, ItemsOffset, GameFont);
        }


    }
}
