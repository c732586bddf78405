/*
 * Runs the item slot strip used when customizing a hero or pet monster.
 * CustomizationItems_Controller picks which character's ItemsHeldByCharacter to show, or an empty
 * set when the hero is locked or no valid monster is chosen. It hands that set to
 * HUDItems_DisplayAndTaps, which turns it into a DisplayedItemList of four positioned Item
 * sprites. Taps inside the strip's zone are mapped to the nearest slot and written into
 * CharacterSelect's selection fields, which DisplayedItemList then reads to draw the flashing
 * frame. The static SlotsAreActive flag gates both taps and drawing.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class CustomizationItems_Controller
    {
        private HUDItems_DisplayAndTaps Huditems_display;
        private ItemsHeldByCharacter itemsheld_NullSet;
        /// <summary>
        /// Cleared whenever the empty set is shown, so locked heroes and missing monsters show no
        /// slots and accept no taps.
        /// </summary>
        internal static bool SlotsAreActive;

        public CustomizationItems_Controller()
        {
            Huditems_display = new HUDItems_DisplayAndTaps();
            // With lerp disabled, every swap rebuilds the displayed items at once instead of
            // waiting for a slide.
            Huditems_display.DisableLerp();

            itemsheld_NullSet = new ItemsHeldByCharacter();
            // Four zeroed IDs build the placeholder set shown when there is nothing real to
            // display.
            int[] NullArray = new int[4];
            itemsheld_NullSet.SetUpItems(NullArray);
        }

        public void SetUpNewItemsForHUD(bool HeroNotMonster, Player localplayer, int SelectedLocalPlayerID, int MonsterID)
        {
            // Item Customization Panel
            SlotsAreActive = true;
            if (HeroNotMonster)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].IsUnlocked)
                {
                    Huditems_display.SwapItemsOutForNewItems(localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld);
                }
                else
                {
                    Huditems_display.SwapItemsOutForNewItems(itemsheld_NullSet);
                    SlotsAreActive = false;
                }
            }
            else
            {
                // A MonsterID of -1, or a pet entry whose MonsterID is negative, counts as no
                // monster.
                if (MonsterID == -1 || localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterID].MonsterID < 0)
                {
                    Huditems_display.SwapItemsOutForNewItems(itemsheld_NullSet);
                    SlotsAreActive = false;
                }
                else{
                    Huditems_display.SwapItemsOutForNewItems(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterID].petmonster.battledata.itemsheld);
                }
            }
            
        }

        /// <summary>
        /// Passes taps to the display only while slots are active, and plays the confirm sound when
        /// a slot was selected; both the result and the out flag come from
        /// UpdateItems_CheckForTaps.
        /// </summary>
        public bool UpdateCustomizationItemsController(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime, int SelectedLocalPlayerID, Player localplayer, out bool AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot)
        {
            bool TappedAnItem = false;
            AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = false;

            if (SlotsAreActive)
            {
                TappedAnItem = Huditems_display.UpdateItems_CheckForTaps(DeltaTime, MultiTouchTapArray, Offset, localplayer, SelectedLocalPlayerID, out AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot);
            }
            if (TappedAnItem)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            }

            return TappedAnItem;
        }

        public void DrawItemsCustomization(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            Huditems_display.DrawItems(pointspritebatchtoplayer, SpriteSheet, Offset+ Dice.ReRollOffset);            
        }
    }

    /// <summary>
    /// Four Item sprites laid out in a row at fixed screen positions, built from one character's
    /// held items. The slot positions and tap zone are static and are computed once, on first
    /// construction.
    /// </summary>
    class DisplayedItemList
    {
        public Item[] itemsToDraw;
        internal static Vector2[] ItemLocations;
        internal static Vector2 ItemZoneCenter;
        internal static Vector2 ItemZoneWidth_Height;

        public DisplayedItemList(ItemsHeldByCharacter items)
        {
            if (ItemLocations == null)
            {
                SetItemLocations();
            }

            // Fixed at four entries, so the source set must hold at most four items.
            itemsToDraw = new Item[4];
            for (int i = 0; i < items.items.Length; i++)
            {
                // Each slot becomes a new Item built from the held item's ID, centred, at scale 5
                // and placed on its slot location.
                itemsToDraw[i] = new Item(items.items[i].ItemID, true);
                itemsToDraw[i].SetUpItem();
                itemsToDraw[i].SetDrawOriginToCentre();
                itemsToDraw[i].scale = 5;
                itemsToDraw[i].vLocation = ItemLocations[i];
            }
        }

        /// <summary>
        /// Slot X is (220 + 37i + 18) times 2, giving 476, 550, 624 and 698, and Y is the reference
        /// screen height minus 78. XDif is half the 74-pixel step, so 37, which puts the zone
        /// centre at 550 + 37 = 587, midway between the outer slots, with a zone size of 333 by
        /// 111.
        /// </summary>
        private void SetItemLocations()
        {
            ItemLocations = new Vector2[4];
            float RelScale = 2;
            float YOffset = Game1.ReferenceScreenRes.Y - (56) * RelScale + 17 * RelScale;
            for (int i = 0; i < ItemLocations.Length; i++)
            {
                ItemLocations[i] = new Vector2(
                    (220 + 36 * i + 1*i + 36 / 2),

                    YOffset);
                ItemLocations[i].X *= RelScale;
            }


            float XDif = (ItemLocations[3].X - ItemLocations[2].X)*0.5f;
            ItemZoneCenter = new Vector2(ItemLocations[1].X + XDif, ItemLocations[2].Y);
            ItemZoneWidth_Height = new Vector2(XDif * 3 * 3, XDif*3);
        }

        /// <summary>
        /// Clears the selection shared with CharacterSelect; -1 means no slot is selected.
        /// </summary>
        public void Deselect()
        {
            CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = -1;
        }

        /// <summary>
        /// The selected slot gets the item grid's flashing frame at half alpha, drawn beneath the
        /// item.
        /// </summary>
        public void DrawItems(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            for (int i = 0; i < itemsToDraw.Length; i++)
            {
                if (i == CharacterSelect.SelectedItemForCustomization_PLAYERSLOT)
                {
                    ItemsScreen_ItemGrid.DrawItemFrame(pointspritebatchtoplayer, SpriteSheet, Offset, itemsToDraw[i], true, 0.5f);
                }
                itemsToDraw[i].DrawSimpleItem(pointspritebatchtoplayer, SpriteSheet, Offset);
            }
        }
    }

    /// <summary>
    /// Holds the current slot set and swaps in a new one, either at once or after a vertical slide
    /// driven by ItemOffset. It also maps taps on the strip to slot selections.
    /// </summary>
    class HUDItems_DisplayAndTaps
    {
        private LerpHandler_Float ItemOffset;

        /// <summary>
        /// SetUpItems builds the visible list from ItemsToBeDisplayedNext.
        /// </summary>
        private ItemsHeldByCharacter ItemsCurrentlyDisplayed;
        private ItemsHeldByCharacter ItemsToBeDisplayedNext;

        public DisplayedItemList displayeditems;

        private bool LerpingOffScreenForSwap;
        private bool LerpOffScreenForEver;
        private bool LerpDiabled_SwapInstant;
        /// <summary>
        /// When true, the next tap check clears the slot selection and then resets this flag.
        /// </summary>
        internal static bool DeselectAll;



        public HUDItems_DisplayAndTaps()
        {
            // Starts true, so the first SetUpItems does not start the on-screen slide.
            LerpingOffScreenForSwap = true;
            ItemOffset = new LerpHandler_Float();
        }

        public void DisableLerp()
        {
            LerpDiabled_SwapInstant = true;
        }

        /// <summary>
        /// Rebuilds the displayed list from the queued set, and starts the slide in from zero only
        /// when no off-screen swap is pending.
        /// </summary>
        public void SetUpItems()
        {
            displayeditems = new DisplayedItemList(ItemsToBeDisplayedNext);
            if (!LerpingOffScreenForSwap)
            {
                LerpOnScreen_ForceFromZero();
            }
        }

        public void LerpOffScreen(bool LerpOffScreenForEver)
        {
            ItemOffset.SetLerp(false, 200, 0, 2f);

            // Both branches mark a swap slide; the argument only decides whether UpdateItems may
            // rebuild the list afterwards.
            if (!LerpOffScreenForEver)
            {
                LerpingOffScreenForSwap = true;
                this.LerpOffScreenForEver = false;
            }
            else
            {
                LerpingOffScreenForSwap = true;
                this.LerpOffScreenForEver = true;
            }
        }

        public void LerpOnScreen_ForceFromZero()
        {
            ItemOffset.SetLerp(true, 200, 0, 2f);
            LerpingOffScreenForSwap = false;
            LerpOffScreenForEver = false;
        }

        /// <summary>
        /// Queues the next set; with lerp disabled it is built at once, otherwise it waits for
        /// UpdateItems during a swap slide.
        /// </summary>
        public void SwapItemsOutForNewItems(ItemsHeldByCharacter nextItemsToDisplay)
        {
            ItemsToBeDisplayedNext = nextItemsToDisplay;
            if (LerpDiabled_SwapInstant)
            {
                SetUpItems();
            }
            else
            {
                LerpOffScreenForEver = false;
            }
        }

        public void UpdateItems(float DeltaTime)
        {
            bool islerping = ItemOffset.UpdateLerpHandler(DeltaTime);
            // Rebuilds when the lerp handler reports true during a swap slide, unless the slide is
            // meant to hide the strip for good.
            if (LerpingOffScreenForSwap && islerping && !LerpOffScreenForEver)
            {
                SetUpItems();
            }
        }

        public bool UpdateItems_CheckForTaps(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer, int SelectedLocalPlayerID, out bool AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot)
        {
            bool ItemTapped = false;
            AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = false;
            if (Offset.Y < 40 /* Any higher than 40 and the Item Tab is not opened up at all*/)
            {

                // A far off-screen placeholder, replaced by the first tap inside the zone.
                Vector2 TappedLocation = new Vector2(-1000, -10000);
                if (DeselectAll)
                {
                    displayeditems.Deselect();
                    DeselectAll = false;
                }

                // Taps are handled only outside tutorials or during the item tutorial steps listed
                // here.
                if (Game1.tutorialmode == ActiveTutorialMode.None ||
                    Game1.tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems ||
                    Game1.tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter ||
                    Game1.tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails ||
                    Game1.tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
                {
                    if (CustomizationItems_Controller.SlotsAreActive)
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {
                            // A negative X marks an unused tap entry, while an X of 0 still counts
                            // as a tap here.
                            if (MultiTouchTapArray[i].X >= 0)
                            {
                                if (!ItemTapped)
                                {
                                    //We pass a bonus Y value if the item source is the Hud in the middle of the Combat HUD in order to have the touches only occur in a bigger hitbox area of Y (its a bit small normally)
                                    ItemTapped = MathStuff.CheckPointCollision(true,
                                        DisplayedItemList.ItemZoneCenter,
                                        1f,
                                        DisplayedItemList.ItemZoneWidth_Height.X,
                                        DisplayedItemList.ItemZoneWidth_Height.Y,
                                        MultiTouchTapArray[i]);
                                    if (ItemTapped)
                                    {
                                        TappedLocation = MultiTouchTapArray[i];
                                        // The tap is overwritten in the caller's array, so later
                                        // code reading the same array this frame no longer sees
                                        // it.
                                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                                    }
                                }
                            }
                        }

                        if (ItemTapped)
                        {
                            // Picks the slot whose centre is nearest the tap; for example, a tap
                            // at X 600 on the slot row is 24 from 624 and 50 from 550, so slot 2
                            // wins. Any distance below a million qualifies, so an on-screen tap
                            // always finds a slot.
                            int SlotToSelect = -1;
                            float ClosestDistanceTouchToSelector = 1000000;
                            for (int i = 0; i < DisplayedItemList.ItemLocations.Length; i++)
                            {
                                //Check the Closest to find which item location they pressed
                                if ((DisplayedItemList.ItemLocations[i] - TappedLocation).Length() < ClosestDistanceTouchToSelector)
                                {
                                    ClosestDistanceTouchToSelector = (DisplayedItemList.ItemLocations[i] - TappedLocation).Length();

                                    SlotToSelect = i;
                                }
                            }

                            if (SlotToSelect != -1)
                            {
                                AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = true;

                                CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = SlotToSelect;
                                // The ID shown in the slot is stored as the selected item. The
                                // empty-or-locked flag comes from the character's own held item,
                                // where an ID of 0 or below counts as empty.
                                CharacterSelect.SelectedItemForCustomizationID = displayeditems.itemsToDraw[SlotToSelect].ItemID;
                                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[CharacterSelect.SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                                    {
                                        CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                                    }
                                    else
                                    {
                                        CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = true;
                                    }
                                }
                                else
                                {
                                    // For monsters, the slot is read from the pet chosen in
                                    // CharacterSelect.SelectedPetMonsterControllerID, not from the
                                    // MonsterID passed at setup.
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[CharacterSelect.SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                                    {
                                        CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                                    }
                                    else
                                    {
                                        CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = true;
                                    }
                                }
                            }
                            else
                            {
                                ItemTapped = false;
                            }
                        }
                    }
                }
            }
            return ItemTapped;
        }

        public void DrawItems(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 _Offset)
        {
            if (displayeditems != null)
            {
                if (CustomizationItems_Controller.SlotsAreActive)
                {
                    // Shifted down by ItemOffset's current value, which is how the slide moves the
                    // strip.
                    displayeditems.DrawItems(pointspritebatchtoplayer, SpriteSheet, _Offset + new Vector2(0, ItemOffset.Value));
                }
            }
        }
    }
}
