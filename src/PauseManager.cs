/*
 * Runs the in-game pause flow. PauseManager decides each frame whether to set the shared
 * Game1.GamePaused flag, from a tap on the on-screen pause button, Escape, the back button or a
 * flag raised elsewhere. It forwards update and draw calls to a PauseScreen, plus a
 * PVP_PauseScreen when PVP is active. PauseScreen shows animated buttons for volume, speed,
 * fullscreen, restart, quit and resume; Restart and Quit open a yes/no confirmation with a message
 * box, and Yes starts a screen fade toward a new game state. Resume slides the buttons away, and
 * the draw pass clears GamePaused once the slide-out time has passed. SetUpPausScreen must run on
 * each pause, since it resets the screen's flags, layout and volume steps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
	/// <summary>
	/// Owns one PauseScreen, built once, and a PVP_PauseScreen that is replaced on each pause while
	/// PVP is active; DrawPauseButton draws through the inherited Draw and fAlpha.
	/// </summary>
	public class PauseManager : GameObject
	{
		PauseScreen pausescreen;
		PVP_PauseScreen pvppausescreen;

		/// <summary>
		/// The PauseScreen is built here once, so its restart availability (level, PVP and tower
		/// checks) reflects the game state at construction time.
		/// </summary>
		public PauseManager (SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont gameFont, float _SFXCurrentValue, float _musicCurrentValue)
		{
			pausescreen = new PauseScreen (pointspritebatchtoplayer,SpriteSheet, gameFont, _SFXCurrentValue, _musicCurrentValue);
			pvppausescreen = new PVP_PauseScreen ();
		}

		/// <summary>
		/// Pauses directly, without touch or key input; the guard makes a call while already paused
		/// do nothing, so an open pause screen is not reset.
		/// </summary>
		public void UnityPauseGame()
		{
			if (!Game1.GamePaused)
			{
				Game1.GamePaused = true;
				pausescreen.SetUpPausScreen ();

				if (Game1.PVP_Active)
				{
					// Each pause gets a fresh PVP_PauseScreen rather than the previous one's
					// state.
					pvppausescreen = new PVP_PauseScreen ();
				}
			}
		}

		/// <summary>
		/// Called each frame while paused; the PVP overlay only updates when PVP is active,
		/// matching the draw.
		/// </summary>
		public void UpdatePauseScreen(SpriteFont GameFont, ScreenFade screenFade,int EnemiesCapturedThisRound, Vector2[] MultiTouchTapArray, Vector2[] MultiTouchTouchArray, float DeltaTime, Player localplayer)
		{
			pausescreen.UpdatePauseScreen (GameFont, screenFade, EnemiesCapturedThisRound, MultiTouchTapArray, MultiTouchTouchArray, DeltaTime, localplayer);

			if (Game1.PVP_Active) {
				pvppausescreen.UpdatePVP_PauseSCreen (DeltaTime);
			}
		}

		/// <summary>
		/// Any of the four sources below sets GamePaused, but none of them is checked while a
		/// screen fade is running.
		/// </summary>
		public void CheckToPauseGame(Vector2[] MultiToucTapArray, Player localplayer, ScreenFade screenfade)
		{
			if (!screenfade.FadeActive)
			{
				for (int i = 0; i < MultiToucTapArray.Length; i++)
				{
					// Only entries with an X of 0 or more are hit-tested.
					if (MultiToucTapArray [i].X >= 0)
					{
						// Once one tap has paused the game, later taps in the array are not
						// tested, so a later miss cannot overwrite the true value with false.
						if (!Game1.GamePaused)
						{
							// The tap is hit-tested by MathStuff.CheckPointCollision against an
							// area placed at (512, 20), near where DrawPauseButton draws its bars.
							Game1.GamePaused = MathStuff.CheckPointCollision (true, new Vector2 (512, 20), 1f, 80f, 75f, MultiToucTapArray [i]);
						}
					}
				}

				if (UnityEngine.Input.GetKeyUp (UnityEngine.KeyCode.Escape))
				{
					Game1.GamePaused = true;
				}

				if (localplayer.playerinput.BackbuttonPressed && !Game1.GamePaused)
				{
					Game1.GamePaused = true;
				}

				// The flag is raised elsewhere and consumed here, so one request causes one pause.
				if (Game1.GamePausedFromAndroidPhone)
				{
					Game1.GamePaused = true;
					Game1.GamePausedFromAndroidPhone = false;
				}
			}

			// This runs for any call that ends with GamePaused true, including calls made while
			// already paused, and each such call resets the pause screen's flags and button layout
			// through SetUpPausScreen.
			if (Game1.GamePaused)
			{
				pausescreen.SetUpPausScreen ();

				if (Game1.PVP_Active)
				{
					pvppausescreen = new PVP_PauseScreen ();
				}
			}	

		}

		/// <summary>
		/// Draws the two bars of a pause icon; each bar is drawn twice, a black copy shifted 2
		/// pixels right and down under a white copy, giving a drop shadow. With a 1024-wide
		/// reference resolution, for example, the bars sit at x 505.9 and 518.1, both at half of
		/// fAlpha.
		/// </summary>
		public void DrawPauseButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
		{
			Draw (pointspritebatchtoplayer,SpriteSheet, new Vector2 (Game1.ReferenceScreenRes.X*0.494f+2f, 22f), new Vector2 (Game1.PixelScale * 0.75f, Game1.PixelScale * 1.5f), 0f, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.Black, new Vector2 (0.5f, 0.5f));
			Draw (pointspritebatchtoplayer,SpriteSheet, new Vector2 (Game1.ReferenceScreenRes.X*0.494f, 20f), new Vector2 (Game1.PixelScale * 0.75f, Game1.PixelScale * 1.5f), 0f, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.White, new Vector2 (0.5f, 0.5f));

			Draw (pointspritebatchtoplayer,SpriteSheet, new Vector2 (Game1.ReferenceScreenRes.X*0.506f+2f, 22f), new Vector2 (Game1.PixelScale * 0.75f, Game1.PixelScale * 1.5f), 0f, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.Black, new Vector2 (0.5f, 0.5f));
			Draw (pointspritebatchtoplayer,SpriteSheet, new Vector2 (Game1.ReferenceScreenRes.X*0.506f, 20f), new Vector2 (Game1.PixelScale * 0.75f, Game1.PixelScale * 1.5f), 0f, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.White, new Vector2 (0.5f, 0.5f));
		}

		/// <summary>
		/// The PVP overlay is drawn after the main pause screen so it appears on top.
		/// </summary>
		public void DrawPauseSCreen(ScreenFade screenFade, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
		{
			pausescreen.DrawPauseScreen (screenFade, pointspritebatchtoplayer, SpriteSheet, HUDSheet, GameFont);

			if (Game1.PVP_Active) {
				pvppausescreen.DrawPVP_PauseSCreen (pointspritebatchtoplayer, GameFont, localplayer, SelectedLocalPlayerID);
			}
		}
	}

	/// <summary>
	/// Holds the pause menu's buttons and a small state machine: mIsQuit or mIsRestart mark a
	/// pending confirmation, mIsYes and mIsNo the animation after an answer, and mIsButtonLearping
	/// the resume slide-out.
	/// </summary>
	class PauseScreen
	{
		TutorialBox tutorialbox;
		/// <summary>
		/// Left at its default of 0, so the message box is updated and drawn as soon as
		/// mTutorialTimer rises above 0 after a Quit or Restart press.
		/// </summary>
		float mTutorialLerpInDuration;
		/// <summary>
		/// Seconds the main buttons get to slide off after Resume before DrawPauseScreen clears
		/// GamePaused.
		/// </summary>
		float mScreenDuration = 0.2f;
		float mScreenTimer;
		/// <summary>
		/// Seconds after a Quit or Restart press before the yes/no buttons start updating and
		/// drawing.
		/// </summary>
		float mYesNoLerpInDuration = 0.1f;
		float mYesNoTimer;
		float mTutorialTimer;
		/// <summary>
		/// Drives the message box offset: down from above the screen to posText on Quit or Restart,
		/// and back above the screen after an answer.
		/// </summary>
		Lerp_OffsetManager mLerpText = new Lerp_OffsetManager ();
		/// <summary>
		/// GetValue results 1 to 5 each pick one of five quit/restart messages below; the second
		/// randomizer's 1 or 2 picks one of two messages when enemies were captured.
		/// </summary>
		UniqueRandomizer mRandomizerTextQuitRestart = new UniqueRandomizer (1, 5);
		UniqueRandomizer mRandomizerTextMonster = new UniqueRandomizer (1, 2);
		bool mIsButtonLearping;
		bool mIsQuit;
		bool mIsRestart;
		bool mIsYes;
		bool mIsNo;

		TweakButton mSoundFX;
		TweakButton mMusicFX;
		UIButton mQuitButton;
		UIButton mRestartButton;
		UIButton mToggleFullscreenButton;
		UIButton mResume;
		UIButton mYes;
		UIButton mNo;

		float lerp_speed = 1.7f;

		/// <summary>
		/// Set only in the constructor; when true, mRestartButton is never created, so every use of
		/// it must stay behind this check.
		/// </summary>
		bool RestartButtonIsDisabled = false;

		/// <summary>
		/// Static so the chosen speed survives a new PauseScreen; the constructor reads it for the
		/// button title.
		/// </summary>
		public static bool pauseMenuSpeedUpPressed = false;

		UIButton speedUpButton;
		string battleSpeed;

		/// <summary>
		/// Cleared at the start of every UpdatePauseScreen and set when Quit or Resume is pressed,
		/// so other code sees it true only from that press until the next update.
		/// </summary>
		internal static bool BeginLerp = false;

		float scale = 3f;
		Vector2 posYes = new Vector2 (400f, 350f);
		Vector2 posNo = new Vector2 (600, 350f);
		Vector2 posText = new Vector2 (120f, 60f);
		/// <summary>
		/// Passed unchanged to SetUpTutorial, with posText and scale, for every message box.
		/// </summary>
		string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";

		public PauseScreen(SpriteBatch _pointSpriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, float _SFXCurrentValue, float _musicCurrentValue)
		{
			BeginLerp = false;

			mResume = new UIButton (new Vector2 (512f, 100f), new Vector2 (250f, 4f));
			mResume.SetTitle (AllGameText.Paused_Resume);

			mSoundFX = new TweakButton (new Vector2 (512f, 200f), new Vector2 (250f, 4f));
			mMusicFX = new TweakButton (new Vector2 (512f, 300f), new Vector2 (250f, 4f));

			// The speed button exists only when the new speed modifier is enabled; every later use
			// checks the same flag.
			if (GameSpeedModifier.useNewSpeedUpModifier) {
				speedUpButton = new UIButton (new Vector2 (512f, 400f), new Vector2 (250f, 4f));

				if (pauseMenuSpeedUpPressed) {
					battleSpeed = " x2";
				} else {
					battleSpeed = " x1";
				}
				speedUpButton.SetTitle ("Speed" + battleSpeed);
			}

			RestartButtonIsDisabled = true;

			// The empty first branch keeps restart unavailable on level 2 while the first area's
			// completed count is 1; otherwise restart is offered only outside PVP and the risky
			// tower.
			if (Game1.ActiveLevel == 2 && Player.CompletedLevelsPerArea [0] == 1) {

			} else if (!Game1.PVP_Active && !Game1.RiskyTowerActive) {
				RestartButtonIsDisabled = false;
				mRestartButton = new UIButton (new Vector2 (512f, 500+AllGameText.ShiftDownForFullScreenButton), new Vector2 (250f, 4f));
				mRestartButton.SetTitle (AllGameText.Paused_Restart);
			}

			// These constructor positions are replaced by SetUpButtonsPositionAndLearper whenever
			// SetUpPausScreen runs.
			mToggleFullscreenButton = new UIButton (new Vector2 (512f, 600), new Vector2 (250f, 4f));
			mToggleFullscreenButton.SetTitle (AllGameText.Paused_ToggleFullScreen);

			mQuitButton = new UIButton (new Vector2 (512f, 600+AllGameText.ShiftDownForFullScreenButton), new Vector2 (250f, 4f));
			mQuitButton.SetTitle (AllGameText.Paused_Quit);

			mYes = new UIButton (posYes, new Vector2 (100f, 4f));
			mYes.SetTitle (AllGameText.Paused_Yes);
			mNo = new UIButton (posNo, new Vector2 (100f, 4f));
			mNo.SetTitle (AllGameText.Paused_No);
		}

		/// <summary>
		/// Must be called on every pause: it clears the confirmation and animation flags, rebuilds
		/// the button layout and slide-in, and loads the tweak buttons from the current volumes.
		/// </summary>
		public void SetUpPausScreen()
		{
			mIsYes = false;
			mIsNo = false;
			mIsButtonLearping = false;
			mIsQuit = false;
			mIsRestart = false;
			mScreenTimer = 10f;

			SetUpButtonsPositionAndLearper ();

			// Volumes from 0 to 1 become steps from 0 to 10 by truncation, so 0.75 gives 7; the
			// settings below move one step at a time within that range.
			mMusicFX.mCurrentValue = (int)(Game1.MusicVolume * 10);
			mSoundFX.mCurrentValue = (int)(Game1.SFXVolume * 10);
			mSoundFX.mStepValue = 1;
			mSoundFX.mMinLimit = 0;
			mSoundFX.mMaxLimit = 10;
			mMusicFX.mStepValue = 1;
			mMusicFX.mMinLimit = 0;
			mMusicFX.mMaxLimit = 10;
		}

		/// <summary>
		/// Runs one frame of the pause menu. Lerpers advance first. A pending Quit or Restart
		/// confirmation is handled in its own branch, which returns early; otherwise the frame
		/// animates a resume slide-out, the text leaving after an answer, or reads the main
		/// buttons.
		/// </summary>
		public void UpdatePauseScreen(SpriteFont GameFont, ScreenFade screenFade,int EnemiesCapturedThisRound, Vector2[] MultiTouchTapArray, Vector2[] MultiTouchTouchArray, float DeltaTime, Player localplayer)
		{
			BeginLerp = false;

			// Titles are rebuilt every frame so they show the current step right after a press.
			mSoundFX.SetTitle (AllGameText.Paused_SFX + ((int)mSoundFX.GetCurrentValue ()).ToString ());
			mMusicFX.SetTitle (AllGameText.Paused_Music + ((int)mMusicFX.GetCurrentValue ()).ToString ());

			mSoundFX.UpdateLearper (DeltaTime);
			mMusicFX.UpdateLearper (DeltaTime);
			if (!RestartButtonIsDisabled)
			{
				mRestartButton.UpdateLerper (DeltaTime);
			}
			mToggleFullscreenButton.UpdateLerper (DeltaTime);
			mQuitButton.UpdateLerper (DeltaTime);
			mResume.UpdateLerper (DeltaTime);

			mLerpText.UpdateLerp (DeltaTime);

			// A press flips the flag only when SpeedMod is 1 (on) or 5 (off);
			// GameSpeedModifier.UpdateSpeedMod then runs every frame, and the title shows x2 while
			// the flag is set.
			if (GameSpeedModifier.useNewSpeedUpModifier) {
				speedUpButton.UpdateLerper (DeltaTime);
				if (speedUpButton.IsButtonClicked (DeltaTime, MultiTouchTapArray)) {
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);

					if (GameSpeedModifier.SpeedMod == 1) {
						pauseMenuSpeedUpPressed = true;
					} else if (GameSpeedModifier.SpeedMod == 5) {
						pauseMenuSpeedUpPressed = false;
					}
				}

				GameSpeedModifier.UpdateSpeedMod ();

				if (pauseMenuSpeedUpPressed) {
					battleSpeed = " x2";
				} else {
					battleSpeed = " x1";
				}

				speedUpButton.SetTitle ("Speed" + battleSpeed);
			}

			// While a confirmation is pending, only the yes/no buttons and the message box run,
			// and the early return keeps the main buttons from reacting.
			if (mIsQuit || mIsRestart)
			{
				mYesNoTimer += DeltaTime;
				mTutorialTimer += DeltaTime;
				if (mYesNoTimer > mYesNoLerpInDuration)
				{
					mYes.UpdateLerper (DeltaTime);
					mNo.UpdateLerper (DeltaTime);


					bool pressbutton = false;
					// Yes and No read the touch array, while the main buttons read the tap array.
					pressbutton = mYes.IsButtonClicked (DeltaTime, MultiTouchTouchArray);

					if (pressbutton)
					{
						Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);

						// Sends the message box from its resting spot up past the top of the
						// screen.
						mLerpText.SetUpCustomLerp(posText, new Vector2(posText.X, -Game1.ReferenceScreenRes.Y));

						mYes.LerpOffScreen ();
						mNo.LerpOffScreen ();

						mIsYes = true;

						// Restart goes to GameSetUp, and Quit goes to MenuSetUp with
						// MenuState.PlayerQuitGame; both start the fade toward the next state.
						// Clearing mIsRestart or mIsQuit moves the next frame into the mIsYes
						// branch.
						if (mIsRestart)
						{
							Game1.WaitForFadeBeforeGoingToDungeonIntroSetUp = false;
							mIsRestart = false;
							Game1.nextgamestate = GameState.GameSetUp;
							screenFade.BeginFade (true);

							Game1.tutorialmode = ActiveTutorialMode.None;
						}
						else if (mIsQuit)
						{
							Game1.tutorialmode = ActiveTutorialMode.None;

							mIsQuit = false;
							Game1.nextgamestate = GameState.MenuSetUp;
							Game1.NextMenuState = MenuState.PlayerQuitGame;
							screenFade.BeginFade (true);
						}
					}

					pressbutton = mNo.IsButtonClicked (DeltaTime, MultiTouchTouchArray);

					// The back button counts as No only while mNo's X is 0 or more; the flag is
					// cleared below so it is not read again on a later frame.
					if (localplayer.playerinput.BackbuttonPressed && mNo != null)
					{
						if (mNo.GetPos ().X >= 0)
						{
							pressbutton = true;
						}
					}

					if (pressbutton)
					{
						localplayer.playerinput.BackbuttonPressed = false;
						Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroCancel);

						// The lerp starts from the current offset, so a No pressed while the box
						// is still sliding in sends it up from where it is.
						mLerpText.SetUpCustomLerp(new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y), new Vector2(posText.X, -Game1.ReferenceScreenRes.Y));

						mYes.LerpOffScreen ();
						mNo.LerpOffScreen ();

						mIsNo = true;

						// Brings the main buttons back in while the message box leaves.
						SetUpButtonsPositionAndLearper ();

						if (mIsRestart)
						{
							mIsRestart = false;
						}
						else if (mIsQuit)
						{
							mIsQuit = false;
						}

					}
				}
				if (mTutorialTimer > mTutorialLerpInDuration)
				{
					tutorialbox.UpdateTutorialBox (DeltaTime);
				}
				return;
			}

			// During the resume slide-out, the lerpers are updated here as well as at the top, so
			// they advance twice per frame; mScreenTimer feeds the unpause check in
			// DrawPauseScreen.
			if (mIsButtonLearping)
			{
				mScreenTimer += DeltaTime;
				mSoundFX.UpdateLearper (DeltaTime);
				mMusicFX.UpdateLearper (DeltaTime);
				if (!RestartButtonIsDisabled)
				{
					mRestartButton.UpdateLerper (DeltaTime);
				}
				mToggleFullscreenButton.UpdateLerper (DeltaTime);
				mQuitButton.UpdateLerper (DeltaTime);
				mResume.UpdateLerper (DeltaTime);

				if (GameSpeedModifier.useNewSpeedUpModifier) {
					speedUpButton.UpdateLerper (DeltaTime);
				}
			}

			// After No, the yes/no buttons and the box keep animating until the text lerp ends.
			// Resetting both timers then hides them in DrawPauseScreen and hands control back to
			// the main buttons on the next frame.
			if (mIsNo)
			{
				mYes.UpdateLerper (DeltaTime);
				mNo.UpdateLerper (DeltaTime);

				mLerpText.UpdateLerp (DeltaTime);
				tutorialbox.UpdateTutorialBox (DeltaTime);
				if (mLerpText.IsLerpComplete ())
				{
					mIsNo = false;
					mTutorialTimer = 0f;
					mYesNoTimer = 0f;
				}
			}
			else if (mIsYes)
			{
				// After Yes, only the closing animation runs; the fade started by the Yes press
				// carries the game to its next state.
				mYes.UpdateLerper (DeltaTime);
				mNo.UpdateLerper (DeltaTime);
				mLerpText.UpdateLerp (DeltaTime);
				tutorialbox.UpdateTutorialBox (DeltaTime);
			}
			else
			{
				// Main buttons are read only when no confirmation or answer animation is active. A
				// LEFT or RIGHT result means the step changed, and it is turned back into a 0 to 1
				// volume, so step 7 gives 0.7.
				TweakButton.BUTTON_TYPE sfxoption = mSoundFX.UpdateOption (DeltaTime, MultiTouchTouchArray);

				if (sfxoption == TweakButton.BUTTON_TYPE.LEFT || sfxoption == TweakButton.BUTTON_TYPE.RIGHT)
				{
					Game1.PlaySpecificSoundEffect (SoundEffectType.MoneySound);
					Game1.SFXVolume = mSoundFX.GetCurrentValue () * 0.1f;
				}

				TweakButton.BUTTON_TYPE musicoption = mMusicFX.UpdateOption (DeltaTime, MultiTouchTouchArray);
				if (musicoption == TweakButton.BUTTON_TYPE.LEFT || musicoption == TweakButton.BUTTON_TYPE.RIGHT)
				{
					MusicManager.SetVolumeForOptions (mMusicFX.GetCurrentValue () * 0.1f);
					Game1.MusicVolume = mMusicFX.GetCurrentValue () * 0.1f;
				}

				bool pressbutton = false;

				if (!RestartButtonIsDisabled)
				{
					pressbutton = mRestartButton.IsButtonClicked (DeltaTime, MultiTouchTapArray);

					if (pressbutton)
					{
						Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);

						mIsRestart = true;
						mTutorialTimer = 0f;
						mYesNoTimer = 0f;

						tutorialbox = new TutorialBox ();

						// With captured enemies, the message comes from the two-value randomizer;
						// otherwise the tower message or one of the five general messages is used.
						if (EnemiesCapturedThisRound > 0)
						{
							int value = mRandomizerTextMonster.GetValue ();
							if (value == 1)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitOne, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
							else if (value == 2)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitTwo, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
						}
						else if (Game1.RiskyTowerActive)
						{
							tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitTower, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
						}
						else
						{
							//tutorial
							int value = mRandomizerTextQuitRestart.GetValue ();

							if (value == 1)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitOne, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
							else if (value == 2)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitTwo, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
							else if (value == 3)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitThree, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
							else if (value == 4)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitFour, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
							else if (value == 5)
							{
								tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitFive, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
							}
						}

						// Every main button slides off, and the message box slides down from above
						// the screen to posText.
						mSoundFX.LerpOffScreen ();
						mMusicFX.LerpOffScreen ();
						mToggleFullscreenButton.LerpOffScreen ();
						mQuitButton.LerpOffScreen ();

						if (GameSpeedModifier.useNewSpeedUpModifier) {
							speedUpButton.LerpOffScreen ();
						}

						if (!RestartButtonIsDisabled)
						{
							mRestartButton.LerpOffScreen ();
						}
						mResume.LerpOffScreen ();

						mLerpText.SetUpCustomLerp(new Vector2(posText.X, -Game1.ReferenceScreenRes.Y), posText);

						// Yes and No go 100 units under the bottom of the message box. With
						// posText.Y at 60 and a box 200 high, currentY is 260 and both buttons sit
						// at Y 360, Yes sliding in from the left and No from the right.
						float currentY = posText.Y + tutorialbox.paragraph.ff_frame.WidthAndHeight.Y;


						mYes.SetPos (new Vector2(posYes.X, currentY+100));
						mNo.SetPos (new Vector2(posNo.X, currentY+100));
						mYes.SetupLerper (UIObject.LERP_TYPE.LEFT, lerp_speed);
						mNo.SetupLerper (UIObject.LERP_TYPE.RIGHT, lerp_speed);
					}
				}

				if (mToggleFullscreenButton.IsButtonClicked (DeltaTime, MultiTouchTapArray))
				{
					// Looks up the Unity object named XNAEntry on each press and toggles
					// fullscreen through its XNAEntry component.
					UnityEngine.GameObject.Find ("XNAEntry").GetComponent<XNAEntry> ().ToggleFullscreen ();
				}

				// Quit follows the same steps as Restart but picks only the tower message or a
				// general message, without checking captured enemies, and it also sets BeginLerp.
				pressbutton = mQuitButton.IsButtonClicked (DeltaTime, MultiTouchTapArray);
				if (pressbutton)
				{
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroCancel);
					BeginLerp = true;
					mIsQuit = true;
					mTutorialTimer = 0f;
					mYesNoTimer = 0f;

					tutorialbox = new TutorialBox ();

					if (Game1.RiskyTowerActive)
					{
						tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitTower, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					}
					else
					{
						//tutorial
						int value = mRandomizerTextQuitRestart.GetValue ();

						if (value == 1)
						{
							tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitOne, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
						}
						else if (value == 2)
						{
							tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitTwo, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
						}
						else if (value == 3)
						{
							tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitThree, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
						}
						else if (value == 4)
						{
							tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitFour, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
						}
						else if (value == 5)
						{
							tutorialbox.SetUpTutorial (AllGameText.PauseSCreen_QuitFive, GameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
						}
					}

					mSoundFX.LerpOffScreen ();
					mMusicFX.LerpOffScreen ();
					mToggleFullscreenButton.LerpOffScreen ();
					mQuitButton.LerpOffScreen ();

					if (GameSpeedModifier.useNewSpeedUpModifier) {
						speedUpButton.LerpOffScreen ();
					}

					if (!RestartButtonIsDisabled)
					{
						mRestartButton.LerpOffScreen ();
					}
					mResume.LerpOffScreen ();

					mLerpText.SetUpCustomLerp(new Vector2(posText.X, -Game1.ReferenceScreenRes.Y), posText);

					mYes.SetPos (posYes);
					mNo.SetPos (posNo);

					float currentY = posText.Y + tutorialbox.paragraph.ff_frame.WidthAndHeight.Y;


					mYes.SetPos (new Vector2(posYes.X, currentY+100));
					mNo.SetPos (new Vector2(posNo.X, currentY+100));
					mYes.SetupLerper (UIObject.LERP_TYPE.LEFT, lerp_speed);
					mNo.SetupLerper (UIObject.LERP_TYPE.RIGHT, lerp_speed);
				}

				// Resume also fires on the frame Escape is released, and on the back button while
				// mResume's X is 0 or more.
				pressbutton = mResume.IsButtonClicked (DeltaTime, MultiTouchTapArray) || UnityEngine.Input.GetKeyUp (UnityEngine.KeyCode.Escape);

				if (localplayer.playerinput.BackbuttonPressed && mResume != null)
				{
					if (mResume.GetPos ().X >= 0)
					{
						pressbutton = true;
					}
				}

				if (pressbutton)
				{
					localplayer.playerinput.BackbuttonPressed = false;
					BeginLerp = true;
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);
					mSoundFX.LerpOffScreen ();
					mMusicFX.LerpOffScreen ();
					mToggleFullscreenButton.LerpOffScreen ();
					mQuitButton.LerpOffScreen ();

					if (GameSpeedModifier.useNewSpeedUpModifier) {
						speedUpButton.LerpOffScreen ();
					}

					if (!RestartButtonIsDisabled)
					{
						mRestartButton.LerpOffScreen ();
					}
					mResume.LerpOffScreen ();

					// The game stays paused until DrawPauseScreen sees mScreenTimer pass
					// mScreenDuration.
					mIsButtonLearping = true;
					mScreenTimer = 0f;
				}
			}
		}

		/// <summary>
		/// Draws a half-dark backdrop, then the main buttons, then the confirmation parts. It is
		/// also where GamePaused is cleared after a resume, so it must be called while paused for
		/// the game to resume.
		/// </summary>
		public void DrawPauseScreen( ScreenFade screenFade, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
		{
			//blackout background
			ScreenFade.ForceDrawFade(pointspritebatchtoplayer,SpriteSheet, 0.5f);

			//Draw pause screen options
			mSoundFX.DrawTweakButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
			mMusicFX.DrawTweakButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
			if (!RestartButtonIsDisabled)
			{
				mRestartButton.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
			}
			mToggleFullscreenButton.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
			mQuitButton.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);

			if (GameSpeedModifier.useNewSpeedUpModifier) {
				speedUpButton.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
			}
			mResume.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);

			if (mIsButtonLearping)
			{
				// Unpausing only after the slide-out time lets the buttons finish leaving before
				// gameplay resumes.
				if (mScreenTimer > mScreenDuration)
				{
					mIsButtonLearping = false;
					Game1.GamePaused = false;
				}
			}
			if (mYesNoTimer > mYesNoLerpInDuration)
			{
				mYes.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
				mNo.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);

			}
			// tutorialbox exists only after a Quit or Restart press, and mTutorialTimer rises
			// above 0 only after one, so this check keeps a missing box from being drawn.
			if (mTutorialTimer > mTutorialLerpInDuration)
			{
				tutorialbox.DrawTutorialBox (GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2 (mLerpText.Offset.X, mLerpText.Offset.Y));
			}

			// While the text leaves after No, the yes/no buttons and the box are drawn here as
			// well.
			if (mIsNo)
			{
				mYes.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
				mNo.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont);
				tutorialbox.DrawTutorialBox (GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2 (mLerpText.Offset.X, mLerpText.Offset.Y));

			}
			// After Yes, the fade is drawn over the pause menu.
			if (mIsYes)
			{
				screenFade.DrawFade (pointspritebatchtoplayer, SpriteSheet);
			}
		}

		/// <summary>
		/// Lays the buttons out in 100-unit rows from Y 100 and gives each a slide direction.
		/// Restart and Quit shift down by AllGameText.ShiftDownForFullScreenButton. With the speed
		/// button, Restart and a shift S, fullscreen is at 500, Restart at 500+S and Quit at 600+S.
		/// </summary>
		void SetUpButtonsPositionAndLearper()
		{


			if (!RestartButtonIsDisabled)
			{
				mResume.SetPos (new Vector2 (512f, 100f));
				mSoundFX.SetPos (new Vector2 (512f, 200f));
				mMusicFX.SetPos (new Vector2 (512f, 300f));
			

				if (GameSpeedModifier.useNewSpeedUpModifier) {
					
					speedUpButton.SetPos (new Vector2 (512f, 400f));

					mToggleFullscreenButton.SetPos (new Vector2 (512f, 500f));				
					mToggleFullscreenButton.SetupLerper (UIObject.LERP_TYPE.LEFT, lerp_speed);
					mRestartButton.SetPos (new Vector2 (512f, 500+AllGameText.ShiftDownForFullScreenButton));
					mRestartButton.SetupLerper (UIObject.LERP_TYPE.RIGHT, lerp_speed);

					mQuitButton.SetPos (new Vector2 (512f, 600+AllGameText.ShiftDownForFullScreenButton));
				} else {
					
					mToggleFullscreenButton.SetPos (new Vector2 (512f, 400f));				
					mToggleFullscreenButton.SetupLerper (UIObject.LERP_TYPE.LEFT, lerp_speed);
					mRestartButton.SetPos (new Vector2 (512f, 400+AllGameText.ShiftDownForFullScreenButton));
					mRestartButton.SetupLerper (UIObject.LERP_TYPE.RIGHT, lerp_speed);

					mQuitButton.SetPos (new Vector2 (512f, 500+AllGameText.ShiftDownForFullScreenButton));
				}


			}
			else
			{
				// Without Restart, Quit takes the next row with no shift: 600 with the speed
				// button and 500 without it.
				if (GameSpeedModifier.useNewSpeedUpModifier) {

					mResume.SetPos (new Vector2 (512f, 100f));
					mSoundFX.SetPos (new Vector2 (512f, 200f));
					mMusicFX.SetPos (new Vector2 (512f, 300f));

					speedUpButton.SetPos (new Vector2 (512f, 400f));

					mToggleFullscreenButton.SetPos (new Vector2 (512f, 500f));				
					mToggleFullscreenButton.SetupLerper (UIObject.LERP_TYPE.LEFT, lerp_speed);
					mQuitButton.SetPos (new Vector2 (512f, 600f)); 
				} else {

					mResume.SetPos (new Vector2 (512f, 100f));
					mSoundFX.SetPos (new Vector2 (512f, 200f));
					mMusicFX.SetPos (new Vector2 (512f, 300f));	
					mToggleFullscreenButton.SetPos (new Vector2 (512f, 400f));				
					mToggleFullscreenButton.SetupLerper (UIObject.LERP_TYPE.LEFT, lerp_speed);
					mQuitButton.SetPos (new Vector2 (512f, 500f));
				}
			}

			// Resume slides from the top, SFX from the left, music from the right, and speed and
			// Quit from the bottom; fullscreen (left) and Restart (right) get their directions in
			// the branches above.
			mResume.SetupLerper(UIObject.LERP_TYPE.TOP, lerp_speed);

			mSoundFX.SetLerper(UIObject.LERP_TYPE.LEFT, lerp_speed);

			mMusicFX.SetLerper(UIObject.LERP_TYPE.RIGHT, lerp_speed);

			if (GameSpeedModifier.useNewSpeedUpModifier) {
				speedUpButton.SetupLerper(UIObject.LERP_TYPE.BOTTOM, lerp_speed);
			}

			mQuitButton.SetupLerper(UIObject.LERP_TYPE.BOTTOM, lerp_speed);		
		}

	}
}
