/*
 * Builds the manual screen and two small helper screens. ManualList keeps one menu button and one
 * tutorial text box per topic. It shows the buttons as a scrollable menu, and after a pick it
 * slides the text boxes sideways as pages spaced one screen width apart. Manual_Viewer owns a
 * ManualList and fills it with the manual texts. It adds a speech box, portraits, a bounded scroll
 * bar, a page flipper and a back button, and each frame it passes release taps and the scroll
 * offset into the list. Support_Viewer opens a prefilled mail draft and a browser window as soon
 * as Setup runs, and InfoOverlay shows a dismissible info box with a sliding character. The setup
 * methods of ManualList, Manual_Viewer and InfoOverlay create the buttons and lerpers that their
 * update and draw methods use, so setup must run first.
 */
using System;
using Ionic.Zlib;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    /// <summary>
    /// Runs in two modes switched by mIsChoosingButtonPage. In choosing mode only the topic buttons
    /// are tested and drawn. In reading mode only the tutorial boxes, the OK button and the shared
    /// horizontal text lerp are live.
    /// </summary>
    class ManualList
    {
        /// <summary>
        /// Index i gives both the i-th menu button and the i-th page of text.
        /// </summary>
        private List<ManualItem> mListOfItems = new List<ManualItem>();

        private int mButtonPage;
        /// <summary>
        /// AddButton places the first button here and each later one OFFSET_BUTTON_Y lower.
        /// </summary>
        private Vector2 mFormatButtonPos = new Vector2(800, 150);
        private Vector2 mFormatButtonScale = new Vector2(400, 5);

        /// <summary>
        /// Target X of the shared text offset; once a topic has been picked it always equals
        /// -(mButtonPage * OFFSET_TUT_X).
        /// </summary>
        private float mCurrentTutPosX;
        private Vector2 mFormatTutPos = new Vector2(230, 100);
        private string mFormatTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        private float mFormatTutScale = 3f;

		/// <summary>
		/// One offset shared by every tutorial box; each box already holds its own page X, so
		/// moving this offset scrolls all pages together.
		/// </summary>
		private Lerp_OffsetManager mLerpText = new Lerp_OffsetManager();
        private Lerp_OffsetManager mLerpButton = new Lerp_OffsetManager();
        private float mLerpSpeed = 1.7f;

        /// <summary>
        /// One page step is the reference screen width, so neighbouring pages sit a full screen
        /// apart.
        /// </summary>
        private float OFFSET_TUT_X = Game1.ReferenceScreenRes.X;
        private float OFFSET_BUTTON_Y = 100;

        private float FONT_HEIGHT = 4;

		private UIButton mOK;

        private bool mIsChoosingButtonPage;
        private bool mIsChosen;

        // constructor

		public ManualList()
		{
		}

		/// <summary>
		/// Clears the list, so it must run before AddButton, not after. The text lerp starts one
		/// screen width right of mFormatTutPos, and the OK button is created at minus screen width
		/// X and sent off screen until a topic is picked.
		/// </summary>
		public void Setup()
		{
            mIsChoosingButtonPage = true;
            mIsChosen = false;

            // reset
            mListOfItems.Clear();
            mButtonPage = 0;

            mLerpText.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X, mFormatTutPos.Y), mFormatTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mOK = new UIButton(new Vector2(-Game1.ReferenceScreenRes.X, 660), new Vector2(100, FONT_HEIGHT));
            mOK.SetTitle(AllGameText.Button_OK);
            mOK.LerpOffScreen();
		}

        // interface

        public bool IsChoosingMode()
        {
            return mIsChoosingButtonPage;
        }

        public int GetButtonPage()
        {
            return mButtonPage;
        }

        public int GetTotalButton()
        {
            return mListOfItems.Count;
        }

        /// <summary>
        /// Sums each button's vertical scale times the height of its mUIObject[1] draw rect.
        /// </summary>
        public float GetTotalLength()
        {
            float length = 0;
            int count = mListOfItems.Count;

            for (int i = 0; i < count; ++i)
            {
                length += mListOfItems[i].mButton.GetScale().Y * mListOfItems[i].mButton.mUIObject[1].DrawRect.Height;
            }

            return length;
        }

        /// <summary>
        /// Indexes by mButtonPage without a check, so the list must hold at least one item.
        /// </summary>
        public string GetButtonTitle()
        {
            return mListOfItems[mButtonPage].mButton.GetTitle();
        }

        /// <summary>
        /// Does nothing on the first page. Otherwise it steps back one page and lerps the offset
        /// from where it is now to one width further right. For example, going from page 2 to page
        /// 1 moves the target from -2W to -W, where W is OFFSET_TUT_X.
        /// </summary>
        public void ActivatePrevTutorialMsg()
        {
            if (mButtonPage == 0)
            {
                return;
            }

            --mButtonPage;

            // The lerp's Y is 0 because Draw takes the boxes' Y from mFormatTutPos instead.
            mLerpText.SetUpCustomLerp(new Vector2(mLerpText.Offset.X, 0), new Vector2(mCurrentTutPosX + OFFSET_TUT_X, 0));
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mCurrentTutPosX += OFFSET_TUT_X;
        }

        /// <summary>
        /// Does nothing on the last page. Otherwise it moves one page forward and lerps the target
        /// one width further left, for example from -W to -2W on going from page 1 to page 2.
        /// </summary>
        public void ActivateNextTutorialMsg()
        {
            if (mButtonPage + 1 == mListOfItems.Count)
            {
                return;
            }

            ++mButtonPage;

            mLerpText.SetUpCustomLerp(new Vector2(mLerpText.Offset.X, 0), new Vector2(mCurrentTutPosX - OFFSET_TUT_X, 0));
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mCurrentTutPosX -= OFFSET_TUT_X;
        }

        /// <summary>
        /// Only affects buttons added after this call.
        /// </summary>
        public void SetPos(Vector2 _pos)
        {
            mFormatButtonPos = _pos;
        }

        /// <summary>
        /// AddButton reads these values, so this must be called before the items are added.
        /// </summary>
        public void SetFirstTutorialFormat(Vector2 _pos, string _length, float _scale)
        {
            mFormatTutPos = _pos;
            mFormatTutLength = _length;
            mFormatTutScale = _scale;
        }

        public void SetFirstButtonFormat(Vector2 _pos, Vector2 _scale)
        {
            mFormatButtonPos = _pos;
            mFormatButtonScale = _scale;
        }

        /// <summary>
        /// Places a button below the existing ones and a text page one screen right of the last.
        /// With the default format and two items already added, the button sits at Y = 150 + 2 *
        /// 100 = 350 and the page at X = 230 + 2 * OFFSET_TUT_X.
        /// </summary>
        public void AddButton(string _title, string _message, UIObject.BUTTON_COLOR _color, SpriteFont _gameFont)
        {
            ManualItem addItem = new ManualItem();

            Vector2 buttonPos = new Vector2();
            buttonPos.X = mFormatButtonPos.X;
            buttonPos.Y = mFormatButtonPos.Y + (mListOfItems.Count * OFFSET_BUTTON_Y);

            UIButton addButton = new UIButton(buttonPos, mFormatButtonScale, FONT_HEIGHT);
            addButton.SetTitle(_title);
            addButton.SetButtonColor(_color);
            addItem.mButton = addButton;
            // Vector2 is a struct, so mButtonPos keeps this value even though buttonPos is reused
            // below for the tutorial box.
            addItem.mButtonPos = buttonPos;

            addItem.SetupButtonLerper();

            TutorialBox addTW = new TutorialBox();

            buttonPos.X = mFormatTutPos.X + (mListOfItems.Count * OFFSET_TUT_X);
            buttonPos.Y = mFormatTutPos.Y;

            addTW.SetUpTutorial(_message, _gameFont, ActiveTutorialMode.None, true, buttonPos, mFormatTutLength, mFormatTutScale, false);

            addItem.mTutBox = addTW;

            mListOfItems.Add(addItem);
        }

        /// <summary>
        /// Returns true only on the frame the mode switches: when a button is tapped in choosing
        /// mode, or when OK or back is accepted in reading mode. Manual_Viewer reacts to that frame
        /// by sliding its own elements.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2 _offsetByScrollingBar, Player localplayer)
        {
            // global updating
            mOK.UpdateLerper(_deltaTime);

			if (mIsChoosingButtonPage)
			{
				int count = mListOfItems.Count;

				for (int i = 0; i < count; ++i)
				{
					mListOfItems[i].UpdateLerper(_deltaTime);

					// The hit test adds the item's lerp offset and the scroll offset so the tap
					// area matches where the button is drawn.
					if (mListOfItems[i].mButton.IsButtonClicked(_deltaTime, _multiTouchTapArray, new Vector2(mListOfItems[i].mLerper.Offset.X, mListOfItems[i].mLerper.Offset.Y) + _offsetByScrollingBar))
					{
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
						mButtonPage = i;
						mIsChoosingButtonPage = false;
						// SetupSelectedTutorial must follow LerpOffButtons: both set up mLerpText,
						// and the later call decides the start and end points. Returning at once
						// stops later buttons being tested in this frame.
						LerpOffButtons();
						SetupSelectedTutorial(mButtonPage);
						return true;
					}
				}
			}
			else
			{
                int count = mListOfItems.Count;

                // Button lerpers keep updating here so the buttons finish sliding off the screen.
                for (int i = 0; i < count; ++i)
                {
                    mListOfItems[i].UpdateLerper(_deltaTime);
                }

                mLerpText.UpdateLerp(_deltaTime);

                bool okButtonPressed = false;
                okButtonPressed = mOK.IsButtonClicked(_deltaTime, _multiTouchTapArray);

                // Hardware back counts as OK only while the OK button's X is at least 0, not while
                // it is parked to the left.
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    if (mOK != null)
                    {
                        if (mOK.GetPos().X >= 0)
                        {
                            okButtonPressed = true;
                        }
                    }
                }

                if (okButtonPressed)
                {
                    // Clearing the flag keeps the same press from being handled again by any later
                    // check that reads it.
                    localplayer.playerinput.BackbuttonPressed = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    LerpInButtons();
                    mIsChoosingButtonPage = true;
                    return true;
                }

                foreach (ManualItem manualItem in mListOfItems)
                {
                    // Only pages whose X plus the shared offset lies strictly inside the screen
                    // width are updated, and only once the slide is almost complete, so text does
                    // not type on or take taps while it is moving.
                    float TextRect = manualItem.mTutBox.paragraph.ff_frame.vLocation.X + mLerpText.Offset.X;

                    if (TextRect > 0.0f && TextRect < Game1.ReferenceScreenRes.X)
                    {
                        if (mLerpText.IsLerpAlmostComplete())
                        {
                            manualItem.mTutBox.CheckForTapToSkipText(_multiTouchTapArray, true, localplayer);
                            manualItem.mTutBox.UpdateTutorialBox(_deltaTime);
                        }
                    }
                            
                }
            }

            return false;
		}

        /// <summary>
        /// In choosing mode only buttons whose own Y is in [0, screen height) are drawn.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToplayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            if (mIsChoosingButtonPage)
            {
                foreach (ManualItem mManualItem in mListOfItems)
                {
                    float pos_Y = mManualItem.mButton.GetPos().Y;

                    if (pos_Y < Game1.ReferenceScreenRes.Y && pos_Y >= 0)
                    {
                        mManualItem.DrawButton(_pointSpriteBatch, _spriteSheet, _gameFont, _offset);
                    }
                }
            }
			else
			{
                // Draws the current page plus its neighbours, so the page being left stays visible
                // during a slide. The first and last pages have one neighbour, which explains the
                // three branches. Each branch reads a neighbour index, so reading mode needs at
                // least two items.
                if (mButtonPage == 0)
                {
                    mListOfItems[mButtonPage].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage + 1].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                }
                else if (mButtonPage + 1 == mListOfItems.Count)
                {
                    mListOfItems[mButtonPage - 1].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                }
                else
                {
                    mListOfItems[mButtonPage - 1].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage + 1].mTutBox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                }
			}

            mOK.DrawButton(_pointSpriteBatch, _spriteSheet, _gameFont);
        }

        // helper

        private void SetupSelectedTutorial(int _index)
        {
            // For index 3 the offset goes from 2W to -3W, so page 3, whose slot is tutX + 3W,
            // moves from tutX + 5W to tutX.
            mLerpText.SetUpCustomLerp(new Vector2((_index - 1) * OFFSET_TUT_X, 0), new Vector2(-(_index * OFFSET_TUT_X), 0));
            mCurrentTutPosX = -(_index * OFFSET_TUT_X);
        }

        /// <summary>
        /// Puts OK at X 100 with a left lerper, sends every topic button off through the top, and
        /// restarts the text lerp from screen width X to mFormatTutPos.
        /// </summary>
        private void LerpOffButtons()
        {
            mOK.SetPos(new Vector2(100, 660));
            mOK.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            int count = mListOfItems.Count;

            for (int i = 0; i < count; ++i)
            {
                mListOfItems[i].mButton.LerpOffScreen(UIObject.LERP_TYPE.TOP);
            }

            mLerpText.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X, mFormatTutPos.Y), mFormatTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);
        }

        /// <summary>
        /// Undoes LerpOffButtons: OK goes off screen, each item's button lerper is rebuilt, and the
        /// text offset lerps from its current value to mFormatTutPos.
        /// </summary>
        private void LerpInButtons()
        {
            mOK.LerpOffScreen();
                
            int count = mListOfItems.Count;

            for (int i = 0; i < count; ++i)
            {
                mListOfItems[i].SetupButtonLerper();
            }

            mLerpText.SetUpCustomLerp(new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y), mFormatTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);
        }



	}

    /// <summary>
    /// Drives the manual screen around one ManualList. While topics are listed it shows a speech
    /// box, portraits, the back button and vertical scrolling. Once a topic is picked those slide
    /// away, and the page flipper turns pages.
    /// </summary>
    class Manual_Viewer
	{
        private ManualList mManualList = new ManualList();

        private TweakButton mPage;
        private UIButton mBack;

        /// <summary>
        /// Set once back has started the exit; Update then returns false after mBack has left the
        /// screen.
        /// </summary>
        private bool mIsLerping = false;

        private float mLerpSpeed = 1.7f;
        private float mLerpBackSpeed = 1.3f;

        Hero mGame1Hero;

        MonsterHunter_CharacterPortraitManager mCharacterPortraitManager;

        TutorialBox mTutbox;

        Vector2 mTutPos = new Vector2(60, 200);
        string mTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float mTutScale = 3f;

        Lerp_OffsetManager mLerpText;

        // ScrollingBar
        ScrollingBar mScrollingBar;
        /// <summary>
        /// Bounce flags; they are set at the outer limits and cleared once the offset is back
        /// inside the range.
        /// </summary>
        bool mIsBounceTop = false;
        bool mIsBounceBottom = false;

        /// <summary>
        /// Set while the bar is being pushed back toward 0 or -1200.
        /// </summary>
        bool mIsScrollTop = false;
        bool mIsScrollBottom = false;

        // constructor

		public Manual_Viewer()
		{
		}

        /// <summary>
        /// Adds 18 topics in a fixed order, and the page count shown comes from this list. Setup
        /// clears the list first; a second call outside Setup would append another copy of each
        /// topic.
        /// </summary>
        public void LoadManualTexts(SpriteFont _gameFont)
        {            
            mManualList.AddButton(AllGameText.ManualButtonZero, AllGameText.ManualZeroText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonHalf, AllGameText.ManualHalfText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonOne, AllGameText.ManualOneText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonTwo, AllGameText.ManualTwoText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonThree, AllGameText.ManualThreeText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonFour, AllGameText.ManualFourText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonFive, AllGameText.ManualFiveText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonSix, AllGameText.ManualSixText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonSeven, AllGameText.ManualSevenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonEight, AllGameText.ManualEightText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonNine, AllGameText.ManualNineText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonTen, AllGameText.ManualTenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonEleven, AllGameText.ManualElevenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonTwelve, AllGameText.ManualTwelveText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonThirteen, AllGameText.ManualThirteenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonFourteen, AllGameText.ManualFourteenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonFifteen, AllGameText.ManualFifteenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(AllGameText.ManualButtonSixteen, AllGameText.ManualSixteenText, UIObject.BUTTON_COLOR.BLUE, _gameFont);
            
        }

        /// <summary>
        /// mManualList.Setup has to run before LoadManualTexts because it clears the list. Both
        /// must finish before mPage's maximum is read from GetTotalButton.
        /// </summary>
        public void Setup(Hero _hero, SpriteFont _gameFont)
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Manual);

            mIsLerping = false;

            mManualList.Setup();

            LoadManualTexts(_gameFont);

            mPage = new TweakButton(new Vector2(300, 50), new Vector2(450, 4));
            mPage.SetLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            // The flipper counts pages from 1; Update writes the index plus 1 into it.
            mPage.mStepValue = 1f;
            mPage.mMinLimit = 1f;
            mPage.mMaxLimit = mManualList.GetTotalButton();
            mPage.mCurrentValue = 1f;

            mBack = new UIButton(new Vector2(100, 660), new Vector2(100, 4));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpBackSpeed);
            mBack.SetTitle(AllGameText.Button_Back);

            mGame1Hero = _hero;

            mCharacterPortraitManager = new MonsterHunter_CharacterPortraitManager ();
            mCharacterPortraitManager.SetUpMonsterHunterPortraits(mGame1Hero,  false, 620);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 620), new Vector2(300, 700), new Vector2(-Game1.ReferenceScreenRes.X, 620), new Vector2(510, 700));
            mCharacterPortraitManager.SetUpTeacher();

            mTutbox = new TutorialBox();
            mTutbox.SetUpTutorial(AllGameText.ManualDialog, _gameFont, ActiveTutorialMode.None, true, Vector2.Zero, mTutLength, mTutScale, false);
            mTutbox.paragraph.ff_frame.SetForSpeech();


			// text lerp

			mLerpText = new Lerp_OffsetManager();
            // The speech box lerps from one screen height above mTutPos down to mTutPos.
            mLerpText.SetUpCustomLerp(new Vector2 (mTutPos.X, -Game1.ReferenceScreenRes.Y), mTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);

            // ScrollingBar
            mScrollingBar = new ScrollingBar(Vector2.Zero);

            // Holds the scroll offset between -1600 and half the screen height; Update adds its
            // own pull-back at 0 and -1200 inside that range.
            mScrollingBar.SetClamp(new Vector2(0, -(1600)), new Vector2(0, (Game1.ReferenceScreenRes.Y / 2)));
            mScrollingBar.SetBounceSpeed(100);

            mScrollingBar.SetScrollingSpeed(0);
        }

        /// <summary>
        /// Returns false only on the frame the back button finishes leaving, which tells the caller
        /// to close the manual; otherwise it returns true.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2[] _multiTouchTouchArray, Vector2[] _releaseTapArray, Vector2 _dragVector, Player localplayer)
        {
            // global updating
            mPage.UpdateLearper(_deltaTime);
            mBack.UpdateLerper(_deltaTime);

            mCharacterPortraitManager.UpdateMonsterHunterPortraits(_deltaTime);

			mLerpText.UpdateLerp(_deltaTime);
            mCharacterPortraitManager.UpdateMonsterHunterPortraits(_deltaTime);

			mScrollingBar.Update(_deltaTime, _multiTouchTouchArray[0]);

			// A first tap with X above 0 counts as a tap this frame. Such a tap skips text; on
			// other frames the box keeps typing.
			if (_multiTouchTapArray[0].X > 0)
			{
				mTutbox.CheckForTapToSkipText(_multiTouchTapArray, false, localplayer);
			}
			else
			{
				mTutbox.UpdateTutorialBox(_deltaTime);
			}

            // The offset is read once here and used by all the limit checks below.
            float offset = mScrollingBar.GetScrollingOffsetByY().Y;

            // ScrollUp then it is going to bounce back

            if (offset > 0)
            {
                mIsScrollTop = true;
                mScrollingBar.SetScrollingSpeed(-1000);
            }
            else if (offset < -(1200))
            {
                mIsScrollBottom = true;
                mScrollingBar.SetScrollingSpeed(1000);
            }

            if (offset <= 0 && mIsScrollTop)
            {
                mIsScrollTop = false;
                mScrollingBar.SetScrollingSpeed(0);
                mScrollingBar.SetScrollingPosY(0);
            }

            if (offset >= -(1200) && mIsScrollBottom)
            {
                mIsScrollBottom = false;
                mScrollingBar.SetScrollingSpeed(0);
                mScrollingBar.SetScrollingPosY(-(1200));
            }

            // Bouncing
            if (offset >= 50)
            {
                mIsBounceTop = true;
            }
            else if (offset < 0 && mIsBounceTop)
            {
                mScrollingBar.StopBounce();
                mIsBounceTop = false;
            }

            if (offset <= -(1600))
            {
                mIsBounceBottom = true;
            }
            else if (offset >= -(1200) && mIsBounceBottom)
            {
                mScrollingBar.StopBounce();
                mIsBounceBottom = false;
            }

            // end of ScrollingBar

            // back to MainMenu
            if (mIsLerping)
            {
                if (mBack.GetPos().X < 0)
                {
                    mIsLerping = false;
                    return false;
                }
            }

            bool _backButtonPressed = false;
            _backButtonPressed = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);

            // Hardware back counts only while mBack's X is above 0, so it is ignored while the
            // button is off to the left.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                if (mBack != null)
                {
                    if (mBack.GetPos().X > 0)
                    {
                        _backButtonPressed = true;
                    }
                }
            }

            if (_backButtonPressed)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
                mIsLerping = true;

                mCharacterPortraitManager.LerpBackToPedia();

                // The text lerp restarts from one screen height above mTutPos to mTutPos.
                mLerpText.SetUpCustomLerp(new Vector2(mTutPos.X, -Game1.ReferenceScreenRes.Y), mTutPos);
                mLerpText.SetLerpSpeed(mLerpSpeed);
            }

            // sector menu
            if (mManualList.Update(_deltaTime, _releaseTapArray, mScrollingBar.GetScrollingOffsetByY(), localplayer))
            {
				if (mManualList.IsChoosingMode())
				{
					LerpInViewer();
				}
				else
				{
					mPage.mCurrentValue = mManualList.GetButtonPage() + 1;
					LerpOffViewer();
					mScrollingBar.SetScrollingPos(Vector2.Zero);
				}
            }

            // flip the page

            TweakButton.BUTTON_TYPE _button = mPage.UpdateOption(_deltaTime, _multiTouchTouchArray);

            if (_button == TweakButton.BUTTON_TYPE.LEFT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);

                mManualList.ActivatePrevTutorialMsg();
            }
            else if (_button == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);

                mManualList.ActivateNextTutorialMsg();
            }

            // Rebuilt every frame; on the third of 18 pages it ends in ": 3/18".
            mPage.SetTitle(mManualList.GetButtonTitle() + ": " + (mManualList.GetButtonPage() + 1) + "/" + mManualList.GetTotalButton());

            return true;
        }

        /// <summary>
        /// The speech box is drawn only in choosing mode and the page flipper only in reading mode;
        /// the back button uses the top-layer batch.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToplayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
			if (mManualList.IsChoosingMode())
			{
				mTutbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y));
			}
			else
			{
                mPage.DrawTweakButton(_pointSpriteBatch, _spriteSheet, _gameFont);
			}

            mManualList.Draw(_pointSpriteBatch, _pointSpriteBatchToplayer, _spriteSheet, _HUDSheet, _gameFont, mScrollingBar.GetScrollingOffsetByY());

            mBack.DrawButton(_pointSpriteBatchToplayer, _spriteSheet, _gameFont);

            mCharacterPortraitManager.DrawMonsterHunterPortrait(_pointSpriteBatch, _spriteSheet, new Vector2 (0, -20));

        }

		/// <summary>
		/// The text lerps from mTutPos to one screen height above it, and the portraits and back
		/// button are sent off.
		/// </summary>
		private void LerpOffViewer ()
		{
			mLerpText.SetUpCustomLerp(mTutPos, new Vector2 (mTutPos.X, -Game1.ReferenceScreenRes.Y));
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mCharacterPortraitManager.LerpBackToPedia();

            mBack.LerpOffScreen();
		}

		/// <summary>
		/// The text lerps back to mTutPos, the portrait lerps are rebuilt, and the back button is
		/// placed at (100, 600) with a left lerper.
		/// </summary>
		private void LerpInViewer ()
		{
			mLerpText.SetUpCustomLerp(new Vector2 (mTutPos.X, -Game1.ReferenceScreenRes.Y), mTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mCharacterPortraitManager.SetupCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 620), new Vector2(300, 700), new Vector2(-Game1.ReferenceScreenRes.Y, 620), new Vector2(510, 700));
            mBack.SetPos(new Vector2(100, 600));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpBackSpeed);
		}


	}

	/// <summary>
	/// Has no state; Setup opens a mail draft with a fixed recipient, subject and body, then runs a
	/// JavaScript window.open call.
	/// </summary>
	class Support_Viewer
	{
		public Support_Viewer()
		{
		}

        public void SendEmail()
        {
            DebugLabel.Log("trying to SendEmail...");
            string email = "support@studio.example";

            // the subject cannot have carriage returns
            string subject = MyEscapeURL("Tiny Dice Dungeon - Not So Tiny Enquiry");

            string body = MyEscapeURL("Hi Aldezo, \n\nI have something I'd like to ask about this game...perhaps I want advice on how to capture a Horror Beast, or maybe I need some help resolving an issue, or I just want to tell you how I feel about the game! Anyway my question is as follows:\n\n");

            // OpenURL passes the mailto link to the platform, which opens a mail program with the
            // fields filled in.
            UnityEngine.Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);

            UnityEngine.Application.ExternalEval
                ("window.open('http://www.studio.example/about.html', '_blank', 'toolbar=yes', 'scrollbars=yes', 'resizable=yes', 'top=500', 'left=500', 'width=400', 'height=400')");
        }

        /// <summary>
        /// EscapeURL encodes spaces as '+', which a mailto field would show literally, so they are
        /// turned into %20.
        /// </summary>
        public string MyEscapeURL(string url)
        {
            return UnityEngine.WWW.EscapeURL(url).Replace("+", "%20");
        }

        public void Setup()
        {
            SendEmail();
        }

	}

	/// <summary>
	/// Combines a speech box, a character sprite slid sideways by a float lerper, and an OK button.
	/// UpdateOverLay returns true on the one frame the player dismisses it.
	/// </summary>
	class InfoOverlay
	{
        TutorialBox tutbox;

        GameObject Teacher;

        // for time out the overlay
        float ScreenTimer = 0; 

        // lerping the overlay off screen
        bool Exiting = false; 

        LerpHandler_Float lerper;

        CharacterSelect_OKButton_NonStatic okbutton;

		public InfoOverlay()
		{
		}

        /// <summary>
        /// Every call rebuilds the box, the sprite, the lerper and the button, so calling it again
        /// also resets the overlay.
        /// </summary>
        public void SetUpOverLay(SpriteFont GameFont, Player localplayer)
        {
            tutbox = new TutorialBox();
			tutbox.SetUpTutorial(AllGameText.CaptureDiceInfo, GameFont, ActiveTutorialMode.None, true, new Vector2(350f, 100f), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);
            tutbox.paragraph.ff_frame.SetForSpeech();
            ScreenTimer = 0;

            Teacher = new GameObject();
            Teacher.scale = Game1.PixelScale;
            Teacher.vLocation = new Vector2(300, 600);
            Teacher.DrawRect = CharacterRectangles.CaptureDiceGuy;
            // Centring first and then setting the origin Y to the full rect height gives a
            // bottom-centre origin, so vLocation marks the sprite's bottom edge.
            Teacher.SetDrawOriginToCentre();
            Teacher.DrawOrigin.Y = Teacher.DrawRect.Height;

            lerper = new LerpHandler_Float();
            // DrawOverlay adds lerper.Value to the sprite's X, so this lerp drives the slide;
            // exiting restarts it with the two end values swapped.
            lerper.SetLerp(true, 0, -800, 2);
            Exiting = false;

            okbutton = new CharacterSelect_OKButton_NonStatic();
            okbutton.ActivateNewButton(localplayer);

        }

        public bool UpdateOverLay(float DeltaTime, Vector2 [] MultiTouchTapArray, Player LocalPlayer)
        {
            bool FinishedExiting = false;

            // Taps skip text only while a paragraph exists and is still incomplete.
            if (tutbox.paragraph != null && !tutbox.paragraph.ParagraphIsComplete)
            {
                if (MultiTouchTapArray[0].X > 0)
                {
                    tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, LocalPlayer);
                }
            }


            tutbox.UpdateTutorialBox(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            ScreenTimer += DeltaTime;

            bool SwipedOff = false;
            SwipedOff = okbutton.UpdateOKButton(MultiTouchTapArray, DeltaTime);

            if (LocalPlayer.playerinput.BackbuttonPressed)
            {
                // A back press replaces the OK result with whatever canPressBackButton allows for
                // this button.
                SwipedOff = TestButton.canPressBackButton(okbutton);
            }
                

            // Exiting lets this block run only once. FinishedExiting is true on that frame alone,
            // although the slide set up here still has to play.
            if (SwipedOff && !Exiting)
            {
                LocalPlayer.playerinput.BackbuttonPressed = false;
                Exiting = true;
                FinishedExiting = true;
                lerper.SetLerp(false, -800, 0, 2);
                tutbox.DeactivateBox();
                okbutton.LerpOffForNewButton(false);
                // Hands input over to CharacterSelect_Customization_OKButton after this overlay's
                // own button is sent off.
                CharacterSelect_Customization_OKButton.ActivateNewButton(LocalPlayer);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

            }
            
            return FinishedExiting;
        }




        public void DrawOverlay(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            Teacher.Draw(pointspritebatch, SpriteSheet, Teacher.vLocation + new Vector2(lerper.Value, 0), Teacher.scale, 0, true);
            okbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);

        }




	}
}
