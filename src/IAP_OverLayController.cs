/*
 * Switches one overlay between two modes, a cloud-save wait screen and a gold/uncut-dice purchase
 * viewer, and routes per-frame update and draw calls to the active one. Static flags record
 * whether the overlay is up and which mode it shows. ActivateIAP or ActivateCloudSaveWaitScreen
 * must run before UpdateIAP or DrawIAPOverlay can reach the matching screen object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	class IAP_OverLayController
	{

		/// <summary>
		/// These flags are static, so every instance shares them and other classes can read them.
		/// </summary>
		static internal bool IAPViewerActive;
		public bool ReturnToInGamePheonixScreen;
		/// <summary>
		/// When true, update and draw go to the cloud-save screen; when false, they go to the
		/// purchase viewer.
		/// </summary>
		static internal bool WaitForCloudScreenNotIAP;
		CloudSaveWaitScreen cloudsavewait;

		static internal bool IAPScreenIsExitedAndReturningToPreviousView;

		static internal bool ForceMonsterBargains;

		public IAP_OverLayController ()
		{

		}


		static IAP_GoldUncutDiceViewer iapoverlay = null;

		public void ActivateCloudSaveWaitScreen()
		{
			cloudsavewait = new CloudSaveWaitScreen();
			IAPViewerActive = true;
			WaitForCloudScreenNotIAP = true;
			IAPScreenIsExitedAndReturningToPreviousView = false;
		}
		public void DeactivateCLoudSaveScreen()
		{
			IAPViewerActive = false;
			WaitForCloudScreenNotIAP=false;

		}


		public void ActivateIAP(  Player localplayer, bool ShowCoinsNotUncutDice,  SpriteFont GameFont)
		{

			IAPScreenIsExitedAndReturningToPreviousView = false;
			ReturnToInGamePheonixScreen = false;

			iapoverlay = new IAP_GoldUncutDiceViewer();
			iapoverlay.SetUpNewIAPOverlay(localplayer, ShowCoinsNotUncutDice, GameFont);

			IAPViewerActive = true;
			WaitForCloudScreenNotIAP = false;
		}
		public void DeactiveateIAP(Game1 game1instance)
		{
			// Needs a prior ActivateIAP to have created iapoverlay, and leaves the static flags
			// unchanged.
			iapoverlay.DeactivateIAPOverlay(game1instance);

		}

		public void UpdateIAP(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 game1instance, SpriteFont GameFont)
		{
			if (IAPViewerActive) {
				if (WaitForCloudScreenNotIAP) {
					cloudsavewait.Update (DeltaTime, MultiTouchTapArray);
				} else {

					iapoverlay.UpdateIAPSCreen (DeltaTime, MultiTouchTapArray, game1instance, GameFont);
				}

				// Runs only while the overlay is active, after the active screen has read the
				// taps.
				game1instance.EmptyInput_EachFrame ();
			
			
			}
		}
		public void DrawIAPOverlay(SpriteBatch pointspritebatch,  Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, Texture2D DungeonTiles)
		{
			if(IAPViewerActive)
			{
				if(WaitForCloudScreenNotIAP)
				{
					cloudsavewait.DrawCloudSaveWait (pointspritebatch, SpriteSheet, GameFont);
				}
				else {
					iapoverlay.DrawIAPScreen (pointspritebatch, SpriteSheet, GameFont, HUDSheet, localplayer, DungeonTiles);
				}

			}
		}
	}
}
