/*
 * Runs the items screen: it slides the item grid in from above, routes taps to the grid, mode
 * buttons and page buttons, and slides sideways to the item-assign view when a held item is
 * chosen. Two lerps drive the layout: OffsetManager moves the whole screen vertically on entry and
 * exit, and HorizontalOffsetToFF moves it left toward the assign view. ScreenActive goes false
 * only after the exit slide finishes, and finishing an assignment rebuilds the screen through
 * SetUpNewItemsScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.itemsScreen;

namespace PrilaTro
{
	internal class ItemsScreenController
	{
		internal static bool ScreenActive;
		internal static bool ShowingFF_View;
		internal static bool ForceToFFView_FromTappingInventroryStoredItemSlot;
		internal static bool ForceExitItemsScreen;

		private ItemsLocked_Info itemsinfowhenitemsarelocked;

		private ff_ItemAssignScreen ffAssignScreen;

		Vector2 FrameSize = new Vector2(970f, 410f);
		private bool Exiting;

		private ItemsScreen_ItemGrid itemgrid;

		private GameObject ObjectsFrame;

		private static Lerp_OffsetManager OffsetManager;
		private Lerp_OffsetManager HorizontalOffsetToFF;

		internal static bool ForceOverrideForDiceSwapHack = false;

		float ScreenTimer;

		private ItemGridPageButtons pagebuttons;

		internal static ItemsViewerViewType GridViewMode = ItemsViewerViewType.All;



		private int PreviouslySelectedItem;



		private ItemGridModeButtons ItmeGridButtons;


		private static Vector2 StatsGridOrigin = new Vector2(630f, 220f);

		/// <summary>
		/// Static, so the taller-screen value set in SetUpNewItemsScreen carries into later setups.
		/// </summary>
		private static Vector2 GridOrigin = new Vector2(70f, 140f);


		public void SetUpNewItemsScreen( Player localplayer, SpriteFont GameFont)
		{
			// Screens with an upward ratio other than 1 move the grid 40 units lower.
			if (Game1.ScreenRatioUpwardsMultiplier.Y != 1f)
			{
				GridOrigin = new Vector2(70f, 180f);
			}

			if (Game1.Feature_Customization_ItemCustomiation_Disabled == true)
			{
				CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(true, false);
				ForceOverrideForDiceSwapHack = true;
			}
			

			ForceToFFView_FromTappingInventroryStoredItemSlot = false;
			ScreenTimer = 0f;
			ShowingFF_View = false;
			// Every rebuild returns to the first page of the grid.
			ItemsScreen_ItemGrid.ItemGridPageNumber = 0;




			itemgrid = new ItemsScreen_ItemGrid();
			itemgrid.SetItemGrid(localplayer);

			ItmeGridButtons = new ItemGridModeButtons();
			ItmeGridButtons.SetUpnewItemGridButtons();


			pagebuttons = new ItemGridPageButtons();
			pagebuttons.SetUpNextPageButtons(localplayer);


			ObjectsFrame = new GameObject();
			ObjectsFrame.SetAlpha(false, 0f, 0.3f, 0.3f);
			ObjectsFrame.SetAllColours(0f, 0f, 0.5f);


			ScreenActive = true;
			Exiting = false;


			OffsetManager = new Lerp_OffsetManager();
			// Starts one full screen height above and lands at zero, so the screen slides down
			// into view.
			OffsetManager.SetUpCustomLerp(new Vector2(0f, -Game1.ReferenceScreenRes.Y), new Vector2(0f, 0f));

			ffAssignScreen = new ff_ItemAssignScreen();

			// Created without a custom lerp; the sideways slide is configured only when the assign
			// view opens.
			HorizontalOffsetToFF = new Lerp_OffsetManager();


			if (Game1.Feature_Customization_ItemCustomiation_Disabled == true)
			{
				itemsinfowhenitemsarelocked = new ItemsLocked_Info(GameFont);
			}
		}






		public void Exit()
		{
			//if there was an attempt to equip to protagonist but have quit out of the ff screen then exit the ff screen.
			if (ShowingFF_View == true)
			{//exit the ffscreen
				ff_ItemAssignScreen.ExitFFScreen(ffAssignScreen);
			}


			Exiting = true;

			// Runs the vertical lerp back off screen at speed 2, and UpdateItemsScreen clears
			// ScreenActive once it completes.
			OffsetManager.LerpOffScreen(true, false);

			OffsetManager.SetLerpSpeed(2f);
		}



		public void UpdateItemsScreen(float DeltaTime, Vector2[] MultitouchTouchLocations, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID, Game1 Game1Instance)
		{
			if (ForceExitItemsScreen == true)
			{
				Exit();
				ForceExitItemsScreen = false;
			}


			// The vertical slide pauses while the sideways slide is still moving.
			if (HorizontalOffsetToFF.IsLerpComplete() == true)
			{
				OffsetManager.UpdateLerp(DeltaTime);
			}

			bool ItemGridCellTapped = false;

			if (ShowingFF_View == false)
			{
				ScreenTimer += DeltaTime;

				// The OK button returns only after 0.3 seconds on the grid and outside tutorials.
				if (CharacterSelect_Customization_OKButton.IsOffScreen() == true
				    && ScreenTimer > 0.3f && Game1.tutorialmode == ActiveTutorialMode.None)
				{
					//bring back cutscsreen ok button
					CharacterSelect_Customization_OKButton.SetForItemsScreen(localplayer);
				}

				ItemGridCellTapped = itemgrid.updateItemgrid(MultiTouchTapArray, GridOrigin + new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y));

				if (Game1.Feature_Customization_ItemCustomiation_Disabled == true)
				{
					// With items locked, grid taps are swallowed so the assign view cannot open
					// from the grid.
					if (ItemGridCellTapped == true)
					{
						ItemGridCellTapped = false;
					}
					itemsinfowhenitemsarelocked.Updateitemslockedinfo(DeltaTime);
				}




				if (Game1.tutorialmode != ActiveTutorialMode.Menu_Items03_TapItemToViewDetails){
					//free item grid buttons, apart from the tutorials
					bool ItemGridButtonPressed = ItmeGridButtons.UpdateItemGridButtons(MultitouchTouchLocations, DeltaTime, new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y));

					bool PageButtonPressed = pagebuttons.UpdatePageButtons(MultiTouchTapArray, DeltaTime);


					// A mode change resets to page 0 before rebuilding, while a page change keeps
					// the current page number.
					if (ItemGridButtonPressed == true || PageButtonPressed == true)
					{
						if (ItemGridButtonPressed == true){
							ItemsScreen_ItemGrid.ItemGridPageNumber = 0;
						}

						itemgrid.SetItemGrid(localplayer);

						pagebuttons.SetUpNextPageButtons(localplayer);
					}
				}
			}


			// && binds tighter than ||, so this reads as (grid tapped while on the grid) or
			// (forced from an inventory slot).
			if (ItemGridCellTapped == true && ShowingFF_View == false || ForceToFFView_FromTappingInventroryStoredItemSlot == true)
			{
				bool ForceToFFviewFromInventoryItemDetailsScreen = false;
				if (ForceToFFView_FromTappingInventroryStoredItemSlot == true)
				{
					ForceToFFView_FromTappingInventroryStoredItemSlot = false;
					ForceToFFviewFromInventoryItemDetailsScreen = true;
				}else if (localplayer.ItemsCollected_Unassigned[ItemsScreen_ItemGrid.SelectedItemID] > 0)
				{
					ForceToFFviewFromInventoryItemDetailsScreen = true;
				}

				if (ForceToFFviewFromInventoryItemDetailsScreen == true)
				{
						// Slides from 0 to minus one screen width, moving the grid fully off to
						// the left.
						HorizontalOffsetToFF.SetUpCustomLerp(Vector2.Zero, new Vector2(-Game1.ReferenceScreenRes.X, 0f));
						HorizontalOffsetToFF.SetLerpSpeed(2f);
					
						ffAssignScreen.SetUpffAssign(ItemsScreen_ItemGrid.SelectedItemID, localplayer, SelectedLocalPlayerID, itemgrid, GameFont);
					ShowingFF_View = true;
				}
			}

			HorizontalOffsetToFF.UpdateLerp(DeltaTime);

			if (Exiting == true && OffsetManager.IsLerpComplete() == true)
			{
				Exiting = false;
				ScreenActive = false;
			}


			if (ShowingFF_View == true)
			{
				bool Exit = ffAssignScreen.UpdateFFAssignScreen(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, GameFont, Game1Instance);
				// The rebuild resets ShowingFF_View and recreates both lerps, so the screen slides
				// in from above again.
				if (Exit == true && CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
				{
					//rebuild item grid after assigning item.
					SetUpNewItemsScreen(localplayer, GameFont);
				}
			}
		}
			




		public void DrawItemsScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
		{

			// Nothing is drawn while the screen sits fully at its off-screen position.
			if (OffsetManager.Offset != OffsetManager.OffSCreenLocation)
			{
				Vector2 wholescreenoffset = new Vector2(0f, 0f);
				wholescreenoffset = new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y);
				wholescreenoffset += new Vector2 (HorizontalOffsetToFF.Offset.X, HorizontalOffsetToFF.Offset.Y);

				if (Game1.Feature_Customization_ItemCustomiation_Disabled == true)
				{
					// The locked notice receives only the vertical offset, not the sideways one.
					itemsinfowhenitemsarelocked.DrawItemsLocked_Info(pointspritebatch, GameFont, HUDSheet, OffsetManager.Offset);
				}

				// The grid and its buttons stop drawing once the sideways slide reaches a full
				// screen width.
				if (HorizontalOffsetToFF.Offset.X > -Game1.ReferenceScreenRes.X)
				{
					itemgrid.DrawItemGrid(pointspritebatch, SpriteSheet, wholescreenoffset + GridOrigin);
					if (Game1.tutorialmode != ActiveTutorialMode.Menu_Items03_TapItemToViewDetails){
						ItmeGridButtons.DrawItemGridButtons(pointspritebatch, SpriteSheet, GameFont, wholescreenoffset);
						pagebuttons.DrawPageButtons(pointspritebatch, SpriteSheet, GameFont, wholescreenoffset);
					}
				}
					



				if (ShowingFF_View == true)
				{
					// The assign view is drawn without the screen offsets.
					ffAssignScreen.DrawItemAssignSCreen(pointspritebatch, HUDSheet, GameFont, SpriteSheet);
				}
			}
		}
	}
}
