namespace PrilaTro
{
    /// <summary>
    /// Where the rewarded-video ad stands, as kept in AdState.movieState.
    /// </summary>
    public enum MOVIE_STATE
    {
        NONE,
        MOVIE_CAN_PLAY,
        MOVIE_CANT_PLAY,
        MOVIE_STILL_LOADING,
        MOVIE_ENDED_SUCCESSFUL,
        MOVIE_ENDED_FAILED,
        MOVIE_AFTER_WATCHING,
    }
}
