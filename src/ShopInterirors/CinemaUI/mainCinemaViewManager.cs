/*
 * Holds the cinema's main view: a ticket, a redemption coin, a watch-movie button and a button
 * that switches to redemption. All four are drawn with one horizontal offset, made of this class's
 * own lerper value plus an offset supplied by the owner, and a vertical exit offset. The
 * constructor and SetForNoMoreVideos build the same layout, but the latter always puts the watch
 * button in its error state. TransitioningToWatchMovie is set here on an accepted press and
 * cleared by WatchMovieManager.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro.ShopInterirors.CinemaUI.CineamView;

namespace PrilaTro.ShopInterirors.CinemaUI
{
    class mainCinemaViewManager
    {

        Ticket ticket;
        RedemtionCoin redemtioncoin;

        FramedButton framedbutton;

        FramedButton RedemtionSwapButton;

        LerpHandler_Float lerper;

        public bool TransitioningToWatchMovie;

        public mainCinemaViewManager(Player localplayer, bool CanWatchMovie)
        {
            ticket = new Ticket(CanWatchMovie);
            redemtioncoin = new RedemtionCoin();

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 1024f, 1f);

            // The watch button sits at 30 % of the reference width and the redemption button at 70
            // %, both at Y 450.
            framedbutton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 450), false, 0, 0.9f, false, 0, true, false, false, false, localplayer);
            framedbutton.scale = 5;
            framedbutton.DrawRect.Width = 30;

            framedbutton.ButtonText.scale = 4;

            // Button colour and text follow the ad state at construction time; CanWatchMovie is
            // passed only to the ticket.
            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                framedbutton.SetToGreen();
                framedbutton.SetButtonText(true, TransitionalText.WatchMovie, TransitionalText.WatchMovie2);

            }
            else
            {
                framedbutton.SetToError();
                framedbutton.SetButtonText(true, TransitionalText.NoWatchMovie, TransitionalText.NoWatchMovie2);
            }

          

            RedemtionSwapButton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 450), false, 0, 0.9f, false, 0, true, false, false, false, localplayer);
            RedemtionSwapButton.scale = 5;
            RedemtionSwapButton.DrawRect.Width = 40;
            RedemtionSwapButton.ButtonText.scale = 4;
            RedemtionSwapButton.SetButtonText(true, TransitionalText.RedemtionA, TransitionalText.RedemtionB);
        }

        /// <summary>
        /// Restarts the lerper with new arguments, changing the horizontal offset it adds to every
        /// element.
        /// </summary>
        public void Exit()
        {
            lerper.SetLerp(false, 1024f, 0f, 3f);
        }

        /// <summary>
        /// Rebuilds every element as the constructor does, but tells the ticket it cannot play and
        /// forces the watch button into its error state.
        /// </summary>
        public void SetForNoMoreVideos(Player localplayer)
        {
            ticket = new Ticket(false);
            redemtioncoin = new RedemtionCoin();

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 1024f, 1f);

            framedbutton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 450), false, 0, 0.9f, false, 0, true, false, false, false, localplayer);
            framedbutton.scale = 5;
            framedbutton.DrawRect.Width = 30;

            framedbutton.ButtonText.scale = 4;

            
                framedbutton.SetToError();
                framedbutton.SetButtonText(true, TransitionalText.NoWatchMovie, TransitionalText.NoWatchMovie2);
            


            RedemtionSwapButton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 450), false, 0, 0.9f, false, 0, true, false, false, false, localplayer);
            RedemtionSwapButton.scale = 5;
            RedemtionSwapButton.DrawRect.Width = 40;
            RedemtionSwapButton.ButtonText.scale = 4;
            RedemtionSwapButton.SetButtonText(true, TransitionalText.RedemtionA, TransitionalText.RedemtionB);

            // Clearing the flag means the owner, which calls this method while the flag is set,
            // triggers the rebuild once per raise.
            AdState.noMoreVideosForViewManager = false;
        }

        public void UpdateMainCinemaManager(float DeltaTime, Vector2[] MultiTouchTapArray, out bool PressedWatchMovie, float OverallLerpValue, out bool PressedSwitchToRedemtion, float VerticalExitValue)
        {
            ticket.UpdateTicket(DeltaTime);
            redemtioncoin.UpdateRedemtionCoin(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            // Combines both horizontal lerps with the vertical exit value; a length near zero
            // means the view has settled.
            Vector2 StateOffsetVal = new Vector2(lerper.Value + OverallLerpValue, VerticalExitValue);

            PressedSwitchToRedemtion = false;

            // The redemption button responds only within 10 units of rest, so taps during a slide
            // are ignored.
            if (Math.Abs(StateOffsetVal.Length()) <  10f)
            {
                PressedSwitchToRedemtion = RedemtionSwapButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            }

            // The watch button is polled every frame, whatever the offset.
            PressedWatchMovie = framedbutton.UpdateButton(MultiTouchTapArray, DeltaTime);

            // A second press while a transition is already under way is suppressed.
            if(PressedWatchMovie && TransitioningToWatchMovie)
            {
                PressedWatchMovie = false;
            }
            else if(PressedWatchMovie && Math.Abs(OverallLerpValue + lerper.Value) < 5f)
            {
                // A transition starts only when the horizontal offset is under 5. A press further
                // out is still reported to the caller but sets no transition.
                TransitioningToWatchMovie = true;
            }


        }

        public void DrawMainCinemManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float OverallLerpValue, float VerticalExitValue)
        {
            // Nothing is drawn in the ended or after-watching states, when the completion screen
            // is shown instead.
            if (AdState.movieState != MOVIE_STATE.MOVIE_ENDED_FAILED && AdState.movieState != MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL && AdState.movieState != MOVIE_STATE.MOVIE_AFTER_WATCHING)
            {
                Vector2 FinalOffsetVal = new Vector2(lerper.Value + OverallLerpValue, VerticalExitValue);

                ticket.DrawTicket(pointspritebatchtoplayer, SpriteSheet, FinalOffsetVal);

                redemtioncoin.DrawRedemtionCoin(pointspritebatchtoplayer, SpriteSheet, FinalOffsetVal);

                framedbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, FinalOffsetVal);

                RedemtionSwapButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, FinalOffsetVal);
            }
        }
    }
}
