/*
 * Shows the result message after a movie. The first update that sees AdState.movieState as ended
 * or still loading builds a text box and back button and picks the message. On success it also
 * adds a cinema stamp and saves if autosave is on. It then moves the state to
 * MOVIE_AFTER_WATCHING, so this setup runs once per result. Later updates only run the text box
 * and back button, returning true when back is pressed, and drawing shows nothing until the setup
 * has happened.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using PrilaTro.ShopInterirors.CinemaUI;

namespace PrilaTro.ShopInterirors
{
    class MovieCompleteViewer
    {
        ShopTextBox shopinfobox;     // shows misc info

        bool IsDrawing = false;

        BackOKButton okbutton;          // go back to the shop

        public MovieCompleteViewer(SpriteFont GameFont, Player localplayer)
        {
            IsDrawing = false;
        }

        // update movie complete 
        public bool UpdateMovieCompleteViewer(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer)
        {
            if ((AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL) || (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED) ||
                    (AdState.movieState == MOVIE_STATE.MOVIE_STILL_LOADING))
            {
                okbutton = new BackOKButton(localplayer);        // go back button
                okbutton.BackOKButtonForInteriors(localplayer);
                IsDrawing = true;
                // The early-exit message is the default and is kept for MOVIE_ENDED_FAILED;
                // still-loading and success replace it.
                String s = TransitionalText.MovieExitEarly;
                if (AdState.movieState == MOVIE_STATE.MOVIE_STILL_LOADING)
                {
                    s = TransitionalText.MovieStillLoading;
                }

                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
                {
                    s = TransitionalText.MovieExitComplete;
                }

                shopinfobox = new ShopTextBox(GameFont, s, false);          //A place for our shop keeper to talk.

                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)             // they own the achievment
                {
                    shopinfobox.tutbox.paragraph.ff_frame.SetForMasseuese();                // it should be the masseuese the better.
                    Game1.CinemaStampsCollected++;              // every movie finished adds a stamp to the sheet (the cinema's own line)

                    if (Game1.g_autoSave)
                        SaveLoad.SaveScores(localplayer, 0);                // save the score so we know we have calmed coins 
                }
                else
                {
                    shopinfobox.tutbox.paragraph.ff_frame.SetForError();                    // use error
                }

                // Leaving the ended states stops the branch above from running again, so the stamp
                // count rises once per completed movie.
                AdState.movieState = MOVIE_STATE.MOVIE_AFTER_WATCHING;
            }

            bool ExitViewer = false;
            // The text box and back button are created only in the branch above, so IsDrawing
            // guards against using them before that.
            if (IsDrawing == true)
            {
                shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

                ExitViewer = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);         // update OK for main screen 
            }

            return ExitViewer;
        }

        public void DrawMoviewCompleteViewer(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            if (IsDrawing == true)
            {
                // Everything is drawn at Offset.X - 1024, so an offset of 1024 puts the viewer at
                // its home position, with the stamp total at x 512 relative to that.
                if ((AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED) || (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL) ||
                    (AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING))
                {
                    shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0 + Offset.X - 1024, 0), HUDSheet);        // draw info box

                    okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0 + Offset.X - 1024, 0));                 // go back button

                    TextFunctions.DrawJustifiedText(TransitionalText.StampsCollected + Game1.CinemaStampsCollected, 5, new Vector2(Offset.X - 1024 + 512, 320), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
                }
            }
        }
    }
}
