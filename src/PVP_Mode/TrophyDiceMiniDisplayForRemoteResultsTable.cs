/*
 * Small on-screen panel showing the player's trophy-dice total plus running counts of dice lost
 * and gained in remote battles. Update accumulates across downloads, so the counts keep growing
 * for the panel's lifetime. Draw shows the lost and gained lines only when they are above zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode {
class TrophyDiceMiniDisplayForRemoteResultsTable {
	private TrophyDice trophydice;
	private NumberLerp numberlerper;
	private bool NewAdded;
	private bool Lost;
	private int DiceGained, DiceLost;
	private bool WaitingToShowDiceUp, WaitingToShowDiceDown;

	public TrophyDiceMiniDisplayForRemoteResultsTable() {
		trophydice = new TrophyDice ();
		numberlerper = new NumberLerp ();
		DiceLost = 0;
		DiceGained = 0;
		WaitingToShowDiceUp = false;
		WaitingToShowDiceDown = false;
	}
	/// <summary>
	/// Stolen dice are moved into the lost count and earned dice into the gained count, and the
	/// shared counters are zeroed, so each download is counted once.
	/// </summary>
	public void UpdateTrophyDiceMiniDisplayForRemoteResultsTable(float DeltaTime) {
		if (PVPBattleRecord_Manager.TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer > 0) {
			DiceLost += PVPBattleRecord_Manager.TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer;
			PVPBattleRecord_Manager.TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer = 0;
			WaitingToShowDiceDown = true;
		} 
		if (PVPBattleRecord_Manager.TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles > 0) {
			DiceGained += PVPBattleRecord_Manager.TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles;
			PVPBattleRecord_Manager.TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles = 0;
			WaitingToShowDiceUp = true;
		} 
	}
	public void DrawTrophyDiceMiniDisplayForRemoteResultsTable(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet) {
		// The location is reset on every draw, which fixes the trophy-die icon at (25, 50).
		trophydice.vLocation = new Vector2 (25, 50);

		trophydice.DrawTrophyDice (pointspritebatch, SpriteSheet);

		TextFunctions.DrawTextWithDropShadow (AllGameText.MiniDisplay_TrophyDice + Player.TrophyDiceCount, 3, new Vector2(50, 35), 
		                                      Color.White, 1,
		                                      GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
		// Lines stack downward from y 65, 30 pixels apart. With both counts shown, lost sits at 65
		// and gained at 95.
		float y = 65;
		if (DiceLost > 0) {
			// The alpha follows the red channel of CharacterSelect.FastFlashingLessExtreme, so the
			// text pulses with that colour.
			TextFunctions.DrawTextWithDropShadow (AllGameText.MiniDisplay_Lost + DiceLost, 3, new Vector2(50, y), 
			                                      new Color (0.8f, 0.2f, 0.2f), 1 * CharacterSelect.FastFlashingLessExtreme.fRed,
			                                      GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
			y+=30;
		}
		if (DiceGained > 0) {
			TextFunctions.DrawTextWithDropShadow (AllGameText.MiniDisplay_Gained + DiceGained, 3, new Vector2(50, y), 
			                                      new Color (0.2f, 0.8f, 0.2f), 1 * CharacterSelect.FastFlashingLessExtreme.fRed,
			                                      GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
			y+=30;
		}
	}
	
}
}
