/*
 * Scrolls a vertical list of framed buttons inside a window by shifting every button's
 * ActiveTargetLocation.Y, and draws only the buttons that overlap that window. Each frame,
 * UpdateScroller applies the drag delta but refuses to push the first button past swipeDownLimit
 * or the last past swipeUpLimit, and it snaps back when one overshoots by more than 20. With no
 * drag, it pulls the list back into a fixed resting band. SetNewScrollWindow must come first to
 * set the window, and dragging waits until every button has reached its target. The tap helpers
 * mask touches outside the window so the listed buttons react only to taps inside it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
namespace PrilaTro
{
    class FramedButtonScroller 
    {
        /// <summary>
        /// Screen area of the list, used both for tap masking and for draw culling.
        /// </summary>
        Rectangle ActiveWindow;
        /// <summary>
        /// Static, so switching it changes the draw mode of every scroller at once.
        /// </summary>
        static bool OverrideDrawWindow;
        bool AllowScrolling;
        bool LerpingOnToScreen;
        /// <summary>
        /// While dragging, the first button's target Y may not exceed swipeDownLimit and the last
        /// button's target Y may not go under swipeUpLimit.
        /// </summary>
        float swipeDownLimit = 500;
float swipeUpLimit = 100;
        public FramedButtonScroller()
        {

        }

        /// <summary>
        /// Re-enables dragging but holds it off until the buttons finish moving onto their targets.
        /// </summary>
        public void SetNewScrollWindow(Rectangle activeWindowSize)
        {
            ActiveWindow = activeWindowSize;
            AllowScrolling = true;
            LerpingOnToScreen = true;
        }

        public void SetSwipeLimits(float downYLimit, float upYLimit)
        {
            swipeDownLimit = downYLimit;
            swipeUpLimit = upYLimit;
        }

        /// <summary>
        /// Drag is ignored until the next SetNewScrollWindow; the no-drag pull-back still runs.
        /// </summary>
        public void LockScroller()
        {
            this.AllowScrolling = false;
        }

        public void SetTargetScroll(int TargetIndex)
        {

        }

      /// <summary>
      /// Returns the drag delta chosen this frame. It stays at the raw drag Y even when the limit
      /// checks or the load-in wait kept it from being applied, and it is 0 when not dragging or
      /// during a tutorial.
      /// </summary>
      public   float UpdateScroller(List<FramedButton> framedbuttons, bool DragActive,Vector2 DragVectorThisFrame)
        {
            float ScrollindDeltaY = 0;

            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {
                if (DragActive && AllowScrolling)
                {
                    bool BottomLimit = false;
                    bool topLimit = false;
                    float TargetMovementToEnd = 0;
                    int myindex = 0;
                    foreach (FramedButton fb in framedbuttons)
                    {
                        // The first button is checked against the lower limit and the last
                        // button against the upper limit.
                        if (myindex == 0 || myindex + 1 == framedbuttons.Count)
                        {
                            // With a single button it is both first and last; the last-button
                            // check runs only if this one does not fire.
                            if (myindex == 0 && fb.ActiveTargetLocation.Y > swipeDownLimit)
                            {
                                BottomLimit = true;
                                // Negative: the distance to move the list up so the first button
                                // sits on the limit.
                                TargetMovementToEnd = swipeDownLimit - fb.ActiveTargetLocation.Y;
                            }

                            else if (myindex + 1 == framedbuttons.Count)
                            {

                                if (fb.ActiveTargetLocation.Y < swipeUpLimit
                                    )
                                {
                                    topLimit = true;
                                    // Positive: the distance to move the list down so the last
                                    // button sits on the limit.
                                    TargetMovementToEnd = swipeUpLimit - fb.ActiveTargetLocation.Y;
                                }
                            }
                        }
                        myindex++;
                    }

                    ScrollindDeltaY = DragVectorThisFrame.Y;

                    bool allowVerticalMovemnt = true;
                    // Example with swipeDownLimit 500: a first button at 510 gives -10, so only
                    // upward drags (negative Y) move the list. At 560 it gives -60, beyond the 20
                    // tolerance, so the list moves 60 up this frame whatever the drag.
                    if (BottomLimit)
                    {
                        if (ScrollindDeltaY > 0)
                        {
                            allowVerticalMovemnt = false;
                        }
                        if (Math.Abs(TargetMovementToEnd) > 20)
                        {
                            allowVerticalMovemnt = true;
                            ScrollindDeltaY = TargetMovementToEnd;
                        }
                    }
                    else if (topLimit)
                    {
                        if (ScrollindDeltaY < 0)
                        {
                            allowVerticalMovemnt = false;
                        }
                        if (Math.Abs(TargetMovementToEnd) > 20)
                        {
                            ScrollindDeltaY = TargetMovementToEnd;
                            allowVerticalMovemnt = true;
                        }
                    }

                    // No drag is applied while buttons are still moving on. The flag clears only
                    // once every button's vLocation exactly equals its target.
                    bool LoadingInDone = true;

                    if (LerpingOnToScreen)
                    {
                        foreach (FramedButton fb in framedbuttons)
                        {
                            if (fb.ActiveTargetLocation != fb.vLocation)
                            {
                                LoadingInDone = false;
                            }
                        }

                        if (LoadingInDone) { LerpingOnToScreen = false; }
                    }
                    if (LoadingInDone)
                    {
                        foreach (FramedButton fb in framedbuttons)
                        {
                            if (allowVerticalMovemnt) { fb.ActiveTargetLocation.Y += ScrollindDeltaY; }
                        }
                    }
                }
                else
                {
                    //PoolBack to default
                    float TargetMovementToEnd = 0;
                    int myindex = 0;
                    foreach (FramedButton fb in framedbuttons)
                    {

                        // Resting band on release: the first button's Y is pulled up to 213 scaled
                        // by the screen ratio, and the last button's Y is pushed down to at least
                        // 300.
                        float UpperLimit = 213f * Game1.ScreenRatioUpwardsMultiplier.Y;
                        if (myindex == 0 && fb.ActiveTargetLocation.Y >= UpperLimit)
                        {
                            TargetMovementToEnd = UpperLimit - fb.ActiveTargetLocation.Y;
                        }

                        else if (myindex + 1 == framedbuttons.Count)
                        {
                            // If both ends need correcting, the last button's correction wins
                            // because it is computed later.
                            if (fb.ActiveTargetLocation.Y <= 300)
                            {
                                TargetMovementToEnd = 300 - fb.ActiveTargetLocation.Y;
                            }
                        }
                        myindex++;
                    }
                    if (TargetMovementToEnd != 0)
                    {
                        foreach (FramedButton fb in framedbuttons)
                        { fb.ActiveTargetLocation.Y += TargetMovementToEnd; }
                    }

                }
            }
            return ScrollindDeltaY;
        }

      /// <summary>
      /// Returns a copy in which taps outside the window (its height trimmed by 8) become (-100000,
      /// -100000), far off screen, so X &gt;= 0 tap checks ignore them.
      /// </summary>
      public Vector2[] GetTapArrayForScroller(Vector2[] MultiTouchTapArray)
        {
            Vector2[] RestrictedMultiTouhTapArray = new Vector2[MultiTouchTapArray.Length];

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MathStuff.CheckPointCollision(false, new Vector2(ActiveWindow.Left, ActiveWindow.Top), 1, ActiveWindow.Width, ActiveWindow.Height- 8, MultiTouchTapArray[i]))
                { RestrictedMultiTouhTapArray[i] = MultiTouchTapArray[i]; }
                else { RestrictedMultiTouhTapArray[i] = new Vector2(-100000, -100000); }
            }
            return RestrictedMultiTouhTapArray;
        }

        /// <summary>
        /// Compares a mask taken earlier with a fresh mask of the current taps. Any slot whose
        /// masked value changed since that snapshot is overwritten in MultiTouchTapArray with
        /// (-10000, -10000). Both arrays must have the same length.
        /// </summary>
        public void RemoveTapLocationsFromArray(Vector2[] MultiTouchTapArray,Vector2[] RestrictedMultiTouhTapArray)
        {
            Vector2[] CompareRestristedArrayToUpdatedOne = GetTapArrayForScroller(MultiTouchTapArray);

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (RestrictedMultiTouhTapArray[i] != CompareRestristedArrayToUpdatedOne[i])
                {
                    MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                }
            }


        }

        public void DrawScrollingFramedButtons(List<FramedButton> framedbuttons, SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, SpriteBatch spriteBatch, Vector2 ScrollerOffsetForTransitions,bool DrawLevelSelectButtons, float[] PercentComplete, Player localplayer, Texture2D SpriteSheet, MenuState menustate, int[] Levels_new_AllMonstersSeen_AllMonstersCaptured)
        {
            // Counts StartLevel_SpecialLocked buttons seen so far, including those outside the
            // window, so the nth such button in list order reads PercentComplete[n]. For [normal,
            // locked, normal, locked] the two locked buttons use indexes 0 and 1.
            int CompareStart = 0;

            if (!OverrideDrawWindow)
            {
                int MyIndex = 0;
                foreach (FramedButton fb in framedbuttons)
                {
                    
                    // Buttons that do not overlap the window are skipped, though they still
                    // advance CompareStart below.
                    if (MathStuff.RectangleIntersection(true, fb.vLocation, fb.scale, fb.DrawRect.Width, fb.DrawRect.Height, false, new Vector2(ActiveWindow.Left, ActiveWindow.Top), 1, ActiveWindow.Width, ActiveWindow.Height))
                    {
                        
                        if (fb.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            //Draw Locked version
                            if (!localplayer.heroes[fb.HeroIndex].IsUnlocked)
                            {
                                // Locked hero: the button is drawn in two passes with the hero's
                                // progress bar, indexed by HeroIndex, drawn between them. The bar
                                // is hidden in tutorial mode.
                                fb.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions,true,false);
                                if (Game1.tutorialmode == ActiveTutorialMode.None)
                                    Game1.DrawObjectiveProgressBar(fb.vLocation + ScrollerOffsetForTransitions, fb.DrawRect.Width, fb.scale, PercentComplete[fb.HeroIndex], pointspritebatch, SpriteSheet);
                                fb.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions, false, true);

                            }
                            else//draw normal version
                            {
                               
                                fb.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
                            }
                        }
                        else if (fb.buttonresult == ButtonResult.StartLevel_SpecialLocked)
                        {
                            // The progress bar is drawn 20 below the button and the second pass 20
                            // above it.
                            Vector2 HorizontalTextFloat = new Vector2(0, 20);
                            fb.DrawButton(pointspritebatch, HUDSheet, GameFont, HUDSheet, spriteBatch, ScrollerOffsetForTransitions,true,false);
                            if (Game1.tutorialmode == ActiveTutorialMode.None)
                            {Game1.DrawObjectiveProgressBar(fb.vLocation + ScrollerOffsetForTransitions+ HorizontalTextFloat, fb.DrawRect.Width, fb.scale, PercentComplete[CompareStart], pointspritebatch, SpriteSheet);
                            }
                            // These text settings are written into the button itself and persist
                            // after this draw.
                            fb.ButtonText.SetAllColours(0.8f, 0.8f, 0.8f);
                            fb.ButtonText.scale = 3.5f;
                            fb.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions-HorizontalTextFloat, false, true);
                        }
                        else
                        {
                            fb.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
                        }
                    }
                    if (fb.buttonresult == ButtonResult.StartLevel_SpecialLocked) CompareStart++;
                    MyIndex++;
                }
            }
            else
            {
                // Override mode draws every overlapping button plainly, with no locked-state
                // handling.
                foreach (FramedButton fb in framedbuttons)
                {
                    if (MathStuff.RectangleIntersection(true, fb.vLocation, fb.scale, fb.DrawRect.Width, fb.DrawRect.Height, false, new Vector2(ActiveWindow.Left, ActiveWindow.Top), 1, ActiveWindow.Width, ActiveWindow.Height))
                    {
                        fb.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
                    }
                }
            }
        }
    }
}
