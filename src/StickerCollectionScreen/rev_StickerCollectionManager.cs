/*
 * Builds and runs the sticker collection screen. The screen is a grid of sticker-set frames
 * indexed by tier and set, laid out once in world space and then updated and drawn every frame.
 * The constructor fixes the grid size and fills each frame with the monsters whose tier and set
 * point to it. It then sizes and positions the frames, derives the camera bounds from those
 * positions, and only after that builds the camera, which needs the bounds. Each update lets at
 * most one completed set be tapped into a radio-style trade-up selection, and sends trade button
 * presses either to the info screen or to the trade-up controller. It returns true when the screen
 * should be left.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.StickerCollectionScreen.TradeUp;
using PrilaTro.StickerCollectionScreen.Info;

namespace PrilaTro.StickerCollectionScreen
{
	// This class will have the references to all the frames in the list
	// then, the rendering and information of the positions can become automatic

	// This will control the stickercollection screen
	class rev_StickerCollectionManager
	{
		/// <summary>
		/// Indexed [tier, set], with both dimensions read from StickerCollectionSizeCheck, so that
		/// class must be set up before the array is built or looped over. Empty frames stay in the
		/// grid; the loops that check StickerSetHasStickers skip them.
		/// </summary>
		private rev_StickerSetFrame[,] stickerset_frames;
		private bool Exiting;
		private CameraHandler CameraHandler;
		private ScreenHeader screenheader;
		private BackButton backbutton;
		/// <summary>
		/// Null until the first set is selected. After that it is only slid away with LerpOff,
		/// never set back to null, so update and draw keep checking it against null.
		/// </summary>
		private SetTradeButton trade_in_Button;
		private ScrollingBGParralaxManager parralaxmanager;
		private rev_NewStickersController newstickerreval;
		private PrilaTro.StickerCollectionScreen.TradeUp.TradeUpController tradeupcontroller = new PrilaTro.StickerCollectionScreen.TradeUp.TradeUpController();
		private PrilaTro.StickerCollectionScreen.Info.InfoController infocontroller;
	
		public rev_StickerCollectionManager(Player localplayer, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont)
		{
			infocontroller = new PrilaTro.StickerCollectionScreen.Info.InfoController(localplayer, GameFont);
		
			// These are static Game1 values, so they keep these settings after this screen is
			// built until something else reassigns them.
			Game1.VerticulOrigingHeightOffset = 1f;
			
			Game1.ZoomOrigin.Y = Game1.ReferenceScreenRes.Y * 0.5f;
			
			Exiting = false;
			
			// Must run before the array is created, because every grid loop below reads Width and
			// Height from it.
			StickerCollectionSizeCheck.SetWidthAndHeightOfStickerCollectionArray();			
			
			// Frames are filled and their completion flags set before sizing, since sizing,
			// vertical layout and bounds only consider frames that received at least one sticker.
			CreateAtickerArray_And_Set_Stickers( localplayer);
					
			//In each invidual frame, check how many stickers are actually made, and hence set the size
			SetSizes();
			
			// setup the camera Boundary
			SetUpVerticalStickerSetPositions();
			// Vertical placement works within one tier column and horizontal placement across
			// columns. Both write frame centres into vLocation, which SetPlayFieldBoundary then
			// reads, so it has to run after both.
			SetUpHorizontalPositions();
			SetPlayFieldBoundary();
			
			
			// setup the camera			
			float difbetwscreen = Game1.ReferenceScreenRes.X / CameraHandler.BottomRight.X;
			// After SetPlayFieldBoundary, BottomRight.X is at least 10: it starts at 0, only
			// grows, then gets a 10-unit pad. The division above therefore cannot be by zero. For
			// example, a 1280-wide reference and a 640-wide field give a ratio of 2, passed as the
			// second vector's Z. Both vectors centre X on half the field width.
			this.CameraHandler = new CameraHandler(
				new Vector3(CameraHandler.BottomRight.X * 0.5f, 0f, 0.5f),
				new Vector3(CameraHandler.BottomRight.X * 0.5f, 0f, difbetwscreen),
				3f);

            screenheader = new ScreenHeader(ScreenHeadingMode.Stickers);
            backbutton = new BackButton( localplayer);
			
            newstickerreval = new rev_NewStickersController();
            // Prepared once here; the update repeats this whenever
            // rev_NewStickersController.SetIsReadyForCheck is set.
            newstickerreval.SetUpNewRewardController();
            
            parralaxmanager = new ScrollingBGParralaxManager();
            
           
            // at the very end, add the stickers collected in the last tower
            if( StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower != null)
            {
            	// Every ID in the last tower's list adds one to the player's count, so an ID
            	// listed twice is counted twice. The save runs only when the list exists and
            	// autosave is on, after all counts are applied.
            	for( int currentlyCollectedStickerMedium = 0;
	                currentlyCollectedStickerMedium < StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count;
	                currentlyCollectedStickerMedium++)
	            {
	                int ThisStickerInQuestion = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower[currentlyCollectedStickerMedium];
	                
		        	// -1 marks a monster never found, so it is raised to 0 before the increment. A
		        	// count of -1 therefore ends at 1, and a count of 2 ends at 3.
		        	if( localplayer.MonsterStickersCollected[ ThisStickerInQuestion] == -1)
		        	{
		        		localplayer.MonsterStickersCollected[ ThisStickerInQuestion] = 0;
		        	}
		        	
	                localplayer.MonsterStickersCollected[ ThisStickerInQuestion]++;
	            }
            	
				//Okay so this saves the game
				if( Game1.g_autoSave){ SaveLoad.SaveScores(localplayer, 0);}
            }
		}
		
		/// <summary>
		/// World-space gaps, static and shared by all instances: verticalPad between stacked sets
		/// within a tier column, HorizontalPad between tier columns.
		/// </summary>
		private static float verticalPad = 4f, HorizontalPad = 4f;
		public bool UpdateStickerCollectionManager( float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu,
		                                           Game1 Game1Instance, Vector2[] ReleaseTapArray, SpriteFont GameFont, Player localplayer, Vector2[] MultTouchTouchLocations)
		{

			if( rev_NewStickersController.SetIsReadyForCheck)
			{
				newstickerreval.SetUpNewRewardController();
			}
		
			infocontroller.UpdateInfoController(DeltaTime, MultiTouchTapArray, GameFont, Game1Instance);
        
			newstickerreval.UpdateRewardController(MultiTouchTapArray, Game1Instance, stickerset_frames);
		
			// Loop through the stickersets
			// Check if any is tapped
			bool SetIsTapped = false;
			// Every frame's UpdateStickerFrame runs on each update, even after one has been
			// tapped, so all frames keep animating; only the first tapped frame is acted on. A
			// frame that reports a tap also moves ReleaseTapArray[0] off screen, so frames checked
			// later do not see the same release.
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
			{
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					bool ThisSetIsTapped = stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].UpdateStickerFrame( DeltaTime, ReleaseTapArray);
					if( SetIsTapped != true && ThisSetIsTapped == true)
					{
						SetIsTapped = true;
						
						// if already selected, deselect it
						if( stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].SelectedForTradeUp)
						{
							// if it is selected, hide the button again
							if( trade_in_Button != null)
							{
								trade_in_Button.LerpOff();
								Game1.PlaySpecificSoundEffect( SoundEffectType.MenuBtn_Select);
							}
							
							stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].SelectedForTradeUp = false;
						}
						else
						{
							// give the option to trade up
							trade_in_Button = new SetTradeButton( Game1Instance.localplayer, true);
							// A set in the last tier column gets a last-tier button, whose press
							// goes to the info screen instead of starting a trade-up.
							if( ArrayCount_Teir_0 == StickerCollectionSizeCheck.Width - 1)
							{
								trade_in_Button.SetForLastTeir();
							}
							Game1.PlaySpecificSoundEffect( SoundEffectType.MenuBtn_Select);
							
							// effectively radio button
							for( int ArrayCount_Teir_0_LoopAgain = 0; ArrayCount_Teir_0_LoopAgain < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0_LoopAgain++)
							{
	 							for( int ArrayCount_Teir_1_LoopAgain = 0; ArrayCount_Teir_1_LoopAgain < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1_LoopAgain++)
								{
	 								stickerset_frames[ ArrayCount_Teir_0_LoopAgain, ArrayCount_Teir_1_LoopAgain].SelectedForTradeUp = false;
	 							}
	 						}
							
							// then set this one as selected
							stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].SelectedForTradeUp = true;
						}
					}
				}
			}
			
			
			// if the trade up button is pressed
			if( trade_in_Button != null)
			{
				// When UpdateSingle returns true, a last-tier button only forces the complete-set
				// info and clears every selection. Any other button starts the trade-up with the
				// whole grid and slides the back button off.
				if( trade_in_Button.UpdateSingle( MultiTouchTapArray, DeltaTime))
				{
					if( trade_in_Button.LastTierButton)
					{
						InfoController.ForceCompleteSetInfo = true;
		
						// deselect all
						for( int ArrayCount_Teir_0_LoopAgain = 0; ArrayCount_Teir_0_LoopAgain < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0_LoopAgain++)
						{
							for( int ArrayCount_Teir_1_LoopAgain = 0; ArrayCount_Teir_1_LoopAgain < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1_LoopAgain++)
							{
								stickerset_frames[ ArrayCount_Teir_0_LoopAgain, ArrayCount_Teir_1_LoopAgain].SelectedForTradeUp = false;
							}
						}
					}
					else
					{
						Game1Instance.EmaptyAllInput_CancelDrags();
						
						tradeupcontroller.ActvateRedemtion( stickerset_frames, GameFont, localplayer);
						
						backbutton.LerpOff();
					}
				}
			}
			
			// When UpdateTradeUpController returns true, the back button slides back on, and a
			// fresh trade button is created if a set is still selected.
			if( tradeupcontroller.UpdateTradeUpController( DeltaTime, Game1Instance, MultiTouchTapArray, localplayer, GameFont, stickerset_frames))
			{
				// send it all back
				backbutton.LerpOn();  
				
				// if a set is still selected, bring the trade button back
				for( int ArrayCount_Teir_0_LoopAgain = 0; ArrayCount_Teir_0_LoopAgain < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0_LoopAgain++)
				{
						for( int ArrayCount_Teir_1_LoopAgain = 0; ArrayCount_Teir_1_LoopAgain < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1_LoopAgain++)
						{
							if( stickerset_frames[ ArrayCount_Teir_0_LoopAgain, ArrayCount_Teir_1_LoopAgain].SelectedForTradeUp)
							{
								trade_in_Button = new SetTradeButton( localplayer, true);
							}
						}
				} 	
			}
			this.CameraHandler.UpdateCameraHandler( DeltaTime, DragActive, DragVectorThisFrame, ReleaseTapArray, MultTouchTouchLocations);

			// The quit request starts from the on-screen back button. A hardware back press also
			// counts while backbutton is not null.
			bool QuitScreenbyButton = backbutton.Updaterev_BackButton( MultiTouchTapArray, DeltaTime);
			if( localplayer.playerinput.BackbuttonPressed)
			{
				if( backbutton != null)
					QuitScreenbyButton = true;
				else
					QuitScreenbyButton = false;
			}
			
			// if the Info Screen is active, no need to worry about a back button press
			// the infoscreen will handle it
			if( InfoController.InfoScreenActive)
			{
				// In this branch BackbuttonPressed is left set rather than cleared.
				QuitScreenbyButton = false;
			}
			else
			{	
				if( QuitScreenbyButton)
				{
					// The press is consumed here, so the same flag is not acted on again on the
					// next update.
					localplayer.playerinput.BackbuttonPressed = false;
					Game1.PlaySpecificSoundEffect( SoundEffectType.MenuBtn_MicroCancel);
				}
			}
			
			Game1.poisoneffect.UpdatePoisonDeathEffect( DeltaTime);
			
			parralaxmanager.UpdateParralaxManager( scrollingbackgroundformenu);
			
			// True only when a quit was requested and the info screen is not active.
			return QuitScreenbyButton;
		}

		/// <summary>
		/// Draws in a fixed order: all frames, the poison effect, the header, the back button, the
		/// trade button once it exists, then the info and trade-up overlays. Frames, the poison
		/// effect, the header and the trade button use pointspritebatch; the back button, info and
		/// trade-up use pointspritebatchtoplayer.
		/// </summary>
		public void DrawStickerCollectionmanager( SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatchtoplayer)
		{
			//Loop through the teirs and sets
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].DrawStickerSetFrame( pointspritebatch, SpriteSheet, GameFont, pointspritebatchtoplayer);
				}
			
			Game1.poisoneffect.DrawPoisonDeathEffect( pointspritebatch, SpriteSheet);
			
				
			screenheader.DrawScreenHeader( pointspritebatch, HUDSheet, GameFont, Vector2.Zero);
			backbutton.Drawrev_BackButton(GameFont, pointspritebatchtoplayer, SpriteSheet);		
			
			if( trade_in_Button != null)
			{
				trade_in_Button.DrawTradeInButton( pointspritebatch, SpriteSheet, GameFont);
			}
			
			infocontroller.DrawInfo( pointspritebatchtoplayer, GameFont, SpriteSheet, HUDSheet);
			
			tradeupcontroller.DrawTradeUpController( pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
		}
	
		/// <summary>
		/// Builds every frame in the grid, including ones no monster will use, then hands each
		/// monster with a tier of 0 or more to the frame at [tier, set]. A tier or set outside the
		/// grid throws IndexOutOfRangeException. Each set accepts at most five stickers and ignores
		/// any further ones.
		/// </summary>
		private void CreateAtickerArray_And_Set_Stickers( Player localplayer)
		{
			// Create that array of lists, and loop through them to create sub arrays
			stickerset_frames = new rev_StickerSetFrame[ StickerCollectionSizeCheck.Width, StickerCollectionSizeCheck.Height];
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1] = new rev_StickerSetFrame( ArrayCount_Teir_0,ArrayCount_Teir_1, localplayer);
				}
			
			//Loop through all monsters
			for( int ArrayCount_MonsterData = 0; ArrayCount_MonsterData < MonsterData.monstersdataobjects.Length; ArrayCount_MonsterData++)
			{
				// A tier of -1 or lower marks a monster that has no sticker.
				if( MonsterData.monstersdataobjects[ ArrayCount_MonsterData].StickerSetteir > -1)
				{
					stickerset_frames[ MonsterData.monstersdataobjects[ ArrayCount_MonsterData].StickerSetteir,
					                  MonsterData.monstersdataobjects[ ArrayCount_MonsterData].StickerSet].SetUpIndividualSticker( ArrayCount_MonsterData,localplayer);
				}
			}


			//Loop through all stickersets and tell them that they might be complete
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
			{
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					// Marks sets that are already complete at load and drops the returned flag.
					// Because SetIsComplete is now true, later updates never report these sets as
					// newly completed.
					stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].CheckStickerSetComplete();
				}
			}
		}

		private void SetSizes()
		{
			// for each teir, we only need to calc a width based on:
			// the largest monster (height, width or both) in the set
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
			{
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					// Empty frames keep Size at zero. The horizontal layout treats that as zero
					// width, while the vertical layout and the bounds skip these frames.
					if( stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].StickerSetHasStickers)
					{
						stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].SetSize();
					}
				}
			}
		}
		
		private void SetUpVerticalStickerSetPositions()
		{

			// sum over the height of the sticker sets, accounting for scaling as well
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
			{
				float verticalcollectiveheights = 0f;

				int sumofstickerheights = 0;
	
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					if( stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].StickerSetHasStickers)
					{
						sumofstickerheights++;
						verticalcollectiveheights += stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].Size.Y;
					}
				}
			
				// Only the sticker heights are scaled by ScreenRatioUpwardsMultiplier.Y; the pads
				// below are added unscaled.
				verticalcollectiveheights *= Game1.ScreenRatioUpwardsMultiplier.Y;
				
				verticalcollectiveheights += verticalPad * ( sumofstickerheights - 1);
				
				// Example with multiplier 1 and heights 20 and 30: the total is 50 + 4 = 54, so
				// the start is -27. The first centre is -17, and the cursor reaches -3 after the
				// pad. The second centre is 12, so the stack spans -27 to 27 around 0.
				float startpoint = verticalcollectiveheights * (-0.5f);
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					if( stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].StickerSetHasStickers)
					{
						startpoint += stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].Size.Y * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;
						stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.Y = startpoint;
						startpoint += stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].Size.Y * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;
						startpoint += verticalPad;
					}
				}
			}
		}
		
		private void SetUpHorizontalPositions()
		{
			// in this, we have to sum across all Teirs
			// and remember that now, the sets in a teir might not be the same height
			// so we need to find the largest for each line, and the sum across the lines
			float todraw = 0;
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
			{
				// Widest frame in this column, with empty frames counting as 0.
				float largestinset = 0f;
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					if( stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].Size.X > largestinset)
					{
						largestinset = stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].Size.X;
					}
				}
												
				// Example with widest frames 40 and 60: the first column's centre is 20 and the
				// cursor moves to 44; the second column's centre is 74 and the cursor ends at 108.
				// A column of only empty frames still adds the 4-unit pad.
				todraw += largestinset * 0.5f;
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					// Every frame in the column, empty or not, gets the same centre X.
					stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.X = todraw;
				}
				todraw += largestinset * 0.5f;
				
				todraw += HorizontalPad;
			}
		}
		
		private void SetPlayFieldBoundary()
		{
			// Bounds start at the origin and only widen, so the play field always contains (0, 0).
			// Left and top come from frame centres. Right adds half a frame's width only when that
			// frame's centre sets a new maximum, and bottom uses centres alone.
			CameraHandler.TopLeft = Vector2.Zero;
			CameraHandler.BottomRight = Vector2.Zero;
			
			for( int ArrayCount_Teir_0 = 0; ArrayCount_Teir_0 < StickerCollectionSizeCheck.Width; ArrayCount_Teir_0++)
				for( int ArrayCount_Teir_1 = 0; ArrayCount_Teir_1 < StickerCollectionSizeCheck.Height; ArrayCount_Teir_1++)
				{
					// Check if the frame has monsters, else skip
					if( stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].StickerSetHasStickers)
					{
				
						//Set the leftmost as the reference for left and top bounds
						if( CameraHandler.TopLeft.X > stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.X)
						{
							CameraHandler.TopLeft.X = stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.X;
						}
						
						if( CameraHandler.TopLeft.Y > stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.Y)
						{
							CameraHandler.TopLeft.Y = stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.Y;
						}
						
						//for the bottom bound, we need to consider the size of the box
						if( CameraHandler.BottomRight.X < stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.X)
						{
							CameraHandler.BottomRight.X = stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.X;
							CameraHandler.BottomRight.X += stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].Size.X / 2;
							
						}
						if( CameraHandler.BottomRight.Y < stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.Y)
						{
							CameraHandler.BottomRight.Y = stickerset_frames[ ArrayCount_Teir_0, ArrayCount_Teir_1].vLocation.Y;
						}
					}
				}
			
			// give it a small pad
			CameraHandler.BottomRight.X += 10f;
			// A fixed 10-unit margin on every side, which also keeps BottomRight.X at 10 or more
			// for the camera setup.
			CameraHandler.BottomRight.Y += 10f;
			CameraHandler.TopLeft.X -= 10f;
			CameraHandler.TopLeft.Y -= 10f;
			
			// Writes the final bounds to the console.
			Console.WriteLine( CameraHandler.BottomRight);
			Console.WriteLine( CameraHandler.TopLeft);
		}
	}
}
