/*
 * Turns the current story element and a step index into one cutscene step: the text to show, the
 * kind of event, and two flags that mark the end of the sequence. The element comes from
 * StoryCheck.ActiveStoryElement, so StoryCheck must choose it before any step is requested. ID
 * counts steps from 0 within that element. LastEvent marks the final step that still has content,
 * and BeyondLastEvent marks an index past the end. Some steps also change game state directly
 * (progress counts, saving, tutorial and overlay modes, purchase flags), and that code runs on
 * every call that lands on such a step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Has only a static method, so it keeps no state of its own; sequence progress lives in the ID
    /// the caller passes and in StoryCheck's static element.
    /// </summary>
    class StoryCueSheet
    {

        /// <summary>
        /// Every out value gets a default first; then at most one element branch and one step
        /// branch overwrite some of them. HoldTime and Position are never changed after their
        /// defaults. ID is passed by ref but only read, so advancing it is the caller's job.
        /// GameFont is used only by the purchase overlay step of MonsterBargainPerson.
        /// </summary>
        internal static void GetStoryState(ref int ID,
            out string BoxText,
            out StoryEventType storyeventtype,
            out float HoldTime,
            out Vector2 Position,
            out bool LastEvent, out bool BeyondLastEvent,
            Player localplayer, SpriteFont GameFont
            
            )
        {
            // With these defaults, a step that sets only BoxText is a plain tap-to-continue box,
            // and an index that matches no step returns an empty box with both flags false.
            storyeventtype = StoryEventType.TextBoxWaitForTap;
            BoxText = string.Empty;
            HoldTime = 0;
            Position = new Vector2(300, 100);
            LastEvent = false;
            BeyondLastEvent = false;

            // None means no element was chosen. Its three steps are the teacher's how-to-play
            // texts; the third uses the coin variant and is marked as the last.
            if (StoryCheck.ActiveStoryElement == StoryElement.None)
            {
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.Teacher_HowTpPlay;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.Teacher_HowTpPlay2;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = AllGameText.Teacher_HowTpPlay3;
                    LastEvent = true;


                }
                else
                {
                    // Every element follows this pattern: the first ID past the last content step
                    // sets both flags and leaves BoxText empty. Example: for None, ID 3 returns
                    // LastEvent and BeyondLastEvent both true.
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.DiceRecipeGuyUnlocked)
            {
                // DiceRecipeGuyUnlocked has two steps; the second uses the coin variant and is the
                // last.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.DiceRecipeGuy_SavedHimFromDoom;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = AllGameText.DiceRecipeGuy_SavedHimFromDoom2;
                    LastEvent = true;


                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ShopGuyUnlocked)
            {
                // ShopGuyUnlocked has two plain tap steps, with ID 1 the last.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ShopKeeperDiscovered;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ShopKeeperDiscovered02;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }


            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ActivistsUnlocked)
            {
                // ActivistsUnlocked has four plain tap steps, with ID 3 the last.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ACtivistsDiscovered;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ACtivistsDiscovered2;


                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ACtivistsDiscovered3;


                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ACtivistsDiscovered4;
                    LastEvent = true;


                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.RateOurGame)
            {
                if (ID == 0)
                {
                    // Before the first text, progress is lifted to at least 7 completed and 7
                    // unlocked in area 0, and to 5 completed and 6 unlocked in area 1; higher
                    // values are kept. Example: StoryCheck picks this element when area 1 has 4
                    // completions, so [1] goes from 4 to 5, while an area 0 count of 7 is left as
                    // is.
                    if (Player.CompletedLevelsPerArea[0] < 7)
                    {
                        Player.CompletedLevelsPerArea[0] = 7;
                    }
                    if (Player.CompletedLevelsPerArea[1] < 5)
                    {
                        Player.CompletedLevelsPerArea[1] = 5;
                    }

                    if (Player.UnlockedLevelsPerArea[0] < 7)
                    {
                        Player.UnlockedLevelsPerArea[0] = 7;
                    }
                    if (Player.UnlockedLevelsPerArea[1] < 6)
                    {
                        Player.UnlockedLevelsPerArea[1] = 6;
                    }
                    // Saving waits for Game1.g_autoSave and comes after all four minimums are
                    // applied, so the saved scores already include them.
                    if (Game1.g_autoSave)
                    {
                        SaveLoad.SaveScores(localplayer, 0);
                    }
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RateOurGame01;
                }
                else if (ID == 1)
                {

                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RateOurGame02;
                }
                else if (ID == 2)
                {

                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RateOurGame03;
                }
                else if (ID == 3)
                {

                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RateOurGame04;
                }
                else if (ID == 4)
                {

                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RateOurGame05;
                }
                else if (ID == 5)
                {
                    // The store page opens before this step's outputs are filled in, and the call
                    // repeats whenever this element is asked for ID 5.
                    AppStoreLinker.OpenAppStore(ExternalLinks.TinyDiceDungeon);
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = AllGameText.RateOurGame06;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }

            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.CaptureDiceGuyUnlocked)
            {
                // CaptureDiceGuyUnlocked has 15 steps, from 0 to 14, and none of them sets
                // LastEvent to true. The sequence therefore ends only when ID 15 or higher returns
                // both flags.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.CaptureDiceUnlcoked1;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.CaptureDiceUnlcoked2;
                    LastEvent = false;

                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.CaptureDiceUnlcoked3;
                    LastEvent = false;

                }
                else if (ID == 3)
                {
                    // Step 3 starts the capture demo with no text box. It switches
                    // Game1.tutorialmode and the overlay mode and sets the first hero's target X
                    // to 0; the first mini-game step with text follows at ID 4.
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                    Game1.tutorialmode = ActiveTutorialMode.CaptureDiceGameDemo01;
                    GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.CaptureMonsterGameSetUp;
                    localplayer.heroes[0].TargetWorldPosition.X = 0;
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked4;
                    LastEvent = false;
                }
                else if (ID == 5)
                {
                    // Mini-game steps without a text box set no BoxText, so it stays empty from
                    // the default.
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                    LastEvent = false;

                }
                else if (ID == 6)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked5;
                    LastEvent = false;
                }
                else if (ID == 7)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked6;
                    LastEvent = false;
                    // Besides its text, step 7 raises
                    // StorySceneManager.TutorialCaptureGame_GoToNextPhase.
                    StorySceneManager.TutorialCaptureGame_GoToNextPhase = true;

                }
                else if (ID == 8)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked7;
                    LastEvent = false;
                }

                else if (ID == 9)
                {
                    // Step 9 unblocks the capture dice roll button and shows no text; it does not
                    // touch LastEvent, so the default false applies.
                    StorySceneManager.BlockCaptureDiceRollButton = false;
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;
                }
                else if (ID == 10)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked8;
                    LastEvent = false;
                }
                else if (ID == 11)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked9;
                    LastEvent = false;
                }
                else if (ID == 12)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked10;
                    LastEvent = false;
                }
                else if (ID == 13)
                {
                    storyeventtype = StoryEventType.CaptureDiceMiniGameWithTextBox;
                    BoxText = TransitionalText.CaptureDiceUnlcoked11;
                    LastEvent = false;
                }

                else if (ID == 14)
                {
                    // Step 14 is the last step with any content, yet it shows no text and leaves
                    // LastEvent false; the end signal comes from ID 15.
                    storyeventtype = StoryEventType.CaptureDiceMiniGameNoTextBox;

                    LastEvent = false;

                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }

            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MonsterBargainPerson)
            {
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    // Step 0 enables the first-time-buyer item and forces monster bargains before
                    // the first text appears, so both flags are already set when the purchase
                    // overlay opens at step 3.
                    FirstTimeBuyer_bargains.FirstTimeBuyerSystem.EnableThisItemFromStoryCueSheet = true;
                    IAP_OverLayController.ForceMonsterBargains = true;
                    BoxText = AllGameText.MonsterBargainDiscovered1;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MonsterBargainDiscovered2;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MonsterBargainDiscovered3;

                }
                else if (ID == 3)
                {
                    // The purchase overlay opens with the player and font passed in, and this same
                    // step is marked as the last.
                    Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MonsterBargainDiscovered4;
                    LastEvent = true;

                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
            {
                // MinerGuyUnlocked has five steps; only the last, ID 4, uses the coin variant.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MinerDiscovered1;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MinerDiscovered2;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MinerDiscovered3;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.MinerDiscovered4;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = AllGameText.MinerDiscovered5;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }

            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ItemsGuyUnlocked)
            {
                // ItemsGuyUnlocked has five plain tap steps with ID 4 the last; the explicit false
                // on steps 2 and 3 matches the default.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ItemsDicsovered1;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ItemsDicsovered2;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ItemsDicsovered3;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ItemsDicsovered4;
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ItemsDicsovered5;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }

            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.KingdomOfCourageGuyFound)
            {
                // KingdomOfCourageGuyFound has five plain tap steps, with ID 4 the last and ID 5
                // the end signal.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval01;
                    LastEvent = false;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval02;
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval03;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval04;
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.MultiPlayerReval05;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.BiologistMet)
            {
                // BiologistMet has five plain tap steps, with ID 4 the last and ID 5 the end
                // signal.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal01;
                    LastEvent = false;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal02;
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal03;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal04;
                    LastEvent = false;
                }
                else if (ID == 4)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.BiologistReveal05;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.ArchitectMet)
            {
                // ArchitectMet has four content steps; the coin variant is on step 1 rather than
                // on the last one.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.ArchitectReveal01;
                    LastEvent = false;
                }
                else if (ID == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWithCoinsForTap;
                    BoxText = TransitionalText.ArchitectReveal02;
                    LastEvent = false;
                }
                else if (ID == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.ArchitectReveal03;
                    LastEvent = false;
                }
                else if (ID == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = TransitionalText.ArchitectReveal04;
                    LastEvent = true;
                }
                else if (ID == 4)
                {
                    // ID 4 is the first index past the content here, so it returns both end flags.
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFirstFloor)
            {
                // A player who has already climbed the tower (HighestLevelReachedInRiskyTower
                // above 0) skips the three tower intro texts because the index is shifted by 3.
                // Example: a returning player's ID 0 maps to 3, the store intro; ID 1 maps to 4,
                // the shop, which is the last step; ID 2 maps to 5, the end. A new player sees IDs
                // 0 to 4 and ends at 5.
                int ID2 = ID;
                if (localplayer.HighestLevelReachedInRiskyTower > 0)
                {
                    ID2 = ID + 3;
                }
                if (ID2 == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RiskyTower_TowerIntro1_A;

                }
                else if (ID2 == 1)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RiskyTower_TowerIntro1_B;

                }
                else if (ID2 == 2)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RiskyTower_TowerIntro1_C;

                }
                else if (ID2 == 3)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.RiskyTower_StoreIntro1_A;

                }
                else if (ID2 == 4)
                {
                    // The last step uses the tower shop event type instead of a plain box, and
                    // still carries its text.
                    storyeventtype = StoryEventType.TowerShop;
                    BoxText = AllGameText.RiskyTower_StoreIntro1_B;
                    LastEvent = true;

                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }

            }
            else if (StoryCheck.ActiveStoryElement == StoryElement.Risky_TowerStoreFloor6)
            {
                // Every tower checkpoint from room 5 upward uses this one step: the shop event
                // with its text, marked as the last, with ID 1 as the end.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TowerShop;
                    BoxText = AllGameText.RiskyTowerStore_Floor6;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }

            }
            else
            {
                // Covers any element without its own branch, including FirstLevelComplete, which
                // StoryCheck sets at level 1. It shows ItemsDicsovered1 as a single last step and
                // ends at ID 1.
                if (ID == 0)
                {
                    storyeventtype = StoryEventType.TextBoxWaitForTap;
                    BoxText = AllGameText.ItemsDicsovered1;
                    LastEvent = true;
                }
                else
                {
                    LastEvent = true;
                    BeyondLastEvent = true;
                }
            }




        }


    }
}
