/*
 * Draws one clickable world-map zone icon and animates its zoom. The constructor or
 * ResestForMenuStart loads the zone's sprite rectangle, position and names, then starts a zoom
 * toward the default scale. CheckForUnlckedLevel decides whether the zone is locked, newly opened
 * or flagged with a new level. Each frame, UpdateWorldIconButton checks taps and calls
 * UpdateScaleAndColou, and DrawMapIcons renders the icon with a zoom offset. All icons share the
 * zoom centre, default scale, tutorial arrow and ForceZoomOut.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Ionic.Zlib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
	internal class MapIconButton : GameObject
	{
		public WorldMapZone worldmapzone;

		public bool Enabled;

		/// <summary>
		/// Alpha that locked icons fade toward, used by both CheckForUnlckedLevel and
		/// ZoomBackToNormalFromNothing.
		/// </summary>
		private static float LockedAlpha = 0.8f;

		public string AreaName;

		private string AreaName2;

		public GameObject Name_GameObject;

		public float TargetScale;

		private float ZoomSpeed;

		/// <summary>
		/// Centre the icons zoom around, shared by all icons. ResestForMenuStart sets it to half
		/// the reference screen resolution.
		/// </summary>
		public static Vector2 PositionOfrOriginalObject;

		/// <summary>
		/// Pushes the icon away from the zoom centre as it grows, so the map appears to zoom into a
		/// point. It is recomputed only while scale is changing.
		/// </summary>
		private Vector2 DrawOffsetForZoomingInAndOut;

		/// <summary>
		/// Scale at which the zoom offset is zero. ResestForMenuStart sets it to 5 times the
		/// screen-ratio Y multiplier.
		/// </summary>
		private static float DefaultWorldScale = 5f;

		/// <summary>
		/// Seconds left before the name text's colour starts updating. It counts down to 0 in
		/// UpdateScaleAndColou.
		/// </summary>
		public float UpdateNameCol_Delay;

		private GameObject Exclaim;

		public bool DrawExclaim;

		/// <summary>
		/// One arrow shared by all icons. It is created by the first icon constructed while area 0
		/// has no completed levels.
		/// </summary>
		private static TutorialArrow tutorialarrow;

		internal static bool ForceZoomOut;

		/// <summary>
		/// True for an unlocked zone other than Arena whose completed-level count is 0.
		/// </summary>
		private bool NewZone;

		public MapIconButton(int Index)
		{
			this.DrawtoRectangle = true;
			this.worldmapzone = (WorldMapZone)Index;
			this.SetDrawRectangleAndPosition();
			this.SetDrawOriginToCentre();
			this.scale = 5f;
			this.Name_GameObject = new GameObject();
			this.Name_GameObject.vLocation = this.vLocation;
			// Places the name label under the icon: half the rect height times scale, plus 5. For
			// Arena (height 20, scale 5) that is 20*5*0.5+5 = 55 pixels below.
			this.Name_GameObject.vLocation.Y = this.Name_GameObject.vLocation.Y + (float)this.DrawRect.Height * this.scale * 0.5f + 5f;
			this.Exclaim = new GameObject();
			this.Exclaim.DrawRect = new Rectangle(470, 250, 4, 13);
			this.Exclaim.DrawtoRectangle = true;
			this.Exclaim.DrawOrigin = new Vector2(7f, 8f);
			this.Exclaim.scale = 3f;
			this.DrawExclaim = true;
			this.Exclaim.SetAllColours(1f, 1f, 0.4f);
			// Holds an offset rather than a position. DrawMapIcons subtracts it from the icon's
			// location, scaled by the current zoom.
			this.Exclaim.vLocation = new Vector2(0f, (float)this.DrawRect.Height * this.scale * 0.5f + 5f);
			this.SetZoomIn(true);
			if (Player.CompletedLevelsPerArea[0] == 0 && MapIconButton.tutorialarrow == null)
			{
				MapIconButton.tutorialarrow = new TutorialArrow(false);
			}
		}

		public void SetDailyDungeonName()
		{
			this.AreaName = DailyDungeonStringConverter.DungeonName;
		}

		public void SetDrawRectangleAndPosition()
		{
			// Shifts every icon 15 pixels up.
			float num = -15f;
			switch (this.worldmapzone)
			{
			case WorldMapZone.Arena:
				this.DrawRect = new Rectangle(530, 170, 19, 20);
				this.vLocation = new Vector2(240f, 210f + num);
				this.AreaName = AllGameText.AreaName_Arena;
				this.AreaName2 = AllGameText.AreaName_Arena2;
				break;
			case WorldMapZone.DailyDungeon:
				this.DrawRect = new Rectangle(512, 233, 29, 19);
				this.vLocation = new Vector2(250f, 460f + num);
				// Shows the waiting text until SetDailyDungeonName puts in the dungeon name.
				// AreaName2 is not set here, so it keeps whatever value it already had.
				this.AreaName = AllGameText.MapIcon_Waiting;
				break;
			case WorldMapZone.RiskyTower:
				this.DrawRect = new Rectangle(636, 170, 23, 29);
				this.vLocation = new Vector2(820f, 285f + num);
				this.AreaName = AllGameText.AreaName_ChallengeTower;
				break;
			case WorldMapZone.NearbyVillage:
				this.DrawRect = new Rectangle(512, 172, 17, 18);
				this.vLocation = new Vector2(110f, 270f + num);
				this.AreaName = AllGameText.AreaName01;
				this.AreaName2 = AllGameText.AreaName01B;
				break;
			case WorldMapZone.ValleyofTombs:
				this.DrawRect = new Rectangle(550, 174, 19, 16);
				this.vLocation = new Vector2(320f, 350f + num);
				this.AreaName = AllGameText.AreaName02;
				this.AreaName2 = AllGameText.AreaName02B;
				break;
			case WorldMapZone.CavesofHotFire:
				this.DrawRect = new Rectangle(597, 174, 20, 16);
				this.vLocation = new Vector2(485f, 350f + num);
				this.AreaName = AllGameText.AreaName03;
				this.AreaName2 = AllGameText.AreaName03B;
				break;
			case WorldMapZone.ForestofTrees:
				this.DrawRect = new Rectangle(569, 174, 27, 16);
				this.vLocation = new Vector2(610f, 250f + num);
				this.AreaName = AllGameText.AreaName04;
				this.AreaName2 = AllGameText.AreaName04B;
				break;
			case WorldMapZone.Lake:
				this.DrawRect = new Rectangle(618, 177, 17, 13);
				this.vLocation = new Vector2(635f, 450f + num);
				this.AreaName = AllGameText.AreaName05;
				this.AreaName2 = AllGameText.AreaName05B;
				break;
			case WorldMapZone.MonsterIsland:
				this.DrawRect = new Rectangle(612, 225, 23, 18);
				this.vLocation = new Vector2(850f, 480f + num);
				this.AreaName = TransitionalText.AreaName08;
				this.AreaName2 = TransitionalText.AreaName08B;
				break;
			}
		}

		/// <summary>
		/// Returns true when a tap lands on this icon. Entries with X &lt;= 0 count as no tap, and
		/// only the first hit is tested. In map view the hit entry is overwritten in the caller's
		/// array with (-1000,-1000), so no other button checking the same array reacts to it. A
		/// disabled icon plays the wrong-button sound and returns false. The scale update runs
		/// whether or not anything was tapped.
		/// </summary>
		public bool UpdateWorldIconButton(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray)
		{
			bool flag = false;
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				if (!flag && MultiTouchTapArray[i].X > 0f)
				{
					flag = MathStuff.CheckPointCollision(true, this.vLocation, this.scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, MultiTouchTapArray[i]);
					if (flag && WorldMap.ViewingMapNotQuests)
					{
						MultiTouchTapArray[i] = new Vector2(-1000f, -1000f);
					}
				}
			}
			if (!this.Enabled && flag && WorldMap.ViewingMapNotQuests)
			{
				flag = false;
				Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
			}
			this.UpdateScaleAndColou(DeltaTime);
			return flag;
		}

		public void UpdateScaleAndColou(float DeltaTime)
		{
			// Colour fades pause while the area-reveal screen is active, but the zoom below keeps
			// running.
			if (!WorldMapNewAreaReveal.WorldMapReveal.ScreenIsActive)
			{
				this.UpdateColours(DeltaTime);
				if (this.UpdateNameCol_Delay == 0f)
				{
					this.Name_GameObject.UpdateColours(DeltaTime);
				}
				else
				{
					this.UpdateNameCol_Delay -= DeltaTime;
					// Clamped at 0 so the equality check above eventually passes.
					this.UpdateNameCol_Delay = Math.Max(0f, this.UpdateNameCol_Delay);
				}
			}
			// Moves scale toward TargetScale at ZoomSpeed per second and clamps so it never
			// overshoots. For example, starting at 0 with target 5, speed 20 and steps of 0.1 s
			// gives 2, then 4, then min(6,5) = 5.
			if (this.scale != this.TargetScale)
			{
				if (this.scale < this.TargetScale)
				{
					this.scale += DeltaTime * this.ZoomSpeed;
					this.scale = Math.Min(this.scale, this.TargetScale);
				}
				else
				{
					this.scale -= DeltaTime * this.ZoomSpeed;
					this.scale = Math.Max(this.scale, this.TargetScale);
				}
				// The offset equals the distance from the centre times (scale/default − 1). An
				// icon 100 px right of centre at scale 90 with default 5 moves 100*17 = 1700 px
				// further right. At the default scale the offset is 0.
				this.DrawOffsetForZoomingInAndOut = (this.vLocation - MapIconButton.PositionOfrOriginalObject) * (this.scale / MapIconButton.DefaultWorldScale - 1f);
			}
			if (this.DrawExclaim || this.NewZone)
			{
				this.Exclaim.AlphaCycle(0.5f, 1f, 0.5f);
				this.Exclaim.UpdateColours(DeltaTime);
			}
			if (Player.CompletedLevelsPerArea[0] == 0 && this.worldmapzone == WorldMapZone.Arena && MapIconButton.tutorialarrow != null)
			{
				MapIconButton.tutorialarrow.UpdateTutorialArrow(DeltaTime);
			}
		}

		/// <summary>
		/// Recomputes the default scale for the current screen, then drops scale to 0 so the icon
		/// grows back in. After that it reloads the zone data and lock state.
		/// </summary>
		public void ResestForMenuStart(Player localplayer)
		{
			MapIconButton.DefaultWorldScale = 5f * Game1.ScreenRationReductionMultiplier.Y;
			this.Enabled = true;
			MapIconButton.PositionOfrOriginalObject = Game1.ReferenceScreenRes * 0.5f;
			this.scale = 0f;
			this.SetAlpha(false, 0f, 1f, 1f);
			this.SetZoomIn(true);
			this.SetDrawRectangleAndPosition();
			this.CheckForUnlckedLevel(localplayer);
		}

		/// <summary>
		/// SetDrawRectangleAndPosition runs first to restore the unlocked rectangle and names, so
		/// the locked row shift is never applied on top of an earlier one. The lock check is
		/// skipped while CompletedLevelsPerArea is null, but DrawExclaim is always recomputed.
		/// </summary>
		public void CheckForUnlckedLevel(Player localplayer)
		{
			this.SetDrawRectangleAndPosition();
			this.NewZone = false;
			if (Player.CompletedLevelsPerArea != null)
			{
				bool flag = LevelUnlockingCalculator.CheckForAreaLocked(this.worldmapzone, localplayer);
				if (flag)
				{
					// Moves down two sprite rows of height plus 1 spacing pixel each. For Arena, Y
					// 170 and height 20 gives 170 + 21*2 = 212.
					this.DrawRect.Y = this.DrawRect.Y + (this.DrawRect.Height + 1) * 2;
					this.SetAllColours(0f, 0f, 0f);
					this.Enabled = false;
					this.SetAlpha(false, 0f, MapIconButton.LockedAlpha, MapIconButton.LockedAlpha);
					LevelUnlockingCalculator.GetLockedAreaStrings(out this.AreaName, out this.AreaName2, this.worldmapzone);
				}
				else if (LevelUnlockingCalculator.GetWorldZoneToInt(this.worldmapzone) > -1)
				{
					if (!this.Enabled && !WorldMap.ViewingMapNotQuests)
					{
						// Set only when an icon that was disabled becomes enabled while the quest
						// view is showing.
						MapIconButton.ForceZoomOut = true;
					}
					this.Enabled = true;
					this.SetAllColours(1f, 1f, 1f);
					if (Player.CompletedLevelsPerArea[LevelUnlockingCalculator.GetWorldZoneToInt(this.worldmapzone)] == 0 && this.worldmapzone != WorldMapZone.Arena)
					{
						this.NewZone = true;
					}
				}
			}
			this.DrawExclaim = LevelUnlockingCalculator.DoesThisZoneHaveANewLevel(true, this.worldmapzone, localplayer);
		}

		public void ZoomBackToNormalFromNothing(Player localplayer)
		{
			this.CheckForUnlckedLevel(localplayer);
			this.SetZoomIn(true);
			this.SetAlpha(false, 0.5f, 0f, 1f);
			this.Name_GameObject.SetAlpha(false, 0.8f, 0f, 1f);
			if (!this.Enabled)
			{
				this.fTargetAlpha = MapIconButton.LockedAlpha;
			}
			// Overrides the speed of 20 that SetZoomIn(true) sets, so the return zoom is 20 times
			// faster.
			this.ZoomSpeed = 400f;
		}

		/// <summary>
		/// With true, the target is the default scale at speed 20. With false, the target is 90 at
		/// speed 200, and fades start on the icon and its name.
		/// </summary>
		public void SetZoomIn(bool FromZeroToNormal)
		{
			if (FromZeroToNormal)
			{
				this.TargetScale = 5f * Game1.ScreenRationReductionMultiplier.Y;
				this.ZoomSpeed = 20f;
				return;
			}
			this.TargetScale = 90f;
			this.ZoomSpeed = 200f;
			this.SetAlpha(true, 0.3f, 1f, 0f);
			this.Name_GameObject.SetAlpha(true, 0.2f, 0f, 0f);
		}

		public void DrawMapIcons(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Texture2D SpriteSheet)
		{
			// When the Monster Island feature is disabled, only the icon sprite is hidden. Its
			// name, exclaim mark and highlight still go through the steps below.
			if (this.worldmapzone == WorldMapZone.MonsterIsland)
			{
				if (!Game1.Feature_MonsterIslandDisabled)
				{
					base.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut, this.scale, 0f, true);
				}
			}
			else
			{
				base.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut, this.scale, 0f, true);
			}
			if (this.AreaName != null)
			{
				TextFunctions.DrawTextWithDropShadow(this.AreaName, 2f, this.Name_GameObject.vLocation + Offset, this.Name_GameObject.GetColour(), this.Name_GameObject.fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
				if (this.AreaName2 != null)
				{
					// The second name line sits 15 pixels, scaled by the upward screen multiplier,
					// below the first line.
					TextFunctions.DrawTextWithDropShadow(this.AreaName2, 2f, this.Name_GameObject.vLocation + Offset + new Vector2(0f, 15f * Game1.ScreenRatioUpwardsMultiplier.Y), this.Name_GameObject.GetColour(), this.Name_GameObject.fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
				}
			}
			if (this.DrawExclaim && this.Enabled)
			{
				if (Game1.tutorialmode != ActiveTutorialMode.Menu_TownRevealClickToTown && Game1.tutorialmode != ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
				{
					// The exclaim offset is scaled by scale/(5 × ratio), so it stays at the same
					// spot relative to the growing icon; at the default scale the factor is 1. Its
					// alpha is multiplied by the name's alpha.
					this.Exclaim.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset - this.Exclaim.vLocation * (this.scale / (5f * Game1.ScreenRationReductionMultiplier.Y)) + this.DrawOffsetForZoomingInAndOut, this.Exclaim.scale, 0f, true, this.Exclaim.DrawRect, this.Exclaim.fAlpha * this.Name_GameObject.fAlpha, this.Exclaim.GetColour());
				}
				if (Player.CompletedLevelsPerArea[0] == 0 && MapIconButton.tutorialarrow != null)
				{
					// Each icon that reaches this point moves the shared arrow to 80 pixels above
					// itself.
					MapIconButton.tutorialarrow.vLocation = this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut + new Vector2(0f, -80f);
					MapIconButton.tutorialarrow.fAlpha = this.fAlpha;
					MapIconButton.tutorialarrow.DrawTutorialArrow(pointspritebatch, SpriteSheet);
				}
			}
			if (this.NewZone)
			{
				// Overlays the sprite from height*2+2 below the rectangle, which is the same
				// offset the locked shift uses. It is drawn at 20% of the icon alpha times the
				// exclaim alpha, so it pulses with the exclaim.
				base.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut, this.scale, 0f, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y + this.DrawRect.Height * 2 + 2, this.DrawRect.Width, this.DrawRect.Height), this.fAlpha * this.Exclaim.fAlpha * 0.2f, Microsoft.Xna.Framework.Graphics.Color.White);
			}
		}
	}
}
