/*
 * Runs a cloud-save menu screen. Setup builds its buttons, logo, account label, speech box and
 * portraits with slide-in lerps; after that, Update runs each frame and reports whether the screen
 * stays, and Draw renders the same state. From the main buttons the player can change account,
 * download or upload, and each choice first opens a Yes/No pair whose answer YesNoUpdate acts on.
 * Transfer results are polled from CloudSave flags on later frames, and an accepted download is
 * handed to Cloud_Download_Screen until it reports complete. On web builds with no sign-in, a
 * separate sign-in message takes over both Update and Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Setup must run before Update or Draw, because it creates the buttons, boxes and portrait
    /// manager that both of them use without null checks.
    /// </summary>
    class Cloud_Viewer
    {
        /// <summary>
        /// Lerp speed given to every button on this screen, both when the buttons first slide in
        /// and when CloudLerpOutYesNo rebuilds their lerpers after a prompt.
        /// </summary>
        private const float mLerpSpeed = 1.7f;

        /// <summary>
        /// Created only in Setup, on a web build where the sign-in controller reports no sign-in.
        /// The flag below then routes all of Update and Draw to this message.
        /// </summary>
        private PrilaTro.WebBuild.WebSignInMessageForSignInController WebSignInMessage;
        private bool ViewingWebSignInReimnerMessage;

        /// <summary>
        /// mYes and mNo stay null until CloudLerpInYesNo first builds them, which is why Update and
        /// Draw check them. Each new confirmation builds a fresh pair.
        /// </summary>
        UIButton mYes, mNo;
        UIButton mUploadToCloud, mDownloadFromCloud, mChangeAccount, mBack;
        /// <summary>
        /// Three logo source rectangles taken from GameCentreIcon. Setup is the only place that
        /// uses index 2, for the "Sollenex" sign-in type, while indices 0 and 1 are swapped in
        /// whenever the account changes.
        /// </summary>
        Rectangle[] mRect;


        /// <summary>
        /// Account label in the top-left. It is rebuilt with new text each time the sign-in type
        /// changes, so it follows the current account.
        /// </summary>
        TutorialBox accbox;
        MonsterHunter_CharacterPortraitManager mCharacterPortraitManager;
        TutorialBox mTutbox;
        /// <summary>
        /// Its lerp offset, not lerp_text, is what positions mTutbox in Draw.
        /// </summary>
        ShopLerper mLerpText;
        Hero mGame1Hero;
        Player mGame1LocalPlayer;
        MenuState mGame1MenuState;
        /// <summary>
        /// While true, Update passes input only to YesNoUpdate and returns true before any transfer
        /// result is polled.
        /// </summary>
        bool mIsYesOrNo;
        /// <summary>
        /// Records which action the open Yes/No confirms: 0 is change account, 1 is download, 2 is
        /// upload. It is set when a main button is clicked and read by YesNoUpdate when Yes is
        /// pressed.
        /// </summary>
        int mIsUploadDownloadChange;

        /// <summary>
        /// True from an accepted download until Cloud_Download_Screen reports complete. While it is
        /// set, Update only relays frames to that screen.
        /// </summary>
        bool mCloudAfterDownloadScreen;

        /// <summary>
        /// Set when the player leaves. Update then returns false on the first frame it finds mBack
        /// outside the reference width.
        /// </summary>
        bool mIsLerping;
        /// <summary>
        /// True once an account change is confirmed. While it is true, Update skips the main
        /// buttons and Back; a download success or failure clears it.
        /// </summary>
        bool mIsChangeAccount;
        /// <summary>
        /// Seconds added up while mNextAccountType is "GameCentre", compared against 7 in Update.
        /// Setup resets it to zero.
        /// </summary>
        float mGameTimer;
        bool mShouldTakeChangeAccID;
        /// <summary>
        /// Compared against "GameCentre" and "Sollenex" in Update. Every branch there that starts a
        /// download sets it back to string.Empty, so the download starts only once.
        /// </summary>
        string mNextAccountType;
        bool fadeUp;
        /// <summary>
        /// Countdown kept between calls of alphaCrossFadeWithHold. It sets how long the logo holds
        /// at full or zero alpha before the next fade starts.
        /// </summary>
        float holdCounter;

        bool hasUploadedAtLeastOnce;
        bool IconFadeToggle = true;

        /// <summary>
        /// Offset lerps for the account label, the text start point and the logo. Setup slides each
        /// one in from off screen, and the Back path reverses the logo and label lerps.
        /// </summary>
        Lerp_OffsetManager lerp_acc = new Lerp_OffsetManager();
        Lerp_OffsetManager lerp_text = new Lerp_OffsetManager();
        Lerp_OffsetManager lerp_logo = new Lerp_OffsetManager();
        /// <summary>
        /// Resting position of the account label and the target of lerp_acc. It is passed with
        /// length and scale to every SetUpTutorial call for accbox.
        /// </summary>
        Vector2 posAcc = new Vector2(20, 25);
        string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float scale = 3f;

        /// <summary>
        /// Resting position of the speech box. Opening a prompt moves it to (220, 200) and closing
        /// one restores (350, 200). Since Vector2 is a struct, a change reaches the box only
        /// through a later SetUpTutorial call.
        /// </summary>
        Vector2 mTutPos = new Vector2(350, 200);
        string mTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float mTutScale = 3f;

        /// <summary>
        /// mLogo shows the current account's icon. mLogoForCrossFade sits at the same place and
        /// scale, starts fully transparent, and is drawn after mLogo.
        /// </summary>
        GameObject mLogo = new GameObject();
        GameObject mLogoForCrossFade = new GameObject();

        public Cloud_Viewer()
        {
            // Only fills the icon table; every other object is created in Setup.
            mRect = new Rectangle[3];
            mRect[0] = GameCentreIcon.GameCentarIconNew;
            mRect[1] = GameCentreIcon.GameCenterIconClassic;
            mRect[2] = GameCentreIcon.KongRectangle;
        }
        public void ResetCloudButtons()
        {
            // Called when Cloud_Download_Screen finishes with a cloud file. It clears CloudSave,
            // slides the text off, returns the three main buttons to blue, and points both game
            // states at MenuSetUp with menu state PlayerQuitGame, flagging CameFromCloud.
            CloudSave.Reset();
            mLerpText.LerpOffscreen();
            mUploadToCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            mDownloadFromCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            mBack.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            Game1.gamestate = GameState.MenuSetUp;
            Game1.nextgamestate = GameState.MenuSetUp;
            Game1.NextMenuState = MenuState.PlayerQuitGame;
            mGame1MenuState = MenuState.PlayerQuitGame;
            Game1.CameFromCloud = true;

            // With auto-save on, the scores are written at once, with slot argument 0, as in every
            // SaveScores call here.
            if (Game1.g_autoSave)
            {
                SaveLoad.SaveScores(mGame1LocalPlayer, 0);
            }
        }
        public void Setup(SpriteFont GameFont, Hero _hero, Player _localplayer, MenuState _menuState, MenuStatusBar _menuStatusBar, Player localplayer)
        {
            // Call on each entry to the screen. On a web build the sign-in message replaces the
            // screen whenever the controller is not signed in.
            if (Game1.Platform_WebPlayer)
            {
                if (SignInController.mInstance.mIsSignInToSollenex == true)
                {
                    ViewingWebSignInReimnerMessage = false;
                }
                else
                {
                    WebSignInMessage = new PrilaTro.WebBuild.WebSignInMessageForSignInController(GameFont, localplayer);
                    ViewingWebSignInReimnerMessage = true;
                }
            }

            // Stores the current uncut dice count in the metrics object before any cloud action on
            // this screen can run.
            Metrics.coudsave_exploit.UncutDiceBeforeCloudSave = Player.UncutDiceCount;

            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.CloudSave);
            mGameTimer = 0.0f;
            mGame1Hero = _hero;
            mGame1LocalPlayer = _localplayer;
            mGame1MenuState = _menuState;
            // Both logos share position (520, 64), scale 2 and a centred origin. Only their alpha
            // differs, 1 against 0.
            mLogo.DrawRect = mRect[0];
            mLogo.SetDrawOriginToCentre();
            mLogo.scale = 2.0f;
            mLogo.fAlpha = 1.0f;
            mLogo.vLocation = new Vector2(520.0f, 64.0f);

            mLogoForCrossFade.DrawRect = mRect[0];
            mLogoForCrossFade.SetDrawOriginToCentre();
            mLogoForCrossFade.scale = 2.0f;
            mLogoForCrossFade.fAlpha = 0.0f;
            mLogoForCrossFade.vLocation = new Vector2(520.0f, 64.0f);

            // Each lerp runs from an off-screen start to its resting place: the logo from one
            // screen height above, the label from one screen width to the left, and the text start
            // from two widths to the right, all at speed 2.
            lerp_logo.SetUpCustomLerp(new Vector2(mLogo.vLocation.X, -Game1.ReferenceScreenRes.Y), mLogo.vLocation);
            lerp_logo.SetLerpSpeed(2.0f);
            lerp_acc.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, posAcc.Y), posAcc);
            lerp_acc.SetLerpSpeed(2.0f);// setlerpspeed overwrites parmemter in constructor;
            lerp_text.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X * 2.0f, mTutPos.Y), mTutPos);
            lerp_text.SetLerpSpeed(2.0f);

            
            accbox = new TutorialBox();
            // The label text is the account prefix followed by the raw sign-in type string.
            // "GameCentre" is the exception and has its own text.
            string type = SignInController.mInstance.GetSignInType();
            if (type == "GameCentre")
            {
                accbox.SetUpTutorial(AllGameText.CloudViewer_AccountGameCenter, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
            }
            else
            {
                accbox.SetUpTutorial(AllGameText.CloudViewer_Account + type, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
            }

            // Cleared so that a pair left from a previous visit is neither updated nor drawn until
            // the next confirmation builds a new one.
            mYes = null;//temp
            mNo = null;//temp

            mChangeAccount = new UIButton(new Vector2(175.0f, 400.0f), new Vector2(300.0f, 4.0f));
            mChangeAccount.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mChangeAccount.SetTitle(AllGameText.CloudViewer_ChangeAccount);
            // For "Sollenex" only mLogo changes, to mRect[2]. Any other type puts mRect[0] on
            // mLogo and mRect[1] on the fade logo.
            if (SignInController.mInstance.GetSignInType() == "Sollenex")
            {
                mLogo.DrawRect = mRect[2];
            }
            else
            {
                mLogo.DrawRect = mRect[0];
                mLogoForCrossFade.DrawRect = mRect[1];
            }

            mDownloadFromCloud = new UIButton(new Vector2(175.0f, 475.0f), new Vector2(300.0f, 4.0f));
            mDownloadFromCloud.SetTitle(AllGameText.CloudViewer_Download);
            mDownloadFromCloud.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);

            // Download is tinted grey when the player id is the literal "NULL" or empty, and
            // Upload below gets the same check. The colour is set once here for the visit.
            if (SignInController.mInstance.GetPlayerID() == "NULL" || SignInController.mInstance.GetPlayerID() == string.Empty)
            {
                mDownloadFromCloud.SetButtonColor(UIObject.BUTTON_COLOR.GREY);
            }
            else
            {
                mDownloadFromCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            }
            mUploadToCloud = new UIButton(new Vector2(175.0f, 550.0f), new Vector2(300.0f, 4.0f));
            mUploadToCloud.SetTitle(AllGameText.CloudViewer_Upload);
            mUploadToCloud.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);

            if (SignInController.mInstance.GetPlayerID() == "NULL"  || SignInController.mInstance.GetPlayerID() == string.Empty)
            {
                mUploadToCloud.SetButtonColor(UIObject.BUTTON_COLOR.GREY);
            }
            else
            {
                mUploadToCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            }

            // Back is half as wide as the other buttons and sits further left, at y 625 below
            // Upload.
            mBack = new UIButton(new Vector2(100.0f, 625.0f), new Vector2(150.0f, 4.0f));
            mBack.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mBack.SetTitle(AllGameText.Button_Back);


            mTutbox = new TutorialBox();
            // The opening speech uses CloudDialog. Each later result replaces the text by calling
            // SetUpTutorial again with the same position, length and scale.
            mTutbox.SetUpTutorial(AllGameText.CloudDialog, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
            mTutbox.paragraph.ff_frame.SetForSpeech();

            mLerpText = new ShopLerper();
            mLerpText.SetUp();

            // Portraits slide in from 200 beyond the right edge to rest at y 680.
            // CloudLerpOutYesNo rebuilds this manager with the same pattern but y 640.
            mCharacterPortraitManager = new MonsterHunter_CharacterPortraitManager();
            mCharacterPortraitManager.SetUpMonsterHunterPortraits(mGame1Hero,false,620.0f);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(Game1.ReferenceScreenRes.X+200.0f, 620.0f),new Vector2(500.0f, 680.0f),new Vector2(Game1.ReferenceScreenRes.X + 200.0f, 620.0f), new Vector2(800.0f, 680.0f));
            mCharacterPortraitManager.SetUpErrorPortraits();


            // Flow flags are reset last, so a new visit starts at the main buttons with no open
            // prompt, no download screen and no account change in progress.
            mIsYesOrNo = false;
            mIsUploadDownloadChange = 0;
            mIsLerping = false;
            mCloudAfterDownloadScreen = false;
            mIsChangeAccount = false;

            // Clears the controller's window-closed flag and the account-ID flag so neither
            // carries over from an earlier visit.
            SignInController.mInstance.mKongCloseWindow = false;
            mShouldTakeChangeAccID = false;
        }
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, SpriteFont GameFont, Player localplayer)
        {
            // While the web sign-in message is up, it takes all input and drawing. Update returns
            // true to keep this screen and false to leave it. The message returns true once it
            // closes (back pressed or sign-in finished), so closing it also leaves this screen.
            if(ViewingWebSignInReimnerMessage == true)
            {
                bool messageClosed = WebSignInMessage.UpdateWebSignInMessage(_deltaTime, _multiTouchTapArray, localplayer);
                return !messageClosed;
            }

            // Every lerp and box advances before any input is read, including while the Yes/No
            // pair is open, so the slides keep moving during a confirmation.
            mLerpText.Update(_deltaTime);
            mCharacterPortraitManager.UpdateMonsterHunterPortraits(_deltaTime);

            mUploadToCloud.UpdateLerper(_deltaTime);
            mDownloadFromCloud.UpdateLerper(_deltaTime);
            mChangeAccount.UpdateLerper(_deltaTime);

            lerp_logo.UpdateLerp(_deltaTime);
            lerp_acc.UpdateLerp(_deltaTime);
            lerp_text.UpdateLerp(_deltaTime);

            accbox.UpdateTutorialBox(_deltaTime);

            // tap to skip after set time;
            mTutbox.CheckForTapToSkipText(_multiTouchTapArray, false,localplayer);
            mTutbox.UpdateTutorialBox(_deltaTime);
            // Null until the first prompt is opened, so both are checked before updating.
            if (mYes != null)
            {
                mYes.UpdateLerper(_deltaTime);
            }
            if (mNo != null)
            {
                mNo.UpdateLerper(_deltaTime);
            }
            mBack.UpdateLerper(_deltaTime);


            // With a prompt open, only YesNoUpdate sees input. Result polling and the main buttons
            // wait until the prompt closes.
            if (mIsYesOrNo)
            {
                YesNoUpdate(_deltaTime, _multiTouchTapArray, GameFont);

                return true;
            }
            else
            {
                if (mIsLerping)
                {
                    // The leaving slide counts as done once mBack has passed either edge of the
                    // reference width. mIsLerping is cleared at that point.
                    if (mBack.GetPos().X < 0.0f || mBack.GetPos().X > Game1.ReferenceScreenRes.X)
                    {
                        mIsLerping = false;

                        return false;
                    }
                }

                // After a download is accepted, this screen only relays frames to
                // Cloud_Download_Screen. If it completes with a cloud file, ResetCloudButtons
                // sends the game to menu setup and true is returned; any other completion clears
                // the flag and leaves the screen.
                if (mCloudAfterDownloadScreen)
                {
                    if (Cloud_Download_Screen.mInstance.IsComplete() == true)
                    {
                        if (Cloud_Download_Screen.mInstance.mIsCloudFile == true)
                        {
                            ResetCloudButtons();
                            return true;
                        }
                        else
                        {
                            mCloudAfterDownloadScreen = false;
                            return false;
                        }
                    }
                    else
                    {
                        Cloud_Download_Screen.mInstance.Update(_deltaTime, _multiTouchTapArray);
                        return true;
                    }

                }


                // One CloudSave outcome is handled per frame, checked in this order: upload
                // success, download success, upload failure, download failure. Each branch
                // rewrites the speech box and ends with CloudSave.Reset.
                if (CloudSave.IsUploadingSuccessful == true)//upload successfull
                {
                    if (mTutbox != null)
                    {
                        mTutbox.SetUpTutorial(AllGameText.CloudUploadSuccessful, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                    }
                    CloudLerpOutYesNo();
                    CloudSave.Reset();

                }
                else if (CloudSave.IsDownloadingSuccessful == true)
                {
                    // A save marked newer than the running game version does not reach
                    // Cloud_Download_Screen. The outdated text is shown and the main buttons slide
                    // back.
                    if (CloudSave.IsSavedFileVersionNewerThanGameVersion() == true)
                    {
                        if (mTutbox != null)
                        {
                            mTutbox.SetUpTutorial(AllGameText.CloudFileOutdated, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                            mTutbox.paragraph.ff_frame.SetForSpeech();
                        }
                        CloudLerpOutYesNo();
                    }
                    else
                    {
                        // mLerpText slides off to clear the screen for Cloud_Download_Screen. The
                        // branch above takes over from the next frame.
                        mCloudAfterDownloadScreen = true;
                        mLerpText.LerpOffscreen();

                        Cloud_Download_Screen.mInstance.Setup(mGame1LocalPlayer, GameFont);
                    }
                    // Cleared on both paths of a successful download, which ends any account
                    // change that was waiting on it.
                    mIsChangeAccount = false;
                    CloudSave.Reset();
                }
                else if (CloudSave.HasUploadingFailed == true)
                {
                    // A failed upload also clears the switched-account mark set when Change
                    // account was clicked.
                    SignInController.mInstance.IsSwitchedAccount = false;
                    if (mTutbox != null)
                    {
                        
                        mTutbox.SetUpTutorial(AllGameText.CloudUploadFailed, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                        mTutbox.paragraph.ff_frame.SetForSpeech();
                    }
                    
                    CloudLerpOutYesNo();
                    CloudSave.Reset();
                }
                else if (CloudSave.HasDownloadingFailed == true)
                {
                    SignInController.mInstance.IsSwitchedAccount = false;
                    // A failed download during an account change switches the sign-in back:
                    // "GameCentre" goes to "Sollenex" and "Sollenex" to "GameCentre", with the
                    // label and logo updated to match. Any other type is left alone.
                    if (mIsChangeAccount == true)
                    {
                        if (SignInController.mInstance.GetSignInType() == "GameCentre")
                        {
                            SignInController.mInstance.SwitchToSollenex();
                            mLogo.DrawRect = mRect[0];
                            accbox.SetUpTutorial(AllGameText.CloudViewer_AccountSollenex, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                        }
                        else
                        {
                            if (SignInController.mInstance.GetSignInType() == "Sollenex")
                            {
                                SignInController.mInstance.SwitchToGameCenter();
                                mLogo.DrawRect = mRect[1];
                                accbox.SetUpTutorial(AllGameText.CloudViewer_AccountGameCenter, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                            }
                        }
                    }

                    // The failure text replaces whatever prompt or waiting text was in the speech
                    // box, and CloudLerpOutYesNo brings the main buttons back.
                    if(mTutbox != null)
                    {
                        mTutbox.SetUpTutorial(AllGameText.CloudDownloadFailed, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                        mTutbox.paragraph.ff_frame.SetForSpeech();
                    }
                    mIsChangeAccount = false;
                    CloudLerpOutYesNo();

                    CloudSave.Reset();
                }

                // While an account change is in progress, the main buttons and Back are not read,
                // and this block always returns true.
                if (mIsChangeAccount == true)
                {
                    // Waiting on "GameCentre": mGameTimer adds up frame time, and once it reaches
                    // 7 seconds the first copy of the start sequence runs. Below that the second
                    // copy runs, with the same steps.
                    if (mNextAccountType == "GameCentre")//waiting to login a game centre account
                    {
                        mGameTimer += _deltaTime;
                        bool needOutOfLoop = true;
                        if (mGameTimer >= 7)//7 seconds timeout
                        {
                            if (needOutOfLoop)
                            {
                                mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                                mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

                                mLerpText.LerpOffscreen();


                                // On every path here that starts a download, the date arrays are
                                // copied first, then the scores are optionally saved, then
                                // Download is called.
                                Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);

                                if (Game1.g_autoSave)
                                {
                                    SaveLoad.SaveScores(mGame1LocalPlayer, 0);
                                }

                                // The sign-in switches before Download is called, and the label
                                // and logo are then set to the new account's text and mRect[1].
                                SignInController.mInstance.SwitchToGameCenter();
                                CloudSave.Download(mGame1LocalPlayer);// commence downloading cloud save, reset string of if succes, restart from this stringto listen to it
                                mNextAccountType = string.Empty;
                                accbox.SetUpTutorial(AllGameText.CloudViewer_AccountGameCenter, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
                                mLogo.DrawRect = mRect[1];

                            }
                            else//account fail stuff
                            {
                                mTutbox.SetUpTutorial(AllGameText.GameCentreLoginFailedDroid, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                                mTutbox.paragraph.ff_frame.SetForSpeech();
                                CloudLerpOutYesNo();
                                mIsChangeAccount = false;
                            }
                        }
                        else
                        {
                            if (needOutOfLoop)
                            {

                                mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                                mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

                                mLerpText.LerpOffscreen();


                                Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);

                                if (Game1.g_autoSave)
                                {
                                    SaveLoad.SaveScores(mGame1LocalPlayer, 0);
                                }

                                SignInController.mInstance.SwitchToGameCenter();
                                CloudSave.Download(mGame1LocalPlayer);// commence downloading cloud save, reset string of if succes, restart from this stringto listen to it

                                mNextAccountType = string.Empty;
                                accbox.SetUpTutorial(AllGameText.CloudViewer_AccountGameCenter, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
                                mLogo.DrawRect = mRect[1];

                            }
                        }

                    }
                    else if (mNextAccountType == "Sollenex")
                    {
                        // Switching to "Sollenex" starts its download at once, puts the opening
                        // CloudDialog text back in the speech box, and shows mRect[0] as the logo.
                        bool didWeDownloadViaUrl = true;
                        if (didWeDownloadViaUrl == true)// persist any we download in url
                        {
                            mNextAccountType = string.Empty;
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

                            mLerpText.LerpOffscreen();


                            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);

                            if (Game1.g_autoSave)
                            {
                                SaveLoad.SaveScores(mGame1LocalPlayer, 0);
                            }

                            SignInController.mInstance.SwitchToSollenex();
                            CloudSave.Download(mGame1LocalPlayer);// commence downloading cloud save, reset string of if succes, restart from this stringto listen to it

                            mTutbox.SetUpTutorial(AllGameText.CloudDialog, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                            mTutbox.paragraph.ff_frame.SetForSpeech();
                            accbox.SetUpTutorial(AllGameText.CloudViewer_AccountSollenex, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
                            mLogo.DrawRect = mRect[0];
                        }
                        else
                        {
                            if (SignInController.mInstance.mKongCloseWindow == true)//did user close prilatro?
                            {
                                bool needOutOfLoop = true;
                                if (needOutOfLoop == false)
                                {
                                    mIsChangeAccount = false;
                                    CloudLerpOutYesNo();
                                    mTutbox.SetUpTutorial(AllGameText.CloudDialog, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                                    mTutbox.paragraph.ff_frame.SetForSpeech();
                                }
                                SignInController.mInstance.mKongCloseWindow = false;
                            }
                        }




                    }
                    return true;
                }
                else
                {
                    // On web builds a click on Change account does nothing, and Draw does not show
                    // the button there.
                    if (mChangeAccount.IsButtonClicked(_deltaTime, _multiTouchTapArray) == true)
                    {
                        
                        if (Game1.Platform_WebPlayer == true)
                        {
                            //WEB REMOVE NOTE - removed sign in buttons - removed sign in and stopped this code with bool for web build
                        }
                        else
                        {
                            
                            // Marks the account as being switched. A failed transfer clears the
                            // mark, and so does confirming a download or upload.
                            SignInController.mInstance.IsSwitchedAccount = true;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            mIsYesOrNo = true;//use this var to jump back to gfx stuff at top of if
                            mIsUploadDownloadChange = 0;
                            CloudLerpInYesNo();
                            mTutPos = new Vector2(220.0f, 200.0f);
                            SignInController.mInstance.mKongCloseWindow = false;

                            if (mTutbox != null)
                            {
                                // The prompt offers the other account: from "Sollenex" it asks
                                // about "GameCentre", and from any other type it shows the
                                // CloudYesNo_ChangeToKong text.
                                if (SignInController.mInstance.GetSignInType() == "Sollenex")
                                {
                                    mTutbox.SetUpTutorial(AllGameText.CloudYesNo_ChangeToGameCentre, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                                }
                                else
                                {
                                    mTutbox.SetUpTutorial(AllGameText.CloudYesNo_ChangeToKong, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Download and Upload are read only while no transfer is running. Because
                        // of the else chain, Upload is checked only when Download was not clicked
                        // that frame.
                        if (CloudSave.IsDownloading == false && CloudSave.IsUploading == false)
                        {
                            if (mDownloadFromCloud.IsButtonClicked(_deltaTime, _multiTouchTapArray) == true && SignInController.mInstance.localplayer != null)
                            {
                                // Coming from the hint page, a Download click does nothing; Draw
                                // also hides that button there.
                                if (!PrilaTro.CloudSaveReminder.CloudSaveReminderScreen.isFromHintPage())
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                    mIsYesOrNo = true;//use this var to jump back to gfx stuff at top of if
                                    // Code 1 tells YesNoUpdate that Yes means download. Upload
                                    // below uses code 2.
                                    mIsUploadDownloadChange = 1;
                                    CloudLerpInYesNo();
                                    mTutPos = new Vector2(220.0f, 200.0f);
                                    mTutbox.SetUpTutorial(AllGameText.CloudViewer_SureDownload, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                                }
                            }
                            else
                            {
                                if (CloudSave.IsUploading == false && CloudSave.IsDownloading == false)
                                {
                                    if (mUploadToCloud.IsButtonClicked(_deltaTime, _multiTouchTapArray) == true)
                                    {
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                        mIsYesOrNo = true;//use this var to jump back to gfx stuff at top of if
                                        mIsUploadDownloadChange = 2;
                                        CloudLerpInYesNo();
                                        mTutPos = new Vector2(220.0f, 200.0f);
                                        mTutbox.SetUpTutorial(AllGameText.CloudViewer_SureUpload, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                                    }
                                }
                            }
                        }
                    }

                    // Back triggers either on a click of mBack or on the hardware back flag, but
                    // the flag counts only while mBack sits at x >= 0.
                    bool goingBack = false;
                    goingBack = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);
                    if (mGame1LocalPlayer.playerinput.BackbuttonPressed == true && mBack != null)
                    {
                        if (mBack.GetPos().X >= 0.0f)
                        {

                            goingBack = true;
                        }
                    }
                    if (goingBack == true)
                    {
                        // The back flag is cleared so the same press is not seen again on the next
                        // frame.
                        mGame1LocalPlayer.playerinput.BackbuttonPressed = false;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        mIsLerping = true;
                        mBack.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                        mTutbox.DeactivateBox();
                        mUploadToCloud.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                        mDownloadFromCloud.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                        mChangeAccount.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

                        mLerpText.LerpOffscreen();

                        // The logo and label lerps are rebuilt in reverse: from their resting
                        // places to one height above and one width to the left.
                        lerp_logo.SetUpCustomLerp(mLogo.vLocation, new Vector2(mLogo.vLocation.X, -Game1.ReferenceScreenRes.Y));
                        lerp_logo.SetLerpSpeed(2.0f);
                        lerp_acc.SetUpCustomLerp(posAcc, new Vector2(-Game1.ReferenceScreenRes.X, posAcc.Y));
                        lerp_acc.SetLerpSpeed(2.0f);

                        mCharacterPortraitManager.LerpBackToPedia();

                        // Clears the hint-page flag, so the next visit reads and draws the
                        // Download button again.
                        PrilaTro.CloudSaveReminder.CloudSaveReminderScreen.setFromHintPage(false);
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Draws whichever mode Update is in: the web sign-in message alone, or the screen. Buttons
        /// go to the top-layer batch; the logo, label, speech box and portraits go to the base
        /// batch.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchTopLayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
            if(ViewingWebSignInReimnerMessage == true)
            {
                WebSignInMessage.DrawWebSignInMessage(_pointSpriteBatchTopLayer, _gameFont, _HUDSheet, _spriteSheet);
            }
            else
            {

                if (mYes != null)
                {
                    mYes.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
                }

                if (mNo != null)
                {
                    mNo.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
                }

                // The download screen is drawn alongside the usual screen elements while its flag
                // is set.
                if (mCloudAfterDownloadScreen)
                {
                    Cloud_Download_Screen.mInstance.Draw(_pointSpriteBatch, _pointSpriteBatchTopLayer, _spriteSheet, _HUDSheet, _gameFont);
                }

                // Both logos are drawn at lerp_logo's offset so they slide together. The fade copy
                // stays invisible unless its alpha is raised, for example by
                // alphaCrossFadeWithHold.
                mLogo.Draw(_pointSpriteBatch, _HUDSheet, new Vector2(lerp_logo.Offset.X, lerp_logo.Offset.Y), mLogo.scale, 0.0f, true);
                mLogoForCrossFade.Draw(_pointSpriteBatch, _HUDSheet, new Vector2(lerp_logo.Offset.X, lerp_logo.Offset.Y), mLogoForCrossFade.scale, 0.0f, true);

                accbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(lerp_acc.Offset.X, lerp_acc.Offset.Y));

                mBack.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
                // Download is hidden when coming from the hint page, matching the click check in
                // Update.
                if (!PrilaTro.CloudSaveReminder.CloudSaveReminderScreen.isFromHintPage())
                {
                    mDownloadFromCloud.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
                }

                mUploadToCloud.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);

                if (Game1.Platform_WebPlayer == false)
                {
                    mChangeAccount.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
                }

                // The speech box follows mLerpText's offset, and the portraits are drawn 20 units
                // higher.
                mTutbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.lerpoffsetmanager.Offset.X, mLerpText.lerpoffsetmanager.Offset.Y));
                mCharacterPortraitManager.DrawMonsterHunterPortrait(_pointSpriteBatch, _spriteSheet, new Vector2(0.0f, -20.0f));
            }
        }

        /// <summary>
        /// Here goingBack holds Yes and droidGoingBack holds No. A hardware back press counts as No
        /// while mNo is at x &gt;= 0. If Yes and No both happen on one frame, Yes wins because of
        /// the if/else.
        /// </summary>
        private void YesNoUpdate(float _deltaTime, Vector2[] _multiTouchTapArray, SpriteFont GameFont)
        {
            bool goingBack = false;
            goingBack = mYes.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            bool droidGoingBack = false;
            droidGoingBack = mNo.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            if (mGame1LocalPlayer.playerinput.BackbuttonPressed == true && mNo != null)
            {
                if (mNo.GetPos().X >= 0.0f)
                {

                    droidGoingBack = true;
                }
            }

            if (goingBack)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                // Closing the prompt returns Update to result polling from the next frame and puts
                // the speech box position back to (350, 200).
                mIsYesOrNo = false;
                mTutPos = new Vector2(350.0f, 200.0f);
                if (mIsUploadDownloadChange == 0)// change account
                {
                    // Change account: "Sollenex" switches to "GameCentre" and "GameCentre" to
                    // "Sollenex", and each switch is followed by a download for the new account.
                    // mIsChangeAccount stays true until that download succeeds or fails.
                    mIsChangeAccount = true;
                    if (SignInController.mInstance.GetSignInType() == "Sollenex")
                    {
                        bool needOutOfLoop = true; // loop dependant
                        if (needOutOfLoop == true)
                        {
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);


                            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);

                            if (Game1.g_autoSave)
                            {
                                SaveLoad.SaveScores(mGame1LocalPlayer, 0);
                            }

                            SignInController.mInstance.SwitchToGameCenter();
                            CloudSave.Download(mGame1LocalPlayer);// commence downloading cloud save, reset string of if succes, restart from this stringto listen to it
                            accbox.SetUpTutorial(AllGameText.CloudViewer_AccountGameCenter, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
                            mLogo.DrawRect = mRect[1];
                        }
                        else//account fail stuff
                        {
                            mIsChangeAccount = true;
                            mNextAccountType = "GameCentre";
                            mGameTimer = 0.0f;
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mTutbox.SetUpTutorial(AllGameText.WaitingMessage, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);

                        }
                    }
                    else
                    {
                        if (SignInController.mInstance.GetSignInType() == "GameCentre")
                        {

                            bool needOutOfLoop = true; // loop dependant
                            if (needOutOfLoop == true)
                            {
                                mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                                mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

                                Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);

                                if (Game1.g_autoSave)
                                {
                                    SaveLoad.SaveScores(mGame1LocalPlayer, 0);
                                }

                                SignInController.mInstance.SwitchToSollenex();
                                CloudSave.Download(mGame1LocalPlayer);// commence downloading cloud save, reset string of if succes, restart from this stringto listen to it
                                accbox.SetUpTutorial(AllGameText.CloudViewer_AccountSollenex, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale,false);
                                mLogo.DrawRect = mRect[0];
                            }
                            else
                            {
                                //account fail stuff
                            }
                        }
                    }
                }
                else if (mIsUploadDownloadChange == 1)
                {
                    // Download is not an account change, so the switched mark is cleared, the
                    // speech box shows the download text, and DownloadFromCloud starts the
                    // transfer.
                    SignInController.mInstance.IsSwitchedAccount = false;
                    //update text
                    if (mTutbox != null)
                    {
                        mTutbox.SetUpTutorial(AllGameText.CloudYesNo_Download, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                    }
                    DownloadFromCloud();
                }

                else if (mIsUploadDownloadChange == 2)
                {
                    // Upload likewise clears the switched mark, shows its text and slides the pair
                    // off. Upload then starts the transfer, and its result is picked up in Update.
                    SignInController.mInstance.IsSwitchedAccount = false;
                    if (mTutbox != null)
                    {
                        mTutbox.SetUpTutorial(AllGameText.CloudYesNo_Upload, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                    }
                    mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                    mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                    
                    CloudSave.Upload();
                }


            }
            else
            {
                if (droidGoingBack)
                {
                    // No clears the back flag, brings the main buttons back, and restores the
                    // CloudViewer_Where text in speech form.
                    mGame1LocalPlayer.playerinput.BackbuttonPressed = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    CloudLerpOutYesNo();
                    mIsYesOrNo = false;
                    mTutPos = new Vector2(350.0f, 200.0f);
                    mTutbox.SetUpTutorial(AllGameText.CloudViewer_Where, GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale,false);
                    mTutbox.paragraph.ff_frame.SetForSpeech();
                }
            }
        }

        /// <summary>
        /// Builds a new Yes and No pair on every call, both at y 400, with Yes lerping in from the
        /// left and No from the right. The main buttons and Back slide off to the left, and the
        /// portraits lerp back.
        /// </summary>
        private void CloudLerpInYesNo()
        {
            mYes = new UIButton(new Vector2(380.0f, 400.0f), new Vector2(130.0f, 5.0f));
            mYes.SetTitle(AllGameText.CloudViewer_Yes);
            mYes.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mNo = new UIButton(new Vector2(650.0f, 400.0f), new Vector2(130.0f, 5.0f));
            mNo.SetTitle(AllGameText.CloudViewer_No);
            mNo.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);

            mCharacterPortraitManager.LerpBackToPedia();

            mChangeAccount.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
            mDownloadFromCloud.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
            mUploadToCloud.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
            mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
        }
        /// <summary>
        /// Needs mYes and mNo to exist, so it only works after CloudLerpInYesNo has run. The main
        /// buttons go back to Setup's positions with new lerpers from the left, and the portrait
        /// manager is rebuilt so its slide-in plays again, resting at y 640.
        /// </summary>
        private void CloudLerpOutYesNo()
        {
            mLerpText.SetUp();
            mYes.LerpOffScreen();
            mNo.LerpOffScreen();

            mChangeAccount.SetPos(new Vector2(175.0f, 400.0f));
            mChangeAccount.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mDownloadFromCloud.SetPos(new Vector2(175.0f, 475.0f));
            mDownloadFromCloud.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mUploadToCloud.SetPos(new Vector2(175.0f, 550.0f));
            mUploadToCloud.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mBack.SetPos(new Vector2(100.0f, 625.0f));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mCharacterPortraitManager = new MonsterHunter_CharacterPortraitManager();
            mCharacterPortraitManager.SetUpMonsterHunterPortraits(mGame1Hero, false, 620.0f);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200.0f, 620.0f), new Vector2(500.0f, 640.0f), new Vector2(Game1.ReferenceScreenRes.X + 200.0f, 620.0f), new Vector2(800.0f, 640.0f));
            mCharacterPortraitManager.SetUpErrorPortraits();
        }
        /// <summary>
        /// Same start sequence as the account-change paths but without a sign-in switch: slide the
        /// prompt off, copy the dates, save if auto-save is on, then download for the local player.
        /// </summary>
        private void DownloadFromCloud()
        {
            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);

            if (Game1.g_autoSave)
            {
                SaveLoad.SaveScores(mGame1LocalPlayer, 0);
            }
            CloudSave.Download(mGame1LocalPlayer);
        }


        /// <summary>
        /// The min and max arguments are overwritten with 0 and 1, so the fade always runs between
        /// clear and opaque. logo2 is set to the complement of logo after both update, for example
        /// logo at 0.3 gives logo2 0.7.
        /// </summary>
        private void alphaCrossFadeWithHold(GameObject logo, GameObject logo2, float deltaTime, float blendTime, float min, float max, float holdTime)
        {
            logo.UpdateColours(deltaTime);
            logo2.UpdateColours(deltaTime);
            min = 0f;
            max = 1f;
            logo2.fAlpha = 1f - logo.fAlpha;
            

            // While logo sits exactly at 0 or 1, the hold counts down. Once it drops below zero it
            // is refilled with holdTime and SetAlpha starts a 0.5 fade toward the other end, so
            // with holdTime 2 each end holds about 2 seconds.
            if (logo.fAlpha == max || logo.fAlpha == min)
            {

                holdCounter -= deltaTime;
                if(holdCounter < 0f)
                {
                    holdCounter = holdTime;
                    if (logo.fAlpha == min)
                    {
                        logo.SetAlpha(true, 0.5f, logo.fAlpha, max);
                    }
                    else
                    {
                        logo.SetAlpha(true, 0.5f, logo.fAlpha, min);
                    }
                }
                
            }
        }
    }

}
