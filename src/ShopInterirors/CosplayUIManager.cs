/*
 * Runs the cosplay hall interior: a dialogue box with a random line from CosplayInfo, an OK button
 * to leave, and the quest controller when the tyrant pitch flag is set. When the controller
 * reports a quest press, a horizontal lerp slides the whole view to -1024. That value becomes
 * OffsetForFullScreen, which is added to every draw and passed to the controller so it can tell
 * the hall from the quest screen. Update returns true when OK or the back button asks to leave,
 * unless the caller is already exiting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.ShopInterirors.CosPlayConventionHall;

namespace PrilaTro.ShopInterirors
{
	class CosplayUIManager
	{
		ShopTextBox shopinfobox;
		public BackOKButton okbutton;
		CostumeQuestController costumequestcontroller;

		LerpHandler_Float horizontallerperforscreen;

		Vector2 OffsetForFullScreen;

		public CosplayUIManager(SpriteFont GameFont, Player localplayer)
		{
			horizontallerperforscreen = new LerpHandler_Float();

			// The line is chosen once per manager, from whichever character CosplayInfo currently
			// holds.
			string tutorialstring = ShopInterirors.CosPlayConventionHall.CosplayInfo.GetRandomStringForCosPlayInetrior();

			shopinfobox = new ShopTextBox(GameFont, tutorialstring, false);
			okbutton = new BackOKButton(localplayer);
			okbutton.BackOKButtonForInteriors(localplayer);
			
			// The controller exists only if the flag is set at this point. Update and draw read
			// the flag again, so it must not become true later while this manager is alive.
			if (CosplayInfo.SHowingTyrantIncentivisor)
			{
				costumequestcontroller = new CostumeQuestController(localplayer, GameFont);
			}

		}

		/// <summary>
		/// Updates the cosplay UI manager.
		/// </summary>
		/// <param name="DeltaTime">The delta time.</param>
		/// <param name="MultiTouchTapArray">The multi touch tap array.</param>
		/// <param name="Exiting">if set to <c>true</c> [exiting].</param>
		/// <param name="localplayer">The local player.</param>
		/// <param name="GameFont">The game font.</param>
		/// <returns></returns>
		public bool UpdateCosplayUIManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, SpriteFont GameFont)
		{
			shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			bool LeaveCosPlayMenu = false;

			if (CosplayInfo.SHowingTyrantIncentivisor)
			{
				LeaveCosPlayMenu = costumequestcontroller.UpdateCostumeQuest(MultiTouchTapArray, DeltaTime, localplayer, GameFont, OffsetForFullScreen);
				if (LeaveCosPlayMenu)
				{
					// The target is -1024 and the start is 0, which moves the hall left one screen
					// width and brings the quest screen's +1024 draw shift to zero.
					horizontallerperforscreen.SetLerp(false, -1024f, 0f, 3f);
				}
			}
			horizontallerperforscreen.UpdateLerpHandler(DeltaTime);
			// The offset is refreshed after the controller update, so the controller always sees
			// the previous frame's value.
			OffsetForFullScreen = new Vector2(horizontallerperforscreen.Value, 0f);

			bool Exit = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);



			if (localplayer.playerinput.BackbuttonPressed)
			{
				Exit = true;
			}
			// This is cleared every frame, whether or not back was pressed.
			localplayer.playerinput.BackButtonReleased = false;


			// While an exit is already in progress, the result is forced to false so callers see
			// no new exit request.
			if (Exiting)
			{
				Exit = false;
			}



			return Exit;
		}

		/// <summary>
		/// Draws the cosplay UI manager.
		/// </summary>
		/// <param name="pointspritebatchtoplayer">The pointspritebatchtoplayer.</param>
		/// <param name="GameFont">The game font.</param>
		/// <param name="VerticalOffset">The vertical offset.</param>
		/// <param name="HUDSheet">The HUD sheet.</param>
		/// <param name="SpriteSheet">The sprite sheet.</param>
		public void DrawCosplayUIManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
		{
			shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset)+OffsetForFullScreen, HUDSheet);
			okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset, 0)+OffsetForFullScreen);
			if (CosplayInfo.SHowingTyrantIncentivisor)
			{
				costumequestcontroller.DrawCostumeQuest(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0, VerticalOffset)+OffsetForFullScreen, HUDSheet);
			}

		}



	}
}
