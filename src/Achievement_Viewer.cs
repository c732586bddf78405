/*
 * Runs the achievements screen: a paged grid of entries, a detail view for one chosen entry with a
 * text box and an OK button, and a Back button that slides the whole screen away. Setup must run
 * first, since it builds the grid and the Back button and parks the lerp controllers at their
 * starting offsets. Each frame UpdateAchievementViwer advances every lerp, reads taps and the
 * hardware back flag, and starts new slides, while DrawAchievementViewer draws each part at its
 * lerp's current offset. Flags set in Update decide what Draw shows, and Draw itself clears
 * mIsLerpPageOff when a page-change slide ends. Update returns false once the Back exit slide has
 * carried the Back button off screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class Achievement_Viewer
    {
        /// <summary>
        /// Grid of achievement entries and its paging. Setup creates a new grid object on each
        /// call, so GetAchievementEntry and every update or draw need Setup to have run.
        /// </summary>
        Achievements_EntriesGrid achievementgrid;

        /// <summary>
        /// Offset of the current grid page. It is passed both to the grid's drawing and to its tap
        /// test, so hits line up with where the page is drawn. It slides the page in from the right
        /// on Setup and away to the right on Back. It moves the page up off screen when an entry
        /// opens, back down from above when the entry closes, and in from above or below on a page
        /// change.
        /// </summary>
        Lerp_OffsetManager mLerpControllerForScreen2 = new Lerp_OffsetManager();
        /// <summary>
        /// Offset of the page being left during a page change. It is drawn with
        /// DrawAchievementGrid3 only while mIsLerpPageOff is set.
        /// </summary>
        Lerp_OffsetManager mLerpControllerForScreen3 = new Lerp_OffsetManager();
        /// <summary>
        /// Slides the chosen entry's selected view along y = 328. It runs between one screen width
        /// left of the origin and x = 200, inward on open and outward on close.
        /// </summary>
        Lerp_OffsetManager mLerpSelectedEntry = new Lerp_OffsetManager();

        /// <summary>
        /// Last pick from the grid, which may be a page arrow rather than an entry; an mDirectional
        /// of 2 or 1 turns the pick into a page change. Set to null by Setup and once a closed
        /// detail view's OK button has left the screen.
        /// </summary>
        Achievement_Entry mSelectedEntry = null;
        /// <summary>
        /// Text box for the chosen entry. Each SetAchievementMessage call replaces it with a new
        /// instance.
        /// </summary>
        TutorialBox mTutbox;
        /// <summary>
        /// Scale, position and sample string handed unchanged to every SetUpTutorial call in
        /// SetAchievementMessage, so all achievements share one box layout.
        /// </summary>
        float mTutScale = 3f;
        Vector2 mTutPos = new Vector2(500, 230);
        string mTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHH";

        /// <summary>
        /// Drives the text box's offset. SetUp is called when an entry opens and LerpOffscreen when
        /// it closes. Draw places mTutbox at its lerpoffsetmanager offset.
        /// </summary>
        ShopLerper mLerpText = new ShopLerper();

        /// <summary>
        /// True from the moment an entry opens until its closing slide has carried the OK button
        /// past the left edge. While it is true, the grid stops updating and the detail view
        /// updates and draws.
        /// </summary>
        bool mIsEntryChosen = false;
        /// <summary>
        /// Set when OK closes the detail view. Update then waits for the OK button to leave the
        /// screen before clearing mIsEntryChosen and mSelectedEntry.
        /// </summary>
        bool mIsEntryClosed = false;
        /// <summary>
        /// Set on a page change so that Draw also draws the outgoing page. Draw clears it once
        /// mLerpControllerForScreen3 reports its lerp complete.
        /// </summary>
        bool mIsLerpPageOff = false;
        /// <summary>
        /// Set when Back is pressed. Each later Update checks whether the Back button has left the
        /// screen; once it has, Update clears this flag and returns false.
        /// </summary>
        bool mIsLerping = false;

        /// <summary>
        /// Created each time an entry opens and kept afterwards. Setup resets it to null, so code
        /// outside the detail-view block checks for null before using it.
        /// </summary>
        UIButton mOK = null;
        /// <summary>
        /// Exit button, built in Setup and used without a null check by Update and Draw. It also
        /// slides aside while an entry is open. Its x position is the signal that the exit slide
        /// has finished.
        /// </summary>
        UIButton mBack = null;

        /// <summary>
        /// Passed to each SetLerpSpeed and SetupLerper call in this class, so those slides share
        /// one rate.
        /// </summary>
        float mLerpSpeed = 1.7f;

        /// <summary>
        /// Builds nothing; Setup creates the grid and the Back button, so it must run before the
        /// first update or draw.
        /// </summary>
        public Achievement_Viewer()
        {

        }

        /// <summary>
        /// Builds a fresh text box for the chosen entry: when unlocked it shows the achievement's
        /// title and description, otherwise the shared starting message followed by the
        /// description. The unlock state is read from mSelectedEntry rather than _entry, so
        /// mSelectedEntry must already be set; the caller in Update assigns it to the same entry
        /// just before calling. Every case passes the same position, scale, sample string and
        /// flags, so only the text differs.
        /// </summary>
        public void SetAchievementMessage(Achievement_Entry _entry, SpriteFont _gameFont)
        {
            // Created before the switch, so a type with no matching case leaves a new box with no
            // tutorial text set up.
            mTutbox = new TutorialBox();
            // Each case pairs one achievement type with the text constants whose number matches
            // its place in this switch, 001 for the first case through 033 for the last.
            switch (_entry.mAchievementType)
            {
                case AchievementType.Level_AnyHeroToLevel1:
                    {
                        // Locked and unlocked entries end with the same description, so the goal
                        // is shown either way; only the opening text changes.
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            // The unlocked form joins title and description with "~~" between
                            // them. The locked form below puts the starting message directly in
                            // front of the description with no separator.
                            mTutbox.SetUpTutorial(AllGameText.Achievement001 + "~~" + AllGameText.AchievementDescription001, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription001, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                // This and every later case repeat the first case's unlocked/locked branching,
                // each with its own numbered text pair.
                case AchievementType.Level_AnyHeroToLevel10:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement002 + "~~" + AllGameText.AchievementDescription002, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription002, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }                            
                        }
                    break;
                case AchievementType.Level_AnyHeroToLevel30:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement003 + "~~" + AllGameText.AchievementDescription003, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription003, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        } 
                       
                    }
                    break;
                case AchievementType.Level_AnyHeroToLevel50:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement004 + "~~" + AllGameText.AchievementDescription004, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription004, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;

                case AchievementType.Capture_your1stmonster:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement005 + "~~" + AllGameText.AchievementDescription005, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription005, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                       
                    }
                    break;
                case AchievementType.Capture_30monsters:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement006 + "~~" + AllGameText.AchievementDescription006, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription006, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Capture_100monsters:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement007 + "~~" + AllGameText.AchievementDescription007, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription007, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Capture_20UniqueMonsters:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement008 + "~~" + AllGameText.AchievementDescription008, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription008, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Capture_40UniqueMonsters:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement009 + "~~" + AllGameText.AchievementDescription009, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription009, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Capture_100UniqueMonsters:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement010 + "~~" + AllGameText.AchievementDescription010, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription010, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Release_1Monster:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement011 + "~~" + AllGameText.AchievementDescription011, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription011, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Build_your1stDice:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement012 + "~~" + AllGameText.AchievementDescription012, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription012, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Build_10Dice:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement013 + "~~" + AllGameText.AchievementDescription013, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription013, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Build_50Dice:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement014 + "~~" + AllGameText.AchievementDescription014, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription014, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;

                case AchievementType.Unlock_Wizard:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement015 + "~~" + AllGameText.AchievementDescription015, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription015, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Unlock_Ninja:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement016 + "~~" + AllGameText.AchievementDescription016, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription016, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Unlock_Hunter:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement017 + "~~" + AllGameText.AchievementDescription017, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription017, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;

                case AchievementType.ObtainItem_AttackAPull:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement018 + "~~" + AllGameText.AchievementDescription018, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription018, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Smash_1Dice:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement019 + "~~" + AllGameText.AchievementDescription019, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription019, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                       
                    }
                    break;
                case AchievementType.Smash_10Dice:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement020 + "~~" + AllGameText.AchievementDescription020, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription020, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Build_15CaptureDiceToWizard:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement021 + "~~" + AllGameText.AchievementDescription021, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription021, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Build_50CaptureDiceToWizard:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement022 + "~~" + AllGameText.AchievementDescription022, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription022, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;

                case AchievementType.Complete_50Quests:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement023 + "~~" + AllGameText.AchievementDescription023, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription023, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Kill_200Monsters:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement024 + "~~" + AllGameText.AchievementDescription024, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription024, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Capture_HeartBeaterMonster:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement025 + "~~" + AllGameText.AchievementDescription025, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription025, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Roll_2000DiceDamage:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement026 + "~~" + AllGameText.AchievementDescription026, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription026, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Train_MonsterTolvl30:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement027 + "~~" + AllGameText.AchievementDescription027, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription027, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;

                case AchievementType.Defeat_1inPVP:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement028 + "~~" + AllGameText.AchievementDescription028, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription028, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Defeat_10inPVP:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement029 + "~~" + AllGameText.AchievementDescription029, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription029, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Defeat_50inPVP:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement030 + "~~" + AllGameText.AchievementDescription030, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription030, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Defeat_100inPVP:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement031 + "~~" + AllGameText.AchievementDescription031, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription031, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Defeat_500inPVP:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement032 + "~~" + AllGameText.AchievementDescription032, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription032, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
                case AchievementType.Steal_500TrophyDice:
                    {
                        if (mSelectedEntry.IsAchievementUnlocked())
                        {
                            mTutbox.SetUpTutorial(AllGameText.Achievement033 + "~~" + AllGameText.AchievementDescription033, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(AllGameText.AchievementStartingMessage + AllGameText.AchievementDescription033, _gameFont, ActiveTutorialMode.None, true,
                mTutPos, mTutLength, mTutScale, false);
                        }
                        
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Looks up an entry by type in the current grid. It is valid only after Setup, since
        /// achievementgrid stays null until then.
        /// </summary>
        public Achievement_Entry GetAchievementEntry(AchievementType _type)
        {
            return achievementgrid.GetAchievementEntry(_type);
        }

        /// <summary>
        /// Puts the screen into its opening state and must run before each showing. It clears every
        /// flag and selection, builds a new grid and Back button, and starts the slide-in.
        /// </summary>
        public void Setup()
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Achievements);
            mIsEntryChosen = false;
            mIsEntryClosed = false;
            mIsLerping = false;
            mIsLerpPageOff = false;
            // Clearing these matters because Draw tests mOK for null, and Update reads
            // mSelectedEntry only while mIsEntryChosen is set.
            mSelectedEntry = null;
            mOK = null;
            mBack = null;
            // Gets a new grid object on every Setup call, so the previous visit's grid instance is
            // dropped.
            achievementgrid = new Achievements_EntriesGrid();
            achievementgrid.SetUpEntriesGrid();
            // Back sits at (100, 550) and slides in from the right. The same spot is restored when
            // an entry closes.
            mBack = new UIButton(new Vector2(100, 550), new Vector2(100, 4));
            mBack.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mBack.SetTitle(AllGameText.Button_Back);
            // The grid starts two reference screen widths to the right and slides to the origin.
            // With a reference width of 800, for example, it would start at x = 1600.
            mLerpControllerForScreen2.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X * 2, 0), new Vector2(0, 0));
            mLerpControllerForScreen2.SetLerpSpeed(mLerpSpeed);
            // Start and end are equal, so the outgoing-page layer stays parked two screen heights
            // below until a page change gives it a real lerp.
            mLerpControllerForScreen3.SetUpCustomLerp(new Vector2(0, Game1.ReferenceScreenRes.Y * 2), new Vector2(0, Game1.ReferenceScreenRes.Y * 2));
            mLerpControllerForScreen3.SetLerpSpeed(mLerpSpeed);
        }

        /// <summary>
        /// Advances the screen by one frame. It returns false only on the frame where the Back exit
        /// slide is found finished, and every other path returns true. Order matters: lerps advance
        /// first, then the detail view's OK and hardware-back handling run before the grid tap
        /// test, and the Back button is checked last.
        /// </summary>
        public bool UpdateAchievementViwer(float _deltaTime, Vector2[] _multiTouchTapArray, SpriteFont _gameFont, Player localplayer)
        {

            // Every lerp advances each frame, even idle ones, so the checks below and the
            // following Draw see this frame's offsets.
            mLerpControllerForScreen2.UpdateLerp(_deltaTime);
            mLerpControllerForScreen3.UpdateLerp(_deltaTime);
            mBack.UpdateLerper(_deltaTime);
            mLerpSelectedEntry.UpdateLerp(_deltaTime);

            // Grid updates are skipped while an entry is open, freezing it behind the detail view.
            if (mIsEntryChosen == false)
            {
                achievementgrid.UpdateAchievmentGrid(_deltaTime);
            }

            // Exit check: the exit slide is over once the Back button's x crosses either screen
            // edge. With a reference width of 800, any x below 0 or at or above 800 clears the
            // flag and returns false before any input is read.
            if (mIsLerping == true)
            {
                if (mBack.GetPos().X < 0 || mBack.GetPos().X >= Game1.ReferenceScreenRes.X)
                {
                    mIsLerping = false;
                    return false;
                }
            }

            // mOK lives from the first opened entry until the next Setup, so its lerper keeps
            // being advanced even after it has slid away.
            if (mOK != null)
            {
                mOK.UpdateLerper(_deltaTime);
            }

            if (mIsEntryChosen == true)
            {
                // The text, the box and the entry animate only while the detail view is up.
                mLerpText.Update(_deltaTime);

                mTutbox.UpdateTutorialBox(_deltaTime);
                mSelectedEntry.UpdateEntry(_deltaTime);

              

                // Closing completes once the OK button is past the left edge. Only then is the
                // detail view hidden and the selection dropped, so the whole close slide is drawn
                // first.
                if (mIsEntryClosed == true)
                {
                    if (mOK.GetPos().X < 0)
                    {
                        mIsEntryChosen = false;
                        mSelectedEntry = null;
                    }
                }

                bool tIsOKPressed = false;

                // mOK is non-null here because it is created in the same step that sets
                // mIsEntryChosen.
                tIsOKPressed = mOK.IsButtonClicked(_deltaTime, _multiTouchTapArray);

                // Hardware back acts as OK while the OK button's x is not negative. Because this
                // block clears BackbuttonPressed before the Back check further down, one back
                // press closes the entry rather than leaving the screen.
                if (localplayer.playerinput.BackbuttonPressed == true && mOK != null)
                {
                    if (mOK.GetPos().X >= 0)
                    {
                        tIsOKPressed = true;
                    }
                }


                // OK starts the close. The grid slides down from two screen heights above back to
                // the origin, and Back returns to its home spot to slide in from the left. OK, the
                // entry and the text all slide off, and mIsEntryClosed then waits in the block
                // above for OK to leave.
                if (tIsOKPressed)
                {
                localplayer.playerinput.BackbuttonPressed = false;


                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    mIsEntryClosed = true;
                    mLerpControllerForScreen2.SetUpCustomLerp(new Vector2(0, -Game1.ReferenceScreenRes.Y * 2), new Vector2(0, 0));
                    mLerpControllerForScreen2.SetLerpSpeed(mLerpSpeed);
                    // Back is moved to (100, 550) before its new lerper is set up, because it was
                    // last sent off to the left when the entry opened.
                    mBack.SetPos(new Vector2(100, 550));
                    mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
                    mOK.LerpOffScreen();

                    // The entry leaves along y = 328, moving from x = 200 to one screen width left
                    // of the origin; this reverses its opening slide.
                    mLerpSelectedEntry.SetUpCustomLerp(new Vector2(200, 328), new Vector2(-Game1.ReferenceScreenRes.X, 328));
                    mLerpSelectedEntry.SetLerpSpeed(mLerpSpeed);

                    mLerpText.LerpOffscreen();

                }
            }


            // The grid's tap test uses the page's current offset, so a tap matches where the page
            // is drawn. A pick is either a page arrow, told apart by mDirectional, or an entry to
            // open.
            if(achievementgrid.IsAnyAchievementSelected(_deltaTime, _multiTouchTapArray, new Vector2(mLerpControllerForScreen2.Offset.X, mLerpControllerForScreen2.Offset.Y)))
            {
                // The pick is stored in mSelectedEntry even when it is a page arrow.
                mSelectedEntry = achievementgrid.GetSelectedAchievement();

                // An mDirectional of 2 turns the page forward. The old page, drawn through
                // mLerpControllerForScreen3, slides from the origin up to two heights above while
                // the new page rises from two heights below. mIsLerpPageOff makes Draw show both
                // pages until the old page's slide completes.
                if (mSelectedEntry.mDirectional == 2)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);

                    achievementgrid.GoToNextPage();

                    mIsLerpPageOff = true;
                    mLerpControllerForScreen3.SetUpCustomLerp(new Vector2(0, 0), new Vector2(0, -Game1.ReferenceScreenRes.Y * 2));
                    mLerpControllerForScreen3.SetLerpSpeed(mLerpSpeed);
                    mLerpControllerForScreen2.SetUpCustomLerp(new Vector2(0, Game1.ReferenceScreenRes.Y * 2), new Vector2(0, 0));
                    mLerpControllerForScreen2.SetLerpSpeed(mLerpSpeed);
                }
                else if (mSelectedEntry.mDirectional == 1)
                {
                    // An mDirectional of 1 turns back with mirror-image slides: the old page moves
                    // down and out while the new page comes in from above.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);

                    achievementgrid.GoToPreviousPage();

                    mIsLerpPageOff = true;
                    mLerpControllerForScreen3.SetUpCustomLerp(new Vector2(0, 0), new Vector2(0, Game1.ReferenceScreenRes.Y * 2));
                    mLerpControllerForScreen3.SetLerpSpeed(mLerpSpeed);
                    mLerpControllerForScreen2.SetUpCustomLerp(new Vector2(0, -Game1.ReferenceScreenRes.Y * 2), new Vector2(0, 0));
                    mLerpControllerForScreen2.SetLerpSpeed(mLerpSpeed);
                }
                else
                {
                    // Any other pick opens that entry's detail view.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);

                    mIsEntryChosen = true;
                    mIsEntryClosed = false;

                    // Runs after mSelectedEntry is assigned above, because the message reads its
                    // unlock state from that field.
                    SetAchievementMessage(mSelectedEntry, _gameFont);

                    // The entry switches to its selected view and slides in along y = 328, moving
                    // from one screen width left of the origin to x = 200.
                    mSelectedEntry.SwichToSelectedView();
                    mLerpSelectedEntry.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 328), new Vector2(200, 328));
                    mLerpSelectedEntry.SetLerpSpeed(mLerpSpeed);

                    // The grid slides up out of view while Back leaves to the left, so only the
                    // detail view and OK remain on screen.
                    mLerpControllerForScreen2.SetUpCustomLerp(new Vector2(0, 0), new Vector2(0, -Game1.ReferenceScreenRes.Y * 2));
                    mLerpControllerForScreen2.SetLerpSpeed(mLerpSpeed);
                    mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
                    // A new OK button is built each time an entry opens. It is placed where Back
                    // sits and slides in from the left.
                    mOK = new UIButton(new Vector2(100, 550), new Vector2(100, 4));
                    mOK.SetTitle(AllGameText.Button_OK);
                    mOK.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

                    // Starts the text box's slide in.
                    mLerpText.SetUp();

                }
                
            }
            // The Back check runs every frame. Hardware back counts only while Back's x is not
            // negative, so it stops counting once Back has slid past the left edge for an open
            // entry.
            bool tIsBackPressed = false;

            tIsBackPressed = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);

            if (localplayer.playerinput.BackbuttonPressed == true && mBack != null)
            {
                if (mBack.GetPos().X >= 0)
                {
                    tIsBackPressed = true;
                }
            }

            // Back starts the exit: the button slides off to the right, and the grid slides from
            // its current offset to two screen widths right at the same height. mIsLerping makes a
            // later Update return false once Back is past an edge.
            if (tIsBackPressed == true)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                mIsLerping = true;
                
                mBack.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mLerpControllerForScreen2.SetUpCustomLerp(new Vector2(mLerpControllerForScreen2.Offset.X, mLerpControllerForScreen2.Offset.Y), new Vector2(Game1.ReferenceScreenRes.X * 2, mLerpControllerForScreen2.Offset.Y));
                mLerpControllerForScreen2.SetLerpSpeed(mLerpSpeed);
            }

            // Normal frame; the screen stays active.
            return true;
        }

        /// <summary>
        /// Draws back to front: the current page, the outgoing page during a page change, the
        /// detail view, then the buttons. The buttons go through _pointSpriteBatchToPlayer and
        /// everything else through _pointSpriteBatch.
        /// </summary>
        public void DrawAchievementViewer(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToPlayer, SpriteFont _gameFont, Texture2D _HUDSheet, Texture2D _spriteSheet)
        {
            // The current page is drawn at mLerpControllerForScreen2's offset, the same offset
            // Update passes to the grid's tap test.
            achievementgrid.DrawAchievementGrid2(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, new Vector2(mLerpControllerForScreen2.Offset.X, mLerpControllerForScreen2.Offset.Y));

            // mIsLerpPageOff is cleared here in Draw, not in Update, on the first draw after the
            // outgoing page's slide completes; that frame draws only the current page.
            if (mIsLerpPageOff == true)
            {
                if (mLerpControllerForScreen3.IsLerpComplete() == false)
                {
                    achievementgrid.DrawAchievementGrid3(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, new Vector2(mLerpControllerForScreen3.Offset.X, mLerpControllerForScreen3.Offset.Y));
                }
                else
                {
                    mIsLerpPageOff = false;
                }
            }

            if (mIsEntryChosen == true)
            {
                // The entry and the text box use separate offsets, so each follows its own slide
                // in and out.
                Vector2 tOffset = new Vector2(mLerpSelectedEntry.Offset.X, mLerpSelectedEntry.Offset.Y);
                mSelectedEntry.DrawSelectedEntry(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, tOffset);
                mTutbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.lerpoffsetmanager.Offset.X, mLerpText.lerpoffsetmanager.Offset.Y));
            }

            // OK is drawn whenever it exists, including after it has slid away. Back is drawn on
            // every frame.
            if (mOK != null)
            {
                mOK.DrawButton(_pointSpriteBatchToPlayer, _spriteSheet, _gameFont);
            }

            mBack.DrawButton(_pointSpriteBatchToPlayer, _spriteSheet, _gameFont);

        }
    }
}
