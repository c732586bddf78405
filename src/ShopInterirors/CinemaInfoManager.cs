/*
 * Runs the cinema shop screen. While the static CinemaWaitingScreen.WaitingForMoviePlayer flag is
 * set, it only animates the waiting text and polls the ad player. Otherwise it updates the
 * shopkeeper text box, the back button and the WatchMovieManager. It rebuilds the text box when
 * AdState reports a change or that no more videos are available, and clears each of those AdState
 * flags after acting on it. The update returns true when the caller should close the info viewer.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using PrilaTro.ShopInterirors.CinemaUI;
namespace PrilaTro.ShopInterirors
{
    class CinemaInfoManager
    {
        ShopTextBox shopinfobox;
        public BackOKButton okbutton;  // go back to shop

        WatchMovieManager watchnommanager;   // watch movie manager (play movie like you do 

        String s = "NULL"; // what the box says 
        CinemaWaitingScreen cinemawaitscreen;   // check if we can show the movie :

        public CinemaInfoManager(SpriteFont GameFont, Player localplayer)
        {
            // Constructing the waiting screen sets the static WaitingForMoviePlayer flag, so the
            // first updates and draws after construction only show the wait until that flag is
            // cleared.
            cinemawaitscreen = new CinemaWaitingScreen();

            watchnommanager = new WatchMovieManager(localplayer);// only construct once

            // The text depends on AdState.movieState at this moment and on a random pick among
            // four variants.
            s = PrilaTro.ShopInterirors.CinemaUI.CinemaInfo.GetStringForTextBox(watchnommanager.CanWatchMovie);

            shopinfobox = new ShopTextBox(GameFont, s, false);          //A place for our shop keeper to talk.

            okbutton = new BackOKButton(localplayer);        // go back button
            okbutton.BackOKButtonForInteriors(localplayer);

            if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
            {
                s = TransitionalText.MovieExitComplete;
            }
        }

        public void SetForAfterNoMoreMovies(SpriteFont GameFont, Player localplayer)
        {
            s = PrilaTro.ShopInterirors.CinemaUI.CinemaInfo.GetStringForTextBox(false);         // we cannot watch a movie

            shopinfobox = new ShopTextBox(GameFont, s, false);          //A place for our shop keeper to talk.

            okbutton = new BackOKButton(localplayer);        // go back button
            okbutton.BackOKButtonForInteriors(localplayer);

            AdState.noMoreVideosForInfoManager = false;
        }

        public void ChangeInfoSettings(SpriteFont GameFont)
        {
            s = PrilaTro.ShopInterirors.CinemaUI.CinemaInfo.GetStringForTextBox(watchnommanager.CanWatchMovie);

            shopinfobox = new ShopTextBox(GameFont, s, false);          //A place for our shop keeper to talk.
        }

        public bool UpdateCinemaInfo(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, SpriteFont GameFont, Game1 Game1Instance)
        {
            bool CancelInfoViewer = false;

            if (CinemaWaitingScreen.WaitingForMoviePlayer)
            {
                cinemawaitscreen.UpdateCinemaWaitingScreen(DeltaTime);
                AdState.adPlayer.CheckIfVideoAvailable(null);   // its answer ends the wait
            }
            else
            {
                if (AdState.adStateChanged == true)     // ad state has changed 
                {
                    // Clearing the flag first makes the rebuild below run once per change. The
                    // view manager and text box are replaced so they reflect the new CanWatchMovie
                    // value.
                    AdState.adStateChanged = false;

                    watchnommanager.ChangeAdSettings();

                    watchnommanager.cinemaviewmanager = new mainCinemaViewManager(localplayer, watchnommanager.CanWatchMovie);

                    ChangeInfoSettings(GameFont);
                }

                shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

                // Back input is read only when the lerper is exactly 0, meaning the info screen is
                // fully in place. The back-button flag is then consumed so the same press is not
                // read again on a later frame.
                if (watchnommanager.overallscreenlerper.Value == 0)     // fully on viewr screen
                {
                    CancelInfoViewer = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);         // back button pressed 
                    if (localplayer.playerinput.BackbuttonPressed == true)
                    {
                        CancelInfoViewer = true;
                    }

                    localplayer.playerinput.BackbuttonPressed = false;
                }

                // While exiting, any back press from this frame is discarded and
                // WatchMovieManager.Exit runs instead. An early exit reported by the movie manager
                // below can still set the result to true.
                if (Exiting == true)
                {
                    CancelInfoViewer = false;
                    watchnommanager.Exit();
                }

                // An early exit plays the cancel sound and closes the info viewer, whatever the
                // back button did this frame.
                bool ExitMovieEarly = watchnommanager.UpdateWatchMovieManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, Game1Instance);          // when the movie finishes, stop
                if (ExitMovieEarly == true)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    CancelInfoViewer = true;        // cancel info viewer
                }

                // SetForAfterNoMoreMovies clears noMoreVideosForInfoManager, so the cannot-watch
                // text box is rebuilt once per signal.
                if (AdState.noMoreVideosForInfoManager == true)
                {
                    SetForAfterNoMoreMovies(GameFont, localplayer);
                }
            }

            return CancelInfoViewer;
        }

        public void DrawCinemaUIManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, bool Exiting)
        {
            if (CinemaWaitingScreen.WaitingForMoviePlayer)
            {
                cinemawaitscreen.DrawCinemaWaitingScreen(GameFont, SpriteSheet, pointspritebatchtoplayer);

            }
            else
            {
                // The text box and back button are hidden once the movie has ended or been
                // watched. The watch manager is drawn on every frame that is not waiting.
                if ((AdState.movieState != MOVIE_STATE.MOVIE_ENDED_FAILED) && (AdState.movieState != MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL) &&
                    (AdState.movieState != MOVIE_STATE.MOVIE_AFTER_WATCHING))
                {
                    shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0 + watchnommanager.overallscreenlerper.Value, VerticalOffset), HUDSheet);        // draw info box

                    okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0 + VerticalOffset + watchnommanager.overallscreenlerper.Value, 0));                 // go back button
                }

                watchnommanager.DrawWatchMovieManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, Exiting);                       // draw movie
            }
        }
    }
}
