// Stand-in for the web build's video-ad player (the outside ad service behind PrilaTro.AdPlayer.IAdPlayer).
using System.Collections.Generic;
using PrilaTro;
using PrilaTro.AdPlayer;
using PrilaTro.ShopInterirors.CinemaUI;

/// <summary>
/// Asked, it reports that a video can play and ends the cinema's wait. A video it is asked to
/// play shows nothing and is watched to the end: the next ask reports it ended. It gives nothing;
/// what a watched movie brings is the cinema's own code.
/// </summary>
public class VideoAdPlayer : IAdPlayer
{
    bool playing;

    public override void CheckIfVideoAvailable(IEnumerable<System.Object> _objects)
    {
        if (playing)
        {
            OnMovieComplete();
            return;
        }
        AdState.movieState = MOVIE_STATE.MOVIE_CAN_PLAY;
        AdState.adStateChanged = true;
        CinemaWaitingScreen.WaitingForMoviePlayer = false;
    }

    public override void TryPlayVideo()
    {
        playing = true;
        AdState.movieState = MOVIE_STATE.NONE;
    }

    public override void OnMovieComplete()
    {
        playing = false;
        AdState.movieState = MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL;
    }
}
