/*
 * Controls how the risky tower hero selection slides on and off the character-select screen. It
 * uses two shared float lerpers: lerper for the screen, and lerperforBackToHeroesbutton for the
 * swap button's horizontal offset, which the button's Draw reads. SetUpScreen must run first, to
 * create the swap button and start on the hero grid. Each update advances both lerpers. When the
 * screen lerper settles on a nonzero value in level-select mode, the update flips
 * JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes, rebuilds the icon array and resets the
 * lerpers to 0. A swap-button tap, or leaving level-select mode, starts the slide away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class RiskyTowerCharacterSelect
	{
		
		private static PrilaTro.RiskyTower.RiskyTowerCharacterSelect_SwapButton characterswpabutton;
		
		/// <summary>
		/// Set when the screen mode leaves level select while the button lerper rests at 0. It is
		/// cleared on the next update in level-select mode, or by SetUpScreen.
		/// </summary>
		private static bool ForcedOffDueToModeChange;
		internal static LerpHandler_Float lerper = new LerpHandler_Float();
		
		/// <summary>
		/// Offset passed to both lerpers when sliding content away from 0.
		/// </summary>
		private static int OffscreenValue = -500;
		internal static LerpHandler_Float lerperforBackToHeroesbutton = new LerpHandler_Float();
		
		internal static void SetUpScreen(Player localplayer)
		{
			RiskyTowerCharacterSelect.characterswpabutton = new PrilaTro.RiskyTower.RiskyTowerCharacterSelect_SwapButton(localplayer);
			RiskyTowerCharacterSelect.ForcedOffDueToModeChange = false;
			CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
		}
		
		/// <summary>
		/// Starts the slide away only when the screen lerper is at rest at 0, checking both its
		/// value and its target. It returns true only when the slide was started, so a tap during a
		/// slide is ignored.
		/// </summary>
		internal static bool HeroTapped_LerpOffReadyForStandardHeroSelect()
		{
			bool result = false;
			if (RiskyTowerCharacterSelect.lerper.Value == 0f && RiskyTowerCharacterSelect.lerper.TargetValue == 0f)
			{
				result = true;
				RiskyTowerCharacterSelect.lerper.SetLerp(false, RiskyTowerCharacterSelect.OffscreenValue, 0f, 3f);
				RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.SetLerp(true, RiskyTowerCharacterSelect.OffscreenValue, RiskyTowerCharacterSelect.OffscreenValue, 3f);
			}
			return result;
		}
		
		internal static void UpdateRsikyTowerCharacterSeect(float DeltaTime, CharacterSelect chacterselect, Player localplayer, ref int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
		{
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
			{
				RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.UpdateLerpHandler(DeltaTime);
				RiskyTowerCharacterSelect.lerper.UpdateLerpHandler(DeltaTime);
				// While forced off, returning to level select resets the button lerper to 0 and
				// clears the flag. Otherwise the lerpers are kept away from resting at 0.
				if (RiskyTowerCharacterSelect.ForcedOffDueToModeChange)
				{
					if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
					{
						RiskyTowerCharacterSelect.ForcedOffDueToModeChange = false;
						RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.SetLerp(false, 0f, 0f, 3f);
					}
					else
					{
						// The button lerper is set up again only if its target is not yet the
						// off-screen value. If its target is still not 0 after that, the screen
						// lerper is reset to 0.
						if (RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.TargetValue != (float)RiskyTowerCharacterSelect.OffscreenValue)
						{
							RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.SetLerp(false, (float)RiskyTowerCharacterSelect.OffscreenValue, 0f, 3f);
						}
						if (RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.TargetValue != 0f)
						{
							RiskyTowerCharacterSelect.lerper.SetLerp(false, 0f, 0f, 3f);
						}
					}
				}
				// A nonzero value equal to its target means the slide away has finished. Only in
				// level-select mode does the grid then switch sides.
				if (RiskyTowerCharacterSelect.lerper.Value != 0f && RiskyTowerCharacterSelect.lerper.Value == RiskyTowerCharacterSelect.lerper.TargetValue && CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
				{
					// Leaving the hero grid, or being told to skip it by
					// ForceIgnoreHeroSelectInRiskyTower, shows the other grid and resets both
					// lerpers to 0. The skip flag is used up here.
					if (CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes || Game1.ForceIgnoreHeroSelectInRiskyTower)
					{
						CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
						chacterselect.SetUpPlayerIocnArray(localplayer, ref SelectedLocalPlayerID);
						RiskyTowerCharacterSelect.lerper.SetLerp(false, 0f, 0f, 3f);
						RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.SetLerp(false, 0f, 0f, 3f);
						Game1.ForceIgnoreHeroSelectInRiskyTower = false;
					}
					else
					{
						// Otherwise the screen goes back to the hero grid. The button lerper is
						// reset with the off-screen offset as one of its values, while the swap
						// button already stops updating and drawing because the flag is set.
						CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
						chacterselect.SetUpPlayerIocnArray(localplayer, ref SelectedLocalPlayerID);
						RiskyTowerCharacterSelect.lerper.SetLerp(false, 0f, 0f, 3f);
						RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.SetLerp(false, 0f, (float)RiskyTowerCharacterSelect.OffscreenValue, 3f);
					}
				}
			}
			else if (RiskyTowerCharacterSelect.lerper.Value != 0f)
			{
				RiskyTowerCharacterSelect.lerper.SetLerp(true, 0f, 0f, 4f);
			}
			// The swap button and mode changes are only handled while the button lerper rests at
			// 0.
			if (RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.Value == 0f && RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.TargetValue == 0f)
			{
				if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
				{
					if (RiskyTowerCharacterSelect.characterswpabutton != null && !CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes && RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.Value == RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.TargetValue && RiskyTowerCharacterSelect.characterswpabutton.UpdateRiskyTowerCharacterSelect_SwapButton(DeltaTime, MultiTouchTapArray))
					{
						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
						// The return value is ignored: if the screen lerper is still moving, the
						// tap still plays the sound but starts nothing.
						RiskyTowerCharacterSelect.HeroTapped_LerpOffReadyForStandardHeroSelect();
					}
				}
				else
				{
					// The mode has left level select, so the screen slides away. The flag lets the
					// block above restore things when level select returns.
					RiskyTowerCharacterSelect.lerper.SetLerp(false, (float)RiskyTowerCharacterSelect.OffscreenValue, 0f, 3f);
					RiskyTowerCharacterSelect.ForcedOffDueToModeChange = true;
				}
			}
		}
		
		internal static void drawriskytowerSelectScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// The button exists only after SetUpScreen, so drawing before that does nothing.
			if (RiskyTowerCharacterSelect.characterswpabutton != null)
			{
				RiskyTowerCharacterSelect.characterswpabutton.DrawRiskyTowerCharacterSelect_SwapButton(pointspritebatch, SpriteSheet, GameFont);
			}
		}
	}
}
