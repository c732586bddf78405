/*
 * Shows the contents of a cloud save so the player can accept it or go back: a row of hero
 * portraits, the selected hero's backup monster slots, and the uncut dice count. Setup reads the
 * Player and builds every icon, so it must run before Update or Draw. Update advances all lerpers
 * each frame and then handles taps. Draw adds the shared mLerpText.Value offset to the text and
 * icons so they slide as one. After either button is pressed, the buttons and text slide off to
 * the right and input is ignored; IsComplete turns true once the back button has left the screen,
 * and mIsCloudFile records which button was used.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class Cloud_Download_Screen
    {
        /// <summary>
        /// Single shared instance; Setup resets every flag and rebuilds the icon arrays, so the
        /// same object can be shown again.
        /// </summary>
        public static Cloud_Download_Screen mInstance = new Cloud_Download_Screen();

        /// <summary>
        /// Lerp speed for the text offset and both buttons.
        /// </summary>
        private const float LERP_SPEED = 1.7f;
        private const float PORTRAIT_SCALE = 6.0f;
        /// <summary>
        /// Scale of the three row labels. The uncut dice count is drawn at a larger literal scale
        /// of 6.
        /// </summary>
        private const float TEXT_SCALE = 3.0f;
        private const float UNCUT_SCALE = 2.0f;
        /// <summary>
        /// Used as the text offset's resting X and also as the vertical step from START_Y to the
        /// uncut dice row.
        /// </summary>
        private const float TEXT_POS_X = 300f;
        private const float PORTRAIT_OFFSET_X = 100f;
        private const float PORTRAIT_OFFSET_Y = 70f;
        private const float START_Y = 150f;
        private const float OFFSET_Y = 150f;
        /// <summary>
        /// Set to true only when the screen is left through the cloud save button. Setup and the
        /// back path set it to false.
        /// </summary>
        public bool mIsCloudFile;

        /// <summary>
        /// Slides the confirm box between posConfirm and one reference screen width to its left.
        /// </summary>
        Lerp_OffsetManager lerp_confirm = new Lerp_OffsetManager();
        UncutDice mUncutDice = new UncutDice();

        LerpHandler_Float mLerpText;
        Player mGame1Player;
        bool mIsComplete;
        /// <summary>
        /// Set once either button is pressed. While it is true, Update only advances the lerpers
        /// and waits for the exit slide to finish.
        /// </summary>
        bool mIsLerping;
        /// <summary>
        /// X of the first icon in every row: the padlock width plus 20.
        /// </summary>
        float mPortraitStartingPos;
        Vector2 mFirstHeroPos;
        Vector2 mFirstMonsterPos;
        Vector2 mFirstUncutPos;

        const float mLerpSpeed = 1.7f;

        CharacterSelectIcon[] mCharacterSelectGridIcons;
        CharacterSelectIcon[] mMonsterSelectGridIcons;

        /// <summary>
        /// Index into both heroes and mCharacterSelectGridIcons. It starts at 0 and changes only to
        /// an icon index that was hit.
        /// </summary>
        int mSelectedHeroID;
        int mNumCharacterIcon;
        int mNumMonsterIcon;
        int mNumUncutDice;

        UIButton mBack;
        UIButton mCloudSave;

        Vector2 posConfirm = new Vector2(80f, 400f);
        TutorialBox confirmbox;
        /// <summary>
        /// Passed to SetUpTutorial together with scale when the confirm box is built.
        /// </summary>
        string length = "HHHHHHHH";
        float scale = 3f;

        public void Setup(Player _player, SpriteFont _gameFont)
        {
            // Runs first so the Player's arrays are checked before anything below reads hero data.
            Player.CheckDateTimeARraysAFterCloudSave(_player);
            mUncutDice.SetUpUncutDice();
            //Textbox
            confirmbox = new TutorialBox();
            // The returned box is drawn each frame at the lerp_confirm offset rather than at the
            // Vector2.Zero position given here.
            confirmbox.SetUpTutorial(AllGameText.CloudDownloadScreen_Confirm, _gameFont, ActiveTutorialMode.None, true, Vector2.Zero, length, scale, false);
            // On entry the confirm box starts off-screen on the left and slides to posConfirm. The
            // exit paths in Update reverse these two points.
            lerp_confirm.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, posConfirm.Y), posConfirm);
            lerp_confirm.SetLerpSpeed(2);
            mIsComplete = false;
            mIsLerping = false;
            mIsCloudFile = false;



            // The buttons use the LEFT lerp type, so they enter from the left. The back button's X
            // therefore stays below 0 until it arrives, which the back-button check in Update
            // relies on.
            mCloudSave = new UIButton(new Vector2(PORTRAIT_OFFSET_X, 595f), new Vector2(PORTRAIT_OFFSET_X, 4));
            mCloudSave.SetupLerper(UIObject.LERP_TYPE.LEFT, LERP_SPEED);
            mCloudSave.SetTitle(AllGameText.CloudDownloadScreen_Use);

            mBack = new UIButton(new Vector2(PORTRAIT_OFFSET_X, 670f), new Vector2(PORTRAIT_OFFSET_X, 4));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, LERP_SPEED);
            mBack.SetTitle(AllGameText.Button_Back);
            mUncutDice.DrawRect = new Rectangle(380, 0, 37, 37);
            mUncutDice.SetDrawOriginToCentre();
            mPortraitStartingPos = Dice.PadlockRect.Width + 20f;

            // Row Y positions are scaled by the screen ratio. With a ratio of 1, the hero row sits
            // at 150+70=220, the monster row at 150+150+70=370, and the uncut dice row at
            // 150+300+70=520.
            mFirstHeroPos = new Vector2(mPortraitStartingPos, START_Y + PORTRAIT_OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y);
            mFirstMonsterPos = new Vector2(mPortraitStartingPos, START_Y + OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y + PORTRAIT_OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y);
            mFirstUncutPos = new Vector2(mPortraitStartingPos, START_Y + TEXT_POS_X * Game1.ScreenRatioUpwardsMultiplier.Y + PORTRAIT_OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y);
            mUncutDice.vLocation = Vector2.Zero;
            mGame1Player = _player;

            mSelectedHeroID = 0;

            // Copied once here. Draw shows this snapshot, not a live count.
            mNumUncutDice = Player.UncutDiceCount;

            mLerpText = new LerpHandler_Float();
            // Later calls pass the current Value as the third argument, so here the offset runs
            // from -ReferenceScreenRes.X to TEXT_POS_X. Every label, icon and hit test adds Value,
            // so the whole layout enters together.
            mLerpText.SetLerp(true, TEXT_POS_X, -Game1.ReferenceScreenRes.X, LERP_SPEED);

            //******  FIND CJARACTERS UNLOCKED AND RETRIEVE THEIR SCORE FROM CLOUD  *****
            for (int i = 0; i < mGame1Player.heroes.Length; i++)
            {
                // Only locked heroes are passed to the unlock calculator. This happens before the
                // icon loop below reads IsUnlocked.
                if (!mGame1Player.heroes[i].IsUnlocked)
                {
                    bool unlocked = false;
                    float amount = 0;
                    bool isbeaconunlock = false;

                    // The out values are not used here.
                    CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(i, mGame1Player, out unlocked, out amount, true, out isbeaconunlock);
                }
            }

            // Icons are sized by the global hero total and index heroes[i], so heroes must hold at
            // least TotalNumberOfHeroes entries.
            mNumCharacterIcon = Game1.TotalNumberOfHeroes;
            mCharacterSelectGridIcons = new CharacterSelectIcon[mNumCharacterIcon];

            for (int i = 0; i < mNumCharacterIcon; i++)
            {
                // The Vector3 carries the icon's X, its Y and its draw scale. Icon i sits at
                // mPortraitStartingPos + i*100.
                mCharacterSelectGridIcons[i] = new CharacterSelectIcon(new Vector3
                    (mFirstHeroPos.X + i * (PORTRAIT_OFFSET_X),
                     mFirstHeroPos.Y,
                     PORTRAIT_SCALE));

                // Locked and unlocked heroes differ only in the icon type. Both use the same
                // rectangle, colour and portrait override.
                if (!mGame1Player.heroes[i].IsUnlocked)
                {
                    mCharacterSelectGridIcons[i].SetUpStatus(mGame1Player.heroes[i].DrawRect, CharacterSelectIconType.HeroLocked,
                                                         -1, 0, false, mGame1Player.heroes[i].battledata.SecondaryColour, true);
                    mCharacterSelectGridIcons[i].SetOverridePortraitRectangle(mGame1Player.heroes[i].Get10X10RectangleForPortraitSCreen());

                }
                else
                {
                    mCharacterSelectGridIcons[i].SetUpStatus(mGame1Player.heroes[i].DrawRect, CharacterSelectIconType.Hero,
                                                             -1, 0, false, mGame1Player.heroes[i].battledata.SecondaryColour, true);
                    mCharacterSelectGridIcons[i].SetOverridePortraitRectangle(mGame1Player.heroes[i].Get10X10RectangleForPortraitSCreen());

                }
                mCharacterSelectGridIcons[i].HotSelected = false;
            }

            // Hero 0 starts highlighted, and the monster row below is built for it.
            mCharacterSelectGridIcons[mSelectedHeroID].HotSelected = true;

            // One icon per unlocked backup slot, plus one more when slots remain locked. For
            // example, 2 unlocked of a maximum of 4 gives 3 icons, the last showing a locked slot.
            // With all 4 unlocked there are exactly 4.
            mNumMonsterIcon = mGame1Player.heroes[mSelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked;

            if (mGame1Player.heroes[mSelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < mGame1Player.heroes[mSelectedHeroID].MaximumNumberOfBackUpMonsterSlots)
            {
                mNumMonsterIcon++;
            }

            // PetMonsters of the selected hero must hold at least mNumMonsterIcon entries.
            mMonsterSelectGridIcons = new CharacterSelectIcon[mNumMonsterIcon];

            for (int i = 0; i < mNumMonsterIcon; i++)
            {
                mMonsterSelectGridIcons[i] = new CharacterSelectIcon(new Vector3(mFirstMonsterPos.X + i * (PORTRAIT_OFFSET_X), mFirstMonsterPos.Y,PORTRAIT_SCALE));

                // MonsterID -1 marks a slot with no monster. Such a slot is shown as locked when
                // its index is at or past the unlocked count, otherwise as empty. Locked and empty
                // icons receive the slot index, while full ones receive -1 and 0.
                if (mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].MonsterID == -1)
                {
                    if (i >= mGame1Player.heroes[mSelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked)
                    {
                        mMonsterSelectGridIcons[i].SetUpStatus(mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Locked,
                                                            i, i, false, mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].petmonster.battledata.SecondaryColour, false);
                    }
                    else
                    {
                        mMonsterSelectGridIcons[i].SetUpStatus(mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Empty,
                                                                 i, i, false, mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].petmonster.battledata.SecondaryColour, false);

                    }
                }
                else
                {
                    mMonsterSelectGridIcons[i].SetUpStatus(mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Full,
                                                           -1, 0, false, mGame1Player.heroes[mSelectedHeroID].PetMonsters[i].petmonster.battledata.SecondaryColour, false);
                }
                mMonsterSelectGridIcons[i].HotSelected = false;
            }
        }

        /// <summary>
        /// Expects _multiTouchTapArray entries with X below 0 to be skipped as unused taps.
        /// </summary>
        public void Update(float _deltaTime, Vector2[] _multiTouchTapArray)
        {
            lerp_confirm.UpdateLerp(_deltaTime);
            // delta time for the tweeners, so update all tweeners before checking for ponts..

            mLerpText.UpdateLerpHandler(_deltaTime);
            mBack.UpdateLerper(_deltaTime);
            mCloudSave.UpdateLerper(_deltaTime);
            confirmbox.UpdateTutorialBox(_deltaTime);
            mUncutDice.UpdateUncutDice(_deltaTime);
            mUncutDice.UpdateColours(_deltaTime);

            // When the exit slide started, the screen finishes once the back button's X leaves the
            // range 0 to ReferenceScreenRes.X. Returning here blocks all taps during the slide.
            if (mIsLerping)
            {
                if (mBack.GetPos().X < 0 || mBack.GetPos().X > Game1.ReferenceScreenRes.X)
                {
                    mIsLerping = false;
                    mIsComplete = true; 
                }
                return;
            }

            bool isSaveSelected = false;
            isSaveSelected = mCloudSave.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            if (isSaveSelected)
            {
                // Accept path: clears the switched-account flag, restores music volume, and starts
                // the exit slide from the current text offset to twice the screen width. It also
                // sends the confirm box back left, updates the save file from mGame1Player and
                // sets the request string.
                SignInController.mInstance.IsSwitchedAccount = false;
                MusicManager.SetVolumeForOptions(Game1.MusicVolume);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                // Starting from mLerpText.Value avoids a jump if the entry slide has not finished.
                mLerpText.SetLerp(true, Game1.ReferenceScreenRes.X * 2, mLerpText.Value, LERP_SPEED);
                mBack.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mCloudSave.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mIsLerping = true;
                mIsCloudFile = true;

                lerp_confirm.SetUpCustomLerp(posConfirm, new Vector2(-Game1.ReferenceScreenRes.X, posConfirm.Y));
                lerp_confirm.SetLerpSpeed(2);
                PrilaTro.SaveSystem.SaveSelectionHandler.UpdateSaveFile(mGame1Player);
                Game1.g_requestUserItemNow = "restoremaybe";
            }
            // Each hero icon is tested against every valid tap. The test adds the current text
            // offset to the icon's stored X so that hits match where Draw places it.
            bool isThereAPointCollision = false;
            for (int i = 0; i < mCharacterSelectGridIcons.Length; i++)
            {
                // for each heroIcon, check if its clicked..
                for (int j = 0; j < _multiTouchTapArray.Length; j++)
                {
                    if (_multiTouchTapArray[j].X >= 0)
                    {
                        isThereAPointCollision = MathStuff.CheckPointCollision(true,
                        new Vector2(mCharacterSelectGridIcons[i].vLocation.X + mLerpText.Value, mCharacterSelectGridIcons[i].vLocation.Y),
                            mCharacterSelectGridIcons[i].scale,
                            mCharacterSelectGridIcons[i].DrawRect.Width,
                            mCharacterSelectGridIcons[i].DrawRect.Height,
                            _multiTouchTapArray[j]);

                        if (isThereAPointCollision)
                        {
                            // The old highlight is cleared before the new one is set, so exactly
                            // one hero icon stays highlighted.
                            mCharacterSelectGridIcons[mSelectedHeroID].HotSelected = false;
                            mCharacterSelectGridIcons[i].HotSelected = true;
                            mSelectedHeroID = i;

                            // The icon count is recomputed for the newly selected hero and the
                            // monster row is rebuilt to match, in the same way as in Setup.
                            mNumMonsterIcon = mGame1Player.heroes[mSelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked;
                            if (mGame1Player.heroes[mSelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < mGame1Player.heroes[mSelectedHeroID].MaximumNumberOfBackUpMonsterSlots)
                            {
                                mNumMonsterIcon++;
                            }
                            // A new array replaces the old one. Draw loops up to mNumMonsterIcon,
                            // which is updated in the same step, so the count and array length
                            // stay equal.
                            mMonsterSelectGridIcons = new CharacterSelectIcon[mNumMonsterIcon];
                            for (int monsterstatusicon = 0; monsterstatusicon < mNumMonsterIcon; monsterstatusicon++)
                            {
                                mMonsterSelectGridIcons[monsterstatusicon] = new CharacterSelectIcon(new Vector3(mFirstMonsterPos.X + monsterstatusicon * (PORTRAIT_OFFSET_X), mFirstMonsterPos.Y, PORTRAIT_SCALE));
                                if (mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].MonsterID == -1)
                                {
                                    if (monsterstatusicon >= mGame1Player.heroes[mSelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked)
                                    {
                                        mMonsterSelectGridIcons[monsterstatusicon].SetUpStatus(mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Locked,
                                                                            monsterstatusicon, monsterstatusicon, false, mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].petmonster.battledata.SecondaryColour, false);
                                    }
                                    else
                                    {
                                        mMonsterSelectGridIcons[monsterstatusicon].SetUpStatus(mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Empty,
                                                                                monsterstatusicon, monsterstatusicon, false, mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].petmonster.battledata.SecondaryColour, false);

                                    }
                                }
                                else
                                {
                                    mMonsterSelectGridIcons[monsterstatusicon].SetUpStatus(mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Full,
                                                                           -1, 0, false, mGame1Player.heroes[mSelectedHeroID].PetMonsters[monsterstatusicon].petmonster.battledata.SecondaryColour, false);
                                }
                                mMonsterSelectGridIcons[monsterstatusicon].HotSelected = false;
                            }
                            // Leaves only the tap loop. Later hero icons are still tested, so a
                            // later hit in the same frame would become the selection.
                            break;
                        }
                    }
                }
            }

            bool goBackPressed = false;

            goBackPressed = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            // The hardware back button counts only while the back button's X is not negative, that
            // is, after it has slid in from the left.
            if (mGame1Player.playerinput.BackbuttonPressed && mBack != null)
            {
                if (mBack.GetPos().X >= 0f)
                {
                    goBackPressed = true;
                }
            }

            if (goBackPressed)
            {
                // The flag is cleared so the same press is not handled again on the next frame.
                mGame1Player.playerinput.BackbuttonPressed = false;
                // If the account was switched, the sign-in is swapped back before the flag is
                // reset.
                if (SignInController.mInstance.IsSwitchedAccount)
                {
                    SignInController.mInstance.SwapSignIn();
                }
                SignInController.mInstance.IsSwitchedAccount = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                // With autosave on and a value stored under the key built from the signed-in
                // player's ID, local scores are loaded back into mGame1Player.
                if (Game1.g_autoSave && "" != UnityEngine.PlayerPrefs.GetString("tddw_" + SignInController.mInstance.GetPlayerID(), ""))
                {
                    SaveLoad.LoadScores(mGame1Player, 0, true);
                }
                // The exit slide is identical to the accept path, except that mIsCloudFile ends up
                // false. Both the cancel and confirm sounds play.
                mLerpText.SetLerp(true, Game1.ReferenceScreenRes.X * 2, mLerpText.Value, LERP_SPEED);
                mBack.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mCloudSave.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mIsLerping = true;
                mIsCloudFile = false;
                lerp_confirm.SetUpCustomLerp(posConfirm, new Vector2(-Game1.ReferenceScreenRes.X, posConfirm.Y));
                lerp_confirm.SetLerpSpeed(2);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

            }
        }

        /// <summary>
        /// Nothing here reads input or changes state. All horizontal motion comes from
        /// mLerpText.Value and the lerp_confirm and button lerpers advanced in Update.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToPlayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
            //open box box
            confirmbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(lerp_confirm.Offset.X, lerp_confirm.Offset.Y));

            TextFunctions.DrawTextWithDropShadow(AllGameText.CloudDownloadScreen_Heros, TEXT_SCALE, new Vector2(mLerpText.Value, START_Y),
                Color.White, 1, _gameFont, _pointSpriteBatch, Game1.ReferenceScreenRes, true, false);

            TextFunctions.DrawTextWithDropShadow(AllGameText.CloudDownloadScreen_Monsters, TEXT_SCALE, new Vector2(mLerpText.Value, START_Y + OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y),
                        Color.White, 1, _gameFont, _pointSpriteBatch, Game1.ReferenceScreenRes, true, false);


            TextFunctions.DrawTextWithDropShadow(AllGameText.CloudDownloadScreen_UncutDice, TEXT_SCALE, new Vector2(mLerpText.Value, START_Y + TEXT_POS_X * Game1.ScreenRatioUpwardsMultiplier.Y),
                       Color.White, 1, _gameFont, _pointSpriteBatch, Game1.ReferenceScreenRes, true, false);

            // The count sits 100 to the right of the text offset on the uncut dice row, beside the
            // dice sprite drawn at mPortraitStartingPos plus the same offset.
            TextFunctions.DrawTextWithDropShadow(AllGameText.CaptureDice_X + mNumUncutDice.ToString(), 6, new Vector2(mLerpText.Value + PORTRAIT_OFFSET_X, START_Y + TEXT_POS_X * Game1.ScreenRatioUpwardsMultiplier.Y + PORTRAIT_OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y),
                       Color.White, 1, _gameFont, _pointSpriteBatch, Game1.ReferenceScreenRes, true, false);


            mUncutDice.DrawUncutDice(_pointSpriteBatch, new Vector2(mPortraitStartingPos + mLerpText.Value, START_Y + TEXT_POS_X * Game1.ScreenRatioUpwardsMultiplier.Y + PORTRAIT_OFFSET_Y * Game1.ScreenRatioUpwardsMultiplier.Y), _spriteSheet, false);

            mBack.DrawButton(_pointSpriteBatch, _spriteSheet, _gameFont);
            mCloudSave.DrawButton(_pointSpriteBatch, _spriteSheet, _gameFont);


            // The icons get (Value, 0) as an offset, so their stored positions stay unchanged
            // while they slide with the labels.
            for (int i = 0; i < mNumCharacterIcon; i++)
            {
                mCharacterSelectGridIcons[i].DrawCharacterSelectIcon(_pointSpriteBatch, _spriteSheet, _gameFont, mGame1Player, 0, new Vector2(mLerpText.Value, 0));
            }

            for (int i = 0; i < mNumMonsterIcon; i++)
            {
                mMonsterSelectGridIcons[i].DrawCharacterSelectIcon(_pointSpriteBatch, _spriteSheet, _gameFont, mGame1Player, 0, new Vector2(mLerpText.Value, 0));
            }
        }

        /// <summary>
        /// Polled by the caller; it becomes true only after a button press and the completed exit
        /// slide.
        /// </summary>
        public bool IsComplete()
        {
            return mIsComplete;
        }

    }
}
