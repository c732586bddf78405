/*
 * Supplies the cinema shopkeeper's line. It picks one of four random variants from either the
 * watch-movie set or the cannot-watch set, depending on the shared AdState.movieState.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro.ShopInterirors.CinemaUI
{
    class CinemaInfo
    {
        public CinemaInfo()
        {
        }

        public void GetStateForNewScreen(out bool CanWatchNewMovie)
        {
            CanWatchNewMovie = true;
            if (ServerDateTime.ServerDataTime > Game1.TwentyFourHourRewardsTimeStamp.AddDays(1))
            {

            }
        }

        static internal string GetStringForTextBox(bool CanWatchMovie)
        {
            string FinalString = "NULL STRING";

            // Next(0, 4) yields 0 to 3, one case per variant, so every draw assigns a string and
            // the default is not returned.
            int RandNumber = Game1.Rnd.Next(0, 4);

            // Only MOVIE_CAN_PLAY gets a watch-movie line; every other state gets a cannot-watch
            // line.
            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                switch (RandNumber)
                {
                    case 0:
                        FinalString = TransitionalText.WatchMovie1;
                        break;
                    case 1:
                        FinalString = TransitionalText.WatchMovie02;
                        break;
                    case 2:
                        FinalString = TransitionalText.WatchMovie3;
                        break;
                    case 3:
                        FinalString = TransitionalText.WatchMovie4;
                        break;
                }
            }
            else
            {
                switch (RandNumber)
                {
                    case 0:
                        FinalString = TransitionalText.CannotWatchMovie1;
                        break;
                    case 1:
                        FinalString = TransitionalText.CannotWatchMovie2;
                        break;
                    case 2:
                        FinalString = TransitionalText.CannotWatchMovie3;
                        break;
                    case 3:
                        FinalString = TransitionalText.CannotWatchMovie4;
                        break;
                }

                // While the movie is still loading, the random cannot-watch line is replaced by
                // the loading message, though the draw above has still consumed a value from
                // Game1.Rnd.
                if (AdState.movieState == MOVIE_STATE.MOVIE_STILL_LOADING)
                {
                    FinalString = TransitionalText.MovieStillLoading;
                }
            }

            return FinalString;
        }
    }
}
