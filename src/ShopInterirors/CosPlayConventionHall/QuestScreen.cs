/*
 * Steps through a fixed sequence of quest dialogue boxes, drawn one screen width to the right of
 * the given offset, with a back button. At the end it also shows a button that opens a link in the
 * browser. Each qualifying tap calls SetNextTutorialBox, which advances TutorialBoxCounter and
 * rebuilds the text box. CanSkipToNextQuestLine halts the sequence at one of two points: the
 * sign-in prompt when the player is not signed in, or the last line, which enables the link
 * button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors.CosPlayConventionHall
{
	class QuestScreen
	{
		BackOKButton backbutton;

		BackOKButton GoToAppStoreButton;

		ShopTextBox shopinfobox;

		int TutorialBoxCounter;

		bool CanSkipToNextQuestLine;

		bool GoBackAndSignInToSollenex;

		bool WaitingToPressQuest;
        /// <summary>
        /// This flag gates both updating and drawing of the link button, and only the last dialogue
        /// line sets it.
        /// </summary>
        bool UpdateQuestButton;

		public QuestScreen(Player localplayer, SpriteFont GameFont)
		{
			GoBackAndSignInToSollenex = false;
			CanSkipToNextQuestLine = true;
			TutorialBoxCounter = 0;
			backbutton = new BackOKButton(localplayer);
			backbutton.Back_OKButton.SetButtonType(true);

			SetNextTutorialBox(GameFont, localplayer);
			GoToAppStoreButton = new BackOKButton(localplayer);
			GoToAppStoreButton.BackOKButtonForTyrantQuest(localplayer);

			WaitingToPressQuest = false;

		}


		public bool UpdateQuestSCreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Vector2 Offset, SpriteFont GameFont)
		{
			Offset += new Vector2(1024, 0f);
			bool BackOutToStoreScreen = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

			// Only the first tap slot is read. A positive X advances the dialogue, but only once
			// the current paragraph has fully appeared and not on a frame where back was pressed.
			if ((MultiTouchTapArray[0].X > 0) && (!BackOutToStoreScreen) && (shopinfobox.tutbox.paragraph.ParagraphIsComplete))
			{
				// After the not-signed-in prompt, the next tap forces the map view.
				// SetNextTutorialBox then returns early because skipping is disabled.
				if (GoBackAndSignInToSollenex)
				{
					Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
				}
				SetNextTutorialBox(GameFont, localplayer);
			}

           
            if (UpdateQuestButton)
            {
                bool GoToAppStore = GoToAppStoreButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (GoToAppStore)
                {
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;

                    SollenexInventoryChecker.ConnetToGooglePlayForTyrant();

                }
            }



			return BackOutToStoreScreen;
		}

		private void SetNextTutorialBox(SpriteFont GameFont, Player localplayer)
		{
			// Once the flag is cleared, calls leave the current box and the counter unchanged.
			if (CanSkipToNextQuestLine)
			{
				string tutorialstring = "NULL";
				switch (TutorialBoxCounter)
				{
					case 0:
						tutorialstring = TransitionalText.QuestSCreen01;
						break;
					case 1:
						tutorialstring = TransitionalText.QuestSCreen02;
						break;
					case 2:
						// Without sign-in, the sequence stops on this line and the next tap leaves
						// for the map.
						if (SignInController.mInstance.mIsSignInToSollenex)
						{
							tutorialstring = TransitionalText.QuestSCreen03;
						}
						else
						{
							tutorialstring = TransitionalText.QuestSCreen03NOKONG;
							CanSkipToNextQuestLine = false;
							GoBackAndSignInToSollenex = true;
						}
						break;

					case 3:
						tutorialstring = TransitionalText.QuestSCreen04;
						break;
					case 4:
						tutorialstring = TransitionalText.QuestSCreen05;
						break;
					// The last line stops the sequence and reveals the link button.
					case 5:
						tutorialstring = TransitionalText.QuestSCreen06;
						CanSkipToNextQuestLine = false;
						WaitingToPressQuest = true;

                        UpdateQuestButton = true;

						break;
				}
				
				// The counter advances after the switch. Case 5 clears the skip flag first, so the
				// counter never reaches a value that would show the "NULL" default.
				TutorialBoxCounter++;
				shopinfobox = new ShopTextBox(GameFont, tutorialstring, true);
			}
		}

		public void DrawQuestScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
		{
			// Everything is shifted one screen width to the right. When the parent offset reaches
			// -1024, this screen lands at zero.
			shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + new Vector2(1024, 0f), HUDSheet);
			backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(1024, 0f));
           if (UpdateQuestButton)
           {
               GoToAppStoreButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(1024, 0f));
           }
		}



	}
}
