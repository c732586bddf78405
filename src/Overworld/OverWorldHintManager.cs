/*
 * Runs the overlay shown when a map piece's hint is opened. Activation builds a text box, a
 * building image, a character portrait and a back/OK button, and adds a building-materials panel
 * and a second button when the building still needs materials. Each frame the update advances
 * these pieces, turns a button tap into either a repair reveal or a fade-out, and returns true
 * once the exit slide has finished. Drawing uses the same pieces. Activation must run before the
 * update or draw, since both use objects it creates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Overworld.MapPieceTypes;
using PrilaTro.Overworld.MapPieceTypes.Building;

namespace PrilaTro.Overworld
{
	class OverWorldHintManager: GameObject
	{

		/// <summary>
		/// Cleared only once an exit fade has brought fAlpha to 0; while false, the update skips
		/// the button lerper, the colour fade and the building image.
		/// </summary>
		public bool OverWorldHintManagerIsActive;
		bool Exiting;
		/// <summary>
		/// Set when a materials reveal reaches its construction level; until then the portrait is
		/// not drawn in the materials case.
		/// </summary>
		bool BringOnCharacterAfterBuildingMaterialFromBuildingParts; 
		/// <summary>
		/// True from activation until the next update, which hands it out through its out parameter
		/// once and then clears it.
		/// </summary>
		bool WasJustActivated;
		TextBoxManager textboxmanager;
		BuildingImageManager buildingImage;
		PortraitForBuildingHint portrait;
		BackOKButton backbutton;
		BackOKButton buildbutton;
		/// <summary>
		/// Horizontal offset applied to both buttons when drawn; its value and target also gate the
		/// tap-to-close and the reported exit.
		/// </summary>
		LerpHandler_Float lerperforbackbutton;


		/// <summary>
		/// Set, with the piece type, only for random dialogue that is not a build screen;
		/// activation and a reveal both clear it.
		/// </summary>
		internal static bool BuildingHintThroughLinkReady = false;
		internal static MapPieceType BuildingHintThrough_PieceType;
		/// <summary>
		/// Starts as the building's waiting-for-reveal state and is cleared when the reveal begins,
		/// so the next tap closes instead of revealing again.
		/// </summary>
		bool IsNewReveal;
		bool RevealActive;
		/// <summary>
		/// Keeps the starting reveal state after IsNewReveal is cleared, so closing can still ask
		/// for all buildings to be reset.
		/// </summary>
		bool TheIsABuildScreen;

		MapPieceType piecetypeHintIsFor;

		BuildingMaterialsDisplay buildingmaterialdisplay;
		bool ShowMaterials;

		public OverWorldHintManager()
		{
			BringOnCharacterAfterBuildingMaterialFromBuildingParts = false;
			RevealActive = false;
			OverWorldHintManagerIsActive = false;
			WasJustActivated = false;
			Exiting = false;
			lerperforbackbutton = new LerpHandler_Float();
			ShowMaterials = false;
			// Parks the shared button offset at -500 before any activation.
			lerperforbackbutton.SetLerp(true, -500, -500, 3);
		}
		public void ActivateNewOverWorldHintManager (BuildingManager buildingmanager, MapPiece mappiece,SpriteFont GameFont, Player localplayer, bool IsRandomDialogue)
		{
			piecetypeHintIsFor = mappiece.piecetype;

			BringOnCharacterAfterBuildingMaterialFromBuildingParts = false;

			// are we started with the buildscreen activated?
			IsNewReveal = buildingmanager.IsWaitingForReveal; 
			TheIsABuildScreen = IsNewReveal;



			BuildingHintThroughLinkReady = false;
			Exiting = false;
			SetAlpha (false, 0.2f, 0f, 0.6f);
			OverWorldHintManagerIsActive = true;
			WasJustActivated = true;

			textboxmanager = new TextBoxManager(buildingmanager,mappiece, GameFont, IsRandomDialogue);
			buildingImage = new BuildingImageManager(mappiece);
			portrait = new PortraitForBuildingHint(buildingmanager.BuildingIsBuilt, buildingmanager.IsWaitingForReveal, mappiece.piecetype);


			backbutton = new BackOKButton(localplayer);
			backbutton.Back_OKButton.SetButtonType(true);
			ShowMaterials = false;
			// Three labels: Build when materials are needed, Repair when a reveal needs none, OK
			// when no reveal is pending.
			if (buildingmanager.IsWaitingForReveal) 
			{
				if(buildingmanager.IsWaitingToBeBuiltUsingBuildingMaterials)
				{
					backbutton.Back_OKButton.SetButtonText (false, TransitionalText.Build, " ");
					buildingmaterialdisplay = new BuildingMaterialsDisplay();
					backbutton.Back_OKButton.SetToGreen();
					backbutton.Back_OKButton.GoldenFlashingText = true;
					ShowMaterials = true;

					buildbutton = new BackOKButton(localplayer);
					buildbutton.Back_OKButton.SetButtonType(true);

					// All four position fields get the same Y, so the Build button sits at 600
					// rather than sliding in from another height.
					float YHeight = 600;
					backbutton.Back_OKButton.ActiveTargetLocation.Y = YHeight;
					backbutton.Back_OKButton.TargetLocation.Y = YHeight;
					backbutton.Back_OKButton.vLocation.Y = YHeight;
					backbutton.Back_OKButton.OriginalLocation.Y = YHeight;

				}
				else
				{
					backbutton.Back_OKButton.SetButtonText (false, TransitionalText.Repair, " ");
				}
			}
			else
			{
				backbutton.Back_OKButton.SetButtonText(false, AllGameText.OK," ");
			}
			lerperforbackbutton.SetLerp(false, 0, 0, 3);

			if (IsRandomDialogue) 
			{
				BuildingHintThroughLinkReady = true;
				BuildingHintThrough_PieceType = mappiece.piecetype; 
			}
			// A build screen clears the link flag even if random dialogue has just set it.
			if (TheIsABuildScreen) {
				BuildingHintThroughLinkReady = false;
			}
		}

		public bool UpdateOverWorldHintManager (float DeltaTime, out bool _WasJustActivated, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Player localplayer, out bool ForceResetAllBuidings, SpriteFont GameFont)
		{
			bool ClickedPaperMinis = false;
			// The materials panel and build button exist only in the materials case, so every use
			// of them sits behind ShowMaterials.
			if (ShowMaterials) 
			{
				buildingmaterialdisplay.UpdateBuildingMaterialsDisplay (DeltaTime);
				ClickedPaperMinis = buildbutton.UpdateBackOKButton (MultiTouchTapArray, DeltaTime);
			}
			ForceResetAllBuidings = false;
			bool ExitAndReleaseLastTap = false;
			_WasJustActivated = WasJustActivated;

			WasJustActivated = false;
			if (OverWorldHintManagerIsActive) 
			{
				lerperforbackbutton.UpdateLerpHandler (DeltaTime);
				UpdateColours(DeltaTime);
				// The fade is finished only when fAlpha equals its target, and the manager
				// switches off only when that target is 0, as set by an exit.
				if (Exiting && (fAlpha == fTargetAlpha)) 
				{
					if (fAlpha == 0) 
					{
						OverWorldHintManagerIsActive = false;
					}
				}
				buildingImage.UpdateBuildingImageManager (DeltaTime);


			}
			textboxmanager.UpdateTextBoxManager (DeltaTime, MultiTouchTapArray, localplayer);
			portrait.UpdatePortraitForBuildingHint (DeltaTime);


			// Once the building image reports the reveal complete, the materials case swaps in a
			// fresh back button for the one moved to Y 600. The label becomes OK, the button
			// slides back in, and the construction level rises by one before an optional save.
			if (RevealActive) {
				if (buildingImage.newRevealIsComplete) {
					if (ShowMaterials) 
					{
						backbutton = new BackOKButton(localplayer);
						backbutton.Back_OKButton.SetButtonType(true);
						buildingmaterialdisplay.BuildComplete (localplayer);
					}
					//bring in building picture and text.. and leave character on screen.
					RevealActive = false;
					backbutton.Back_OKButton.SetButtonText (false, AllGameText.OK, " ");
					lerperforbackbutton.SetLerp (false, 0, 0 , 3);

					// Incremented after ActivateReveal has already read it, so the check there
					// sees the level from before this reveal.
					Player.BuildingConstructionLevel [BuildingRevealManager.GetPieceTypeToInt(piecetypeHintIsFor)]++;
					if (Game1.g_autoSave) 
					{
						SaveLoad.SaveScores (localplayer, 0);
						}
				}
			}
				
			// if we clicked back/ok
			if (backbutton.UpdateBackOKButton (MultiTouchTapArray, DeltaTime) ||  ClickedPaperMinis ) 
			{
				// A build-button tap never starts a reveal; it falls through to closing. With
				// materials needed and none stored, a back-button tap does nothing.
				if (IsNewReveal && !ClickedPaperMinis) 
				{
					// dont show if no materials
					if (!ShowMaterials || Player.NumberOfBuildingPiecesStored > 0) 
					{
						// trigger the show
						Game1.PlaySpecificSoundEffect (SoundEffectType.RepairBuilding);
						ActivateReveal (GameFont);
					}
				}
				else
				{
					
					// Taps are ignored while exiting, or while the offset is 3 or more away from
					// its resting 0, which happens during a slide.
					if ((!Exiting && (System.Math.Abs(lerperforbackbutton.Value) < 3f)))
					{
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					DeactivateHintManager ();
					if (TheIsABuildScreen) {
						ForceResetAllBuidings = true;
						}
				}
			}
			}
			// dont exit untill back ok button is off screen
			if (lerperforbackbutton.Value < -490 & lerperforbackbutton.TargetValue < -490) // -490 is when too close
			{
				// During a reveal the button is also slid out to -500, so the exit stays blocked
				// until the reveal ends.
				if (RevealActive == false) {
					// These flags and the true result repeat on every later update until the
					// manager is activated again, since the offset stays at -500.
					ExitAndReleaseLastTap = true;
					OverworldManager.CancelReleaseTaps = true;
					Game1.CancelNextTapRelease = true;
					WorldMapHorizontalLocationManager.HintDeactivated = true;
				}
			}
			return ExitAndReleaseLastTap;
		}
			
		/// <summary>
		/// Reached from an update tap while a new reveal is pending. Clearing IsNewReveal here
		/// makes the next tap close the hint.
		/// </summary>
		public void ActivateReveal (SpriteFont GameFont)
		{
			buildingImage.RepairBuilding (); // makes them go shiny!
			BuildingHintThroughLinkReady = false;
			// Slides the button out to -500 while the reveal plays. Once it is there the exit check
			// above is held back by RevealActive, and the finished reveal slides it back in to 0.
			lerperforbackbutton.SetLerp(false, -500, 0, 3);
			RevealActive = true;
			IsNewReveal = false;
				
			if (ShowMaterials) 
			{
				//if we have started construction to this level
				if (Player.BuildingConstructionLevel [BuildingRevealManager.GetPieceTypeToInt (piecetypeHintIsFor)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding (piecetypeHintIsFor) - 1) 
				{
					textboxmanager.SetUpReveal (piecetypeHintIsFor, GameFont);
					BringOnCharacterAfterBuildingMaterialFromBuildingParts = true;
					buildingmaterialdisplay.Deactivate ();
					portrait.ForceNewLerp ();
				}



			}
				

		}
		/// <summary>
		/// Starts the exit by fading towards 0 and sending every child and both buttons off. It
		/// aims the shared offset at -500, which the update waits for before reporting the exit.
		/// </summary>
		public void DeactivateHintManager ()
		{
			SetAlpha (true, 0.2f, 0f, 0f);
			Exiting = true;
			textboxmanager.DeactivateTextBox ();
			buildingImage.LerpOffScreen ();
			backbutton.Back_OKButton.LerpOffScreen ();
			portrait.LerpOffScreen ();
			lerperforbackbutton.SetLerp (false, -500, 0, 3);

			if (ShowMaterials) 
			{
				buildingmaterialdisplay.Deactivate ();
				buildbutton.Back_OKButton.LerpOffScreen();

			}
		}
		public void DrawOverWorldHintManager (SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Texture2D OverWorldSheet)
		{
			// The fade backdrop is drawn first so every other element lands on top of it.
			ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, fAlpha);

			textboxmanager.DrawTextBoxManager (pointspritebatchtoplayer, GameFont, HUDSheet);
			if (ShowMaterials) 
			{
				buildingmaterialdisplay.DrawBuildingDisplay (pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
			}
			buildingImage.DrawBuildingImage (pointspritebatchtoplayer, OverWorldSheet);
			if (ShowMaterials) 
			{
				buildbutton.DrawBackOKButton (pointspritebatchtoplayer, SpriteSheet,GameFont, new Vector2 (lerperforbackbutton.Value, 0));
			}
			// In the materials case the portrait stays hidden until a reveal reaches the required
			// construction level.
			if(!ShowMaterials || BringOnCharacterAfterBuildingMaterialFromBuildingParts)
			{
				portrait.DrawPortraitForBuildingHint (pointspritebatchtoplayer, SpriteSheet);
			}

			if(ShowMaterials)
			{
				// With materials needed and none stored, the method returns before drawing the
				// back button, so no Build button is shown.
				if (Player.NumberOfBuildingPiecesStored <= 0) 
				{
					return;
				}
			}
					backbutton.DrawBackOKButton (pointspritebatchtoplayer, SpriteSheet,GameFont, new Vector2 (lerperforbackbutton.Value, 0));
		}
	} // end class definition (Overworldhintmanager)
}
