/*
 * Supplies the tutorial layer: static checks that read the Player's progress arrays and the active
 * tutorial mode to decide whether a menu tutorial is about to start or is running, plus the
 * on-screen pieces a tutorial uses. TutorialBox owns a ParagraphTeletext: SetUpTutorial builds and
 * places it, UpdateTutorialBox unfolds the box and then types the text, CheckForTapToSkipText
 * hurries it on input, and DeactivateBox folds it away again. A SetUpTutorial call has to come
 * before any update, skip check or draw, because those all use the paragraph it creates.
 * TutorialArrow, TutorialHand and TutorialCharacterForTown are GameObject sprites with their own
 * update and draw calls. The Easing functions in PrilaTro.Tween map elapsed time to an eased
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.Tween;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro
{
	/// <summary>
	/// Stateless helpers. Each progress check is true only while its tutorial's flag in
	/// Player.TutorialsCompletedArray is still false and the progress counters sit at one exact
	/// value, so it stops matching as soon as the player moves past that point.
	/// </summary>
	class TutorialArrayConverter
	{
		public TutorialArrayConverter()
		{
		}
		/// <summary>
		/// True when the dice-smashing menu tutorial has not been done and area 1 has exactly 3
		/// unlocked levels.
		/// </summary>
		public static bool isAboutToStartDiceSmashingMenuTutorial()
		{
			bool bShouldAskToSmash = (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceSmashingIn)])
			&& Player.UnlockedLevelsPerArea[1] == 3;
			return bShouldAskToSmash;
		}
		/// <summary>
		/// True when area 0 has exactly 3 unlocked levels and the monster-assignment tutorial has
		/// not been done.
		/// </summary>
		public static bool IsAboutToShowAssignMonsterTutorialInMenu()
		{
			bool bShouldAskToAssignMonster = Player.UnlockedLevelsPerArea[0] == 3
										&& (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)]);
			return bShouldAskToAssignMonster;
		}
		/// <summary>
		/// All five conditions must hold: not in the options menu, exactly 2 unlocked levels in
		/// area 0, exactly one level played, the monster-select home-village structure still at
		/// construction level 0, and the town-reveal tutorial not yet done.
		/// </summary>
		public static bool isAboutToStartTownRevealTutorial(Game1 Game1Instance)
		{
			bool bResult = Game1Instance.menustate != MenuState.Options
			&& Player.UnlockedLevelsPerArea[0] == 2
				&& Player.LevelsPlayed == 1
					&& Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterSelect)] == 0
						&& (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.TownRevealInMenu)]);
			return bResult;
		}
		/// <summary>
		/// Needs exactly 4 completed levels in area 0, the eco tutorial not done, and the eco house
		/// still at construction level 0.
		/// </summary>
		public static bool IsAboutToStartEcoTutorialInMenu()
		{
			bool bShouldAskEco = Player.CompletedLevelsPerArea[0] == 4
				&& (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.Menu_EcoFreedomePeopleBuildHouse)]) && Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_EcoHouse)] == 0;
			return bShouldAskEco;
		}
		/// <summary>
		/// Matches only the moment just after area 0 reaches 7 completed levels: area 1 has 1
		/// unlocked and 0 completed levels, and the dice-building tutorial has not been done.
		/// </summary>
		public static bool IsAboutToStartDiceBuilderMenuTutorial()
		{
			bool bShouldAskDiceBuild = Player.UnlockedLevelsPerArea[1] == 1
										&& Player.CompletedLevelsPerArea[0] == 7
											&& Player.CompletedLevelsPerArea[1] == 0
											&& !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceBuildingTutorial)];
			return bShouldAskDiceBuild;
		}
		/// <summary>
		/// True when the capture-dice tutorial has not been done and area 1 has exactly 2 unlocked
		/// levels.
		/// </summary>
		public static bool IsAboutToStartCaptureDiceMenuTutorial()
		{
			bool bShouldAskCaptureDice = (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuCaptureDiceTutorial)])
										&& Player.UnlockedLevelsPerArea[1] == 2;
			return bShouldAskCaptureDice;
		}
		/// <summary>
		/// True when the items tutorial has not been done and area 2 has exactly 1 completed level.
		/// </summary>
		internal static bool IsAboutToStartMenuItemsTutorial()
		{
			bool bShouldAskItemsIntro = (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuItemsTutorial)]) && Player.CompletedLevelsPerArea[2] == 1;
			return bShouldAskItemsIntro;
		}
		/// <summary>
		/// Unlike the checks above, this reads the live Game1.tutorialmode. It is true for any of
		/// the six town-reveal steps, so the caller stays blocked for the whole sequence and not
		/// only before it starts.
		/// </summary>
		internal static bool IsCurrentlyInTownRevealTutorial()
		{
			bool bIsCurrentlyInTownReveal = (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown
											   || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2
												   || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding
													   || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired
														   || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView
															   || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName);
			return bIsCurrentlyInTownReveal;
		}
		/// <summary>
		/// The enum's underlying value is used directly as the index into
		/// Player.TutorialsCompletedArray, so reordering or inserting TutorialType members moves
		/// which saved flag each tutorial reads.
		/// </summary>
		internal static int GetTutorialToInt(TutorialType tutorialtype)
		{
			int iInt = (int)tutorialtype;
			return iInt;
		}
		/// <summary>
		/// True if any menu tutorial is pending or the town reveal is running. The || chain
		/// short-circuits, so the checks after the first true one are not evaluated.
		/// </summary>
		internal static bool ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(Game1 Game1Instance)
		{
			return isAboutToStartDiceSmashingMenuTutorial()
													|| IsAboutToShowAssignMonsterTutorialInMenu()
													|| isAboutToStartTownRevealTutorial(Game1Instance)
													|| IsAboutToStartDiceBuilderMenuTutorial()
													|| IsAboutToStartCaptureDiceMenuTutorial()
													|| IsAboutToStartEcoTutorialInMenu()
													|| IsAboutToStartMenuItemsTutorial()
													|| IsCurrentlyInTownRevealTutorial();
		}
	}
	/// <summary>
	/// A small arrow sprite that pulses through a colour cycle and points the player at something,
	/// drawn either in world space or in screen space.
	/// </summary>
	class TutorialArrow : GameObject
	{
		/// <summary>
		/// Picks the draw path in DrawTutorialArrow: world-offset drawing at world scale 1 when
		/// true, the plain GameObject draw when false.
		/// </summary>
		public bool WorldOffetDraw;
		public bool ArrowPointsUp;
		public TutorialArrow(bool worldoffsetdraw)
		{
			// Uses the 9 by 8 arrow cell of the sprite sheet, drawn at half of Game1.PixelScale
			// and centred on vLocation.
			DrawRect = new Rectangle(216, 117, 9, 8);
			DrawtoRectangle = true;
			scale = Game1.PixelScale * 0.5f;
			WorldOffetDraw = worldoffsetdraw;
			SetDrawOriginToCentre();
			ArrowPointsUp = false;
		}
		/// <summary>
		/// Switches to the cell 8 pixels lower on the sheet and moves the origin's Y to the top
		/// edge, so the flipped arrow hangs down from vLocation instead of being centred on it.
		/// </summary>
		public void FlipArrow()
		{
			DrawRect = new Rectangle(216, 125, 9, 8);
			DrawOrigin.Y = 0;
		}
		public void UpdateTutorialArrow(float DeltaTime)
		{
			// Sets the cycle parameters and then advances them. Both calls are needed every frame
			// for the colour to keep changing.
			ColourCycle(0.1f, 1f, 1f, 1f, 0.1f, 0.8f, 0.1f);
			UpdateColours(DeltaTime);
		}
		public void DrawTutorialArrow(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
		{
			if (WorldOffetDraw)
			{
				WorldOffsetDrawCustomWorldScale(vLocation, 1f, scale, pointspritebatchtoplayer, SpriteSheet);
			}
			else
			{
				Draw(pointspritebatchtoplayer, SpriteSheet);
			}
		}
		/// <summary>
		/// Ignores WorldOffetDraw and overwrites vLocation on every call. The arrow is placed above
		/// the character's head by the scaled head plus flight height, then lifted by a further gap
		/// of 30 divided by the world scale Z. For example, with multiplier Y = 1, Character.scale
		/// 2, HeadHeight 20, FlightHeight 5 and Z = 0.5, it sits 50 + 60 = 110 units above the
		/// character.
		/// </summary>
		public void DrawTutorialArrowForAttackingCharacter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SmartObject Character)
		{
			vLocation = Character.vLocation - new Vector2(0f, Game1.ScreenRatioUpwardsMultiplier.Y * (Character.scale * (Character.HeadHeight + Character.FlightHeight)));
			vLocation.Y -= Game1.ScreenRatioUpwardsMultiplier.Y * (30f * (1f / Game1.WorldOriginandScale.Z));
			WorldOffsetDrawCustomWorldScale(vLocation, Game1.WorldOriginandScale.Z, scale, pointspritebatchtoplayer, SpriteSheet);
		}
	}
	/// <summary>
	/// A text box that unfolds vertically, types its paragraph in teletext style, and can be
	/// hurried by taps or folded away.
	/// </summary>
	class TutorialBox
	{
		/// <summary>
		/// Static, so it is shared by every TutorialBox. Nothing in this class reads or writes it.
		/// </summary>
		public static bool SetUpTutorialReady = false;
		public ParagraphTeletext paragraph;
		public bool ActiveForUpdate;
		/// <summary>
		/// Unfold amount from 0 (closed) to 1 (fully open). It is passed to the paragraph draw as
		/// the vertical stretch.
		/// </summary>
		public float VerticalScale;
		/// <summary>
		/// Set by DeactivateBox and cleared only in the constructor. While it is true the box folds
		/// shut and its text is not drawn.
		/// </summary>
		bool Deactivating = false;
		/// <summary>
		/// Seconds since setup or since the last tap-skip. It advances on every update, even when
		/// the box is inactive, and gates skipping against tapDelay.
		/// </summary>
		float timer;
		/// <summary>
		/// Minimum seconds between two tap-skips. Without it, one touch held over several frames
		/// would skip again and again.
		/// </summary>
		public static float tapDelay = 0.3f;
		private string debugString;

		public TutorialBox()
		{
			Deactivating = false;
		}
		public void ResetTutorial()
		{
			VerticalScale = 0f;
		}
		/// <summary>
		/// Starts each box closed with the timer at zero and replaces the paragraph, so any earlier
		/// text is dropped. The text is uppercased first. The passed-in position and length string
		/// are used only when UsePssedInPositionAndSTring is set. Otherwise the tutorial mode picks
		/// a fixed position as fractions of Game1.ReferenceScreenRes and a sample string for the
		/// paragraph's length argument. The branches from the health-dice modes down pass 4 as the
		/// text scale instead of tscale.
		/// </summary>
		public void SetUpTutorial(string StringToDraw, SpriteFont GameFont, ActiveTutorialMode tutorialmode, bool UsePssedInPositionAndSTring, Vector2 Position, string stringLength, float tscale, bool FlashingCursorAtEnd = false)
		{
			timer = 0;
			VerticalScale = 0f;
			ActiveForUpdate = true;
			StringToDraw = StringToDraw.ToUpper();
			paragraph = new ParagraphTeletext(true);
			debugString = StringToDraw;
			if (UsePssedInPositionAndSTring)
			{
				// Only this branch also sets linemaker.scale after setup.
				paragraph.SetUpParagraph(Position, 0f, GameFont, tscale, StringToDraw, tutorialmode, stringLength, true, false);
				paragraph.linemaker.scale = tscale;
			}
			else if (tutorialmode == ActiveTutorialMode.NoTutorial)
			{
				// For example, on a 1000 by 500 reference resolution this box starts at (100, 70).
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.14f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.53f, Game1.ReferenceScreenRes.Y * 0.12f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSlllllkkkkkkkkkkTkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.StopTheDice)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.06f, Game1.ReferenceScreenRes.Y * 0.3f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.45f, Game1.ReferenceScreenRes.Y * 0.1f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.6f, Game1.ReferenceScreenRes.Y * 0.15f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.05f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice || tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.05f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.074f, Game1.ReferenceScreenRes.Y * 0.35f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.EarnHealth || tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.55f, Game1.ReferenceScreenRes.Y * 0.07f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureMonsters)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.15f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters03)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.15f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.15f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet7_ItemDescription
				|| tutorialmode == ActiveTutorialMode.Menu_ItemGet8_Assign1
				|| tutorialmode == ActiveTutorialMode.Menu_ItemGet9_Assign2)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.15f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.HealthDice_TakeDamage || tutorialmode == ActiveTutorialMode.HealthDice_HealthGet)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.15f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.HealthDice_SafeDice)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.08f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.06f, Game1.ReferenceScreenRes.Y * 0.25f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.healthForcePlayerToAttack)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.75f, Game1.ReferenceScreenRes.Y * 0.4f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_SelectHeroes)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.6f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ClickCustomize)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.07f, Game1.ReferenceScreenRes.Y * 0.17f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISeeeeeeeTHELING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CustomizeIntroInfo)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.15f, Game1.ReferenceScreenRes.Y * 0.32f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISeeesasdasdNG", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignDice)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTasdasdasdHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignDice2)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_SummaryofDiceUpgrade)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTasYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1 || tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage2)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.55f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELINGSHOULDBELONGERTHANTHIT", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.25f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELINGDIT", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet2_SelectHeroes)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.65f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELINGDIT", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet3_Customize)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.23f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELINGDIT", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet4_TapItems)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.08f, Game1.ReferenceScreenRes.Y * 0.4f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHEjjjjjjLINGDIT", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet5_Desc01 || tutorialmode == ActiveTutorialMode.Menu_ItemGet6_TapItem)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOddddFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet7_ItemDescription)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.08f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet9_Assign2)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.2f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet10_Summary)
			{
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.35f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
			
			else
			{
				// Fallback for any mode not listed above: 30% across and 30% down the reference
				// resolution, text scale 4.
				paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.3f), 0, GameFont, 4f, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
			}
		}
		/// <summary>
		/// As SetUpTutorial, then: NoFrame leaves the frame out, StartOpen skips the unfold and
		/// StartTyped shows the whole text at once.
		/// </summary>
		public void SetUpTutorial(string StringToDraw, SpriteFont GameFont, ActiveTutorialMode tutorialmode, bool UsePssedInPositionAndSTring, Vector2 Position, string stringLength, float tscale, bool FlashingCursorAtEnd, bool NoFrame, bool StartOpen, bool StartTyped)
		{
			// Runs the full setup first, because it creates the paragraph that the options below
			// change.
			SetUpTutorial(StringToDraw, GameFont, tutorialmode, UsePssedInPositionAndSTring, Position, stringLength, tscale, FlashingCursorAtEnd);
			paragraph.DrawWithFrame = !NoFrame;
			// With StartOpen the unfold animation is skipped, so the first update goes straight to
			// typing the text.
			if (StartOpen)
			{
				VerticalScale = 1f;
			}
			if (StartTyped)
			{
				// One 100-second step of the teletext.
				paragraph.UpdateParagraphTeleText(100f);
			}
		}
		/// <summary>
		/// With StartClosing the box begins to fold away before this update.
		/// </summary>
		public void UpdateTutorialBox(float DeltaTime, bool StartClosing)
		{
			if (StartClosing)
			{
				DeactivateBox();
			}
			UpdateTutorialBox(DeltaTime);
		}
		/// <summary>
		/// Each update does one of three things. While folding it shrinks VerticalScale; while
		/// closed or part-open and not folding it grows it; otherwise it advances the typing. The
		/// text therefore only types once the box is fully open. At 8 units per second a full
		/// unfold or fold takes 0.125 s.
		/// </summary>
		public void UpdateTutorialBox(float DeltaTime)
		{
			if (ActiveForUpdate)
			{
				if (Deactivating && VerticalScale > 0)
				{
					VerticalScale -= DeltaTime * 8;
					VerticalScale = Math.Max(0, VerticalScale);
					// Snaps a tiny remainder to exactly 0 so the draw test VerticalScale > 0 stops
					// drawing.
					if (VerticalScale < 0.01f)
					{
						VerticalScale = 0;
					}
				}
				else if (VerticalScale < 1f && !Deactivating)
				{
					VerticalScale += DeltaTime * 8;
					VerticalScale = Math.Min(1f, VerticalScale);
				}
				else
				{
					paragraph.UpdateParagraphTeleText(DeltaTime);
				}
			}
			timer += DeltaTime;
		}
		/// <summary>
		/// Hurries the text only while the paragraph is incomplete and at least tapDelay seconds
		/// have passed. The back button, or any tap with both coordinates above zero, triggers a
		/// 100-second update. If the box is still unfolding, that step only opens it fully (clamped
		/// to 1) and no text is typed, so finishing the text needs a second skip at least tapDelay
		/// later.
		/// </summary>
		public void CheckForTapToSkipText(Vector2[] MultiTouchTapArray, bool clearInputs, Player localplayer)
		{
			if (paragraph != null)
			{
				if (!paragraph.ParagraphIsComplete)
				{
					if (timer >= tapDelay)
					{
						if (localplayer.playerinput.BackbuttonPressed)
						{
							UpdateTutorialBox(100f);
							// Resetting the timer restarts the tapDelay wait before the next skip.
							timer = 0f;
						}
						else
						{
							for (int i = 0; i < MultiTouchTapArray.Length; i++)
							{
								if (MultiTouchTapArray[i].X > 0 && MultiTouchTapArray[i].Y > 0)
								{
									UpdateTutorialBox(100f);
									timer = 0f;
									if (clearInputs)
									{
										// Moves the used tap far off-screen so later readers of
										// the same array ignore it. Taps at exactly 0 on either
										// axis are never counted as skips here.
										MultiTouchTapArray[i] = new Vector2(-1000f, -1000f);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Only starts the fold. The box keeps being updated and drawn until VerticalScale reaches
		/// 0.
		/// </summary>
		public void DeactivateBox()
		{
			Deactivating = true;
		}
		public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			// Draws with no offset, using the four-argument overload.
			DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Vector2.Zero);
		}
		/// <summary>
		/// As DrawTutorialBox, moved OffsetX further right, with the unfold multiplied by
		/// UnfoldMultiplier (or replaced by UnfoldOverride when that is not negative), and the frame
		/// or the text left out on request.
		/// </summary>
		public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, float OffsetX, float UnfoldMultiplier, bool HideFrame, bool HideText, float UnfoldOverride)
		{
			// For example, VerticalScale 0.5 with UnfoldMultiplier 2 gives 1. An UnfoldOverride of
			// 0.7 gives 0.7 whatever the box's own state, and any negative override falls back to
			// the product.
			float Unfold = UnfoldOverride >= 0 ? UnfoldOverride : VerticalScale * UnfoldMultiplier;
			if (Unfold > 0)
			{
				// The frame flag is changed only for this draw and restored afterwards, so
				// HideFrame never changes the box's own setting.
				bool WithFrame = paragraph.DrawWithFrame;
				paragraph.DrawWithFrame = WithFrame && !HideFrame;
				paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, Unfold, Offset + new Vector2(OffsetX, 0f), !Deactivating && !HideText);
				paragraph.DrawWithFrame = WithFrame;
			}
		}
		public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
		{
			// Nothing is drawn while closed. The text is drawn only while the box is not folding,
			// so during the fold only the frame shrinks.
			if (VerticalScale > 0)
			{
				paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating);
			}
		}
	}
	/// <summary>
	/// A large teacher sprite drawn bottom-centred at a fixed spot and slid horizontally by a float
	/// lerp.
	/// </summary>
	class TutorialCharacterForTown : GameObject
	{
		LerpHandler_Float lerper;
		public TutorialCharacterForTown()
		{
			DrawRect = CharacterRectangles.Teacher;
			scale = 12f;
			SetDrawOriginToCentre();
			// Moving the origin to the sprite's bottom edge makes vLocation the point the
			// character stands on.
			DrawOrigin.Y = DrawRect.Height;
			vLocation = new Vector2(250f, 600f);
			lerper = new LerpHandler_Float();
			// Starts a 3-second slide of the horizontal offset from 0 to -500 as soon as the
			// object is created.
			lerper.SetLerp(true, 0f, -500f, 3f);
		}
		public void lerpOffScreen()
		{
			// Slides the offset from -500 back to 0 over 2 seconds. It starts from -500 whatever
			// the current value is.
			lerper.SetLerp(true, -500f, 0f, 2f);
		}
		public void UpdateTutorialCharacter(float DeltaTime)
		{
			// Only the lerp advances. vLocation itself never changes, and the offset is added at
			// draw time.
			lerper.UpdateLerpHandler(DeltaTime);
		}
		public void DrawTutorialCharacter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
		{
			Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + new Vector2(lerper.Value, 0f), scale, 0f, true);
		}
	}
	/// <summary>
	/// A hand sprite with a "hold to collect" caption that fades in over the first level of area 0
	/// while coins are waiting and nothing is being touched. It starts fully transparent.
	/// </summary>
	class TutorialHand : GameObject
	{
		public TutorialHand()
		{
			DrawRect = new Rectangle(305, 36, 16, 25);
			DrawOrigin = new Vector2(5f, 0.5f);
			scale = 16f;
			vLocation = new Vector2(512f, 480f);
			SetAlpha(false, 0f, 0f, 0f);
		}
		public void UpdateTtorialHand(Vector2[] MultiTouchTapArray, List<Coins> coins, float DeltaTime)
		{
			// Visibility is worked out again each frame. Outside the first level of an area with
			// no completed levels, bActive stays false and the alpha is not updated at all.
			bActive = false;
			if (Game1.ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0)
			{
				vLocation = new Vector2(512f, 480f);
				// Any single active coin is enough to show the hand.
				foreach (Coins coin in coins)
				{
					if (coin.bActive)
					{
						bActive = true;
					}
				}
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					// A tap counts when its X is zero or more, so slots cleared to -1000 elsewhere
					// do not hide the hand.
					if (MultiTouchTapArray[i].X >= 0)
					{
						bActive = false;
					}
				}
				// The fade direction follows the visibility just worked out: the 0-to-1 arguments
				// when shown, 1-to-0 when hidden, both at rate 0.3.
				if (bActive)
				{
					SetAlpha(true, 0.3f, 0f, 1f);
				}
				else
				{
					SetAlpha(true, 0.3f, 1f, 0f);
				}
				UpdateColours(DeltaTime);
				if (Game1.StoryRoomActiveNow)
				{
					// The position is reset to the default every frame, so this story-room
					// position lasts only while the flag stays set.
					vLocation = new Vector2(650f, 520f);
				}
			}
		}
		public void DrawTutorialHand(SpriteBatch pointspritebathch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// Repeats the level check from the update and also needs a visible alpha and coin
			// auto-collect to be off. The caption is drawn 40 units above the hand, using the same
			// alpha.
			if (Game1.ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0 && fAlpha > 0 && !Game1.FeatureEnabled_CoinAutoCollect)
			{
				Draw(pointspritebathch, SpriteSheet);
				TextFunctions.DrawJustifiedText(AllGameText.TutorialHand_HoldToCollect, 4, vLocation + new Vector2(0f, -40f), Color.White, fAlpha, GameFont, pointspritebathch, true, true);
			}
		}
	}
}
namespace PrilaTro.Tween
{
	/// <summary>
	/// Robert Penner–style easing curves. t is the elapsed time, b the start value, c the total
	/// change and d the duration, so t = 0 gives b and t = d gives b + c.
	/// </summary>
	public static class Easing
	{
		public static float EaseInQuad(float t, float b, float c, float d)
		{
			// C# evaluates operands left to right, so the second t already holds t/d. The result
			// is c·(t/d)² + b. For example, t = 1, d = 2, c = 10, b = 0 gives 10 · 0.25 = 2.5.
			return c * (t /= d) * t + b;
		}
		public static float EaseInBack(float t, float b, float c, float d, float s = 1.70158f)
		{
			// With u = t/d, the result is c·u²·((s+1)u − s) + b, which first dips below b before
			// rising. At u = 0.5 and the default s, the factor is 0.25 · (1.35079 − 1.70158) ≈
			// −0.0877, and at u = 1 it is exactly 1.
			return c * (t /= d) * t * ((s + 1) * t - s) + b;
		}
		public static float EaseOutBack(float t, float b, float c, float d)
		{
			// A call with four arguments binds to this overload rather than the optional-parameter
			// one, and it passes the standard overshoot 1.70158 explicitly.
			return EaseOutBack(t, b, c, d, 1.70158f);
		}
		public static float EaseOutBack(float t, float b, float c, float d, float s = 1.70158f)
		{
			// Shifts time to t/d − 1, which runs from −1 to 0, so the curve goes past b + c and
			// settles back. At u = 0.5 the factor is 0.25 · (−1.35079 + 1.70158) + 1 ≈ 1.0877,
			// about 8.8% over, while u = 0 and u = 1 give exactly b and b + c.
			return c * ((t = t / d - 1) * t * ((s + 1) * t + s) + 1) + b;
		}
	}
}
