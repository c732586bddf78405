/*
 * Runs two menu screens of the game class: a monster page that switches between a MonsterPedia
 * page and a monster hunter screen, and an options screen with its buttons and sub-pages.
 * SHowingMonsterHunterScreen is shared by the monster update and draw, so both act on the same
 * screen each frame. On the options screen, SetUpOptions builds the buttons. UpdateOptionsScreen
 * then either handles the main buttons or hands the frame to the current sub-page through
 * mDelegateUpdateFunc, and DrawOptionsScreen draws that sub-page through mDelegateDrawFunc before
 * the buttons. A sub-page ends when its viewer's Update returns false, which rebuilds the buttons
 * and slides them back in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrilaTro;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;


namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Slide speed passed to every button lerper set up here, both on first entry and, through
        /// the LerpInButtons overloads, on return from a sub-page.
        /// </summary>
        const float mLerpSpeed = 1.7f;
        public Player         localplayer;
        public SpriteFont     GameFont;
        public Int32          SelectedLocalPlayerID             = 0;
        public Texture2D      HUDSheet;
        internal MenuStatusBar     menustatusbar;
        internal static ScreenHeadingController ScreenHeading;
        internal List<FramedButton> framedbuttons = new List<FramedButton>();
        public MenuState      menustate = MenuState.Task_Menu;
        private GameObject MiniDiceFrame;
        /// <summary>
        /// Grid sized by the start constants; the bonding draw loops run to MonsterGridX and
        /// MonsterGridY, so those must never exceed these dimensions or indexing throws.
        /// </summary>
        internal Monster[,]  Monsters = new Monster[MonsterGridXStart, MonsterGridYStart];
        private Int32 MonsterGridX = MonsterGridXStart;
        private Int32 MonsterGridY = MonsterGridYStart;

        /// <summary>
        /// Page index starts at zero.
        /// </summary>
        public Int32          CurrentMonsterPage = 1 - 1;
        private MonsterPedia monsterpedia;
        /// <summary>
        /// True while the hunter screen replaces the MonsterPedia page; UpdateMonstersForMenu and
        /// DrawMonstersformenu both branch on it.
        /// </summary>
        private bool SHowingMonsterHunterScreen;
        private MonsterHunterManager monsterhuntermanager;

        //Options Stuff
        private UIButton mAchievement;
        private TweakButton mSoundFX;
        private TweakButton mMusicFX;
        private UIButton mCloud;
        private UIButton mSupport;
        private UIButton mCredits;
        private UIButton mLeaderBoard;
        private UIButton mManual;
        //Options Text viewers
        private Cloud_Viewer Cloudviewer;
        private Credits_Viewer Creditsviewer;
        private Support_Viewer Supportviewer;
        private Manual_Viewer Manualviewer;
        /// <summary>
        /// When null, the main options page is live; when set, it is called instead of the main
        /// button handling each frame.
        /// </summary>
        CallbackFunc mDelegateUpdateFunc;
        /// <summary>
        /// Called before the buttons are drawn, so a sub-page sits underneath any buttons still
        /// sliding off screen.
        /// </summary>
        CallbackFunc mDelegateDrawFunc;

        /// <summary>
        /// Set true when leaving for the achievement, cloud, manual or credits page, and cleared by
        /// ResetButtons.
        /// </summary>
        internal static bool viewingSecondaryOptionsPage;

        internal static OverlayMode overlaymode = OverlayMode.Null;

        #region non-changing variables
        public float DeltaTime;
        public Texture2D SpriteSheet;
        public SpriteBatch pointspritebatch;
        public SpriteBatch pointspritebatchtoplayer;
        /// <summary>
        /// Volumes run from 0 to 1 in steps of 0.1; ResetButtons turns them back into 0 to 10 tweak
        /// values.
        /// </summary>
        public static float MusicVolume = 1;
        public static float SFXVolume = 1;
        public Vector2[] ReleaseTapArray = new Vector2[5];
        Vector2 DragVector;

        Vector2[] MultiTouchTapArray;
        /// <summary>
        /// Five touch slots; the tweak buttons read these positions, while the other options
        /// buttons read MultiTouchTapArray.
        /// </summary>
        internal static Vector2[] MultTouchTouchLocations = new Vector2[5];
        #endregion

        #region updatemonstersbelow
        /// <summary>
        /// Advances either the MonsterPedia page or the hunter screen by one frame. When the pedia
        /// update reports that the hunter should open, a fresh MonsterHunterManager is built from
        /// the selected monster and the random-hunt flag. When the hunter update reports exit, the
        /// pedia is set up again at its own page type and page, and the flag is cleared.
        /// </summary>
        public void UpdateMonstersForMenu(bool MonsterPedia, out bool TappedNullMonster, out Int32 LowestNullMonsterPressed, out bool TappedSomething, out Int32 MonsterIndexTapped, Vector2 InputOffset)
        {
            if(!SHowingMonsterHunterScreen)
            {
                Int32 LocalMonsterPageOutput;
                bool RollMonsterButtonPressed;
                bool ShouldShowMonsterHunter = monsterpedia.UpdateMOnsterPediaPage(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, this, out LocalMonsterPageOutput, out RollMonsterButtonPressed, GameFont, SelectedLocalPlayerID);
                if(ShouldShowMonsterHunter)
                {
                    SHowingMonsterHunterScreen = true;
                    monsterhuntermanager = new MonsterHunterManager();
                    monsterhuntermanager.SetUpNewMonsterHunterManager(GameFont, monsterpedia.SelectedMonsterID, SelectedLocalPlayerID, localplayer,  monsterpedia.RandomHuntButtonPressed);
                }
            }
            else
            {
                bool ExitHuntScreen = monsterhuntermanager.UpdateMonsterHunterManager(DeltaTime, MultiTouchTapArray, this);
                if(ExitHuntScreen)
                {
                    monsterpedia.SetUpMonsterPedia(localplayer, monsterpedia.monsterpediapageType, monsterpedia.CurrentMonsterPage, false);
                    SHowingMonsterHunterScreen = false;
                }
            }


            // Every out parameter ends as false or zero after the update, whatever was tapped.
            TappedNullMonster = false;
            TappedSomething = false;
            LowestNullMonsterPressed = 0;
            MonsterIndexTapped = 0;
        }
        #endregion




        #region monstersdraw
        /// <summary>
        /// Draws the menu monsters for the bonding screen: no MonsterPedia, null slots replaced
        /// with a bond button, bonded page, full alpha, and the small-monster skip left off.
        /// </summary>
        public void DrawBondingScreenMonstersformenu()
        {
            DrawMonstersformenu(false, true, true, 1.0f, false);
        }
        /// <summary>
        /// Draws each grid monster shifted by the scroll bar's offset, then draws the pedia or
        /// hunter screen on top through DrawMonstersformenu.
        /// </summary>
        public void DrawMonstersforBondingScreen(bool DrawMonsterPedia_notMonsterSwitch,  bool ReplaceNullMonstersWithBondButton, bool BondedMonsterPage,ScrollBar Thisscrollbar)
        {
            float LocalScrolledAlpha = 1;
            Vector2 MonsterTextOffsetForInputsAndDrawingOfScrolledObjects = Thisscrollbar.OffsetForInputsAndDrawingOfScrolledObjects;

            for (Int32 y = 0; y < MonsterGridY; y += 1)
            {
                for (Int32 x = 0; x < MonsterGridX; x += 1)
                {
                    // Alpha comes from each monster's own location, so monsters inside the scroll
                    // bar's fade-out area fade one by one while the others stay opaque.
                    LocalScrolledAlpha = Thisscrollbar.GetAlphaFromFadeOutArea(Monsters[x, y].vLocation);
                    Monsters[x, y].DrawMenuMonsters(pointspritebatch, SpriteSheet, pointspritebatch, GameFont, false, DrawMonsterPedia_notMonsterSwitch, false, MiniDiceFrame, ReplaceNullMonstersWithBondButton, HUDSheet,false, BondedMonsterPage,LocalScrolledAlpha, MonsterTextOffsetForInputsAndDrawingOfScrolledObjects);
                }
            }

            DrawMonstersformenu(DrawMonsterPedia_notMonsterSwitch, ReplaceNullMonstersWithBondButton, BondedMonsterPage, 1.0f, true);
        }

        /// <summary>
        /// Draws the hunter screen when SHowingMonsterHunterScreen is set, otherwise the
        /// MonsterPedia page at zero offset.
        /// </summary>
        public void DrawMonstersformenu(bool DrawMonsterPedia_notMonsterSwitch, bool ReplaceNullMonstersWithBondButton, bool BondedMonsterPage,float AlphaMultiplierForMonsterBonding = 1.0f, bool SkipSmallMonsterDrawOnBondScreen = false)
        {

            if(!SHowingMonsterHunterScreen)
            {
                monsterpedia.DrawMonsterPediaPage(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero, HUDSheet);
            }
            else
            {
                monsterhuntermanager.DrawMonsterHunterManager(pointspritebatch, SpriteSheet,GameFont,HUDSheet);
            }
        }
        #endregion
        #region holy fuck damn man
        /// <summary>
        /// Order matters: ResetButtons creates new buttons, and LerpInButtons then sets the slide
        /// on those instances. Lerping first would set it on buttons that are about to be replaced.
        /// </summary>
        private void SetUpOptions()
        {
            ResetButtons();
            LerpInButtons();
        }

        /// <summary>
        /// Needs SetUpOptions to have run so the buttons exist. Lerpers advance every frame, even
        /// while a sub-page owns the input, so buttons leaving the screen finish their slide.
        /// </summary>
        private void UpdateOptionsScreen()
        {
            UpdateButtonLerper();

            if(mDelegateUpdateFunc == null)
            {
                // The title shows the tweak value truncated to an int; for example, a value of 7
                // gives the SFX label followed by "7".
                mSoundFX.SetTitle(AllGameText.Paused_SFX + ((int)mSoundFX.GetCurrentValue()).ToString());
                mMusicFX.SetTitle(AllGameText.Paused_Music + ((int)mMusicFX.GetCurrentValue()).ToString());

                // Each button is checked in turn in the same frame; if two report a click, the
                // later one's delegates replace the earlier ones.
                if(mAchievement.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    viewingSecondaryOptionsPage = true;
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    LerpOutButtons(UIObject.LERP_TYPE.LEFT);
                    mDelegateUpdateFunc = new CallbackFunc(UpdateAchievementFunc);
                    mDelegateDrawFunc = new CallbackFunc(DrawAchievementFunc);
                    AchievementValidator.mInstance.SetupAchievementViewerPage(localplayer);
                }

                // The reminder flag opens the cloud page without a tap; it is cleared below so it
                // fires only once.
                if(mCloud.IsButtonClicked(DeltaTime, MultiTouchTapArray) || CloudSaveReminder.CloudSaveReminder.ForceShortCutToCloudSaveScreen)
                {
                    viewingSecondaryOptionsPage = true;
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    CloudSaveReminder.CloudSaveReminder.ForceShortCutToCloudSaveScreen = false;

                    // A player ID of "NULL" means no sign-in. The sign-in overlay starts, and
                    // mIsOptionMenu keeps SetupCloudFunc waiting until it is false.
                    if(SignInController.mInstance.GetPlayerID() == "NULL")
                    {
                        overlaymode = OverlayMode.SignInTypeSelectionSetUp;
                        SignInController.mInstance.mIsOptionMenu = true;
                        
                    }

                    LerpOutButtons(UIObject.LERP_TYPE.LEFT);
                    TransitionButtonsBakToOrigin(framedbuttons);
                    menustatusbar.LerpStatusBarOffScreen(false, false);
                    // Only the update delegate is set here; the draw delegate stays null until
                    // SetupCloudFunc knows the sign-in outcome.
                    mDelegateUpdateFunc = new CallbackFunc(SetupCloudFunc);
                }

                // Support only sets up its viewer; the delegates and the page flag are unchanged,
                // so the main options buttons stay active.
                if(mSupport.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    Supportviewer.Setup();
                }

                // This button toggles fullscreen through the XNAEntry component on the GameObject
                // named XNAEntry, so that object must be in the scene.
                if(mLeaderBoard.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                    //fullscreen
                    UnityEngine.GameObject.Find("XNAEntry").GetComponent<XNAEntry>().ToggleFullscreen();
                }

                if(mManual.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    viewingSecondaryOptionsPage = true;
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // Manual and credits slide the buttons out to the right, and their return
                    // lerps them back in from the right.
                    LerpOutButtons(UIObject.LERP_TYPE.RIGHT);
                    Manualviewer.Setup(localplayer.heroes[SelectedLocalPlayerID],GameFont);
                    TransitionButtonsBakToOrigin(framedbuttons);
                    menustatusbar.LerpStatusBarOffScreen(true, false);
                    mDelegateUpdateFunc = new CallbackFunc(UpdateManualFunc);
                    mDelegateDrawFunc = new CallbackFunc(DrawManualFunc);
                }

                if(mCredits.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    viewingSecondaryOptionsPage = true;
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    LerpOutButtons(UIObject.LERP_TYPE.RIGHT);
                    Creditsviewer.Setup();
                    mDelegateUpdateFunc = new CallbackFunc(UpdateCreditsFunc);
                    mDelegateDrawFunc = new CallbackFunc(DrawCreditsFunc);
                }
                {
                    // Only LEFT or RIGHT results change the volume, by 0.1 per step; for example,
                    // a value of 4 gives SFXVolume 0.4. The money sound plays on each change.
                    TweakButton.BUTTON_TYPE feff = mSoundFX.UpdateOption(DeltaTime, MultTouchTouchLocations);

                    if(feff == TweakButton.BUTTON_TYPE.LEFT || feff == TweakButton.BUTTON_TYPE.RIGHT)
                    {
                        PlaySpecificSoundEffect(SoundEffectType.MoneySound);
                        Game1.SFXVolume = mSoundFX.GetCurrentValue() * 0.1f;
                    }
                }

                {
                    TweakButton.BUTTON_TYPE feff2 = mMusicFX.UpdateOption(DeltaTime, MultTouchTouchLocations);

                    if(feff2 == TweakButton.BUTTON_TYPE.LEFT || feff2 == TweakButton.BUTTON_TYPE.RIGHT)
                    {
                        // Music volume goes to MusicManager at once, as well as to the static
                        // field that ResetButtons reads.
                        MusicManager.SetVolumeForOptions(mMusicFX.GetCurrentValue() * .1f);
                        Game1.MusicVolume = mMusicFX.GetCurrentValue() * .1f;
                    }
                }
            }
           

           else mDelegateUpdateFunc();
        }

        private void DrawOptionsScreen()
        {
            // The sub-page is drawn first, so every options button is drawn over it, even while
            // off screen.
            if(mDelegateDrawFunc != null)
            {
                mDelegateDrawFunc();
            }

            mAchievement.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mCloud.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mSupport.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mCredits.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mLeaderBoard.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mManual.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mSoundFX.DrawTweakButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mMusicFX.DrawTweakButton(pointspritebatchtoplayer, SpriteSheet, GameFont);

        }

        #region Reset Everything
        /// <summary>
        /// Builds new buttons on every call and drops the old lerp state, so one of the
        /// LerpInButtons overloads must follow it. The layout has two columns at x 312 and 712,
        /// with rows 100 apart starting at y 250; the tweak buttons are narrower, at 250.
        /// </summary>
        private void ResetButtons()
        {
            viewingSecondaryOptionsPage =  false;
            ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Options);
            mDelegateUpdateFunc = null;
            mDelegateDrawFunc = null;

            mAchievement = new UIButton(new Vector2(712, 250), new Vector2(300, 4));
            mAchievement.SetTitle(AllGameText.MenuOptions_Achievements);

            mCloud = new UIButton(new Vector2(712, 350), new Vector2(300, 4));
            mCloud.SetTitle(AllGameText.MenuOptions_CloudSave);

            mSupport = new UIButton(new Vector2(712, 450), new Vector2(300, 4));
            mSupport.SetTitle(AllGameText.MenuOptions_Support);

            mLeaderBoard = new UIButton(new Vector2(712, 550), new Vector2(300, 4));
            mLeaderBoard.SetTitle(AllGameText.MenuOptions_Leaderboard);

            mCredits = new UIButton(new Vector2(312, 450), new Vector2(300, 4));
            mCredits.SetTitle(AllGameText.MenuOptions_Credits);

            mManual = new UIButton(new Vector2(312, 550), new Vector2(300, 4));
            mManual.SetTitle(AllGameText.MenuOptions_Manual);

            mSoundFX = new TweakButton(new Vector2(312, 250), new Vector2(250, 4));
            mMusicFX = new TweakButton(new Vector2(312, 350), new Vector2(250, 4));

            // Converts the static volumes back to 0 to 10 by multiplying and truncating; for
            // example, a volume of 0.5 gives 5.
            mMusicFX.mCurrentValue = (int)(Game1.MusicVolume * 10);
            mSoundFX.mCurrentValue = (int)(Game1.SFXVolume * 10);
            mSoundFX.mStepValue = 1;
            mSoundFX.mMinLimit = 0;
            mSoundFX.mMaxLimit = 10;

            mMusicFX.mStepValue = 1;
            mMusicFX.mMinLimit = 0;
            mMusicFX.mMaxLimit = 10;
        }
        #endregion

        #region All SecondaryPages
        /// <summary>
        /// The achievement viewer's Update returns false when the page closes; the buttons are then
        /// rebuilt and lerp in from the left, the side they left by.
        /// </summary>
        private void UpdateAchievementFunc()
        {
            if(! AchievementValidator.mInstance.Update(DeltaTime, MultiTouchTapArray, GameFont, localplayer))
            {
                ResetButtons();
                LerpInButtons(UIObject.LERP_TYPE.LEFT);
            }
        }



        /// <summary>
        /// Runs each frame after the cloud button and returns while the sign-in controller still
        /// has mIsOptionMenu set. If the ID is still "NULL" after that, the mode buttons and status
        /// bar are restored and the options page is rebuilt. Otherwise, the cloud update and draw
        /// delegates replace this one and the viewer is set up.
        /// </summary>
        private void SetupCloudFunc()
        {
            if(SignInController.mInstance.mIsOptionMenu)
            {
                return; //wait for the thing to finish
            }

            if(SignInController.mInstance.GetPlayerID() == "NULL")
            {

                SetUpModeButtons();
                ToggleAllOffExceptThis(ButtonResult.Options);
                menustatusbar.LerpStatusBarOffScreen(false, false);
                ResetButtons();
                LerpInButtons();
            }
            else
            {
                mDelegateUpdateFunc = new CallbackFunc(UpdateCloudFunc);
                mDelegateDrawFunc = new CallbackFunc(DrawCloudFunc);
                menustatusbar.LerpStatusBarOffScreen(true, false);
                Cloudviewer.Setup(GameFont, localplayer.heroes[SelectedLocalPlayerID], localplayer, menustate, menustatusbar, localplayer);
            }
        }

        /// <summary>
        /// On close, this rebuilds the options buttons, restores the mode buttons with Options
        /// selected and brings the status bar back, undoing what opening the cloud page moved.
        /// </summary>
        private void UpdateCloudFunc()
        {
            if(!Cloudviewer.Update(DeltaTime, MultiTouchTapArray, GameFont, localplayer))
            {
                ResetButtons();
                LerpInButtons(UIObject.LERP_TYPE.LEFT);
                SetUpModeButtons();
                ToggleAllOffExceptThis(ButtonResult.Options);
                menustatusbar.LerpStatusBarOffScreen(false, false);
            }
        }



        /// <summary>
        /// Credits close without touching the mode buttons or status bar, since opening credits did
        /// not move them.
        /// </summary>
        private void UpdateCreditsFunc()
        {
            if(!Creditsviewer.Update(DeltaTime, MultiTouchTapArray, MultTouchTouchLocations, localplayer))
            {
                ResetButtons();
                LerpInButtons(UIObject.LERP_TYPE.RIGHT);
            }
        }

        /// <summary>
        /// Mirrors the cloud return, undoing the status-bar and framed-button changes made when the
        /// manual opened.
        /// </summary>
        private void UpdateManualFunc()
        {
            if(!Manualviewer.Update(DeltaTime, MultiTouchTapArray, MultTouchTouchLocations, ReleaseTapArray, DragVector, localplayer))
            {
                ResetButtons();
                LerpInButtons(UIObject.LERP_TYPE.RIGHT);
                SetUpModeButtons();
                ToggleAllOffExceptThis(ButtonResult.Options);
                menustatusbar.LerpStatusBarOffScreen(false, false);
            }
        }

        /// <summary>
        /// Waits, like SetupCloudFunc, for mIsOptionMenu to clear, then clears the leaderboard flag
        /// and both delegates, which returns control to the main options page.
        /// </summary>
        private void UpdateLeaderboardFunc()
        {
            if(SignInController.mInstance.mIsOptionMenu)
            {
                return; //wait for the sign in controller
            }

            SignInController.mInstance.mIsLeaderboardPage = false;
            mDelegateUpdateFunc = null;
            mDelegateDrawFunc = null;
        }


        #region private void DrawFunctions
        private void DrawAchievementFunc()
        {
            AchievementValidator.mInstance.Draw(pointspritebatch, pointspritebatchtoplayer, HUDSheet, SpriteSheet, GameFont);
        }

        private void DrawCloudFunc()
        {
            Cloudviewer.Draw(pointspritebatch, pointspritebatchtoplayer, SpriteSheet, HUDSheet, GameFont);
        }

        private void DrawCreditsFunc()
        {
            Creditsviewer.Draw(pointspritebatch, pointspritebatchtoplayer, SpriteSheet, HUDSheet, GameFont);
        }

        private void DrawManualFunc()
        {
            Manualviewer.Draw(pointspritebatch, pointspritebatchtoplayer, SpriteSheet, HUDSheet, GameFont);
        }

        private void DrawLeaderboardFunc()
        {
            Console.WriteLine("why is this commented out");
        }
        #endregion

        #endregion

        #region Lerping Button

        /// <summary>
        /// Advances every options button's slide by the frame time.
        /// </summary>
        private void UpdateButtonLerper()
        {
            mAchievement.UpdateLerper(DeltaTime);
            mSoundFX.UpdateLearper(DeltaTime);
            mMusicFX.UpdateLearper(DeltaTime);
            mSupport.UpdateLerper(DeltaTime);
            mCredits.UpdateLerper(DeltaTime);
            mCloud.UpdateLerper(DeltaTime);
            mLeaderBoard.UpdateLerper(DeltaTime);
            mManual.UpdateLerper(DeltaTime);
        }

        /// <summary>
        /// First entry: the right column (achievement, cloud, support, leaderboard) slides from the
        /// right and the left column from the left.
        /// </summary>
        private void LerpInButtons()
        {
            mAchievement.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mCloud.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mMusicFX.SetLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mSoundFX.SetLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mSupport.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mManual.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mCredits.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mLeaderBoard.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
        }

        /// <summary>
        /// Return path: every button slides in from the one given side.
        /// </summary>
        private void LerpInButtons(UIObject.LERP_TYPE _lerpType)
        {
            mAchievement.SetupLerper(_lerpType, mLerpSpeed);

            mCloud.SetupLerper(_lerpType,mLerpSpeed);

            mMusicFX.SetLerper(_lerpType, mLerpSpeed);
            mSoundFX.SetLerper(_lerpType, mLerpSpeed);

            mSupport.SetupLerper(_lerpType, mLerpSpeed);

            mCredits.SetupLerper(_lerpType, mLerpSpeed);

            mManual.SetupLerper(_lerpType, mLerpSpeed);

            mLeaderBoard.SetupLerper(_lerpType, mLerpSpeed);
        }

        /// <summary>
        /// Sends every options button off toward the same side.
        /// </summary>
        private void LerpOutButtons(UIObject.LERP_TYPE _lerpType)
        {
            mAchievement.LerpOffScreen(_lerpType);
            mSupport.LerpOffScreen(_lerpType);
            mMusicFX.LerpOffScreen(_lerpType);
            mSoundFX.LerpOffScreen(_lerpType);
            mCredits.LerpOffScreen(_lerpType);
            mCloud.LerpOffScreen(_lerpType);
            mManual.LerpOffScreen(_lerpType);
            mLeaderBoard.LerpOffScreen(_lerpType);
        }
        #endregion
        #endregion

    }
}
