/*
 * One row of a table used for both the purchase list and the leaderboard, laid out as side-by-side
 * boxes whose widths come from the caller. CreateIAPTableEntry or CreateHighScoreTableEntry
 * compute the row's vertical centre and each column's centre from those widths. UpdateTableEntry
 * then animates any icon and hit-tests taps on the third column, UpdateAlpha fades the row near a
 * cutoff line, and DrawTableEntry renders boxes, icons and text by column index and entry type.
 * All positions are relative to an origin passed on each call, so moving that origin scrolls the
 * table.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	class Table_Entry : GameObject
	{

		private float[] Positions;
		/// <summary>
		/// Centre of the row below the table origin.
		/// </summary>
		public float VerticalLocation;
		private float rowHeight;
		private float[] widths;
		/// <summary>
		/// Centre of each column, measured from the table origin's X.
		/// </summary>
		private float[] XPositions;

		private UncutDice uncutdice;
		private Coins coin;

		public TableEntryType entrytype;

		private bool UsingUncutDice;
		private bool UsingCoin;

		/// <summary>
		/// Fade factor from UpdateAlpha; it multiplies every alpha used in drawing, and at zero or
		/// below the row is skipped.
		/// </summary>
		private float OverrideAlpha = 1f;

		private string DescTop;
		private string DescMid;
		private string DescBottom;
		public bool CanBuy;

		public Table_Entry ()
		{
		}

		/// <summary>
		/// Stores the text lines and buy state, places the row by Index, and gives gold-from-dice
		/// and uncut-dice-pack entries the icon drawn in the first column.
		/// </summary>
		public void CreateIAPTableEntry (int Columns,float[] Widths, TableEntryType entry, int Index, float RowHeight,
			                            string _DescTop, string _DescMid, string _DescBottom, bool _CanBuy)
		{
			DescTop = _DescTop;
			DescMid = _DescMid;
			DescBottom = _DescBottom;

			CanBuy = _CanBuy;

			UsingCoin = false;
			UsingUncutDice = false;
			// With RowHeight 80 and Index 2 the centre is 2*80 + 40 = 200.
			VerticalLocation = ( Index * RowHeight);
			VerticalLocation += RowHeight * 0.5f;
			rowHeight = RowHeight;
			widths = Widths;

			XPositions = new float[Widths.Length];
			float XLocation = 0;
			// Each centre is the sum of the earlier widths plus half its own; widths {100, 200,
			// 60} give 50, 200 and 330.
			for (int i = 0; i < widths.Length; i++)
			{
				XPositions [i] = (XLocation +(widths [i] * 0.5f));
				XLocation += widths [i];
			}


			entrytype = entry;

			if(entrytype == TableEntryType.Gold_FromUncutDice_Lvl1 ||
				entrytype == TableEntryType.Gold_FromUncutDice_Lvl2||
				entrytype == TableEntryType.Gold_FromUncutDice_Lvl3||
				entrytype == TableEntryType.Gold_FromUncutDice_Lvl4||
				entrytype == TableEntryType.Gold_FromUncutDice_Lvl5)
			{
				UsingCoin = true;
				coin = new Coins (0);
				coin.SetUpStaticCoin ();
				coin.scale = 4.0f;

			}
				
			// The two type lists share no member, so a row gets at most one icon.
			if(entrytype == TableEntryType.UncutDice_Pack_Lvl2 ||
				entrytype == TableEntryType.UncutDice_Pack_Lvl3||
				entrytype == TableEntryType.UncutDice_Pack_Lvl4||
				entrytype == TableEntryType.UncutDice_Pack_Lvl5||
				entrytype == TableEntryType.UncutDice_Pack_Lvl6||
				entrytype == TableEntryType.UncutDice_Pack_Lvl1)
			{
				UsingUncutDice = true;
				uncutdice = new UncutDice ();
				uncutdice.SetUpUncutDice ();
				uncutdice.scale = 1.4f;

			}

		}

		/// <summary>
		/// Same layout as the purchase setup, but with no icon, CanBuy forced false and the fade
		/// reset to fully visible.
		/// </summary>
		public void CreateHighScoreTableEntry (int Columns,float[] Widths, TableEntryType entry, int Index, float RowHeight,
			string _DescTop, string _DescMid, string _DescBottom)
		{
			OverrideAlpha = 1f;

			DescTop = _DescTop;
			DescMid = _DescMid;
			DescBottom = _DescBottom;

			CanBuy = false;
			UsingCoin = false;
			UsingUncutDice = false;
			VerticalLocation = ( Index * RowHeight);
			VerticalLocation += RowHeight * 0.5f;
			rowHeight = RowHeight;
			widths = Widths;

			XPositions = new float[Widths.Length];
			float XLocation = 0;
			for (int i = 0; i < widths.Length; i++)
			{
				XPositions [i] = (XLocation +(widths [i] * 0.5f));
				XLocation += widths [i];
			}


			entrytype = entry;
		}
			


		/// <summary>
		/// Advances the icon animation and returns true when any tap lands in this row's third
		/// column, so the row needs at least three widths.
		/// </summary>
		public bool UpdateTableEntry(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 TableOrigin)
		{
			bool Success = false;

			if(UsingUncutDice)
			{
				uncutdice.UpdateUncutDice (DeltaTime);
			}
			else if(UsingCoin)
			{
				
				coin.UpdateCoinAnimation (DeltaTime);
			}

				
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				// Taps with X not above zero are skipped as empty slots, and once one hits, the
				// rest are not tested.
				if( MultiTouchTapArray[i].X >0 && !Success)
				{
					// The hit box is centred on the third column's centre plus TableOrigin and
					// sized from that column's width and the row height.
					Success = MathStuff.CheckPointCollision(true, TableOrigin + new Vector2(XPositions[2], VerticalLocation), 1,widths[2], rowHeight, MultiTouchTapArray [i]);
					if (Success) {
						Success = true;

					}

				}
			}

			return Success;

		}
		/// <summary>
		/// The fade band runs from MinAlphaStart down to MinAlphaEnd. With both at their zero
		/// defaults the middle branch never runs, and the row is hidden whenever its Y is negative.
		/// </summary>
		public void UpdateAlpha(Vector2 Origin, float MinAlphaStart = 0, float MinAlphaEnd = 0)
		{
			//We're below the minimum line and totally not visible
			if (Origin.Y + VerticalLocation < MinAlphaEnd) {
				OverrideAlpha = 0;
			}
			//we're getting close to the line but not totally off
			else if (Origin.Y + VerticalLocation < MinAlphaStart) {
				// Linear fade: with MinAlphaStart 100, MinAlphaEnd 50 and Y 75, alpha = 1 +
				// (75-100)/(100-50) = 0.5.
				OverrideAlpha = 1 + (((Origin.Y + VerticalLocation) - MinAlphaStart) / (MinAlphaStart-MinAlphaEnd));
			}
			//we're on the screen and visible
			else {
				OverrideAlpha = 1;
			}
		}

		/// <summary>
		/// Draws each column's box, then adds content by column. Column 0 gets leaderboard DescTop
		/// text or the icon, column 1 gets DescMid, and column 2 gets DescBottom, heading labels or
		/// a button. Rank-up rows print all three lines in every column.
		/// </summary>
		public void DrawTableEntry(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Origin, SpriteFont GameFont)
		{

			//draw nothing if the entry is fully transparent
			if (OverrideAlpha <= 0) {
				return;
			}
			for (int i = 0; i < XPositions.Length; i++)
			{
				Vector2 DrawLocation = Origin + new Vector2(XPositions[i], VerticalLocation);
				DrawBox (pointspritebatch, SpriteSheet, DrawLocation, widths [i], rowHeight, false, false);

				if (i == 0) {
					if(entrytype == TableEntryType.Leaderboard ||
						entrytype == TableEntryType.LeaderboardSelf||
						entrytype == TableEntryType.LeaderboardMainHeading ||
						entrytype == TableEntryType.LeaderboardHeading
					){
						Color DrawColor = Color.White;
						float red = 1.0f;
						if (entrytype == TableEntryType.LeaderboardSelf) {
							DrawColor = Color.Goldenrod;
							red=CharacterSelect.FastFlashingLessExtreme.fRed;
						}
						// A vertical offset of -2 pushes the text 2 pixels down. The self row's
						// text flashes because its alpha is scaled by a shared flashing value.
						TextFunctions.DrawJustifiedText (DescTop, 3, DrawLocation - new Vector2 (0, -2), DrawColor, OverrideAlpha*red, GameFont, pointspritebatch, true, true);
					}
				}
				if(entrytype == TableEntryType.Leaderboard_RankUp)
				{
					TextFunctions.DrawJustifiedText (DescTop, 3, DrawLocation - new Vector2 (0, 25), Color.White, OverrideAlpha, GameFont, pointspritebatch, true, true);
					TextFunctions.DrawJustifiedText (DescMid, 3, DrawLocation - new Vector2 (0, -2), Color.White, OverrideAlpha, GameFont, pointspritebatch, true, true);
					TextFunctions.DrawJustifiedText (DescBottom, 3, DrawLocation - new Vector2 (0 ,-27), Color.White, OverrideAlpha, GameFont, pointspritebatch, true, true);
				}


				if(UsingUncutDice && i==0)
				{
					//Draw dice icon
					uncutdice.DrawUncutDice(pointspritebatch,DrawLocation, SpriteSheet, false);

				}
				else if(UsingCoin && i==0)
				{
					//Draw coin icon
					coin.vLocation = DrawLocation + new Vector2(0, 0.5f*coin.scale*coin.DrawRect.Height);
					coin.DrawCoins (pointspritebatch, SpriteSheet,true);
				}

				// This alpha applies to columns 1 and 2: 0.4 when the row can't be bought, full
				// for the heading and flashing for the self row. It is then multiplied by the
				// fade. A plain leaderboard row (CanBuy false) with a fade of 0.5 ends at 0.2.
				float alpha = 1;
				if (!CanBuy) {
					alpha = 0.4f;
				}
				if(entrytype == TableEntryType.LeaderboardHeading )
				{
					alpha =1.0f;
				}
				if (entrytype == TableEntryType.LeaderboardSelf)
				{
					alpha =CharacterSelect.FastFlashingLessExtreme.fRed;
				}
				alpha *= OverrideAlpha;

				if (i == 1)
				{
					Color DrawColor = Color.White;
					if (entrytype == TableEntryType.LeaderboardSelf) {
						DrawColor = Color.Goldenrod;
					}

					// The self row cross-fades DescMid with a waiting-for-server message until
					// DescBottom equals the current trophy dice count as text. From then on, only
					// DescMid is drawn.
					if (DescBottom == string.Empty + Player.TrophyDiceCount ||
						entrytype != TableEntryType.LeaderboardSelf) {
						TextFunctions.DrawJustifiedText (DescMid, 3, DrawLocation - new Vector2 (0, -2), DrawColor, alpha, GameFont, pointspritebatch, true, true);
					} else {
						TextFunctions.DrawJustifiedText (DescMid, 3, DrawLocation - new Vector2 (0, -2), DrawColor, alpha*CharacterSelect.SuperSlowCyclingAlpha.fAlpha, GameFont, pointspritebatch, true, true);

						TextFunctions.DrawJustifiedText (
							AllGameText.LeaderBoard_WaitingForServer,
							3, DrawLocation - new Vector2 (0, -2), DrawColor, alpha*(1f-CharacterSelect.SuperSlowCyclingAlpha.fAlpha), GameFont, pointspritebatch, true, true);
					}

				}
				if (i == 2)
				{
					if(entrytype == TableEntryType.Leaderboard ||
						entrytype == TableEntryType.LeaderboardSelf||
						entrytype == TableEntryType.LeaderboardMainHeading
					){
						Color DrawColor = Color.White;
						if (entrytype == TableEntryType.LeaderboardSelf) {
							DrawColor = Color.Goldenrod;

						}
						TextFunctions.DrawJustifiedText(DescBottom, 3, DrawLocation - new Vector2(0, -2), DrawColor, alpha, GameFont, pointspritebatch, true, true);

					}
					else if(entrytype == TableEntryType.LeaderboardHeading)
					{
						// The heading's score column shows two stacked labels instead of a value.
						TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Trophy, 3, DrawLocation - new Vector2(0, 10), Color.White, alpha, GameFont, pointspritebatch, true, true);
						TextFunctions.DrawJustifiedText(AllGameText.BattleResults_Dice, 3, DrawLocation - new Vector2(0, -15), Color.White, alpha, GameFont, pointspritebatch, true, true);

					}
					else if (CanBuy)
					{
						// Buyable rows get an inset button box 20 narrower and 30 shorter than the
						// cell. Dice packs show the Buy label and other rows show OK.
						DrawBox (pointspritebatch, SpriteSheet, DrawLocation, widths[i] - 20, rowHeight-30, true, false);

						if (UsingUncutDice) {
							TextFunctions.DrawJustifiedText(AllGameText.Button_Buy, 3, DrawLocation - new Vector2(0, -2), Color.White,CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
						}
						else {
							TextFunctions.DrawJustifiedText(AllGameText.Button_OK, 3, DrawLocation - new Vector2(0, -2), Color.White,CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
						}



					}
					else
					{
						// Rows that can't be bought get the same inset box in the error colour,
						// with a flashing ">>" label.
						DrawBox (pointspritebatch, SpriteSheet, DrawLocation, widths[i] - 20, rowHeight-30, true, true);
						TextFunctions.DrawJustifiedText(">>", 3, DrawLocation - new Vector2(0, -2), Color.White,CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);

					}

				}
			}
		}

		/// <summary>
		/// Draws an outer rectangle in the border colour, then a smaller background rectangle over
		/// it, both centred on Location. Because their sizes differ by 4, a 2-unit rim of border
		/// colour shows on each side.
		/// </summary>
		void DrawBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Location, float Width, float Height, bool IsButton, bool Error)
		{
			//Coloured border
			if(entrytype == TableEntryType.Leaderboard ||
				entrytype == TableEntryType.Leaderboard_RankUp ||
				entrytype == TableEntryType.LeaderboardHeading||
				entrytype == TableEntryType.LeaderboardMainHeading
			)
			{
				// Plain, rank-up and heading leaderboard rows get a light blue border; every other
				// type, the self row included, gets goldenrod.
				Draw(pointspritebatch, SpriteSheet, Location, new Microsoft.Xna.Framework.Vector2(Width - 4, Height - 4), 0f, true, Game1.WhitePixelRect, OverrideAlpha, Color.LightSkyBlue, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
			}
			else if(entrytype == TableEntryType.LeaderboardSelf)
			{
				Draw(pointspritebatch, SpriteSheet, Location, new Microsoft.Xna.Framework.Vector2(Width - 4, Height - 4), 0f, true, Game1.WhitePixelRect, OverrideAlpha, Color.Goldenrod, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
			}
			else
			{
				Draw(pointspritebatch, SpriteSheet, Location, new Microsoft.Xna.Framework.Vector2(Width - 4, Height - 4), 0f, true, Game1.WhitePixelRect, OverrideAlpha, Color.Goldenrod, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
			}
					

			//Dark background colour of the box
			Color backgroundboxcolour = new Color(0.3f, 0.3f, 0.5f);
			// Later checks overwrite earlier ones, so the order sets priority. Leaderboard types
			// beat Error, Error beats IsButton, and IsButton beats the grey used for rows that
			// can't be bought.
			if (!CanBuy) {
				backgroundboxcolour = new Color(0.2f, 0.2f, 0.2f);
			}
			if (IsButton) {
				 backgroundboxcolour = new Color(0.1f, 0.4f, 0.1f);
			}
			if (Error) {
				 backgroundboxcolour = new Color(0.5f, 0.1f, 0.1f);
			}

			if (entrytype == TableEntryType.LeaderboardSelf) {
				 backgroundboxcolour = new Color(0.1f, 0.4f, 0.1f);
			}
			if (entrytype == TableEntryType.LeaderboardHeading ||
				entrytype == TableEntryType.Leaderboard_RankUp||
				entrytype == TableEntryType.LeaderboardMainHeading
			) {
				 backgroundboxcolour = new Color(0.1f, 0.1f, 0.4f);
			}

			// The background also uses the fade alpha, so the whole box fades with the row.
			Draw(pointspritebatch,SpriteSheet,Location, new Microsoft.Xna.Framework.Vector2(Width -8, Height-8), 0f, true, Game1.WhitePixelRect, OverrideAlpha,backgroundboxcolour, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
		}

	}
}
