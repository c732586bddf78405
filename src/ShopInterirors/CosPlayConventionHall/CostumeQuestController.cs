/*
 * Shows the tyrant quest button in the cosplay hall and opens a QuestScreen when it is pressed.
 * Offset.X comes from the parent's slide and tells the states apart. At zero the hall is in view
 * and a press creates a new QuestScreen. Once the view has moved, the quest screen is updated and
 * drawn. When it reports a back press, the game is forced to the town view.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors.CosPlayConventionHall
{
	class CostumeQuestController
	{

		BackOKButton GoToQuestButton;

		QuestScreen questscreen;

		

		public CostumeQuestController(Player localplayer, SpriteFont GamwFont)
		{
			GoToQuestButton = new BackOKButton(localplayer);
			GoToQuestButton.BackOKButtonForTyrantQuest(localplayer);

			

		}

		public bool UpdateCostumeQuest(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont, Vector2 Offset)
		{
			bool LeaveCosPlayMenu = false;

			if ( (Offset.X != 0)&&(questscreen!=null))
			{
				LeaveCosPlayMenu = questscreen.UpdateQuestSCreen(DeltaTime, MultiTouchTapArray, localplayer, Offset, GameFont);
				if (LeaveCosPlayMenu)
				{
					Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
				}
			}



			// The button's result is returned so the parent can start sliding the view one screen
			// to the left.
			bool Buy = GoToQuestButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

			if ((Buy) && (Offset.X == 0))
			{
				// A fresh screen on each press restarts the dialogue from its first line.
				questscreen = new QuestScreen(localplayer, GameFont);
			}

			


			return Buy;
		}

		public void DrawCostumeQuest(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
		{

			GoToQuestButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
	

			if ((Offset.X != 0)&&(questscreen != null))
			{
				questscreen.DrawQuestScreen(pointspritebatch, SpriteSheet, GameFont, Offset,HUDSheet);
			}

		}



	}
}
