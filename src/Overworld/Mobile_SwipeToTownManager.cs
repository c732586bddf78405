/*
 * Turns horizontal swipes into screen transitions: from the world map into town, from town back to
 * the map or level select, and between world map pages, the last of which is the spirit world.
 * UpdateDragSwapToMap runs each frame. It first clears the swipe flags whenever a menu, overlay,
 * tutorial step or pending hunt should block swiping, then acts on at most one remaining swipe.
 * All state is static and shared: WaitForDragToReset latches after each transition until every
 * touch lifts, LerpIsActive blocks new swipes while a slide runs, and ResetLerperNextFrame swaps
 * in fresh lerpers on the next call.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using PrilaTro.WorldMapNewAreaReveal;

namespace PrilaTro.Overworld
{
    class Mobile_SwipeToTownManager
    {
        internal static float SwipeTime = 0;
        /// <summary>
        /// Drives the slide from town back to the map; a new instance replaces it before each such
        /// slide.
        /// </summary>
        internal static LerpHandler_Float lerperForSwipingBackToWorldMap = new LerpHandler_Float();
        internal static bool LerpIsActive = false;

        /// <summary>
        /// Set when the town-to-map slide finishes; the next call replaces both lerpers and clears
        /// WaitForDragToReset.
        /// </summary>
        internal   static bool ResetLerperNextFrame = false;
        
        /// <summary>
        /// Set on a swipe into town made while WorldMap.ViewingMapNotQuests is false; it is true
        /// only if the active area is RiskyTower.
        /// </summary>
        internal static bool SwitchingBackToTower = false;
        /// <summary>
        /// Starts true, so swipes are ignored until the first frame with no active drag and no
        /// touch down.
        /// </summary>
        static bool WaitForDragToReset = true;

        internal static void Reset()
        {
                        
        }

        /// <summary>
        /// Chooses where the town-to-map slide ends: true forces the map view, false forces level
        /// select.
        /// </summary>
        static bool RevertToWorldMap = false;
        internal static void UpdateDragSwapToMap(bool DragActive, Vector2 DragVectorThisFrame, bool SwipeRight, bool SwipeLeft, float DeltaTime, Game1 Game1Instance, Vector2[] MultiTouchTouchArray)
        {
            if (SwipeRight || SwipeLeft)
            {
                if (OverWorldQuestRewardsManager.OverWorldQuestRewardActive)
                {
                    SwipeRight = false;
                    SwipeLeft = false;
                }

                if (Game1Instance.menustate == MenuState.TitleScreen)
                {
                    SwipeRight = false;
                    SwipeLeft = false;
                }
                if (Game1Instance.menustate == MenuState.Options)
                {
                    SwipeRight = false;
                    SwipeLeft = false;
                }
                if (WorldMapReveal.ScreenIsActive)
                {
                    SwipeRight = false;
                    SwipeLeft = false;
                }
                //dont try to swipe the map
                if (TutorialArrayConverter.ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(Game1Instance) && Game1.tutorialmode == ActiveTutorialMode.None)
                {
                    SwipeRight = false;
                    SwipeLeft = false;
                }
                // Until area 0 has a completed level, and during any tutorial step, swiping is
                // blocked, except in the four steps below that ask the player to swipe.
                if (Player.CompletedLevelsPerArea[0] < 1 || Game1.tutorialmode != ActiveTutorialMode.None)
                {
                    //6/5/2017 this is for swiping the map on the tutorial - we need the player to swipe the map to see the tower and assign their first dice
                    //but we dont want them to not accidentally swipe the worldmap open prior to collecting all their reward tasks
                    if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap
                       || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView
                       || Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap
                       || Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
                    {
                    }
                    else
                    {
                        SwipeLeft = false;                        
                        SwipeRight = false;
                    }
                }
                if (WorldMap.ViewingOverWorldTown && OverworldAutoHintUI.AutoHintUIManager.UI_IsBeingDragged )
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }
                if (Game1.overlaymode == OverlayMode.DiceSmashing ||
                        Game1.overlaymode == OverlayMode.WeeklyMonster
                        || Game1.overlaymode == OverlayMode.BuildingInterior
                        || Game1.overlaymode == OverlayMode.DiceBuilder
                        || Game1.overlaymode == OverlayMode.DiceBuilderReturn
                       )
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }

                // Any of these blocks swipes: a pending forced menu state, an unfinished drag
                // latch, a running slide, or an active hint manager.
                if (Game1.forcemenustatetoThis != CustomizationMode.None || WaitForDragToReset ||LerpIsActive || OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }
                if (Diceopedia.isPediaActive)
                {
                    SwipeLeft = false;
                    SwipeRight = false;

                }

                if ( Game1.overlaymode == OverlayMode.MonsterHunterScreen || MonsterHunter.MonsterHunterScreenManager.isCurrentlyHunting)
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }
                if (Game1.overlaymode == OverlayMode.BuyPremiumMonsterSlot)
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }
                // Any other overlay open blocks the swipe too.
                if (Game1.overlaymode != OverlayMode.None)
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }
                if (Game1.nextgamestate == GameState.HuntingGroundsFirstRunSetUp ||
                    Game1.nextgamestate == GameState.HuntingGrounds ||
                    Game1.nextgamestate == GameState.HuntingGroundsSetUp)
                {
                    SwipeLeft = false;
                    SwipeRight = false;
                }


            }

            // Clears the latch only when no drag is active and every MultiTouchTouchArray entry
            // has a negative X, which this code treats as a free touch slot. An empty array counts
            // as all touches finished.
            if (WaitForDragToReset && !DragActive)
            {
                bool AllDragsHaveFinished = true;
                for (int i = 0; i < MultiTouchTouchArray.Length; i++)
                {
                    if (MultiTouchTouchArray[i].X >= 0)
                    {
                        AllDragsHaveFinished = false;
                    }
                }
                if (AllDragsHaveFinished)
                {
                    WaitForDragToReset = false;
                }
            }
          
           

            // Fresh lerpers after the town-to-map slide. The latch is dropped here too, so the
            // next swipe is accepted at once.
            if ( ResetLerperNextFrame  )
            {
                ResetLerperNextFrame = false;
                lerperForSwipingBackToWorldMap = new LerpHandler_Float();
                lerperforpagesonMap = new LerpHandler_Float();

                WaitForDragToReset = false;
            }
    
            if (WaitForDragToReset == false)
            {
                //this is for swiping between worldmap and levelmap
                if (SwipeRight == true && WorldMap.ViewingOverWorldTown == false && LerpIsActive == false && Game1.forcemenustatetoThis == CustomizationMode.None && WorldMap.CurrentWorldPage==0 &&
                    lerperforpagesonMap.Value == 0)
                {
                    // Reached only on page 0 with the page lerper at exactly 0, no slide running
                    // and no forced menu state. The swipe is still dropped while
                    // IAP_OverLayController.IAPViewerActive is true.
                    if (IAP_OverLayController.IAPViewerActive == false)
                    {
                        // Entering town only sets a forced menu state; no lerper starts here. The
                        // None checks on forcemenustatetoThis keep further swipes out while it
                        // stays set.
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;

                        
                        if (WaitForDragToReset == false)
                        {
                            if (WorldMap.ViewingMapNotQuests == true)
                            {
                                RevertToWorldMap = true; //after setting customize to town view, were gonna set this true so worldmap gets reset from worldmap instead of jsut setting WorldMap.ViewingOverWorldTown
                                                       //being true (which resets from paintball level select)
                                WaitForDragToReset = true;
                            }
                            else
                            {
                                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                                {
                                    SwitchingBackToTower = true;
                                }
                                else
                                {
                                    SwitchingBackToTower = false;
                                }
                                RevertToWorldMap = false;
                                WaitForDragToReset = true;
                            }
                            Game1.PlaySpecificSoundEffect( SoundEffectType.SwipeToTown);
                        }
                    }
                }
                else if (SwipeRight == true && WorldMap.ViewingOverWorldTown == false && LerpIsActive == false 
                    && Game1.forcemenustatetoThis == CustomizationMode.None &&  WorldMap.CurrentWorldPage> 0)
                {                  
                    // Swiping right on a later page steps back one page; with the spirit world
                    // disabled, the swipe does nothing.
                    if (Game1.Feature_SpiritWorldDisabled == false)
                    {
                        PageDown();
                    }
                }
                else if (SwipeLeft == true && WorldMap.ViewingOverWorldTown == false && Game1.Feature_SpiritWorldDisabled == false)
                {
                    // Unlike the other branches, this one does not test LerpIsActive itself; the
                    // gate above already clears both swipe flags while it is true.
                    PageUp();
                }
                else if(SwipeLeft == true &&
                        WorldMap.ViewingOverWorldTown == true
                        && Game1.forcemenustatetoThis == CustomizationMode.None
                        )
                {
                    if (IAP_OverLayController.IAPViewerActive == false)
                    {
                        //swipeleft swipes us back to worldmap
                        //make new lerper for coming off the map
                        lerperForSwipingBackToWorldMap = new LerpHandler_Float();
                        LerpIsActive = true;
                        // The town-to-map slide. LerpIsActive keeps the block below updating it,
                        // and its -1024 value pairs with the -1000 threshold that ends it.
                        lerperForSwipingBackToWorldMap.SetLerp(true, 
                            -1024f, 
                            0 , 
                            3f);
                        Game1.PlaySpecificSoundEffect( SoundEffectType.SwipeToTown);
                    }
                }
            }
            
            if (LerpIsActive == true)
            {
                // While any slide runs, input is emptied and drags are cancelled every frame, and
                // both lerpers advance even if only one was started.
                Game1Instance.EmaptyAllInput_CancelDrags();
                lerperForSwipingBackToWorldMap.UpdateLerpHandler(DeltaTime);
                lerperforpagesonMap.UpdateLerpHandler(DeltaTime);

                // Fires once the slide value passes -1000, before it reaches -1024, and then
                // switches the forced menu state.
                if (lerperForSwipingBackToWorldMap.Value < -1000f)
                {
                    if (RevertToWorldMap == true)
                    {
                        //just go back to map from tower
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                    }
                    else
                    {
                        CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps = false;
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToLevelSelect;
                    }
                    WorldMap.ViewingOverWorldTown = false;
                    LerpIsActive = false;
                    // The finished lerper is not reused; it and the page lerper are replaced at
                    // the start of the next call.
                    ResetLerperNextFrame = true;
                }

                // Ends a page slide, or any slide that did not cross -1000, once both lerpers sit
                // exactly on their targets.
                if(lerperForSwipingBackToWorldMap.Value == lerperForSwipingBackToWorldMap.TargetValue && lerperforpagesonMap.Value==lerperforpagesonMap.TargetValue)
                {
                    LerpIsActive = false;
                }
            }
        }


        /// <summary>
        /// Moves one page forward, up to MaxIslands - 1. The page lerper is set from the new page
        /// times -1024, so page 2 uses -2048, and entering the last page raises the spirit world
        /// flags. The latch stops the same drag from flipping a second page.
        /// </summary>
        static void PageUp()
        {
            //if we have more pages
            if (WorldMap.CurrentWorldPage < WorldMap.MaxIslands - 1)
            {
                WaitForDragToReset = true;
                WorldMap.CurrentWorldPage++;
                LerpIsActive = true;

                lerperforpagesonMap.SetLerp(false, -1024 * WorldMap.CurrentWorldPage, 0, 3f);
                Game1.PlaySpecificSoundEffect( SoundEffectType.SwipeToTown);

                //if were transitioning to the last page, the spirit world, we update its menu and flags here
                if(WorldMap.CurrentWorldPage==WorldMap.MaxIslands - 1)
                {
                    WorldMap.ResetSpiritWorldMenu = true;
                    Game1.SpiritWorldActive = true;
                }
            }
        }

        /// <summary>
        /// Mirror of PageUp. Leaving the last page clears SpiritWorldActive before the decrement,
        /// since the check compares the page being left. With MaxIslands 3, page 2 clears the flag,
        /// becomes page 1 and uses -1024; on page 0 nothing happens.
        /// </summary>
        static void PageDown()
        {
            if (WorldMap.CurrentWorldPage > 0)
            {
                WaitForDragToReset = true;
                LerpIsActive = true;
                if(WorldMap.CurrentWorldPage == WorldMap.MaxIslands - 1)
                {
                    Game1.SpiritWorldActive = false;
                }
                    WorldMap.CurrentWorldPage--;
                    lerperforpagesonMap.SetLerp(false, -1024 * WorldMap.CurrentWorldPage, 0, 3f);
                Game1.PlaySpecificSoundEffect( SoundEffectType.SwipeToTown);
            }
        }

        /// <summary>
        /// Drives the horizontal slide between world map pages; a swipe into town requires its
        /// value to be exactly 0.
        /// </summary>
        internal static LerpHandler_Float lerperforpagesonMap = new LerpHandler_Float();
    }
}
