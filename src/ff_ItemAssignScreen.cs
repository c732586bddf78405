/*
 * Runs a sliding screen for assigning an item to a player, made of a header, a panel for the
 * player's existing item and a panel for the new item, each placed by its own offset lerp.
 * SetUpffAssign must run first, because it builds every view and lerp that update and draw use.
 * Each update handles the discard, assign and back controls. Swapping a panel slides it off, and
 * once that slide completes the panel is rebuilt and slides back on. Exiting slides everything
 * off, and the update returns true once the header's exit slide has completed.
 */
using System.Security;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro
{
    class ff_ItemAssignScreen
    {

        /// <summary>
        /// Offset lerps for the header and the two item panels; draw places each part at its lerp's
        /// current offset.
        /// </summary>
        Lerp_OffsetManager EquipHeaderLerp;
        Lerp_OffsetManager EquipNewItemLerp;
        Lerp_OffsetManager EquipExistingIetmLerp;
        ItemsScreen_ff_EquipHeader ffEquip;
        ItemSelect_ffNewItem ff_newitem;
        ItemSelect_FFInventoryItem FFInvView;

        internal static float FFFrameWidth = 30;
        internal static float FFFrameVertical = 40;
        /// <summary>
        /// Last seen value of CharacterSelect.SelectedItemForCustomization_PLAYERSLOT; when update
        /// finds it changed, the existing-item panel is swapped out and rebuilt.
        /// </summary>
        int PreviouslySelectedItem;
        /// <summary>
        /// Set by SwapActiveItem(true). While it is set, update rebuilds the existing-item panel
        /// once its outgoing slide completes, and SetUpActiveItem clears it.
        /// </summary>
        bool NewInvItemComingOn;
        /// <summary>
        /// Does the same for the new-item panel: SwapNewItem(true) sets it and SetUpNewItem clears
        /// it.
        /// </summary>
        bool NewExistingGridItemComingOn;

        /// <summary>
        /// Static, so it can be read without an instance. SetUpffAssign sets it, and update clears
        /// it just before the exit that the new-item view triggers.
        /// </summary>
        public static bool isViewingEquipmentPage = false;

        public void SetUpffAssign(int AssignedItemID, Player localplayer, int SelectedPlayerID, ItemsScreen_ItemGrid itemgrid, SpriteFont GameFont)
        {

            isViewingEquipmentPage = true;

            CharacterSelect_Customization_OKButton.OKButton.LerpOffScreen();
            ExitingScreen = false;

            // Captured before SetUpActiveItem, which builds the existing-item view from this grid
            // selection; later rebuilds reuse the same value.
            ItemSelectedOnGrid = ItemsScreen_ItemGrid.SelectedItemID;

            PreviouslySelectedItem = CharacterSelect.SelectedItemForCustomization_PLAYERSLOT;

            SetUpActiveItem(localplayer, SelectedPlayerID, GameFont);

            SetUpNewItem(GameFont, localplayer);

            ffEquip = new ItemsScreen_ff_EquipHeader();
            ffEquip.SetUpff_EquipHeader(localplayer, SelectedPlayerID);
            EquipHeaderLerp = new Lerp_OffsetManager();
            EquipHeaderLerp.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X, 0), Vector2.Zero);
            EquipHeaderLerp.SetLerpSpeed(2 );
        }

        int ItemSelectedOnGrid;

        bool ExitingScreen;

        /// <summary>
        /// Returns false while the screen is active or still sliding out, and true on the first
        /// update where the exit has begun and the header lerp reports complete.
        /// </summary>
        public bool UpdateFFAssignScreen(float DeltaTime, Vector2[] MultiTouchTapArray,
            Player localplayer, int SelectedPlayerID, SpriteFont GameFont, Game1 Game1Instance)
        {
            bool Discarded = false;

            if (!ExitingScreen)
            {
                if (PreviouslySelectedItem != CharacterSelect.SelectedItemForCustomization_PLAYERSLOT)
                {
                    SwapActiveItem(true);
                    PreviouslySelectedItem = CharacterSelect.SelectedItemForCustomization_PLAYERSLOT;
                }

                // A rebuild needs both the pending flag and a finished outgoing slide;
                // SetUpNewItem clears the flag, so the rebuild happens once per swap.
                if (NewExistingGridItemComingOn && EquipNewItemLerp.IsLerpComplete())
                {
                    SetUpNewItem(GameFont, localplayer);
                    ItemsSCreen_StaticNewItemButton.SkipButton = false;
                }

                if (NewInvItemComingOn && EquipExistingIetmLerp.IsLerpComplete())
                {
                    SetUpActiveItem(localplayer, SelectedPlayerID, GameFont);
                    
                }


                bool PressedDiscardButton = ItemSelectStaticButton_Discard.UpdateDiscardButton(
                    DeltaTime, MultiTouchTapArray,
                    new Vector2(EquipHeaderLerp.Offset.X, EquipHeaderLerp.Offset.Y));
                if (PressedDiscardButton)
                {
                    // On a confirmed discard, the existing-item panel slides out and is rebuilt on
                    // its return, and scores are saved when autosave is on.
                    bool confirmed = FFInvView.CheckDiscardPressed(localplayer,  SelectedPlayerID, Game1Instance);

                    if (confirmed)
                    {
                        Game1.PlaySpecificSoundEffect( SoundEffectType.MenuBtn_MicroCancel);
                        SwapActiveItem(true);
                        ItemSelectStaticButton_Discard.TargetScale = 0;

                        if (Game1.g_autoSave)
                        {
                            SaveLoad.SaveScores(localplayer, 0);
                        }
                    }
                }

                bool releasedPressItem = FFInvView.UpdateInvItem(
                    DeltaTime, MultiTouchTapArray,
                    new Vector2(EquipHeaderLerp.Offset.X, EquipHeaderLerp.Offset.Y),
                    localplayer, Game1Instance, SelectedPlayerID, ItemSelectedOnGrid,
                    EquipExistingIetmLerp.IsLerpAlmostComplete());

                bool UpdatedNewItem = false;

                // If the new-item view reports an update, the exit takes priority over the back
                // button; back on its own slides the new-item panel out and rebuilds it.
                bool PressedBackButton = ff_newitem.UpdateNewItem(DeltaTime, MultiTouchTapArray, localplayer, out UpdatedNewItem, EquipNewItemLerp.IsLerpAlmostComplete());
                if (UpdatedNewItem)
                {
                    isViewingEquipmentPage = false;
                    ExitFFScreen(this);
                }

                else if (PressedBackButton)
                {
                    SwapNewItem(true);
                }

                bool equiptedItem = ItemsSCreen_StaticNewItemButton.UpdateNewItemButton(DeltaTime, MultiTouchTapArray,
                    new Vector2(EquipNewItemLerp.Offset.X, EquipNewItemLerp.Offset.Y));

                // A successful assign swaps the existing-item panel out and back, plays the
                // confirm sound and saves under autosave.
                if (equiptedItem)
                {
                    bool equipsucceed = FFInvView.CheckAssignNewItemPressed( localplayer, SelectedPlayerID, Game1Instance);

                    if (equipsucceed)
                    {
                        Game1.PlaySpecificSoundEffect( SoundEffectType.MenuBtn_MicroConfirm);
                        SwapActiveItem(true);
                        ItemsSCreen_StaticNewItemButton.TargetScale = 0;

                        if (Game1.g_autoSave)
                        {
                            SaveLoad.SaveScores(localplayer, 0);
                        }
                    }
                }
            }

            // The lerps keep advancing while exiting, which lets the exit slides finish and the
            // return value turn true.
            EquipHeaderLerp.UpdateLerp(DeltaTime);
            EquipNewItemLerp.UpdateLerp(DeltaTime);
            EquipExistingIetmLerp.UpdateLerp(DeltaTime);

            if (ExitingScreen)
            {
                if (EquipHeaderLerp.IsLerpComplete())
                {
                    Discarded = true;
                }
            }

            return Discarded;
        }

        /// <summary>
        /// Static, but acts on the given instance. Setting ExitingScreen first stops update from
        /// handling input or scheduling rebuilds. Both panels then slide off with no return, and
        /// the header leaves at speed 3 instead of 2.
        /// </summary>
        internal static void ExitFFScreen(ff_ItemAssignScreen itemassignscreen)
        {
            itemassignscreen.ExitingScreen = true;
                itemassignscreen.SwapActiveItem(false);
                itemassignscreen.SwapNewItem(false);
                itemassignscreen.EquipHeaderLerp.LerpOffScreen(true, false);
                itemassignscreen.EquipHeaderLerp.SetLerpSpeed(3f);
       
        }

        /// <summary>
        /// Replaces the existing-item view and its lerp with fresh ones built for
        /// ItemSelectedOnGrid, at speed 1.5, so the panel slides on again.
        /// </summary>
        private void SetUpActiveItem(Player localplayer, int SelectedPlayerID, SpriteFont GameFont)
        {
            FFInvView = new ItemSelect_FFInventoryItem();
            FFInvView.SetUpInvItemView(localplayer, SelectedPlayerID, GameFont, ItemSelectedOnGrid);

            EquipExistingIetmLerp = new Lerp_OffsetManager();
            EquipExistingIetmLerp.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X, 0), Vector2.Zero);
            EquipExistingIetmLerp.SetLerpSpeed(1.5f);

            NewInvItemComingOn = false;
        }

        /// <summary>
        /// Mirrors SetUpActiveItem for the new-item panel, whose lerp uses a negative screen width,
        /// the opposite side from the other panel.
        /// </summary>
        private void SetUpNewItem(SpriteFont GameFont, Player localplayer)
        {
            
            NewExistingGridItemComingOn = false;
            EquipNewItemLerp = new Lerp_OffsetManager();
            EquipNewItemLerp.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 0), Vector2.Zero);

            EquipNewItemLerp.SetLerpSpeed(1.5f);
           

            ff_newitem = new ItemSelect_ffNewItem();

            ff_newitem.SetUpNewItemView(GameFont, localplayer);



        }

        /// <summary>
        /// Slides the existing-item panel off at 2.5, faster than its 1.5 entry; the argument
        /// decides whether update later rebuilds it and slides it back.
        /// </summary>
        public void SwapActiveItem(bool LerpBackObAfterwards)
        {
            EquipExistingIetmLerp.LerpOffScreen(true, false);
            EquipExistingIetmLerp.SetLerpSpeed(2.5f);

            NewInvItemComingOn = LerpBackObAfterwards;
        }

        public void SwapNewItem(bool LerpBackObAfterwards)
        {
            EquipNewItemLerp.LerpOffScreen( true, false);
            EquipNewItemLerp.SetLerpSpeed(2.5f);

            NewExistingGridItemComingOn = LerpBackObAfterwards;
        }

        /// <summary>
        /// Each button is drawn after the panels, using the offset of the panel it belongs to: the
        /// new-item button with the new-item lerp, and discard with the existing-item lerp.
        /// </summary>
        public void DrawItemAssignSCreen(SpriteBatch pointspritebatch, Texture2D HUDSheet,
            SpriteFont GameFont, Texture2D SpriteSheet)
        {
            ffEquip.DrawHeader(pointspritebatch, HUDSheet, new Vector2(EquipHeaderLerp.Offset.X, EquipHeaderLerp.Offset.Y),
                GameFont, SpriteSheet);

            ff_newitem.DrawNewItemView(pointspritebatch, SpriteSheet, HUDSheet,
                new Vector2(EquipNewItemLerp.Offset.X, EquipNewItemLerp.Offset.Y), GameFont);


            FFInvView.DrawInvItemView(pointspritebatch, HUDSheet, new Vector2(EquipExistingIetmLerp.Offset.X, EquipExistingIetmLerp.Offset.Y), GameFont, SpriteSheet);

            ItemsSCreen_StaticNewItemButton.DrawNewItemButton(pointspritebatch, GameFont, SpriteSheet,
                new Vector2(EquipNewItemLerp.Offset.X, EquipNewItemLerp.Offset.Y));

            ItemSelectStaticButton_Discard.DrawDiscardItemButton(pointspritebatch, GameFont, SpriteSheet,
                new Vector2(EquipExistingIetmLerp.Offset.X, EquipExistingIetmLerp.Offset.Y));

            


        }
    }
}
