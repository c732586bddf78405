/*
 * Builds and runs one page of the items screen grid. SetItemGrid filters the item catalogue by the
 * current view mode and the player's per-item counts, keeps the slice for the current page and
 * lays it out in rows of XCount. updateItemgrid turns a tap into SelectedItemID, and DrawItemGrid
 * draws a frame under each cell whose look depends on selection and lock state. The page number,
 * next-page flag, selection and frame sprite are static, so page buttons, item cycling and the
 * customization slots all share those same values.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class ItemsScreen_ItemGrid
    {
        /// <summary>
        /// The grid is 12 columns by 5 rows, so 60 items per page; SetItemGrid drops it to 4 rows
        /// when the vertical screen ratio multiplier is not 1.
        /// </summary>
        private int XCount = 12;
        private int YCount = 5;
        /// <summary>
        /// Cell spacing in pixels, set to 80 in SetItemGrid and reused as the tap hitbox size in
        /// updateItemgrid.
        /// </summary>
        private float YGap;
        private float XGap;
        internal static int ItemGridPageNumber;
        internal static bool ThereIsAnotherPageAfterThisOne;
        internal static GameObject ItemFrame;

        /// <summary>
        /// Index into ItemArray and ItemsCollected_Unassigned; -1 means nothing is selected, which
        /// is what SetItemGrid resets it to.
        /// </summary>
        internal static int SelectedItemID;

        List<Item> itemsToDraw;

        public ItemsScreen_ItemGrid()
        {
        }

        /// <summary>
        /// Maps a view mode to its display text; any mode without a case returns an empty string.
        /// </summary>
        internal static string GetItemsViewerViewTypeToString(ItemsViewerViewType type)
        {
            string ItemsViewerViewTypeAsString = string.Empty;
            switch (type)
            {
                case ItemsViewerViewType.All:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_All;
                    break;
                case ItemsViewerViewType.CurrentlyHeldInINventoryView:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_Current;
                    break;
                case ItemsViewerViewType.Collected:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_Collected;
                    break;
                case ItemsViewerViewType.Neutral:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_AttkNeut;
                    break;
                case ItemsViewerViewType.Fire:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_AttkFire;
                    break;
                case ItemsViewerViewType.Forest:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_AttkForest;
                    break;
                case ItemsViewerViewType.Health:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_AttkHealth;
                    break;
                case ItemsViewerViewType.Water:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_AttkWater;
                    break;
                case ItemsViewerViewType.Poison:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_AttkPoison;
                    break;
                case ItemsViewerViewType.Dfence_Neutral:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_DFNeutral;
                    break;
                case ItemsViewerViewType.Dfence_Fire:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_DFFire;
                    break;
                case ItemsViewerViewType.Dfence_Forest:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_DFForest;
                    break;
                case ItemsViewerViewType.Dfence_Water:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_DFWater;
                    break;
                case ItemsViewerViewType.Dfence_Poison:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_DFPoison;
                    break;
                case ItemsViewerViewType.Dfence_Health:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_DefHealth;
                    break;
                case ItemsViewerViewType.Special:
                    ItemsViewerViewTypeAsString = AllGameText.ItemsViewerViewType_Special;
                    break;
            }
            return ItemsViewerViewTypeAsString;
        }

        /// <summary>
        /// Moves SelectedItemID to the nearest index whose unassigned count is above zero, forward
        /// when NumberToCycleBy is positive and backward when negative. Only the sign matters, and
        /// zero changes nothing. It returns whether a move happened, and NextAvailable reports
        /// whether another held item lies beyond the new one in the same direction.
        /// </summary>
        internal static bool CycleToNextAvailableItem(int NumberToCycleBy, Player localplayer, out bool NextAvailable)
        {
            NextAvailable = false;

            int CurrentlySelected = SelectedItemID;

            bool NextFound = false;
            bool NoMoreItems = true;
            // Example: with counts {_, 0, 2, 0, 1, 3}, selection 2 and a forward move, index 4 is
            // chosen; index 5 is also held, so it returns true with NextAvailable true.
            if (NumberToCycleBy > 0)
            {
                if (CurrentlySelected < localplayer.ItemsCollected_Unassigned.Length - 1)
                {
                    // After the first hit the loop keeps scanning, only to clear NoMoreItems if a
                    // later held item exists.
                    for (int i = CurrentlySelected + 1; i < localplayer.ItemsCollected_Unassigned.Length; i++)
                    {
                        if (!NextFound)
                        {
                            if (localplayer.ItemsCollected_Unassigned[i] > 0)
                            {
                                SelectedItemID = i;
                                NextFound = true;
                            }
                        }
                        else
                        {
                            if (localplayer.ItemsCollected_Unassigned[i] > 0)
                            {
                                NoMoreItems = false;
                            }
                        }
                    }
                }
            }
            else if (NumberToCycleBy < 0)
            {
                // The backward scan stops before index 0, as does the grid's catalogue walk, which
                // starts at 1.
                if (CurrentlySelected > 1)
                {
                    for (int i = CurrentlySelected - 1; i > 0; i--)
                    {
                        if (!NextFound)
                        {
                            if (localplayer.ItemsCollected_Unassigned[i] > 0)
                            {
                                SelectedItemID = i;
                                NextFound = true;
                            }
                        }
                        else
                        {
                            if (localplayer.ItemsCollected_Unassigned[i] > 0)
                            {
                                NoMoreItems = false;
                            }
                        }
                    }
                }
            }

            // When nothing is found, or nothing lies beyond the found item, NoMoreItems stays true
            // and NextAvailable is false.
            if (NoMoreItems)
            {
                NextAvailable = false;
            }
            else
            {
                NextAvailable = true;
            }

            return NextFound;
        }

        /// <summary>
        /// Rebuilds itemsToDraw for the current page and mode and clears the selection. It has to
        /// run before updateItemgrid, before DrawItemGrid and before the page buttons are set up,
        /// because it sets ThereIsAnotherPageAfterThisOne.
        /// </summary>
        public void SetItemGrid(Player localplayer)
        {
            // During these two tutorial steps the view is forced to held items, overriding the
            // chosen mode.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems || Game1.tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
            {
                ItemsScreenController.GridViewMode = ItemsViewerViewType.CurrentlyHeldInINventoryView;
            }

            // The page drops to 4 rows, which also shrinks the Skip count used below.
            if (Game1.ScreenRatioUpwardsMultiplier.Y != 1)
            {
                YCount = 4;
            }

            ItemFrame = new GameObject();
            // Source rectangle of a 16 by 16 frame sprite, drawn centred under each item.
            ItemFrame.DrawRect = new Rectangle(816, 367, 16, 16);
            ItemFrame.SetDrawOriginToCentre();
            ItemFrame.SetAlpha(false, 0, 0.3f, 0.3f);

            SelectedItemID = -1;
            itemsToDraw = new List<Item>();
            ThereIsAnotherPageAfterThisOne = false;

            // Number of filtered items on earlier pages; for example, page 2 with 12 by 5 cells
            // skips 120.
            int Skip = 0;
            if (ItemGridPageNumber > 0)
            {
                Skip = XCount * YCount * ItemGridPageNumber;
            }

            // Count tallies the items that pass the current filter, including the skipped ones,
            // and decides both which items belong to this page and when the page overflows.
            int RawCount = 0;
            int Count = 0;
            // Index 0 of the item catalogue is never shown.
            for (int i = 1; i < ItemArray.itemsArray.Length; i++)
            {
                // Once Count reaches Skip plus one page, every later catalogue index only sets the
                // next-page flag, without checking the filter.
                if (Count - Skip < XCount * YCount)
                {
                    if (ItemsScreenController.GridViewMode == ItemsViewerViewType.All)
                    {
                        if (Count >= Skip)
                        {
                            // In All mode every index is shown, and the player's count picks the
                            // tint: 0 is half grey and locked, -1 is black and locked, and above 0
                            // is unlocked.
                            Item item = new Item(i, true);
                            item.SetUpItem();
                            // Black it out if its not owned

                            if (localplayer.ItemsCollected_Unassigned[i] == 0)
                            {
                                item.SetAllColours(0.5f, 0.5f, 0.5f);
                                item.Locked = true;
                            }
                            else if (localplayer.ItemsCollected_Unassigned[i] == -1)
                            {
                                item.SetAllColours(0, 0, 0);
                                item.Locked = true;
                            }
                            else
                            {
                                item.Locked = false;
                            }
                            itemsToDraw.Add(item);
                        }
                        Count++;
                        RawCount++;
                    }
                    else if (ItemsScreenController.GridViewMode == ItemsViewerViewType.CurrentlyHeldInINventoryView)
                    {
                        // Held view keeps only counts above zero, drawn at full colour; Locked is
                        // not set here.
                        if (localplayer.ItemsCollected_Unassigned[i] > 0)
                        {
                            if (Count >= Skip)
                            {
                                Item item = new Item(i, true);
                                item.SetUpItem();
                                item.SetAllColours(1, 1, 1);
                                itemsToDraw.Add(item);
                            }
                            Count++;
                        }
                        RawCount++;
                    }
                    else if (ItemsScreenController.GridViewMode == ItemsViewerViewType.Collected)
                    {
                        // Collected view keeps counts of 0 and above, with 0 grey and locked and
                        // positive counts at full colour; -1 entries are left out entirely.
                        if (localplayer.ItemsCollected_Unassigned[i] > -1)
                        {
                            if (Count >= Skip)
                            {
                                Item item = new Item(i, true);
                                item.SetUpItem();
                                // Black it out if its not owned
                                if (localplayer.ItemsCollected_Unassigned[i] == 0)
                                {
                                    item.SetAllColours(0.5f, 0.5f, 0.5f);
                                    item.Locked = true;
                                }
                                else
                                {
                                    item.SetAllColours(1, 1, 1);
                                    item.Locked = false;
                                }
                                itemsToDraw.Add(item);
                            }
                            Count++;
                        }
                        RawCount++;
                    }
                }
                else
                {
                    ThereIsAnotherPageAfterThisOne = true;
                }
            }

            // Lays items out row by row; with 12 columns the 14th item lands at column 1, row 1,
            // which is (80, 80 times the vertical multiplier).
            int CountX = 0;
            int CountY = 0;
            int MaxX = XCount;
            XGap = 80;
            YGap = 80;
            foreach (Item i in itemsToDraw)
            {
                i.vLocation = new Vector2(XGap * CountX, YGap * Game1.ScreenRatioUpwardsMultiplier.Y * CountY);
                i.scale = 4.5f;
                CountX++;
                if (CountX >= MaxX)
                {
                    CountY++;
                    CountX = 0;
                }
            }
        }

        /// <summary>
        /// Tests each tap with X above 0 against every cell, using a box XGap wide and YGap times
        /// the vertical multiplier high around vLocation plus Offset. It returns true only when a
        /// hit item differs from the current selection, and that item becomes SelectedItemID.
        /// </summary>
        public bool updateItemgrid(Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool ItemSelected = false;

            bool Tapped = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (!Tapped && MultiTouchTapArray[i].X > 0)
                {
                    if (!Tapped)
                    {
                        foreach (Item item in itemsToDraw)
                        {
                            Tapped = MathStuff.CheckPointCollision(true,
                                                                item.vLocation + Offset,
                                                                1,
                                                                XGap,
                                                                YGap * Game1.ScreenRatioUpwardsMultiplier.Y,
                                                                MultiTouchTapArray[i]);
                            if (Tapped)
                            {
                                if (SelectedItemID != item.ItemID)
                                {
                                    SelectedItemID = item.ItemID;
                                    ItemSelected = true;
                                }
                            }
                        }
                    }
                }
            }

            return ItemSelected;
        }

        /// <summary>
        /// The selected item gets the flashing frame, locked items a grey frame at alpha 0.5, and
        /// the rest a light blue frame at 0.8; each item is drawn after its frame so it sits on
        /// top.
        /// </summary>
        public void DrawItemGrid(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            foreach (Item i in itemsToDraw)
            {
                if (i.ItemID == SelectedItemID)
                {
                    DrawItemFrame(pointspritebatch, SpriteSheet, Offset, i, true, 1);
                }
                else if (i.Locked)
                {
                    ItemFrame.Draw(pointspritebatch, SpriteSheet, i.vLocation + Offset, i.scale, 0, true, ItemFrame.DrawRect, 0.5f, Color.Gray, ItemFrame.DrawOrigin);
                }
                else
                {
                    ItemFrame.Draw(pointspritebatch, SpriteSheet, i.vLocation + Offset, i.scale, 0, true, ItemFrame.DrawRect, 0.8f, Color.LightBlue, ItemFrame.DrawOrigin);
                }
                i.DrawSimpleItem(pointspritebatch, SpriteSheet, Offset);
            }
        }

        /// <summary>
        /// Draws the frame sprite at an item's position. With Flashing set it takes alpha and
        /// colour from CharacterSelect.MidFlashingForSelect, otherwise it draws plain white, and
        /// both are scaled by AlphaMult. The customization slots call this with 0.5, and it relies
        /// on ItemFrame having been created, as SetItemGrid does.
        /// </summary>
        internal static void DrawItemFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Item item, bool Flashing, float AlphaMult)
        {
            if (Flashing)
            {
                ItemFrame.Draw(pointspritebatch, SpriteSheet, item.vLocation + Offset, item.scale, 0, true, ItemFrame.DrawRect, CharacterSelect.MidFlashingForSelect.fAlpha*AlphaMult, CharacterSelect.MidFlashingForSelect.GetColour());
            }
            else
            {
                ItemFrame.Draw(pointspritebatch, SpriteSheet, item.vLocation + Offset, item.scale, 0, true, ItemFrame.DrawRect, 1 * AlphaMult, Color.White);
            }
        }
    }
}
