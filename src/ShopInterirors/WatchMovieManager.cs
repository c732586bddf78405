/*
 * Runs the cinema screen as a small state machine driven by AdState.movieState. Each update polls
 * the ad player while a video plays, advances the vertical exit lerp and updates the main cinema
 * view, then reacts to its buttons. The watch button tries to start a video and creates a
 * MovieCompleteViewer. The redemption button creates a RedemtionManager, which is updated and
 * drawn only while overallscreenlerper's value is negative. In the ended states, the completion
 * viewer takes input until it closes and resets the state to NONE.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro.ShopInterirors.CinemaUI;

namespace PrilaTro.ShopInterirors
{
    class WatchMovieManager
    {

        public bool CanWatchMovie;

        RedemtionManager redemtionmanager;

        public mainCinemaViewManager cinemaviewmanager;

        public LerpHandler_Float overallscreenlerper;

        LerpHandler_Float VerticalExitLerper;

        bool ShowingRedemtion;

        MovieCompleteViewer moviecompleteviewer;

        public WatchMovieManager(Player localplayer)
        {
            // Read once here; ChangeAdSettings refreshes it later.
            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                CanWatchMovie = true;
            }
            else
            {
                CanWatchMovie = false;
            }

            VerticalExitLerper = new LerpHandler_Float();

            ShowingRedemtion = false;

            // While its value is negative, the redemption screen is updated and drawn.
            overallscreenlerper = new LerpHandler_Float();

            cinemaviewmanager = new mainCinemaViewManager(localplayer, CanWatchMovie);
        }

        public void Exit()
        {

            // Starts the vertical exit slide only while TargetValue is 0.
            if(VerticalExitLerper.TargetValue == 0f)
            {
                VerticalExitLerper.SetLerp(false, 768f, 0f, 3f);
            }
          

        }

        public void ChangeAdSettings()
        {
            // States other than CAN_PLAY and CANT_PLAY leave CanWatchMovie unchanged.
            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                CanWatchMovie = true;
            }
            else if (AdState.movieState == MOVIE_STATE.MOVIE_CANT_PLAY)
            {
                CanWatchMovie = false;
            }
        }

        //Returns true - move to a new room
        public bool UpdateWatchMovieManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer,SpriteFont GameFont, Game1 Game1Instance)
        {
            // Set only by the redemption screen's update below.
            bool RetVal = false;



            // While a video plays (state NONE), queued input is cleared every frame and the
            // player is asked whether it has ended.
            if(AdState.movieState == MOVIE_STATE.NONE)
            {
                Game1Instance.EmptyInput_EachFrame();
                AdState.adPlayer.CheckIfVideoAvailable(null);
            }


            VerticalExitLerper.UpdateLerpHandler(DeltaTime);



            bool Pressedadbtn;
            bool Pressedconfetti;


            cinemaviewmanager.UpdateMainCinemaManager(DeltaTime, MultiTouchTapArray, out Pressedadbtn, overallscreenlerper.Value, out Pressedconfetti, VerticalExitLerper.Value);

            // Both buttons are ignored while redemption is showing, and a watch press takes
            // priority over a redemption press in the same frame.
            if (Pressedadbtn && !ShowingRedemtion)
            {
                if(AdState.movieState == MOVIE_STATE.MOVIE_CANT_PLAY)
                {
                    Console.WriteLine("Movie unable to play");
                }
                else if(AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
                {
                    AdState.adPlayer.TryPlayVideo();        // the video starts: state NONE until it ends
                }

                // State NONE right after the attempt means a video began. Input is dropped so the
                // tap does not carry over, and the viewer that will show the result is created
                // now.
                if(AdState.movieState == MOVIE_STATE.NONE)
                {
                    Game1Instance.EmptyInput_EachFrame();
                    moviecompleteviewer = new MovieCompleteViewer(GameFont, localplayer);
                }
            }
            else if (Pressedconfetti && !ShowingRedemtion)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                ShowingRedemtion = true;

                redemtionmanager = new RedemtionManager(localplayer, GameFont);

                // Starts the horizontal slide between the cinema view and the redemption screen.
                overallscreenlerper.SetLerp(true, -1024f, 0f, 3f);
            }


            overallscreenlerper.UpdateLerpHandler(DeltaTime);

            bool exittocinemaview = false;
            bool transtodetailview = false;

            // RetVal changes only here, so it stays false whenever the redemption screen is not
            // slid in.
            if (overallscreenlerper.Value < 0f)
            {
                redemtionmanager.UpdateRedemtionManaer(DeltaTime, MultiTouchTapArray, out exittocinemaview, VerticalExitLerper.Value, GameFont, localplayer ,out transtodetailview, out RetVal);
            }



            // Leaving redemption resets the horizontal lerp and returns to the cinema view.
            if (exittocinemaview)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                ShowingRedemtion = false;
                overallscreenlerper.SetLerp(false, 0f, 0f, 3f);

                redemtionmanager.ReturnToCinemaView();
                
            }

            // Coming back from a detail view keeps redemption showing and restarts its slide.
            if (transtodetailview)
            {
                ShowingRedemtion = true;
                overallscreenlerper.SetLerp(false, -1024f, 0f, 3f);

                redemtionmanager.GoBackFromDetailView(localplayer, GameFont);
            }

            // Any leftover video result text is cleared while in state NONE.
            if(AdState.movieState == MOVIE_STATE.NONE && AdState.videoResult != string.Empty)
            {
                AdState.videoResult = string.Empty;
            }

            // In the ended and after-watching states the completion viewer owns input; the two
            // ended states also reset the horizontal slide on every frame.
            if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED ||AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL ||AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING)
            {

                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
                {
                    overallscreenlerper.SetLerp(false, 1024f, 0f, 2f);
                }

                bool CLosedMovieCompleteScreen = moviecompleteviewer.UpdateMovieCompleteViewer(DeltaTime, MultiTouchTapArray, GameFont, localplayer);

                if (CLosedMovieCompleteScreen)
                {
                    // Closing the viewer returns to state NONE and raises
                    // CinemaWaitingScreen.WaitingForMoviePlayer.
                    overallscreenlerper.SetLerp(false, 0f, 0f, 3f);
                    AdState.movieState = MOVIE_STATE.NONE;
                    CinemaUI.CinemaWaitingScreen.WaitingForMoviePlayer = true;
                }
            }
            else
            {
                // Outside those states, a pending watch-transition flag is cleared each frame.
                if (cinemaviewmanager.TransitioningToWatchMovie)
                {
                    cinemaviewmanager.TransitioningToWatchMovie = false;
                }
            }

            // SetForNoMoreVideos lowers this flag, so the view is normally rebuilt once per raise.
            if(AdState.noMoreVideosForViewManager)
            {
                cinemaviewmanager.SetForNoMoreVideos(localplayer);
            }

            return RetVal;
        }

        public void DrawWatchMovieManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, bool Exiting)
        {
            // The cinema view's own draw check also hides it in the after-watching state, so only
            // the completion screen shows then.
            if (AdState.movieState != MOVIE_STATE.MOVIE_ENDED_FAILED && AdState.movieState != MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
            {
                cinemaviewmanager.DrawMainCinemManager(pointspritebatch, SpriteSheet, GameFont, overallscreenlerper.Value, VerticalExitLerper.Value);

            }

            if(AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING)
            {
                moviecompleteviewer.DrawMoviewCompleteViewer(pointspritebatch, GameFont, new Vector2(overallscreenlerper.Value, 0), HUDSheet, SpriteSheet);
            }

            // The redemption screen draws on top while slid in; the vertical exit value is passed
            // for two of its parameters.
            if (overallscreenlerper.Value < 0f)
            {
                redemtionmanager.DrawRedemtionManager(pointspritebatch, SpriteSheet, VerticalExitLerper.Value, GameFont, HUDSheet, VerticalExitLerper.Value, Exiting);
            }
        }




    }
}
