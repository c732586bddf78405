/*
 * Shows the tower continue or completion screen after a battle. It displays a row of enlarged hero
 * icons with red crosses, a confirm and cancel button pair, and a fail message once no hero
 * remains or the last room is reached. SetUpRiskyTowerContinueSCreen must run before Update and
 * Draw. It marks heroes, picks the next one, lays out the icons and creates the buttons and the
 * message. Update reports a choice once, through its return value and the Continue out parameter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class RiskyTowerContinueScreen
	{
		
		private PrilaTro.RiskyTower.ContinueScreenFailMessage failmessage;
		
		/// <summary>
		/// Number of unlocked heroes already marked as battled before this screen opened; those
		/// icons get a solid cross.
		/// </summary>
		private int XCount;
		
		private GameObject RedX;
		
		/// <summary>
		/// Seconds to wait before the fading cross for the newly marked hero starts animating.
		/// </summary>
		private float RedXDrawDelatForNewDeath;
		
		private Shop_Purchase_CancelButtons confirmcancelbuttons;
		
		/// <summary>
		/// Set after the first exit choice, so later button results no longer change Continue.
		/// </summary>
		private bool Exiting;
		
		private bool SkipAlphaX;
		/// <summary>
		/// Starts true and becomes false only if an unmarked hero remains after the one marked now,
		/// and the room is below MaximumRoomsOnThisLevel.
		/// </summary>
		public bool AllDead;
		
		public void SetUpRiskyTowerContinueSCreen(CharacterSelect characterselect, Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
		{
			Exiting = false;
			RedX = new GameObject();
			RedX.DrawRect = new Rectangle(830, 33, 25, 23);
			RedX.SetDrawOriginToCentre();
			RedX.scale = 7f;
			RedX.SetAlpha(false, 0.3f, 0f, 1f);
			RedXDrawDelatForNewDeath = 0.5f;
			SkipAlphaX = false;
			bool flag = false;
			XCount = 0;
			AllDead = true;
			bool flag2 = false;
			CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
			// Example: unlocked heroes 0, 1 and 2, with hero 0 already marked. XCount becomes 1,
			// hero 1 is marked now without counting, and hero 2 becomes selected and clears
			// AllDead. At or past the last room, no hero clears AllDead.
			for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
			{
				if (localplayer.heroes[i].IsUnlocked)
				{
					if (localplayer.heroes[i].HasBattledInRiskyTowerThisGame)
					{
						XCount++;
					}
					else if (!flag)
					{
						flag = true;
						localplayer.heroes[i].HasBattledInRiskyTowerThisGame = true;
					}
					else if (Game1.CurrentRoom < Game1.MaximumRoomsOnThisLevel)
					{
						if (!flag2)
						{
							SelectedLocalPlayerID = i;
							flag2 = true;
						}
						AllDead = false;
					}
				}
			}
			SkipAlphaX = false;
			if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
			{
				SkipAlphaX = true;
			}
			CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
			characterselect.SetUpPlayerIocnArray(localplayer, ref SelectedLocalPlayerID);
			// Spaces the icons evenly across the reference width, in (count + 1) gaps. For
			// example, with a width of 1200 and 3 icons, num is 300 and the icons sit at x = 300,
			// 600 and 900.
			float num = Game1.ReferenceScreenRes.X / (1f + (float)characterselect.CharacterSelectIconsNOTGRID.Length);
			for (int j = 0; j < characterselect.CharacterSelectIconsNOTGRID.Length; j++)
			{
				characterselect.CharacterSelectIconsNOTGRID[j].scale *= 2f;
				characterselect.CharacterSelectIconsNOTGRID[j].vLocation.X = num + num * (float)j;
				characterselect.CharacterSelectIconsNOTGRID[j].vLocation.Y = 350f;
			}
			confirmcancelbuttons = new Shop_Purchase_CancelButtons();
			confirmcancelbuttons.setUpNewPurchaseCancel(true, false, localplayer, 680f);
			confirmcancelbuttons.SetForRiskyTowerContinueScreen(localplayer);
			// When the run is over, the buttons switch to the completion layout after the continue
			// setup.
			if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel || AllDead)
			{
				confirmcancelbuttons.SetForTowerCompleteScreen(localplayer);
			}
			if (AllDead || Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
			{
				// The fail message exists only in these cases; Update and Draw use the same
				// conditions before touching it.
				failmessage = new PrilaTro.RiskyTower.ContinueScreenFailMessage(GameFont);
			}
		}
		
		public bool UpdateContinueScreen(CharacterSelect characterselect, float DeltaTime, Vector2[] MultiTouchTapArray, out bool Continue, Player localplayer)
		{
			Continue = false;
			if (AllDead || Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
			{
				failmessage.updaeContinueScreenFailMessage(DeltaTime);
			}
			bool result = false;
			// The cross colour animation starts only after the delay set up in
			// SetUpRiskyTowerContinueSCreen has run down.
			if (RedXDrawDelatForNewDeath > 0f)
			{
				RedXDrawDelatForNewDeath -= DeltaTime;
			}
			else
			{
				RedX.UpdateColours(DeltaTime);
			}
			ButtonResult buttonResult = ButtonResult.None;
			confirmcancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out buttonResult, localplayer, Vector2.Zero);
			if (buttonResult != ButtonResult.None)
			{
				bool flag = false;
				// When the run is over, any button press counts as an exit. This overrides the
				// Continue value that confirm sets below.
				if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel || AllDead)
				{
					flag = true;
				}
				if (buttonResult == ButtonResult.PurchaseScreen_Cancel && !Exiting)
				{
					flag = true;
				}
				else if (buttonResult == ButtonResult.PurchaseScreeb_Confirm && !Exiting)
				{
					Continue = true;
					result = true;
					Game1.CurrentRoom--;
				}
				if (flag)
				{
					result = true;
					Exiting = true;
					Continue = false;
				}
			}
			return result;
		}
		
		public void DrawContinueScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, CharacterSelect characterselect, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID, Texture2D HUDSheet)
		{
			// Both branches draw the same message, so it appears whenever all heroes are used or
			// the last room is reached.
			if (AllDead && Game1.CurrentRoom < Game1.MaximumRoomsOnThisLevel)
			{
				failmessage.DrawContinueScreenFailMessage(pointspritebatch, HUDSheet, GameFont);
			}
			else if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
			{
				failmessage.DrawContinueScreenFailMessage(pointspritebatch, HUDSheet, GameFont);
			}
			for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
			{
				characterselect.CharacterSelectIconsNOTGRID[i].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID);
				// Icons before XCount get a solid cross. The icon at XCount, the hero marked
				// during setup, gets the fading cross, except at the final room.
				if (i < XCount)
				{
					RedX.Draw(pointspritebatch, SpriteSheet, characterselect.CharacterSelectIconsNOTGRID[i].vLocation, RedX.scale, 0f, true);
				}
				else if (i == XCount && !SkipAlphaX)
				{
					RedX.Draw(pointspritebatch, SpriteSheet, characterselect.CharacterSelectIconsNOTGRID[i].vLocation, RedX.scale, 0f, true, RedX.DrawRect, RedX.fAlpha, RedX.GetColour());
				}
				confirmcancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, Vector2.Zero);
			}
		}
	}
}
