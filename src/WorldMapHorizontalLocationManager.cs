/*
 * Slides between the island map and the town overworld using one arrow button. During map-view
 * frames, the static lerper's value plus the swipe lerper's value becomes
 * WorldMap.ScrollOffestForMap: 0 shows the map and 1024 the town. Other code signals it through
 * static flags such as HintActivated, which it reads once and clears. BlockArrow latches on for
 * several tutorial steps and overlays, and while it is set the arrow can neither be used nor seen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld;
using PrilaTro.Overworld.OverworldAutoHintUI;

namespace PrilaTro
{
	internal class WorldMapHorizontalLocationManager
	{
		/// <summary>
		/// Building one also resets state: it leaves the town, puts the arrow on the left, replaces
		/// the static lerper so the scroll returns to 0 on the next update, and clears pending hint
		/// signals. Any running tutorial unblocks the arrow here, though later updates may block it
		/// again.
		/// </summary>
		public WorldMapHorizontalLocationManager(Game1 GameInstance)
		{
			WorldMap.ViewingOverWorldTown = false;
			this.arrowbutton = new SpaArrowButton(true, new Vector2(65f, 520f));
			WorldMapHorizontalLocationManager.lerper = new LerpHandler_Float();
			WorldMapHorizontalLocationManager.HintActivated = false;
			WorldMapHorizontalLocationManager.HintDeactivated = false;
			this.BlockArrow = TutorialArrayConverter.ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(GameInstance);
			if (Game1.tutorialmode != ActiveTutorialMode.None)
			{
				this.BlockArrow = false;
			}
		}

		public void ForceToTown()
		{
			WorldMapHorizontalLocationManager.lerper = new LerpHandler_Float();
			// Starts the slide to 1024 on a fresh lerper without changing the arrow or
			// ViewingOverWorldTown.
			WorldMapHorizontalLocationManager.lerper.SetLerp(true, 1024f, 0f, 3f);
		}

		public bool UpdateHorizontalScrollManager(Vector2[] MultiTouchTapArray, float DeltaTime, MenuStatusBar menustatusbar, bool ViewingMapNotQuests, bool WorldMapRevealActive, ref ContentManager MusicMngr, Player localplayer)
		{
			// Returns true only on the frame the arrow opens the town. Once blocked, the arrow
			// stays blocked until a new manager is built, the eco-house hint ends with its unblock
			// flag, or an interior exit is released with no overlay or tutorial.
			bool result = false;
			if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
			{
				this.BlockArrow = true;
			}
			if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
			{
				this.BlockArrow = true;
			}
			if (OverWorldQuestRewardsManager.OverWorldQuestRewardActive)
			{
				this.BlockArrow = true;
			}
			if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
			{
				this.BlockArrow = true;
			}
			if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
			{
				this.BlockArrow = true;
			}
			if (Game1.overlaymode == OverlayMode.BuildingInterior)
			{
				this.BlockArrow = true;
			}
			if (WorldMapHorizontalLocationManager.HintActivated)
			{
				WorldMapHorizontalLocationManager.HintActivated = false;
				this.arrowbutton.QuickLerpOffScreenWhenOnRight(true);
			}
			if (WorldMapHorizontalLocationManager.HintDeactivated)
			{
				WorldMapHorizontalLocationManager.HintDeactivated = false;
				if (WorldMapHorizontalLocationManager.ForceUnBlockArrowForEcoHouseTutorial)
				{
					WorldMapHorizontalLocationManager.ForceUnBlockArrowForEcoHouseTutorial = false;
					this.BlockArrow = false;
				}
				this.arrowbutton.QuickLerpOffScreenWhenOnRight(false);
			}
			if (WorldMapHorizontalLocationManager.IneteriorExitid_HoldBlockArrowUntilOverLay && Game1.overlaymode == OverlayMode.None && Game1.tutorialmode == ActiveTutorialMode.None)
			{
				WorldMapHorizontalLocationManager.IneteriorExitid_HoldBlockArrowUntilOverLay = false;
				this.BlockArrow = false;
			}
			if (WorldMapRevealActive)
			{
				// During the reveal the arrow is held off screen and the scroll offset is not
				// updated.
				this.arrowbutton.HoldOffScreen();
			}
			else if (ViewingMapNotQuests)
			{
				bool switchAllowed = true;
				if (OverworldManager.overworldhintmanager != null && OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
				{
					// While an overworld hint is active, the arrow still animates but cannot
					// switch views.
					switchAllowed = false;
				}
				if (!this.BlockArrow)
				{
					bool arrowTapped = this.arrowbutton.UpdateArrowButton(MultiTouchTapArray, new Vector2(0f, 0f), DeltaTime);
					bool backPressed = localplayer.playerinput.BackbuttonPressed;
					// In the town, the arrow or the back button returns to the map. On the map
					// only the arrow opens the town, so the back button never enters it.
					if ((arrowTapped || backPressed) && switchAllowed)
					{
						if (WorldMap.ViewingOverWorldTown)
						{
							this.ReturnToMap(menustatusbar);
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
						}
						else if (!backPressed)
						{
							this.ActivateTownView(menustatusbar, ref MusicMngr);
							result = true;
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
						}
					}
				}
				// Delta is capped at 0.03 s, so a 0.1 s frame advances the slide as if only 0.03 s
				// had passed and a stall cannot make the view jump.
				WorldMapHorizontalLocationManager.lerper.UpdateLerpHandler(Math.Min(DeltaTime, 0.03f));
				WorldMap.ScrollOffestForMap = new Vector2(WorldMapHorizontalLocationManager.lerper.Value + Mobile_SwipeToTownManager.lerperforpagesonMap.Value, 0f);
			}
			else if (this.arrowbutton.IsOnLeft)
			{
				// Inside an area the left arrow is sent to -512 only once: afterwards its target
				// is below 0 and this branch just animates it. EnsureReset clears the scroll at
				// the same moment.
				if (this.arrowbutton.lerper.TargetValue >= 0f)
				{
					this.arrowbutton.lerper.SetLerp(false, -512f, 0f, 2f);
					this.EnsureReset();
				}
				this.arrowbutton.UpdateLerp(DeltaTime);
			}
			return result;
		}

		public void EnsureReset()
		{
			// The lerper is replaced only when its value is not already 0, while ForceReset
			// replaces it unconditionally.
			if (WorldMapHorizontalLocationManager.lerper.Value != 0f)
			{
				WorldMapHorizontalLocationManager.lerper = new LerpHandler_Float();
				WorldMap.ScrollOffestForMap = new Vector2(0f, 0f);
			}
		}

		internal static void ForceReset()
		{
			WorldMapHorizontalLocationManager.lerper = new LerpHandler_Float();
			WorldMap.ScrollOffestForMap = new Vector2(0f, 0f);
		}

		private void ReturnToMap(MenuStatusBar menustatusbar)
		{
			menustatusbar.LerpStatusBarOffScreen(false);
			Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
			WorldMap.ViewingOverWorldTown = false;
			this.arrowbutton = new SpaArrowButton(true, new Vector2(65f, 520f));
			WorldMapHorizontalLocationManager.lerper.SetLerp(false, 0f, 0f, 3f);
			AutoHintUIManager.LerpBarOffScreen();
		}

		public void ActivateTownView(MenuStatusBar menustatusbar, ref ContentManager MusicMngr)
		{
			// Town music starts only outside tutorials. The arrow is rebuilt on the right at (959,
			// 690), and the lerp targets 1024.
			if (Game1.tutorialmode == ActiveTutorialMode.None)
			{
				MusicManager.playsong(SongTitle.Town, ref MusicMngr, false);
			}
			OverworldManager.CancelReleaseTaps = true;
			menustatusbar.LerpStatusBarOffScreen(true);
			Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.HomeTown);
			WorldMap.ViewingOverWorldTown = true;
			this.arrowbutton = new SpaArrowButton(false, new Vector2(959f, 690f));
			WorldMapHorizontalLocationManager.lerper.SetLerp(true, 1024f, 0f, 3f);
		}

		public void DrawHorizontalScrollManager(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, bool ViewingMapNotQuests, SpriteFont GameFont)
		{
			// A blocked arrow is neither updated nor drawn.
			if (!this.BlockArrow)
			{
				this.arrowbutton.DrawArrowButton(pointspritebatchtoplayer, HUDSheet, new Vector2(0f, 0f), GameFont);
			}
		}

		private SpaArrowButton arrowbutton;

		public static LerpHandler_Float lerper = null;

		internal static bool HintActivated;

		internal static bool HintDeactivated;

		internal static bool ForceUnBlockArrowForEcoHouseTutorial;

		internal static bool IneteriorExitid_HoldBlockArrowUntilOverLay;

		private bool BlockArrow;
	}
}
